namespace OpeTrans
{
    partial class FormTrans
    {
        /// <summary>
        /// 必要なﾃﾞｻﾞｲﾅ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のﾘｿｰｽをすべてｸﾘｰﾝｱｯﾌﾟ
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ﾃﾞｻﾞｲﾅ ｻﾎﾟｰﾄに必要なﾒｿｯﾄﾞ
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTrans));
            this.labelExplanation = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.checkBoxVer2_0 = new System.Windows.Forms.CheckBox();
            this.checkBoxExVer1_0 = new System.Windows.Forms.CheckBox();
            this.labelSetFolder = new System.Windows.Forms.Label();
            this.textBoxVer2_0 = new System.Windows.Forms.TextBox();
            this.textBoxExVer1_0 = new System.Windows.Forms.TextBox();
            this.labelOutputFolder = new System.Windows.Forms.Label();
            this.textBoxOutputFolder = new System.Windows.Forms.TextBox();
            this.buttonRefVer2_0 = new System.Windows.Forms.Button();
            this.buttonRefExVer1_0 = new System.Windows.Forms.Button();
            this.buttonRefOutputFolder = new System.Windows.Forms.Button();
            this.buttonTransStart = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonRefExVer2_0 = new System.Windows.Forms.Button();
            this.textBoxExVer2_0 = new System.Windows.Forms.TextBox();
            this.checkBoxExVer2_0 = new System.Windows.Forms.CheckBox();
            this.buttonRefExVer2_1 = new System.Windows.Forms.Button();
            this.textBoxExVer2_1 = new System.Windows.Forms.TextBox();
            this.checkBoxExVer2_1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelExplanation
            // 
            this.labelExplanation.AutoSize = true;
            this.labelExplanation.Location = new System.Drawing.Point(12, 12);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(185, 12);
            this.labelExplanation.TabIndex = 0;
            this.labelExplanation.Text = "旧ﾊﾞｰｼﾞｮﾝのｾｯﾄﾌｧｲﾙを変換します。";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(21, 33);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(46, 12);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.Text = "ﾊﾞｰｼﾞｮﾝ";
            // 
            // checkBoxVer2_0
            // 
            this.checkBoxVer2_0.AutoSize = true;
            this.checkBoxVer2_0.Location = new System.Drawing.Point(14, 59);
            this.checkBoxVer2_0.Name = "checkBoxVer2_0";
            this.checkBoxVer2_0.Size = new System.Drawing.Size(72, 16);
            this.checkBoxVer2_0.TabIndex = 3;
            this.checkBoxVer2_0.Text = "Ver2.0(&A)";
            this.checkBoxVer2_0.UseVisualStyleBackColor = true;
            this.checkBoxVer2_0.CheckedChanged += new System.EventHandler(this.checkBoxVer2_0_CheckedChanged);
            // 
            // checkBoxExVer1_0
            // 
            this.checkBoxExVer1_0.AutoSize = true;
            this.checkBoxExVer1_0.Location = new System.Drawing.Point(14, 95);
            this.checkBoxExVer1_0.Name = "checkBoxExVer1_0";
            this.checkBoxExVer1_0.Size = new System.Drawing.Size(89, 16);
            this.checkBoxExVer1_0.TabIndex = 6;
            this.checkBoxExVer1_0.Text = "Ex Ver1.0(&B)";
            this.checkBoxExVer1_0.UseVisualStyleBackColor = true;
            this.checkBoxExVer1_0.CheckedChanged += new System.EventHandler(this.checkBoxExVer1_0_CheckedChanged);
            // 
            // labelSetFolder
            // 
            this.labelSetFolder.AutoSize = true;
            this.labelSetFolder.Location = new System.Drawing.Point(216, 33);
            this.labelSetFolder.Name = "labelSetFolder";
            this.labelSetFolder.Size = new System.Drawing.Size(55, 12);
            this.labelSetFolder.TabIndex = 2;
            this.labelSetFolder.Text = "ｾｯﾄﾌｫﾙﾀﾞ";
            // 
            // textBoxVer2_0
            // 
            this.textBoxVer2_0.Location = new System.Drawing.Point(118, 57);
            this.textBoxVer2_0.Name = "textBoxVer2_0";
            this.textBoxVer2_0.Size = new System.Drawing.Size(290, 19);
            this.textBoxVer2_0.TabIndex = 4;
            this.textBoxVer2_0.TextChanged += new System.EventHandler(this.textBoxVer2_0_TextChanged);
            // 
            // textBoxExVer1_0
            // 
            this.textBoxExVer1_0.Location = new System.Drawing.Point(118, 93);
            this.textBoxExVer1_0.Name = "textBoxExVer1_0";
            this.textBoxExVer1_0.Size = new System.Drawing.Size(290, 19);
            this.textBoxExVer1_0.TabIndex = 7;
            this.textBoxExVer1_0.TextChanged += new System.EventHandler(this.textBoxExVer1_0_TextChanged);
            // 
            // labelOutputFolder
            // 
            this.labelOutputFolder.AutoSize = true;
            this.labelOutputFolder.Location = new System.Drawing.Point(21, 213);
            this.labelOutputFolder.Name = "labelOutputFolder";
            this.labelOutputFolder.Size = new System.Drawing.Size(75, 12);
            this.labelOutputFolder.TabIndex = 12;
            this.labelOutputFolder.Text = "出力ﾌｫﾙﾀﾞ(&O)";
            // 
            // textBoxOutputFolder
            // 
            this.textBoxOutputFolder.Location = new System.Drawing.Point(118, 210);
            this.textBoxOutputFolder.Name = "textBoxOutputFolder";
            this.textBoxOutputFolder.Size = new System.Drawing.Size(290, 19);
            this.textBoxOutputFolder.TabIndex = 13;
            this.textBoxOutputFolder.TextChanged += new System.EventHandler(this.textBoxOutputFolder_TextChanged);
            // 
            // buttonRefVer2_0
            // 
            this.buttonRefVer2_0.Location = new System.Drawing.Point(414, 54);
            this.buttonRefVer2_0.Name = "buttonRefVer2_0";
            this.buttonRefVer2_0.Size = new System.Drawing.Size(100, 24);
            this.buttonRefVer2_0.TabIndex = 5;
            this.buttonRefVer2_0.Text = "参照(&R)";
            this.buttonRefVer2_0.UseVisualStyleBackColor = true;
            this.buttonRefVer2_0.Click += new System.EventHandler(this.buttonRefVer2_0_Click);
            // 
            // buttonRefExVer1_0
            // 
            this.buttonRefExVer1_0.Location = new System.Drawing.Point(414, 90);
            this.buttonRefExVer1_0.Name = "buttonRefExVer1_0";
            this.buttonRefExVer1_0.Size = new System.Drawing.Size(100, 24);
            this.buttonRefExVer1_0.TabIndex = 8;
            this.buttonRefExVer1_0.Text = "参照(&F)";
            this.buttonRefExVer1_0.UseVisualStyleBackColor = true;
            this.buttonRefExVer1_0.Click += new System.EventHandler(this.buttonRefExVer1_0_Click);
            // 
            // buttonRefOutputFolder
            // 
            this.buttonRefOutputFolder.Location = new System.Drawing.Point(414, 207);
            this.buttonRefOutputFolder.Name = "buttonRefOutputFolder";
            this.buttonRefOutputFolder.Size = new System.Drawing.Size(100, 24);
            this.buttonRefOutputFolder.TabIndex = 14;
            this.buttonRefOutputFolder.Text = "参照(&V)";
            this.buttonRefOutputFolder.UseVisualStyleBackColor = true;
            this.buttonRefOutputFolder.Click += new System.EventHandler(this.buttonRefOutputFolder_Click);
            // 
            // buttonTransStart
            // 
            this.buttonTransStart.Location = new System.Drawing.Point(171, 244);
            this.buttonTransStart.Name = "buttonTransStart";
            this.buttonTransStart.Size = new System.Drawing.Size(100, 24);
            this.buttonTransStart.TabIndex = 15;
            this.buttonTransStart.Text = "変換開始(&C)";
            this.buttonTransStart.UseVisualStyleBackColor = true;
            this.buttonTransStart.Click += new System.EventHandler(this.buttonTransStart_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(277, 244);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 24);
            this.buttonClose.TabIndex = 16;
            this.buttonClose.Text = "閉じる(&E)";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonRefExVer2_0
            // 
            this.buttonRefExVer2_0.Location = new System.Drawing.Point(414, 126);
            this.buttonRefExVer2_0.Name = "buttonRefExVer2_0";
            this.buttonRefExVer2_0.Size = new System.Drawing.Size(100, 24);
            this.buttonRefExVer2_0.TabIndex = 11;
            this.buttonRefExVer2_0.Text = "参照(&N)";
            this.buttonRefExVer2_0.UseVisualStyleBackColor = true;
            this.buttonRefExVer2_0.Click += new System.EventHandler(this.buttonRefExVer2_0_Click);
            // 
            // textBoxExVer2_0
            // 
            this.textBoxExVer2_0.Location = new System.Drawing.Point(118, 129);
            this.textBoxExVer2_0.Name = "textBoxExVer2_0";
            this.textBoxExVer2_0.Size = new System.Drawing.Size(290, 19);
            this.textBoxExVer2_0.TabIndex = 10;
            this.textBoxExVer2_0.TextChanged += new System.EventHandler(this.textBoxExVer2_0_TextChanged);
            // 
            // checkBoxExVer2_0
            // 
            this.checkBoxExVer2_0.AutoSize = true;
            this.checkBoxExVer2_0.Location = new System.Drawing.Point(14, 131);
            this.checkBoxExVer2_0.Name = "checkBoxExVer2_0";
            this.checkBoxExVer2_0.Size = new System.Drawing.Size(89, 16);
            this.checkBoxExVer2_0.TabIndex = 9;
            this.checkBoxExVer2_0.Text = "Ex Ver2.0(&D)";
            this.checkBoxExVer2_0.UseVisualStyleBackColor = true;
            this.checkBoxExVer2_0.CheckedChanged += new System.EventHandler(this.checkBoxExVer2_0_CheckedChanged);
            // 
            // buttonRefExVer2_1
            // 
            this.buttonRefExVer2_1.Location = new System.Drawing.Point(414, 162);
            this.buttonRefExVer2_1.Name = "buttonRefExVer2_1";
            this.buttonRefExVer2_1.Size = new System.Drawing.Size(100, 24);
            this.buttonRefExVer2_1.TabIndex = 19;
            this.buttonRefExVer2_1.Text = "参照(&S)";
            this.buttonRefExVer2_1.UseVisualStyleBackColor = true;
            this.buttonRefExVer2_1.Click += new System.EventHandler(this.buttonRefExVer2_1_Click);
            // 
            // textBoxExVer2_1
            // 
            this.textBoxExVer2_1.Location = new System.Drawing.Point(118, 165);
            this.textBoxExVer2_1.Name = "textBoxExVer2_1";
            this.textBoxExVer2_1.Size = new System.Drawing.Size(290, 19);
            this.textBoxExVer2_1.TabIndex = 18;
            this.textBoxExVer2_1.TextChanged += new System.EventHandler(this.textBoxExVer2_1_TextChanged);
            // 
            // checkBoxExVer2_1
            // 
            this.checkBoxExVer2_1.AutoSize = true;
            this.checkBoxExVer2_1.Location = new System.Drawing.Point(14, 167);
            this.checkBoxExVer2_1.Name = "checkBoxExVer2_1";
            this.checkBoxExVer2_1.Size = new System.Drawing.Size(88, 16);
            this.checkBoxExVer2_1.TabIndex = 17;
            this.checkBoxExVer2_1.Text = "Ex Ver2.1(&E)";
            this.checkBoxExVer2_1.UseVisualStyleBackColor = true;
            this.checkBoxExVer2_1.CheckedChanged += new System.EventHandler(this.checkBoxExVer2_1_CheckedChanged);
            // 
            // FormTrans
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 286);
            this.Controls.Add(this.buttonRefExVer2_1);
            this.Controls.Add(this.textBoxExVer2_1);
            this.Controls.Add(this.checkBoxExVer2_1);
            this.Controls.Add(this.buttonRefExVer2_0);
            this.Controls.Add(this.textBoxExVer2_0);
            this.Controls.Add(this.checkBoxExVer2_0);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonTransStart);
            this.Controls.Add(this.buttonRefOutputFolder);
            this.Controls.Add(this.buttonRefExVer1_0);
            this.Controls.Add(this.buttonRefVer2_0);
            this.Controls.Add(this.textBoxOutputFolder);
            this.Controls.Add(this.labelOutputFolder);
            this.Controls.Add(this.textBoxExVer1_0);
            this.Controls.Add(this.textBoxVer2_0);
            this.Controls.Add(this.labelSetFolder);
            this.Controls.Add(this.checkBoxExVer1_0);
            this.Controls.Add(this.checkBoxVer2_0);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelExplanation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormTrans";
            this.Text = "移行ﾂｰﾙ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTrans_FormClosing);
            this.Load += new System.EventHandler(this.FormTrans_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelExplanation;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.CheckBox checkBoxVer2_0;
        private System.Windows.Forms.CheckBox checkBoxExVer1_0;
        private System.Windows.Forms.Label labelSetFolder;
        private System.Windows.Forms.TextBox textBoxVer2_0;
        private System.Windows.Forms.TextBox textBoxExVer1_0;
        private System.Windows.Forms.Label labelOutputFolder;
        private System.Windows.Forms.TextBox textBoxOutputFolder;
        private System.Windows.Forms.Button buttonRefVer2_0;
        private System.Windows.Forms.Button buttonRefExVer1_0;
        private System.Windows.Forms.Button buttonRefOutputFolder;
        private System.Windows.Forms.Button buttonTransStart;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonRefExVer2_0;
        private System.Windows.Forms.TextBox textBoxExVer2_0;
        private System.Windows.Forms.CheckBox checkBoxExVer2_0;
        private System.Windows.Forms.Button buttonRefExVer2_1;
        private System.Windows.Forms.TextBox textBoxExVer2_1;
        private System.Windows.Forms.CheckBox checkBoxExVer2_1;
    }
}
