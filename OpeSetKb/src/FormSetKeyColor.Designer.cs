namespace OpeSetKb
{
	partial class FormSetKeyColor
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetKeyColor));
			this.labelFont = new System.Windows.Forms.Label();
			this.labelFontSize = new System.Windows.Forms.Label();
			this.checkBoxBold = new System.Windows.Forms.CheckBox();
			this.labelStringColor = new System.Windows.Forms.Label();
			this.labelBgColor = new System.Windows.Forms.Label();
			this.comboBoxFont = new System.Windows.Forms.ComboBox();
			this.labelPt = new System.Windows.Forms.Label();
			this.buttonStringColor = new System.Windows.Forms.Button();
			this.buttonBgColor = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
			this.SuspendLayout();
			// 
			// labelFont
			// 
			this.labelFont.AutoSize = true;
			this.labelFont.Location = new System.Drawing.Point(12, 15);
			this.labelFont.Name = "labelFont";
			this.labelFont.Size = new System.Drawing.Size(52, 12);
			this.labelFont.TabIndex = 0;
			this.labelFont.Text = "ﾌｫﾝﾄ(&F)：";
			// 
			// labelFontSize
			// 
			this.labelFontSize.AutoSize = true;
			this.labelFontSize.Location = new System.Drawing.Point(12, 40);
			this.labelFontSize.Name = "labelFontSize";
			this.labelFontSize.Size = new System.Drawing.Size(78, 12);
			this.labelFontSize.TabIndex = 2;
			this.labelFontSize.Text = "ﾌｫﾝﾄｻｲｽﾞ(&P)：";
			// 
			// checkBoxBold
			// 
			this.checkBoxBold.AutoSize = true;
			this.checkBoxBold.Location = new System.Drawing.Point(14, 63);
			this.checkBoxBold.Name = "checkBoxBold";
			this.checkBoxBold.Size = new System.Drawing.Size(121, 16);
			this.checkBoxBold.TabIndex = 5;
			this.checkBoxBold.Text = "太字で表示する(&L)：";
			this.checkBoxBold.UseVisualStyleBackColor = true;
			// 
			// labelStringColor
			// 
			this.labelStringColor.AutoSize = true;
			this.labelStringColor.Location = new System.Drawing.Point(12, 101);
			this.labelStringColor.Name = "labelStringColor";
			this.labelStringColor.Size = new System.Drawing.Size(62, 12);
			this.labelStringColor.TabIndex = 6;
			this.labelStringColor.Text = "文字色(&S)：";
			// 
			// labelBgColor
			// 
			this.labelBgColor.AutoSize = true;
			this.labelBgColor.Location = new System.Drawing.Point(12, 131);
			this.labelBgColor.Name = "labelBgColor";
			this.labelBgColor.Size = new System.Drawing.Size(63, 12);
			this.labelBgColor.TabIndex = 8;
			this.labelBgColor.Text = "背景色(&B)：";
			// 
			// comboBoxFont
			// 
			this.comboBoxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFont.FormattingEnabled = true;
			this.comboBoxFont.Location = new System.Drawing.Point(97, 12);
			this.comboBoxFont.Name = "comboBoxFont";
			this.comboBoxFont.Size = new System.Drawing.Size(160, 20);
			this.comboBoxFont.TabIndex = 1;
			// 
			// labelPt
			// 
			this.labelPt.AutoSize = true;
			this.labelPt.Location = new System.Drawing.Point(163, 40);
			this.labelPt.Name = "labelPt";
			this.labelPt.Size = new System.Drawing.Size(53, 12);
			this.labelPt.TabIndex = 4;
			this.labelPt.Text = "pt[8～96]";
			// 
			// buttonStringColor
			// 
			this.buttonStringColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonStringColor.Location = new System.Drawing.Point(97, 95);
			this.buttonStringColor.Name = "buttonStringColor";
			this.buttonStringColor.Size = new System.Drawing.Size(60, 24);
			this.buttonStringColor.TabIndex = 7;
			this.buttonStringColor.Text = "button1";
			this.buttonStringColor.UseVisualStyleBackColor = true;
			this.buttonStringColor.Click += new System.EventHandler(this.buttonStringColor_Click);
			// 
			// buttonBgColor
			// 
			this.buttonBgColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBgColor.Location = new System.Drawing.Point(97, 125);
			this.buttonBgColor.Name = "buttonBgColor";
			this.buttonBgColor.Size = new System.Drawing.Size(60, 24);
			this.buttonBgColor.TabIndex = 9;
			this.buttonBgColor.Text = "button2";
			this.buttonBgColor.UseVisualStyleBackColor = true;
			this.buttonBgColor.Click += new System.EventHandler(this.buttonBgColor_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(51, 169);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 24);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(157, 169);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// numericUpDownFontSize
			// 
			this.numericUpDownFontSize.Location = new System.Drawing.Point(97, 38);
			this.numericUpDownFontSize.Maximum = new decimal(new int[] {
			FONT_SIZE_MAX,
			0,
			0,
			0});
			this.numericUpDownFontSize.Minimum = new decimal(new int[] {
			FONT_SIZE_MIN,
			0,
			0,
			0});
			this.numericUpDownFontSize.Name = "numericUpDownFontSize";
			this.numericUpDownFontSize.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownFontSize.TabIndex = 3;
			this.numericUpDownFontSize.Value = new decimal(new int[] {
			8,
			0,
			0,
			0});
			this.numericUpDownFontSize.Leave += new System.EventHandler(this.numericUpDownFontSize_Leave);
			// 
			// FormSetKeyColor
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(273, 208);
			this.Controls.Add(this.numericUpDownFontSize);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonBgColor);
			this.Controls.Add(this.buttonStringColor);
			this.Controls.Add(this.labelPt);
			this.Controls.Add(this.comboBoxFont);
			this.Controls.Add(this.labelBgColor);
			this.Controls.Add(this.labelStringColor);
			this.Controls.Add(this.checkBoxBold);
			this.Controls.Add(this.labelFontSize);
			this.Controls.Add(this.labelFont);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetKeyColor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ｷｰﾄｯﾌﾟ配色 - ｷｰﾎﾞｰﾄﾞ編集";
			this.Load += new System.EventHandler(this.FormSetKeyColor_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelFont;
		private System.Windows.Forms.Label labelFontSize;
		private System.Windows.Forms.CheckBox checkBoxBold;
		private System.Windows.Forms.Label labelStringColor;
		private System.Windows.Forms.Label labelBgColor;
		private System.Windows.Forms.ComboBox comboBoxFont;
		private System.Windows.Forms.Label labelPt;
		private System.Windows.Forms.Button buttonStringColor;
		private System.Windows.Forms.Button buttonBgColor;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
	}
}
