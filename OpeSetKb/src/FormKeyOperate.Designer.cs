namespace OpeSetKb
{
	partial class FormKeyOperate
	{
		/// <summary>
		///		必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///		使用中のリソースをすべてクリーンアップする
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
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
		///		デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKeyOperate));
			this.labelKeyEvent = new System.Windows.Forms.Label();
			this.listBoxExKeyEvent = new OpeCtrlLib.ListBoxEx();
			this.buttonClear = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonInsert = new System.Windows.Forms.Button();
			this.groupBoxSelectEvent = new System.Windows.Forms.GroupBox();
			this.panelKeyEvent = new System.Windows.Forms.Panel();
			this.checkBoxWindows = new System.Windows.Forms.CheckBox();
			this.checkBoxAlt = new System.Windows.Forms.CheckBox();
			this.checkBoxCtrl = new System.Windows.Forms.CheckBox();
			this.checkBoxShift = new System.Windows.Forms.CheckBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupBoxSelectEvent.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelKeyEvent
			// 
			this.labelKeyEvent.AutoSize = true;
			this.labelKeyEvent.Location = new System.Drawing.Point(12, 12);
			this.labelKeyEvent.Name = "labelKeyEvent";
			this.labelKeyEvent.Size = new System.Drawing.Size(79, 12);
			this.labelKeyEvent.TabIndex = 0;
			this.labelKeyEvent.Text = "ｷｰ操作列(&U)：";
			// 
			// listBoxExKeyEvent
			// 
			this.listBoxExKeyEvent.FormattingEnabled = true;
			this.listBoxExKeyEvent.ItemHeight = 12;
			this.listBoxExKeyEvent.Location = new System.Drawing.Point(108, 12);
			this.listBoxExKeyEvent.Name = "listBoxExKeyEvent";
			this.listBoxExKeyEvent.Size = new System.Drawing.Size(363, 88);
			this.listBoxExKeyEvent.TabIndex = 1;
			this.listBoxExKeyEvent.SelectedIndexChanged += new System.EventHandler(this.listBoxExKeyEvent_SelectedIndexChanged);
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(371, 106);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(100, 24);
			this.buttonClear.TabIndex = 4;
			this.buttonClear.Text = "操作ｸﾘｱ(&C)";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(265, 106);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(100, 24);
			this.buttonDelete.TabIndex = 3;
			this.buttonDelete.Text = "操作削除(&D)";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonInsert
			// 
			this.buttonInsert.Location = new System.Drawing.Point(159, 106);
			this.buttonInsert.Name = "buttonInsert";
			this.buttonInsert.Size = new System.Drawing.Size(100, 24);
			this.buttonInsert.TabIndex = 2;
			this.buttonInsert.Text = "操作挿入(&I)";
			this.buttonInsert.UseVisualStyleBackColor = true;
			this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
			// 
			// groupBoxSelectEvent
			// 
			this.groupBoxSelectEvent.Controls.Add(this.panelKeyEvent);
			this.groupBoxSelectEvent.Controls.Add(this.checkBoxWindows);
			this.groupBoxSelectEvent.Controls.Add(this.checkBoxAlt);
			this.groupBoxSelectEvent.Controls.Add(this.checkBoxCtrl);
			this.groupBoxSelectEvent.Controls.Add(this.checkBoxShift);
			this.groupBoxSelectEvent.Location = new System.Drawing.Point(14, 142);
			this.groupBoxSelectEvent.Name = "groupBoxSelectEvent";
			this.groupBoxSelectEvent.Size = new System.Drawing.Size(457, 178);
			this.groupBoxSelectEvent.TabIndex = 5;
			this.groupBoxSelectEvent.TabStop = false;
			this.groupBoxSelectEvent.Text = "操作選択";
			// 
			// panelKeyEvent
			// 
			this.panelKeyEvent.AutoScroll = true;
			this.panelKeyEvent.Location = new System.Drawing.Point(115, 13);
			this.panelKeyEvent.Name = "panelKeyEvent";
			this.panelKeyEvent.Size = new System.Drawing.Size(333, 159);
			this.panelKeyEvent.TabIndex = 10;
			this.panelKeyEvent.Enter += new System.EventHandler(this.panelKeyEvent_Enter);
			// 
			// checkBoxWindows
			// 
			this.checkBoxWindows.AutoSize = true;
			this.checkBoxWindows.Location = new System.Drawing.Point(14, 93);
			this.checkBoxWindows.Name = "checkBoxWindows";
			this.checkBoxWindows.Size = new System.Drawing.Size(85, 16);
			this.checkBoxWindows.TabIndex = 9;
			this.checkBoxWindows.Text = "Windows(&W)";
			this.checkBoxWindows.UseVisualStyleBackColor = true;
			this.checkBoxWindows.CheckedChanged += new System.EventHandler(this.checkBoxWindows_CheckedChanged);
			// 
			// checkBoxAlt
			// 
			this.checkBoxAlt.AutoSize = true;
			this.checkBoxAlt.Location = new System.Drawing.Point(14, 71);
			this.checkBoxAlt.Name = "checkBoxAlt";
			this.checkBoxAlt.Size = new System.Drawing.Size(55, 16);
			this.checkBoxAlt.TabIndex = 8;
			this.checkBoxAlt.Text = "Alt(&A)";
			this.checkBoxAlt.UseVisualStyleBackColor = true;
			this.checkBoxAlt.CheckedChanged += new System.EventHandler(this.checkBoxAlt_CheckedChanged);
			// 
			// checkBoxCtrl
			// 
			this.checkBoxCtrl.AutoSize = true;
			this.checkBoxCtrl.Location = new System.Drawing.Point(14, 49);
			this.checkBoxCtrl.Name = "checkBoxCtrl";
			this.checkBoxCtrl.Size = new System.Drawing.Size(58, 16);
			this.checkBoxCtrl.TabIndex = 7;
			this.checkBoxCtrl.Text = "Ctrl(&T)";
			this.checkBoxCtrl.UseVisualStyleBackColor = true;
			this.checkBoxCtrl.CheckedChanged += new System.EventHandler(this.checkBoxCtrl_CheckedChanged);
			// 
			// checkBoxShift
			// 
			this.checkBoxShift.AutoSize = true;
			this.checkBoxShift.Location = new System.Drawing.Point(14, 27);
			this.checkBoxShift.Name = "checkBoxShift";
			this.checkBoxShift.Size = new System.Drawing.Size(63, 16);
			this.checkBoxShift.TabIndex = 6;
			this.checkBoxShift.Text = "Shift(&S)";
			this.checkBoxShift.UseVisualStyleBackColor = true;
			this.checkBoxShift.CheckedChanged += new System.EventHandler(this.checkBoxShift_CheckedChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(371, 332);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(265, 332);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 24);
			this.buttonOK.TabIndex = 11;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormKeyOperate
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(483, 368);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxSelectEvent);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonInsert);
			this.Controls.Add(this.listBoxExKeyEvent);
			this.Controls.Add(this.labelKeyEvent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormKeyOperate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ｷｰ操作編集 - ｷｰﾎﾞｰﾄﾞ編集";
			this.Load += new System.EventHandler(this.FormKeyOperation_Load);
			this.groupBoxSelectEvent.ResumeLayout(false);
			this.groupBoxSelectEvent.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelKeyEvent;
		private OpeCtrlLib.ListBoxEx listBoxExKeyEvent;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonInsert;
		private System.Windows.Forms.GroupBox groupBoxSelectEvent;
		private System.Windows.Forms.CheckBox checkBoxWindows;
		private System.Windows.Forms.CheckBox checkBoxAlt;
		private System.Windows.Forms.CheckBox checkBoxCtrl;
		private System.Windows.Forms.CheckBox checkBoxShift;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panelKeyEvent;
	}
}
