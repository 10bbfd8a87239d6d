namespace OpeExport
{
	partial class FormExportMain
	{
		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合 true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExportMain));
			this.groupBoxVer = new System.Windows.Forms.GroupBox();
			this.radioButtonVer2_0 = new System.Windows.Forms.RadioButton();
			this.radioButtonExVer1_0 = new System.Windows.Forms.RadioButton();
			this.radioButtonExVer2_0 = new System.Windows.Forms.RadioButton();
			this.radioButtonExVer2_1 = new System.Windows.Forms.RadioButton();
			this.labelSetFile = new System.Windows.Forms.Label();
			this.textBoxSetFile = new System.Windows.Forms.TextBox();
			this.buttonRefSetFile = new System.Windows.Forms.Button();
			this.labelOpzFile = new System.Windows.Forms.Label();
			this.textBoxOpzFile = new System.Windows.Forms.TextBox();
			this.buttonRefOpzFile = new System.Windows.Forms.Button();
			this.buttonExec = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxVer.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxVer
			// 
			this.groupBoxVer.Controls.Add(this.radioButtonVer2_0);
			this.groupBoxVer.Controls.Add(this.radioButtonExVer1_0);
			this.groupBoxVer.Controls.Add(this.radioButtonExVer2_0);
			this.groupBoxVer.Controls.Add(this.radioButtonExVer2_1);
			this.groupBoxVer.Location = new System.Drawing.Point(12, 40);
			this.groupBoxVer.Name = "groupBoxVer";
			this.groupBoxVer.Size = new System.Drawing.Size(227, 67);
			this.groupBoxVer.TabIndex = 0;
			this.groupBoxVer.TabStop = false;
			this.groupBoxVer.Text = "ﾊﾞｰｼﾞｮﾝ";
			// 
			// radioButtonVer2_0
			// 
			this.radioButtonVer2_0.AutoSize = true;
			this.radioButtonVer2_0.Location = new System.Drawing.Point(138, 40);
			this.radioButtonVer2_0.Name = "radioButtonVer2_0";
			this.radioButtonVer2_0.Size = new System.Drawing.Size(55, 16);
			this.radioButtonVer2_0.TabIndex = 3;
			this.radioButtonVer2_0.TabStop = true;
			this.radioButtonVer2_0.Text = "Ver2.0";
			this.radioButtonVer2_0.UseVisualStyleBackColor = true;
			// 
			// radioButtonExVer1_0
			// 
			this.radioButtonExVer1_0.AutoSize = true;
			this.radioButtonExVer1_0.Location = new System.Drawing.Point(15, 40);
			this.radioButtonExVer1_0.Name = "radioButtonExVer1_0";
			this.radioButtonExVer1_0.Size = new System.Drawing.Size(72, 16);
			this.radioButtonExVer1_0.TabIndex = 2;
			this.radioButtonExVer1_0.TabStop = true;
			this.radioButtonExVer1_0.Text = "Ex Ver1.0";
			this.radioButtonExVer1_0.UseVisualStyleBackColor = true;
			// 
			// radioButtonExVer2_0
			// 
			this.radioButtonExVer2_0.AutoSize = true;
			this.radioButtonExVer2_0.Location = new System.Drawing.Point(138, 18);
			this.radioButtonExVer2_0.Name = "radioButtonExVer2_0";
			this.radioButtonExVer2_0.Size = new System.Drawing.Size(72, 16);
			this.radioButtonExVer2_0.TabIndex = 1;
			this.radioButtonExVer2_0.TabStop = true;
			this.radioButtonExVer2_0.Text = "Ex Ver2.0";
			this.radioButtonExVer2_0.UseVisualStyleBackColor = true;
			// 
			// radioButtonExVer2_1
			// 
			this.radioButtonExVer2_1.AutoSize = true;
			this.radioButtonExVer2_1.Location = new System.Drawing.Point(15, 18);
			this.radioButtonExVer2_1.Name = "radioButtonExVer2_1";
			this.radioButtonExVer2_1.Size = new System.Drawing.Size(72, 16);
			this.radioButtonExVer2_1.TabIndex = 0;
			this.radioButtonExVer2_1.TabStop = true;
			this.radioButtonExVer2_1.Text = "Ex Ver2.1";
			this.radioButtonExVer2_1.UseVisualStyleBackColor = true;
			// 
			// labelSetFile
			// 
			this.labelSetFile.AutoSize = true;
			this.labelSetFile.Location = new System.Drawing.Point(12, 128);
			this.labelSetFile.Name = "labelSetFile";
			this.labelSetFile.Size = new System.Drawing.Size(64, 12);
			this.labelSetFile.TabIndex = 1;
			this.labelSetFile.Text = "ｾｯﾄﾌｧｲﾙ(&I)";
			// 
			// textBoxSetFile
			// 
			this.textBoxSetFile.Location = new System.Drawing.Point(91, 125);
			this.textBoxSetFile.Name = "textBoxSetFile";
			this.textBoxSetFile.Size = new System.Drawing.Size(290, 19);
			this.textBoxSetFile.TabIndex = 2;
			// 
			// buttonRefSetFile
			// 
			this.buttonRefSetFile.Location = new System.Drawing.Point(387, 122);
			this.buttonRefSetFile.Name = "buttonRefSetFile";
			this.buttonRefSetFile.Size = new System.Drawing.Size(100, 24);
			this.buttonRefSetFile.TabIndex = 3;
			this.buttonRefSetFile.Text = "参照(&R)";
			this.buttonRefSetFile.UseVisualStyleBackColor = true;
			this.buttonRefSetFile.Click += new System.EventHandler(this.buttonRefSetFile_Click);
			// 
			// labelOpzFile
			// 
			this.labelOpzFile.AutoSize = true;
			this.labelOpzFile.Location = new System.Drawing.Point(12, 153);
			this.labelOpzFile.Name = "labelOpzFile";
			this.labelOpzFile.Size = new System.Drawing.Size(73, 12);
			this.labelOpzFile.TabIndex = 4;
			this.labelOpzFile.Text = "出力ﾌｧｲﾙ(&O)";
			// 
			// textBoxOpzFile
			// 
			this.textBoxOpzFile.Location = new System.Drawing.Point(91, 150);
			this.textBoxOpzFile.Name = "textBoxOpzFile";
			this.textBoxOpzFile.Size = new System.Drawing.Size(290, 19);
			this.textBoxOpzFile.TabIndex = 5;
			// 
			// buttonRefOpzFile
			// 
			this.buttonRefOpzFile.Location = new System.Drawing.Point(387, 147);
			this.buttonRefOpzFile.Name = "buttonRefOpzFile";
			this.buttonRefOpzFile.Size = new System.Drawing.Size(100, 24);
			this.buttonRefOpzFile.TabIndex = 6;
			this.buttonRefOpzFile.Text = "参照(&V)";
			this.buttonRefOpzFile.UseVisualStyleBackColor = true;
			this.buttonRefOpzFile.Click += new System.EventHandler(this.buttonRefOutputFile_Click);
			// 
			// buttonExec
			// 
			this.buttonExec.Location = new System.Drawing.Point(91, 184);
			this.buttonExec.Name = "buttonExec";
			this.buttonExec.Size = new System.Drawing.Size(100, 24);
			this.buttonExec.TabIndex = 7;
			this.buttonExec.Text = "実行(&C)";
			this.buttonExec.UseVisualStyleBackColor = true;
			this.buttonExec.Click += new System.EventHandler(this.buttonExec_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(197, 184);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(100, 24);
			this.buttonClose.TabIndex = 8;
			this.buttonClose.Text = "閉じる(&E)";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 12);
			this.label1.TabIndex = 9;
			this.label1.Text = "旧バージョンのセットファイルを変換します。";
			// 
			// FormExportMain
			// 
			this.AcceptButton = this.buttonExec;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(499, 220);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonExec);
			this.Controls.Add(this.buttonRefOpzFile);
			this.Controls.Add(this.textBoxOpzFile);
			this.Controls.Add(this.labelOpzFile);
			this.Controls.Add(this.buttonRefSetFile);
			this.Controls.Add(this.textBoxSetFile);
			this.Controls.Add(this.labelSetFile);
			this.Controls.Add(this.groupBoxVer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormExportMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "オペレートナビ セットファイル変換";
			this.Load += new System.EventHandler(this.FormExportMain_Load);
			this.groupBoxVer.ResumeLayout(false);
			this.groupBoxVer.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxVer;
		private System.Windows.Forms.RadioButton radioButtonExVer2_0;
		private System.Windows.Forms.RadioButton radioButtonExVer2_1;
		private System.Windows.Forms.RadioButton radioButtonVer2_0;
		private System.Windows.Forms.RadioButton radioButtonExVer1_0;
		private System.Windows.Forms.Label labelSetFile;
		private System.Windows.Forms.TextBox textBoxSetFile;
		private System.Windows.Forms.Button buttonRefSetFile;
		private System.Windows.Forms.Label labelOpzFile;
		private System.Windows.Forms.TextBox textBoxOpzFile;
		private System.Windows.Forms.Button buttonRefOpzFile;
		private System.Windows.Forms.Button buttonExec;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label label1;
	}
}
