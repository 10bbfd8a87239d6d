/*
 * Lets the user pick up to four old-format set folders, each gated by its own checkbox, plus an
 * output folder, and then converts them through a modal FormProgress dialog. Every checkbox and
 * text change calls UpdateCtrlAll, which rebuilds the enabled state of all controls from m_bTrans
 * and the current inputs. buttonTransStart_Click sets m_bTrans and refreshes so everything is
 * locked, passes the chosen paths to FormProgress, then clears the flag and refreshes again. While
 * m_bTrans is true, both the Close button and FormClosing stop the window from closing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OpeTrans
{
    /// <summary>
    /// 移行ﾂｰﾙ画面
    /// </summary>
    public partial class FormTrans : Form
    {
        /// <summary>
        /// 変換中ﾌﾗｸﾞ
        /// </summary>
        private bool m_bTrans;

        /// <summary>
        /// 画面の初期化
        /// </summary>
        public FormTrans()
        {
            // Creates the controls and wires their event handlers, so it must run before any
            // handler or updater touches a control; the flag starts false so the form opens
            // editable.
            InitializeComponent();
            this.m_bTrans = false;
        }

        /// <summary>
        /// 画面ﾛｰﾄﾞ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTrans_Load(object sender, EventArgs e)
        {
            //出力ﾌｫﾙﾀﾞの設定
            this.textBoxOutputFolder.Text = OpeLib.ComApi.GetOpeAppDataPath();
            //画面更新
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// 画面ｸﾛｰｽﾞ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTrans_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling here keeps the form open during a conversion; buttonClose is already
            // disabled then, but this also blocks closing from the title bar.
            if (this.m_bTrans)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 画面の更新
        /// </summary>
        private void UpdateCtrlAll()
        {
            // Each updater reads only m_bTrans and the Checked/Text values, never another
            // control's Enabled, so the order of these calls does not change the result.
            this.UpdateCtrlVer2_0();     //Ver2.0
            this.UpdateCtrlExVer1_0();   //Ex Ver1.0
            this.UpdateCtrlExVer2_0();   //Ex Ver2.0
            this.UpdateCtrlExVer2_1();   //Ex Ver2.1
            this.UpdateCtrlOutput();     //出力ﾌｫﾙﾀﾞ
            this.UpdateCtrlTrans();      //変換開始
            this.UpdateCtrlClose();      //閉じる
        }

        /// <summary>
        /// Ver2.0ｾｯﾄﾌｧｲﾙのｺﾝﾄﾛｰﾙの更新
        /// </summary>
        private void UpdateCtrlVer2_0()
        {
            // A row is editable only when no conversion is running and its checkbox is ticked;
            // unticking keeps the typed path, but UpdateCtrlTrans and buttonTransStart_Click then
            // ignore it.
            bool bEnable = false;
            if(!this.m_bTrans)
            {
                if (this.checkBoxVer2_0.Checked)
                {
                    bEnable = true;
                }
            }
            this.textBoxVer2_0.Enabled = bEnable;
            this.buttonRefVer2_0.Enabled = bEnable;
        }

        /// <summary>
        /// Ex Ver1.0ｾｯﾄﾌｧｲﾙのｺﾝﾄﾛｰﾙの更新
        /// </summary>
        private void UpdateCtrlExVer1_0()
        {
            // Same rule as the Ver2.0 row: idle and ticked, otherwise the text box and its browse
            // button are both disabled.
            bool bEnable = false;
            if (!this.m_bTrans)
            {
                if (this.checkBoxExVer1_0.Checked)
                {
                    bEnable = true;
                }
            }
            this.textBoxExVer1_0.Enabled = bEnable;
            this.buttonRefExVer1_0.Enabled = bEnable;
        }

        /// <summary>
        /// Ex Ver2.0ｾｯﾄﾌｧｲﾙのｺﾝﾄﾛｰﾙの更新
        /// </summary>
        private void UpdateCtrlExVer2_0()
        {
            // Same rule applied to the Ex Ver2.0 row.
            bool bEnable = false;
            if (!this.m_bTrans)
            {
                if (this.checkBoxExVer2_0.Checked)
                {
                    bEnable = true;
                }
            }
            this.textBoxExVer2_0.Enabled = bEnable;
            this.buttonRefExVer2_0.Enabled = bEnable;
        }

        /// <summary>
        /// Ex Ver2.1ｾｯﾄﾌｧｲﾙのｺﾝﾄﾛｰﾙの更新
        /// </summary>
        private void UpdateCtrlExVer2_1()
        {
            // Same rule applied to the Ex Ver2.1 row.
            bool bEnable = false;
            if (!this.m_bTrans)
            {
                if (this.checkBoxExVer2_1.Checked)
                {
                    bEnable = true;
                }
            }
            this.textBoxExVer2_1.Enabled = bEnable;
            this.buttonRefExVer2_1.Enabled = bEnable;
        }

        /// <summary>
        /// 出力ﾌｫﾙﾀﾞのｺﾝﾄﾛｰﾙの更新
        /// </summary>
        private void UpdateCtrlOutput()
        {
            // The output folder has no checkbox, so it is editable whenever no conversion is
            // running.
            bool bEnable = false;
            if (!this.m_bTrans)
            {
                bEnable = true;
            }
            this.textBoxOutputFolder.Enabled = bEnable;
            this.buttonRefOutputFolder.Enabled = bEnable;
        }

        /// <summary>
        /// 変換開始ﾎﾞﾀﾝの更新
        /// </summary>
        private void UpdateCtrlTrans()
        {
            // Start is enabled only when idle, at least one ticked row names an existing
            // directory, and the output directory exists. Example: Ver2.0 ticked with an existing
            // folder, Ex Ver1.0 ticked with a missing path, output existing gives enabled, and the
            // missing row is simply dropped at start.
            bool bEnable = false;
            bool bSetFolderExist = false;
            bool bOutputFolderExist = false;
            if (!this.m_bTrans)
            {
                // Each row sets the same flag, so any single valid row is enough; Directory.Exists
                // hits the file system on every keystroke because every TextChanged calls
                // UpdateCtrlAll.
                if (this.checkBoxVer2_0.Checked
                    && !string.IsNullOrEmpty(this.textBoxVer2_0.Text)
                    && Directory.Exists(this.textBoxVer2_0.Text))
                {
                    bSetFolderExist = true;
                }
                if (this.checkBoxExVer1_0.Checked
                    && !string.IsNullOrEmpty(this.textBoxExVer1_0.Text)
                    && Directory.Exists(this.textBoxExVer1_0.Text))
                {
                    bSetFolderExist = true;
                }
                if(this.checkBoxExVer2_0.Checked
                    && !string.IsNullOrEmpty(this.textBoxExVer2_0.Text)
                    && Directory.Exists(this.textBoxExVer2_0.Text))
                {
                    bSetFolderExist = true;
                }
                if(this.checkBoxExVer2_1.Checked
                    && !string.IsNullOrEmpty(this.textBoxExVer2_1.Text)
                    && Directory.Exists(this.textBoxExVer2_1.Text))
                {
                    bSetFolderExist = true;
                }
                // The output folder must already exist; nothing in this form creates it.
                if(!string.IsNullOrEmpty(this.textBoxOutputFolder.Text)
                    && Directory.Exists(this.textBoxOutputFolder.Text))
                {
                    bOutputFolderExist = true;
                }
                // Both conditions must hold; a valid output folder with no valid set folder leaves
                // the button disabled.
                if (bSetFolderExist)
                {
                    if (bOutputFolderExist)
                    {
                        bEnable = true;
                    }
                }
            }
            this.buttonTransStart.Enabled = bEnable;
        }

        /// <summary>
        /// 閉じるﾎﾞﾀﾝの更新
        /// </summary>
        private void UpdateCtrlClose()
        {
            // Disabled during conversion, working together with FormTrans_FormClosing to keep the
            // window open.
            bool bEnable = false;
            if (!this.m_bTrans)
            {
                bEnable = true;
            }
            this.buttonClose.Enabled = bEnable;
        }

        /// <summary>
        /// ﾁｪｯｸﾎﾞｯｸｽ「Ver2.0」の変更後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxVer2_0_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking or unticking a row changes both that row's controls and whether Start is
            // allowed, so everything is recomputed.
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// ﾁｪｯｸﾎﾞｯｸｽ「Ex Ver1.0」の変更後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxExVer1_0_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// ﾁｪｯｸﾎﾞｯｸｽ「Ex Ver2.0」の変更後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxExVer2_0_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// ﾁｪｯｸﾎﾞｯｸｽ「Ex Ver2.1」の変更後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxExVer2_1_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// Ver2.0ｾｯﾄﾌｫﾙﾀﾞ変更後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxVer2_0_TextChanged(object sender, EventArgs e)
        {
            // Re-evaluated on each keystroke, so Start becomes enabled as soon as the typed text
            // names an existing folder.
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// Ex Ver1.0ｾｯﾄﾌｫﾙﾀﾞ変更後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxExVer1_0_TextChanged(object sender, EventArgs e)
        {
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// Ex Ver2.0ｾｯﾄﾌｫﾙﾀﾞ変更後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxExVer2_0_TextChanged(object sender, EventArgs e)
        {
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// Ex Ver2.1ｾｯﾄﾌｫﾙﾀﾞ変更後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxExVer2_1_TextChanged(object sender, EventArgs e)
        {
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// 出力ﾌｫﾙﾀﾞ変更後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxOutputFolder_TextChanged(object sender, EventArgs e)
        {
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// Ver2.0ｾｯﾄﾌｫﾙﾀﾞ参照ﾎﾞﾀﾝ押下後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRefVer2_0_Click(object sender, EventArgs e)
        {
            // Hiding the new-folder button limits the pick to folders that already exist; on OK,
            // setting Text raises TextChanged, which refreshes the controls, while Cancel leaves
            // the text unchanged.
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            folderBrowserDialog1.ShowNewFolderButton = false;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxVer2_0.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Ex Ver1.0ｾｯﾄﾌｫﾙﾀﾞ参照ﾎﾞﾀﾝ押下後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRefExVer1_0_Click(object sender, EventArgs e)
        {
            // Same picker for the Ex Ver1.0 row; the assignment triggers the refresh through
            // TextChanged.
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            folderBrowserDialog1.ShowNewFolderButton = false;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxExVer1_0.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Ex Ver2.0ｾｯﾄﾌｫﾙﾀﾞ参照ﾎﾞﾀﾝ押下後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRefExVer2_0_Click(object sender, EventArgs e)
        {
            // Same picker for the Ex Ver2.0 row.
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            folderBrowserDialog1.ShowNewFolderButton = false;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxExVer2_0.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Ex Ver2.1ｾｯﾄﾌｫﾙﾀﾞ参照ﾎﾞﾀﾝ押下後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRefExVer2_1_Click(object sender, EventArgs e)
        {
            // Same picker for the Ex Ver2.1 row.
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            folderBrowserDialog1.ShowNewFolderButton = false;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxExVer2_1.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// 出力ﾌｫﾙﾀﾞ参照ﾎﾞﾀﾝ押下後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRefOutputFolder_Click(object sender, EventArgs e)
        {
            // The output picker also hides the new-folder button, which matches UpdateCtrlTrans
            // requiring the output folder to exist.
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            folderBrowserDialog1.ShowNewFolderButton = false;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxOutputFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// 変換開始ﾎﾞﾀﾝ押下後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTransStart_Click(object sender, EventArgs e)
        {
            //変換中ﾌﾗｸﾞをｾｯﾄ
            this.m_bTrans = true;
            //画面更新
            this.UpdateCtrlAll();

            // The flag was set and the controls locked before this block, so nothing is editable
            // while the modal progress dialog runs. An exception is written to the event log
            // instead of propagating, and the flag is reset and the controls refreshed after the
            // catch, so the form always becomes usable again.
            try
            {
                //変換を開始
                string strVer2_0 = string.Empty;
                // An empty string marks a row that is not converted; each source path passed to
                // FormProgress stays empty unless its row passes the same checks UpdateCtrlTrans
                // used.
                string strExVer1_0 = string.Empty;
                string strExVer2_0 = string.Empty;
                string strExVer2_1 = string.Empty;
                string strOutputFolder = string.Empty;

                //Ver2.0
                if (this.checkBoxVer2_0.Checked
                    && !string.IsNullOrEmpty(this.textBoxVer2_0.Text)
                    && Directory.Exists(this.textBoxVer2_0.Text))
                {
                    // The conditions are checked again because a folder could disappear after
                    // Start was enabled. TrimEnd removes every trailing backslash, e.g. "C:\Sets\"
                    // becomes "C:\Sets".
                    strVer2_0 = this.textBoxVer2_0.Text.TrimEnd('\\');
                }

                //Ex Ver1.0
                if (this.checkBoxExVer1_0.Checked
                    && !string.IsNullOrEmpty(this.textBoxExVer1_0.Text)
                    && Directory.Exists(this.textBoxExVer1_0.Text))
                {
                    // Same check and trim for Ex Ver1.0; a ticked row with a missing folder yields
                    // an empty string.
                    strExVer1_0 = this.textBoxExVer1_0.Text.TrimEnd('\\');
                }

                //Ex Ver2.0
                if (this.checkBoxExVer2_0.Checked
                    && !string.IsNullOrEmpty(this.textBoxExVer2_0.Text)
                    && Directory.Exists(this.textBoxExVer2_0.Text))
                {
                    // Same check and trim for Ex Ver2.0.
                    strExVer2_0 = this.textBoxExVer2_0.Text.TrimEnd('\\');
                }

                //Ex Ver2.1
                if (this.checkBoxExVer2_1.Checked
                    && !string.IsNullOrEmpty(this.textBoxExVer2_1.Text)
                    && Directory.Exists(this.textBoxExVer2_1.Text))
                {
                    // Same check and trim for Ex Ver2.1. The output folder that follows is trimmed
                    // without an existence check, since Start was only enabled when it existed.
                    strExVer2_1 = this.textBoxExVer2_1.Text.TrimEnd('\\');
                }

                //出力ﾌｫﾙﾀﾞ
                strOutputFolder = this.textBoxOutputFolder.Text.TrimEnd('\\');

                //進捗率
                using (FormProgress formProgress
                    = new FormProgress(strVer2_0,
                                       strExVer1_0,
                                       strExVer2_0,
                                       strExVer2_1,
                                       strOutputFolder))
                {
                    //ﾀﾞｲｱﾛｸﾞを表示
                    formProgress.ShowDialog();
                }               
            }
            catch (Exception ex)
            {
                //ﾛｸﾞの出力
                OpeLib.ComApi.OutputEventLog(ex);
            }

            //変換中ﾌﾗｸﾞをﾘｾｯﾄ
            this.m_bTrans = false;
            //画面更新
            this.UpdateCtrlAll();
        }

        /// <summary>
        /// 閉じるﾎﾞﾀﾝ押下後の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which cancels only when m_bTrans is true; the button is
            // disabled in that state anyway.
            this.Close();
        }
    }
}
