namespace OpeSetSw
{
    partial class FormMix
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMix));
            this.textBoxSound = new System.Windows.Forms.TextBox();
            this.textBoxString = new System.Windows.Forms.TextBox();
            this.labelUnitPause = new System.Windows.Forms.Label();
            this.numericUpDownPause = new System.Windows.Forms.NumericUpDown();
            this.radioButtonKey = new System.Windows.Forms.RadioButton();
            this.buttonRefSound = new System.Windows.Forms.Button();
            this.buttonKeyInput = new System.Windows.Forms.Button();
            this.buttonKeyOperate = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonMouseOperate = new System.Windows.Forms.Button();
            this.radioButtonMouse = new System.Windows.Forms.RadioButton();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonUndo = new System.Windows.Forms.Button();
            this.buttonRepeat = new System.Windows.Forms.Button();
            this.listBoxExMixEvent = new OpeCtrlLib.ListBoxEx();
            this.labelMixEvent = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.groupBoxSelectEvent = new System.Windows.Forms.GroupBox();
            this.panelType = new System.Windows.Forms.Panel();
            this.radioButtonPause = new System.Windows.Forms.RadioButton();
            this.radioButtonString = new System.Windows.Forms.RadioButton();
            this.radioButtonSound = new System.Windows.Forms.RadioButton();
            this.buttonInsert = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).BeginInit();
            this.groupBoxSelectEvent.SuspendLayout();
            this.panelType.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxSound
            // 
            this.textBoxSound.Location = new System.Drawing.Point(113, 86);
            this.textBoxSound.Name = "textBoxSound";
            this.textBoxSound.Size = new System.Drawing.Size(250, 19);
            this.textBoxSound.TabIndex = 4;
            this.textBoxSound.Enter += new System.EventHandler(this.textBoxSound_Enter);
            this.textBoxSound.ImeModeChanged += new System.EventHandler(this.textBoxSound_ImeModeChanged);
            // 
            // textBoxString
            // 
            this.textBoxString.Location = new System.Drawing.Point(113, 56);
            this.textBoxString.Name = "textBoxString";
            this.textBoxString.Size = new System.Drawing.Size(250, 19);
            this.textBoxString.TabIndex = 3;
            this.textBoxString.Enter += new System.EventHandler(this.textBoxString_Enter);
            this.textBoxString.ImeModeChanged += new System.EventHandler(this.textBoxString_ImeModeChanged);
            // 
            // labelUnitPause
            // 
            this.labelUnitPause.AutoSize = true;
            this.labelUnitPause.Location = new System.Drawing.Point(199, 29);
            this.labelUnitPause.Name = "labelUnitPause";
            this.labelUnitPause.Size = new System.Drawing.Size(71, 12);
            this.labelUnitPause.TabIndex = 2;
            this.labelUnitPause.Text = "秒[0.1～60.0]";
            // 
            // numericUpDownPause
            // 
            this.numericUpDownPause.DecimalPlaces = 1;
            this.numericUpDownPause.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownPause.Location = new System.Drawing.Point(113, 27);
            this.numericUpDownPause.Maximum = new decimal(new int[] { 600, 0, 0, 65536 });
            this.numericUpDownPause.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownPause.Name = "numericUpDownPause";
            this.numericUpDownPause.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownPause.TabIndex = 1;
            this.numericUpDownPause.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            // 
            // radioButtonKey
            // 
            this.radioButtonKey.AutoSize = true;
            this.radioButtonKey.Location = new System.Drawing.Point(3, 123);
            this.radioButtonKey.Name = "radioButtonKey";
            this.radioButtonKey.Size = new System.Drawing.Size(83, 16);
            this.radioButtonKey.TabIndex = 4;
            this.radioButtonKey.TabStop = true;
            this.radioButtonKey.Text = "ｷｰｺｰﾄﾞ(&K)：";
            this.radioButtonKey.UseVisualStyleBackColor = true;
            this.radioButtonKey.CheckedChanged += new System.EventHandler(this.radioButtonKey_CheckedChanged);
            // 
            // buttonRefSound
            // 
            this.buttonRefSound.Location = new System.Drawing.Point(369, 83);
            this.buttonRefSound.Name = "buttonRefSound";
            this.buttonRefSound.Size = new System.Drawing.Size(100, 24);
            this.buttonRefSound.TabIndex = 5;
            this.buttonRefSound.Text = "参照(&L)";
            this.buttonRefSound.UseVisualStyleBackColor = true;
            this.buttonRefSound.Click += new System.EventHandler(this.buttonRefSound_Click);
            // 
            // buttonKeyInput
            // 
            this.buttonKeyInput.Location = new System.Drawing.Point(219, 143);
            this.buttonKeyInput.Name = "buttonKeyInput";
            this.buttonKeyInput.Size = new System.Drawing.Size(100, 24);
            this.buttonKeyInput.TabIndex = 8;
            this.buttonKeyInput.Text = "直接打鍵入力(&J)";
            this.buttonKeyInput.UseVisualStyleBackColor = true;
            this.buttonKeyInput.Click += new System.EventHandler(this.buttonKeyInput_Click);
            // 
            // buttonKeyOperate
            // 
            this.buttonKeyOperate.Location = new System.Drawing.Point(113, 143);
            this.buttonKeyOperate.Name = "buttonKeyOperate";
            this.buttonKeyOperate.Size = new System.Drawing.Size(100, 24);
            this.buttonKeyOperate.TabIndex = 7;
            this.buttonKeyOperate.Text = "ｷｰ操作(&T)";
            this.buttonKeyOperate.UseVisualStyleBackColor = true;
            this.buttonKeyOperate.Click += new System.EventHandler(this.buttonKeyOperate_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(405, 367);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(299, 367);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonMouseOperate
            // 
            this.buttonMouseOperate.Location = new System.Drawing.Point(113, 113);
            this.buttonMouseOperate.Name = "buttonMouseOperate";
            this.buttonMouseOperate.Size = new System.Drawing.Size(100, 24);
            this.buttonMouseOperate.TabIndex = 6;
            this.buttonMouseOperate.Text = "ﾏｳｽ操作(&E)";
            this.buttonMouseOperate.UseVisualStyleBackColor = true;
            this.buttonMouseOperate.Click += new System.EventHandler(this.buttonMouseOperate_Click);
            // 
            // radioButtonMouse
            // 
            this.radioButtonMouse.AutoSize = true;
            this.radioButtonMouse.Location = new System.Drawing.Point(3, 93);
            this.radioButtonMouse.Name = "radioButtonMouse";
            this.radioButtonMouse.Size = new System.Drawing.Size(69, 16);
            this.radioButtonMouse.TabIndex = 3;
            this.radioButtonMouse.TabStop = true;
            this.radioButtonMouse.Text = "ﾏｳｽ(&M)：";
            this.radioButtonMouse.UseVisualStyleBackColor = true;
            this.radioButtonMouse.CheckedChanged += new System.EventHandler(this.radioButtonMouse_CheckedChanged);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(405, 136);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(100, 24);
            this.buttonClear.TabIndex = 6;
            this.buttonClear.Text = "操作列ｸﾘｱ(&C)";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonUndo
            // 
            this.buttonUndo.Location = new System.Drawing.Point(405, 106);
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Size = new System.Drawing.Size(100, 24);
            this.buttonUndo.TabIndex = 3;
            this.buttonUndo.Text = "元に戻す(&B)";
            this.buttonUndo.UseVisualStyleBackColor = true;
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // buttonRepeat
            // 
            this.buttonRepeat.Location = new System.Drawing.Point(299, 106);
            this.buttonRepeat.Name = "buttonRepeat";
            this.buttonRepeat.Size = new System.Drawing.Size(100, 24);
            this.buttonRepeat.TabIndex = 2;
            this.buttonRepeat.Text = "繰り返し設定(&R)";
            this.buttonRepeat.UseVisualStyleBackColor = true;
            this.buttonRepeat.Click += new System.EventHandler(this.buttonRepeat_Click);
            // 
            // listBoxExMixEvent
            // 
            this.listBoxExMixEvent.FormattingEnabled = true;
            this.listBoxExMixEvent.ItemHeight = 12;
            this.listBoxExMixEvent.Location = new System.Drawing.Point(105, 12);
            this.listBoxExMixEvent.Name = "listBoxExMixEvent";
            this.listBoxExMixEvent.ScrollAlwaysVisible = true;
            this.listBoxExMixEvent.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxExMixEvent.Size = new System.Drawing.Size(400, 88);
            this.listBoxExMixEvent.TabIndex = 1;
            this.listBoxExMixEvent.SelectedIndexChanged += new System.EventHandler(this.listBoxExMixEvent_SelectedIndexChanged);
            // 
            // labelMixEvent
            // 
            this.labelMixEvent.AutoSize = true;
            this.labelMixEvent.Location = new System.Drawing.Point(12, 12);
            this.labelMixEvent.Name = "labelMixEvent";
            this.labelMixEvent.Size = new System.Drawing.Size(87, 12);
            this.labelMixEvent.TabIndex = 0;
            this.labelMixEvent.Text = "複合操作列(&O)：";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(299, 136);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 24);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Text = "操作列削除(&D)";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // groupBoxSelectEvent
            // 
            this.groupBoxSelectEvent.Controls.Add(this.buttonKeyInput);
            this.groupBoxSelectEvent.Controls.Add(this.buttonKeyOperate);
            this.groupBoxSelectEvent.Controls.Add(this.buttonMouseOperate);
            this.groupBoxSelectEvent.Controls.Add(this.buttonRefSound);
            this.groupBoxSelectEvent.Controls.Add(this.textBoxSound);
            this.groupBoxSelectEvent.Controls.Add(this.textBoxString);
            this.groupBoxSelectEvent.Controls.Add(this.labelUnitPause);
            this.groupBoxSelectEvent.Controls.Add(this.numericUpDownPause);
            this.groupBoxSelectEvent.Controls.Add(this.panelType);
            this.groupBoxSelectEvent.Location = new System.Drawing.Point(14, 178);
            this.groupBoxSelectEvent.Name = "groupBoxSelectEvent";
            this.groupBoxSelectEvent.Size = new System.Drawing.Size(491, 177);
            this.groupBoxSelectEvent.TabIndex = 7;
            this.groupBoxSelectEvent.TabStop = false;
            this.groupBoxSelectEvent.Text = "操作選択";
            // 
            // panelType
            // 
            this.panelType.Controls.Add(this.radioButtonPause);
            this.panelType.Controls.Add(this.radioButtonString);
            this.panelType.Controls.Add(this.radioButtonSound);
            this.panelType.Controls.Add(this.radioButtonMouse);
            this.panelType.Controls.Add(this.radioButtonKey);
            this.panelType.Location = new System.Drawing.Point(19, 24);
            this.panelType.Name = "panelType";
            this.panelType.Size = new System.Drawing.Size(88, 141);
            this.panelType.TabIndex = 0;
            // 
            // radioButtonPause
            // 
            this.radioButtonPause.AutoSize = true;
            this.radioButtonPause.Location = new System.Drawing.Point(3, 3);
            this.radioButtonPause.Name = "radioButtonPause";
            this.radioButtonPause.Size = new System.Drawing.Size(74, 16);
            this.radioButtonPause.TabIndex = 0;
            this.radioButtonPause.TabStop = true;
            this.radioButtonPause.Text = "ポーズ(&P)：";
            this.radioButtonPause.UseVisualStyleBackColor = true;
            this.radioButtonPause.CheckedChanged += new System.EventHandler(this.radioButtonPause_CheckedChanged);
            // 
            // radioButtonString
            // 
            this.radioButtonString.AutoSize = true;
            this.radioButtonString.Location = new System.Drawing.Point(3, 33);
            this.radioButtonString.Name = "radioButtonString";
            this.radioButtonString.Size = new System.Drawing.Size(68, 16);
            this.radioButtonString.TabIndex = 1;
            this.radioButtonString.TabStop = true;
            this.radioButtonString.Text = "文字(&S)：";
            this.radioButtonString.UseVisualStyleBackColor = true;
            this.radioButtonString.CheckedChanged += new System.EventHandler(this.radioButtonString_CheckedChanged);
            // 
            // radioButtonSound
            // 
            this.radioButtonSound.AutoSize = true;
            this.radioButtonSound.Location = new System.Drawing.Point(3, 63);
            this.radioButtonSound.Name = "radioButtonSound";
            this.radioButtonSound.Size = new System.Drawing.Size(80, 16);
            this.radioButtonSound.TabIndex = 2;
            this.radioButtonSound.TabStop = true;
            this.radioButtonSound.Text = "音再生(&F)：";
            this.radioButtonSound.UseVisualStyleBackColor = true;
            this.radioButtonSound.CheckedChanged += new System.EventHandler(this.radioButtonSound_CheckedChanged);
            // 
            // buttonInsert
            // 
            this.buttonInsert.Location = new System.Drawing.Point(193, 136);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new System.Drawing.Size(100, 24);
            this.buttonInsert.TabIndex = 4;
            this.buttonInsert.Text = "操作列挿入(&I)";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // FormMix
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 403);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonUndo);
            this.Controls.Add(this.buttonRepeat);
            this.Controls.Add(this.listBoxExMixEvent);
            this.Controls.Add(this.labelMixEvent);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.groupBoxSelectEvent);
            this.Controls.Add(this.buttonInsert);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "複合操作列編集 - ｽｲｯﾁ機能設定";
            this.Load += new System.EventHandler(this.FormMix_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).EndInit();
            this.groupBoxSelectEvent.ResumeLayout(false);
            this.groupBoxSelectEvent.PerformLayout();
            this.panelType.ResumeLayout(false);
            this.panelType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxSound;
        private System.Windows.Forms.TextBox textBoxString;
        private System.Windows.Forms.Label labelUnitPause;
        private System.Windows.Forms.NumericUpDown numericUpDownPause;
        private System.Windows.Forms.RadioButton radioButtonKey;
        private System.Windows.Forms.Button buttonRefSound;
        private System.Windows.Forms.Button buttonKeyInput;
        private System.Windows.Forms.Button buttonKeyOperate;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonMouseOperate;
        private System.Windows.Forms.RadioButton radioButtonMouse;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonUndo;
        private System.Windows.Forms.Button buttonRepeat;
        private OpeCtrlLib.ListBoxEx listBoxExMixEvent;
        private System.Windows.Forms.Label labelMixEvent;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.GroupBox groupBoxSelectEvent;
        private System.Windows.Forms.RadioButton radioButtonSound;
        private System.Windows.Forms.RadioButton radioButtonString;
        private System.Windows.Forms.RadioButton radioButtonPause;
        private System.Windows.Forms.Button buttonInsert;
        private System.Windows.Forms.Panel panelType;
    }
}
