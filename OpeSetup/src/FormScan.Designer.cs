namespace OpeSetup
{
	partial class FormScan {
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Label_SwNum
		/// </summary>
		private System.Windows.Forms.Label				labelSwNum;
		/// <summary>
		/// NumericUpDown_SwNum
		/// </summary>
		private System.Windows.Forms.NumericUpDown		numericUpDownSwNum;
		/// <summary>
		/// Label_UnitSwNum
		/// </summary>
		private System.Windows.Forms.Label				labelUnitSwNum;
		/// <summary>
		/// CheckBox_UseKbdScan
		/// </summary>
		private System.Windows.Forms.CheckBox			checkBoxUseKbdScan;
		/// <summary>
		/// CheckBox_UseScrScan
		/// </summary>
		private System.Windows.Forms.CheckBox			checkBoxUseScrScan;

		/// <summary>
		/// GroupBoxUseKbdSc
		/// </summary>
		private System.Windows.Forms.GroupBox			groupBoxUseKbdSc;
		/// <summary>
		/// Button_SetSwKbdScan
		/// </summary>
		private System.Windows.Forms.Button				buttonSetSwKbdScan;
		/// <summary>
		/// NumericUpDown_ScanRepeatNum
		/// </summary>
		private System.Windows.Forms.NumericUpDown		numericUpDownScanRepeatNum;
		/// <summary>
		/// NumericUpDown_ScanSpanHigh
		/// </summary>
		private System.Windows.Forms.NumericUpDown		numericUpDownScanSpanHigh;
		/// <summary>
		/// NumericUpDown_ScanSpanLo
		/// </summary>
		private System.Windows.Forms.NumericUpDown		numericUpDownScanSpanLo;
		/// <summary>
		/// Label_UnitScanRepeatNum
		/// </summary>
		private System.Windows.Forms.Label				labelUnitScanRepeatNum;
		/// <summary>
		/// Label_ScanRepeatNum
		/// </summary>
		private System.Windows.Forms.Label				labelScanRepeatNum;
		/// <summary>
		/// Label_UnitScanSpanHigh
		/// </summary>
		private System.Windows.Forms.Label				labelUnitScanSpanHigh;
		/// <summary>
		/// Label_ScanSpanHigh
		/// </summary>
		private System.Windows.Forms.Label				labelScanSpanHigh;
		/// <summary>
		/// Label_UnitScanSpanLo
		/// </summary>
		private System.Windows.Forms.Label				labelUnitScanSpanLo;
		/// <summary>
		/// Label_ScanSpanLo
		/// </summary>
		private System.Windows.Forms.Label				labelScanSpanLo;
		/// <summary>
		/// RadioButton_HandScan
		/// </summary>
		private System.Windows.Forms.RadioButton		radioButtonHandScan;
		/// <summary>
		/// RadioButton_AutoScan
		/// </summary>
		private System.Windows.Forms.RadioButton		radioButtonAutoScan;

		/// <summary>
		/// GroupBoxUseScrnSc
		/// </summary>
		private System.Windows.Forms.GroupBox			groupBoxUseScrnSc;
		/// <summary>
		/// Button_SetSwScrScan
		/// </summary>
		private System.Windows.Forms.Button				buttonSetSwScrScan;
		/// <summary>
		/// Button_SetJumpPos
		/// </summary>
		private System.Windows.Forms.Button				buttonSetJumpPos;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelSwNum = new System.Windows.Forms.Label();
			this.numericUpDownSwNum = new System.Windows.Forms.NumericUpDown();
			this.labelUnitSwNum = new System.Windows.Forms.Label();
			this.checkBoxUseKbdScan = new System.Windows.Forms.CheckBox();
			this.checkBoxUseScrScan = new System.Windows.Forms.CheckBox();
			this.groupBoxUseKbdSc = new System.Windows.Forms.GroupBox();
			this.buttonSetSwKbdScan = new System.Windows.Forms.Button();
			this.numericUpDownScanRepeatNum = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownScanSpanHigh = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownScanSpanLo = new System.Windows.Forms.NumericUpDown();
			this.labelUnitScanRepeatNum = new System.Windows.Forms.Label();
			this.labelScanRepeatNum = new System.Windows.Forms.Label();
			this.labelUnitScanSpanHigh = new System.Windows.Forms.Label();
			this.labelScanSpanHigh = new System.Windows.Forms.Label();
			this.labelUnitScanSpanLo = new System.Windows.Forms.Label();
			this.labelScanSpanLo = new System.Windows.Forms.Label();
			this.radioButtonHandScan = new System.Windows.Forms.RadioButton();
			this.radioButtonAutoScan = new System.Windows.Forms.RadioButton();
			this.groupBoxUseScrnSc = new System.Windows.Forms.GroupBox();
			this.buttonSetSwScrScan = new System.Windows.Forms.Button();
			this.buttonSetJumpPos = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwNum)).BeginInit();
			this.groupBoxUseKbdSc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanRepeatNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanSpanHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanSpanLo)).BeginInit();
			this.groupBoxUseScrnSc.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelSwNum
			// 
			this.labelSwNum.AutoSize = true;
			this.labelSwNum.Location = new System.Drawing.Point(50, 12);
			this.labelSwNum.Name = "labelSwNum";
			this.labelSwNum.Size = new System.Drawing.Size(86, 12);
			this.labelSwNum.TabIndex = 0;
			this.labelSwNum.Text = "利用ｽｲｯﾁ数(&I)：";
			// 
			// numericUpDownSwNum
			// 
			this.numericUpDownSwNum.Location = new System.Drawing.Point(198, 10);
			this.numericUpDownSwNum.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numericUpDownSwNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownSwNum.Name = "numericUpDownSwNum";
			this.numericUpDownSwNum.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownSwNum.TabIndex = 1;
			this.numericUpDownSwNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownSwNum.Enter += new System.EventHandler(this.numericUpDownSwNum_Enter);
			this.numericUpDownSwNum.ValueChanged += new System.EventHandler(this.numericUpDownSwNum_ValueChanged);
			this.numericUpDownSwNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSwNum_KeyDown);
			// 
			// labelUnitSwNum
			// 
			this.labelUnitSwNum.AutoSize = true;
			this.labelUnitSwNum.Location = new System.Drawing.Point(286, 12);
			this.labelUnitSwNum.Name = "labelUnitSwNum";
			this.labelUnitSwNum.Size = new System.Drawing.Size(53, 12);
			this.labelUnitSwNum.TabIndex = 2;
			this.labelUnitSwNum.Text = "個 [1～5]";
			// 
			// checkBoxUseKbdScan
			// 
			this.checkBoxUseKbdScan.AutoSize = true;
			this.checkBoxUseKbdScan.Location = new System.Drawing.Point(12, 41);
			this.checkBoxUseKbdScan.Name = "checkBoxUseKbdScan";
			this.checkBoxUseKbdScan.Size = new System.Drawing.Size(164, 16);
			this.checkBoxUseKbdScan.TabIndex = 3;
			this.checkBoxUseKbdScan.Text = "ｷｰﾎﾞｰﾄﾞｽｷｬﾝを利用する(&K)";
			this.checkBoxUseKbdScan.UseVisualStyleBackColor = true;
			this.checkBoxUseKbdScan.CheckedChanged += new System.EventHandler(this.checkBoxUseKbdScan_CheckedChanged);
			this.checkBoxUseKbdScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxUseKbdScan_KeyDown);
			// 
			// checkBoxUseScrScan
			// 
			this.checkBoxUseScrScan.AutoSize = true;
			this.checkBoxUseScrScan.Location = new System.Drawing.Point(12, 247);
			this.checkBoxUseScrScan.Name = "checkBoxUseScrScan";
			this.checkBoxUseScrScan.Size = new System.Drawing.Size(144, 16);
			this.checkBoxUseScrScan.TabIndex = 5;
			this.checkBoxUseScrScan.Text = "画面ｽｷｬﾝを利用する(&S)";
			this.checkBoxUseScrScan.UseVisualStyleBackColor = true;
			this.checkBoxUseScrScan.CheckedChanged += new System.EventHandler(this.checkBoxUseScrScan_CheckedChanged);
			this.checkBoxUseScrScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxUseScrScan_KeyDown);
			// 
			// groupBoxUseKbdSc
			// 
			this.groupBoxUseKbdSc.Controls.Add(this.buttonSetSwKbdScan);
			this.groupBoxUseKbdSc.Controls.Add(this.numericUpDownScanRepeatNum);
			this.groupBoxUseKbdSc.Controls.Add(this.numericUpDownScanSpanHigh);
			this.groupBoxUseKbdSc.Controls.Add(this.numericUpDownScanSpanLo);
			this.groupBoxUseKbdSc.Controls.Add(this.labelUnitScanRepeatNum);
			this.groupBoxUseKbdSc.Controls.Add(this.labelScanRepeatNum);
			this.groupBoxUseKbdSc.Controls.Add(this.labelUnitScanSpanHigh);
			this.groupBoxUseKbdSc.Controls.Add(this.labelScanSpanHigh);
			this.groupBoxUseKbdSc.Controls.Add(this.labelUnitScanSpanLo);
			this.groupBoxUseKbdSc.Controls.Add(this.labelScanSpanLo);
			this.groupBoxUseKbdSc.Controls.Add(this.radioButtonHandScan);
			this.groupBoxUseKbdSc.Controls.Add(this.radioButtonAutoScan);
			this.groupBoxUseKbdSc.Location = new System.Drawing.Point(25, 63);
			this.groupBoxUseKbdSc.Name = "groupBoxUseKbdSc";
			this.groupBoxUseKbdSc.Size = new System.Drawing.Size(354, 168);
			this.groupBoxUseKbdSc.TabIndex = 4;
			this.groupBoxUseKbdSc.TabStop = false;
			// 
			// buttonSetSwKbdScan
			// 
			this.buttonSetSwKbdScan.Location = new System.Drawing.Point(175, 128);
			this.buttonSetSwKbdScan.Name = "buttonSetSwKbdScan";
			this.buttonSetSwKbdScan.Size = new System.Drawing.Size(120, 24);
			this.buttonSetSwKbdScan.TabIndex = 11;
			this.buttonSetSwKbdScan.Text = "ｽｲｯﾁ機能設定(&C)...";
			this.buttonSetSwKbdScan.UseVisualStyleBackColor = true;
			this.buttonSetSwKbdScan.Click += new System.EventHandler(this.buttonSetSwKbdScan_Click);
			// 
			// numericUpDownScanRepeatNum
			// 
			this.numericUpDownScanRepeatNum.Location = new System.Drawing.Point(175, 94);
			this.numericUpDownScanRepeatNum.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.numericUpDownScanRepeatNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownScanRepeatNum.Name = "numericUpDownScanRepeatNum";
			this.numericUpDownScanRepeatNum.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownScanRepeatNum.TabIndex = 9;
			this.numericUpDownScanRepeatNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownScanRepeatNum.Enter += new System.EventHandler(this.numericUpDownScanRepeatNum_Enter);
			this.numericUpDownScanRepeatNum.ValueChanged += new System.EventHandler(this.numericUpDownScanRepeatNum_ValueChanged);
			this.numericUpDownScanRepeatNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownScanRepeatNum_KeyDown);
			// 
			// numericUpDownScanSpanHigh
			// 
			this.numericUpDownScanSpanHigh.DecimalPlaces = 2;
			this.numericUpDownScanSpanHigh.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDownScanSpanHigh.Location = new System.Drawing.Point(175, 69);
			this.numericUpDownScanSpanHigh.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
			this.numericUpDownScanSpanHigh.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            131072});
			this.numericUpDownScanSpanHigh.Name = "numericUpDownScanSpanHigh";
			this.numericUpDownScanSpanHigh.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownScanSpanHigh.TabIndex = 6;
			this.numericUpDownScanSpanHigh.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
			this.numericUpDownScanSpanHigh.Enter += new System.EventHandler(this.numericUpDownScanSpanHigh_Enter);
			this.numericUpDownScanSpanHigh.ValueChanged += new System.EventHandler(this.numericUpDownScanSpanHigh_ValueChanged);
			this.numericUpDownScanSpanHigh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownScanSpanHigh_KeyDown);
			// 
			// numericUpDownScanSpanLo
			// 
			this.numericUpDownScanSpanLo.DecimalPlaces = 2;
			this.numericUpDownScanSpanLo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDownScanSpanLo.Location = new System.Drawing.Point(175, 44);
			this.numericUpDownScanSpanLo.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
			this.numericUpDownScanSpanLo.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            131072});
			this.numericUpDownScanSpanLo.Name = "numericUpDownScanSpanLo";
			this.numericUpDownScanSpanLo.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownScanSpanLo.TabIndex = 3;
			this.numericUpDownScanSpanLo.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
			this.numericUpDownScanSpanLo.Enter += new System.EventHandler(this.numericUpDownScanSpanLo_Enter);
			this.numericUpDownScanSpanLo.ValueChanged += new System.EventHandler(this.numericUpDownScanSpanLo_ValueChanged);
			this.numericUpDownScanSpanLo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownScanSpanLo_KeyDown);
			// 
			// labelUnitScanRepeatNum
			// 
			this.labelUnitScanRepeatNum.AutoSize = true;
			this.labelUnitScanRepeatNum.Location = new System.Drawing.Point(261, 96);
			this.labelUnitScanRepeatNum.Name = "labelUnitScanRepeatNum";
			this.labelUnitScanRepeatNum.Size = new System.Drawing.Size(53, 12);
			this.labelUnitScanRepeatNum.TabIndex = 10;
			this.labelUnitScanRepeatNum.Text = "回 [1～9]";
			// 
			// labelScanRepeatNum
			// 
			this.labelScanRepeatNum.AutoSize = true;
			this.labelScanRepeatNum.Location = new System.Drawing.Point(25, 96);
			this.labelScanRepeatNum.Name = "labelScanRepeatNum";
			this.labelScanRepeatNum.Size = new System.Drawing.Size(104, 12);
			this.labelScanRepeatNum.TabIndex = 8;
			this.labelScanRepeatNum.Text = "ｽｷｬﾝ反復回数(&R)：";
			// 
			// labelUnitScanSpanHigh
			// 
			this.labelUnitScanSpanHigh.AutoSize = true;
			this.labelUnitScanSpanHigh.Location = new System.Drawing.Point(261, 71);
			this.labelUnitScanSpanHigh.Name = "labelUnitScanSpanHigh";
			this.labelUnitScanSpanHigh.Size = new System.Drawing.Size(87, 12);
			this.labelUnitScanSpanHigh.TabIndex = 7;
			this.labelUnitScanSpanHigh.Text = "秒 [0.10～10.00]";
			// 
			// labelScanSpanHigh
			// 
			this.labelScanSpanHigh.AutoSize = true;
			this.labelScanSpanHigh.Location = new System.Drawing.Point(25, 71);
			this.labelScanSpanHigh.Name = "labelScanSpanHigh";
			this.labelScanSpanHigh.Size = new System.Drawing.Size(112, 12);
			this.labelScanSpanHigh.TabIndex = 5;
			this.labelScanSpanHigh.Text = "ｽｷｬﾝ間隔[高速](&H)：";
			// 
			// labelUnitScanSpanLo
			// 
			this.labelUnitScanSpanLo.AutoSize = true;
			this.labelUnitScanSpanLo.Location = new System.Drawing.Point(261, 46);
			this.labelUnitScanSpanLo.Name = "labelUnitScanSpanLo";
			this.labelUnitScanSpanLo.Size = new System.Drawing.Size(87, 12);
			this.labelUnitScanSpanLo.TabIndex = 4;
			this.labelUnitScanSpanLo.Text = "秒 [0.10～10.00]";
			// 
			// labelScanSpanLo
			// 
			this.labelScanSpanLo.AutoSize = true;
			this.labelScanSpanLo.Location = new System.Drawing.Point(25, 46);
			this.labelScanSpanLo.Name = "labelScanSpanLo";
			this.labelScanSpanLo.Size = new System.Drawing.Size(78, 12);
			this.labelScanSpanLo.TabIndex = 2;
			this.labelScanSpanLo.Text = "ｽｷｬﾝ間隔(&L)：";
			// 
			// radioButtonHandScan
			// 
			this.radioButtonHandScan.AutoSize = true;
			this.radioButtonHandScan.Location = new System.Drawing.Point(157, 18);
			this.radioButtonHandScan.Name = "radioButtonHandScan";
			this.radioButtonHandScan.Size = new System.Drawing.Size(137, 16);
			this.radioButtonHandScan.TabIndex = 1;
			this.radioButtonHandScan.TabStop = true;
			this.radioButtonHandScan.Text = "手動ｷｰﾎﾞｰﾄﾞｽｷｬﾝ(&M)";
			this.radioButtonHandScan.UseVisualStyleBackColor = true;
			this.radioButtonHandScan.CheckedChanged += new System.EventHandler(this.radioButtonHandScan_CheckedChanged);
			this.radioButtonHandScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radioButtonHandScan_KeyDown);
			// 
			// radioButtonAutoScan
			// 
			this.radioButtonAutoScan.AutoSize = true;
			this.radioButtonAutoScan.Location = new System.Drawing.Point(15, 18);
			this.radioButtonAutoScan.Name = "radioButtonAutoScan";
			this.radioButtonAutoScan.Size = new System.Drawing.Size(136, 16);
			this.radioButtonAutoScan.TabIndex = 0;
			this.radioButtonAutoScan.TabStop = true;
			this.radioButtonAutoScan.Text = "自動ｷｰﾎﾞｰﾄﾞｽｷｬﾝ(&A)";
			this.radioButtonAutoScan.UseVisualStyleBackColor = true;
			this.radioButtonAutoScan.CheckedChanged += new System.EventHandler(this.radioButtonAutoScan_CheckedChanged);
			this.radioButtonAutoScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radioButtonAutoScan_KeyDown);
			// 
			// groupBoxUseScrnSc
			// 
			this.groupBoxUseScrnSc.Controls.Add(this.buttonSetSwScrScan);
			this.groupBoxUseScrnSc.Controls.Add(this.buttonSetJumpPos);
			this.groupBoxUseScrnSc.Location = new System.Drawing.Point(25, 269);
			this.groupBoxUseScrnSc.Name = "groupBoxUseScrnSc";
			this.groupBoxUseScrnSc.Size = new System.Drawing.Size(354, 54);
			this.groupBoxUseScrnSc.TabIndex = 6;
			this.groupBoxUseScrnSc.TabStop = false;
			// 
			// buttonSetSwScrScan
			// 
			this.buttonSetSwScrScan.Location = new System.Drawing.Point(175, 18);
			this.buttonSetSwScrScan.Name = "buttonSetSwScrScan";
			this.buttonSetSwScrScan.Size = new System.Drawing.Size(120, 24);
			this.buttonSetSwScrScan.TabIndex = 1;
			this.buttonSetSwScrScan.Text = "ｽｲｯﾁ機能設定(&X)...";
			this.buttonSetSwScrScan.UseVisualStyleBackColor = true;
			this.buttonSetSwScrScan.Click += new System.EventHandler(this.buttonSetSwScrScan_Click);
			// 
			// buttonSetJumpPos
			// 
			this.buttonSetJumpPos.Location = new System.Drawing.Point(49, 18);
			this.buttonSetJumpPos.Name = "buttonSetJumpPos";
			this.buttonSetJumpPos.Size = new System.Drawing.Size(120, 24);
			this.buttonSetJumpPos.TabIndex = 0;
			this.buttonSetJumpPos.Text = "ｼﾞｬﾝﾌﾟ位置設定(&J)";
			this.buttonSetJumpPos.UseVisualStyleBackColor = true;
			this.buttonSetJumpPos.Click += new System.EventHandler(this.buttonSetJumpPos_Click);
			// 
			// FormScan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(393, 338);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxUseScrnSc);
			this.Controls.Add(this.groupBoxUseKbdSc);
			this.Controls.Add(this.checkBoxUseScrScan);
			this.Controls.Add(this.checkBoxUseKbdScan);
			this.Controls.Add(this.labelUnitSwNum);
			this.Controls.Add(this.numericUpDownSwNum);
			this.Controls.Add(this.labelSwNum);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormScan";
			this.Text = "FormScanAbout";
			this.Load += new System.EventHandler(this.FormScanAbout_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwNum)).EndInit();
			this.groupBoxUseKbdSc.ResumeLayout(false);
			this.groupBoxUseKbdSc.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanRepeatNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanSpanHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScanSpanLo)).EndInit();
			this.groupBoxUseScrnSc.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
