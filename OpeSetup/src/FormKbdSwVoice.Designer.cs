namespace OpeSetup
{
    public partial class FormKbdSwVoice 
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxKbd = new System.Windows.Forms.CheckBox();
            this.checkBoxSw = new System.Windows.Forms.CheckBox();
            this.groupBoxSetOnScrnkbd = new System.Windows.Forms.GroupBox();
            this.numericUpDownSelectVolume = new System.Windows.Forms.NumericUpDown();
            this.comboBoxSelectReadAfterMove = new System.Windows.Forms.ComboBox();
            this.comboBoxSelectKeyScan = new System.Windows.Forms.ComboBox();
            this.comboBoxSelectGrpScan = new System.Windows.Forms.ComboBox();
            this.labelUnitSelectVolume = new System.Windows.Forms.Label();
            this.labelSelectVolume = new System.Windows.Forms.Label();
            this.labelSelectAfterMove = new System.Windows.Forms.Label();
            this.labelSelectKeyScan = new System.Windows.Forms.Label();
            this.labelSelectGrpScan = new System.Windows.Forms.Label();
            this.labelSelect = new System.Windows.Forms.Label();
            this.numericUpDownMoveVolume = new System.Windows.Forms.NumericUpDown();
            this.comboBoxMoveReadAfterMove = new System.Windows.Forms.ComboBox();
            this.comboBoxMoveKeyScan = new System.Windows.Forms.ComboBox();
            this.comboBoxMoveGrpScan = new System.Windows.Forms.ComboBox();
            this.labelUnitMoveVolume = new System.Windows.Forms.Label();
            this.labelMoveVolume = new System.Windows.Forms.Label();
            this.labelMoveReadAfterMove = new System.Windows.Forms.Label();
            this.labelMoveKeyScan = new System.Windows.Forms.Label();
            this.labelMoveGrpScan = new System.Windows.Forms.Label();
            this.labelMove = new System.Windows.Forms.Label();
            this.groupBoxSwOutputEffSound = new System.Windows.Forms.GroupBox();
            this.numericUpDownSwVolume = new System.Windows.Forms.NumericUpDown();
            this.labelSwVolume = new System.Windows.Forms.Label();
            this.labelUnitSwVolume = new System.Windows.Forms.Label();
            this.groupBoxSetOnScrnkbd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelectVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveVolume)).BeginInit();
            this.groupBoxSwOutputEffSound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxKbd
            // 
            this.checkBoxKbd.AutoSize = true;
            this.checkBoxKbd.Location = new System.Drawing.Point(12, 12);
            this.checkBoxKbd.Name = "checkBoxKbd";
            this.checkBoxKbd.Size = new System.Drawing.Size(203, 16);
            this.checkBoxKbd.TabIndex = 0;
            this.checkBoxKbd.Text = "ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞ操作時の設定(&S)";
            this.checkBoxKbd.UseVisualStyleBackColor = true;
            this.checkBoxKbd.CheckedChanged += new System.EventHandler(this.checkBoxKbd_CheckedChanged);
            this.checkBoxKbd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxKbd_KeyDown);
            // 
            // checkBoxSw
            // 
            this.checkBoxSw.AutoSize = true;
            this.checkBoxSw.Location = new System.Drawing.Point(12, 332);
            this.checkBoxSw.Name = "checkBoxSw";
            this.checkBoxSw.Size = new System.Drawing.Size(201, 16);
            this.checkBoxSw.TabIndex = 2;
            this.checkBoxSw.Text = "ｽｲｯﾁ操作時の効果音を出力する(&E)";
            this.checkBoxSw.UseVisualStyleBackColor = true;
            this.checkBoxSw.CheckedChanged += new System.EventHandler(this.checkBoxSw_CheckedChanged);
            this.checkBoxSw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxSw_KeyDown);
            // 
            // groupBoxSetOnScrnkbd
            // 
            this.groupBoxSetOnScrnkbd.Controls.Add(this.numericUpDownSelectVolume);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.comboBoxSelectReadAfterMove);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.comboBoxSelectKeyScan);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.comboBoxSelectGrpScan);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelUnitSelectVolume);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelSelectVolume);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelSelectAfterMove);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelSelectKeyScan);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelSelectGrpScan);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelSelect);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.numericUpDownMoveVolume);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.comboBoxMoveReadAfterMove);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.comboBoxMoveKeyScan);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.comboBoxMoveGrpScan);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelUnitMoveVolume);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelMoveVolume);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelMoveReadAfterMove);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelMoveKeyScan);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelMoveGrpScan);
            this.groupBoxSetOnScrnkbd.Controls.Add(this.labelMove);
            this.groupBoxSetOnScrnkbd.Location = new System.Drawing.Point(12, 27);
            this.groupBoxSetOnScrnkbd.Name = "groupBoxSetOnScrnkbd";
            this.groupBoxSetOnScrnkbd.Size = new System.Drawing.Size(346, 290);
            this.groupBoxSetOnScrnkbd.TabIndex = 1;
            this.groupBoxSetOnScrnkbd.TabStop = false;
            // 
            // numericUpDownSelectVolume
            // 
            this.numericUpDownSelectVolume.Location = new System.Drawing.Point(170, 259);
            this.numericUpDownSelectVolume.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSelectVolume.Name = "numericUpDownSelectVolume";
            this.numericUpDownSelectVolume.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownSelectVolume.TabIndex = 18;
            this.numericUpDownSelectVolume.Enter += new System.EventHandler(this.numericUpDownSelectVolume_Enter);
            this.numericUpDownSelectVolume.ValueChanged += new System.EventHandler(this.numericUpDownSelectVolume_ValueChanged);
            this.numericUpDownSelectVolume.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSelectVolume_KeyDown);
            // 
            // comboBoxSelectReadAfterMove
            // 
            this.comboBoxSelectReadAfterMove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectReadAfterMove.FormattingEnabled = true;
            this.comboBoxSelectReadAfterMove.Location = new System.Drawing.Point(170, 233);
            this.comboBoxSelectReadAfterMove.Name = "comboBoxSelectReadAfterMove";
            this.comboBoxSelectReadAfterMove.Size = new System.Drawing.Size(160, 20);
            this.comboBoxSelectReadAfterMove.TabIndex = 16;
            this.comboBoxSelectReadAfterMove.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectReadAfterMove_SelectedIndexChanged);
            this.comboBoxSelectReadAfterMove.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxSelectReadAfterMove_KeyDown);
            // 
            // comboBoxSelectKeyScan
            // 
            this.comboBoxSelectKeyScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectKeyScan.FormattingEnabled = true;
            this.comboBoxSelectKeyScan.Location = new System.Drawing.Point(170, 207);
            this.comboBoxSelectKeyScan.Name = "comboBoxSelectKeyScan";
            this.comboBoxSelectKeyScan.Size = new System.Drawing.Size(160, 20);
            this.comboBoxSelectKeyScan.TabIndex = 14;
            this.comboBoxSelectKeyScan.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectKeyScan_SelectedIndexChanged);
            this.comboBoxSelectKeyScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxSelectKeyScan_KeyDown);
            // 
            // comboBoxSelectGrpScan
            // 
            this.comboBoxSelectGrpScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectGrpScan.FormattingEnabled = true;
            this.comboBoxSelectGrpScan.Location = new System.Drawing.Point(170, 181);
            this.comboBoxSelectGrpScan.Name = "comboBoxSelectGrpScan";
            this.comboBoxSelectGrpScan.Size = new System.Drawing.Size(160, 20);
            this.comboBoxSelectGrpScan.TabIndex = 12;
            this.comboBoxSelectGrpScan.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectGrpScan_SelectedIndexChanged);
            this.comboBoxSelectGrpScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxSelectGrpScan_KeyDown);
            // 
            // labelUnitSelectVolume
            // 
            this.labelUnitSelectVolume.AutoSize = true;
            this.labelUnitSelectVolume.Location = new System.Drawing.Point(256, 261);
            this.labelUnitSelectVolume.Name = "labelUnitSelectVolume";
            this.labelUnitSelectVolume.Size = new System.Drawing.Size(43, 12);
            this.labelUnitSelectVolume.TabIndex = 19;
            this.labelUnitSelectVolume.Text = "[0～10]";
            // 
            // labelSelectVolume
            // 
            this.labelSelectVolume.AutoSize = true;
            this.labelSelectVolume.Location = new System.Drawing.Point(24, 261);
            this.labelSelectVolume.Name = "labelSelectVolume";
            this.labelSelectVolume.Size = new System.Drawing.Size(87, 12);
            this.labelSelectVolume.TabIndex = 17;
            this.labelSelectVolume.Text = "効果音音量(&U)：";
            // 
            // labelSelectAfterMove
            // 
            this.labelSelectAfterMove.AutoSize = true;
            this.labelSelectAfterMove.Location = new System.Drawing.Point(24, 236);
            this.labelSelectAfterMove.Name = "labelSelectAfterMove";
            this.labelSelectAfterMove.Size = new System.Drawing.Size(131, 12);
            this.labelSelectAfterMove.TabIndex = 15;
            this.labelSelectAfterMove.Text = "読み上げ完了後移動(&X)：";
            // 
            // labelSelectKeyScan
            // 
            this.labelSelectKeyScan.AutoSize = true;
            this.labelSelectKeyScan.Location = new System.Drawing.Point(24, 210);
            this.labelSelectKeyScan.Name = "labelSelectKeyScan";
            this.labelSelectKeyScan.Size = new System.Drawing.Size(71, 12);
            this.labelSelectKeyScan.TabIndex = 13;
            this.labelSelectKeyScan.Text = "ｷｰｽｷｬﾝ(&Y)：";
            // 
            // labelSelectGrpScan
            // 
            this.labelSelectGrpScan.AutoSize = true;
            this.labelSelectGrpScan.Location = new System.Drawing.Point(24, 184);
            this.labelSelectGrpScan.Name = "labelSelectGrpScan";
            this.labelSelectGrpScan.Size = new System.Drawing.Size(91, 12);
            this.labelSelectGrpScan.TabIndex = 11;
            this.labelSelectGrpScan.Text = "ｸﾞﾙｰﾌﾟｽｷｬﾝ(&R)：";
            // 
            // labelSelect
            // 
            this.labelSelect.AutoSize = true;
            this.labelSelect.Location = new System.Drawing.Point(15, 157);
            this.labelSelect.Name = "labelSelect";
            this.labelSelect.Size = new System.Drawing.Size(49, 12);
            this.labelSelect.TabIndex = 10;
            this.labelSelect.Text = "[選択時]";
            // 
            // numericUpDownMoveVolume
            // 
            this.numericUpDownMoveVolume.Location = new System.Drawing.Point(170, 126);
            this.numericUpDownMoveVolume.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownMoveVolume.Name = "numericUpDownMoveVolume";
            this.numericUpDownMoveVolume.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownMoveVolume.TabIndex = 8;
            this.numericUpDownMoveVolume.Enter += new System.EventHandler(this.numericUpDownMoveVolume_Enter);
            this.numericUpDownMoveVolume.ValueChanged += new System.EventHandler(this.numericUpDownMoveVolume_ValueChanged);
            this.numericUpDownMoveVolume.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownMoveVolume_KeyDown);
            // 
            // comboBoxMoveReadAfterMove
            // 
            this.comboBoxMoveReadAfterMove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMoveReadAfterMove.FormattingEnabled = true;
            this.comboBoxMoveReadAfterMove.Location = new System.Drawing.Point(170, 100);
            this.comboBoxMoveReadAfterMove.Name = "comboBoxMoveReadAfterMove";
            this.comboBoxMoveReadAfterMove.Size = new System.Drawing.Size(160, 20);
            this.comboBoxMoveReadAfterMove.TabIndex = 6;
            this.comboBoxMoveReadAfterMove.SelectedIndexChanged += new System.EventHandler(this.comboBoxMoveReadAfterMove_SelectedIndexChanged);
            this.comboBoxMoveReadAfterMove.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxMoveReadAfterMove_KeyDown);
            // 
            // comboBoxMoveKeyScan
            // 
            this.comboBoxMoveKeyScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMoveKeyScan.FormattingEnabled = true;
            this.comboBoxMoveKeyScan.Location = new System.Drawing.Point(170, 74);
            this.comboBoxMoveKeyScan.Name = "comboBoxMoveKeyScan";
            this.comboBoxMoveKeyScan.Size = new System.Drawing.Size(160, 20);
            this.comboBoxMoveKeyScan.TabIndex = 4;
            this.comboBoxMoveKeyScan.SelectedIndexChanged += new System.EventHandler(this.comboBoxMoveKeyScan_SelectedIndexChanged);
            this.comboBoxMoveKeyScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxMoveKeyScan_KeyDown);
            // 
            // comboBoxMoveGrpScan
            // 
            this.comboBoxMoveGrpScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMoveGrpScan.FormattingEnabled = true;
            this.comboBoxMoveGrpScan.Location = new System.Drawing.Point(170, 48);
            this.comboBoxMoveGrpScan.Name = "comboBoxMoveGrpScan";
            this.comboBoxMoveGrpScan.Size = new System.Drawing.Size(160, 20);
            this.comboBoxMoveGrpScan.TabIndex = 2;
            this.comboBoxMoveGrpScan.SelectedIndexChanged += new System.EventHandler(this.comboBoxMoveGrpScan_SelectedIndexChanged);
            this.comboBoxMoveGrpScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxMoveGrpScan_KeyDown);
            // 
            // labelUnitMoveVolume
            // 
            this.labelUnitMoveVolume.AutoSize = true;
            this.labelUnitMoveVolume.Location = new System.Drawing.Point(256, 128);
            this.labelUnitMoveVolume.Name = "labelUnitMoveVolume";
            this.labelUnitMoveVolume.Size = new System.Drawing.Size(43, 12);
            this.labelUnitMoveVolume.TabIndex = 9;
            this.labelUnitMoveVolume.Text = "[0～10]";
            // 
            // labelMoveVolume
            // 
            this.labelMoveVolume.AutoSize = true;
            this.labelMoveVolume.Location = new System.Drawing.Point(24, 128);
            this.labelMoveVolume.Name = "labelMoveVolume";
            this.labelMoveVolume.Size = new System.Drawing.Size(85, 12);
            this.labelMoveVolume.TabIndex = 7;
            this.labelMoveVolume.Text = "効果音音量(&L)：";
            // 
            // labelMoveReadAfterMove
            // 
            this.labelMoveReadAfterMove.AutoSize = true;
            this.labelMoveReadAfterMove.Location = new System.Drawing.Point(24, 103);
            this.labelMoveReadAfterMove.Name = "labelMoveReadAfterMove";
            this.labelMoveReadAfterMove.Size = new System.Drawing.Size(133, 12);
            this.labelMoveReadAfterMove.TabIndex = 5;
            this.labelMoveReadAfterMove.Text = "読み上げ完了後移動(&M)：";
            // 
            // labelMoveKeyScan
            // 
            this.labelMoveKeyScan.AutoSize = true;
            this.labelMoveKeyScan.Location = new System.Drawing.Point(24, 77);
            this.labelMoveKeyScan.Name = "labelMoveKeyScan";
            this.labelMoveKeyScan.Size = new System.Drawing.Size(71, 12);
            this.labelMoveKeyScan.TabIndex = 3;
            this.labelMoveKeyScan.Text = "ｷｰｽｷｬﾝ(&K)：";
            // 
            // labelMoveGrpScan
            // 
            this.labelMoveGrpScan.AutoSize = true;
            this.labelMoveGrpScan.Location = new System.Drawing.Point(24, 51);
            this.labelMoveGrpScan.Name = "labelMoveGrpScan";
            this.labelMoveGrpScan.Size = new System.Drawing.Size(91, 12);
            this.labelMoveGrpScan.TabIndex = 1;
            this.labelMoveGrpScan.Text = "ｸﾞﾙｰﾌﾟｽｷｬﾝ(&G)：";
            // 
            // labelMove
            // 
            this.labelMove.AutoSize = true;
            this.labelMove.Location = new System.Drawing.Point(15, 24);
            this.labelMove.Name = "labelMove";
            this.labelMove.Size = new System.Drawing.Size(49, 12);
            this.labelMove.TabIndex = 0;
            this.labelMove.Text = "[移動時]";
            // 
            // groupBoxSwOutputEffSound
            // 
            this.groupBoxSwOutputEffSound.Controls.Add(this.numericUpDownSwVolume);
            this.groupBoxSwOutputEffSound.Controls.Add(this.labelSwVolume);
            this.groupBoxSwOutputEffSound.Controls.Add(this.labelUnitSwVolume);
            this.groupBoxSwOutputEffSound.Location = new System.Drawing.Point(12, 347);
            this.groupBoxSwOutputEffSound.Name = "groupBoxSwOutputEffSound";
            this.groupBoxSwOutputEffSound.Size = new System.Drawing.Size(346, 60);
            this.groupBoxSwOutputEffSound.TabIndex = 3;
            this.groupBoxSwOutputEffSound.TabStop = false;
            // 
            // numericUpDownSwVolume
            // 
            this.numericUpDownSwVolume.Location = new System.Drawing.Point(170, 27);
            this.numericUpDownSwVolume.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSwVolume.Name = "numericUpDownSwVolume";
            this.numericUpDownSwVolume.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownSwVolume.TabIndex = 1;
            this.numericUpDownSwVolume.Enter += new System.EventHandler(this.numericUpDownSwVolume_Enter);
            this.numericUpDownSwVolume.ValueChanged += new System.EventHandler(this.numericUpDownSwVolume_ValueChanged);
            this.numericUpDownSwVolume.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSwVolume_KeyDown);
            // 
            // labelSwVolume
            // 
            this.labelSwVolume.AutoSize = true;
            this.labelSwVolume.Location = new System.Drawing.Point(24, 29);
            this.labelSwVolume.Name = "labelSwVolume";
            this.labelSwVolume.Size = new System.Drawing.Size(86, 12);
            this.labelSwVolume.TabIndex = 0;
            this.labelSwVolume.Text = "効果音音量(&P)：";
            // 
            // labelUnitSwVolume
            // 
            this.labelUnitSwVolume.AutoSize = true;
            this.labelUnitSwVolume.Location = new System.Drawing.Point(256, 29);
            this.labelUnitSwVolume.Name = "labelUnitSwVolume";
            this.labelUnitSwVolume.Size = new System.Drawing.Size(43, 12);
            this.labelUnitSwVolume.TabIndex = 2;
            this.labelUnitSwVolume.Text = "[0～10]";
            // 
            // FormKbdSwVoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(375, 420);
            this.Controls.Add(this.groupBoxSwOutputEffSound);
            this.Controls.Add(this.groupBoxSetOnScrnkbd);
            this.Controls.Add(this.checkBoxSw);
            this.Controls.Add(this.checkBoxKbd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormKbdSwVoice";
            this.Text = "FormScanAction";
            this.Load += new System.EventHandler(this.FormKbdSwVoice_Load);
            this.groupBoxSetOnScrnkbd.ResumeLayout(false);
            this.groupBoxSetOnScrnkbd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSelectVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMoveVolume)).EndInit();
            this.groupBoxSwOutputEffSound.ResumeLayout(false);
            this.groupBoxSwOutputEffSound.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxKbd;
        private System.Windows.Forms.CheckBox checkBoxSw;
        private System.Windows.Forms.GroupBox groupBoxSetOnScrnkbd;
        private System.Windows.Forms.NumericUpDown numericUpDownSelectVolume;
        private System.Windows.Forms.ComboBox comboBoxSelectReadAfterMove;
        private System.Windows.Forms.ComboBox comboBoxSelectKeyScan;
        private System.Windows.Forms.ComboBox comboBoxSelectGrpScan;
        private System.Windows.Forms.Label labelUnitSelectVolume;
        private System.Windows.Forms.Label labelSelectVolume;
        private System.Windows.Forms.Label labelSelectAfterMove;
        private System.Windows.Forms.Label labelSelectKeyScan;
        private System.Windows.Forms.Label labelSelectGrpScan;
        private System.Windows.Forms.Label labelSelect;
        private System.Windows.Forms.NumericUpDown numericUpDownMoveVolume;
        private System.Windows.Forms.ComboBox comboBoxMoveReadAfterMove;
        private System.Windows.Forms.ComboBox comboBoxMoveKeyScan;
        private System.Windows.Forms.ComboBox comboBoxMoveGrpScan;
        private System.Windows.Forms.Label labelUnitMoveVolume;
        private System.Windows.Forms.Label labelMoveVolume;
        private System.Windows.Forms.Label labelMoveReadAfterMove;
        private System.Windows.Forms.Label labelMoveKeyScan;
        private System.Windows.Forms.Label labelMoveGrpScan;
        private System.Windows.Forms.Label labelMove;
        private System.Windows.Forms.GroupBox groupBoxSwOutputEffSound;
        private System.Windows.Forms.NumericUpDown numericUpDownSwVolume;
        private System.Windows.Forms.Label labelSwVolume;
        private System.Windows.Forms.Label labelUnitSwVolume;
    }
}
