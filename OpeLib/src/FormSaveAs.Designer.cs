using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OpeLib
{
    public partial class FormSaveAs : Form
    {
        public string m_strSaveFileName;
        public bool m_bOverWrite;
        protected string m_strDefaultFileName;
        private bool m_bAutoIme;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.RadioButton radioButtonSaveAs;
        private System.Windows.Forms.RadioButton radioButtonSave;

        //コンストラクタ
        public FormSaveAs(string strDefaultFileName, bool bAutoIme)
        {
            InitializeComponent();

            m_strDefaultFileName = strDefaultFileName;
            m_bAutoIme = bAutoIme;
        }

        //----------------------------------------------------
        //機能　　：ｲﾍﾞﾝﾄ「Form_Load」
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //----------------------------------------------------
        private void FormSaveAs_Load(object sender, EventArgs e)
        {
            this.radioButtonSave.Checked = true;
            this.radioButtonSaveAs.Checked = false;
            this.textBoxFileName.Text = m_strDefaultFileName;
        }

        //----------------------------------------------------
        //機能　　：ｲﾍﾞﾝﾄ「radioButtonSave_CheckedChanged」
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //----------------------------------------------------
        private void radioButtonSave_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxFileName.Enabled = false;
            this.UpdateCtrlOK();
        }

        //----------------------------------------------------
        //機能　　：ｲﾍﾞﾝﾄ「radioButtonSaveAs_CheckedChanged」
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //----------------------------------------------------
        private void radioButtonSaveAs_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxFileName.Enabled = true;
            this.UpdateCtrlOK();
        }

        //----------------------------------------------------
        //機能　　：ｲﾍﾞﾝﾄ「textBoxFileName_TextChanged」
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //----------------------------------------------------
        private void textBoxFileName_TextChanged(object sender, EventArgs e)
        {
            this.UpdateCtrlOK();
        }

        //----------------------------------------------------
        //機能　　：OKﾎﾞﾀﾝの活性／非活性更新
        //----------------------------------------------------
        private void UpdateCtrlOK()
        {
            bool bEnabled = true;
            if ((this.radioButtonSaveAs.Checked == true) && (string.IsNullOrEmpty(this.textBoxFileName.Text) == true))
            {
                bEnabled = false;
            }
            if (this.buttonOK.Enabled != bEnabled)
            {
                this.buttonOK.Enabled = bEnabled;
            }
        }

        //----------------------------------------------------
        //機能　　：ｲﾍﾞﾝﾄ「buttonOK_Click」
        //引数　　：sender：操作の対象となったｵﾌﾞｼﾞｪｸﾄ
        //        　e：ｲﾍﾞﾝﾄが発生したときの状態を格納
        //----------------------------------------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.radioButtonSave.Checked == true)
            {
                m_bOverWrite = true;
                this.m_strSaveFileName = m_strDefaultFileName;
            }
            else
            {
                m_bOverWrite = false;
                this.m_strSaveFileName = this.textBoxFileName.Text;
            }
        }

        //----------------------------------------------------
        //機能　　：名前を付けて保存時のFEP自動制御ｲﾍﾞﾝﾄ
        //戻り値　：なし
        //----------------------------------------------------
        private void textBoxFileName_Enter(object sender, EventArgs e)
        {
            if (m_bAutoIme == true)
            {
                ComApi.ChangeFepStatus(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.radioButtonSaveAs = new System.Windows.Forms.RadioButton();
            this.radioButtonSave = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "既に同じ名前のファイルが存在します。\r\n保存方法を選択して下さい。";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(143, 126);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(37, 126);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(23, 92);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(240, 19);
            this.textBoxFileName.TabIndex = 8;
            this.textBoxFileName.Enter += new System.EventHandler(this.textBoxFileName_Enter);
            this.textBoxFileName.TextChanged += new System.EventHandler(this.textBoxFileName_TextChanged);
            // 
            // radioButtonSaveAs
            // 
            this.radioButtonSaveAs.AutoSize = true;
            this.radioButtonSaveAs.Location = new System.Drawing.Point(14, 70);
            this.radioButtonSaveAs.Name = "radioButtonSaveAs";
            this.radioButtonSaveAs.Size = new System.Drawing.Size(127, 16);
            this.radioButtonSaveAs.TabIndex = 7;
            this.radioButtonSaveAs.TabStop = true;
            this.radioButtonSaveAs.Text = "名前を付けて保存(&A)";
            this.radioButtonSaveAs.UseVisualStyleBackColor = true;
            this.radioButtonSaveAs.CheckedChanged += new System.EventHandler(this.radioButtonSaveAs_CheckedChanged);
            // 
            // radioButtonSave
            // 
            this.radioButtonSave.AutoSize = true;
            this.radioButtonSave.Location = new System.Drawing.Point(14, 48);
            this.radioButtonSave.Name = "radioButtonSave";
            this.radioButtonSave.Size = new System.Drawing.Size(95, 16);
            this.radioButtonSave.TabIndex = 6;
            this.radioButtonSave.TabStop = true;
            this.radioButtonSave.Text = "上書き保存(&S)";
            this.radioButtonSave.UseVisualStyleBackColor = true;
            this.radioButtonSave.CheckedChanged += new System.EventHandler(this.radioButtonSave_CheckedChanged);
            // 
            // FormSaveAs
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(275, 168);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.radioButtonSaveAs);
            this.Controls.Add(this.radioButtonSave);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormSaveAs";
            this.Text = "FormSaveAs";
            this.Load += new System.EventHandler(this.FormSaveAs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
