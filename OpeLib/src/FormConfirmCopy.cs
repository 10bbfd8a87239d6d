using System.IO;
using System.Windows.Forms;

namespace OpeLib
{
    /// <summary>
    /// ｺﾋﾟｰ先に同じ名前のﾌｧｲﾙがある時の保存方法確認（上書き／名前を付けて保存）
    /// 呼び出し側は SrcFilePath, FolderPath, DefFileName を設定し、OK の後 NewFileName を読む。
    /// </summary>
    public class FormConfirmCopy : FormSaveAs
    {
        private string m_strSrcFilePath = string.Empty;
        private string m_strFolderPath = string.Empty;

        //コンストラクタ
        public FormConfirmCopy()
            : base(string.Empty, false)
        {
            this.Text = "ﾌｧｲﾙ名の確認";
            this.StartPosition = FormStartPosition.CenterParent;
            // Closing is checked in FormClosing so a clash can keep the dialog open.
            this.FormClosing += new FormClosingEventHandler(this.FormConfirmCopy_FormClosing);
        }

        /// <summary>
        /// ｺﾋﾟｰ元ﾌｧｲﾙのﾊﾟｽ
        /// </summary>
        public string SrcFilePath
        {
            get { return m_strSrcFilePath; }
            set { m_strSrcFilePath = value; }
        }

        /// <summary>
        /// ｺﾋﾟｰ先ﾌｫﾙﾀﾞ
        /// </summary>
        public string FolderPath
        {
            get { return m_strFolderPath; }
            set { m_strFolderPath = value; }
        }

        /// <summary>
        /// ｺﾋﾟｰ先の既定ﾌｧｲﾙ名（既に存在する名前）
        /// </summary>
        public string DefFileName
        {
            get { return m_strDefaultFileName; }
            set { m_strDefaultFileName = value; }
        }

        /// <summary>
        /// 選ばれたｺﾋﾟｰ先ﾌｧｲﾙ名（上書きなら DefFileName）
        /// </summary>
        public string NewFileName
        {
            // m_strSaveFileName, m_strDefaultFileName and m_bOverWrite are fields of the base
            // form.
            get { return m_strSaveFileName; }
        }

        //----------------------------------------------------
        //機能　　：名前を付けて保存で、別の既存ﾌｧｲﾙ名を指定した時は閉じない
        //----------------------------------------------------
        private void FormConfirmCopy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK with "save as" is checked; choosing to overwrite closes without a check.
            // FolderPath is joined with a backslash, so it is expected to have no trailing
            // separator.
            if (this.DialogResult == DialogResult.OK && !m_bOverWrite
                && File.Exists(m_strFolderPath + "\\" + m_strSaveFileName))
            {
                MessageBox.Show("同じ名前のﾌｧｲﾙが存在します。別の名前を入力して下さい。", this.Text, MessageBoxButtons.OK);
                // Cancelling the close keeps the dialog open so another name can be entered.
                e.Cancel = true;
            }
        }
    }
}
