namespace OpeSetKb
{
    partial class FormMakeNewKb
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMakeNewKb));
            this.labelInputNewKbKeyNum = new System.Windows.Forms.Label();
            this.labelKeyNum = new System.Windows.Forms.Label();
            this.LabelKeyNumX = new System.Windows.Forms.Label();
            this.numericUpDownKeyNumY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownKeyNumX = new System.Windows.Forms.NumericUpDown();
            this.labelKeyNumY = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyNumY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyNumX)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInputNewKbKeyNum
            // 
            this.labelInputNewKbKeyNum.AutoSize = true;
            this.labelInputNewKbKeyNum.Location = new System.Drawing.Point(12, 9);
            this.labelInputNewKbKeyNum.Name = "labelInputNewKbKeyNum";
            this.labelInputNewKbKeyNum.Size = new System.Drawing.Size(217, 12);
            this.labelInputNewKbKeyNum.TabIndex = 0;
            this.labelInputNewKbKeyNum.Text = "新しいｷｰﾎﾞｰﾄﾞのｷｰの数を入力して下さい。";
            // 
            // labelKeyNum
            // 
            this.labelKeyNum.AutoSize = true;
            this.labelKeyNum.Location = new System.Drawing.Point(12, 34);
            this.labelKeyNum.Name = "labelKeyNum";
            this.labelKeyNum.Size = new System.Drawing.Size(49, 12);
            this.labelKeyNum.TabIndex = 1;
            this.labelKeyNum.Text = "ｷｰの数：";
            // 
            // LabelKeyNumX
            // 
            this.LabelKeyNumX.AutoSize = true;
            this.LabelKeyNumX.Location = new System.Drawing.Point(81, 34);
            this.LabelKeyNumX.Name = "LabelKeyNumX";
            this.LabelKeyNumX.Size = new System.Drawing.Size(38, 12);
            this.LabelKeyNumX.TabIndex = 2;
            this.LabelKeyNumX.Text = "縦(&Y)：";
            // 
            // numericUpDownKeyNumY
            // 
            this.numericUpDownKeyNumY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numericUpDownKeyNumY.Location = new System.Drawing.Point(125, 32);
            this.numericUpDownKeyNumY.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.numericUpDownKeyNumY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownKeyNumY.Name = "numericUpDownKeyNumY";
            this.numericUpDownKeyNumY.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownKeyNumY.TabIndex = 3;
            this.numericUpDownKeyNumY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownKeyNumY.Leave += new System.EventHandler(this.numericUpDownKeyNumY_Leave);
            // 
            // numericUpDownKeyNumX
            // 
            this.numericUpDownKeyNumX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numericUpDownKeyNumX.Location = new System.Drawing.Point(268, 32);
            this.numericUpDownKeyNumX.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDownKeyNumX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownKeyNumX.Name = "numericUpDownKeyNumX";
            this.numericUpDownKeyNumX.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownKeyNumX.TabIndex = 5;
            this.numericUpDownKeyNumX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownKeyNumX.Leave += new System.EventHandler(this.numericUpDownKeyNumX_Leave);
            // 
            // labelKeyNumY
            // 
            this.labelKeyNumY.AutoSize = true;
            this.labelKeyNumY.Location = new System.Drawing.Point(224, 34);
            this.labelKeyNumY.Name = "labelKeyNumY";
            this.labelKeyNumY.Size = new System.Drawing.Size(38, 12);
            this.labelKeyNumY.TabIndex = 4;
            this.labelKeyNumY.Text = "横(&X)：";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(125, 85);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(232, 85);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormMakeNewKb
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 121);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericUpDownKeyNumX);
            this.Controls.Add(this.labelKeyNumY);
            this.Controls.Add(this.numericUpDownKeyNumY);
            this.Controls.Add(this.LabelKeyNumX);
            this.Controls.Add(this.labelKeyNum);
            this.Controls.Add(this.labelInputNewKbKeyNum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMakeNewKb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ新規作成 - ｷｰﾎﾞｰﾄﾞ編集";
            this.Load += new System.EventHandler(this.FormMakeNewKb_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyNumY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyNumX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelInputNewKbKeyNum;
        private System.Windows.Forms.Label labelKeyNum;
        private System.Windows.Forms.Label LabelKeyNumX;
        private System.Windows.Forms.NumericUpDown numericUpDownKeyNumY;
        private System.Windows.Forms.NumericUpDown numericUpDownKeyNumX;
        private System.Windows.Forms.Label labelKeyNumY;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
