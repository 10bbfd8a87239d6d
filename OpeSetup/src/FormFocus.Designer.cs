namespace OpeSetup
{
    partial class FormFocus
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
            this.checkBoxUseFocus = new System.Windows.Forms.CheckBox();
            this.groupBoxUseFocusEmpFunc = new System.Windows.Forms.GroupBox();
            this.numericUpDownVolume = new System.Windows.Forms.NumericUpDown();
            this.buttonColor = new System.Windows.Forms.Button();
            this.checkBoxLinkVoice = new System.Windows.Forms.CheckBox();
            this.checkBoxLinkHighlight = new System.Windows.Forms.CheckBox();
            this.checkBoxWndVoice = new System.Windows.Forms.CheckBox();
            this.checkBoxWndHighlight = new System.Windows.Forms.CheckBox();
            this.checkBoxMenuVoice = new System.Windows.Forms.CheckBox();
            this.checkBoxMenuHighlight = new System.Windows.Forms.CheckBox();
            this.labelNumVoiceVolume = new System.Windows.Forms.Label();
            this.labelVolume = new System.Windows.Forms.Label();
            this.labelColor = new System.Windows.Forms.Label();
            this.labelLink = new System.Windows.Forms.Label();
            this.labelWnd = new System.Windows.Forms.Label();
            this.labelMenu = new System.Windows.Forms.Label();
            this.groupBoxUseFocusEmpFunc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxUseFocus
            // 
            this.checkBoxUseFocus.AutoSize = true;
            this.checkBoxUseFocus.Location = new System.Drawing.Point(12, 12);
            this.checkBoxUseFocus.Name = "checkBoxUseFocus";
            this.checkBoxUseFocus.Size = new System.Drawing.Size(176, 16);
            this.checkBoxUseFocus.TabIndex = 0;
            this.checkBoxUseFocus.Text = "ﾌｫｰｶｽ強調機能を利用する(&U)";
            this.checkBoxUseFocus.UseVisualStyleBackColor = true;
            this.checkBoxUseFocus.CheckedChanged += new System.EventHandler(this.checkBoxUseFocus_CheckedChanged);
            this.checkBoxUseFocus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxUseFocus_KeyDown);
            // 
            // groupBoxUseFocusEmpFunc
            // 
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.numericUpDownVolume);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.buttonColor);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.checkBoxLinkVoice);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.checkBoxLinkHighlight);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.checkBoxWndVoice);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.checkBoxWndHighlight);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.checkBoxMenuVoice);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.checkBoxMenuHighlight);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.labelNumVoiceVolume);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.labelVolume);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.labelColor);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.labelLink);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.labelWnd);
            this.groupBoxUseFocusEmpFunc.Controls.Add(this.labelMenu);
            this.groupBoxUseFocusEmpFunc.Location = new System.Drawing.Point(12, 27);
            this.groupBoxUseFocusEmpFunc.Name = "groupBoxUseFocusEmpFunc";
            this.groupBoxUseFocusEmpFunc.Size = new System.Drawing.Size(296, 153);
            this.groupBoxUseFocusEmpFunc.TabIndex = 1;
            this.groupBoxUseFocusEmpFunc.TabStop = false;
            // 
            // numericUpDownVolume
            // 
            this.numericUpDownVolume.Location = new System.Drawing.Point(130, 120);
            this.numericUpDownVolume.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownVolume.Name = "numericUpDownVolume";
            this.numericUpDownVolume.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownVolume.TabIndex = 12;
            this.numericUpDownVolume.Enter += new System.EventHandler(this.numericUpDownVolume_Enter);
            this.numericUpDownVolume.ValueChanged += new System.EventHandler(this.numericUpDownVolume_ValueChanged);
            this.numericUpDownVolume.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownVolume_KeyDown);
            // 
            // buttonColor
            // 
            this.buttonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonColor.Location = new System.Drawing.Point(130, 87);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new System.Drawing.Size(100, 24);
            this.buttonColor.TabIndex = 10;
            this.buttonColor.UseVisualStyleBackColor = true;
            this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
            this.buttonColor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonColor_KeyDown);
            // 
            // checkBoxLinkVoice
            // 
            this.checkBoxLinkVoice.AutoSize = true;
            this.checkBoxLinkVoice.Location = new System.Drawing.Point(220, 62);
            this.checkBoxLinkVoice.Name = "checkBoxLinkVoice";
            this.checkBoxLinkVoice.Size = new System.Drawing.Size(64, 16);
            this.checkBoxLinkVoice.TabIndex = 8;
            this.checkBoxLinkVoice.Text = "音声(&A)";
            this.checkBoxLinkVoice.UseVisualStyleBackColor = true;
            this.checkBoxLinkVoice.CheckedChanged += new System.EventHandler(this.checkBoxLinkVoice_CheckedChanged);
            this.checkBoxLinkVoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxLinkVoice_KeyDown);
            // 
            // checkBoxLinkHighlight
            // 
            this.checkBoxLinkHighlight.AutoSize = true;
            this.checkBoxLinkHighlight.Location = new System.Drawing.Point(130, 62);
            this.checkBoxLinkHighlight.Name = "checkBoxLinkHighlight";
            this.checkBoxLinkHighlight.Size = new System.Drawing.Size(64, 16);
            this.checkBoxLinkHighlight.TabIndex = 7;
            this.checkBoxLinkHighlight.Text = "強調(&H)";
            this.checkBoxLinkHighlight.UseVisualStyleBackColor = true;
            this.checkBoxLinkHighlight.CheckedChanged += new System.EventHandler(this.checkBoxLinkHighlight_CheckedChanged);
            this.checkBoxLinkHighlight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxLinkHighlight_KeyDown);
            // 
            // checkBoxWndVoice
            // 
            this.checkBoxWndVoice.AutoSize = true;
            this.checkBoxWndVoice.Location = new System.Drawing.Point(220, 40);
            this.checkBoxWndVoice.Name = "checkBoxWndVoice";
            this.checkBoxWndVoice.Size = new System.Drawing.Size(64, 16);
            this.checkBoxWndVoice.TabIndex = 5;
            this.checkBoxWndVoice.Text = "音声(&N)";
            this.checkBoxWndVoice.UseVisualStyleBackColor = true;
            this.checkBoxWndVoice.CheckedChanged += new System.EventHandler(this.checkBoxWndVoice_CheckedChanged);
            this.checkBoxWndVoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxWndVoice_KeyDown);
            // 
            // checkBoxWndHighlight
            // 
            this.checkBoxWndHighlight.AutoSize = true;
            this.checkBoxWndHighlight.Location = new System.Drawing.Point(130, 40);
            this.checkBoxWndHighlight.Name = "checkBoxWndHighlight";
            this.checkBoxWndHighlight.Size = new System.Drawing.Size(59, 16);
            this.checkBoxWndHighlight.TabIndex = 4;
            this.checkBoxWndHighlight.Text = "強調(&I)";
            this.checkBoxWndHighlight.UseVisualStyleBackColor = true;
            this.checkBoxWndHighlight.CheckedChanged += new System.EventHandler(this.checkBoxWndHighlight_CheckedChanged);
            this.checkBoxWndHighlight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxWndHighlight_KeyDown);
            // 
            // checkBoxMenuVoice
            // 
            this.checkBoxMenuVoice.AutoSize = true;
            this.checkBoxMenuVoice.Location = new System.Drawing.Point(220, 18);
            this.checkBoxMenuVoice.Name = "checkBoxMenuVoice";
            this.checkBoxMenuVoice.Size = new System.Drawing.Size(63, 16);
            this.checkBoxMenuVoice.TabIndex = 2;
            this.checkBoxMenuVoice.Text = "音声(&S)";
            this.checkBoxMenuVoice.UseVisualStyleBackColor = true;
            this.checkBoxMenuVoice.CheckedChanged += new System.EventHandler(this.checkBoxMenuVoice_CheckedChanged);
            this.checkBoxMenuVoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxMenuVoice_KeyDown);
            // 
            // checkBoxMenuHighlight
            // 
            this.checkBoxMenuHighlight.AutoSize = true;
            this.checkBoxMenuHighlight.Location = new System.Drawing.Point(130, 18);
            this.checkBoxMenuHighlight.Name = "checkBoxMenuHighlight";
            this.checkBoxMenuHighlight.Size = new System.Drawing.Size(63, 16);
            this.checkBoxMenuHighlight.TabIndex = 1;
            this.checkBoxMenuHighlight.Text = "強調(&E)";
            this.checkBoxMenuHighlight.UseVisualStyleBackColor = true;
            this.checkBoxMenuHighlight.CheckedChanged += new System.EventHandler(this.checkBoxMenuHighlight_CheckedChanged);
            this.checkBoxMenuHighlight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxMenuHighlight_KeyDown);
            // 
            // labelNumVoiceVolume
            // 
            this.labelNumVoiceVolume.AutoSize = true;
            this.labelNumVoiceVolume.Location = new System.Drawing.Point(216, 122);
            this.labelNumVoiceVolume.Name = "labelNumVoiceVolume";
            this.labelNumVoiceVolume.Size = new System.Drawing.Size(43, 12);
            this.labelNumVoiceVolume.TabIndex = 13;
            this.labelNumVoiceVolume.Text = "[0～10]";
            // 
            // labelVolume
            // 
            this.labelVolume.AutoSize = true;
            this.labelVolume.Location = new System.Drawing.Point(15, 122);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(83, 12);
            this.labelVolume.TabIndex = 11;
            this.labelVolume.Text = "音声の音量(&L)：";
            // 
            // labelColor
            // 
            this.labelColor.AutoSize = true;
            this.labelColor.Location = new System.Drawing.Point(15, 93);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(63, 12);
            this.labelColor.TabIndex = 9;
            this.labelColor.Text = "強調色(&C)：";
            // 
            // labelLink
            // 
            this.labelLink.AutoSize = true;
            this.labelLink.Location = new System.Drawing.Point(15, 63);
            this.labelLink.Name = "labelLink";
            this.labelLink.Size = new System.Drawing.Size(76, 12);
            this.labelLink.TabIndex = 6;
            this.labelLink.Text = "IEﾘﾝｸﾌｫｰｶｽ：";
            // 
            // labelWnd
            // 
            this.labelWnd.AutoSize = true;
            this.labelWnd.Location = new System.Drawing.Point(15, 41);
            this.labelWnd.Name = "labelWnd";
            this.labelWnd.Size = new System.Drawing.Size(84, 12);
            this.labelWnd.TabIndex = 3;
            this.labelWnd.Text = "ｳｨﾝﾄﾞｳﾌｫｰｶｽ：";
            // 
            // labelMenu
            // 
            this.labelMenu.AutoSize = true;
            this.labelMenu.Location = new System.Drawing.Point(15, 19);
            this.labelMenu.Name = "labelMenu";
            this.labelMenu.Size = new System.Drawing.Size(74, 12);
            this.labelMenu.TabIndex = 0;
            this.labelMenu.Text = "ﾒﾆｭｰﾌｫｰｶｽ：";
            // 
            // FormFocus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(323, 193);
            this.Controls.Add(this.groupBoxUseFocusEmpFunc);
            this.Controls.Add(this.checkBoxUseFocus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFocus";
            this.Text = "FormSetForcus";
            this.Load += new System.EventHandler(this.FormFocus_Load);
            this.groupBoxUseFocusEmpFunc.ResumeLayout(false);
            this.groupBoxUseFocusEmpFunc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBoxUseFocus;
        private System.Windows.Forms.GroupBox groupBoxUseFocusEmpFunc;
        private System.Windows.Forms.NumericUpDown numericUpDownVolume;
        private System.Windows.Forms.Button buttonColor;
        private System.Windows.Forms.CheckBox checkBoxLinkVoice;
        private System.Windows.Forms.CheckBox checkBoxLinkHighlight;
        private System.Windows.Forms.CheckBox checkBoxWndVoice;
        private System.Windows.Forms.CheckBox checkBoxWndHighlight;
        private System.Windows.Forms.CheckBox checkBoxMenuVoice;
        private System.Windows.Forms.CheckBox checkBoxMenuHighlight;
        private System.Windows.Forms.Label labelNumVoiceVolume;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.Label labelLink;
        private System.Windows.Forms.Label labelWnd;
        private System.Windows.Forms.Label labelMenu;
    }
}
