/*
 * Runs a dialog that edits a sequence of mouse-operation event strings held in a caller-supplied
 * ArrayList. On Load, InitForm fills the four choice combos from the fixed tables through
 * SetComandListItem. It then lists the existing events followed by an add entry, and sets the
 * distance ranges from the combined screen bounds. The checked radio button decides through
 * UpdateCtrlOperate which single input is enabled. Insert builds a string in GetMngEvent and puts
 * it into m_arrayEvent and the list box at the same index, while Delete and Clear remove from
 * both. UpdateCtrlListButton recomputes the list button states after each edit and each selection
 * change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpeCtrlLib;
using OpeLib;

namespace OpeSetSw
{
	/// <summary>
	/// The OK and Cancel buttons carry DialogResult values and their Click handlers are empty, so
	/// when the form is shown with ShowDialog those buttons close it through DialogResult alone.
	/// </summary>
	public class FormMouseOperate : Form
	{
		/// <summary>
		/// Holds the values written into one event string. The event index selects the mouse event,
		/// and iX and iY are the distance values.
		/// </summary>
		public struct MouseEventInfo
		{
			/// <summary>
			/// Set from column 1 of the chosen row in the active table, or to MOVE_DOT for a
			/// distance move.
			/// </summary>
			public int iEventIndex;
			/// <summary>
			/// Horizontal distance, taken from numericUpDownPointX only for a distance move and
			/// left at 0 for every other kind.
			/// </summary>
			public int iX;
			/// <summary>
			/// Vertical distance, taken from numericUpDownPointY only for a distance move and left
			/// at 0 for every other kind.
			/// </summary>
			public int iY;
		}

		private IContainer components;
		private Label labelMouse;
		/// <summary>
		/// Shows one display string per stored event, then the add entry. Every edit changes it at
		/// the same index as m_arrayEvent.
		/// </summary>
		private ListBoxEx listBoxExMouseEvent;
		private Button buttonInsert;
		private Button buttonDelete;
		private Button buttonClear;
		private GroupBox groupBoxSelectEvent;
		private RadioButton radioButtonAnother;
		private RadioButton radioButtonJump;
		private RadioButton radioButtonPointMove;
		private RadioButton radioButtonButton;
		private RadioButton radioButtonMove;
		private Label labelPointDotY;
		private Label labelPointDotX;
		/// <summary>
		/// Its range is set in InitForm from the screen bounds, not in InitializeComponent, and
		/// GetMngEvent casts its value to int.
		/// </summary>
		private NumericUpDown numericUpDownPointY;
		private NumericUpDown numericUpDownPointX;
		private Label labelPointY;
		private Label labelPointX;
		private ComboBox comboBoxAnother;
		private ComboBoxEx comboBoxExJump;
		private ComboBox comboBoxButton;
		private ComboBoxEx comboBoxExMove;
		private Button buttonCancel;
		private Button buttonOK;
		private Panel panelType;
		/// <summary>
		/// Holds the stored event strings in the same order as the list box items, but without the
		/// trailing add entry.
		/// </summary>
		public ArrayList m_arrayEvent;

		/// <summary>
		/// Rows are shown in the move combo in this order. The row order must therefore match the
		/// combo order that GetMngEvent relies on.
		/// </summary>
		private object[,] objsMoveOpeList = new object[35, 2]
		{
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_DIR
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_PREV
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_UP
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_DOWN
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.HMOVE_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.HMOVE_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.HMOVE_UP
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.HMOVE_DOWN
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_UP_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_UP_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_DOWN_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_DOWN_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.LMOVE_UP
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.LMOVE_DOWN
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.ROUND_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.ROUND_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.LMOVE_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.LMOVE_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.CHG_DIR
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MOVE_START
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.SPEED_UP
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.SPEED_DOWN
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.BTNUP_MOVE_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.BTNUP_MOVE_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.BTNUP_MOVE_DIR
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.BTNUP_MOVE_UP
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.BTNUP_MOVE_DOWN
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.STOP
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.TURN_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.TURN_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.REVERSE
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.TURN_UP
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.TURN_DOWN
			}
		};

		/// <summary>
		/// Rows are shown in the button combo in this order, and a row's position is its combo
		/// index.
		/// </summary>
		private object[,] objsButtonOpeList = new object[10, 2]
		{
			{
				_OperationEventType.MOUSE,
				_MouseEventType.CLICK_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.CLICK_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.DBLCLICK_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.DBLCLICK_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.CLICK_CENTER
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.CLICK_BOTH
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.DBLCLICK_BOTH
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.CLICK_LEFT_SHIFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.CLICK_LEFT_CTRL
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.CLICK_LEFT_PAUSE
			}
		};

		/// <summary>
		/// Rows are shown in the jump combo in this order, and a row's position is its combo index.
		/// </summary>
		private object[,] objsJumpOpeList = new object[48, 2]
		{
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS1
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS2
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS3
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS4
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS5
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS6
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS7
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS8
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS9
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POSS10
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_TOP_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_TOP_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_BOTTOM_LEFT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_BOTTOM_RIGHT
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_CENTER
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS1
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS2
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS3
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS4
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS5
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS6
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS7
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS8
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS9
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS10
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS11
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS12
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS13
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS14
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS15
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS16
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS17
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS18
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS19
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS20
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS21
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS22
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS23
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS24
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS25
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS26
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS27
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS28
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS29
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_POS30
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.MARKERSCAN_START
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_PREV
			},
			{
				_OperationEventType.MOUSE,
				_MouseEventType.JUMP_NEXT
			}
		};

		/// <summary>
		/// This single row fills the "other" combo.
		/// </summary>
		private object[,] objsAnotherList = new object[1, 2]
		{
			{
				_OperationEventType.MOUSE,
				_MouseEventType.NONE
			}
		};

		/// <summary>
		/// The component container is released only on an explicit dispose, then Form releases its
		/// own resources and the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, lays them out and wires every event handler, including Load.
		/// Layout is suspended while children are added and resumed at the end. The two numeric
		/// boxes are bracketed by BeginInit and EndInit so their property settings apply together.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMouseOperate));
			labelMouse = new System.Windows.Forms.Label();
			listBoxExMouseEvent = new OpeCtrlLib.ListBoxEx();
			buttonInsert = new System.Windows.Forms.Button();
			buttonDelete = new System.Windows.Forms.Button();
			buttonClear = new System.Windows.Forms.Button();
			groupBoxSelectEvent = new System.Windows.Forms.GroupBox();
			labelPointDotY = new System.Windows.Forms.Label();
			labelPointDotX = new System.Windows.Forms.Label();
			numericUpDownPointY = new System.Windows.Forms.NumericUpDown();
			numericUpDownPointX = new System.Windows.Forms.NumericUpDown();
			labelPointY = new System.Windows.Forms.Label();
			labelPointX = new System.Windows.Forms.Label();
			comboBoxAnother = new System.Windows.Forms.ComboBox();
			comboBoxExJump = new OpeCtrlLib.ComboBoxEx();
			comboBoxButton = new System.Windows.Forms.ComboBox();
			comboBoxExMove = new OpeCtrlLib.ComboBoxEx();
			radioButtonAnother = new System.Windows.Forms.RadioButton();
			radioButtonJump = new System.Windows.Forms.RadioButton();
			radioButtonPointMove = new System.Windows.Forms.RadioButton();
			radioButtonButton = new System.Windows.Forms.RadioButton();
			radioButtonMove = new System.Windows.Forms.RadioButton();
			buttonCancel = new System.Windows.Forms.Button();
			buttonOK = new System.Windows.Forms.Button();
			panelType = new System.Windows.Forms.Panel();
			groupBoxSelectEvent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDownPointY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDownPointX)).BeginInit();
			panelType.SuspendLayout();
			SuspendLayout();
			labelMouse.AutoSize = true;
			labelMouse.Location = new System.Drawing.Point(12, 12);
			labelMouse.Name = "labelMouse";
			labelMouse.Size = new System.Drawing.Size(86, 12);
			labelMouse.TabIndex = 0;
			labelMouse.Text = "ﾏｳｽ操作列(&U)：";
			listBoxExMouseEvent.FormattingEnabled = true;
			listBoxExMouseEvent.ItemHeight = 12;
			listBoxExMouseEvent.Location = new System.Drawing.Point(113, 12);
			listBoxExMouseEvent.Name = "listBoxExMouseEvent";
			listBoxExMouseEvent.Size = new System.Drawing.Size(400, 88);
			listBoxExMouseEvent.TabIndex = 1;
			listBoxExMouseEvent.SelectedIndexChanged += new System.EventHandler(listBoxExMouseEvent_SelectedIndexChanged);
			buttonInsert.Location = new System.Drawing.Point(201, 106);
			buttonInsert.Name = "buttonInsert";
			buttonInsert.Size = new System.Drawing.Size(100, 24);
			buttonInsert.TabIndex = 2;
			buttonInsert.Text = "操作挿入(&I)";
			buttonInsert.UseVisualStyleBackColor = true;
			buttonInsert.Click += new System.EventHandler(buttonInsert_Click);
			buttonDelete.Location = new System.Drawing.Point(307, 106);
			buttonDelete.Name = "buttonDelete";
			buttonDelete.Size = new System.Drawing.Size(100, 24);
			buttonDelete.TabIndex = 3;
			buttonDelete.Text = "操作削除(&D)";
			buttonDelete.UseVisualStyleBackColor = true;
			buttonDelete.Click += new System.EventHandler(buttonDelete_Click);
			buttonClear.Location = new System.Drawing.Point(413, 106);
			buttonClear.Name = "buttonClear";
			buttonClear.Size = new System.Drawing.Size(100, 24);
			buttonClear.TabIndex = 4;
			buttonClear.Text = "操作ｸﾘｱ(&C)";
			buttonClear.UseVisualStyleBackColor = true;
			buttonClear.Click += new System.EventHandler(buttonClear_Click);
			groupBoxSelectEvent.Controls.Add(labelPointDotY);
			groupBoxSelectEvent.Controls.Add(labelPointDotX);
			groupBoxSelectEvent.Controls.Add(numericUpDownPointY);
			groupBoxSelectEvent.Controls.Add(numericUpDownPointX);
			groupBoxSelectEvent.Controls.Add(labelPointY);
			groupBoxSelectEvent.Controls.Add(labelPointX);
			groupBoxSelectEvent.Controls.Add(comboBoxAnother);
			groupBoxSelectEvent.Controls.Add(comboBoxExJump);
			groupBoxSelectEvent.Controls.Add(panelType);
			groupBoxSelectEvent.Controls.Add(comboBoxButton);
			groupBoxSelectEvent.Controls.Add(comboBoxExMove);
			groupBoxSelectEvent.Location = new System.Drawing.Point(16, 142);
			groupBoxSelectEvent.Name = "groupBoxSelectEvent";
			groupBoxSelectEvent.Size = new System.Drawing.Size(497, 163);
			groupBoxSelectEvent.TabIndex = 5;
			groupBoxSelectEvent.TabStop = false;
			groupBoxSelectEvent.Text = "操作選択";
			labelPointDotY.AutoSize = true;
			labelPointDotY.Location = new System.Drawing.Point(297, 81);
			labelPointDotY.Name = "labelPointDotY";
			labelPointDotY.Size = new System.Drawing.Size(26, 12);
			labelPointDotY.TabIndex = 5;
			labelPointDotY.Text = "ﾄﾞｯﾄ";
			labelPointDotX.AutoSize = true;
			labelPointDotX.Location = new System.Drawing.Point(440, 81);
			labelPointDotX.Name = "labelPointDotX";
			labelPointDotX.Size = new System.Drawing.Size(26, 12);
			labelPointDotX.TabIndex = 8;
			labelPointDotX.Text = "ﾄﾞｯﾄ";
			numericUpDownPointY.Location = new System.Drawing.Point(231, 79);
			numericUpDownPointY.Name = "numericUpDownPointY";
			numericUpDownPointY.Size = new System.Drawing.Size(60, 19);
			numericUpDownPointY.TabIndex = 4;
			numericUpDownPointX.Location = new System.Drawing.Point(374, 79);
			numericUpDownPointX.Name = "numericUpDownPointX";
			numericUpDownPointX.Size = new System.Drawing.Size(60, 19);
			numericUpDownPointX.TabIndex = 7;
			labelPointY.AutoSize = true;
			labelPointY.Location = new System.Drawing.Point(186, 81);
			labelPointY.Name = "labelPointY";
			labelPointY.Size = new System.Drawing.Size(39, 12);
			labelPointY.TabIndex = 3;
			labelPointY.Text = "縦(&V)：";
			labelPointX.AutoSize = true;
			labelPointX.Location = new System.Drawing.Point(329, 81);
			labelPointX.Name = "labelPointX";
			labelPointX.Size = new System.Drawing.Size(39, 12);
			labelPointX.TabIndex = 6;
			labelPointX.Text = "横(&H)：";
			comboBoxAnother.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxAnother.FormattingEnabled = true;
			comboBoxAnother.Location = new System.Drawing.Point(188, 130);
			comboBoxAnother.Name = "comboBoxAnother";
			comboBoxAnother.Size = new System.Drawing.Size(297, 20);
			comboBoxAnother.TabIndex = 10;
			comboBoxExJump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxExJump.FormattingEnabled = true;
			comboBoxExJump.Location = new System.Drawing.Point(188, 104);
			comboBoxExJump.Name = "comboBoxExJump";
			comboBoxExJump.Size = new System.Drawing.Size(297, 20);
			comboBoxExJump.TabIndex = 9;
			comboBoxButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxButton.FormattingEnabled = true;
			comboBoxButton.Location = new System.Drawing.Point(188, 53);
			comboBoxButton.Name = "comboBoxButton";
			comboBoxButton.Size = new System.Drawing.Size(297, 20);
			comboBoxButton.TabIndex = 2;
			comboBoxExMove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxExMove.FormattingEnabled = true;
			comboBoxExMove.Location = new System.Drawing.Point(188, 27);
			comboBoxExMove.Name = "comboBoxExMove";
			comboBoxExMove.Size = new System.Drawing.Size(297, 20);
			comboBoxExMove.TabIndex = 1;
			radioButtonAnother.AutoSize = true;
			radioButtonAnother.Location = new System.Drawing.Point(3, 106);
			radioButtonAnother.Name = "radioButtonAnother";
			radioButtonAnother.Size = new System.Drawing.Size(76, 16);
			radioButtonAnother.TabIndex = 4;
			radioButtonAnother.TabStop = true;
			radioButtonAnother.Text = "その他(&O)：";
			radioButtonAnother.UseVisualStyleBackColor = true;
			radioButtonAnother.CheckedChanged += new System.EventHandler(radioButtonAnother_CheckedChanged);
			radioButtonJump.AutoSize = true;
			radioButtonJump.Location = new System.Drawing.Point(3, 80);
			radioButtonJump.Name = "radioButtonJump";
			radioButtonJump.Size = new System.Drawing.Size(101, 16);
			radioButtonJump.TabIndex = 3;
			radioButtonJump.TabStop = true;
			radioButtonJump.Text = "ｼﾞｬﾝﾌﾟ操作(&J)：";
			radioButtonJump.UseVisualStyleBackColor = true;
			radioButtonJump.CheckedChanged += new System.EventHandler(radioButtonJump_CheckedChanged);
			radioButtonPointMove.AutoSize = true;
			radioButtonPointMove.Location = new System.Drawing.Point(3, 54);
			radioButtonPointMove.Name = "radioButtonPointMove";
			radioButtonPointMove.Size = new System.Drawing.Size(155, 16);
			radioButtonPointMove.TabIndex = 2;
			radioButtonPointMove.TabStop = true;
			radioButtonPointMove.Text = "ﾎﾟｲﾝﾀ移動[距離指定](&S)：";
			radioButtonPointMove.UseVisualStyleBackColor = true;
			radioButtonPointMove.CheckedChanged += new System.EventHandler(radioButtonPointMove_CheckedChanged);
			radioButtonButton.AutoSize = true;
			radioButtonButton.Location = new System.Drawing.Point(3, 29);
			radioButtonButton.Name = "radioButtonButton";
			radioButtonButton.Size = new System.Drawing.Size(93, 16);
			radioButtonButton.TabIndex = 1;
			radioButtonButton.TabStop = true;
			radioButtonButton.Text = "ﾎﾞﾀﾝ操作(&B)：";
			radioButtonButton.UseVisualStyleBackColor = true;
			radioButtonButton.CheckedChanged += new System.EventHandler(radioButtonButton_CheckedChanged);
			radioButtonMove.AutoSize = true;
			radioButtonMove.Location = new System.Drawing.Point(3, 3);
			radioButtonMove.Name = "radioButtonMove";
			radioButtonMove.Size = new System.Drawing.Size(94, 16);
			radioButtonMove.TabIndex = 0;
			radioButtonMove.TabStop = true;
			radioButtonMove.Text = "移動操作(&M)：";
			radioButtonMove.UseVisualStyleBackColor = true;
			radioButtonMove.CheckedChanged += new System.EventHandler(radioButtonMove_CheckedChanged);
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(413, 317);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(100, 24);
			buttonCancel.TabIndex = 7;
			buttonCancel.Text = "ｷｬﾝｾﾙ";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOK.Location = new System.Drawing.Point(307, 317);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(100, 24);
			buttonOK.TabIndex = 6;
			buttonOK.Text = "OK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			panelType.Controls.Add(radioButtonMove);
			panelType.Controls.Add(radioButtonButton);
			panelType.Controls.Add(radioButtonPointMove);
			panelType.Controls.Add(radioButtonJump);
			panelType.Controls.Add(radioButtonAnother);
			panelType.Location = new System.Drawing.Point(18, 25);
			panelType.Name = "panelType";
			panelType.Size = new System.Drawing.Size(162, 125);
			panelType.TabIndex = 0;
			AcceptButton = buttonOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(525, 353);
			Controls.Add(buttonCancel);
			Controls.Add(buttonOK);
			Controls.Add(groupBoxSelectEvent);
			Controls.Add(buttonClear);
			Controls.Add(buttonDelete);
			Controls.Add(buttonInsert);
			Controls.Add(listBoxExMouseEvent);
			Controls.Add(labelMouse);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormMouseOperate";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "ﾏｳｽ操作編集 - ｽｲｯﾁ機能設定";
			Load += new System.EventHandler(FormMouseOperate_Load);
			groupBoxSelectEvent.ResumeLayout(false);
			groupBoxSelectEvent.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDownPointY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDownPointX)).EndInit();
			panelType.ResumeLayout(false);
			panelType.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// The dialog keeps a reference to the caller's list rather than a copy. Insert, delete and
		/// clear change that list directly, so the edits are already in it when the dialog closes,
		/// whatever the dialog result.
		/// </summary>
		public FormMouseOperate(ref ArrayList arrayEvent)
		{
			// The controls must exist before Load runs, because InitForm fills them from
			// m_arrayEvent.
			InitializeComponent();
			m_arrayEvent = arrayEvent;
		}

		private void FormMouseOperate_Load(object sender, EventArgs e)
		{
			try
			{
				// Enter then triggers OK and Esc triggers Cancel, and each closes the form through
				// its button's DialogResult.
				AcceptButton = buttonOK;
				CancelButton = buttonCancel;
				bool bInit = true;
				// False means a combo failed to fill or the existing events could not be listed.
				bInit = InitForm();
				// If the lists could not be filled, the dialog closes instead of showing
				// half-built controls.
				if (!bInit)
				{
					// Execution continues after Close, so the Checked assignment below still runs.
					Close();
				}
				// Checking this button fires CheckedChanged, which runs UpdateCtrlOperate. As a
				// result, only the move combo starts enabled.
				radioButtonMove.Checked = true;
			}
			catch (Exception ex)
			{
				// Any exception during setup is written to the event log, and the dialog is
				// closed.
				ComApi.OutputEventLog(ex);
				Close();
			}
		}

		/// <summary>
		/// Enables only the input that belongs to the checked kind of operation. The radio buttons
		/// share one panel, so at most one of them is checked.
		/// </summary>
		private void UpdateCtrlOperate()
		{
			// Every flag starts false, so if no radio button is checked, every input stays
			// disabled.
			bool moveValid = false;
			bool buttonValid = false;
			bool pointMoveValid = false;
			bool jumpValid = false;
			bool anotherValid = false;
			if (radioButtonMove.Checked)
			{
				moveValid = true;
			}
			else if (radioButtonButton.Checked)
			{
				buttonValid = true;
			}
			else if (radioButtonPointMove.Checked)
			{
				pointMoveValid = true;
			}
			else if (radioButtonJump.Checked)
			{
				jumpValid = true;
			}
			else if (radioButtonAnother.Checked)
			{
				anotherValid = true;
			}

			comboBoxExMove.Enabled = moveValid;
			comboBoxButton.Enabled = buttonValid;
			// A distance move needs both a vertical and a horizontal value, so the two boxes are
			// enabled together.
			numericUpDownPointX.Enabled = pointMoveValid;
			numericUpDownPointY.Enabled = pointMoveValid;
			comboBoxExJump.Enabled = jumpValid;
			comboBoxAnother.Enabled = anotherValid;
		}

		private bool InitForm()
		{
			// Only the two inner steps set this to false. A failure while reading the screen
			// bounds is logged by the outer catch and leaves it unchanged.
			bool bInit = true;
			try
			{
				// The list box is filled only when all combos were filled without error. The
				// screen ranges below are set either way.
				bInit = SetComandListItem();
				if (bInit)
				{
					try
					{
						// The list box always ends with this add entry. Event i in m_arrayEvent is
						// shown as list item i, so the list box holds one more item than
						// m_arrayEvent.
						foreach (string strEvent in m_arrayEvent)
						{
							// The list shows the text returned by ComApi.GetEventViewString, while
							// m_arrayEvent keeps the stored form, so the two hold different
							// strings at the same index.
							listBoxExMouseEvent.Items.Add(ComApi.GetEventViewString(strEvent));
						}
						listBoxExMouseEvent.Items.Add(Program.s_strAdd);
						// Index 0 exists even when there are no events, because the add entry is
						// present. The change from no selection fires SelectedIndexChanged, which
						// sets the list button states.
						listBoxExMouseEvent.SelectedIndex = 0;
					}
					catch (SystemException ex)
					{
						// The message is shown, and init is marked failed, which makes Load close
						// the dialog.
						MessageBox.Show(ex.Message, Program.TITLE, MessageBoxButtons.OK);
						bInit = false;
					}
				}
				// Each distance may be negative, up to the full size of the combined screen area.
				// For example, a bounds height of 1080 gives a vertical range of -1080 to 1080.
				Rectangle allScreenBounds = ComApi.GetAllScreenBounds();
				numericUpDownPointY.Maximum = allScreenBounds.Height;
				numericUpDownPointY.Minimum = allScreenBounds.Height * -1;
				numericUpDownPointX.Maximum = allScreenBounds.Width;
				numericUpDownPointX.Minimum = allScreenBounds.Width * -1;
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
			}
			return bInit;
		}

		public bool SetComandListItem()
		{
			// Stays true unless some lookup or combo call throws.
			bool result = true;
			try
			{
				// Each row has two columns, so Length / 2 is the row count. For example, the
				// 35-row table has Length 70, which gives 35 iterations.
				for (int i = 0; i < objsMoveOpeList.Length / 2; i++)
				{
					// Column 1 of each row is cast to int and used as the index of the display
					// text.
					comboBoxExMove.Items.Add(ComStrs.strsMouseEventType[(int)objsMoveOpeList[i, 1]]);
				}
				// Selecting the first row gives the combo a valid SelectedIndex from the start,
				// which GetMngEvent later uses as a table row index.
				comboBoxExMove.SelectedIndex = 0;
				for (int j = 0; j < objsButtonOpeList.Length / 2; j++)
				{
					comboBoxButton.Items.Add(ComStrs.strsMouseEventType[(int)objsButtonOpeList[j, 1]]);
				}
				comboBoxButton.SelectedIndex = 0;
				for (int k = 0; k < objsJumpOpeList.Length / 2; k++)
				{
					comboBoxExJump.Items.Add(ComStrs.strsMouseEventType[(int)objsJumpOpeList[k, 1]]);
				}
				comboBoxExJump.SelectedIndex = 0;
				for (int l = 0; l < objsAnotherList.Length / 2; l++)
				{
					comboBoxAnother.Items.Add(ComStrs.strsMouseEventType[(int)objsAnotherList[l, 1]]);
				}
				comboBoxAnother.SelectedIndex = 0;
			}
			catch (Exception e)
			{
				// A failure, such as a table value outside ComStrs.strsMouseEventType, is logged
				// and reported as false. Combos filled before the failure keep their items.
				ComApi.OutputEventLog(e);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// CheckedChanged fires on the button losing its check and on the one gaining it, so a
		/// switch can run UpdateCtrlOperate twice. It reads only the current Checked states, so the
		/// final result is the same.
		/// </summary>
		private void radioButtonMove_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCtrlOperate();
		}

		private void radioButtonButton_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCtrlOperate();
		}

		private void radioButtonPointMove_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCtrlOperate();
		}

		private void radioButtonJump_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCtrlOperate();
		}

		private void radioButtonAnother_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCtrlOperate();
		}

		private void buttonInsert_Click(object sender, EventArgs e)
		{
			try
			{
				// The event string is built first, so a failure while building it leaves both the
				// event list and the list box unchanged.
				string mngEvent = GetMngEvent();
				string eventViewString = ComApi.GetEventViewString(mngEvent);
				// UpdateCtrlListButton disables Insert when nothing is selected, so this is
				// normally a real item index, possibly the add entry at the end.
				int selectedIndex = listBoxExMouseEvent.SelectedIndex;
				// Inserting at the selected index puts the new event before the selection. When
				// the trailing add entry is selected, the event is appended. The event list and
				// the list box get the same index so they stay aligned.
				m_arrayEvent.Insert(selectedIndex, mngEvent);
				listBoxExMouseEvent.Items.Insert(selectedIndex, eventViewString);
				// After the insert, the item that was selected has moved down to selectedIndex +
				// 1.
				listBoxExMouseEvent.EnsureVisible(selectedIndex + 1);
				// The item count and selection have changed, so the Insert, Delete and Clear
				// states are recomputed.
				UpdateCtrlListButton();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			try
			{
				int selectedIndex = listBoxExMouseEvent.SelectedIndex;
				// UpdateCtrlListButton disables Delete when the add entry is selected, so this
				// index names a real event and is valid in m_arrayEvent too. For example, with
				// events A and B, the list is A, B, add; deleting index 1 leaves A, add with index
				// 1 on the add entry.
				m_arrayEvent.RemoveAt(selectedIndex);
				listBoxExMouseEvent.Items.RemoveAt(selectedIndex);
				// The item that moved up into the freed slot becomes selected. The trailing add
				// entry guarantees that slot still exists after a removal.
				listBoxExMouseEvent.SelectedIndex = selectedIndex;
				UpdateCtrlListButton();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			try
			{
				// Both collections are emptied together so that item i still matches event i.
				m_arrayEvent.Clear();
				listBoxExMouseEvent.Items.Clear();
				// The add entry is put back so the list box keeps its one-extra-item layout and
				// there is always an insert position.
				listBoxExMouseEvent.Items.Add(Program.s_strAdd);
				listBoxExMouseEvent.SelectedIndex = 0;
				UpdateCtrlListButton();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// Empty: closing comes from the DialogResult set on the button, and the edits are already
		/// in the caller's list.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Empty: closing comes from the DialogResult set on the button.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
		}

		private string GetMngEvent()
		{
			// Returned unchanged if building the string throws.
			string result = string.Empty;
			try
			{
				// Every field starts at 0, so kinds other than a distance move send 0 for both
				// distances.
				MouseEventInfo mouseEventInfo = default(MouseEventInfo);
				mouseEventInfo.iEventIndex = 0;
				mouseEventInfo.iX = 0;
				mouseEventInfo.iY = 0;
				if (radioButtonMove.Checked)
				{
					// Each combo lists its table rows in order, so SelectedIndex is also the row
					// index in the matching table.
					mouseEventInfo.iEventIndex = (int)objsMoveOpeList[comboBoxExMove.SelectedIndex, 1];
				}
				else if (radioButtonButton.Checked)
				{
					mouseEventInfo.iEventIndex = (int)objsButtonOpeList[comboBoxButton.SelectedIndex, 1];
				}
				else if (radioButtonPointMove.Checked)
				{
					// A distance move has no table entry and uses this fixed event index. Only
					// this branch sets iX and iY. Every other kind sends 0 for both.
					mouseEventInfo.iEventIndex = (int)_MouseEventType.MOVE_DOT;
					// For example, horizontal 30 and vertical -20 give event index MOVE_DOT, iX 30
					// and iY -20.
					mouseEventInfo.iX = (int)numericUpDownPointX.Value;
					mouseEventInfo.iY = (int)numericUpDownPointY.Value;
				}
				else if (radioButtonJump.Checked)
				{
					mouseEventInfo.iEventIndex = (int)objsJumpOpeList[comboBoxExJump.SelectedIndex, 1];
				}
				else if (radioButtonAnother.Checked)
				{
					mouseEventInfo.iEventIndex = (int)objsAnotherList[comboBoxAnother.SelectedIndex, 1];
				}
				// Builds the stored event string from the event index and the X and Y values, in
				// that argument order. If anything throws, the method returns string.Empty.
				result = string.Format(ComStrs.strsMixEventMngType[(int)_MixEventType.MOUSE], mouseEventInfo.iEventIndex, mouseEventInfo.iX, mouseEventInfo.iY);
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
			}
			return result;
		}

		private void listBoxExMouseEvent_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs on every selection change, because Delete depends on whether the add entry is
			// the selected item.
			UpdateCtrlListButton();
		}

		private void UpdateCtrlListButton()
		{
			// Every button starts enabled, and each case below only turns buttons off.
			bool insBtnValid = true;
			bool delBtnValid = true;
			bool clrBtnValid = true;
			// Clear is enabled only while at least one event exists.
			if (m_arrayEvent.Count == 0)
			{
				clrBtnValid = false;
			}
			// Insert and Delete both use SelectedIndex, so neither can work without a selection.
			if (listBoxExMouseEvent.SelectedItems.Count == 0)
			{
				insBtnValid = false;
				delBtnValid = false;
			}
			else if (listBoxExMouseEvent.SelectedIndex == listBoxExMouseEvent.Items.Count - 1)
			{
				delBtnValid = false;
			}
			buttonInsert.Enabled = insBtnValid;
			buttonDelete.Enabled = delBtnValid;
			buttonClear.Enabled = clrBtnValid;
		}
	}
}
