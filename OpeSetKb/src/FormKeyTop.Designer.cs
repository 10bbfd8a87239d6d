namespace OpeSetKb
{
    partial class FormKeyTop
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKeyTop));
            this.groupBoxKey = new System.Windows.Forms.GroupBox();
            this.panelKeyTop = new System.Windows.Forms.Panel();
            this.radioButtonStringOnly = new System.Windows.Forms.RadioButton();
            this.radioButtonImageOnly = new System.Windows.Forms.RadioButton();
            this.radioButtonImageStringD = new System.Windows.Forms.RadioButton();
            this.radioButtonImageStringR = new System.Windows.Forms.RadioButton();
            this.panelImage = new System.Windows.Forms.Panel();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.checkBoxHemming = new System.Windows.Forms.CheckBox();
            this.buttonKeyReference = new System.Windows.Forms.Button();
            this.textBoxImageFileName = new System.Windows.Forms.TextBox();
            this.textBoxStringDisp = new System.Windows.Forms.TextBox();
            this.labelImageFileName = new System.Windows.Forms.Label();
            this.labelStringDisp = new System.Windows.Forms.Label();
            this.groupBoxRead = new System.Windows.Forms.GroupBox();
            this.panelRead = new System.Windows.Forms.Panel();
            this.radioButtonDispString = new System.Windows.Forms.RadioButton();
            this.radioButtonRecordFile = new System.Windows.Forms.RadioButton();
            this.radioButtonReadString = new System.Windows.Forms.RadioButton();
            this.radioButtonNotRead = new System.Windows.Forms.RadioButton();
            this.buttonReadReference = new System.Windows.Forms.Button();
            this.textBoxReadString = new System.Windows.Forms.TextBox();
            this.labelRecordFileName = new System.Windows.Forms.Label();
            this.textBoxRecordFileName = new System.Windows.Forms.TextBox();
            this.labelReadString = new System.Windows.Forms.Label();
            this.checkBoxContinue = new System.Windows.Forms.CheckBox();
            this.checkBoxFont = new System.Windows.Forms.CheckBox();
            this.buttonColor = new System.Windows.Forms.Button();
            this.buttonPrevKey = new System.Windows.Forms.Button();
            this.buttonNextKey = new System.Windows.Forms.Button();
            this.buttonApplication = new System.Windows.Forms.Button();
            this.buttonMix = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxKey.SuspendLayout();
            this.panelKeyTop.SuspendLayout();
            this.panelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.groupBoxRead.SuspendLayout();
            this.panelRead.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxKey
            // 
            this.groupBoxKey.Controls.Add(this.panelKeyTop);
            this.groupBoxKey.Controls.Add(this.panelImage);
            this.groupBoxKey.Controls.Add(this.checkBoxHemming);
            this.groupBoxKey.Controls.Add(this.buttonKeyReference);
            this.groupBoxKey.Controls.Add(this.textBoxImageFileName);
            this.groupBoxKey.Controls.Add(this.textBoxStringDisp);
            this.groupBoxKey.Controls.Add(this.labelImageFileName);
            this.groupBoxKey.Controls.Add(this.labelStringDisp);
            this.groupBoxKey.Location = new System.Drawing.Point(12, 12);
            this.groupBoxKey.Name = "groupBoxKey";
            this.groupBoxKey.Size = new System.Drawing.Size(458, 145);
            this.groupBoxKey.TabIndex = 0;
            this.groupBoxKey.TabStop = false;
            this.groupBoxKey.Text = "ｷｰﾄｯﾌﾟ";
            // 
            // panelKeyTop
            // 
            this.panelKeyTop.Controls.Add(this.radioButtonStringOnly);
            this.panelKeyTop.Controls.Add(this.radioButtonImageOnly);
            this.panelKeyTop.Controls.Add(this.radioButtonImageStringD);
            this.panelKeyTop.Controls.Add(this.radioButtonImageStringR);
            this.panelKeyTop.Location = new System.Drawing.Point(15, 16);
            this.panelKeyTop.Name = "panelKeyTop";
            this.panelKeyTop.Size = new System.Drawing.Size(234, 43);
            this.panelKeyTop.TabIndex = 0;
            // 
            // radioButtonStringOnly
            // 
            this.radioButtonStringOnly.AutoSize = true;
            this.radioButtonStringOnly.Location = new System.Drawing.Point(3, 3);
            this.radioButtonStringOnly.Name = "radioButtonStringOnly";
            this.radioButtonStringOnly.Size = new System.Drawing.Size(83, 16);
            this.radioButtonStringOnly.TabIndex = 0;
            this.radioButtonStringOnly.TabStop = true;
            this.radioButtonStringOnly.Text = "文字のみ(&S)";
            this.radioButtonStringOnly.UseVisualStyleBackColor = true;
            this.radioButtonStringOnly.CheckedChanged += new System.EventHandler(this.radioButtonStringOnly_CheckedChanged);
            // 
            // radioButtonImageOnly
            // 
            this.radioButtonImageOnly.AutoSize = true;
            this.radioButtonImageOnly.Location = new System.Drawing.Point(3, 25);
            this.radioButtonImageOnly.Name = "radioButtonImageOnly";
            this.radioButtonImageOnly.Size = new System.Drawing.Size(79, 16);
            this.radioButtonImageOnly.TabIndex = 2;
            this.radioButtonImageOnly.TabStop = true;
            this.radioButtonImageOnly.Text = "画像のみ(&I)";
            this.radioButtonImageOnly.UseVisualStyleBackColor = true;
            this.radioButtonImageOnly.CheckedChanged += new System.EventHandler(this.radioButtonImageOnly_CheckedChanged);
            // 
            // radioButtonImageStringD
            // 
            this.radioButtonImageStringD.AutoSize = true;
            this.radioButtonImageStringD.Location = new System.Drawing.Point(118, 25);
            this.radioButtonImageStringD.Name = "radioButtonImageStringD";
            this.radioButtonImageStringD.Size = new System.Drawing.Size(113, 16);
            this.radioButtonImageStringD.TabIndex = 3;
            this.radioButtonImageStringD.TabStop = true;
            this.radioButtonImageStringD.Text = "画像+文字(下)(&B)";
            this.radioButtonImageStringD.UseVisualStyleBackColor = true;
            this.radioButtonImageStringD.CheckedChanged += new System.EventHandler(this.radioButtonImageStringD_CheckedChanged);
            // 
            // radioButtonImageStringR
            // 
            this.radioButtonImageStringR.AutoSize = true;
            this.radioButtonImageStringR.Location = new System.Drawing.Point(118, 3);
            this.radioButtonImageStringR.Name = "radioButtonImageStringR";
            this.radioButtonImageStringR.Size = new System.Drawing.Size(113, 16);
            this.radioButtonImageStringR.TabIndex = 1;
            this.radioButtonImageStringR.TabStop = true;
            this.radioButtonImageStringR.Text = "画像+文字(右)(&R)";
            this.radioButtonImageStringR.UseVisualStyleBackColor = true;
            this.radioButtonImageStringR.CheckedChanged += new System.EventHandler(this.radioButtonImageStringR_CheckedChanged);
            // 
            // panelImage
            // 
            this.panelImage.Controls.Add(this.pictureBoxImage);
            this.panelImage.Location = new System.Drawing.Point(340, 16);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(102, 52);
            this.panelImage.TabIndex = 7;
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Location = new System.Drawing.Point(1, 1);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxImage.TabIndex = 5;
            this.pictureBoxImage.TabStop = false;
            // 
            // checkBoxHemming
            // 
            this.checkBoxHemming.AutoSize = true;
            this.checkBoxHemming.Location = new System.Drawing.Point(115, 115);
            this.checkBoxHemming.Name = "checkBoxHemming";
            this.checkBoxHemming.Size = new System.Drawing.Size(132, 16);
            this.checkBoxHemming.TabIndex = 6;
            this.checkBoxHemming.Text = "型抜き(縁取り)する(&G)";
            this.checkBoxHemming.UseVisualStyleBackColor = true;
            this.checkBoxHemming.CheckedChanged += new System.EventHandler(this.checkBoxHemming_CheckedChanged);
            // 
            // buttonKeyReference
            // 
            this.buttonKeyReference.Location = new System.Drawing.Point(341, 87);
            this.buttonKeyReference.Name = "buttonKeyReference";
            this.buttonKeyReference.Size = new System.Drawing.Size(100, 24);
            this.buttonKeyReference.TabIndex = 5;
            this.buttonKeyReference.Text = "参照(&W)";
            this.buttonKeyReference.UseVisualStyleBackColor = true;
            this.buttonKeyReference.Click += new System.EventHandler(this.buttonKeyReference_Click);
            // 
            // textBoxImageFileName
            // 
            this.textBoxImageFileName.Location = new System.Drawing.Point(115, 90);
            this.textBoxImageFileName.Name = "textBoxImageFileName";
            this.textBoxImageFileName.Size = new System.Drawing.Size(210, 19);
            this.textBoxImageFileName.TabIndex = 4;
            this.textBoxImageFileName.Enter += new System.EventHandler(this.textBoxImageFileName_Enter);
            this.textBoxImageFileName.ImeModeChanged += new System.EventHandler(this.textBoxImageFileName_ImeModeChanged);
            this.textBoxImageFileName.TextChanged += new System.EventHandler(this.textBoxImageFileName_TextChanged);
            // 
            // textBoxStringDisp
            // 
            this.textBoxStringDisp.Location = new System.Drawing.Point(115, 65);
            this.textBoxStringDisp.Name = "textBoxStringDisp";
            this.textBoxStringDisp.Size = new System.Drawing.Size(210, 19);
            this.textBoxStringDisp.TabIndex = 2;
            this.textBoxStringDisp.Enter += new System.EventHandler(this.textBoxStringDisp_Enter);
            this.textBoxStringDisp.ImeModeChanged += new System.EventHandler(this.textBoxStringDisp_ImeModeChanged);
            this.textBoxStringDisp.TextChanged += new System.EventHandler(this.textBoxStringDisp_TextChanged);
            // 
            // labelImageFileName
            // 
            this.labelImageFileName.AutoSize = true;
            this.labelImageFileName.Location = new System.Drawing.Point(13, 93);
            this.labelImageFileName.Name = "labelImageFileName";
            this.labelImageFileName.Size = new System.Drawing.Size(92, 12);
            this.labelImageFileName.TabIndex = 3;
            this.labelImageFileName.Text = "画像ﾌｧｲﾙ名(&M)：";
            // 
            // labelStringDisp
            // 
            this.labelStringDisp.AutoSize = true;
            this.labelStringDisp.Location = new System.Drawing.Point(13, 68);
            this.labelStringDisp.Name = "labelStringDisp";
            this.labelStringDisp.Size = new System.Drawing.Size(74, 12);
            this.labelStringDisp.TabIndex = 1;
            this.labelStringDisp.Text = "文字表示(&T)：";
            // 
            // groupBoxRead
            // 
            this.groupBoxRead.Controls.Add(this.panelRead);
            this.groupBoxRead.Controls.Add(this.buttonReadReference);
            this.groupBoxRead.Controls.Add(this.textBoxReadString);
            this.groupBoxRead.Controls.Add(this.labelRecordFileName);
            this.groupBoxRead.Controls.Add(this.textBoxRecordFileName);
            this.groupBoxRead.Controls.Add(this.labelReadString);
            this.groupBoxRead.Location = new System.Drawing.Point(12, 163);
            this.groupBoxRead.Name = "groupBoxRead";
            this.groupBoxRead.Size = new System.Drawing.Size(458, 125);
            this.groupBoxRead.TabIndex = 1;
            this.groupBoxRead.TabStop = false;
            this.groupBoxRead.Text = "読み上げ";
            // 
            // panelRead
            // 
            this.panelRead.Controls.Add(this.radioButtonDispString);
            this.panelRead.Controls.Add(this.radioButtonRecordFile);
            this.panelRead.Controls.Add(this.radioButtonReadString);
            this.panelRead.Controls.Add(this.radioButtonNotRead);
            this.panelRead.Location = new System.Drawing.Point(15, 16);
            this.panelRead.Name = "panelRead";
            this.panelRead.Size = new System.Drawing.Size(232, 43);
            this.panelRead.TabIndex = 0;
            // 
            // radioButtonDispString
            // 
            this.radioButtonDispString.AutoSize = true;
            this.radioButtonDispString.Location = new System.Drawing.Point(3, 3);
            this.radioButtonDispString.Name = "radioButtonDispString";
            this.radioButtonDispString.Size = new System.Drawing.Size(87, 16);
            this.radioButtonDispString.TabIndex = 0;
            this.radioButtonDispString.TabStop = true;
            this.radioButtonDispString.Text = "表示文字(&D)";
            this.radioButtonDispString.UseVisualStyleBackColor = true;
            this.radioButtonDispString.CheckedChanged += new System.EventHandler(this.radioButtonDispString_CheckedChanged);
            // 
            // radioButtonRecordFile
            // 
            this.radioButtonRecordFile.AutoSize = true;
            this.radioButtonRecordFile.Location = new System.Drawing.Point(3, 25);
            this.radioButtonRecordFile.Name = "radioButtonRecordFile";
            this.radioButtonRecordFile.Size = new System.Drawing.Size(91, 16);
            this.radioButtonRecordFile.TabIndex = 2;
            this.radioButtonRecordFile.TabStop = true;
            this.radioButtonRecordFile.Text = "録音ﾌｧｲﾙ(&C)";
            this.radioButtonRecordFile.UseVisualStyleBackColor = true;
            this.radioButtonRecordFile.CheckedChanged += new System.EventHandler(this.radioButtonRecordFile_CheckedChanged);
            // 
            // radioButtonReadString
            // 
            this.radioButtonReadString.AutoSize = true;
            this.radioButtonReadString.Location = new System.Drawing.Point(118, 3);
            this.radioButtonReadString.Name = "radioButtonReadString";
            this.radioButtonReadString.Size = new System.Drawing.Size(107, 16);
            this.radioButtonReadString.TabIndex = 1;
            this.radioButtonReadString.TabStop = true;
            this.radioButtonReadString.Text = "読み上げ文字(&E)";
            this.radioButtonReadString.UseVisualStyleBackColor = true;
            this.radioButtonReadString.CheckedChanged += new System.EventHandler(this.radioButtonReadString_CheckedChanged);
            // 
            // radioButtonNotRead
            // 
            this.radioButtonNotRead.AutoSize = true;
            this.radioButtonNotRead.Location = new System.Drawing.Point(118, 25);
            this.radioButtonNotRead.Name = "radioButtonNotRead";
            this.radioButtonNotRead.Size = new System.Drawing.Size(111, 16);
            this.radioButtonNotRead.TabIndex = 3;
            this.radioButtonNotRead.TabStop = true;
            this.radioButtonNotRead.Text = "読み上げしない(&L)";
            this.radioButtonNotRead.UseVisualStyleBackColor = true;
            this.radioButtonNotRead.CheckedChanged += new System.EventHandler(this.radioButtonNotRead_CheckedChanged);
            // 
            // buttonReadReference
            // 
            this.buttonReadReference.Location = new System.Drawing.Point(341, 87);
            this.buttonReadReference.Name = "buttonReadReference";
            this.buttonReadReference.Size = new System.Drawing.Size(100, 24);
            this.buttonReadReference.TabIndex = 5;
            this.buttonReadReference.Text = "参照(&W)";
            this.buttonReadReference.UseVisualStyleBackColor = true;
            this.buttonReadReference.Click += new System.EventHandler(this.buttonReadReference_Click);
            // 
            // textBoxReadString
            // 
            this.textBoxReadString.Location = new System.Drawing.Point(115, 65);
            this.textBoxReadString.Name = "textBoxReadString";
            this.textBoxReadString.Size = new System.Drawing.Size(210, 19);
            this.textBoxReadString.TabIndex = 2;
            this.textBoxReadString.Enter += new System.EventHandler(this.textBoxReadString_Enter);
            this.textBoxReadString.ImeModeChanged += new System.EventHandler(this.textBoxReadString_ImeModeChanged);
            this.textBoxReadString.TextChanged += new System.EventHandler(this.textBoxReadString_TextChanged);
            // 
            // labelRecordFileName
            // 
            this.labelRecordFileName.AutoSize = true;
            this.labelRecordFileName.Location = new System.Drawing.Point(13, 93);
            this.labelRecordFileName.Name = "labelRecordFileName";
            this.labelRecordFileName.Size = new System.Drawing.Size(91, 12);
            this.labelRecordFileName.TabIndex = 3;
            this.labelRecordFileName.Text = "録音ﾌｧｲﾙ名(&V)：";
            // 
            // textBoxRecordFileName
            // 
            this.textBoxRecordFileName.Location = new System.Drawing.Point(115, 90);
            this.textBoxRecordFileName.Name = "textBoxRecordFileName";
            this.textBoxRecordFileName.Size = new System.Drawing.Size(210, 19);
            this.textBoxRecordFileName.TabIndex = 4;
            this.textBoxRecordFileName.Enter += new System.EventHandler(this.textBoxRecordFileName_Enter);
            this.textBoxRecordFileName.ImeModeChanged += new System.EventHandler(this.textBoxRecordFileName_ImeModeChanged);
            this.textBoxRecordFileName.TextChanged += new System.EventHandler(this.textBoxRecordFileName_TextChanged);
            // 
            // labelReadString
            // 
            this.labelReadString.AutoSize = true;
            this.labelReadString.Location = new System.Drawing.Point(13, 68);
            this.labelReadString.Name = "labelReadString";
            this.labelReadString.Size = new System.Drawing.Size(96, 12);
            this.labelReadString.TabIndex = 1;
            this.labelReadString.Text = "読み上げ文字(&H)：\r\n";
            // 
            // checkBoxContinue
            // 
            this.checkBoxContinue.AutoSize = true;
            this.checkBoxContinue.Location = new System.Drawing.Point(12, 303);
            this.checkBoxContinue.Name = "checkBoxContinue";
            this.checkBoxContinue.Size = new System.Drawing.Size(140, 16);
            this.checkBoxContinue.TabIndex = 2;
            this.checkBoxContinue.Text = "連続入力に設定する(&U)";
            this.checkBoxContinue.UseVisualStyleBackColor = true;
            this.checkBoxContinue.CheckedChanged += new System.EventHandler(this.checkBoxContinue_CheckedChanged);
            // 
            // checkBoxFont
            // 
            this.checkBoxFont.AutoSize = true;
            this.checkBoxFont.Location = new System.Drawing.Point(169, 303);
            this.checkBoxFont.Name = "checkBoxFont";
            this.checkBoxFont.Size = new System.Drawing.Size(195, 16);
            this.checkBoxFont.TabIndex = 3;
            this.checkBoxFont.Text = "ﾌｫﾝﾄ・配色設定を個別設定する(&Y)";
            this.checkBoxFont.UseVisualStyleBackColor = true;
            this.checkBoxFont.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // buttonColor
            // 
            this.buttonColor.Enabled = false;
            this.buttonColor.Location = new System.Drawing.Point(158, 345);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new System.Drawing.Size(100, 24);
            this.buttonColor.TabIndex = 4;
            this.buttonColor.Text = "配色設定(&X)";
            this.buttonColor.UseVisualStyleBackColor = true;
            this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // buttonPrevKey
            // 
            this.buttonPrevKey.Location = new System.Drawing.Point(264, 345);
            this.buttonPrevKey.Name = "buttonPrevKey";
            this.buttonPrevKey.Size = new System.Drawing.Size(100, 24);
            this.buttonPrevKey.TabIndex = 5;
            this.buttonPrevKey.Text = "前のｷｰ(&P)";
            this.buttonPrevKey.UseVisualStyleBackColor = true;
            this.buttonPrevKey.Click += new System.EventHandler(this.buttonPrevKey_Click);
            // 
            // buttonNextKey
            // 
            this.buttonNextKey.Location = new System.Drawing.Point(370, 345);
            this.buttonNextKey.Name = "buttonNextKey";
            this.buttonNextKey.Size = new System.Drawing.Size(100, 24);
            this.buttonNextKey.TabIndex = 6;
            this.buttonNextKey.Text = "次のｷｰ(&N)";
            this.buttonNextKey.UseVisualStyleBackColor = true;
            this.buttonNextKey.Click += new System.EventHandler(this.buttonNextKey_Click);
            // 
            // buttonApplication
            // 
            this.buttonApplication.Enabled = false;
            this.buttonApplication.Location = new System.Drawing.Point(52, 375);
            this.buttonApplication.Name = "buttonApplication";
            this.buttonApplication.Size = new System.Drawing.Size(100, 24);
            this.buttonApplication.TabIndex = 7;
            this.buttonApplication.Text = "適用(&A)";
            this.buttonApplication.UseVisualStyleBackColor = true;
            this.buttonApplication.Click += new System.EventHandler(this.buttonApplication_Click);
            // 
            // buttonMix
            // 
            this.buttonMix.Location = new System.Drawing.Point(158, 375);
            this.buttonMix.Name = "buttonMix";
            this.buttonMix.Size = new System.Drawing.Size(100, 24);
            this.buttonMix.TabIndex = 8;
            this.buttonMix.Text = "操作列設定(&O)";
            this.buttonMix.UseVisualStyleBackColor = true;
            this.buttonMix.Click += new System.EventHandler(this.buttonMix_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(264, 375);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(370, 375);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormKeyTop
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 411);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonMix);
            this.Controls.Add(this.buttonApplication);
            this.Controls.Add(this.buttonNextKey);
            this.Controls.Add(this.buttonPrevKey);
            this.Controls.Add(this.buttonColor);
            this.Controls.Add(this.checkBoxFont);
            this.Controls.Add(this.checkBoxContinue);
            this.Controls.Add(this.groupBoxRead);
            this.Controls.Add(this.groupBoxKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKeyTop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ｷｰﾄｯﾌﾟ設定[] - ｷｰﾎﾞｰﾄﾞ編集";
            this.Shown += new System.EventHandler(this.FormKeyTop_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormKeyTop_FormClosing);
            this.Load += new System.EventHandler(this.FormKeyTop_Load);
            this.groupBoxKey.ResumeLayout(false);
            this.groupBoxKey.PerformLayout();
            this.panelKeyTop.ResumeLayout(false);
            this.panelKeyTop.PerformLayout();
            this.panelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.groupBoxRead.ResumeLayout(false);
            this.groupBoxRead.PerformLayout();
            this.panelRead.ResumeLayout(false);
            this.panelRead.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxKey;
        private System.Windows.Forms.RadioButton radioButtonImageStringR;
        private System.Windows.Forms.RadioButton radioButtonImageStringD;
        private System.Windows.Forms.RadioButton radioButtonImageOnly;
        private System.Windows.Forms.RadioButton radioButtonStringOnly;
        private System.Windows.Forms.CheckBox checkBoxHemming;
        private System.Windows.Forms.Button buttonKeyReference;
        private System.Windows.Forms.TextBox textBoxImageFileName;
        private System.Windows.Forms.TextBox textBoxStringDisp;
        private System.Windows.Forms.Label labelImageFileName;
        private System.Windows.Forms.Label labelStringDisp;
        private System.Windows.Forms.GroupBox groupBoxRead;
        private System.Windows.Forms.Label labelRecordFileName;
        private System.Windows.Forms.Label labelReadString;
        private System.Windows.Forms.RadioButton radioButtonNotRead;
        private System.Windows.Forms.RadioButton radioButtonReadString;
        private System.Windows.Forms.RadioButton radioButtonRecordFile;
        private System.Windows.Forms.RadioButton radioButtonDispString;
        private System.Windows.Forms.Button buttonReadReference;
        private System.Windows.Forms.TextBox textBoxReadString;
        private System.Windows.Forms.TextBox textBoxRecordFileName;
        private System.Windows.Forms.CheckBox checkBoxContinue;
        private System.Windows.Forms.CheckBox checkBoxFont;
        private System.Windows.Forms.Button buttonColor;
        private System.Windows.Forms.Button buttonPrevKey;
        private System.Windows.Forms.Button buttonNextKey;
        private System.Windows.Forms.Button buttonApplication;
        private System.Windows.Forms.Button buttonMix;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panelImage;
        private System.Windows.Forms.PictureBox pictureBoxImage;
        private System.Windows.Forms.Panel panelKeyTop;
        private System.Windows.Forms.Panel panelRead;
    }
}
