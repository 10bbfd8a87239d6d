namespace OpeLib
{
    partial class FormJumpPos
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormJumpPos));
            this.labelBasePos = new System.Windows.Forms.Label();
            this.comboBoxBasePos = new System.Windows.Forms.ComboBox();
            this.labelX = new System.Windows.Forms.Label();
            this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
            this.labelUnitY = new System.Windows.Forms.Label();
            this.labelUnitX = new System.Windows.Forms.Label();
            this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
            this.labelY = new System.Windows.Forms.Label();
            this.buttonSetMouse = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
            this.SuspendLayout();
            // 
            // labelBasePos
            // 
            this.labelBasePos.AutoSize = true;
            this.labelBasePos.Location = new System.Drawing.Point(12, 15);
            this.labelBasePos.Name = "labelBasePos";
            this.labelBasePos.Size = new System.Drawing.Size(75, 12);
            this.labelBasePos.TabIndex = 0;
            this.labelBasePos.Text = "基準位置(&B)：";
            // 
            // comboBoxBasePos
            // 
            this.comboBoxBasePos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBasePos.FormattingEnabled = true;
            this.comboBoxBasePos.Location = new System.Drawing.Point(93, 12);
            this.comboBoxBasePos.Name = "comboBoxBasePos";
            this.comboBoxBasePos.Size = new System.Drawing.Size(280, 20);
            this.comboBoxBasePos.TabIndex = 1;
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(21, 49);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(39, 12);
            this.labelX.TabIndex = 2;
            this.labelX.Text = "横(&H)：";
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.Location = new System.Drawing.Point(66, 47);
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownX.TabIndex = 3;
            this.numericUpDownX.Enter += new System.EventHandler(this.numericUpDownX_Enter);
            // 
            // labelUnitY
            // 
            this.labelUnitY.AutoSize = true;
            this.labelUnitY.Location = new System.Drawing.Point(325, 49);
            this.labelUnitY.Name = "labelUnitY";
            this.labelUnitY.Size = new System.Drawing.Size(26, 12);
            this.labelUnitY.TabIndex = 7;
            this.labelUnitY.Text = "ﾄﾞｯﾄ";
            // 
            // labelUnitX
            // 
            this.labelUnitX.AutoSize = true;
            this.labelUnitX.Location = new System.Drawing.Point(152, 49);
            this.labelUnitX.Name = "labelUnitX";
            this.labelUnitX.Size = new System.Drawing.Size(26, 12);
            this.labelUnitX.TabIndex = 4;
            this.labelUnitX.Text = "ﾄﾞｯﾄ";
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.Location = new System.Drawing.Point(239, 47);
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownY.TabIndex = 6;
            this.numericUpDownY.Enter += new System.EventHandler(this.numericUpDownY_Enter);
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(194, 49);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(39, 12);
            this.labelY.TabIndex = 5;
            this.labelY.Text = "縦(&V)：";
            // 
            // buttonSetMouse
            // 
            this.buttonSetMouse.Location = new System.Drawing.Point(23, 87);
            this.buttonSetMouse.Name = "buttonSetMouse";
            this.buttonSetMouse.Size = new System.Drawing.Size(100, 24);
            this.buttonSetMouse.TabIndex = 8;
            this.buttonSetMouse.Text = "ﾏｳｽで設定(&M)";
            this.buttonSetMouse.UseVisualStyleBackColor = true;
            this.buttonSetMouse.Click += new System.EventHandler(this.buttonSetMouse_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(167, 87);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(273, 87);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormJumpPos
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(385, 123);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonSetMouse);
            this.Controls.Add(this.labelUnitX);
            this.Controls.Add(this.numericUpDownY);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelUnitY);
            this.Controls.Add(this.numericUpDownX);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.comboBoxBasePos);
            this.Controls.Add(this.labelBasePos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormJumpPos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ｼﾞｬﾝﾌﾟ位置設定 - ｽｲｯﾁ機能設定";
            this.Load += new System.EventHandler(this.FormJumpPos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelBasePos;
        private System.Windows.Forms.ComboBox comboBoxBasePos;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.NumericUpDown numericUpDownX;
        private System.Windows.Forms.Label labelUnitY;
        private System.Windows.Forms.Label labelUnitX;
        private System.Windows.Forms.NumericUpDown numericUpDownY;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Button buttonSetMouse;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
