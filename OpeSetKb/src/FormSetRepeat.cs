/*
 * Dialog that appends a repeat-start and repeat-end event string to a list owned by the caller.
 * The constructor keeps the caller's ArrayList reference, so entries added on OK appear directly
 * in that list. Cancel adds nothing. The interval box is disabled while "follow scan interval" is
 * checked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using OpeLib;

namespace OpeSetKb
{
	/// <summary>
	/// 繰り返し設定画面表示クラスです。
	/// </summary>
	public class FormSetRepeat : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.NumericUpDown numericUpDownNum;
		private System.Windows.Forms.NumericUpDown numericUpDownInterval;
		private System.Windows.Forms.Label labelUnitNum;
		private System.Windows.Forms.Label labelUnitInterval;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxFollowScan;
		private System.Windows.Forms.Label labelNum;
		private System.Windows.Forms.Label labelInterval;

		/// <summary>
		/// The initial list is replaced by the caller's list in the constructor.
		/// </summary>
		public System.Collections.ArrayList m_arrayEvent = new System.Collections.ArrayList();

		/// <summary>
		/// フォームの新しいインスタンスを、初期化します。
		/// </summary>
		public FormSetRepeat(ref ArrayList arrayEvent)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// The caller's list is shared, not copied, so the Adds in buttonOK_Click change it.
			this.m_arrayEvent = arrayEvent;
		}

		private void FormSetRepeat_Load(object sender, EventArgs e)
		{
			try {
				//ボタンAcceptボタン/キャンセルボタンを設定する
				this.AcceptButton = this.buttonOK;
				this.CancelButton = this.buttonCancel;
			}
			catch(Exception ex)
			{
				//イベントログ登録
				ComApi.OutputEventLog(ex);

				Close();
				return;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try {			
				int iRepeatMode = 0;	//スキャン：0,準ずる：1

				if (this.checkBoxFollowScan.Checked) {
					iRepeatMode	= 1;
				}

				// Template 7 receives the mode, the count and the interval in milliseconds, e.g.
				// 2.5 s becomes 2500. The interval is still sent when its box is disabled.
				string strData1 = String.Format(OpeLib.ComStrs.strsMixEventMngType[7], iRepeatMode.ToString(), 
					this.numericUpDownNum.Value.ToString(), 
					((int)(float)(this.numericUpDownInterval.Value * 1000)).ToString());
				string strData2 = OpeLib.ComStrs.strsMixEventMngType[8];

				// The two entries are added back to back, so the end entry directly follows its
				// start entry.
				this.m_arrayEvent.Add(strData1);
				this.m_arrayEvent.Add(strData2);

				// The button's DialogResult is OK, so the caller sees OK.
				Close();
			}
			catch(Exception ex)
			{
				//イベントログ登録
				ComApi.OutputEventLog(ex);
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			try {
				Close();
			}
			catch(Exception ex)
			{
				//イベントログ登録
				ComApi.OutputEventLog(ex);
			}
		}

		private void numericUpDownNum_Leave(object sender, EventArgs e)
		{
			try {
				//回数設定値初期化
				if (this.numericUpDownNum.Text.Equals("")) {
					// An emptied box is refilled from Value, which still holds the last accepted
					// number.
					this.numericUpDownNum.Text = this.numericUpDownNum.Value.ToString();
				}
			}
			catch(Exception ex)
			{
				//イベントログ登録
				ComApi.OutputEventLog(ex);
			}
		}

		private void numericUpDownInterval_Leave(object sender, EventArgs e)
		{
			try {
				// 間隔設定値変更初期化
				if (this.numericUpDownInterval.Text.Equals("")) {
					this.numericUpDownInterval.Text = this.numericUpDownInterval.Value.ToString();
				}
			}
			catch(Exception ex)
			{
				//イベントログ登録
				ComApi.OutputEventLog(ex);
			}
		}

		private void checkBoxFollowScan_CheckedChanged(object sender, EventArgs e)
		{
			// In follow-scan mode the interval comes from the scan setting, so its box is
			// disabled.
			this.numericUpDownInterval.Enabled = !this.checkBoxFollowScan.Checked;
		}

		/// <summary>
		/// 使用されているリソースに、後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetRepeat));
			this.numericUpDownNum = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
			this.labelUnitNum = new System.Windows.Forms.Label();
			this.labelUnitInterval = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxFollowScan = new System.Windows.Forms.CheckBox();
			this.labelNum = new System.Windows.Forms.Label();
			this.labelInterval = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDownNum
			// 
			this.numericUpDownNum.Location = new System.Drawing.Point(78, 12);
			this.numericUpDownNum.Maximum = new System.Decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numericUpDownNum.Name = "numericUpDownNum";
			this.numericUpDownNum.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownNum.TabIndex = 1;
			this.numericUpDownNum.Leave += new System.EventHandler(this.numericUpDownNum_Leave);
			// 
			// numericUpDownInterval
			// 
			this.numericUpDownInterval.DecimalPlaces = 1;
			this.numericUpDownInterval.Increment = new System.Decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownInterval.Location = new System.Drawing.Point(78, 37);
			this.numericUpDownInterval.Maximum = new System.Decimal(new int[] {
            100,
            0,
            0,
            65536});
			this.numericUpDownInterval.Name = "numericUpDownInterval";
			this.numericUpDownInterval.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownInterval.TabIndex = 4;
			this.numericUpDownInterval.Leave += new System.EventHandler(this.numericUpDownInterval_Leave);
			// 
			// labelUnitNum
			// 
			this.labelUnitNum.AutoSize = true;
			this.labelUnitNum.Location = new System.Drawing.Point(144, 14);
			this.labelUnitNum.Name = "labelUnitNum";
			this.labelUnitNum.Size = new System.Drawing.Size(65, 12);
			this.labelUnitNum.TabIndex = 2;
			this.labelUnitNum.Text = "回 [0～200]";
			// 
			// labelUnitInterval
			// 
			this.labelUnitInterval.AutoSize = true;
			this.labelUnitInterval.Location = new System.Drawing.Point(144, 39);
			this.labelUnitInterval.Name = "labelUnitInterval";
			this.labelUnitInterval.Size = new System.Drawing.Size(99, 12);
			this.labelUnitInterval.TabIndex = 5;
			this.labelUnitInterval.Text = "秒間隔 [0.0～10.0]";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(51, 99);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 24);
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(157, 99);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// checkBoxFollowScan
			// 
			this.checkBoxFollowScan.AutoSize = true;
			this.checkBoxFollowScan.Location = new System.Drawing.Point(14, 62);
			this.checkBoxFollowScan.Name = "checkBoxFollowScan";
			this.checkBoxFollowScan.Size = new System.Drawing.Size(133, 16);
			this.checkBoxFollowScan.TabIndex = 6;
			this.checkBoxFollowScan.Text = "ｽｷｬﾝ間隔に準ずる(&A)";
			this.checkBoxFollowScan.UseVisualStyleBackColor = true;
			this.checkBoxFollowScan.CheckedChanged += new System.EventHandler(this.checkBoxFollowScan_CheckedChanged);
			// 
			// labelNum
			// 
			this.labelNum.AutoSize = true;
			this.labelNum.Location = new System.Drawing.Point(12, 14);
			this.labelNum.Name = "labelNum";
			this.labelNum.Size = new System.Drawing.Size(51, 12);
			this.labelNum.TabIndex = 0;
			this.labelNum.Text = "回数(&C)：";
			// 
			// labelInterval
			// 
			this.labelInterval.AutoSize = true;
			this.labelInterval.Location = new System.Drawing.Point(12, 39);
			this.labelInterval.Name = "labelInterval";
			this.labelInterval.Size = new System.Drawing.Size(46, 12);
			this.labelInterval.TabIndex = 3;
			this.labelInterval.Text = "間隔(&I)：";
			// 
			// FormSetRepeat
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(269, 135);
			this.Controls.Add(this.labelInterval);
			this.Controls.Add(this.labelNum);
			this.Controls.Add(this.checkBoxFollowScan);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelUnitInterval);
			this.Controls.Add(this.labelUnitNum);
			this.Controls.Add(this.numericUpDownInterval);
			this.Controls.Add(this.numericUpDownNum);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetRepeat";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "繰り返し設定 - ｷｰﾎﾞｰﾄﾞ編集";
			this.Load += new System.EventHandler(this.FormSetRepeat_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
