/*
 * Provides a modal dialog that edits a sequence of mouse operations stored as formatted strings in
 * an ArrayList the caller owns. Load fills four choice combos from the operation tables and
 * mirrors each stored string into the list box as a display string. It then appends a trailing add
 * row and sizes the pixel-move inputs from the combined screen bounds. A radio group picks one
 * operation type and enables only its input, and Insert turns the current choice into a stored
 * string through GetMngEvent and puts it before the selected row. Insert, Delete and Clear change
 * the array and the list box at the same index, then refresh which list buttons are enabled.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OpeLib;
using OpeCtrlLib;
using OpeSetKb;

namespace OpeSetKb {
    //----------------------------------------------------
    // マウスの追加・編集処理クラス
    //----------------------------------------------------
    public class FormMouseOperate : Form {

        // 編集用リスト
        public ArrayList m_arrayEvent;

        // 操作テーブル
        object[,] objsMoveOpeList = new object[,] {
			{ _OperationEventType.MOUSE, _MouseEventType.MOVE_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.MOVE_UP },
			{ _OperationEventType.MOUSE, _MouseEventType.MOVE_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.MOVE_DOWN },
			{ _OperationEventType.MOUSE, _MouseEventType.MOVE_UP_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.MOVE_UP_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.MOVE_DOWN_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.MOVE_DOWN_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.HMOVE_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.HMOVE_UP },
			{ _OperationEventType.MOUSE, _MouseEventType.HMOVE_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.HMOVE_DOWN },
			{ _OperationEventType.MOUSE, _MouseEventType.LMOVE_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.LMOVE_UP },
			{ _OperationEventType.MOUSE, _MouseEventType.LMOVE_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.LMOVE_DOWN },
			{ _OperationEventType.MOUSE, _MouseEventType.MOVE_DIR },
			{ _OperationEventType.MOUSE, _MouseEventType.BTNUP_MOVE_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.BTNUP_MOVE_UP },
			{ _OperationEventType.MOUSE, _MouseEventType.BTNUP_MOVE_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.BTNUP_MOVE_DOWN },
			{ _OperationEventType.MOUSE, _MouseEventType.TURN_DOWN },
			{ _OperationEventType.MOUSE, _MouseEventType.TURN_UP },
			{ _OperationEventType.MOUSE, _MouseEventType.TURN_LEFT},
			{ _OperationEventType.MOUSE, _MouseEventType.TURN_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.TURN_UP_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.TURN_UP_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.TURN_DOWN_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.TURN_DOWN_LEFT},
			{ _OperationEventType.MOUSE, _MouseEventType.REVERSE },
			{ _OperationEventType.MOUSE, _MouseEventType.STOP },
			{ _OperationEventType.MOUSE, _MouseEventType.SPEED_UP },
			{ _OperationEventType.MOUSE, _MouseEventType.SPEED_DOWN },
			{ _OperationEventType.MOUSE, _MouseEventType.ROUND_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.ROUND_RIGHT },
		};

        // 操作テーブル
        object[,] objsButtonOpeList = new object[,] {
			{ _OperationEventType.MOUSE, _MouseEventType.CLICK_BOTH },
			{ _OperationEventType.MOUSE, _MouseEventType.CLICK_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.CLICK_LEFT_SHIFT },
			{ _OperationEventType.MOUSE, _MouseEventType.PR_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.DBLCLICK_LEFT },
			{ _OperationEventType.MOUSE, _MouseEventType.CLICK_CENTER },
			{ _OperationEventType.MOUSE, _MouseEventType.PR_BOTH },
			{ _OperationEventType.MOUSE, _MouseEventType.CLICK_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.DBLCLICK_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.PR_RIGHT },
			{ _OperationEventType.MOUSE, _MouseEventType.CLICK_LEFT_PAUSE },
		};

        // 操作テーブル
        object[,] objsJumpOpeList = new object[,] {
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS1},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS2},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS3},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS4},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS5},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS6},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS7},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS8},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS9},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS10},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS11},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS12},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS13},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS14},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS15},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS16},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS17},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS18},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS19},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS20},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS21},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS22},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS23},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS24},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS25},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS26},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS27},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS28},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS29},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_POS30},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_TOP_LEFT},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_TOP_RIGHT},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_BOTTOM_LEFT},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_BOTTOM_RIGHT},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_CENTER},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_TITLE},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_MENU},
			{ _OperationEventType.MOUSE, _MouseEventType.JUMP_KBD},
		};

        // 操作テーブル
        object[,] objsAnotherList = new object[,] {
			{ _OperationEventType.MOUSE, _MouseEventType.MARKERSCAN_START},
		};

        private System.ComponentModel.IContainer components = null;
        private Label labelMouse;
        /// <summary>
        /// Shows one display row per stored event, made by ComApi.GetEventViewString, then the add
        /// row Program.s_strAdd, which has no entry in m_arrayEvent; UpdateCtrlListButton enables
        /// the list buttons from its selection.
        /// </summary>
        private ListBoxEx listBoxExMouseEvent;
        /// <summary>
        /// Enabled whenever any row is selected, the add row included.
        /// </summary>
        private Button buttonInsert;
        /// <summary>
        /// Disabled when nothing is selected and when the add row is selected.
        /// </summary>
        private Button buttonDelete;
        /// <summary>
        /// Disabled while m_arrayEvent is empty.
        /// </summary>
        private Button buttonClear;
        /// <summary>
        /// InitializeComponent gives this button DialogResult.Cancel, so clicking it closes the
        /// dialog; its Click handler does nothing more.
        /// </summary>
        private Button buttonCancel;
        /// <summary>
        /// InitializeComponent gives this button DialogResult.OK, so clicking it closes the dialog;
        /// its Click handler adds no step of its own.
        /// </summary>
        private Button buttonOK;
        private GroupBox groupBoxSelectEvent;
        /// <summary>
        /// The nine jump labels are shown together only while a numbered jump position is selected,
        /// and SetJumpPosInfo fills their values from the stored position for that slot.
        /// </summary>
        private Label labelJumpDotY;
        private Label labelJumpValueY;
        private Label labelJumpY;
        private Label labelJumpDotX;
        private Label labelJumpValueX;
        private Label labelJumpX;
        private Label labelStandardPosValue;
        private Label labelStandardPos;
        private Label labelJumpPos;
        private Label labelPointDotY;
        private Label labelPointDotX;
        /// <summary>
        /// The two boxes hold the relative Y and X pixel distance; InitForm sets each range from
        /// the combined screen bounds and GetMngEvent reads their Value.
        /// </summary>
        private NumericUpDown numericUpDownPointY;
        private NumericUpDown numericUpDownPointX;
        private Label labelPointY;
        private Label labelPointX;
        private ComboBox comboBoxAnother;
        /// <summary>
        /// Changing the selection here calls SetJumpPosInfo to update the jump labels.
        /// </summary>
        private ComboBoxEx comboBoxExJump;
        private ComboBox comboBoxButton;
        private ComboBoxEx comboBoxExMove;
        /// <summary>
        /// The checked one of these five decides which table GetMngEvent reads; Load checks
        /// radioButtonMove as the default.
        /// </summary>
        private RadioButton radioButtonAnother;
        private RadioButton radioButtonJump;
        private RadioButton radioButtonPointMove;
        private RadioButton radioButtonButton;
        private RadioButton radioButtonMove;
        private Panel panelType;

        // 構造体
        public struct MouseEventInfo {
            /// <summary>
            /// Holds the event type and its X/Y distance while GetMngEvent builds the stored
            /// string.
            /// </summary>
            public int iEventIndex;		// イベント種別
            /// <summary>
            /// Horizontal pixel distance from the X box, bounded by InitForm to plus or minus the
            /// combined screen width.
            /// </summary>
            public int iX;					// 横方向の値
            /// <summary>
            /// Vertical pixel distance from the Y box, bounded by InitForm to plus or minus the
            /// combined screen height.
            /// </summary>
            public int iY;					// 縦方向の値
        }

        /// <summary>
        /// The list passed in is stored, not copied. Every insert, delete and clear here changes
        /// the caller's list directly. The constructor never reassigns the parameter.
        /// </summary>
        public FormMouseOperate(ref ArrayList arrayEvent) {

            // 初期化
            InitializeComponent();

            // 編集用リスト初期化
            m_arrayEvent = arrayEvent;
        }

        //----------------------------
        // ﾌｫｰﾑ ﾛｰﾄﾞ時の処理
        //----------------------------
        private void FormMouseOperate_Load(object sender, System.EventArgs e) {
            // Any exception in this block is logged and the dialog is closed, so a half-built form
            // does not stay open.
            try {
                // デフォルトボタン初期化
                this.AcceptButton = buttonOK;
                // Enter and Esc map to OK and Cancel. Their DialogResult values close the dialog
                // and return the result.
                this.CancelButton = buttonCancel;

                // 初期化
                bool bInit = true;
                // If initialisation fails, the dialog closes during Load and is never used.
                bInit = InitForm();
                // InitForm returns false when filling the combos failed or any later setup step
                // threw.
                if (!bInit) {
                    // Close does not leave this method, so the default radio selection below still
                    // runs.
                    Close();
                }

                // フォーム操作設定
                radioButtonMove.Checked = true;
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
                Close();
            }
        }

        //----------------
        // 操作変更処理
        //----------------
        private void UpdateCtrlOperate() {
            // Each flag enables the input belonging to one operation type. Types that are not
            // selected are disabled so their values cannot be edited by mistake.
            bool moveValid = false;   // 移動操作のコンボボックス
            bool buttonValid = false;   // ボタン操作のコンボボックス
            bool pointMoveValid = false;   // ポインタ移動操作の入力欄
            bool jumpValid = false;   // ジャンプ操作のコンボボックス
            bool anotherValid = false;   // その他のコンボボックス

            // All five radio buttons share panelType, so at most one is checked. That leaves
            // exactly one input area enabled, or none before Load picks the default.
            if (radioButtonMove.Checked) {
                moveValid = true;
            }
            else if (radioButtonButton.Checked) {
                buttonValid = true;
            }
            else if (radioButtonPointMove.Checked) {
                pointMoveValid = true;
            }
            else if (radioButtonJump.Checked) {
                jumpValid = true;
            }
            else if (radioButtonAnother.Checked) {
                anotherValid = true;
            }

            comboBoxExMove.Enabled = moveValid;
            comboBoxButton.Enabled = buttonValid;
            // Both pixel boxes follow one flag, since a pixel move always uses X and Y together.
            numericUpDownPointX.Enabled = pointMoveValid;
            numericUpDownPointY.Enabled = pointMoveValid;
            comboBoxExJump.Enabled = jumpValid;
            comboBoxAnother.Enabled = anotherValid;
        }

        //-----------------
        // 画面初期化
        //-----------------
        private bool InitForm() {
            // Starts true and becomes false if the combos fail to fill or any step below throws.
            bool bInit = true;

            try {
                // イベントコンビボックスを設定
                bInit = SetComandListItem();
                // The add row is only added when the combos filled, so a failed init leaves the
                // list empty before the form closes.
                if (bInit) {
                    // Each stored string becomes one display row in the same order, so list row i
                    // stays entry i of m_arrayEvent.
                    foreach (string strEvent in m_arrayEvent) {
                        listBoxExMouseEvent.Items.Add(ComApi.GetEventViewString(strEvent));
                    }
                    // 追加行を追加
                    listBoxExMouseEvent.Items.Add(Program.s_strAdd);
                    // Selects the first row; with an empty list that is the add row, on which
                    // Delete is unavailable.
                    listBoxExMouseEvent.SelectedIndex = 0;
                }

                // The bounds cover all screens together. This lets a relative pixel move cross the
                // whole desktop either way: a width of 3840 allows X from -3840 to 3840.
                Rectangle rect = ComApi.GetAllScreenBounds();
                // Example: a combined height of 2160 gives a Y range of -2160 to 2160.
                numericUpDownPointY.Maximum = rect.Height;
                numericUpDownPointY.Minimum = rect.Height * -1;

                numericUpDownPointX.Maximum = rect.Width;
                numericUpDownPointX.Minimum = rect.Width * -1;

                // This needs comboBoxExJump to have a selection already. If SetComandListItem
                // failed, the index is -1, and the error is logged by the catch here.
                SetJumpPosInfo();
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
                // A false result makes Load close the dialog.
                bInit = false;
            }

            return bInit;
        }

        //---------------------------
        // コマンドリストボックス設定
        //---------------------------
        public bool SetComandListItem() {
            // Starts true and is set false only by the catch below.
            bool bInit = true;

            // An exception in any of the four fills, such as an event value outside
            // strsMouseEventType, stops the remaining fills and is logged.
            try {
                // コンボボックスに移動操作を設定
                for (int i = 0; i < objsMoveOpeList.Length / 2; i++) {
                    // The tables have two columns, so Length / 2 is the row count. Combo item i is
                    // table row i, and GetMngEvent looks up the event by the combo's
                    // SelectedIndex, so the combo order must stay the same as the table order.
                    comboBoxExMove.Items.Add(ComStrs.strsMouseEventType[(int)objsMoveOpeList[i, 1]]);
                }
                // Every table has at least one row, so index 0 exists; GetMngEvent needs a valid
                // selection in whichever combo is active.
                comboBoxExMove.SelectedIndex = 0;

                // コンボボックスにボタン操作を設定
                for (int i = 0; i < objsButtonOpeList.Length / 2; i++) {
                    // Same rule as the move table: combo position equals table row.
                    comboBoxButton.Items.Add(ComStrs.strsMouseEventType[(int)objsButtonOpeList[i, 1]]);
                }
                comboBoxButton.SelectedIndex = 0;

                // コンボボックスにジャンプ操作を設定
                for (int i = 0; i < objsJumpOpeList.Length / 2; i++) {
                    // Same rule: combo position equals table row. SetJumpPosInfo also indexes this
                    // table by the combo's selection.
                    comboBoxExJump.Items.Add(ComStrs.strsMouseEventType[(int)objsJumpOpeList[i, 1]]);
                }
                // Row 0 of the jump table is JUMP_POS1, so once SetJumpPosInfo runs the position
                // labels start out visible.
                comboBoxExJump.SelectedIndex = 0;

                // コンボボックスにその他操作を設定
                for(int i = 0; i < objsAnotherList.Length / 2; i++) {
                    // Same rule: combo position equals table row.
                    comboBoxAnother.Items.Add(ComStrs.strsMouseEventType[(int)objsAnotherList[i, 1]]);
                }
                // The other-operation table has a single row, so this combo offers one choice.
                comboBoxAnother.SelectedIndex = 0;
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
                // InitForm then skips filling the list box, and Load closes the dialog.
                bInit = false;
            }

            return bInit;
        }

        //-------------------------
        // チェックイベント処理
        //-------------------------
        private void radioButtonMove_CheckedChanged(object sender, System.EventArgs e) {
            // CheckedChanged fires on both the button being unchecked and the one being checked.
            // UpdateCtrlOperate reads the current state, so running it twice gives the same
            // result.
            UpdateCtrlOperate();
        }
        /// <summary>
        /// This and the three handlers below do the same as radioButtonMove_CheckedChanged.
        /// </summary>
        private void radioButtonButton_CheckedChanged(object sender, System.EventArgs e) {
            UpdateCtrlOperate();
        }
        private void radioButtonPointMove_CheckedChanged(object sender, System.EventArgs e) {
            UpdateCtrlOperate();
        }
        private void radioButtonJump_CheckedChanged(object sender, System.EventArgs e) {
            UpdateCtrlOperate();
        }
        private void radioButtonAnother_CheckedChanged(object sender, System.EventArgs e) {
            UpdateCtrlOperate();
        }

        //------------------
        // 挿入イベント処理
        //------------------
        private void buttonInsert_Click(object sender, EventArgs e) {
            try {

                // 形式にあわせて操作情報を取得
                string strMngEvent = GetMngEvent();
                // The stored form goes into m_arrayEvent and this display form into the list box.
                string strViewMngEvent = ComApi.GetEventViewString(strMngEvent);

                // 挿入位置の情報に追加（選択箇所の１つ上に追加）
                int iIndex = listBoxExMouseEvent.SelectedIndex;
                // The list box holds one row per m_arrayEvent entry, in the same order, followed
                // by the trailing add row. Inserting at the same index in both keeps them aligned.
                // Selecting the add row appends to the end.
                m_arrayEvent.Insert(iIndex, strMngEvent);
                // Example: rows A, B, add with B selected (index 1) become A, X, B, add.
                listBoxExMouseEvent.Items.Insert(iIndex, strViewMngEvent);
                // After the insert, the previously selected row sits at iIndex + 1. This keeps
                // that row in view.
                listBoxExMouseEvent.EnsureVisible(iIndex + 1);
                // Count has changed, so the buttons are refreshed; after the first insert Clear
                // becomes available.
                UpdateCtrlListButton();
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
            }
        }

        //------------------
        // 削除ボタン処理
        //------------------
        private void buttonDelete_Click(object sender, EventArgs e) {
            try {
                // 操作対象項目を削除
                int iIndex = listBoxExMouseEvent.SelectedIndex;
                // Delete is disabled on the add row, so iIndex always names a real entry in both
                // lists.
                m_arrayEvent.RemoveAt(iIndex);
                listBoxExMouseEvent.Items.RemoveAt(iIndex);
                // This selects the row that moved up into the gap. If the last entry was deleted,
                // that row is the add row, so the index stays valid.
                listBoxExMouseEvent.SelectedIndex = iIndex;
                // Example: rows A, add with A selected; after the deletion only the add row
                // remains, so Delete and Clear are disabled and Insert stays enabled.
                UpdateCtrlListButton();
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
            }
        }

        //------------------
        // クリアボタン処理
        //------------------
        private void buttonClear_Click(object sender, EventArgs e) {
            try {
                // 操作対象項目を削除
                m_arrayEvent.Clear();
                // Items.Clear also removes the add row, so it is put back as the only row to keep
                // the list/array alignment.
                listBoxExMouseEvent.Items.Clear();
                listBoxExMouseEvent.Items.Add(Program.s_strAdd);
                listBoxExMouseEvent.SelectedIndex = 0;
                // With the array empty and the add row selected, only Insert stays enabled.
                UpdateCtrlListButton();
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
            }
        }

        //----------------------
        // NumericUpDownx OpeLeave
        //----------------------
        private void numericUpDownPointX_Leave(object sender, EventArgs e) {
            try {
                // If the user empties the box, NumericUpDown keeps its previous Value. Writing
                // that Value back into Text makes the display match what GetMngEvent will read.
                if (numericUpDownPointX.Text.Equals("")) {
                    // DecimalPlaces is not set, so it stays at 0 and the restored text is a whole
                    // number.
                    numericUpDownPointX.Text = numericUpDownPointX.Value.ToString();
                }
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
            }
        }

        //----------------------
        // NumericUpDownx OpeLeave
        //----------------------
        private void numericUpDownPointY_Leave(object sender, EventArgs e) {
            try {
                // Same as the X box: restore the shown text from the retained Value.
                if (numericUpDownPointY.Text.Equals("")) {
                    numericUpDownPointY.Text = numericUpDownPointY.Value.ToString();
                }
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
            }
        }

        //--------------
        // OKボタン処理
        //--------------
        private void buttonOK_Click(object sender, EventArgs e) {

        }

        //--------------------
        // キャンセルボタン処理
        //--------------------
        private void buttonCancel_Click(object sender, EventArgs e) {

        }

        //----------------------
        // 管理イベント列取得処理
        //----------------------
        string GetMngEvent() {
            // Returned unchanged if any step below throws.
            string strMngEvent = string.Empty;
            // A struct local must be fully assigned before it is read, which the chained
            // assignment below does for all three fields.
            MouseEventInfo info;
            // X and Y stay 0 for every type except the pixel move, which is the only one that
            // takes coordinates.
            info.iEventIndex = info.iX = info.iY = 0;

            try {
                if (radioButtonMove.Checked) {
                    // Column 1 of the chosen row holds the _MouseEventType, and its int value is
                    // what gets stored.
                    info.iEventIndex = (int)objsMoveOpeList[comboBoxExMove.SelectedIndex, 1];
                }
                else if (radioButtonButton.Checked) {
                    info.iEventIndex = (int)objsButtonOpeList[comboBoxButton.SelectedIndex, 1];
                }
                else if (radioButtonPointMove.Checked) {
                    // The pixel move has no table of its own. Its event type is fixed, and the
                    // distance comes from the two number boxes.
                    info.iEventIndex = (int)_MouseEventType.MOVE_DOT;
                    // The decimal Value fits in an int because InitForm bounds it by the screen
                    // size.
                    info.iX = (int)numericUpDownPointX.Value;
                    info.iY = (int)numericUpDownPointY.Value;
                }
                else if (radioButtonJump.Checked) {
                    info.iEventIndex = (int)objsJumpOpeList[comboBoxExJump.SelectedIndex, 1];
                }
                else if (radioButtonAnother.Checked) {
                    info.iEventIndex = (int)objsAnotherList[comboBoxAnother.SelectedIndex, 1];
                }
                // The format template receives the event index, X and Y, in that order. On any
                // failure the error is logged and an empty string is returned.
                strMngEvent = string.Format(ComStrs.strsMixEventMngType[(int)_MixEventType.MOUSE],
									info.iEventIndex, info.iX, info.iY);
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
            }

            return strMngEvent;
        }

        //--------------
        // リスト処理
        //--------------
        private void listBoxExMouseEvent_SelectedIndexChanged(object sender, EventArgs e) {
            // Keeps the Insert, Delete and Clear states in step with the selected row.
            UpdateCtrlListButton();
        }

        //--------------
        // ボタン制御処理
        //--------------
        private void UpdateCtrlListButton() {
            // All three start enabled and are switched off only by the checks below.
            bool insBtnValid = true;   // 挿入ボタンの状態
            bool delBtnValid = true;   // 削除ボタンの状態
            bool clrBtnValid = true;   // クリアボタンの状態

            //操作対象項目が一つもなければ「クリアボタン」を禁止
            if (m_arrayEvent.Count == 0) {
                // A count of 0 means the add row is the only row.
                clrBtnValid = false;
            }
            //選択項目が無い　または　「追加」コマンドが選択されている場合
            if (listBoxExMouseEvent.SelectedItems.Count == 0) {
                // With no selection, neither Insert nor Delete has a position to act on; Clear
                // still depends only on the count.
                insBtnValid = delBtnValid = false;
            }
            else if (listBoxExMouseEvent.SelectedIndex == listBoxExMouseEvent.Items.Count - 1) {
                delBtnValid = false;		// 最後のアイテムを選択してきたときは「削除」を禁止
            }

            buttonInsert.Enabled = insBtnValid;
            buttonDelete.Enabled = delBtnValid;
            buttonClear.Enabled = clrBtnValid;
        }

        //-------------------------
        // コンビボックスイベント
        //-------------------------
        private void comboBoxExJump_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Keeps the jump position labels matching the newly selected jump entry.
            SetJumpPosInfo();
        }

        //-------------------------
        // 位置情報表示処理
        //-------------------------
        private void SetJumpPosInfo() {
            // A SelectedIndex of -1 throws on the table lookup and is logged by the catch below.
            try {
                // ジャンプ位置の場合はジャンプ座標表示
                if ((_MouseEventType)objsJumpOpeList[comboBoxExJump.SelectedIndex, 1] >= _MouseEventType.JUMP_POS1
                    && (_MouseEventType)objsJumpOpeList[comboBoxExJump.SelectedIndex, 1] <= _MouseEventType.JUMP_POS30) {
                    // This relies on JumpPoint1 through JumpPoint30 being consecutive enum values.
                    // For example, JumpPoint5 gives index 4 into stsJumpPosInfo, which must hold
                    // at least 30 entries.
                    int iJumpIndex = (int)objsJumpOpeList[comboBoxExJump.SelectedIndex, 1] - (int)_MouseEventType.JUMP_POS1;
                    // Reads the saved position for that slot from Program.s_ssiBase; its
                    // iBasePosType, iX and iY fill the labels below.
                    PosInfo posJumpInfo = Program.s_ssiBase.stsJumpPosInfo[iJumpIndex];

                    // 表示
                    labelJumpPos.Visible = true;
                    labelStandardPos.Visible = true;
                    labelStandardPosValue.Visible = true;
                    // iBasePosType indexes strsBasePositionType, and the label shows that name
                    // with the 基準 suffix added.
                    labelStandardPosValue.Text = ComStrs.strsBasePositionType[posJumpInfo.iBasePosType] + "基準";
                    labelJumpX.Visible = true;
                    labelJumpValueX.Visible = true;
                    // X and Y are shown as plain integers, each followed by its dot-unit label.
                    labelJumpValueX.Text = posJumpInfo.iX.ToString();
                    labelJumpDotX.Visible = true;
                    labelJumpY.Visible = true;
                    labelJumpValueY.Visible = true;
                    labelJumpValueY.Text = posJumpInfo.iY.ToString();
                    labelJumpDotY.Visible = true;
                }
                else {
                    // Any jump entry outside JUMP_POS1 to JUMP_POS30, such as a corner, the center
                    // or JUMP_TITLE, hides all nine labels.
                    labelJumpPos.Visible = false;
                    labelStandardPos.Visible = false;
                    labelStandardPosValue.Visible = false;
                    labelJumpX.Visible = false;
                    labelJumpValueX.Visible = false;
                    labelJumpDotX.Visible = false;
                    labelJumpY.Visible = false;
                    labelJumpValueY.Visible = false;
                    labelJumpDotY.Visible = false;
                }
            }
            catch (Exception error) {
                ComApi.OutputEventLog(error);
            }
        }

        //--------------------------------------
        // 最後に使用されているリソースのクリーン
        //--------------------------------------
        protected override void Dispose(bool disposing) {
            // components is only created when the designer adds non-control components. Otherwise
            // it stays null and only the base disposal runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            // Base disposal runs in every case and releases the form and its child controls.
            base.Dispose(disposing);
        }

        //--------------------------------------
        // フォームのコントロール初期化
        //--------------------------------------
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMouseOperate));
            this.labelMouse = new Label();
            this.listBoxExMouseEvent = new ListBoxEx();
            this.buttonInsert = new Button();
            this.buttonDelete = new Button();
            this.buttonClear = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.groupBoxSelectEvent = new GroupBox();
            this.labelJumpDotY = new Label();
            this.labelJumpValueY = new Label();
            this.labelJumpY = new Label();
            this.labelJumpDotX = new Label();
            this.labelJumpValueX = new Label();
            this.labelJumpX = new Label();
            this.labelStandardPosValue = new Label();
            this.labelStandardPos = new Label();
            this.labelJumpPos = new Label();
            this.labelPointDotY = new Label();
            this.labelPointDotX = new Label();
            this.numericUpDownPointY = new NumericUpDown();
            this.numericUpDownPointX = new NumericUpDown();
            this.labelPointY = new Label();
            this.labelPointX = new Label();
            this.comboBoxAnother = new ComboBox();
            this.comboBoxExJump = new ComboBoxEx();
            this.comboBoxButton = new ComboBox();
            this.comboBoxExMove = new ComboBoxEx();
            this.radioButtonAnother = new RadioButton();
            this.radioButtonJump = new RadioButton();
            this.radioButtonPointMove = new RadioButton();
            this.radioButtonButton = new RadioButton();
            this.radioButtonMove = new RadioButton();
            this.panelType = new Panel();
            this.groupBoxSelectEvent.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownPointY)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownPointX)).BeginInit();
            this.panelType.SuspendLayout();
            this.SuspendLayout();
            //
            // labelMouse
            //
            this.labelMouse.AutoSize = true;
            this.labelMouse.Location = new Point(12, 12);
            this.labelMouse.Name = "labelMouse";
            this.labelMouse.Size = new Size(86, 12);
            this.labelMouse.TabIndex = 0;
            this.labelMouse.Text = "ﾏｳｽ操作列(&U)：";
            //
            // listBoxExMouseEvent
            //
            this.listBoxExMouseEvent.FormattingEnabled = true;
            this.listBoxExMouseEvent.ItemHeight = 12;
            this.listBoxExMouseEvent.Location = new Point(113, 12);
            this.listBoxExMouseEvent.Name = "listBoxExMouseEvent";
            this.listBoxExMouseEvent.Size = new Size(400, 88);
            this.listBoxExMouseEvent.TabIndex = 1;
            this.listBoxExMouseEvent.SelectedIndexChanged += new EventHandler(this.listBoxExMouseEvent_SelectedIndexChanged);
            //
            // buttonInsert
            //
            this.buttonInsert.Location = new Point(201, 106);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new Size(100, 24);
            this.buttonInsert.TabIndex = 2;
            this.buttonInsert.Text = "操作挿入(&I)";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new EventHandler(this.buttonInsert_Click);
            //
            // buttonDelete
            //
            this.buttonDelete.Location = new Point(307, 106);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(100, 24);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "操作削除(&D)";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            //
            // buttonClear
            //
            this.buttonClear.Location = new Point(413, 106);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new Size(100, 24);
            this.buttonClear.TabIndex = 4;
            this.buttonClear.Text = "操作ｸﾘｱ(&C)";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(413, 357);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 24);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            //
            // buttonOK
            //
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(307, 357);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(100, 24);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            //
            // groupBoxSelectEvent
            //
            this.groupBoxSelectEvent.Controls.Add(this.labelJumpDotY);
            this.groupBoxSelectEvent.Controls.Add(this.labelJumpValueY);
            this.groupBoxSelectEvent.Controls.Add(this.labelJumpY);
            this.groupBoxSelectEvent.Controls.Add(this.labelJumpDotX);
            this.groupBoxSelectEvent.Controls.Add(this.labelJumpValueX);
            this.groupBoxSelectEvent.Controls.Add(this.labelJumpX);
            this.groupBoxSelectEvent.Controls.Add(this.labelStandardPosValue);
            this.groupBoxSelectEvent.Controls.Add(this.labelStandardPos);
            this.groupBoxSelectEvent.Controls.Add(this.labelJumpPos);
            this.groupBoxSelectEvent.Controls.Add(this.labelPointDotY);
            this.groupBoxSelectEvent.Controls.Add(this.labelPointDotX);
            this.groupBoxSelectEvent.Controls.Add(this.numericUpDownPointY);
            this.groupBoxSelectEvent.Controls.Add(this.numericUpDownPointX);
            this.groupBoxSelectEvent.Controls.Add(this.labelPointY);
            this.groupBoxSelectEvent.Controls.Add(this.labelPointX);
            this.groupBoxSelectEvent.Controls.Add(this.comboBoxAnother);
            this.groupBoxSelectEvent.Controls.Add(this.comboBoxExJump);
            this.groupBoxSelectEvent.Controls.Add(this.comboBoxButton);
            this.groupBoxSelectEvent.Controls.Add(this.comboBoxExMove);
            this.groupBoxSelectEvent.Controls.Add(this.panelType);
            this.groupBoxSelectEvent.Location = new Point(14, 146);
            this.groupBoxSelectEvent.Name = "groupBoxSelectEvent";
            this.groupBoxSelectEvent.Size = new Size(499, 196);
            this.groupBoxSelectEvent.TabIndex = 5;
            this.groupBoxSelectEvent.TabStop = false;
            this.groupBoxSelectEvent.Text = "操作選択";
            //
            // labelJumpDotY
            //
            this.labelJumpDotY.AutoSize = true;
            this.labelJumpDotY.Location = new Point(404, 137);
            this.labelJumpDotY.Name = "labelJumpDotY";
            this.labelJumpDotY.Size = new Size(26, 12);
            this.labelJumpDotY.TabIndex = 18;
            this.labelJumpDotY.Text = "ﾄﾞｯﾄ";
            //
            // labelJumpValueY
            //
            this.labelJumpValueY.AutoSize = true;
            this.labelJumpValueY.Location = new Point(387, 137);
            this.labelJumpValueY.Name = "labelJumpValueY";
            this.labelJumpValueY.Size = new Size(11, 12);
            this.labelJumpValueY.TabIndex = 17;
            this.labelJumpValueY.Text = "0";
            //
            // labelJumpY
            //
            this.labelJumpY.AutoSize = true;
            this.labelJumpY.Location = new Point(358, 137);
            this.labelJumpY.Name = "labelJumpY";
            this.labelJumpY.Size = new Size(23, 12);
            this.labelJumpY.TabIndex = 16;
            this.labelJumpY.Text = "縦：";
            //
            // labelJumpDotX
            //
            this.labelJumpDotX.AutoSize = true;
            this.labelJumpDotX.Location = new Point(326, 137);
            this.labelJumpDotX.Name = "labelJumpDotX";
            this.labelJumpDotX.Size = new Size(26, 12);
            this.labelJumpDotX.TabIndex = 15;
            this.labelJumpDotX.Text = "ﾄﾞｯﾄ";
            //
            // labelJumpValueX
            //
            this.labelJumpValueX.AutoSize = true;
            this.labelJumpValueX.Location = new Point(309, 137);
            this.labelJumpValueX.Name = "labelJumpValueX";
            this.labelJumpValueX.Size = new Size(11, 12);
            this.labelJumpValueX.TabIndex = 14;
            this.labelJumpValueX.Text = "0";
            //
            // labelJumpX
            //
            this.labelJumpX.AutoSize = true;
            this.labelJumpX.Location = new Point(280, 137);
            this.labelJumpX.Name = "labelJumpX";
            this.labelJumpX.Size = new Size(23, 12);
            this.labelJumpX.TabIndex = 13;
            this.labelJumpX.Text = "横：";
            //
            // labelStandardPosValue
            //
            this.labelStandardPosValue.AutoSize = true;
            this.labelStandardPosValue.Location = new Point(197, 137);
            this.labelStandardPosValue.Name = "labelStandardPosValue";
            this.labelStandardPosValue.Size = new Size(77, 12);
            this.labelStandardPosValue.TabIndex = 12;
            this.labelStandardPosValue.Text = "画面左上基準";
            //
            // labelStandardPos
            //
            this.labelStandardPos.AutoSize = true;
            this.labelStandardPos.Location = new Point(132, 137);
            this.labelStandardPos.Name = "labelStandardPos";
            this.labelStandardPos.Size = new Size(59, 12);
            this.labelStandardPos.TabIndex = 11;
            this.labelStandardPos.Text = "基準位置：";
            //
            // labelJumpPos
            //
            this.labelJumpPos.AutoSize = true;
            this.labelJumpPos.Location = new Point(40, 137);
            this.labelJumpPos.Name = "labelJumpPos";
            this.labelJumpPos.Size = new Size(86, 12);
            this.labelJumpPos.TabIndex = 10;
            this.labelJumpPos.Text = "ｼﾞｬﾝﾌﾟ位置確認";
            //
            // labelPointDotY
            //
            this.labelPointDotY.AutoSize = true;
            this.labelPointDotY.Location = new Point(297, 81);
            this.labelPointDotY.Name = "labelPointDotY";
            this.labelPointDotY.Size = new Size(26, 12);
            this.labelPointDotY.TabIndex = 5;
            this.labelPointDotY.Text = "ﾄﾞｯﾄ";
            //
            // labelPointDotX
            //
            this.labelPointDotX.AutoSize = true;
            this.labelPointDotX.Location = new Point(440, 81);
            this.labelPointDotX.Name = "labelPointDotX";
            this.labelPointDotX.Size = new Size(26, 12);
            this.labelPointDotX.TabIndex = 8;
            this.labelPointDotX.Text = "ﾄﾞｯﾄ";
            //
            // numericUpDownPointY
            //
            this.numericUpDownPointY.Location = new Point(231, 79);
            this.numericUpDownPointY.Name = "numericUpDownPointY";
            this.numericUpDownPointY.Size = new Size(60, 19);
            this.numericUpDownPointY.TabIndex = 4;
            this.numericUpDownPointY.Leave += new EventHandler(this.numericUpDownPointY_Leave);
            //
            // numericUpDownPointX
            //
            this.numericUpDownPointX.Location = new Point(374, 79);
            this.numericUpDownPointX.Name = "numericUpDownPointX";
            this.numericUpDownPointX.Size = new Size(60, 19);
            this.numericUpDownPointX.TabIndex = 7;
            this.numericUpDownPointX.Leave += new EventHandler(this.numericUpDownPointX_Leave);
            //
            // labelPointY
            //
            this.labelPointY.AutoSize = true;
            this.labelPointY.Location = new Point(186, 81);
            this.labelPointY.Name = "labelPointY";
            this.labelPointY.Size = new Size(39, 12);
            this.labelPointY.TabIndex = 3;
            this.labelPointY.Text = "縦(&V)：";
            //
            // labelPointX
            //
            this.labelPointX.AutoSize = true;
            this.labelPointX.Location = new Point(329, 81);
            this.labelPointX.Name = "labelPointX";
            this.labelPointX.Size = new Size(39, 12);
            this.labelPointX.TabIndex = 6;
            this.labelPointX.Text = "横(&H)：";
            //
            // comboBoxAnother
            //
            this.comboBoxAnother.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAnother.FormattingEnabled = true;
            this.comboBoxAnother.Location = new Point(188, 161);
            this.comboBoxAnother.Name = "comboBoxAnother";
            this.comboBoxAnother.Size = new Size(297, 20);
            this.comboBoxAnother.TabIndex = 19;
            //
            // comboBoxExJump
            //
            this.comboBoxExJump.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExJump.FormattingEnabled = true;
            this.comboBoxExJump.Location = new Point(187, 104);
            this.comboBoxExJump.Name = "comboBoxExJump";
            this.comboBoxExJump.Size = new Size(297, 20);
            this.comboBoxExJump.TabIndex = 9;
            this.comboBoxExJump.SelectedIndexChanged += new EventHandler(this.comboBoxExJump_SelectedIndexChanged);
            //
            // comboBoxButton
            //
            this.comboBoxButton.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxButton.FormattingEnabled = true;
            this.comboBoxButton.Location = new Point(188, 53);
            this.comboBoxButton.Name = "comboBoxButton";
            this.comboBoxButton.Size = new Size(297, 20);
            this.comboBoxButton.TabIndex = 2;
            //
            // comboBoxExMove
            //
            this.comboBoxExMove.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExMove.FormattingEnabled = true;
            this.comboBoxExMove.Location = new Point(188, 27);
            this.comboBoxExMove.Name = "comboBoxExMove";
            this.comboBoxExMove.Size = new Size(297, 20);
            this.comboBoxExMove.TabIndex = 1;
            //
            // radioButtonAnother
            //
            this.radioButtonAnother.AutoSize = true;
            this.radioButtonAnother.Location = new Point(3, 137);
            this.radioButtonAnother.Name = "radioButtonAnother";
            this.radioButtonAnother.Size = new Size(76, 16);
            this.radioButtonAnother.TabIndex = 4;
            this.radioButtonAnother.TabStop = true;
            this.radioButtonAnother.Text = "その他(&O)：";
            this.radioButtonAnother.UseVisualStyleBackColor = true;
            this.radioButtonAnother.CheckedChanged += new EventHandler(this.radioButtonAnother_CheckedChanged);
            //
            // radioButtonJump
            //
            this.radioButtonJump.AutoSize = true;
            this.radioButtonJump.Location = new Point(3, 80);
            this.radioButtonJump.Name = "radioButtonJump";
            this.radioButtonJump.Size = new Size(101, 16);
            this.radioButtonJump.TabIndex = 3;
            this.radioButtonJump.TabStop = true;
            this.radioButtonJump.Text = "ｼﾞｬﾝﾌﾟ操作(&J)：";
            this.radioButtonJump.UseVisualStyleBackColor = true;
            this.radioButtonJump.CheckedChanged += new EventHandler(this.radioButtonJump_CheckedChanged);
            //
            // radioButtonPointMove
            //
            this.radioButtonPointMove.AutoSize = true;
            this.radioButtonPointMove.Location = new Point(3, 54);
            this.radioButtonPointMove.Name = "radioButtonPointMove";
            this.radioButtonPointMove.Size = new Size(155, 16);
            this.radioButtonPointMove.TabIndex = 2;
            this.radioButtonPointMove.TabStop = true;
            this.radioButtonPointMove.Text = "ﾎﾟｲﾝﾀ移動[距離指定](&S)：";
            this.radioButtonPointMove.UseVisualStyleBackColor = true;
            this.radioButtonPointMove.CheckedChanged += new EventHandler(this.radioButtonPointMove_CheckedChanged);
            //
            // radioButtonButton
            //
            this.radioButtonButton.AutoSize = true;
            this.radioButtonButton.Location = new Point(3, 29);
            this.radioButtonButton.Name = "radioButtonButton";
            this.radioButtonButton.Size = new Size(93, 16);
            this.radioButtonButton.TabIndex = 1;
            this.radioButtonButton.TabStop = true;
            this.radioButtonButton.Text = "ﾎﾞﾀﾝ操作(&B)：";
            this.radioButtonButton.UseVisualStyleBackColor = true;
            this.radioButtonButton.CheckedChanged += new EventHandler(this.radioButtonButton_CheckedChanged);
            //
            // radioButtonMove
            //
            this.radioButtonMove.AutoSize = true;
            this.radioButtonMove.Location = new Point(3, 3);
            this.radioButtonMove.Name = "radioButtonMove";
            this.radioButtonMove.Size = new Size(94, 16);
            this.radioButtonMove.TabIndex = 0;
            this.radioButtonMove.TabStop = true;
            this.radioButtonMove.Text = "移動操作(&M)：";
            this.radioButtonMove.UseVisualStyleBackColor = true;
            this.radioButtonMove.CheckedChanged += new EventHandler(this.radioButtonMove_CheckedChanged);
            //
            // panelType
            //
            this.panelType.Controls.Add(this.radioButtonMove);
            this.panelType.Controls.Add(this.radioButtonButton);
            this.panelType.Controls.Add(this.radioButtonPointMove);
            this.panelType.Controls.Add(this.radioButtonJump);
            this.panelType.Controls.Add(this.radioButtonAnother);
            this.panelType.Location = new Point(19, 25);
            this.panelType.Name = "panelType";
            this.panelType.Size = new Size(163, 155);
            this.panelType.TabIndex = 0;
            //
            // FormMouseOperate
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 393);
            this.Controls.Add(this.groupBoxSelectEvent);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonInsert);
            this.Controls.Add(this.listBoxExMouseEvent);
            this.Controls.Add(this.labelMouse);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMouseOperate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ﾏｳｽ操作編集 - ｷｰﾎﾞｰﾄﾞ編集";
            this.Load += new EventHandler(this.FormMouseOperate_Load);
            this.groupBoxSelectEvent.ResumeLayout(false);
            this.groupBoxSelectEvent.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownPointY)).EndInit();
            ((ISupportInitialize)(this.numericUpDownPointX)).EndInit();
            this.panelType.ResumeLayout(false);
            this.panelType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
