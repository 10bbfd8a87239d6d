using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpeLib
{
    /// <summary>
    /// 取り込むファイルと同名のファイルがある時の保存形式を選ぶダイアログ
    /// </summary>
    public class FormSaveType : Form
    {
        public _SaveType m_SaveType;
        public string m_strFileName;

        private RadioButton radioButtonSave;
        private RadioButton radioButtonAllSave;
        private RadioButton radioButtonSaveAs;
        private RadioButton radioButtonAllSaveAs;
        private TextBox textBoxFileName;
        private Button buttonOK;
        private Button buttonCancel;

        //コンストラクタ
        public FormSaveType(string strNewFileName)
        {
            // NONE stays when the dialog is closed with 戻る or Esc, so callers must check
            // DialogResult first.
            m_SaveType = _SaveType.NONE;
            m_strFileName = strNewFileName;

            this.radioButtonSave = new RadioButton();
            this.radioButtonAllSave = new RadioButton();
            this.radioButtonSaveAs = new RadioButton();
            this.radioButtonAllSaveAs = new RadioButton();
            this.textBoxFileName = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();

            this.radioButtonSave.Text = "上書き保存";
            this.radioButtonSave.Location = new Point(12, 12);
            this.radioButtonSave.Size = new Size(300, 20);
            // Overwrite is the default choice.
            this.radioButtonSave.Checked = true;
            this.radioButtonAllSave.Text = "すべて上書き保存";
            this.radioButtonAllSave.Location = new Point(12, 36);
            this.radioButtonAllSave.Size = new Size(300, 20);
            this.radioButtonSaveAs.Text = "別名で保存";
            this.radioButtonSaveAs.Location = new Point(12, 60);
            this.radioButtonSaveAs.Size = new Size(300, 20);
            // Only 別名で保存 enables the name box; すべて別名で保存 leaves it disabled.
            this.radioButtonSaveAs.CheckedChanged += new EventHandler(this.radioButtonSaveAs_CheckedChanged);
            this.textBoxFileName.Text = strNewFileName;
            this.textBoxFileName.Location = new Point(30, 84);
            this.textBoxFileName.Size = new Size(282, 19);
            this.textBoxFileName.Enabled = false;
            this.radioButtonAllSaveAs.Text = "すべて別名で保存";
            this.radioButtonAllSaveAs.Location = new Point(12, 110);
            this.radioButtonAllSaveAs.Size = new Size(300, 20);
            this.buttonOK.Text = "OK";
            this.buttonOK.Location = new Point(156, 140);
            // OK has no DialogResult of its own, so this handler sets m_SaveType before closing.
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Text = "戻る";
            this.buttonCancel.Location = new Point(237, 140);
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.ClientSize = new Size(324, 175);
            this.Controls.AddRange(new Control[] { this.radioButtonSave, this.radioButtonAllSave, this.radioButtonSaveAs,
                                                   this.textBoxFileName, this.radioButtonAllSaveAs, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.Text = "同名のファイルがあります";
        }

        private void radioButtonSaveAs_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxFileName.Enabled = this.radioButtonSaveAs.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.radioButtonSave.Checked) m_SaveType = _SaveType.SAVE;
            else if (this.radioButtonAllSave.Checked) m_SaveType = _SaveType.ALLSAVE;
            else if (this.radioButtonSaveAs.Checked) m_SaveType = _SaveType.SAVEAS;
            else m_SaveType = _SaveType.ALLSAVEAS;

            // The box text is returned for every choice, including edits made before switching
            // away from 別名で保存.
            m_strFileName = this.textBoxFileName.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
