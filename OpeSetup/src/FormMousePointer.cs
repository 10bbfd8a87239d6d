/*
 * Shows and edits the mouse pointer settings held in the shared record
 * Program.s_siEdit.stPointerInfo, and mirrors each value as text in the second column of its row
 * in the shared list Program.s_clssTLVI. The constructor fills those rows before the form loads.
 * The Load handler fills the screen-edge combo, copies the record into the controls
 * (UpdateDataAll), then sets which controls are enabled (UpdateCtrlAll). After that, every change
 * handler writes its control's value back to the record and refreshes the matching row, and the
 * two flags also switch their dependent controls on or off. SetCtrlFocus and the KeyDown handlers
 * connect list rows and controls through the same _TreeItemIndex values. Times are kept in the
 * record in thousandths of the second values shown in the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using OpeLib;

namespace OpeSetup
{
	/// <summary>
	/// 設定詳細情報ダイアログクラス
	/// </summary>
	public class FormMousePointer : FormEx
	{
		#region ロードフラグ
		/// <summary>
		/// ロード完了フラグ
		/// 初期化が終了したかのフラグ
		/// TrueになるのはFormMousePointer_Loadが
		/// 呼ばれた後。
		/// </summary>
		public bool m_bLoaded;

		#endregion		// ロードフラグ

		#region ﾌｫｰﾑｺﾝﾎﾟｰﾈﾝﾄﾃﾞｨｼﾞｰﾈｰﾀによって生成されたｺｰﾄﾞ

		/// <summary>
		/// InitializeComponent does not create this container, so it can stay null; Dispose checks
		/// for that before releasing it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//
		// 必要なデザイナ変数です。
		//
				/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				// Guards the case where no container was ever created.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form must still release its own window and child controls whatever the
			// disposing flag is.
			base.Dispose(disposing);
		}

		/// <summary>
		/// ﾃﾞｻﾞｲﾅ ｻﾎﾟｰﾄのために必要なﾒｿｯﾄﾞです。このﾒｿｯﾄﾞの内容をｺｰﾄﾞ ｴﾃﾞｨﾀで変更しな
		/// いでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxMove = new System.Windows.Forms.GroupBox();
			this.labelUnitAutoStopTime = new System.Windows.Forms.Label();
			this.labelUnitSpeedChangeTime = new System.Windows.Forms.Label();
			this.labelUnitSpeedHigh = new System.Windows.Forms.Label();
			this.labelUnitSpeedLo = new System.Windows.Forms.Label();
			this.numericUpDownAutoStopTime = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownSpeedChangeTime = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownSpeedHigh = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownSpeedLo = new System.Windows.Forms.NumericUpDown();
			this.labelAutoStopTime = new System.Windows.Forms.Label();
			this.labelSpeedChangeTime = new System.Windows.Forms.Label();
			this.labelSpeedHigh = new System.Windows.Forms.Label();
			this.labelSpeedLo = new System.Windows.Forms.Label();
			this.groupBoxDirection = new System.Windows.Forms.GroupBox();
			this.labelUnitDirectionChangeNum = new System.Windows.Forms.Label();
			this.labelUnitDirectionChangeTime = new System.Windows.Forms.Label();
			this.numericUpDownDirectionChangeNum = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownDirectionChangeTime = new System.Windows.Forms.NumericUpDown();
			this.labelDirectionChangeNum = new System.Windows.Forms.Label();
			this.checkBoxFollowKbdScan = new System.Windows.Forms.CheckBox();
			this.labelDirectionChangeTime = new System.Windows.Forms.Label();
			this.checkBoxHighlight = new System.Windows.Forms.CheckBox();
			this.labelHighlightColor = new System.Windows.Forms.Label();
			this.buttonHighlightColor = new System.Windows.Forms.Button();
			this.labelScrEdgeType = new System.Windows.Forms.Label();
			this.comboBoxScrEdgeType = new System.Windows.Forms.ComboBox();
			this.groupBoxMove.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoStopTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedChangeTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLo)).BeginInit();
			this.groupBoxDirection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDirectionChangeNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDirectionChangeTime)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxMove
			// 
			this.groupBoxMove.Controls.Add(this.labelUnitAutoStopTime);
			this.groupBoxMove.Controls.Add(this.labelUnitSpeedChangeTime);
			this.groupBoxMove.Controls.Add(this.labelUnitSpeedHigh);
			this.groupBoxMove.Controls.Add(this.labelUnitSpeedLo);
			this.groupBoxMove.Controls.Add(this.numericUpDownAutoStopTime);
			this.groupBoxMove.Controls.Add(this.numericUpDownSpeedChangeTime);
			this.groupBoxMove.Controls.Add(this.numericUpDownSpeedHigh);
			this.groupBoxMove.Controls.Add(this.numericUpDownSpeedLo);
			this.groupBoxMove.Controls.Add(this.labelAutoStopTime);
			this.groupBoxMove.Controls.Add(this.labelSpeedChangeTime);
			this.groupBoxMove.Controls.Add(this.labelSpeedHigh);
			this.groupBoxMove.Controls.Add(this.labelSpeedLo);
			this.groupBoxMove.Location = new System.Drawing.Point(12, 12);
			this.groupBoxMove.Name = "groupBoxMove";
			this.groupBoxMove.Size = new System.Drawing.Size(343, 132);
			this.groupBoxMove.TabIndex = 0;
			this.groupBoxMove.TabStop = false;
			this.groupBoxMove.Text = "移動";
			// 
			// labelUnitAutoStopTime
			// 
			this.labelUnitAutoStopTime.AutoSize = true;
			this.labelUnitAutoStopTime.Location = new System.Drawing.Point(236, 104);
			this.labelUnitAutoStopTime.Name = "labelUnitAutoStopTime";
			this.labelUnitAutoStopTime.Size = new System.Drawing.Size(65, 12);
			this.labelUnitAutoStopTime.TabIndex = 11;
			this.labelUnitAutoStopTime.Text = "秒 [30～60]";
			// 
			// labelUnitSpeedChangeTime
			// 
			this.labelUnitSpeedChangeTime.AutoSize = true;
			this.labelUnitSpeedChangeTime.Location = new System.Drawing.Point(236, 79);
			this.labelUnitSpeedChangeTime.Name = "labelUnitSpeedChangeTime";
			this.labelUnitSpeedChangeTime.Size = new System.Drawing.Size(75, 12);
			this.labelUnitSpeedChangeTime.TabIndex = 8;
			this.labelUnitSpeedChangeTime.Text = "秒 [0.1～10.0]";
			// 
			// labelUnitSpeedHigh
			// 
			this.labelUnitSpeedHigh.AutoSize = true;
			this.labelUnitSpeedHigh.Location = new System.Drawing.Point(236, 54);
			this.labelUnitSpeedHigh.Name = "labelUnitSpeedHigh";
			this.labelUnitSpeedHigh.Size = new System.Drawing.Size(98, 12);
			this.labelUnitSpeedHigh.TabIndex = 5;
			this.labelUnitSpeedHigh.Text = "ﾄﾞｯﾄ/秒 [10～300]";
			// 
			// labelUnitSpeedLo
			// 
			this.labelUnitSpeedLo.AutoSize = true;
			this.labelUnitSpeedLo.Location = new System.Drawing.Point(236, 29);
			this.labelUnitSpeedLo.Name = "labelUnitSpeedLo";
			this.labelUnitSpeedLo.Size = new System.Drawing.Size(98, 12);
			this.labelUnitSpeedLo.TabIndex = 2;
			this.labelUnitSpeedLo.Text = "ﾄﾞｯﾄ/秒 [10～300]";
			// 
			// numericUpDownAutoStopTime
			// 
			this.numericUpDownAutoStopTime.Location = new System.Drawing.Point(150, 102);
			this.numericUpDownAutoStopTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.numericUpDownAutoStopTime.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.numericUpDownAutoStopTime.Name = "numericUpDownAutoStopTime";
			this.numericUpDownAutoStopTime.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownAutoStopTime.TabIndex = 10;
			this.numericUpDownAutoStopTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.numericUpDownAutoStopTime.Enter += new System.EventHandler(this.numericUpDownAutoStopTime_Enter);
			this.numericUpDownAutoStopTime.ValueChanged += new System.EventHandler(this.numericUpDownAutoStopTime_ValueChanged);
			this.numericUpDownAutoStopTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownAutoStopTime_KeyDown);
			// 
			// numericUpDownSpeedChangeTime
			// 
			this.numericUpDownSpeedChangeTime.DecimalPlaces = 1;
			this.numericUpDownSpeedChangeTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownSpeedChangeTime.Location = new System.Drawing.Point(150, 77);
			this.numericUpDownSpeedChangeTime.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
			this.numericUpDownSpeedChangeTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownSpeedChangeTime.Name = "numericUpDownSpeedChangeTime";
			this.numericUpDownSpeedChangeTime.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownSpeedChangeTime.TabIndex = 7;
			this.numericUpDownSpeedChangeTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownSpeedChangeTime.Enter += new System.EventHandler(this.numericUpDownSpeedChangeTime_Enter);
			this.numericUpDownSpeedChangeTime.ValueChanged += new System.EventHandler(this.numericUpDownSpeedChangeTime_ValueChanged);
			this.numericUpDownSpeedChangeTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSpeedChangeTime_KeyDown);
			// 
			// numericUpDownSpeedHigh
			// 
			this.numericUpDownSpeedHigh.Location = new System.Drawing.Point(150, 52);
			this.numericUpDownSpeedHigh.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.numericUpDownSpeedHigh.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownSpeedHigh.Name = "numericUpDownSpeedHigh";
			this.numericUpDownSpeedHigh.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownSpeedHigh.TabIndex = 4;
			this.numericUpDownSpeedHigh.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownSpeedHigh.Enter += new System.EventHandler(this.numericUpDownSpeedHigh_Enter);
			this.numericUpDownSpeedHigh.ValueChanged += new System.EventHandler(this.numericUpDownSpeedHigh_ValueChanged);
			this.numericUpDownSpeedHigh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSpeedHigh_KeyDown);
			// 
			// numericUpDownSpeedLo
			// 
			this.numericUpDownSpeedLo.Location = new System.Drawing.Point(150, 27);
			this.numericUpDownSpeedLo.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
			this.numericUpDownSpeedLo.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownSpeedLo.Name = "numericUpDownSpeedLo";
			this.numericUpDownSpeedLo.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownSpeedLo.TabIndex = 1;
			this.numericUpDownSpeedLo.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownSpeedLo.Enter += new System.EventHandler(this.numericUpDownSpeedLo_Enter);
			this.numericUpDownSpeedLo.ValueChanged += new System.EventHandler(this.numericUpDownSpeedLo_ValueChanged);
			this.numericUpDownSpeedLo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSpeedLo_KeyDown);
			// 
			// labelAutoStopTime
			// 
			this.labelAutoStopTime.AutoSize = true;
			this.labelAutoStopTime.Location = new System.Drawing.Point(15, 104);
			this.labelAutoStopTime.Name = "labelAutoStopTime";
			this.labelAutoStopTime.Size = new System.Drawing.Size(98, 12);
			this.labelAutoStopTime.TabIndex = 9;
			this.labelAutoStopTime.Text = "自動停止時間(&P)：";
			// 
			// labelSpeedChangeTime
			// 
			this.labelSpeedChangeTime.AutoSize = true;
			this.labelSpeedChangeTime.Location = new System.Drawing.Point(15, 79);
			this.labelSpeedChangeTime.Name = "labelSpeedChangeTime";
			this.labelSpeedChangeTime.Size = new System.Drawing.Size(123, 12);
			this.labelSpeedChangeTime.TabIndex = 6;
			this.labelSpeedChangeTime.Text = "移動速度変化時間(&A)：";
			// 
			// labelSpeedHigh
			// 
			this.labelSpeedHigh.AutoSize = true;
			this.labelSpeedHigh.Location = new System.Drawing.Point(15, 54);
			this.labelSpeedHigh.Name = "labelSpeedHigh";
			this.labelSpeedHigh.Size = new System.Drawing.Size(119, 12);
			this.labelSpeedHigh.TabIndex = 3;
			this.labelSpeedHigh.Text = "移動速度[高速時](&H)：";
			// 
			// labelSpeedLo
			// 
			this.labelSpeedLo.AutoSize = true;
			this.labelSpeedLo.Location = new System.Drawing.Point(15, 29);
			this.labelSpeedLo.Name = "labelSpeedLo";
			this.labelSpeedLo.Size = new System.Drawing.Size(117, 12);
			this.labelSpeedLo.TabIndex = 0;
			this.labelSpeedLo.Text = "移動速度[低速時](&L)：";
			// 
			// groupBoxDirection
			// 
			this.groupBoxDirection.Controls.Add(this.labelUnitDirectionChangeNum);
			this.groupBoxDirection.Controls.Add(this.labelUnitDirectionChangeTime);
			this.groupBoxDirection.Controls.Add(this.numericUpDownDirectionChangeNum);
			this.groupBoxDirection.Controls.Add(this.numericUpDownDirectionChangeTime);
			this.groupBoxDirection.Controls.Add(this.labelDirectionChangeNum);
			this.groupBoxDirection.Controls.Add(this.checkBoxFollowKbdScan);
			this.groupBoxDirection.Controls.Add(this.labelDirectionChangeTime);
			this.groupBoxDirection.Location = new System.Drawing.Point(12, 159);
			this.groupBoxDirection.Name = "groupBoxDirection";
			this.groupBoxDirection.Size = new System.Drawing.Size(343, 113);
			this.groupBoxDirection.TabIndex = 1;
			this.groupBoxDirection.TabStop = false;
			this.groupBoxDirection.Text = "方向";
			// 
			// labelUnitDirectionChangeNum
			// 
			this.labelUnitDirectionChangeNum.AutoSize = true;
			this.labelUnitDirectionChangeNum.Location = new System.Drawing.Point(236, 85);
			this.labelUnitDirectionChangeNum.Name = "labelUnitDirectionChangeNum";
			this.labelUnitDirectionChangeNum.Size = new System.Drawing.Size(53, 12);
			this.labelUnitDirectionChangeNum.TabIndex = 6;
			this.labelUnitDirectionChangeNum.Text = "回 [1～9]";
			// 
			// labelUnitDirectionChangeTime
			// 
			this.labelUnitDirectionChangeTime.AutoSize = true;
			this.labelUnitDirectionChangeTime.Location = new System.Drawing.Point(236, 60);
			this.labelUnitDirectionChangeTime.Name = "labelUnitDirectionChangeTime";
			this.labelUnitDirectionChangeTime.Size = new System.Drawing.Size(87, 12);
			this.labelUnitDirectionChangeTime.TabIndex = 3;
			this.labelUnitDirectionChangeTime.Text = "秒 [0.10～10.00]";
			// 
			// numericUpDownDirectionChangeNum
			// 
			this.numericUpDownDirectionChangeNum.Location = new System.Drawing.Point(150, 83);
			this.numericUpDownDirectionChangeNum.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.numericUpDownDirectionChangeNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownDirectionChangeNum.Name = "numericUpDownDirectionChangeNum";
			this.numericUpDownDirectionChangeNum.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownDirectionChangeNum.TabIndex = 5;
			this.numericUpDownDirectionChangeNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownDirectionChangeNum.Enter += new System.EventHandler(this.numericUpDownDirectionChangeNum_Enter);
			this.numericUpDownDirectionChangeNum.ValueChanged += new System.EventHandler(this.numericUpDownDirectionChangeNum_ValueChanged);
			this.numericUpDownDirectionChangeNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownDirectionChangeNum_KeyDown);
			// 
			// numericUpDownDirectionChangeTime
			// 
			this.numericUpDownDirectionChangeTime.DecimalPlaces = 2;
			this.numericUpDownDirectionChangeTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDownDirectionChangeTime.Location = new System.Drawing.Point(150, 58);
			this.numericUpDownDirectionChangeTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            131072});
			this.numericUpDownDirectionChangeTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            131072});
			this.numericUpDownDirectionChangeTime.Name = "numericUpDownDirectionChangeTime";
			this.numericUpDownDirectionChangeTime.Size = new System.Drawing.Size(80, 19);
			this.numericUpDownDirectionChangeTime.TabIndex = 2;
			this.numericUpDownDirectionChangeTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
			this.numericUpDownDirectionChangeTime.Enter += new System.EventHandler(this.numericUpDownDirectionChangeTime_Enter);
			this.numericUpDownDirectionChangeTime.ValueChanged += new System.EventHandler(this.numericUpDownDirectionChangeTime_ValueChanged);
			this.numericUpDownDirectionChangeTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownDirectionChangeTime_KeyDown);
			// 
			// labelDirectionChangeNum
			// 
			this.labelDirectionChangeNum.AutoSize = true;
			this.labelDirectionChangeNum.Location = new System.Drawing.Point(24, 85);
			this.labelDirectionChangeNum.Name = "labelDirectionChangeNum";
			this.labelDirectionChangeNum.Size = new System.Drawing.Size(99, 12);
			this.labelDirectionChangeNum.TabIndex = 4;
			this.labelDirectionChangeNum.Text = "方向切替回数(&C)：";
			// 
			// checkBoxFollowKbdScan
			// 
			this.checkBoxFollowKbdScan.AutoSize = true;
			this.checkBoxFollowKbdScan.Location = new System.Drawing.Point(17, 27);
			this.checkBoxFollowKbdScan.Name = "checkBoxFollowKbdScan";
			this.checkBoxFollowKbdScan.Size = new System.Drawing.Size(175, 16);
			this.checkBoxFollowKbdScan.TabIndex = 0;
			this.checkBoxFollowKbdScan.Text = "ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる(&K)";
			this.checkBoxFollowKbdScan.UseVisualStyleBackColor = true;
			this.checkBoxFollowKbdScan.CheckedChanged += new System.EventHandler(this.checkBoxFollowKbdScan_CheckedChanged);
			this.checkBoxFollowKbdScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxFollowKbdScan_KeyDown);
			// 
			// labelDirectionChangeTime
			// 
			this.labelDirectionChangeTime.AutoSize = true;
			this.labelDirectionChangeTime.Location = new System.Drawing.Point(24, 60);
			this.labelDirectionChangeTime.Name = "labelDirectionChangeTime";
			this.labelDirectionChangeTime.Size = new System.Drawing.Size(94, 12);
			this.labelDirectionChangeTime.TabIndex = 1;
			this.labelDirectionChangeTime.Text = "方向切替間隔(&I)：";
			// 
			// checkBoxHighlight
			// 
			this.checkBoxHighlight.AutoSize = true;
			this.checkBoxHighlight.Location = new System.Drawing.Point(12, 295);
			this.checkBoxHighlight.Name = "checkBoxHighlight";
			this.checkBoxHighlight.Size = new System.Drawing.Size(145, 16);
			this.checkBoxHighlight.TabIndex = 2;
			this.checkBoxHighlight.Text = "ﾏｳｽﾎﾟｲﾝﾀを強調する(&E)";
			this.checkBoxHighlight.UseVisualStyleBackColor = true;
			this.checkBoxHighlight.CheckedChanged += new System.EventHandler(this.checkBoxHighlight_CheckedChanged);
			this.checkBoxHighlight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxHighlight_KeyDown);
			// 
			// labelHighlightColor
			// 
			this.labelHighlightColor.AutoSize = true;
			this.labelHighlightColor.Location = new System.Drawing.Point(172, 295);
			this.labelHighlightColor.Name = "labelHighlightColor";
			this.labelHighlightColor.Size = new System.Drawing.Size(64, 12);
			this.labelHighlightColor.TabIndex = 3;
			this.labelHighlightColor.Text = "強調色(&M)：";
			// 
			// buttonHighlightColor
			// 
			this.buttonHighlightColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonHighlightColor.Location = new System.Drawing.Point(242, 290);
			this.buttonHighlightColor.Name = "buttonHighlightColor";
			this.buttonHighlightColor.Size = new System.Drawing.Size(100, 24);
			this.buttonHighlightColor.TabIndex = 4;
			this.buttonHighlightColor.UseVisualStyleBackColor = true;
			this.buttonHighlightColor.Click += new System.EventHandler(this.buttonHighlightColor_Click);
			this.buttonHighlightColor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonHighlightColor_KeyDown);
			// 
			// labelScrEdgeType
			// 
			this.labelScrEdgeType.AutoSize = true;
			this.labelScrEdgeType.Location = new System.Drawing.Point(10, 335);
			this.labelScrEdgeType.Name = "labelScrEdgeType";
			this.labelScrEdgeType.Size = new System.Drawing.Size(73, 12);
			this.labelScrEdgeType.TabIndex = 5;
			this.labelScrEdgeType.Text = "画面の端(&D)：";
			// 
			// comboBoxScrEdgeType
			// 
			this.comboBoxScrEdgeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxScrEdgeType.FormattingEnabled = true;
			this.comboBoxScrEdgeType.Location = new System.Drawing.Point(155, 332);
			this.comboBoxScrEdgeType.Name = "comboBoxScrEdgeType";
			this.comboBoxScrEdgeType.Size = new System.Drawing.Size(180, 20);
			this.comboBoxScrEdgeType.TabIndex = 6;
			this.comboBoxScrEdgeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxScrEdgeType_SelectedIndexChanged);
			this.comboBoxScrEdgeType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxScrEdgeType_KeyDown);
			// 
			// FormMousePointer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(370, 369);
			this.Controls.Add(this.comboBoxScrEdgeType);
			this.Controls.Add(this.labelScrEdgeType);
			this.Controls.Add(this.buttonHighlightColor);
			this.Controls.Add(this.labelHighlightColor);
			this.Controls.Add(this.checkBoxHighlight);
			this.Controls.Add(this.groupBoxDirection);
			this.Controls.Add(this.groupBoxMove);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormMousePointer";
			this.Text = "FormSetMousePointer";
			this.Load += new System.EventHandler(this.FormMousePointer_Load);
			this.groupBoxMove.ResumeLayout(false);
			this.groupBoxMove.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoStopTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedChangeTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeedLo)).EndInit();
			this.groupBoxDirection.ResumeLayout(false);
			this.groupBoxDirection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDirectionChangeNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDirectionChangeTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region コントロール

		/// <summary>
		/// 「移動」グループボックス
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxMove;
		/// <summary>
		/// 「自動停止時間」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownAutoStopTime;
		/// <summary>
		/// 「移動速度変化時間」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownSpeedChangeTime;
		/// <summary>
		/// 「移動速度[高速時]」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownSpeedHigh;
		/// <summary>
		/// 「移動速度[低速時]」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownSpeedLo;
		/// <summary>
		/// 「自動停止時間」ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelAutoStopTime;
		/// <summary>
		/// 「移動速度変化時間」ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelSpeedChangeTime;
		/// <summary>
		/// 「移動速度[高速時]」ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelSpeedHigh;
		/// <summary>
		/// 「移動速度[低速時]」ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelSpeedLo;
		/// <summary>
		/// 「自動停止時間」単位ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelUnitAutoStopTime;
		/// <summary>
		/// 「移動速度変化時間」単位ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelUnitSpeedChangeTime;
		/// <summary>
		/// 「移動速度[高速時]」単位ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelUnitSpeedHigh;
		/// <summary>
		/// 「移動速度[低速時]」単位ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelUnitSpeedLo;
		/// <summary>
		/// 「方向」グループボックス
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxDirection;
		/// <summary>
		/// 「方向切替回数」単位ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelUnitDirectionChangeNum;
		/// <summary>
		/// 「ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる」チェックボックス
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxFollowKbdScan;
		/// <summary>
		/// 「方向切替間隔」ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelDirectionChangeTime;
		/// <summary>
		/// 「方向切替間隔」単位ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelUnitDirectionChangeTime;
		/// <summary>
		/// 「方向切替回数」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownDirectionChangeNum;
		/// <summary>
		/// 「方向切替間隔」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownDirectionChangeTime;
		/// <summary>
		/// 「方向切替回数」ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelDirectionChangeNum;
		/// <summary>
		/// 「ﾏｳｽﾎﾟｲﾝﾀを強調する」チェックボックス
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxHighlight;
		/// <summary>
		/// 「強調色」ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelHighlightColor;
		/// <summary>
		/// 「強調色」ﾎﾞﾀﾝ
		/// </summary>
		private System.Windows.Forms.Button buttonHighlightColor;
		/// <summary>
		/// 「画面の端」ﾗﾍﾞﾙ
		/// </summary>
		private System.Windows.Forms.Label labelScrEdgeType;
		/// <summary>
		/// 「画面の端」ｺﾝﾎﾞﾎﾞｯｸｽ
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxScrEdgeType;

		#endregion

		#region ｺﾝｽﾄﾗｸﾀ
		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public FormMousePointer()
		{
			//
			// Windows ﾌｫｰﾑ ﾃﾞｻﾞｲﾅ ｻﾎﾟｰﾄで必要です。
			//
			InitializeComponent();
			
			// ﾂﾘｰﾘｽﾄの更新
			UpdateTreeAll();
		}
		#endregion		// ｺﾝｽﾄﾗｸﾀ

		#region ﾌｫｰｶｽ制御
		/// <summary>
		/// ﾌｫｰｶｽ設定
		/// </summary>
		/// <param name="iTreeItemIndex">ﾂﾘｰﾘｽﾄのｲﾝﾃﾞｯｸｽ</param>
		public override void SetCtrlFocus(int iTreeItemIndex)
		{
			// Maps a list row index to the control that edits that row; an index that matches no
			// case leaves focus where it is. The same enum values are sent back in the KeyDown
			// handlers, so both mappings must change together.
			switch((Program._TreeItemIndex)iTreeItemIndex)
			{
				// 移動速度[低速時]
				case Program._TreeItemIndex.POINTER_MOVE_SL:
				{
					// Row and control pairs here must match the ones used by
					// numericUpDownSpeedLo_KeyDown.
					this.numericUpDownSpeedLo.Focus();
					break;
				}
					
					// 移動速度[高速時]
				case Program._TreeItemIndex.POINTER_MOVE_SH:
				{
					this.numericUpDownSpeedHigh.Focus();
					break;
				}
					
					// 移動速度変化時間
				case Program._TreeItemIndex.POINTER_MOVE_SC:
				{
					this.numericUpDownSpeedChangeTime.Focus();
					break;
				}
					
					// 自動停止時間
				case Program._TreeItemIndex.POINTER_MOVE_SS:
				{
					this.numericUpDownAutoStopTime.Focus();
					break;
				}
					
					// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる
				case Program._TreeItemIndex.POINTER_DIRECTION_KS:
				{
					this.checkBoxFollowKbdScan.Focus();
					break;
				}
					
					// 方向切替間隔
				case Program._TreeItemIndex.POINTER_DIRECTION_CT:
				{
					// This control is disabled while the keyboard-scan flag is on; Focus then
					// returns false and focus does not move.
					this.numericUpDownDirectionChangeTime.Focus();
					break;
				}

					// 方向切替回数
				case Program._TreeItemIndex.POINTER_DIRECTION_CN:
				{
					// Disabled under the same keyboard-scan condition as the interval control, so
					// focus may not move.
					this.numericUpDownDirectionChangeNum.Focus();
					break;
				}

					// ﾏｳｽﾎﾟｲﾝﾀを強調する
				case Program._TreeItemIndex.POINTER_HIGHLIGHT:
				{
					this.checkBoxHighlight.Focus();
					break;
				}

					// ﾏｳｽﾎﾟｲﾝﾀを強調する[色]
				case Program._TreeItemIndex.POINTER_HIGHLIGHT_COL:
				{
					// The colour button is disabled while highlighting is off, so this Focus call
					// can fail quietly.
					this.buttonHighlightColor.Focus();
					break;
				}

					// 画面の端
				case Program._TreeItemIndex.POINTER_EDGE:
				{
					// The combo only holds the screen-edge entries added in the Load handler.
					this.comboBoxScrEdgeType.Focus();
					break;
				}
			}
		}
		#endregion		// ﾌｫｰｶｽ制御

		#region ﾌｫｰﾑｲﾍﾞﾝﾄ
		/// <summary>
		/// ﾌｫｰﾑﾛｰﾄﾞ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormMousePointer_Load(object sender, System.EventArgs e)
		{
			// ﾛｰﾄﾞ完了ﾌﾗｸﾞON
			m_bLoaded = true;

			// The combo items are added first because UpdateDataAll sets SelectedIndex from the
			// record, which throws on an empty list. Exactly two entries are added, so the stored
			// edge type must be 0 or 1.
			try
			{
				// 画面種類ｺﾝﾎﾞﾎﾞｯｸｽにｱｲﾃﾑを追加する
				for(int i=0;i<2;i++)
				{
					// 画面の端
					this.comboBoxScrEdgeType.Items.Add(
						ComStrs.strsPointerScreenEdgeType[i]);
				}

				// ｺﾝﾄﾛｰﾙの初期化
				UpdateDataAll();
				// Setting control values in UpdateDataAll fires their change handlers, but
				// CheckedChanged does not fire when a flag stays at its default false, so the
				// enabled states are set here explicitly afterwards.
				UpdateCtrlAll();
			}
			catch(Exception ex)
			{
				// Load failures are logged and not rethrown, so the page still opens with whatever
				// was filled in.
				ComApi.OutputEventLog(ex);
			}
		}
		#endregion		// ﾌｫｰﾑｲﾍﾞﾝﾄ

		#region 初期化
		#region ﾃﾞｰﾀの初期化
		/// <summary>
		/// ﾃﾞｰﾀｺﾝﾄﾛｰﾙ初期化
		/// </summary>
		public void UpdateDataAll()
		{
			// Each assignment can fire the control's change handler, which writes the same value
			// back and refreshes its row. One try covers all the fields, so a value outside a
			// control's Minimum–Maximum range throws and leaves the later fields unloaded.
			// Decimal.Round rounds halves to even: a stored 1250 becomes 1.25, then 1.2, and the
			// handler writes 1200 back.
			try
			{
				// 移動速度[低速時]
				UpdateSpeedLo();
				// 移動速度[高速時]
				UpdateSpeedHigh();
				// 移動速度変化時間
				this.numericUpDownSpeedChangeTime.Value = 
					Decimal.Round(
					(Decimal)Program.s_siEdit.stPointerInfo.iSpeedChangeTime/1000,1);
				// 自動停止時間
				this.numericUpDownAutoStopTime.Value = 
					Decimal.Round(
					(Decimal)Program.s_siEdit.stPointerInfo.iAutoStopTime/1000,1);
				// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる
				this.checkBoxFollowKbdScan.Checked = 
					Program.s_siEdit.stPointerInfo.bFollowKbdScan;
				// 方向切替間隔
				this.numericUpDownDirectionChangeTime.Value = 
					Decimal.Round(
					(Decimal)Program.s_siEdit.stPointerInfo.iDirectionChangeTime/1000,2);
				// 方向切替回数
				this.numericUpDownDirectionChangeNum.Value = 
					Program.s_siEdit.stPointerInfo.iDirectionChangeNum;
				// ﾏｳｽﾎﾟｲﾝﾀを強調する
				this.checkBoxHighlight.Checked = 
					Program.s_siEdit.stPointerInfo.bHighlight;
				// 画面の端
				this.comboBoxScrEdgeType.SelectedIndex = 
					Program.s_siEdit.stPointerInfo.iScrEdgeType ;
			}
			catch(Exception ex)
			{
				// Load errors are logged here and not thrown to the Load handler.
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀｺﾝﾄﾛｰﾙ初期化[移動速度[低速時]]
		/// </summary>
		private void UpdateSpeedLo()
		{
			// The control accepts only 10–300, so a stored value outside that range throws
			// ArgumentOutOfRangeException. This method has no try, so the caller's catch handles
			// it.
			this.numericUpDownSpeedLo.Value =
				Program.s_siEdit.stPointerInfo.iSpeedLo;
		}

		/// <summary>
		/// ﾃﾞｰﾀｺﾝﾄﾛｰﾙ初期化[移動速度[高速時]]
		/// </summary>
		private void UpdateSpeedHigh()
		{
			// When the low-speed handler calls this after raising the high speed, setting Value
			// fires the high-speed handler. That handler stores the same value and refreshes its
			// row, and its low-over-high check is false because the two are now equal, so the
			// calls do not loop.
			this.numericUpDownSpeedHigh.Value =
				Program.s_siEdit.stPointerInfo.iSpeedHigh;
		}
		#endregion		// ﾃﾞｰﾀの初期化

		#region ﾂﾘｰの初期化
		/// <summary>
		/// ﾂﾘｰﾘｽﾄ全更新
		/// </summary>
		public void UpdateTreeAll()
		{
			// Rebuilds every pointer row from the record; the constructor calls it before Load, so
			// the rows are filled before the controls are.
			UpdateTreePointer();
		}

		#region ﾏｳｽﾎﾟｲﾝﾀ
		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新
		/// </summary>
		private void UpdateTreePointer()
		{
			// Each group writes only its own rows; the order does not matter because no group
			// reads another group's output.
			UpdateTreeMove();
			UpdateTreeDirection();
			UpdateTreeHighlight();
			UpdateTreeScrEdgeType();
		}

		#region 移動
		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[移動]
		/// </summary>
		private void UpdateTreeMove()
		{
			// 移動速度[低速時]
			UpdateTreeSpeedLo();

			// 移動速度[高速時]
			UpdateTreeSpeedHigh();

			// 移動速度変化時間
			UpdateTreeSpeedChangeTime();

			// 自動停止時間
			UpdateTreeAutoStopTime();
		}

		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[移動速度[低速時]]
		/// </summary>
		private void UpdateTreeSpeedLo()
		{
			try
			{
				// 移動速度[低速時]
				string strValue = string.Empty;
				// The integer speed is shown as is, for example 120 becomes "120" followed by the
				// dots-per-second unit.
				strValue = string.Format("{0}ﾄﾞｯﾄ/秒",
					Program.s_siEdit.stPointerInfo.iSpeedLo);

				// The row is found by casting the enum to an index into the shared list; a missing
				// row or a row without a second subitem throws and is logged below.
				Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_MOVE_SL].SubItems[1].Text = strValue;
			}
			catch(Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[移動速度[高速時]]
		/// </summary>
		private void UpdateTreeSpeedHigh()
		{
			try
			{
				// 移動速度[高速時]
				string strValue = string.Empty;
				strValue = string.Format("{0}ﾄﾞｯﾄ/秒",
					Program.s_siEdit.stPointerInfo.iSpeedHigh);
				Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_MOVE_SH].SubItems[1].Text = strValue;
			}
			catch(Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[移動速度変化時間]
		/// </summary>
		private void UpdateTreeSpeedChangeTime()
		{
			try
			{
				// 移動速度変化時間
				string strValue = string.Empty;
				// The float division turns the stored thousandths into seconds with one decimal
				// place, for example 1500 becomes "1.5" seconds.
				strValue = string.Format("{0:0.0}秒",
					(float)Program.s_siEdit.stPointerInfo.iSpeedChangeTime/1000);
				Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_MOVE_SC].SubItems[1].Text = strValue;
			}
			catch(Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[自動停止時間]
		/// </summary>
		private void UpdateTreeAutoStopTime()
		{
			try
			{
				// 自動停止時間
				string strValue = string.Empty;
				// Integer division drops any fraction, so 45999 would show as 45. Values written
				// by the spin control are whole seconds times 1000, so they divide exactly.
				strValue = string.Format("{0}秒",
					Program.s_siEdit.stPointerInfo.iAutoStopTime/1000);
				Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_MOVE_SS].SubItems[1].Text = strValue;
			}
			catch(Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}
		#endregion		// 移動

		#region 方向
		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[方向]
		/// </summary>
		private void UpdateTreeDirection()
		{
			// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる
			UpdateTreeFollowKbdScan();
		}

		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる]
		/// </summary>
		private void UpdateTreeFollowKbdScan()
		{
			// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる
			string strValue = string.Empty;
			// 設定値が0ならOFF、0以外ならON
			if(Program.s_siEdit.stPointerInfo.bFollowKbdScan == true)
			{
				// ○ marks the flag as on and × as off, the same convention UpdateTreeHighlight
				// uses.
				strValue = "○";
			}
			else
			{
				strValue = "×";
			}
			// This method has no try of its own, so an error here goes to the caller. The two
			// direction rows are refreshed right after because their text depends on this flag.
			Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_DIRECTION_KS].SubItems[1].Text = strValue;

			// 方向切替間隔
			UpdateTreeDirectionChangeTime();
			
			// 方向切替回数
			UpdateTreeDirectionChangeNum();
			
		}

		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[方向切替間隔]
		/// </summary>
		private void UpdateTreeDirectionChangeTime()
		{
			try
			{
				// 方向切替間隔
				string strValue = string.Empty;
				// While the keyboard-scan flag is on, the interval is shown as not used, but the
				// stored value is kept for when the flag is turned off.
				if(Program.s_siEdit.stPointerInfo.bFollowKbdScan == false)
				{
					// Two decimals match the spin control, for example 250 becomes "0.25" seconds.
					strValue = string.Format("{0:0.00}秒",
						(float)Program.s_siEdit.stPointerInfo.iDirectionChangeTime/1000);
				}
				else
				{
					strValue = "使用しない";
				}
				// The row text is written in both branches, so turning the flag off restores the
				// number.
				Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_DIRECTION_CT].SubItems[1].Text = strValue;
			}
			catch(Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[方向切替回数]
		/// </summary>
		private void UpdateTreeDirectionChangeNum()
		{
			try
			{
				// 方向切替回数
				string strValue = string.Empty;
				// Follows the same flag rule as the interval row above.
				if(Program.s_siEdit.stPointerInfo.bFollowKbdScan == false)
				{
					// The count is stored and shown as a plain integer, for example 3.
					strValue = string.Format("{0}回",
						Program.s_siEdit.stPointerInfo.iDirectionChangeNum);
				}
				else
				{
					strValue = "使用しない";
				}
				Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_DIRECTION_CN].SubItems[1].Text = strValue;
			}
			catch(Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}
		#endregion		// 方向
		
		#region 強調
		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[ﾏｳｽﾎﾟｲﾝﾀを強調する]
		/// </summary>
		private void UpdateTreeHighlight()
		{
			// ﾏｳｽﾎﾟｲﾝﾀを強調する
			string strValue = string.Empty;
			// 設定値が0ならOFF、0以外ならON
			if(Program.s_siEdit.stPointerInfo.bHighlight == true)
			{
				// This symbol is shown when highlighting is on.
				strValue = "○";
			}
			else
			{
				strValue = "×";
			}
			// The colour row depends on this flag, so it is refreshed next.
			Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_HIGHLIGHT].SubItems[1].Text = strValue;

			// 強調色
			UpdateTreeHighlightColor();
		}

		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[強調色]
		/// </summary>
		private void UpdateTreeHighlightColor()
		{
			// 強調色
			string strValue = string.Empty;
			// The window colour is the default so that the row shows no colour swatch when
			// highlighting is off.
			Color col = SystemColors.Window;
			if(Program.s_siEdit.stPointerInfo.bHighlight == true)
			{
				// The stored int is read as a Win32 COLORREF, with red in the lowest byte. The
				// text stays empty so that only the background colour shows.
				col = ColorTranslator.FromWin32(Program.s_siEdit.stPointerInfo.iHighlightColor);
			}
			else
			{
				// The colour row shows the not-used text on the default background.
				strValue = "使用しない";
			}
			// 背景色
			Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_HIGHLIGHT_COL].SubItems[1].Text = strValue;
			// Text and background are both written on every call, so switching the flag fully
			// replaces the previous look.
			Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_HIGHLIGHT_COL].SubItems[1].BackColor = col;
		}
		#endregion		// 強調
		
		#region 画面の端
		/// <summary>
		/// ﾂﾘｰﾘｽﾄ更新[画面の端]
		/// </summary>
		private void UpdateTreeScrEdgeType()
		{
			// 画面の端
			string strValue = string.Empty;
			// The stored edge type is used directly as an index into the same string array that
			// filled the combo, so the row text matches the combo. A value outside the array
			// throws, and there is no try here.
			strValue = ComStrs.strsPointerScreenEdgeType[Program.s_siEdit.stPointerInfo.iScrEdgeType];
			Program.s_clssTLVI[(int)Program._TreeItemIndex.POINTER_EDGE].SubItems[1].Text = strValue;
		}
		#endregion		// 画面の端
		
		#endregion		// ﾏｳｽﾎﾟｲﾝﾀ
		#endregion		// ﾂﾘｰの初期化
		#region ﾌｫｰﾑｺﾝﾄﾛｰﾙの初期化
		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化
		/// </summary>
		public void UpdateCtrlAll()
		{
			// Sets which controls are enabled from the record's flags; several leaf methods below
			// have nothing to do.
			UpdateCtrlPointer();
		}

		#region ﾏｳｽﾎﾟｲﾝﾀ
		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化
		/// </summary>
		private void UpdateCtrlPointer()
		{
			// 移動
			UpdateCtrlMove();

			// 方向
			UpdateCtrlDirection();

			// 強調
			UpdateCtrlHighlight();

			// 画面の端
			UpdateCtrlScrEdgeType();
		}

		#region 移動
		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[移動]
		/// </summary>
		private void UpdateCtrlMove()
		{
			// 移動速度[低速時]
			UpdateCtrlSpeedLo();

			// 移動速度[高速時]
			UpdateCtrlSpeedHigh();

			// 移動速度変化時間
			UpdateCtrlSpeedChangeTime();

			// 自動停止時間
			UpdateCtrlAutoStopTime();
		}

		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[移動速度[低速時]]
		/// </summary>
		private void UpdateCtrlSpeedLo()
		{
			// なし
		}

		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[移動速度[高速時]]
		/// </summary>
		private void UpdateCtrlSpeedHigh()
		{
			// なし
		}

		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[移動速度変化時間]
		/// </summary>
		private void UpdateCtrlSpeedChangeTime()
		{
			// なし
		}

		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[自動停止時間]
		/// </summary>
		private void UpdateCtrlAutoStopTime()
		{
			// なし
		}
		#endregion		// 移動

		#region 方向
		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[方向]
		/// </summary>
		private void UpdateCtrlDirection()
		{
			// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる
			UpdateCtrlFollowKbdScan();
		}

		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる]
		/// </summary>
		private void UpdateCtrlFollowKbdScan()
		{
			// 方向切替間隔
			UpdateCtrlirectionChangeTime();
			
			// 方向切替回数
			UpdateCtrlDirectionChangeNum();	
		}

		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[方向切替間隔]
		/// </summary>
		private void UpdateCtrlirectionChangeTime()
		{
			// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる
			bool bEnabled = false;
			// The interval can be edited only when direction switching does not follow the
			// keyboard-scan setting.
			if(Program.s_siEdit.stPointerInfo.bFollowKbdScan == false)
			{
				bEnabled = true;
			}
			
			// 有効/無効制御
			this.numericUpDownDirectionChangeTime.Enabled = bEnabled;
		}

		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[方向切替回数]
		/// </summary>
		private void UpdateCtrlDirectionChangeNum()
		{
			// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる
			bool bEnabled = false;
			// Same rule as the interval control, so the two are always enabled or disabled
			// together.
			if(Program.s_siEdit.stPointerInfo.bFollowKbdScan == false)
			{
				bEnabled = true;
			}

			// 有効/無効制御
			this.numericUpDownDirectionChangeNum.Enabled = bEnabled;
		}
		#endregion		// 方向

		#region 強調
		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[強調]
		/// </summary>
		private void UpdateCtrlHighlight()
		{
			// 強調色
			UpdateCtrlHighlightColor();
		}

		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[強調色]
		/// </summary>
		private void UpdateCtrlHighlightColor()
		{
			// 強調色
			bool bEnabled = false;
			// 設定値が0ならOFF、0以外ならON
			if(Program.s_siEdit.stPointerInfo.bHighlight == true)
			{
				// The colour button is usable only while highlighting is on.
				bEnabled = true;
			}

			// 有効/無効制御
			this.buttonHighlightColor.Enabled = bEnabled;
			// The button's back colour is set even when it is disabled, so the swatch keeps the
			// stored colour. This back colour is also what the click handler passes to the colour
			// dialog and compares against.
			this.buttonHighlightColor.BackColor = ColorTranslator.FromWin32(
				Program.s_siEdit.stPointerInfo.iHighlightColor);
		}
		#endregion		// 強調

		#region 画面の端
		/// <summary>
		/// ﾌｫｰﾑｺﾝﾄﾛｰﾙ初期化[画面の端]
		/// </summary>
		private void UpdateCtrlScrEdgeType()
		{
			// なし
		}
		#endregion		// 画面の端

		#endregion		// ﾏｳｽﾎﾟｲﾝﾀ
		#endregion		// ﾌｫｰﾑｺﾝﾄﾛｰﾙの初期化
		#endregion		// 初期化

		#region ﾌｫｰﾑｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
		
		#region 移動
		/// <summary>
		/// 「移動速度[低速時]」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ値変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSpeedLo_ValueChanged(object sender, System.EventArgs e)
		{
			// Stores the low speed, then keeps low at or below high by raising high to match. For
			// example, low 200 with high 150 sets high to 200 in the record, and UpdateSpeedHigh
			// pushes it to the high control, whose handler refreshes that row.
			try
			{
				// 移動速度[低速時]
				Program.s_siEdit.stPointerInfo.iSpeedLo
					= (int)numericUpDownSpeedLo.Value;
				// ﾂﾘｰﾘｽﾄ更新
				UpdateTreeSpeedLo();

				// 低速時が高速時より大きい数値が設定されたとき
				// 高速時の値も低速に合わせて変更する
				if(Program.s_siEdit.stPointerInfo.iSpeedLo > Program.s_siEdit.stPointerInfo.iSpeedHigh)
				{
					// The record is updated before the control so that the cascaded high-speed
					// handler finds the two speeds equal.
					Program.s_siEdit.stPointerInfo.iSpeedHigh
						= Program.s_siEdit.stPointerInfo.iSpeedLo;
					// ﾃﾞｰﾀｺﾝﾄﾛｰﾙ初期化[移動速度[高速時]]
					UpdateSpeedHigh();
				}

			}
			catch(Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// 「移動速度[高速時]」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ値変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSpeedHigh_ValueChanged(object sender, System.EventArgs e)
		{
			// Mirror of the low-speed handler: a high speed below the low speed pulls the low
			// speed down. For example, high 50 with low 80 sets low to 50.
			try
			{
				// 移動速度[高速時]
				Program.s_siEdit.stPointerInfo.iSpeedHigh
					= (int)numericUpDownSpeedHigh.Value;
				
				// ﾂﾘｰﾘｽﾄ更新
				UpdateTreeSpeedHigh();

				// 高速時が低速時より小さい数値が設定されたとき
				// 低速時の値も高速に合わせて変更する
				if(Program.s_siEdit.stPointerInfo.iSpeedLo > Program.s_siEdit.stPointerInfo.iSpeedHigh)
				{
					// The record is changed first, then UpdateSpeedLo sets the low control, whose
					// handler refreshes the low row.
					Program.s_siEdit.stPointerInfo.iSpeedLo
						= Program.s_siEdit.stPointerInfo.iSpeedHigh;
					// ﾃﾞｰﾀｺﾝﾄﾛｰﾙ初期化[移動速度[低速時]]
					UpdateSpeedLo();
				}
			}
			catch(Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// 「移動速度変化時間」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ値変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSpeedChangeTime_ValueChanged(object sender, System.EventArgs e)
		{
			// Seconds are converted to thousandths, so 0.1 becomes 100 and 10.0 becomes 10000; the
			// control limits keep the record within 100–10000 through this path.
			try
			{
				// 移動速度変化時間
				Program.s_siEdit.stPointerInfo.iSpeedChangeTime
					= (int)(numericUpDownSpeedChangeTime.Value*1000);
				// ﾂﾘｰﾘｽﾄ更新
				UpdateTreeSpeedChangeTime();
			}
			catch(Exception ex)
			{
				// Conversion or list errors are logged and the edit is otherwise kept.
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// 「自動停止時間」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ値変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownAutoStopTime_ValueChanged(object sender, System.EventArgs e)
		{
			// The 30–60 second range of the control gives 30000–60000 in the record.
			try
			{
				// 自動停止時間
				Program.s_siEdit.stPointerInfo.iAutoStopTime
					= (int)(numericUpDownAutoStopTime.Value*1000);
				// ﾂﾘｰﾘｽﾄ更新
				UpdateTreeAutoStopTime();
			}
			catch(Exception ex)
			{
				// Logged, not thrown, like the other handlers.
				ComApi.OutputEventLog(ex);
			}
		}
		#endregion		// 移動
		
		#region 方向
		/// <summary>
		/// 「ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる」チェックボックス値変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxFollowKbdScan_CheckedChanged(object sender, System.EventArgs e)
		{
			// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる
			Program.s_siEdit.stPointerInfo.bFollowKbdScan
				= checkBoxFollowKbdScan.Checked;
			
			// ｺﾝﾄﾛｰﾙ初期化[方向]
			UpdateCtrlFollowKbdScan();
			
			// ﾂﾘｰﾘｽﾄ更新
			UpdateTreeFollowKbdScan();
		}

		/// <summary>
		/// 「方向切替間隔」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ値変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownDirectionChangeTime_ValueChanged(object sender, System.EventArgs e)
		{
			// Two-decimal seconds become thousandths, so 0.25 becomes 250, and the 0.10–10.00
			// range gives 100–10000.
			try
			{
				// 方向切替間隔
				Program.s_siEdit.stPointerInfo.iDirectionChangeTime
					= (int)(numericUpDownDirectionChangeTime.Value*1000);
				// ﾂﾘｰﾘｽﾄ更新
				UpdateTreeDirectionChangeTime();
			}
			catch(Exception ex)
			{
				// Logged, not thrown, like the other handlers.
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// 「方向切替回数」ﾃｷﾝﾄｸﾗで入力された値の数値化を行うｺﾝﾄﾛｰﾙ値変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownDirectionChangeNum_ValueChanged(object sender, System.EventArgs e)
		{
			// The count goes straight to the record, within the control's 1–9 range.
			try
			{
				// 方向切替回数
				Program.s_siEdit.stPointerInfo.iDirectionChangeNum
					= (int)numericUpDownDirectionChangeNum.Value;
				// ﾂﾘｰﾘｽﾄ更新
				UpdateTreeDirectionChangeNum();
			}
			catch(Exception ex)
			{
				// Logged, not thrown, like the other handlers.
				ComApi.OutputEventLog(ex);
			}
		}
		#endregion		// 方向
		
		#region 強調
		/// <summary>
		/// 「ﾏｳｽﾎﾟｲﾝﾀを強調する」チェックボックス値変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxHighlight_CheckedChanged(object sender, System.EventArgs e)
		{
			// ﾏｳｽﾎﾟｲﾝﾀを強調する
			Program.s_siEdit.stPointerInfo.bHighlight
				= checkBoxHighlight.Checked;

			// ｺﾝﾄﾛｰﾙ初期化[強調]
			UpdateCtrlHighlight();
			
			// ﾂﾘｰﾘｽﾄ更新
			UpdateTreeHighlight();
		}

		/// <summary>
		/// 「強調色」ﾎﾞﾀﾝ クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonHighlightColor_Click(object sender, System.EventArgs e)
		{
			// The button's current back colour seeds the dialog, and the returned colour is
			// compared against it. This handler only runs while the button is enabled, which means
			// highlighting is on.
			try
			{
				// 色選択ﾀﾞｲｱﾛｸﾞ表示
				Color col = ComApi.GetColorDialogColor(((Button)sender).BackColor);
			
				// A returned colour equal to the current swatch writes nothing and refreshes
				// nothing.
				if(col != ((Button)sender).BackColor)
				{
					// Builds a COLORREF by writing blue, green and red as hex and parsing the
					// string. For example, R=0x12, G=0x34, B=0x56 gives "563412", which is
					// 5649426, and FromWin32 reads it back with red in the low byte. Alpha is
					// dropped.
					Program.s_siEdit.stPointerInfo.iHighlightColor
						= Convert.ToInt32(
						String.Format("{0:X2}{1:X2}{2:X2}", col.B,col.G,col.R),16);

					// ｺﾝﾄﾛｰﾙ初期化[強調色]
					UpdateCtrlHighlightColor();
					// ﾂﾘｰﾘｽﾄ更新[強調色]
					UpdateTreeHighlightColor();
				}
			}
			catch(Exception ex)
			{
				// Dialog or conversion errors are logged, and the stored colour stays as it was.
				ComApi.OutputEventLog(ex);
			}
		}
		#endregion		// 強調
		
		#region 画面の端
		/// <summary>
		/// 「画面の端」ｺﾝﾎﾞﾎﾞｯｸｽ ｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBoxScrEdgeType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo index is stored as the edge type; the tree text reads the same index from
			// the same string array.
			try
			{
				// 画面の端
				Program.s_siEdit.stPointerInfo.iScrEdgeType
					= comboBoxScrEdgeType.SelectedIndex;
				// ﾂﾘｰﾘｽﾄ更新
				UpdateTreeScrEdgeType();
			}
			catch(Exception ex)
			{
				// A selection of -1 would make the tree lookup throw, and that error lands here.
				ComApi.OutputEventLog(ex);
			}
		}
		#endregion		// 画面の端

		#endregion		// ﾌｫｰﾑｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ

		#region IMEｺﾝﾄﾛｰﾙ
		#region IME OFF

		#region 移動
		/// <summary>
		/// 「移動速度[低速時]」数値ｺﾝﾄﾛｰﾙ ﾌｫｰｶｽ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSpeedLo_Enter(object sender, System.EventArgs e)
		{
			// 日本語入力切替
			ComApi.ChangeFepStatus(false);
		}

		/// <summary>
		/// 「移動速度[高速時]」数値ｺﾝﾄﾛｰﾙ ﾌｫｰｶｽ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSpeedHigh_Enter(object sender, System.EventArgs e)
		{
			// 日本語入力切替
			ComApi.ChangeFepStatus(false);
		}

		/// <summary>
		/// 「移動速度変化時間」数値ｺﾝﾄﾛｰﾙ ﾌｫｰｶｽ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSpeedChangeTime_Enter(object sender, System.EventArgs e)
		{
			// 日本語入力切替
			ComApi.ChangeFepStatus(false);
		}

		/// <summary>
		/// 「自動停止時間」数値ｺﾝﾄﾛｰﾙ ﾌｫｰｶｽ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownAutoStopTime_Enter(object sender, System.EventArgs e)
		{
			// 日本語入力切替
			ComApi.ChangeFepStatus(false);
		}
		#endregion		// 移動

		#region 方向
		/// <summary>
		/// 「方向切替間隔」数値ｺﾝﾄﾛｰﾙ ﾌｫｰｶｽ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownDirectionChangeTime_Enter(object sender, System.EventArgs e)
		{
			// 日本語入力切替
			ComApi.ChangeFepStatus(false);
		}

		/// <summary>
		/// 「方向切替回数」数値ｺﾝﾄﾛｰﾙ ﾌｫｰｶｽ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownDirectionChangeNum_Enter(object sender, System.EventArgs e)
		{
			// 日本語入力切替
			ComApi.ChangeFepStatus(false);
		}
		#endregion		// 方向
		#endregion		// IME OFF

		#endregion		// IMEｺﾝﾄﾛｰﾙ

		#region ﾌｫｰﾑｺﾝﾄﾛｰﾙのｷｰ押下処理
		#region 移動
		/// <summary>
		/// 「移動速度[低速時]」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSpeedLo_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_MOVE_SL);
		}

		/// <summary>
		/// 「移動速度[高速時]」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSpeedHigh_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_MOVE_SH);
		}

		/// <summary>
		/// 「移動速度変化時間」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSpeedChangeTime_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_MOVE_SC);
		}

		/// <summary>
		/// 「自動停止時間」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownAutoStopTime_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_MOVE_SS);
		}
		
		#endregion		// 移動

		#region 方向
		/// <summary>
		/// 「ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定に準じる」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxFollowKbdScan_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_DIRECTION_KS);
		}

		/// <summary>
		/// 「方向切替間隔」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownDirectionChangeTime_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_DIRECTION_CT);
		}

		/// <summary>
		/// 「方向切替回数」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownDirectionChangeNum_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_DIRECTION_CN);
		}
		#endregion		// 方向

		#region 強調
		/// <summary>
		/// 「ﾏｳｽﾎﾟｲﾝﾀを強調する」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxHighlight_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_HIGHLIGHT);
		}

		/// <summary>
		/// 「強調色」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonHighlightColor_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_HIGHLIGHT_COL);
		}
		#endregion		// 強調

		#region 画面の端
		/// <summary>
		/// 「画面の端」ｺﾝﾄﾛｰﾙ KeyDownｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBoxScrEdgeType_KeyDown(
			object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// ﾂﾘｰﾘｽﾄのﾌｫｰｶｽ設定
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.POINTER_EDGE);
		}
		#endregion		// 画面の端
		
		#endregion		// ﾌｫｰﾑｺﾝﾄﾛｰﾙのｷｰ押下処理

		#region ﾌｫｰﾑ個別ｲﾍﾞﾝﾄ
		#endregion		// ﾌｫｰﾑ個別ｲﾍﾞﾝﾄ
	}
}
