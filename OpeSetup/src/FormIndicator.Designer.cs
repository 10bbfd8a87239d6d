namespace OpeSetup
{
	partial class FormIndicator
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
			this.checkBoxUseIndicator = new System.Windows.Forms.CheckBox();
			this.groupBoxUseIndiDisp = new System.Windows.Forms.GroupBox();
			this.buttonText = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.labelUnitViewTime = new System.Windows.Forms.Label();
			this.numericUpDownViewTime = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
			this.comboBoxExFontName = new OpeCtrlLib.ComboBoxEx();
			this.comboBoxViewPos = new System.Windows.Forms.ComboBox();
			this.checkBoxBold = new System.Windows.Forms.CheckBox();
			this.labelUnitFontSize = new System.Windows.Forms.Label();
			this.labelViewTime = new System.Windows.Forms.Label();
			this.labelText = new System.Windows.Forms.Label();
			this.labelBack = new System.Windows.Forms.Label();
			this.labelFontSize = new System.Windows.Forms.Label();
			this.labelFontName = new System.Windows.Forms.Label();
			this.labelViewPos = new System.Windows.Forms.Label();
			this.groupBoxUseIndiDisp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownViewTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBoxUseIndicator
			// 
			this.checkBoxUseIndicator.AutoSize = true;
			this.checkBoxUseIndicator.Location = new System.Drawing.Point(12, 12);
			this.checkBoxUseIndicator.Name = "checkBoxUseIndicator";
			this.checkBoxUseIndicator.Size = new System.Drawing.Size(156, 16);
			this.checkBoxUseIndicator.TabIndex = 0;
			this.checkBoxUseIndicator.Text = "ｲﾝｼﾞｹｰﾀ表示を利用する(&I)";
			this.checkBoxUseIndicator.UseVisualStyleBackColor = true;
			this.checkBoxUseIndicator.CheckedChanged += new System.EventHandler(this.checkBoxUseIndicator_CheckedChanged);
			this.checkBoxUseIndicator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxUseIndicator_KeyDown);
			// 
			// groupBoxUseIndiDisp
			// 
			this.groupBoxUseIndiDisp.Controls.Add(this.buttonText);
			this.groupBoxUseIndiDisp.Controls.Add(this.buttonBack);
			this.groupBoxUseIndiDisp.Controls.Add(this.labelUnitViewTime);
			this.groupBoxUseIndiDisp.Controls.Add(this.numericUpDownViewTime);
			this.groupBoxUseIndiDisp.Controls.Add(this.numericUpDownFontSize);
			this.groupBoxUseIndiDisp.Controls.Add(this.comboBoxExFontName);
			this.groupBoxUseIndiDisp.Controls.Add(this.comboBoxViewPos);
			this.groupBoxUseIndiDisp.Controls.Add(this.checkBoxBold);
			this.groupBoxUseIndiDisp.Controls.Add(this.labelUnitFontSize);
			this.groupBoxUseIndiDisp.Controls.Add(this.labelViewTime);
			this.groupBoxUseIndiDisp.Controls.Add(this.labelText);
			this.groupBoxUseIndiDisp.Controls.Add(this.labelBack);
			this.groupBoxUseIndiDisp.Controls.Add(this.labelFontSize);
			this.groupBoxUseIndiDisp.Controls.Add(this.labelFontName);
			this.groupBoxUseIndiDisp.Controls.Add(this.labelViewPos);
			this.groupBoxUseIndiDisp.Location = new System.Drawing.Point(12, 33);
			this.groupBoxUseIndiDisp.Name = "groupBoxUseIndiDisp";
			this.groupBoxUseIndiDisp.Size = new System.Drawing.Size(321, 223);
			this.groupBoxUseIndiDisp.TabIndex = 1;
			this.groupBoxUseIndiDisp.TabStop = false;
			// 
			// buttonText
			// 
			this.buttonText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonText.Location = new System.Drawing.Point(148, 120);
			this.buttonText.Name = "buttonText";
			this.buttonText.Size = new System.Drawing.Size(100, 24);
			this.buttonText.TabIndex = 9;
			this.buttonText.UseVisualStyleBackColor = true;
			this.buttonText.Click += new System.EventHandler(this.buttonText_Click);
			this.buttonText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonText_KeyDown);
			// 
			// buttonBack
			// 
			this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBack.Location = new System.Drawing.Point(148, 156);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(100, 24);
			this.buttonBack.TabIndex = 11;
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			this.buttonBack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonBack_KeyDown);
			// 
			// labelUnitViewTime
			// 
			this.labelUnitViewTime.AutoSize = true;
			this.labelUnitViewTime.Location = new System.Drawing.Point(214, 191);
			this.labelUnitViewTime.Name = "labelUnitViewTime";
			this.labelUnitViewTime.Size = new System.Drawing.Size(75, 12);
			this.labelUnitViewTime.TabIndex = 14;
			this.labelUnitViewTime.Text = "秒 [1.0～30.0]";
			// 
			// numericUpDownViewTime
			// 
			this.numericUpDownViewTime.DecimalPlaces = 1;
			this.numericUpDownViewTime.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.numericUpDownViewTime.Location = new System.Drawing.Point(148, 189);
			this.numericUpDownViewTime.Maximum = new decimal(new int[] {
			300,
			0,
			0,
			65536});
			this.numericUpDownViewTime.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			65536});
			this.numericUpDownViewTime.Name = "numericUpDownViewTime";
			this.numericUpDownViewTime.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownViewTime.TabIndex = 13;
			this.numericUpDownViewTime.Value = new decimal(new int[] {
			10,
			0,
			0,
			65536});
			this.numericUpDownViewTime.Enter += new System.EventHandler(this.numericUpDownViewTime_Enter);
			this.numericUpDownViewTime.ValueChanged += new System.EventHandler(this.numericUpDownViewTime_ValueChanged);
			this.numericUpDownViewTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownViewTime_KeyDown);
			// 
			// numericUpDownFontSize
			// 
			this.numericUpDownFontSize.Location = new System.Drawing.Point(148, 70);
			this.numericUpDownFontSize.Maximum = new decimal(new int[] {
			96,
			0,
			0,
			0});
			this.numericUpDownFontSize.Minimum = new decimal(new int[] {
			8,
			0,
			0,
			0});
			this.numericUpDownFontSize.Name = "numericUpDownFontSize";
			this.numericUpDownFontSize.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownFontSize.TabIndex = 5;
			this.numericUpDownFontSize.Value = new decimal(new int[] {
			8,
			0,
			0,
			0});
			this.numericUpDownFontSize.Enter += new System.EventHandler(this.numericUpDownFontSize_Enter);
			this.numericUpDownFontSize.ValueChanged += new System.EventHandler(this.numericUpDownFontSize_ValueChanged);
			this.numericUpDownFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownFontSize_KeyDown);
			// 
			// comboBoxExFontName
			// 
			this.comboBoxExFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExFontName.FormattingEnabled = true;
			this.comboBoxExFontName.Location = new System.Drawing.Point(148, 44);
			this.comboBoxExFontName.Name = "comboBoxExFontName";
			this.comboBoxExFontName.Size = new System.Drawing.Size(160, 20);
			this.comboBoxExFontName.TabIndex = 3;
			this.comboBoxExFontName.SelectedIndexChanged += new System.EventHandler(this.comboBoxExFontName_SelectedIndexChanged);
			this.comboBoxExFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxExFontName_KeyDown);
			// 
			// comboBoxViewPos
			// 
			this.comboBoxViewPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxViewPos.FormattingEnabled = true;
			this.comboBoxViewPos.ItemHeight = 12;
			this.comboBoxViewPos.Location = new System.Drawing.Point(148, 18);
			this.comboBoxViewPos.Name = "comboBoxViewPos";
			this.comboBoxViewPos.Size = new System.Drawing.Size(160, 20);
			this.comboBoxViewPos.TabIndex = 1;
			this.comboBoxViewPos.SelectedIndexChanged += new System.EventHandler(this.comboBoxViewPos_SelectedIndexChanged);
			this.comboBoxViewPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxViewPos_KeyDown);
			// 
			// checkBoxBold
			// 
			this.checkBoxBold.AutoSize = true;
			this.checkBoxBold.Location = new System.Drawing.Point(17, 95);
			this.checkBoxBold.Name = "checkBoxBold";
			this.checkBoxBold.Size = new System.Drawing.Size(121, 16);
			this.checkBoxBold.TabIndex = 7;
			this.checkBoxBold.Text = "太字で表示する(&L)：";
			this.checkBoxBold.UseVisualStyleBackColor = true;
			this.checkBoxBold.CheckedChanged += new System.EventHandler(this.checkBoxBold_CheckedChanged);
			this.checkBoxBold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxBold_KeyDown);
			// 
			// labelUnitFontSize
			// 
			this.labelUnitFontSize.AutoSize = true;
			this.labelUnitFontSize.Location = new System.Drawing.Point(214, 72);
			this.labelUnitFontSize.Name = "labelUnitFontSize";
			this.labelUnitFontSize.Size = new System.Drawing.Size(57, 12);
			this.labelUnitFontSize.TabIndex = 6;
			this.labelUnitFontSize.Text = "pt [8～96]";
			// 
			// labelViewTime
			// 
			this.labelViewTime.AutoSize = true;
			this.labelViewTime.Location = new System.Drawing.Point(15, 191);
			this.labelViewTime.Name = "labelViewTime";
			this.labelViewTime.Size = new System.Drawing.Size(75, 12);
			this.labelViewTime.TabIndex = 12;
			this.labelViewTime.Text = "表示時間(&D)：";
			// 
			// labelText
			// 
			this.labelText.AutoSize = true;
			this.labelText.Location = new System.Drawing.Point(15, 126);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(63, 12);
			this.labelText.TabIndex = 8;
			this.labelText.Text = "文字色(&C)：";
			// 
			// labelBack
			// 
			this.labelBack.AutoSize = true;
			this.labelBack.Location = new System.Drawing.Point(15, 162);
			this.labelBack.Name = "labelBack";
			this.labelBack.Size = new System.Drawing.Size(63, 12);
			this.labelBack.TabIndex = 10;
			this.labelBack.Text = "背景色(&B)：";
			// 
			// labelFontSize
			// 
			this.labelFontSize.AutoSize = true;
			this.labelFontSize.Location = new System.Drawing.Point(15, 72);
			this.labelFontSize.Name = "labelFontSize";
			this.labelFontSize.Size = new System.Drawing.Size(78, 12);
			this.labelFontSize.TabIndex = 4;
			this.labelFontSize.Text = "ﾌｫﾝﾄｻｲｽﾞ(&S)：";
			// 
			// labelFontName
			// 
			this.labelFontName.AutoSize = true;
			this.labelFontName.Location = new System.Drawing.Point(15, 47);
			this.labelFontName.Name = "labelFontName";
			this.labelFontName.Size = new System.Drawing.Size(53, 12);
			this.labelFontName.TabIndex = 2;
			this.labelFontName.Text = "ﾌｫﾝﾄ(&N)：";
			// 
			// labelViewPos
			// 
			this.labelViewPos.AutoSize = true;
			this.labelViewPos.Location = new System.Drawing.Point(15, 21);
			this.labelViewPos.Name = "labelViewPos";
			this.labelViewPos.Size = new System.Drawing.Size(74, 12);
			this.labelViewPos.TabIndex = 0;
			this.labelViewPos.Text = "表示位置(&P)：";
			// 
			// FormIndicator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(348, 263);
			this.Controls.Add(this.groupBoxUseIndiDisp);
			this.Controls.Add(this.checkBoxUseIndicator);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormIndicator";
			this.Text = "FormSetIndicator";
			this.Load += new System.EventHandler(this.FormIndicator_Load);
			this.groupBoxUseIndiDisp.ResumeLayout(false);
			this.groupBoxUseIndiDisp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownViewTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.CheckBox checkBoxUseIndicator;
		private System.Windows.Forms.GroupBox groupBoxUseIndiDisp;
		private System.Windows.Forms.Button buttonText;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Label labelUnitViewTime;
		private System.Windows.Forms.NumericUpDown numericUpDownViewTime;
		private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
		private OpeCtrlLib.ComboBoxEx comboBoxExFontName;
		private System.Windows.Forms.ComboBox comboBoxViewPos;
		private System.Windows.Forms.CheckBox checkBoxBold;
		private System.Windows.Forms.Label labelUnitFontSize;
		private System.Windows.Forms.Label labelViewTime;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Label labelBack;
		private System.Windows.Forms.Label labelFontSize;
		private System.Windows.Forms.Label labelFontName;
		private System.Windows.Forms.Label labelViewPos;
	}
}
