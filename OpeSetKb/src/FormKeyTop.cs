/*
 * Edits one key's face and read-out settings and previews them as you type. SetKeyInfo copies the
 * caller's KeyInfo into a baseline (m_KeyInfo) and a preview copy (m_DispKeyInfo), then
 * DispKeyInfo loads the baseline into the controls. Each control handler writes its value into the
 * preview and calls UpdateKeyImage, which redraws the preview bitmap and then enables Apply
 * whenever CheckChangeing finds the controls differ from the baseline. The Apply button's enabled
 * state therefore acts as the unsaved-changes flag: SaveKeyInfo writes the controls back into the
 * baseline, raises ChangeApplication and disables Apply, and the move, operation-sequence, OK and
 * closing paths all check that flag first. Key moves, the list of other edited keys and applied
 * results reach the owner through the KeyMoveRequest, ChangeKeyList and ChangeApplication events.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetKb
{
    public partial class FormKeyTop : Form
    {
        /// <summary>
        /// Baseline: the key as last received or applied. CheckChangeing compares the controls
        /// against it, SaveKeyInfo overwrites it from the controls, and ChangeApplication passes it
        /// to the owner.
        /// </summary>
        private KeyInfo m_KeyInfo = new KeyInfo();
        /// <summary>
        /// Working font and colour settings. The colour dialog edits them, CheckChangeing compares
        /// them with the baseline's stFontInfo, and SaveKeyInfo copies them into the baseline.
        /// </summary>
        private FontInfo m_FontInfo = new FontInfo();
        /// <summary>
        /// Preview copy that every control handler updates on each change. UpdateKeyImage renders
        /// from this rather than from the baseline, so the preview shows edits that have not been
        /// applied.
        /// </summary>
        private KeyInfo m_DispKeyInfo = new KeyInfo();
        /// <summary>
        /// Name of the key being edited. It is shown in the title bar and matched against the names
        /// from ChangeKeyList when the form closes.
        /// </summary>
        private string m_KeyXYName = string.Empty;

        /// <summary>
        /// Raised by SaveKeyInfo with the updated baseline, only after a save succeeds.
        /// </summary>
        public delegate void EvChangeApplication(object sender, KeyInfo stKeyInfo);
        public event EvChangeApplication ChangeApplication;

        /// <summary>
        /// Direction passed with KeyMoveRequest by the previous and next buttons.
        /// </summary>
        public enum _OperateMoveType
        {
            PREVIOUS = 0, NEXT = 1
        }

        /// <summary>
        /// Raised only after CheckApprication allows leaving the current key, so pending edits have
        /// been applied or deliberately dropped.
        /// </summary>
        public delegate void EvKeyMoveRequest(object sender, _OperateMoveType eMove);
        public event EvKeyMoveRequest KeyMoveRequest;

        /// <summary>
        /// The handler returns the names of keys with pending edits. FormKeyTop_FormClosing adds
        /// this key when Apply is enabled and lists all of them before a cancel discards them.
        /// </summary>
        public delegate System.Collections.ArrayList EvChangeKeyList(object sender);
        public event EvChangeKeyList ChangeKeyList;

        /// <summary>
        /// Bitmap handle returned by ComApi for the current preview. It is released and replaced on
        /// every UpdateKeyImage call and is zero while none is held.
        /// </summary>
        private IntPtr m_hImage = IntPtr.Zero;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FormKeyTop()
        {
            //  初期化処理を呼び出します。
            InitializeComponent();

            //  戻り値を設定します。
            //  デザイナでの設定出来ない項目はここで設定します。
            this.DialogResult = DialogResult.Cancel;

        }	//  !FormKayTop()

        /// <summary>
        /// ﾌｫｰﾑのﾛｰﾄﾞ処理。
        /// </summary>
        private void FormKeyTop_Load(object sender, System.EventArgs e)
        {
            // A failure while filling the controls is logged and the form closes, rather than
            // showing half-loaded data.
            try
            {
                //  ﾃﾞﾌｫﾙﾄﾎﾞﾀﾝを設定します。
                this.AcceptButton = buttonOK;
                // Escape triggers buttonCancel_Click, which closes without setting a result,
                // unlike OK and the operation-sequence button.
                this.CancelButton = buttonCancel;

                //  画面にｷｰの情報を表示します。
                DispKeyInfo();

            }
            catch (Exception err)
            {
                ComApi.OutputEventLog(err);
                Close();
            }

        }	//  !FormKeyTop_Load(object sender, System.EventArgs e)

        /// <summary>
        /// ｷｰの情報をｾｯﾄします。
        /// </summary>
        /// <param name="stKeyInfo">ｷｰ情報構造体を参照渡しで渡します。</param>
        /// <param name="sKeyXYName">設定するｷｰのｷｰ名。</param>
        /// <param name="bPrevEnable">前のｷｰ移動ﾎﾞﾀﾝの状態。</param>
        /// <param name="bNextEnable">次のｷｰ移動ﾎﾞﾀﾝの状態。</param>
        public void SetKeyInfo(ref KeyInfo stKeyInfo, string sKeyXYName, Boolean bPrevEnable, Boolean bNextEnable)
        {
            //  ｷｰ情報を設定します。
            ComApi.CopyKeyInfo(ref stKeyInfo, ref m_KeyInfo);

            // The preview starts equal to the baseline. DispKeyInfo then fills the controls from
            // the baseline, and their handlers rewrite the preview field by field, so Apply starts
            // disabled.
            ComApi.CopyKeyInfo(ref stKeyInfo, ref m_DispKeyInfo);

            // Font info is held apart from the baseline so the colour dialog can change it before
            // anything is applied.
            ComApi.CopyFontInfo(ref stKeyInfo.stFontInfo, ref m_FontInfo);

            //  ｷｰのｷｰ名を設定します。
            m_KeyXYName = sKeyXYName;

            //  情報を画面に透過させます。
            DispKeyInfo();

            //  ﾎﾞﾀﾝの操作可、不可を設定します。
            this.buttonPrevKey.Enabled = bPrevEnable;
            // The caller decides whether a previous or next key exists; the form does not check
            // this itself.
            this.buttonNextKey.Enabled = bNextEnable;

        }	//  !SetKeyInfo(ref KeyInfo stKeyInfo, string sKeyXYName, Boolean bPrevEnable, Boolean bNextEnable)

        /// <summary>
        /// ﾌｫｰﾑの終了ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void FormKeyTop_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Exceptions here are only logged, so an error never blocks the close.
            try
            {
                //  ｷｬﾝｾﾙの場合、他のｷｰで編集されている場合、変更点の確認し、
                //  変更点がある場合、確認ﾌｫｰﾑを表示し以下の操作を行います。
                //  他のｷｰを適用する。
                //  変更をﾘｾｯﾄして終了する。
                //  処理を戻す。
                if (this.DialogResult == DialogResult.Cancel)
                {
                    // Starts empty so the count check below still works when no ChangeKeyList
                    // handler is attached.
                    System.Collections.ArrayList alKeyNameList = new System.Collections.ArrayList();
                    if (ChangeKeyList != null)
                        alKeyNameList = ChangeKeyList(this);

                    // An enabled Apply button means this key has unapplied edits, so its name
                    // joins the list unless the owner already reported it.
                    if (this.buttonApplication.Enabled)
                    {
                        Boolean bListadd = false;
                        foreach (String sKeyName in alKeyNameList)
                        {
                            if (sKeyName.Equals(m_KeyXYName))
                            {
                                bListadd = true;
                                break;
                            }
                        }

                        // The duplicate check above keeps this key from being counted twice.
                        if (!bListadd) alKeyNameList.Add(m_KeyXYName);
                    }

                    // Confirmation appears only for two or more names. With only this key's edits,
                    // or none, the form closes without asking. Example: owner reports "A1" and
                    // this key "B2" is dirty, giving two names and the dialog.
                    if (alKeyNameList.Count > 1)
                    {
                        FormCancelConfirm frmCancelConfirm = new FormCancelConfirm(alKeyNameList, "ｷｬﾝｾﾙ確認", "以下のｷｰの編集内容がｷｬﾝｾﾙされます。");
                        DialogResult eConfirm = frmCancelConfirm.ShowDialog();
                        // Cancel in the confirmation sets e.Cancel and keeps the form open. Any
                        // other result lets the close go ahead and the listed edits are dropped.
                        if (eConfirm == DialogResult.Cancel)
                            e.Cancel = true;
                    }
                }
            }
            catch (Exception err)
            {
                // Logged only; the close still proceeds.
                ComApi.OutputEventLog(err);
							
            }

        }	//  !FormKeyTop_FormClosing(object sender, FormClosingEventArgs e)

        /// <summary>
        /// 前のｷｰ移動ﾎﾞﾀﾝｸﾘｯｸ処理。
        /// </summary>
        private void buttonPrevKey_Click(object sender, EventArgs e)
        {
		    // 終了前のﾁｪｯｸ処理を呼び出します。
		    if(!CheckApprication()){
			    // Cancel in the apply prompt, or a failed save, keeps the form on the current key
			    // and raises no move request.
			    return;
		    }

		    // 前のｷｰへﾎﾞﾀﾝの移動ﾘｸｴｽﾄｲﾍﾞﾝﾄを発生させます。
		    if(KeyMoveRequest != null)
                KeyMoveRequest(this, _OperateMoveType.PREVIOUS);

        }	//  !buttonPrevKey_Click(object sender, EventArgs e)

        /// <summary>
        /// 次のｷｰ移動ﾎﾞﾀﾝｸﾘｯｸ処理。
        /// </summary>
        private void buttonNextKey_Click(object sender, EventArgs e)
        {
		    // 終了前のﾁｪｯｸ処理を呼び出します。
		    if(!CheckApprication()){
			    // Same rule as the previous button: no move unless CheckApprication returns true.
			    return;
		    }

		    // 次のｷｰへﾎﾞﾀﾝの移動ﾘｸｴｽﾄｲﾍﾞﾝﾄを発生させます。
		    if(KeyMoveRequest != null)
                KeyMoveRequest(this, _OperateMoveType.NEXT);

        }	//  !buttonNextKey_Click(object sender, EventArgs e)

        /// <summary>
        /// 適用ﾎﾞﾀﾝｸﾘｯｸ処理。
        /// </summary>
        private void buttonApplication_Click(object sender, System.EventArgs e)
        {
            // ｷｰ情報の保存を行います。
            SaveKeyInfo();

        }	//  !buttonApplication_Click(object sender, System.EventArgs e)

        /// <summary>
        /// 操作列設定ﾎﾞﾀﾝｸﾘｯｸ処理。
        /// </summary>
        private void buttonMix_Click(object sender, EventArgs e)
        {
            // Errors are logged and the form stays open.
            try
            {
                // 終了前のﾁｪｯｸ処理を呼び出します。
                if (!CheckApprication())
                {
                    // Leaving is refused when the user cancels the apply prompt or the save fails.
                    return;
                }

                //  ｸﾞﾙｰﾌﾟﾎﾞｯｸｽの設定を行う為、再表示させます。
                this.DialogResult = DialogResult.Retry;
                // Retry, not OK or Cancel, signals the caller to go on to operation-sequence
                // settings. It also skips the pending-edits confirmation in FormClosing, which
                // runs only for Cancel.
                this.Close();

            }
            catch (Exception err)
            {
                ComApi.OutputEventLog(err);
				
            }

        }	//  !buttonMix_Click(object sender, EventArgs e)

        /// <summary>
        /// OKﾎﾞﾀﾝｸﾘｯｸ処理。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Errors are logged and the form stays open.
            try
            {
			    // 適用された状態で、保存が失敗した場合は、ﾌｫｰﾑを閉じない。
			    if(buttonApplication.Enabled)
			    {
	                // The save runs only when Apply is enabled. A cancelled copy dialog or an
	                // exception inside SaveKeyInfo returns false, which keeps the form open with
	                // the edits intact.
	                if (!SaveKeyInfo())
	                {
	                    return;
	                }
			    }

	            //  終了させます。
	            this.DialogResult = DialogResult.OK;
	            // The OK result makes FormClosing skip its pending-edits confirmation.
	            this.Close();

            }
            catch (Exception err)
            {
                ComApi.OutputEventLog(err);
				
            }

        }	//  !buttonOK_Click(object sender, EventArgs e)

        /// <summary>
        /// ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ処理。
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The result is not changed here, so FormClosing handles this as a cancel and may list
            // pending edits.
            try
            {

                //  終了させます。
                this.Close();

            }
            catch (Exception err)
            {
                ComApi.OutputEventLog(err);
				
            }

        }	//  !buttonCancel_Click(object sender, EventArgs e)

        /// <summary>
        /// ｷｰの文字ﾌｫﾝﾄした配色のﾎﾞﾀﾝ処理。
        /// </summary>
        private void buttonColor_Click(object sender, EventArgs e)
        {
            try
            {
                // buttonColor is enabled only while checkBoxFont is checked, so this dialog is
                // reached only for per-key font and colour settings.
                FormSetKeyColor formSetKeyColor = new FormSetKeyColor();

                //　ｷｰのﾌｫﾝﾄ情報を設定します。
                formSetKeyColor.SetFontInfo(ref m_FontInfo);
                // The dialog starts from the working font info. Cancel returns before either copy
                // is changed.
                DialogResult eResult = formSetKeyColor.ShowDialog();
                if (eResult == DialogResult.Cancel)
                    return;

                //　設定した情報を取得します。
                FontInfo stFont = formSetKeyColor.FontInfo;
                ComApi.CopyFontInfo(ref stFont, ref m_FontInfo);
                // The result goes to the working font info, which CheckChangeing compares with the
                // baseline, and to the preview so the redraw shows the new colours.
                ComApi.CopyFontInfo(ref stFont, ref m_DispKeyInfo.stFontInfo);

                //　ｷｰ画像を更新します。
                UpdateKeyImage();
            }
            catch (Exception err)
            {
                ComApi.OutputEventLog(err);

            }

        }	//  !buttonColor_Click(object sender, EventArgs e)

        // ｷｰﾄｯﾌﾟの表示処理
        #region｜情報取得・表示動作

        /// <summary>
        /// 文字のみﾗｼﾞｵ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void radioButtonStringOnly_CheckedChanged(object sender, EventArgs e)
        {
            // A radio raises CheckedChanged when it is cleared as well as when it is set, so one
            // switch runs two handlers. Only the newly checked one writes the type, but both
            // refresh the enabled state and the preview.
            if (this.radioButtonStringOnly.Checked == true)
            {
                m_DispKeyInfo.iKeyTopType = (int)_KeyTopViewType.STRONLY;
            }
            // Runs for both the checked and the cleared radio, as explained above.
            SetKeyTopGrpEnabled();

        }	//  !radioButtonStringOnly_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// 画像のみﾗｼﾞｵ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void radioButtonImageOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the string-only handler, writing IMGONLY.
            if (this.radioButtonImageOnly.Checked == true)
            {
                m_DispKeyInfo.iKeyTopType = (int)_KeyTopViewType.IMGONLY;
            }
            SetKeyTopGrpEnabled();

        }	//  !radioButtonImageOnly_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// 画像+文字(右)ﾗｼﾞｵ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void radioButtonImageStringR_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern, writing MIXR for image with text to the right.
            if (this.radioButtonImageStringR.Checked == true)
            {
                m_DispKeyInfo.iKeyTopType = (int)_KeyTopViewType.MIXR;
            }
            SetKeyTopGrpEnabled();

        }	//  !radioButtonImageStringR_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// 画像+文字(下)ﾗｼﾞｵ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void radioButtonImageStringD_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern, writing MIXB for image with text below.
            if (this.radioButtonImageStringD.Checked == true)
            {
                m_DispKeyInfo.iKeyTopType = (int)_KeyTopViewType.MIXB;
            }
            SetKeyTopGrpEnabled();

        }	//  !radioButtonImageStringD_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// ｷｰﾄｯﾌﾟのｺﾝﾄﾛｰﾙの使用、不使用の設定を行います。
        /// </summary>
        private void SetKeyTopGrpEnabled()
        {
            //  「文字表示」ﾃｷｽﾄﾎﾞｯｸｽは「画像のみ」のとき使用できないように設定します。
            //  「画像ﾌｧｲﾙ名」ﾃｷｽﾄﾎﾞｯｸｽは「文字のみ」のとき使用できないように設定します。
            //  「参照」ﾎﾞﾀﾝは「文字のみ」のとき使用できないように設定します。
            //  「型抜き(縁取り)する」ﾁｪｯｸﾎﾞｯｸｽは「文字のみ」のとき使用できないように設定します。
            this.textBoxStringDisp.Enabled = !this.radioButtonImageOnly.Checked;
            // Image path, browse and edging are disabled only for string-only. Both mixed modes
            // keep the text and image rows enabled.
            this.textBoxImageFileName.Enabled = !this.radioButtonStringOnly.Checked;
            // Browse and edging follow the image text box, so they share its rule.
            this.buttonKeyReference.Enabled = this.textBoxImageFileName.Enabled;
            this.checkBoxHemming.Enabled = this.textBoxImageFileName.Enabled;

            //  ｷｰﾄｯﾌﾟ図の更新を行います。
            UpdateKeyImage();

        }	//  !SetKeyTopGrpEnabled()

        /// <summary>
        /// 型抜き(縁取り)する、ﾁｪｯｸﾎﾞｯｸｽ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void checkBoxHemming_CheckedChanged(object sender, EventArgs e)
        {
            //　設定した型抜きのﾌﾗｸﾞを取得します。
            this.m_DispKeyInfo.bEdging = this.checkBoxHemming.Checked;

            //　ｷｰ画像を更新します。
            UpdateKeyImage();

        }	//  !checkBoxHemming_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// 表示文字ﾗｼﾞｵ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void radioButtonDispString_CheckedChanged(object sender, EventArgs e)
        {
            // Same checked-only guard as the key-top radios; the cleared radio only refreshes the
            // enabled state.
            if (this.radioButtonDispString.Checked == true)
            {
                m_DispKeyInfo.iReadType = (int)_KeyTopReadType.VIEWSTR;
            }
            SetReadGrpEnabled();

        }	//  !radioButtonDispString_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// 録音ﾌｧｲﾙﾗｼﾞｵ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void radioButtonRecordFile_CheckedChanged(object sender, EventArgs e)
        {
            // Writes WAV only when this radio becomes checked.
            if (this.radioButtonRecordFile.Checked == true)
            {
                m_DispKeyInfo.iReadType = (int)_KeyTopReadType.WAV;
            }
            SetReadGrpEnabled();

        }	//  !radioButtonRecordFile_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// 読み上げ文字ﾗｼﾞｵ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void radioButtonReadString_CheckedChanged(object sender, EventArgs e)
        {
            // Writes READSTR only when this radio becomes checked.
            if (this.radioButtonReadString.Checked == true)
            {
                m_DispKeyInfo.iReadType = (int)_KeyTopReadType.READSTR;
            }
            SetReadGrpEnabled();

        }	//  !radioButtonReadString_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// 読み上げしないﾗｼﾞｵ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void radioButtonNotRead_CheckedChanged(object sender, EventArgs e)
        {
            // Writes NONE only when this radio becomes checked.
            if (this.radioButtonNotRead.Checked == true)
            {
                m_DispKeyInfo.iReadType = (int)_KeyTopReadType.NONE;
            }
            SetReadGrpEnabled();

        }	//  !radioButtonNotRead_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// 読み上げのｺﾝﾄﾛｰﾙの使用、不使用の設定を行います。
        /// </summary>
        private void SetReadGrpEnabled()
        {
            //  「読み上げ文字」ﾃｷｽﾄﾎﾞｯｸｽは「読み上げ文字」のとき使用できるように設定します。
            //  「録音ﾌｧｲﾙ名」ﾃｷｽﾄﾎﾞｯｸｽは「録音ﾌｧｲﾙ」のとき使用できるように設定します。
            //  「参照」ﾎﾞﾀﾝは「録音ﾌｧｲﾙ」のとき使用できるように設定します。
            this.textBoxReadString.Enabled = this.radioButtonReadString.Checked;
            // Each text box here is enabled only for its own option, so display-string and no-read
            // leave all three read controls disabled. UpdateKeyImage also recalculates Apply's
            // state, which is why read-only changes call it.
            this.textBoxRecordFileName.Enabled = this.radioButtonRecordFile.Checked;
            this.buttonReadReference.Enabled = this.textBoxRecordFileName.Enabled;

            //  ｷｰﾄｯﾌﾟ図の更新を行います。
            UpdateKeyImage();

        }	//  !SetReadGrpEnabled()

        /// <summary>
        /// 連続入力したﾁｪｯｸﾎﾞｯｸｽ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void checkBoxContinue_CheckedChanged(object sender, EventArgs e)
        {
            //　連続入力したﾌﾗｸﾞを取得します。
            m_DispKeyInfo.bContinue = this.checkBoxContinue.Checked;

            //　ｷｰ画像を更新します。
            UpdateKeyImage();

        }	//  !checkBoxContinue_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// ﾌｫﾝﾄ・配色設定を個別設定する、ﾁｪｯｸﾎﾞｯｸｽ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void checkBoxFont_CheckedChanged(object sender, EventArgs e)
        {
            //　「配色設定」ﾎﾞﾀﾝをﾁｪｯｸしていたら、使用できるように、
            //　していなかったら使用できないようにする。
            buttonColor.Enabled = this.checkBoxFont.Checked;

            //　設定したﾌﾗｸﾞを取得します。
            m_DispKeyInfo.bFont = this.checkBoxFont.Checked;

            //　ｷｰ画像を更新します。
            UpdateKeyImage();

        }	//  !checkBoxFont_CheckedChanged(object sender, EventArgs e)

        /// <summary>
        /// 表示文字、ﾃｷｽﾄﾎﾞｯｸｽ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void textBoxStringDisp_TextChanged(object sender, EventArgs e)
        {
            //　設定した情報を取得します。
            m_DispKeyInfo.strViewText = this.textBoxStringDisp.Text;

            //　ｷｰ画像を更新します。
            UpdateKeyImage();

        }	//  !textBoxStringDisp_TextChanged(object sender, EventArgs e)

        /// <summary>
        /// 画像ﾌｧｲﾙ名、ﾃｷｽﾄﾎﾞｯｸｽ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void textBoxImageFileName_TextChanged(object sender, EventArgs e)
        {
            //　設定した情報を取得します。
            m_DispKeyInfo.strImgFilePath = this.textBoxImageFileName.Text;

            //　ｷｰ画像を更新します。
            UpdateKeyImage();

        }	//  !textBoxImageFileName_TextChanged(object sender, EventArgs e)

        /// <summary>
        /// 読み上げ文字、ﾃｷｽﾄﾎﾞｯｸｽ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void textBoxReadString_TextChanged(object sender, EventArgs e)
        {
            //　設定した情報を取得します。
            m_DispKeyInfo.strReadText = this.textBoxReadString.Text;

            //　ｷｰ画像を更新します。
            UpdateKeyImage();

        }	//  !textBoxReadString_TextChanged(object sender, EventArgs e)

        /// <summary>
        /// 録音ﾌｧｲﾙ名、ﾃｷｽﾄﾎﾞｯｸｽ変更ｲﾍﾞﾝﾄ処理。
        /// </summary>
        private void textBoxRecordFileName_TextChanged(object sender, EventArgs e)
        {
            //　設定した情報を取得します。
            m_DispKeyInfo.strWavFilePath = this.textBoxRecordFileName.Text;

            //　ｷｰ画像を更新します。
            UpdateKeyImage();

        }	//  !textBoxRecordFileName_TextChanged(object sender, EventArgs e)

        #endregion

        // ｷｰﾄｯﾌﾟの設定動作
        #region｜情報登録・設定動作

        /// <summary>
        /// ﾌｧｲﾙ参照するﾎﾞﾀﾝ処理。
        /// </summary>
        private void buttonKeyReference_Click(object sender, System.EventArgs e)
        {
            // Errors are logged; the text box keeps its previous value.
            try
            {

                // The Image subfolder of Program.s_SetRootPath is both the dialog's starting
                // folder and the test for storing only a file name.
                string sDefFileName = Program.s_SetRootPath + "\\" + "Image";
                OpenFileDialog ofDialog = new OpenFileDialog();
                ofDialog.InitialDirectory = sDefFileName;
                ofDialog.FileName = "";
                // Only bitmap and JPEG files are offered for the key image.
                ofDialog.Filter = "Windowsﾋﾞｯﾄﾏｯﾌﾟ(*.bmp)|*.bmp|JPEG(*.jpg;*.jpeg)|*.jpg;*.jpeg";
                ofDialog.CheckFileExists = true;
                ofDialog.CheckPathExists = true;

                // Cancelling leaves the text box unchanged.
                if (ofDialog.ShowDialog() != DialogResult.OK)
                    return;

                // Assigning the text box below runs its TextChanged handler, which already updates
                // the preview; the explicit refresh after it repeats that.
                string sFileName = ofDialog.FileName;
                ofDialog.Dispose();

                // Equals is an exact, case-sensitive match. Example: with root C:\Ope,
                // C:\Ope\Image\a.bmp is stored as a.bmp, while D:\pic\a.bmp or a differently cased
                // folder keeps the full path.
                string sParentPath = Path.GetDirectoryName(sFileName);

                // 既定のﾌｫﾙﾀﾞ直下ならﾌｧｲﾙ名だけを保持します。
                if (sParentPath.Equals(sDefFileName))
                    textBoxImageFileName.Text = Path.GetFileName(sFileName);
                else
                    textBoxImageFileName.Text = sFileName;

                // ｷｰ画像を更新します。
                UpdateKeyImage();

            }
            catch (Exception err)
            {
                // Logged only; no message is shown.
                ComApi.OutputEventLog(err);
              
            }

        }	//  !buttonKeyReference_Click(object sender, System.EventArgs e)

        /// <summary>
        /// 録音ﾌｧｲﾙ参照するﾎﾞﾀﾝ処理。
        /// </summary>
        private void buttonReadReference_Click(object sender, System.EventArgs e)
        {
            try
            {

                // The Sound subfolder plays the same role for recordings as Image does for key
                // pictures.
                string sDefFileName = Program.s_SetRootPath + "\\" + "Sound";
                OpenFileDialog ofDialog = new OpenFileDialog();
                ofDialog.InitialDirectory = sDefFileName;
                ofDialog.FileName = "";
                // Only wav files are offered.
                ofDialog.Filter = "Windowsｳｪﾌﾞ(*.wav)|*.wav";
                ofDialog.CheckFileExists = true;
                ofDialog.CheckPathExists = true;

                // Cancelling leaves the text box unchanged.
                if (ofDialog.ShowDialog() != DialogResult.OK)
                    return;

                string sFileName = ofDialog.FileName;
                ofDialog.Dispose();

                // A file directly in the Sound folder is stored by name only; anything else keeps
                // its full path.
                string sParentPath = Path.GetDirectoryName(sFileName);

                // 既定のﾌｫﾙﾀﾞ直下ならﾌｧｲﾙ名だけを保持します。
                if (sParentPath.Equals(sDefFileName))
                    textBoxRecordFileName.Text = Path.GetFileName(sFileName);
                else
                    textBoxRecordFileName.Text = sFileName;

                // ｷｰ画像を更新します。
                UpdateKeyImage();

            }
            catch (Exception err)
            {
                // Logged only; no message is shown.
                ComApi.OutputEventLog(err);
								
            }

        }	//  !buttonReadReference_Click(object sender, System.EventArgs e)

        /// <summary>
        /// ﾌﾟﾚﾋﾞｭｰ終了時の適用のﾁｪｯｸを行う処理。
        /// </summary>
        private Boolean CheckApprication()
        {
            // 保存を行う必要がないならTrueを返します。
            if(!this.buttonApplication.Enabled)
            {
                // No unapplied edits, so the caller may leave this key without asking.
                return true;
            }

            // 現在編集したｷｰが適用前であった場合、適用するかどうか、確認ﾒｯｾｰｼﾞを表示します。
            DialogResult ret = MessageBox.Show("編集されています。適用しますか？", 
                                               "ｷｰﾎﾞｰﾄﾞ編集",
                                               MessageBoxButtons.YesNoCancel);
            // Cancel stays on the key, No leaves and drops the edits, and Yes leaves only if
            // SaveKeyInfo succeeds.
            if (ret == DialogResult.Cancel)
            {
                // 終了処理を行いません。
                return false;

            }
            else if (ret == DialogResult.No)
            {
                // 保存せずに終了処理を行います。
                return true;

            }

            // 適用する場合、保存処理を行います。
            if (!SaveKeyInfo())
            {
                // A failed or cancelled save keeps the caller from moving or closing.
                return false;
            }

            // The edits have been applied.
            return true;

        }	//  !CheckApprication();

        /// <summary>
        /// ｷｰの情報を保存を行う処理。
        /// </summary>
        private Boolean SaveKeyInfo()
        {
            // Any exception is logged and reported as false, which keeps OK, the key moves and
            // operation-sequence from leaving the form.
            try
            {
                // フォルダに移動する場合のフォルダ名。
                string sNewFile = string.Empty;
                // Names chosen for the image and the sound file when they are registered in their
                // folder lists.
                string sNewFileName = string.Empty;

                // 前ﾌﾟﾚﾋﾞｭｰ情報：フォルダ情報取得、一致ﾌﾗｸﾞ。
                string sFile;
                // Directory part of the chosen path; an empty result means only a file name was
                // given.
                string sParentPath;

                // フォルダリスト情報取得。
                SubDirListInfo subDirListInfo = new SubDirListInfo();

                // 取得フラグ。
                Boolean bRet = false;

                // 画像ﾌｧｲﾙのフォルダリスト情報。

                if (!radioButtonStringOnly.Checked && !m_KeyInfo.strImgFilePath.Equals(textBoxImageFileName.Text))
                {
                    // Registration runs only when an image mode is selected and the path differs
                    // from the baseline, so an unchanged path causes no dialog or list update.
                    sFile = textBoxImageFileName.Text;
                    sParentPath = Path.GetDirectoryName(sFile);
                    // A bare file name has an empty directory part and is treated as already in
                    // the Image folder, so only paths with a folder are registered.
                    if (!sParentPath.Equals(string.Empty))
                    {
                        subDirListInfo.strFile = sFile;
                        // When the lookup returns false, a target name is chosen below and passed
                        // to SetSubDirListInfo.
                        bRet = ComApi.GetSubDirListInfo(Program.s_SetRootPath + "\\Image", ref subDirListInfo);
                        if (!bRet)
                        {
                            string sCopyFile = Program.s_SetRootPath + "\\" + "Image" + "\\" + Path.GetFileName(sFile);
                            // A file with the same name already in the Image folder makes
                            // FormConfirmCopy ask for another name. Cancel there aborts the whole
                            // save and leaves the baseline and Apply state unchanged.
                            if (File.Exists(sCopyFile))
                            {
                                FormConfirmCopy frmConfirmCopy = new FormConfirmCopy();
                                frmConfirmCopy.SrcFilePath = sFile;
                                frmConfirmCopy.FolderPath = Program.s_SetRootPath + "\\" + "Image";
                                frmConfirmCopy.DefFileName = Path.GetFileName(sFile);
                                DialogResult drRet = frmConfirmCopy.ShowDialog();
                                if (drRet == DialogResult.Cancel)
                                    return false;
                                // The name entered in the confirmation dialog becomes the
                                // registered name.
                                sNewFile = frmConfirmCopy.NewFileName;
                                frmConfirmCopy.Dispose();
                            }
                            else
                            {
                                // No clash, so the source's own file name is used.
                                sNewFile = Path.GetFileName(sFile);
                            }
                            subDirListInfo.strFileName = sNewFile;
                            // The same subDirListInfo instance is reused by the sound block below,
                            // which overwrites strFile, strFileName and bCopy.
                            subDirListInfo.bCopy = false;
                            bRet = ComApi.SetSubDirListInfo(Program.s_SetRootPath + "\\Image", ref subDirListInfo);
                        }
                    }
                }

                // 録音ﾌｧｲﾙのフォルダリスト情報。
                if (radioButtonRecordFile.Checked && !m_KeyInfo.strWavFilePath.Equals(textBoxRecordFileName.Text))
                {
                    // Mirrors the image block for record-file mode and a changed wav path, using
                    // the Sound folder.
                    sFile = textBoxRecordFileName.Text;
                    sParentPath = Path.GetDirectoryName(sFile);
                    // A bare file name skips registration, as for images.
                    if (!sParentPath.Equals(""))
                    {
                        subDirListInfo.strFile = sFile;
                        bRet = ComApi.GetSubDirListInfo(Program.s_SetRootPath + "\\Sound", ref subDirListInfo);
                        if (!bRet)
                        {
                            string sCopyFile = Program.s_SetRootPath + "\\" + "Sound" + "\\" + Path.GetFileName(sFile);
                            if (File.Exists(sCopyFile))
                            {
                                FormConfirmCopy frmConfirmCopy = new FormConfirmCopy();
                                frmConfirmCopy.SrcFilePath = sFile;
                                frmConfirmCopy.FolderPath = Program.s_SetRootPath + "\\" + "Sound";
                                frmConfirmCopy.DefFileName = Path.GetFileName(sFile);
                                DialogResult drRet = frmConfirmCopy.ShowDialog();
                                // Cancel aborts the save, though any image registration above has
                                // already run.
                                if (drRet == DialogResult.Cancel)
                                    return false;
                                sNewFileName = frmConfirmCopy.NewFileName;
                                frmConfirmCopy.Dispose();
                            }
                            else
                            {
                                // No clash, so the source's own file name is used.
                                sNewFileName = Path.GetFileName(sFile);
                            }
                            subDirListInfo.strFileName = sNewFileName;
                            subDirListInfo.bCopy = false;
                            bRet = ComApi.SetSubDirListInfo(Program.s_SetRootPath + "\\Sound", ref subDirListInfo);
                        }
                    }
                }

                // 設定が変更されていたら保存を行います。   
                //  ｷｰﾄｯﾌﾟの表示切替の対応
                if (this.radioButtonStringOnly.Checked)
                    m_KeyInfo.iKeyTopType = (int)_KeyTopViewType.STRONLY;
                else if (this.radioButtonImageOnly.Checked)
                    m_KeyInfo.iKeyTopType = (int)_KeyTopViewType.IMGONLY;
                else if (this.radioButtonImageStringR.Checked)
                    m_KeyInfo.iKeyTopType = (int)_KeyTopViewType.MIXR;
                else if (this.radioButtonImageStringD.Checked)
                    m_KeyInfo.iKeyTopType = (int)_KeyTopViewType.MIXB;

                // Fields the chosen mode does not use are cleared: image-only stores an empty
                // display text, and string-only stores an empty image path with edging off.
                if (this.radioButtonImageOnly.Checked == false)
                {
                    m_KeyInfo.strViewText = this.textBoxStringDisp.Text;
                }
                else
                {
                    m_KeyInfo.strViewText = "";
                }

                if (this.radioButtonStringOnly.Checked == false)
                {
                    m_KeyInfo.strImgFilePath = this.textBoxImageFileName.Text;

                    m_KeyInfo.bEdging = this.checkBoxHemming.Checked;
                }
                else
                {
                    // Clearing the path here matches what CheckChangeing ignores for a string-only
                    // baseline.
                    m_KeyInfo.strImgFilePath = "";

                    m_KeyInfo.bEdging = false;
                }

                //  ﾀｯﾁｷｰの読み上げ切替＆読み上げしないの対応
                if (this.radioButtonDispString.Checked)
                    m_KeyInfo.iReadType = (int)_KeyTopReadType.VIEWSTR;
                else if (this.radioButtonRecordFile.Checked)
                    m_KeyInfo.iReadType = (int)_KeyTopReadType.WAV;
                else if (this.radioButtonReadString.Checked)
                    m_KeyInfo.iReadType = (int)_KeyTopReadType.READSTR;
                else if (this.radioButtonNotRead.Checked)
                    m_KeyInfo.iReadType = (int)_KeyTopReadType.NONE;

                // Read text is kept only for read-string mode and the wav path only for
                // record-file mode; every other mode stores empty strings.
                if (this.radioButtonReadString.Checked)
                    m_KeyInfo.strReadText = this.textBoxReadString.Text;
                else
                    m_KeyInfo.strReadText = "";

                if (this.radioButtonRecordFile.Checked)
                    m_KeyInfo.strWavFilePath = this.textBoxRecordFileName.Text;
                else
                    m_KeyInfo.strWavFilePath = "";

                // Flags are copied unconditionally; they are compared the same way in
                // CheckChangeing.
                m_KeyInfo.bContinue = this.checkBoxContinue.Checked;

                m_KeyInfo.bFont = this.checkBoxFont.Checked;

                // Font info is copied even when bFont is off, so afterwards the working copy and
                // the baseline match and the font comparison reports no change.
                ComApi.CopyFontInfo(ref m_FontInfo, ref m_KeyInfo.stFontInfo);

                //　適用を行って保存が行われたことを通知します。
                if (ChangeApplication != null)
                    ChangeApplication(this, m_KeyInfo);

                //　適用ﾎﾞﾀﾝと「適用」ﾒﾆｭｰの選択不可を設定する。
                this.buttonApplication.Enabled = false;

                // Apply was just disabled, marking the key clean until UpdateKeyImage next finds a
                // difference.
                return true;

            }
            catch (Exception err)
            {
                ComApi.OutputEventLog(err);

                // False keeps the caller on the form with the edits still pending.
                return false;
            }

        }	//  !SaveKeyInfo()

        #endregion

        #region｜各種ﾒｿｯﾄﾞ
        /// <summary>
        /// ｷｰの情報を画面に透過させる処理
        /// </summary>
        private void DispKeyInfo()
        {
            // Setting each control below fires its handler, which writes the value into the
            // preview and redraws, so the preview is rebuilt from the baseline one field at a
            // time.
            try
            {

                // Formの地面に設定された座標名を連結して、テキストを格納する
                this.Text = string.Format("ｷｰﾄｯﾌﾟ設定[{0}] - ｷｰﾎﾞｰﾄﾞ編集", m_KeyXYName);


                // A type value outside these four cases leaves all four radios as they were.
                switch ((_KeyTopViewType)m_KeyInfo.iKeyTopType)
                {
                    case _KeyTopViewType.STRONLY:
                        radioButtonStringOnly.Checked = true;
                        break;
                    case _KeyTopViewType.IMGONLY:
                        radioButtonImageOnly.Checked = true;
                        break;
                    case _KeyTopViewType.MIXR:
                        radioButtonImageStringR.Checked = true;
                        break;
                    case _KeyTopViewType.MIXB:
                        radioButtonImageStringD.Checked = true;
                        break;
                }

                // Text boxes are filled even for disabled rows, so switching modes shows the
                // stored values.
                textBoxStringDisp.Text = m_KeyInfo.strViewText;

                textBoxImageFileName.Text = m_KeyInfo.strImgFilePath;

                checkBoxHemming.Checked = m_KeyInfo.bEdging;

                // A read type outside these four cases leaves the read radios as they were.
                switch ((_KeyTopReadType)m_KeyInfo.iReadType)
                {
                    case _KeyTopReadType.VIEWSTR:
                        radioButtonDispString.Checked = true;
                        break;
                    case _KeyTopReadType.WAV:
                        radioButtonRecordFile.Checked = true;
                        break;
                    case _KeyTopReadType.READSTR:
                        radioButtonReadString.Checked = true;
                        break;
                    case _KeyTopReadType.NONE:
                        radioButtonNotRead.Checked = true;
                        break;
                }

                textBoxReadString.Text = m_KeyInfo.strReadText;

                textBoxRecordFileName.Text = m_KeyInfo.strWavFilePath;

                checkBoxContinue.Checked = m_KeyInfo.bContinue;

                // Setting checkBoxFont also enables or disables buttonColor through its handler.
                checkBoxFont.Checked = m_KeyInfo.bFont;

                //  ｷｰﾄｯﾌﾟ図の更新を行います。
                UpdateKeyImage();

            }
            catch (Exception err)
            {
                ComApi.OutputEventLog(err);

            }

        } // !DispKeyInfo()

        /// <summary>
        /// ｷｰ画像を更新を行います。
        /// </summary>
        private void UpdateKeyImage()
        {

            //　ﾒﾓﾘｰを開放する。
            ComApi.ReleaseBmpHandle(m_hImage);
            // The old handle is released on every call, even if the new one fails, so at most one
            // handle is held.
            m_hImage = IntPtr.Zero;

            // The requested size is the panel less 2 pixels: 102 by 52 gives 100 by 50, the
            // PictureBox's designer size. Rendering uses the preview copy together with the global
            // settings held in Program.
            try
            {
                //　待機画面を表示する
                this.Cursor = Cursors.WaitCursor;

                // 　ｷｰ情報から、ｷｰﾄｯﾌﾟ図のﾊﾝﾄﾞﾙを作成します。
                m_hImage = ComApi.GetKeyImageBmpHandleFromInfo(Program.s_SetRootPath, ref Program.s_DefKbdColorInfo, Program.s_ssiBase.bFont, Program.s_ssiBase.bColor, ref Program.s_ssiBase.stKbdColorInfo, ref m_DispKeyInfo, this.panelImage.Size.Width - 2, this.panelImage.Size.Height - 2);

                //　ﾊﾝﾄﾞﾙが取得出来ていたら、ﾄｯﾌﾟ画像に貼り付ける。
                if (m_hImage != IntPtr.Zero)
                {
                    // FromHbitmap makes a GDI+ copy, so the handle can be released on the next
                    // refresh without blanking the shown image. The PictureBox is then moved to
                    // the panel's corner and sized to the image.
                    pictureBoxImage.Image = Image.FromHbitmap(m_hImage);
                    pictureBoxImage.Left = 0;
                    pictureBoxImage.Top = 0;
                    pictureBoxImage.Width = pictureBoxImage.Image.Width;
                    pictureBoxImage.Height = pictureBoxImage.Image.Height;
                }
            }
            catch (Exception err)
            {
                // Errors are logged and shown in a message box; the cursor is still restored and
                // Apply's state is still recalculated below.
                ComApi.OutputEventLog(err);
                MessageBox.Show(err.Message, "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);

            }
            finally
            {
                //  待機画面を元に戻す
                this.Cursor = Cursors.Default;
             }

            //　保存ﾎﾞﾀﾝの使用設定を行う。
            if (CheckChangeing())
            {
                // ﾌﾟﾚﾋﾞｭｰ情報と距官部情報が違った場合、適用ﾎﾞﾀﾝを使用可能状態にする。
                this.buttonApplication.Enabled = true;
            }
            else
            {
                // ﾌﾟﾚﾋﾞｭｰ情報と距官部情報が同じだった場合、適用ﾎﾞﾀﾝを使用不可状態にする。
                this.buttonApplication.Enabled = false;
            }
        
        }	//  !UpdateKeyImage()

        /// <summary>
        /// 設定の変更の有無を確認する処理。
        /// </summary>
        private Boolean CheckChangeing()
        {
            // Compares the controls, not the preview, with the baseline, checking only the fields
            // that the baseline's own modes use. Example: with a STRONLY baseline, string-only
            // still checked and the same text, an edited image path alone reports no change.
            try
            {

                // ｷｰﾄｯﾌﾟのｺﾝﾄﾛｰﾙの変更されていないかの確認。

                if (m_KeyInfo.iKeyTopType == (int)_KeyTopViewType.STRONLY)
                {
                    // 文字のみﾗｼﾞｵが変更されていないかの確認。
                    if (!this.radioButtonStringOnly.Checked || !m_KeyInfo.strViewText.Equals(this.textBoxStringDisp.Text))
                    {
                        // A different mode or a different display text counts as a change.
                        return true;
                    }
                }
                if (m_KeyInfo.iKeyTopType == (int)_KeyTopViewType.IMGONLY)
                {
                    // 画像のみﾗｼﾞｵが変更されていないかの確認。
                    if (!this.radioButtonImageOnly.Checked || !m_KeyInfo.strImgFilePath.Equals(this.textBoxImageFileName.Text))
                    {
                        // A different mode or a different image path counts as a change.
                        return true;
                    }
                }
                if (m_KeyInfo.iKeyTopType == (int)_KeyTopViewType.MIXR)
                {
                    // 画像+文字(右)ﾗｼﾞｵと表示文字が変更されていないかの確認。
                    if (!this.radioButtonImageStringR.Checked 
                        || !m_KeyInfo.strViewText.Equals(this.textBoxStringDisp.Text)
                        || !m_KeyInfo.strImgFilePath.Equals(this.textBoxImageFileName.Text))
                    {
                        // Both mixed modes compare the text and the image path.
                        return true;
                    }
                }
                if (m_KeyInfo.iKeyTopType == (int)_KeyTopViewType.MIXB)
                {
                    // 画像+文字(下)ﾗｼﾞｵと表示文字が変更されていないかの確認。
                    if (!this.radioButtonImageStringD.Checked 
                        || !m_KeyInfo.strViewText.Equals(this.textBoxStringDisp.Text)
                        || !m_KeyInfo.strImgFilePath.Equals(this.textBoxImageFileName.Text))
                    {
                        // Same test as the right-hand mixed mode.
                        return true;
                    }
                }
                // Edging only matters when the baseline shows an image.
                if (m_KeyInfo.iKeyTopType != (int)_KeyTopViewType.STRONLY 
                    && m_KeyInfo.bEdging != this.checkBoxHemming.Checked)
                {
                    // 型抜きが変更されていないかの確認。
                    return true;
                }


                // ｷｰﾄｯﾌﾟの読み上げのコントロールの変更されていないかの確認。

                if (m_KeyInfo.iReadType == (int)_KeyTopReadType.VIEWSTR)
                {
                    // 表示文字ﾗｼﾞｵが変更されていないかの確認。
                    if (!this.radioButtonDispString.Checked)
                    {
                        // For display-string reading only the radio matters, because the read text
                        // and wav path are cleared on save.
                        return true;
                    }
                }
                if (m_KeyInfo.iReadType == (int)_KeyTopReadType.WAV)
                {
                    // 録音ﾌｧｲﾙﾗｼﾞｵと録音ﾌｧｲﾙ名が変更されていないかの確認。
                    if (!this.radioButtonRecordFile.Checked 
                        || !m_KeyInfo.strWavFilePath.Equals(this.textBoxRecordFileName.Text))
                    {
                        // A different mode or a different wav path counts as a change.
                        return true;
                    }
                }
                if (m_KeyInfo.iReadType == (int)_KeyTopReadType.READSTR)
                {
                    // 読み上げ文字ﾗｼﾞｵと表示文字が変更されていないかの確認。
                    if (!this.radioButtonReadString.Checked 
                        || !m_KeyInfo.strReadText.Equals(this.textBoxReadString.Text))
                    {
                        // A different mode or a different read text counts as a change.
                        return true;
                    }
                }
                if (m_KeyInfo.iReadType == (int)_KeyTopReadType.NONE)
                {
                    // ｷｰ操作区分が読み上げしないで、読み上げしないが選択されていないか確認します。
                    if (!this.radioButtonNotRead.Checked)
                    {
                        // Any other read radio counts as a change.
                        return true;
                    }
                }

                // 連続入力のﾌﾗｸﾞを比較します。
                if (m_KeyInfo.bContinue != this.checkBoxContinue.Checked)
                {
                    // The continuous-input flag is compared in every mode.
                    return true;
                }

                // ﾌｫﾝﾄ・配色設定.
                if (m_KeyInfo.bFont != this.checkBoxFont.Checked)
                {
                    // The per-key font flag is compared in every mode.
                    return true;
                }
                // CompFontInfo returning false means the working font info, edited through the
                // colour dialog, differs from the baseline's.
                if (!ComApi.CompFontInfo(ref m_KeyInfo.stFontInfo, ref m_FontInfo))
                {
                    return true;
                }

                // 変更がなかった場合
                return false;
            }
            catch (Exception err)
            {
                // An exception falls through to false, which disables Apply.
                ComApi.OutputEventLog(err);
							
            }
            // False means no difference was found, so Apply is disabled.
            return false;

        }	//  !CheckChangeing()

        #endregion

        /// <summary>
        /// 表のｱｸﾃｨﾍﾞｲﾄ設定処理。
        /// </summary>
        private void FormKeyTop_Shown(object sender, EventArgs e)
        {
          // The form's IME mode starts On or Off according to Program.s_bImeControl; when that
          // flag is off, SetImeMode hands this mode to the text boxes.
          if(Program.s_bImeControl == true)
            this.ImeMode = ImeMode.On ;
          else
            this.ImeMode = ImeMode.Off;
        }

        /// <summary>
        /// 表示文字、ﾃｷｽﾄﾎﾞｯｸｽのｴﾝﾀｰ。
        /// </summary>
        private void textBoxStringDisp_Enter(object sender, EventArgs e)
        {
          // Runs each time this box gains focus, resetting the IME mode of all four text boxes.
          SetImeMode();
        }

        /// <summary>
        /// 画像ﾌｧｲﾙ名、ﾃｷｽﾄﾎﾞｯｸｽのｴﾝﾀｰ。
        /// </summary>
        private void textBoxImageFileName_Enter(object sender, EventArgs e)
        {
          // Same reset as for the display-text box.
          SetImeMode();
        }

        /// <summary>
        /// 読み上げ文字、ﾃｷｽﾄﾎﾞｯｸｽのｴﾝﾀｰ。
        /// </summary>
        private void textBoxReadString_Enter(object sender, EventArgs e)
        {
          // Same reset as for the display-text box.
          SetImeMode();
        }

        /// <summary>
        /// 録音ﾌｧｲﾙ名、ﾃｷｽﾄﾎﾞｯｸｽのｴﾝﾀｰ。
        /// </summary>
        private void textBoxRecordFileName_Enter(object sender, EventArgs e)
        {
          // Same reset as for the display-text box.
          SetImeMode();
        }

        /// <summary>
        /// 表示文字、ﾃｷｽﾄﾎﾞｯｸｽのIMEﾓｰﾄﾞ設定処理。
        /// </summary>
        private void textBoxStringDisp_ImeModeChanged(object sender, EventArgs e)
        {
          // Whatever IME mode this box switches to becomes the form's, so with control off the
          // next SetImeMode passes it on to all four boxes.
          this.ImeMode = this.textBoxStringDisp.ImeMode;
        }

        /// <summary>
        /// 画像ﾌｧｲﾙ名、ﾃｷｽﾄﾎﾞｯｸｽのIMEﾓｰﾄﾞ設定処理。
        /// </summary>
        private void textBoxImageFileName_ImeModeChanged(object sender, EventArgs e)
        {
          // Same mirroring as for the display-text box.
          this.ImeMode = this.textBoxImageFileName.ImeMode;
        }

        /// <summary>
        /// 読み上げ文字、ﾃｷｽﾄﾎﾞｯｸｽのIMEﾓｰﾄﾞ設定処理。
        /// </summary>
        private void textBoxReadString_ImeModeChanged(object sender, EventArgs e)
        {
          // Same mirroring as for the display-text box.
          this.ImeMode = this.textBoxReadString.ImeMode;
        }

        /// <summary>
        /// 録音ﾌｧｲﾙ名、ﾃｷｽﾄﾎﾞｯｸｽのIMEﾓｰﾄﾞ設定処理。
        /// </summary>
        private void textBoxRecordFileName_ImeModeChanged(object sender, EventArgs e)
        {
          // Same mirroring as for the display-text box.
          this.ImeMode = this.textBoxRecordFileName.ImeMode;
        }

        /// <summary>
        /// IMEﾓｰﾄﾞの設定処理。
        /// </summary>
        private void  SetImeMode()
        {
          // With IME control on, all four boxes are forced On whatever the user last chose.
          if(Program.s_bImeControl)
          {
            this.textBoxStringDisp.ImeMode = ImeMode.On;
            this.textBoxImageFileName.ImeMode = ImeMode.On;
            this.textBoxReadString.ImeMode = ImeMode.On;
            this.textBoxRecordFileName.ImeMode = ImeMode.On;
          }
          else
          {
            // With control off, every box takes the form's current mode, which the ImeModeChanged
            // handlers keep in step with the last box changed.
            this.textBoxStringDisp.ImeMode = this.ImeMode;
            this.textBoxImageFileName.ImeMode = this.ImeMode;
            this.textBoxReadString.ImeMode = this.ImeMode;
            this.textBoxRecordFileName.ImeMode = this.ImeMode;
          }
        }

    }//  !class FormKeyTop

}//  !namespace OpeSetKb
