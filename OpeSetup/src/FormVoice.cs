/*
 * Voice output settings page that keeps Program.s_siEdit.stVoiceInfo, its input controls and six
 * rows of the shared tree list (Program.s_clssTLVI) in step. The constructor fills the tree text
 * first. Load then adds the voice-type items, copies the struct into the controls and sets which
 * controls are enabled. After that, every control event writes its value back into the struct and
 * refreshes its own tree row, and turning voice output on or off also cascades into
 * Program.s_clsFormRead. Test playback finds the "音声/効果音管理" dialog window, starting OpeVoice.exe
 * if it is absent, and hands it the settings and text in a WM_COPYDATA message.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using OpeLib;

namespace OpeSetup
{
    /// <summary>
    /// Page shown inside the setup main form through FormEx. Nearly all state lives in the static
    /// Program.s_siEdit.stVoiceInfo rather than in this instance, so other forms and this page
    /// always read the same values.
    /// </summary>
    public class FormVoice : FormEx
    {
        /// <summary>
        /// Set at the start of FormVoice_Load, before the controls are filled, so it is already
        /// true while the Load code runs. UpdateCtrlUseVoice checks the same kind of flag on
        /// s_clsFormRead before refreshing that form's controls.
        /// </summary>
        public bool m_bLoaded = false;
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CheckBox checkBoxUseVoice;
        private GroupBox groupBoxUseVoice;
        private NumericUpDown numericUpDownTune;
        private NumericUpDown numericUpDownSpeed;
        private Button buttonUserDicEdit;
        private ComboBox comboBoxVoiceType;
        private Label labelUnitVolume;
        private Label labelUnitTune;
        private Label labelUnitSpeed;
        private Label labelSpeed;
        private Label labelVoiceType;
        private GroupBox groupBoxVoiceTest;
        private Button buttonVoiceTest;
        private TextBox textBoxVoiceTest;
        private CheckBox checkBoxDigit;
        private NumericUpDown numericUpDownVolume;
        private Label labelVolume;
        private Label labelTune;

        //---------------------------------------------------------------------
        //  コンストラクタ
        //---------------------------------------------------------------------
        public FormVoice()
        {
            //  デザイン
            InitializeComponent();
            
            //  ツリーアイテム状態の初期化
            UpdateTreeAll();
        }

        //---------------------------------------------------------------------
        //  設定子(セッター)
        //---------------------------------------------------------------------

        /// <summary>
        /// コントロールにフォーカスをセットする
        /// </summary>
        /// <param name="iTreeItemIndex">ツリーアイテムインデックス</param>
        public override void SetCtrlFocus(int iTreeItemIndex)
        {
            // The main form passes the tree row index as an int, and it is cast back to the enum
            // here. An index outside these six cases leaves focus where it is. A null control is
            // skipped rather than causing an exception.
            switch ((Program._TreeItemIndex)iTreeItemIndex)
            {
                case Program._TreeItemIndex.VOICE:
                    if (checkBoxUseVoice != null)
                        checkBoxUseVoice.Focus();
                    break;
                case Program._TreeItemIndex.VOICE_TYPE:
                    if (comboBoxVoiceType != null)
                        comboBoxVoiceType.Focus();
                    break;
                case Program._TreeItemIndex.VOICE_SPEED:
                    if (numericUpDownSpeed != null)
                        numericUpDownSpeed.Focus();
                    break;
                case Program._TreeItemIndex.VOICE_TUNE:
                    if (numericUpDownTune != null)
                        numericUpDownTune.Focus();
                    break;
                case Program._TreeItemIndex.VOICE_VOLUME:
                    if (numericUpDownVolume != null)
                        numericUpDownVolume.Focus();
                    break;
                case Program._TreeItemIndex.VOICE_DIGIT:
                    if (checkBoxDigit != null)
                        checkBoxDigit.Focus();
                    break;
            }
        }

        //---------------------------------------------------------------------
        //  イベント
        //---------------------------------------------------------------------

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormVoice_Load(object sender, EventArgs e)
        {
            //  ロード完了フラグ
            m_bLoaded = true;

            // The two items must be added before UpdateDataAll, because setting SelectedIndex to 0
            // or 1 on an empty ComboBox throws. Setting each control fires its change handler,
            // which writes the same value back into the struct and refreshes its tree row. Any
            // exception is logged, and the rest of Load is skipped.
            try
            {
                //  コンボボックスの内容を挿入する
                for (int i = 0; i < 2; i++)
                    comboBoxVoiceType.Items.Add(ComStrs.strsVoiceType[i]);

                //  コントロールに各データをセットする
                UpdateDataAll();

                //  コントロールの状態を更新する
                UpdateCtrlAll();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        //---------------------------------------------------------------------
        //  メソッド
        //---------------------------------------------------------------------

        /// <summary>
        /// 音声の各データをコントロールに更新する
        /// </summary>
        public void UpdateDataAll()
        {
            // Each assignment that changes a value fires that control's handler. The NumericUpDown
            // boxes accept only 0..10, which is the default Minimum plus the designer Maximum. An
            // out-of-range stored value throws here, is caught below, and leaves every later
            // control unset. For example, iSpeed = 12 throws before tune, volume and the digit
            // check box are set.
            try
            {
                //  チェックボックス
                checkBoxUseVoice.Checked = Program.s_siEdit.stVoiceInfo.bUseVoice;

                //  コンボボックス
                comboBoxVoiceType.SelectedIndex = Program.s_siEdit.stVoiceInfo.iVoiceType;

                //  ニューメリックアップダウン
                numericUpDownSpeed.Value = Program.s_siEdit.stVoiceInfo.iSpeed;
                numericUpDownTune.Value = Program.s_siEdit.stVoiceInfo.iTune;
                numericUpDownVolume.Value = Program.s_siEdit.stVoiceInfo.iVolume;

                // Set last, so any earlier throw leaves this check box at its previous state.
                checkBoxDigit.Checked = Program.s_siEdit.stVoiceInfo.bDigit;

            }
            catch (System.Exception e)
            {
                // Errors are logged and not rethrown, so the page stays usable with whatever
                // controls were filled.
                ComApi.OutputEventLog(e);
            }
        }

        /// <summary>
        /// ツリーを全て更新する
        /// </summary>
        public void UpdateTreeAll()
        {
            // The whole tree refresh goes through UpdateTreeUseVoice, which updates the VOICE row
            // and then each dependent row. It runs from the constructor, before Load, so it reads
            // only the struct and not the controls.
            UpdateTreeUseVoice();
        }

        /// <summary>
        /// ツリー：音声出力を利用するを更新する
        /// </summary>
        private void UpdateTreeUseVoice()
        {
            // Holds the text for the second column of the VOICE row.
            string strState = string.Empty;
            
            // "○" when voice output is on and "×" when it is off.
            if(Program.s_siEdit.stVoiceInfo.bUseVoice==true)
                strState = "○";
            else
                strState = "×";

            // The tree array is indexed by the enum value, so the enum order must match the array.
            // SubItems[1] is the value column; the row must already have at least two subitems or
            // this throws.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.VOICE].SubItems[1].Text = strState;

            //  ツリー：声の種類更新
            UpdateTreeVoiceType();

            //  ツリー：速度更新
            UpdateTreeSpeed();

            //  ツリー：音程更新
            UpdateTreeTune();

            //  ツリー：音量更新
            UpdateTreeVolume();

            //  ツリー：数字を桁読みする更新
            UpdateTreeDigit();

            //  認識アプリケーションの設定のツリーのコントロールも更新する
            if(Program.s_clsFormRead != null)
                Program.s_clsFormRead.UpdateTreeAll();
        }
        /// <summary>
        ///ツリー：声の種類を更新する
        /// </summary>
        private void UpdateTreeVoiceType()
        {
            // Unlike the speed, tune and volume versions, this method has no try, so an exception
            // here propagates to the caller.
            string strState = string.Empty;

            // With voice on, the row shows the name at iVoiceType. A value outside 0..1, such as
            // -1 when nothing is selected, throws an index exception. With voice off, the row
            // shows "使用しない" whatever the type.
            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                strState = ComStrs.strsVoiceType[Program.s_siEdit.stVoiceInfo.iVoiceType];
            else
                strState = "使用しない";

            // Writes to the VOICE_TYPE row's value column.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.VOICE_TYPE].SubItems[1].Text = strState;
        }
        /// <summary>
        /// ツリー：速度を更新する
        /// </summary>
        private void UpdateTreeSpeed()
        {
            // Any failure, such as a missing tree row, is logged and not rethrown.
            try
            {
                string strState = string.Empty;

                // With voice on, the row shows the plain number, e.g. iSpeed = 5 gives "5". With
                // voice off, it shows "使用しない".
                if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                    strState = string.Format("{0}", Program.s_siEdit.stVoiceInfo.iSpeed);
                else
                    strState = "使用しない";

                // Writes to the VOICE_SPEED row's value column.
                Program.s_clssTLVI[(int)Program._TreeItemIndex.VOICE_SPEED].SubItems[1].Text = strState;
            }
            catch (Exception e)
            {
                ComApi.OutputEventLog(e);
            }
        }
        /// <summary>
        /// ツリー：音程を更新する
        /// </summary>
        private void UpdateTreeTune()
        {
            // Same pattern as UpdateTreeSpeed, applied to the tune value.
            try
            {
                string strState = string.Empty;

                if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                    strState = string.Format("{0}", Program.s_siEdit.stVoiceInfo.iTune);
                else
                    strState = "使用しない";

                // Writes to the VOICE_TUNE row's value column.
                Program.s_clssTLVI[(int)Program._TreeItemIndex.VOICE_TUNE].SubItems[1].Text = strState;
            }
            catch (Exception e)
            {
                ComApi.OutputEventLog(e);
            }
        }
        /// <summary>
        /// ツリー：音量を更新する
        /// </summary>
        private void UpdateTreeVolume()
        {
            // Same pattern as UpdateTreeSpeed, applied to the volume value.
            try
            {
                string strState = string.Empty;

                if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                    strState = string.Format("{0}", Program.s_siEdit.stVoiceInfo.iVolume);
                else
                    strState = "使用しない";

                // Writes to the VOICE_VOLUME row's value column.
                Program.s_clssTLVI[(int)Program._TreeItemIndex.VOICE_VOLUME].SubItems[1].Text = strState;
            }
            catch (Exception e)
            {
                ComApi.OutputEventLog(e);
            }
        }
        /// <summary>
        /// ツリー：数字を桁読みするを更新する
        /// </summary>
        private void UpdateTreeDigit()
        {
            // There are three possible outputs: "○" or "×" while voice is on, and "使用しない" while it
            // is off.
            string strState = string.Empty;

            // The digit flag is shown only when voice output is on, so a stored true still reads
            // "使用しない" while voice is off.
            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                strState = (Program.s_siEdit.stVoiceInfo.bDigit == true ? "○" : "×");
            else
                strState = "使用しない";

            // Writes to the VOICE_DIGIT row's value column.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.VOICE_DIGIT].SubItems[1].Text = strState; 
        }

        /// <summary>
        /// コントロール全を更新する
        /// </summary>
        public void UpdateCtrlAll()
        {
            //  コントロール：音声出力を利用するを更新する
            UpdateCtrlUseVoice();
        }
        /// <summary>
        /// コントロール：音声出力を利用するを更新する
        /// </summary>
        private void UpdateCtrlUseVoice()
        {
            //  コントロール：声の種類更新
            UpdateCtrlVoiceType();

            //  コントロール：速度更新
            UpdateCtrlSpeed();

            //  コントロール：音程更新
            UpdateCtrlTune();

            //  コントロール：音量更新
            UpdateCtrlVolume();

            //  コントロール：数字を桁読みする更新
            UpdateCtrlDigit();
                       
            //  コントロール：音声出力テスト
            UpdateCtrlVoiceTest();

            //  コントロール：ユーザ辞書編集更新
            UpdateCtrlUserDicEdit();

            //  認識アプリケーションの設定のコントロール更新
            if (Program.s_clsFormRead.m_bLoaded == true)
                Program.s_clsFormRead.UpdateCtrlAll();
        }
        /// <summary>
        /// コントロール：声の種類を更新する
        /// </summary>
        private void UpdateCtrlVoiceType()
        {
            // Each UpdateCtrl* method below enables its control exactly when bUseVoice is true.
            // The struct is read instead of checkBoxUseVoice, so these can run before the check
            // box is synced.
            bool bState = false;
            
            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                bState = true;
            else
                bState = false;

            // A disabled ComboBox keeps its selection, so the stored iVoiceType stays unchanged
            // while voice is off.
            comboBoxVoiceType.Enabled = bState;
        }
        /// <summary>
        /// コントロール：速度を更新する
        /// </summary>
        private void UpdateCtrlSpeed()
        {
            bool bState = false;

            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                bState = true;
            else
                bState = false;

            // Follows bUseVoice; the stored value is kept while the box is disabled.
            numericUpDownSpeed.Enabled = bState;
        }
        /// <summary>
        /// コントロール：音程を更新する
        /// </summary>
        private void UpdateCtrlTune()
        {
            bool bState = false;

            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                bState = true;
            else
                bState = false;

            // Follows bUseVoice; the stored value is kept while the box is disabled.
            numericUpDownTune.Enabled = bState;
        }
        /// <summary>
        /// コントロール：音量を更新する
        /// </summary>
        private void UpdateCtrlVolume()
        {
            bool bState = false;

            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                bState = true;
            else
                bState = false;

            // Follows bUseVoice; the stored value is kept while the box is disabled.
            numericUpDownVolume.Enabled = bState;
        }
        /// <summary>
        /// コントロール：数字を桁読みするを更新する
        /// </summary>
        private void UpdateCtrlDigit()
        {
            bool bState = false;

            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                bState = true;
            else
                bState = false;

            // Follows bUseVoice; the stored flag is kept while the check box is disabled.
            checkBoxDigit.Enabled = bState;
        }
        /// <summary>
        /// コントロール：音声出力テストを更新する
        /// </summary>
        private void UpdateCtrlVoiceTest()
        {
            // The text box goes first. The button then reads the text box contents as well as the
            // voice flag.
            UpdateCtrlVoiceTestTextBox();
            UpdateCtrlVoiceTestButton();
        }
        /// <summary>
        /// コントロール：音声出力テストのテキストボックスを更新する
        /// </summary>
        private void UpdateCtrlVoiceTestTextBox()
        {
            // The test text box is enabled exactly when voice output is on.
            bool bState = false;

            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                bState = true;
            else
                bState = false;

            textBoxVoiceTest.Enabled = bState;
            // The IME mode is reapplied from Program.GetImeMode() on every refresh, not only at
            // load.
            textBoxVoiceTest.ImeMode = Program.GetImeMode();
        }
        /// <summary>
        /// コントロール：音声出力テストのボタンを更新する
        /// </summary>
        private void UpdateCtrlVoiceTestButton()
        {
            // Both conditions must hold. With voice on and an empty text box the button stays
            // disabled, and with voice off it stays disabled whatever the text.
            bool bState = false;

            //  テキストボックスに文字が入力されていれば
            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true && string.IsNullOrEmpty(textBoxVoiceTest.Text) == false)
                bState = true;
            else
                bState = false;

            // Also refreshed on every TextChanged, so typing the first character enables the
            // button and clearing the box disables it.
            buttonVoiceTest.Enabled = bState;
        }
        /// <summary>
        /// コントロール：ユーザ辞書編集を更新する
        /// </summary>
        private void UpdateCtrlUserDicEdit()
        {
            // The user dictionary button is enabled exactly when voice output is on.
            bool bState = false;

            if (Program.s_siEdit.stVoiceInfo.bUseVoice == true)
                bState = true;
            else
                bState = false;

            // Follows bUseVoice.
            buttonUserDicEdit.Enabled = bState;
        }
        
        /// <summary>
        /// コントロール：音声出力を利用する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxUseVoice_CheckedChanged(object sender, EventArgs e)
        {
            //  チェック状態を構造体にセットする
            Program.s_siEdit.stVoiceInfo.bUseVoice = checkBoxUseVoice.Checked;

            //  コントロールの有効/無効を更新する
            UpdateCtrlUseVoice();

            //  ツリー状態を更新する
            UpdateTreeUseVoice();
        }
        
        /// <summary>
        /// コントロール：音声の種類
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxVoiceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is stored as is. If it is -1 with voice on, the tree lookup throws and
            // the exception is logged here.
            try
            {
                //  選択したインデックスを構造体にセットする
                Program.s_siEdit.stVoiceInfo.iVoiceType = comboBoxVoiceType.SelectedIndex;

                //  ツリー状態を更新する
                UpdateTreeVoiceType();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// コントロール：速度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownSpeed_ValueChanged(object sender, EventArgs e)
        {
            // Value is a decimal in 0..10 with no decimal places, so the int cast keeps the number
            // unchanged. The enabled state does not depend on this value, so only the tree row is
            // refreshed.
            try
            {
                //  ニューメリックアップダウンの値を構造体にセットする
                Program.s_siEdit.stVoiceInfo.iSpeed = (int)numericUpDownSpeed.Value;

                //  ツリー状態を更新する
                UpdateTreeSpeed();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// コントロール：音程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownTune_ValueChanged(object sender, EventArgs e)
        {
            // Same as speed: the 0..10 value is stored as an int, and then the VOICE_TUNE row is
            // refreshed.
            try
            {
                //  ニューメリックアップダウンの値を構造体にセットする
                Program.s_siEdit.stVoiceInfo.iTune = (int)numericUpDownTune.Value;

                //  ツリー状態を更新する
                UpdateTreeTune();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        
        /// <summary>
        /// コントロール：音量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownVolume_ValueChanged(object sender, EventArgs e)
        {
            // Same as speed: the 0..10 value is stored as an int, and then the VOICE_VOLUME row is
            // refreshed.
            try
            {
                //  ニューメリックアップダウンの値を構造体にセットする
                Program.s_siEdit.stVoiceInfo.iVolume = (int)numericUpDownVolume.Value;
                
                //  ツリー状態を更新する
                UpdateTreeVolume();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// コントロール：数値を桁読みする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxDigit_CheckedChanged(object sender, EventArgs e)
        {
            //  チェック状態を構造体にセットする
            Program.s_siEdit.stVoiceInfo.bDigit = checkBoxDigit.Checked;

            //  ツリー状態を更新する
            UpdateTreeDigit();
        }

        /// <summary>
        /// コントロール：音声再生テスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxVoiceTest_TextChanged(object sender, EventArgs e)
        {
            //  コントロールの有効/無効を更新する
            UpdateCtrlVoiceTestButton();
        }

        /// <summary>
        /// コントロール：音声再生テスト実行ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonVoiceTest_Click(object sender, EventArgs e)
        {
            // Any failure in finding or starting the target, or in marshaling, is logged. The
            // click then does nothing further.
            try
            {
                // Starts from a zeroed struct, so fields not set below are sent as zero or null.
                VoiceReadInfo stVRDI = default(VoiceReadInfo);

                //  音声管理を探す
                IntPtr hWnd = ComWin32.FindWindow("#32770", "音声/効果音管理");

                //  音声管理が見つからなければ
                if (hWnd == IntPtr.Zero)
                {
                    //  音声管理を起動する
                    ProcessStartInfo psi = new ProcessStartInfo();
                    // The executable is expected next to this program's own executable, and it is
                    // started with the "/openavi" argument.
                    psi.FileName = System.Windows.Forms.Application.StartupPath + @"\OpeVoice.exe";
                    psi.Arguments = "/openavi";
                    // Starts the process only when no window with that title was found, so a
                    // running instance is reused.
                    Process proc = System.Diagnostics.Process.Start(psi);
                    // Blocks until the new process is idle for input, so that its dialog has
                    // normally been created before the second lookup.
                    proc.WaitForInputIdle();

                    // This is the only second attempt. If the window is still missing, the method
                    // returns without sending anything.
                    hWnd = ComWin32.FindWindow("#32770", "音声/効果音管理");

                    //  アプリケーションウィンドウ情報が取得できない場合は何もしない
                    if (hWnd == (IntPtr)0)
                        return;
                }

                //  音声管理に送る音声情報の構造情報を格納する
                ComApi.CopyVoiceInfo(ref Program.s_siEdit.stVoiceInfo, ref stVRDI.stVoiceInfo);
                // These identifier, sequence and priority constants are sent unchanged to the
                // receiving window.
                stVRDI.iProgramId = 0;;
                // Sends this form's own window handle along with the request.
                stVRDI.hWnd = this.Handle;
                stVRDI.iSeqential = 1;
                stVRDI.iPriority = 2;
                // The length is the .NET character count of the text, e.g. "abc" gives 3, and it
                // is set from the same text as strRead.
                stVRDI.iReadLength = textBoxVoiceTest.Text.Length;
                stVRDI.strRead = textBoxVoiceTest.Text;

                //  音声管理に送る音声情報の構造体からポインタを読み取る
                IntPtr pVRDI = Marshal.AllocHGlobal(Marshal.SizeOf(stVRDI));
                Marshal.StructureToPtr(stVRDI, pVRDI, true);

                //  音声情報コピー
                CS_COPYDATASTRUCT cds = default(CS_COPYDATASTRUCT);
                // Byte count of the payload block, taken from the same Marshal.SizeOf as the
                // allocation above.
                cds.cbData = (uint)Marshal.SizeOf(stVRDI);
                // Fixed tag placed in dwData; the receiver can use it to tell this message from
                // other WM_COPYDATA senders.
                cds.dwData = (IntPtr)6662;
                // Points at the marshaled voice struct, not at the managed struct.
                cds.lpData = pVRDI;
                //  ポインタを読み取る
                IntPtr pCDS = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                // The COPYDATASTRUCT itself is also marshaled into unmanaged memory, and its
                // address goes in lParam.
                Marshal.StructureToPtr(cds, pCDS, true);

                //  送る
                ComWin32.SendMessage(hWnd, (uint)ComMsg.WM_COPYDATA, IntPtr.Zero, pCDS);

                //  開放
                Marshal.FreeHGlobal(pCDS);
                // The payload buffer is freed after the header that pointed to it.
                Marshal.FreeHGlobal(pVRDI);
            }
            catch (Exception ex)
            {
                // Exceptions are logged, and the page stays open.
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// コントロール：ユーザ辞書編集ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUserDicEdit_Click(object sender, EventArgs e)
        {
            // The user dictionary editor opens modally. The using block disposes it once
            // ShowDialog returns.
            try
            {
                //  ユーザ辞書編集ツールのメインフォームの生成と表示
                using (FormUserDicMain fUserDicMain = new FormUserDicMain())
                    fUserDicMain.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors from creating or showing the editor are logged only.
                ComApi.OutputEventLog(ex);
            }
        }

        //---------------------------------------------------------------------
        //  キー操作
        //---------------------------------------------------------------------

        /// <summary>
        /// フォーカス時にFEPの状態を変更する：速度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownSpeed_Enter(object sender, EventArgs e)
        {
            // Called with false each time this numeric box gains focus, the same as for tune and
            // volume.
            ComApi.ChangeFepStatus(false);
        }

        /// <summary>
        /// フォーカス時にFEPの状態を変更する：音程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownTune_Enter(object sender, EventArgs e)
        {
            // Same call as for speed, made each time this box gains focus.
            ComApi.ChangeFepStatus(false);
        }

        /// <summary>
        /// フォーカス時にFEPの状態を変更する：音量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownVolume_Enter(object sender, EventArgs e)
        {
            // Same call as for speed, made each time this box gains focus.
            ComApi.ChangeFepStatus(false);
        }

        /// <summary>
        /// キーダウン：音声出力を利用する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxUseVoice_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press on this control goes to the main form together with this control's
            // tree row index. The main form decides what, if anything, to do with it.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.VOICE);
        }

        /// <summary>
        /// キーダウン：声の種類
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxVoiceType_KeyDown(object sender, KeyEventArgs e)
        {
            // Same forwarding as for the check box, using the VOICE_TYPE row index.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.VOICE_TYPE);
        }

        /// <summary>
        /// キーダウン：速度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownSpeed_KeyDown(object sender, KeyEventArgs e)
        {
            // Same forwarding, using the VOICE_SPEED row index.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.VOICE_SPEED);
        }

        /// <summary>
        /// キーダウン：音程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownTune_KeyDown(object sender, KeyEventArgs e)
        {
            // Same forwarding, using the VOICE_TUNE row index.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.VOICE_TUNE);
        }

        /// <summary>
        /// キーダウン：音量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownVolume_KeyDown(object sender, KeyEventArgs e)
        {
            // Same forwarding, using the VOICE_VOLUME row index.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.VOICE_VOLUME);
        }

        /// <summary>
        /// キーダウン：数値を桁読みする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxDigit_KeyDown(object sender, KeyEventArgs e)
        {
            // Same forwarding, using the VOICE_DIGIT row index.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.VOICE_DIGIT);
        }

        /// <summary>
        /// デザイン
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then disposes the child controls and the window handle.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout and wires every event handler used above. The three NumericUpDown
        /// boxes get Maximum 10, matching their "[0～10]" labels. The ComboBox starts empty and is
        /// filled in Load. All controls except the voice check box are placed inside
        /// groupBoxUseVoice.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxUseVoice = new System.Windows.Forms.CheckBox();
            this.groupBoxUseVoice = new System.Windows.Forms.GroupBox();
            this.numericUpDownTune = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSpeed = new System.Windows.Forms.NumericUpDown();
            this.buttonUserDicEdit = new System.Windows.Forms.Button();
            this.comboBoxVoiceType = new System.Windows.Forms.ComboBox();
            this.labelUnitVolume = new System.Windows.Forms.Label();
            this.labelUnitTune = new System.Windows.Forms.Label();
            this.labelUnitSpeed = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelVoiceType = new System.Windows.Forms.Label();
            this.groupBoxVoiceTest = new System.Windows.Forms.GroupBox();
            this.buttonVoiceTest = new System.Windows.Forms.Button();
            this.textBoxVoiceTest = new System.Windows.Forms.TextBox();
            this.checkBoxDigit = new System.Windows.Forms.CheckBox();
            this.numericUpDownVolume = new System.Windows.Forms.NumericUpDown();
            this.labelVolume = new System.Windows.Forms.Label();
            this.labelTune = new System.Windows.Forms.Label();
            this.groupBoxUseVoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTune)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed)).BeginInit();
            this.groupBoxVoiceTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxUseVoice
            // 
            this.checkBoxUseVoice.AutoSize = true;
            this.checkBoxUseVoice.Location = new System.Drawing.Point(12, 12);
            this.checkBoxUseVoice.Name = "checkBoxUseVoice";
            this.checkBoxUseVoice.Size = new System.Drawing.Size(140, 16);
            this.checkBoxUseVoice.TabIndex = 0;
            this.checkBoxUseVoice.Text = "音声出力を利用する(&C)";
            this.checkBoxUseVoice.UseVisualStyleBackColor = true;
            this.checkBoxUseVoice.CheckedChanged += new System.EventHandler(this.checkBoxUseVoice_CheckedChanged);
            this.checkBoxUseVoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxUseVoice_KeyDown);
            // 
            // groupBoxUseVoice
            // 
            this.groupBoxUseVoice.Controls.Add(this.numericUpDownTune);
            this.groupBoxUseVoice.Controls.Add(this.numericUpDownSpeed);
            this.groupBoxUseVoice.Controls.Add(this.buttonUserDicEdit);
            this.groupBoxUseVoice.Controls.Add(this.comboBoxVoiceType);
            this.groupBoxUseVoice.Controls.Add(this.labelUnitVolume);
            this.groupBoxUseVoice.Controls.Add(this.labelUnitTune);
            this.groupBoxUseVoice.Controls.Add(this.labelUnitSpeed);
            this.groupBoxUseVoice.Controls.Add(this.labelSpeed);
            this.groupBoxUseVoice.Controls.Add(this.labelVoiceType);
            this.groupBoxUseVoice.Controls.Add(this.groupBoxVoiceTest);
            this.groupBoxUseVoice.Controls.Add(this.checkBoxDigit);
            this.groupBoxUseVoice.Controls.Add(this.numericUpDownVolume);
            this.groupBoxUseVoice.Controls.Add(this.labelVolume);
            this.groupBoxUseVoice.Controls.Add(this.labelTune);
            this.groupBoxUseVoice.Location = new System.Drawing.Point(12, 27);
            this.groupBoxUseVoice.Name = "groupBoxUseVoice";
            this.groupBoxUseVoice.Size = new System.Drawing.Size(417, 249);
            this.groupBoxUseVoice.TabIndex = 1;
            this.groupBoxUseVoice.TabStop = false;
            // 
            // numericUpDownTune
            // 
            this.numericUpDownTune.Location = new System.Drawing.Point(110, 69);
            this.numericUpDownTune.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownTune.Name = "numericUpDownTune";
            this.numericUpDownTune.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownTune.TabIndex = 6;
            this.numericUpDownTune.Enter += new System.EventHandler(this.numericUpDownTune_Enter);
            this.numericUpDownTune.ValueChanged += new System.EventHandler(this.numericUpDownTune_ValueChanged);
            this.numericUpDownTune.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownTune_KeyDown);
            // 
            // numericUpDownSpeed
            // 
            this.numericUpDownSpeed.Location = new System.Drawing.Point(110, 44);
            this.numericUpDownSpeed.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSpeed.Name = "numericUpDownSpeed";
            this.numericUpDownSpeed.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownSpeed.TabIndex = 3;
            this.numericUpDownSpeed.Enter += new System.EventHandler(this.numericUpDownSpeed_Enter);
            this.numericUpDownSpeed.ValueChanged += new System.EventHandler(this.numericUpDownSpeed_ValueChanged);
            this.numericUpDownSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSpeed_KeyDown);
            // 
            // buttonUserDicEdit
            // 
            this.buttonUserDicEdit.Location = new System.Drawing.Point(148, 213);
            this.buttonUserDicEdit.Name = "buttonUserDicEdit";
            this.buttonUserDicEdit.Size = new System.Drawing.Size(120, 24);
            this.buttonUserDicEdit.TabIndex = 13;
            this.buttonUserDicEdit.Text = "ﾕｰｻﾞ辞書編集(&U)...";
            this.buttonUserDicEdit.UseVisualStyleBackColor = true;
            this.buttonUserDicEdit.Click += new System.EventHandler(this.buttonUserDicEdit_Click);
            // 
            // comboBoxVoiceType
            // 
            this.comboBoxVoiceType.FormattingEnabled = true;
            this.comboBoxVoiceType.Location = new System.Drawing.Point(110, 18);
            this.comboBoxVoiceType.Name = "comboBoxVoiceType";
            this.comboBoxVoiceType.Size = new System.Drawing.Size(120, 20);
            this.comboBoxVoiceType.TabIndex = 1;
            this.comboBoxVoiceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxVoiceType_SelectedIndexChanged);
            this.comboBoxVoiceType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxVoiceType_KeyDown);
            // 
            // labelUnitVolume
            // 
            this.labelUnitVolume.AutoSize = true;
            this.labelUnitVolume.Location = new System.Drawing.Point(196, 96);
            this.labelUnitVolume.Name = "labelUnitVolume";
            this.labelUnitVolume.Size = new System.Drawing.Size(43, 12);
            this.labelUnitVolume.TabIndex = 10;
            this.labelUnitVolume.Text = "[0～10]";
            // 
            // labelUnitTune
            // 
            this.labelUnitTune.AutoSize = true;
            this.labelUnitTune.Location = new System.Drawing.Point(196, 71);
            this.labelUnitTune.Name = "labelUnitTune";
            this.labelUnitTune.Size = new System.Drawing.Size(43, 12);
            this.labelUnitTune.TabIndex = 7;
            this.labelUnitTune.Text = "[0～10]";
            // 
            // labelUnitSpeed
            // 
            this.labelUnitSpeed.AutoSize = true;
            this.labelUnitSpeed.Location = new System.Drawing.Point(196, 46);
            this.labelUnitSpeed.Name = "labelUnitSpeed";
            this.labelUnitSpeed.Size = new System.Drawing.Size(43, 12);
            this.labelUnitSpeed.TabIndex = 4;
            this.labelUnitSpeed.Text = "[0～10]";
            // 
            // labelSpeed
            // 
            this.labelSpeed.AutoSize = true;
            this.labelSpeed.Location = new System.Drawing.Point(15, 46);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(51, 12);
            this.labelSpeed.TabIndex = 2;
            this.labelSpeed.Text = "速度(&R)：";
            // 
            // labelVoiceType
            // 
            this.labelVoiceType.AutoSize = true;
            this.labelVoiceType.Location = new System.Drawing.Point(15, 21);
            this.labelVoiceType.Name = "labelVoiceType";
            this.labelVoiceType.Size = new System.Drawing.Size(73, 12);
            this.labelVoiceType.TabIndex = 0;
            this.labelVoiceType.Text = "声の種類(&D)：";
            // 
            // groupBoxVoiceTest
            // 
            this.groupBoxVoiceTest.Controls.Add(this.buttonVoiceTest);
            this.groupBoxVoiceTest.Controls.Add(this.textBoxVoiceTest);
            this.groupBoxVoiceTest.Location = new System.Drawing.Point(17, 150);
            this.groupBoxVoiceTest.Name = "groupBoxVoiceTest";
            this.groupBoxVoiceTest.Size = new System.Drawing.Size(377, 57);
            this.groupBoxVoiceTest.TabIndex = 12;
            this.groupBoxVoiceTest.TabStop = false;
            this.groupBoxVoiceTest.Text = "音声出力ﾃｽﾄ(&E)：";
            // 
            // buttonVoiceTest
            // 
            this.buttonVoiceTest.Location = new System.Drawing.Point(261, 24);
            this.buttonVoiceTest.Name = "buttonVoiceTest";
            this.buttonVoiceTest.Size = new System.Drawing.Size(100, 24);
            this.buttonVoiceTest.TabIndex = 1;
            this.buttonVoiceTest.Text = "ﾃｽﾄ再生(&P)";
            this.buttonVoiceTest.UseVisualStyleBackColor = true;
            this.buttonVoiceTest.Click += new System.EventHandler(this.buttonVoiceTest_Click);
            // 
            // textBoxVoiceTest
            // 
            this.textBoxVoiceTest.Location = new System.Drawing.Point(15, 27);
            this.textBoxVoiceTest.Name = "textBoxVoiceTest";
            this.textBoxVoiceTest.Size = new System.Drawing.Size(240, 19);
            this.textBoxVoiceTest.TabIndex = 0;
            this.textBoxVoiceTest.TextChanged += new System.EventHandler(this.textBoxVoiceTest_TextChanged);
            // 
            // checkBoxDigit
            // 
            this.checkBoxDigit.AutoSize = true;
            this.checkBoxDigit.Location = new System.Drawing.Point(17, 119);
            this.checkBoxDigit.Name = "checkBoxDigit";
            this.checkBoxDigit.Size = new System.Drawing.Size(127, 16);
            this.checkBoxDigit.TabIndex = 11;
            this.checkBoxDigit.Text = "数字を桁読みする(&N)";
            this.checkBoxDigit.UseVisualStyleBackColor = true;
            this.checkBoxDigit.CheckedChanged += new System.EventHandler(this.checkBoxDigit_CheckedChanged);
            this.checkBoxDigit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxDigit_KeyDown);
            // 
            // numericUpDownVolume
            // 
            this.numericUpDownVolume.Location = new System.Drawing.Point(110, 94);
            this.numericUpDownVolume.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownVolume.Name = "numericUpDownVolume";
            this.numericUpDownVolume.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownVolume.TabIndex = 9;
            this.numericUpDownVolume.Enter += new System.EventHandler(this.numericUpDownVolume_Enter);
            this.numericUpDownVolume.ValueChanged += new System.EventHandler(this.numericUpDownVolume_ValueChanged);
            this.numericUpDownVolume.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownVolume_KeyDown);
            // 
            // labelVolume
            // 
            this.labelVolume.AutoSize = true;
            this.labelVolume.Location = new System.Drawing.Point(15, 96);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(49, 12);
            this.labelVolume.TabIndex = 8;
            this.labelVolume.Text = "音量(&L)：";
            // 
            // labelTune
            // 
            this.labelTune.AutoSize = true;
            this.labelTune.Location = new System.Drawing.Point(15, 71);
            this.labelTune.Name = "labelTune";
            this.labelTune.Size = new System.Drawing.Size(50, 12);
            this.labelTune.TabIndex = 5;
            this.labelTune.Text = "音程(&S)：";
            // 
            // FormVoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(445, 290);
            this.Controls.Add(this.groupBoxUseVoice);
            this.Controls.Add(this.checkBoxUseVoice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormVoice";
            this.Text = "FormSetVoice";
            this.Load += new System.EventHandler(this.FormVoice_Load);
            this.groupBoxUseVoice.ResumeLayout(false);
            this.groupBoxUseVoice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTune)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed)).EndInit();
            this.groupBoxVoiceTest.ResumeLayout(false);
            this.groupBoxVoiceTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
