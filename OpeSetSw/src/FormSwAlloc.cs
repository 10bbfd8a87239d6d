/*
 * Edits the assignment of one switch function slot in a SetSwInfo structure, where a slot is
 * picked by a switch, an action and a function index. A slot can be set to nothing, to one command
 * taken from a table chosen by the scan type and the action, or to a named sequence of entries
 * that FormMix edits and that is stored as comma-joined text. InitForm loads a slot into the
 * controls while m_bInit keeps edit tracking off. UpdateSetSwInfo writes the controls back before
 * each Prev, Next, OK and Cancel press and before each sequence edit. Prev and Next then move the
 * indices through the slots in order, reload the form and pass the new key to the main screen.
 * Changed slots are recorded as keys for the cancel confirmation, and CheckSoundDir registers the
 * sound entries of a sequence under a Sound folder, asking for a new name when one clashes.
 */
using OpeLib;
using OpeSetKb;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

// ボタン：機能割当

namespace OpeSetSw
{
    /// <summary>
    /// One instance edits many slots in turn. The three index fields start at the constructor's
    /// values and are changed only by buttonPrev_Click and buttonNext_Click. Every read and write
    /// of a slot goes through m_ssi with the current indices, so the indices must be moved before
    /// InitForm reloads the controls.
    /// </summary>
    public class FormSwAlloc : Form

    {
        /// <summary>
        /// Each slot is read and written through
        /// stsSwInfo[switch].stsActionInfo[action].stsFuncInfo[function].
        /// </summary>
        private SetSwInfo m_ssi;            // データ構造：情報
        /// <summary>
        /// 0 to s_iSwCount-1.
        /// </summary>
        private int m_iSwIndex;             // スイッチ番号
        /// <summary>
        /// 0 or 1. It selects the stop or move command list.
        /// </summary>
        private int m_iActionIndex;         // 動作番号
        /// <summary>
        /// 0 to 4.
        /// </summary>
        private int m_iFuncIndex;           // 機能番号
        /// <summary>
        /// Working copy of the sequence entries as strings. It is written into the slot only by
        /// UpdateSetSwInfo.
        /// </summary>
        private ArrayList m_arrayEvent = new ArrayList();     // 複合操作情報値
        /// <summary>
        /// True only between the start and the end of InitForm. Setting the radio buttons and the
        /// combo selection there raises their change events, and EditCell checks this flag so those
        /// events are not counted as user edits.
        /// </summary>
        private bool m_bInit;               // 初期処理実行中フラグ
        /// <summary>
        /// Holds one key per edited slot: switch, action and function indices joined as text.
        /// Switch 2, action 1, function 3 gives "213". Action and function are one digit each, so
        /// the last two characters always identify them.
        /// </summary>
        public ArrayList m_arrayEditCell;   // 機能編集セル一覧
        /// <summary>
        /// Used only after Prev and Next, to pass the new slot key to SelectFuncButton so that the
        /// main screen's selection follows the dialog.
        /// </summary>
        private FormSetSwMain m_clsFormSetSwMain;   // メイン画面クラス
        
        // 自動 キーボード用
        private object[,] strAutoKbdScanStopCmdList = 
            {   { _OperationEventType.SCAN_KBD, _KbdScanEvent.AUTO_START_TOP_KBD }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_UP },  
			    { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_TOP_KBD },  
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.SPEED_UP },
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_PREV_KEY }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_NEXT_KEY }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.SPEED_DOWN }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.STOP }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESTART_TOP_KBD }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.BLINK }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESET }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESUME }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESTART_PREV_GRP }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESTART_TOP_GRP }, 
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_UP },     
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_DOWN },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_LEFT },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_RIGHT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_TITLE },   
                { _OperationEventType.MOUSE, _MouseEventType.MARKERSCAN_START },
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_PREV },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_NEXT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_KBD },     
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_MENU },     
                { _OperationEventType.OPNV, _OpnvEventType.CHG_SCR_SCAN },     
                { _OperationEventType.OPNV, _OpnvEventType.MODE_CHK },    
                { _OperationEventType.OPNV, _OpnvEventType.SW_CMD_CHK }, 
                { _OperationEventType.OPNV, _OpnvEventType.MENU_OPEN },       
            };
        /// <summary>
        /// Each row is {event type, event id}, and row order is the combo order. Slots store type
        /// and id, not the row index, so reordering rows changes only the display. The stop list is
        /// used for action 0 and the move list for action 1.
        /// </summary>
        private object[,] strAutoKbdScanMoveCmdList = 
            {   { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_DOWN }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_TOP_KBD }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_LEFT },  
			    { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_RIGHT },  
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.SELECT },
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.SELECT_STOP }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_NEXT }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_PREV }, 
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_UP },     
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_DOWN },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_LEFT },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_RIGHT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_TITLE },   
                { _OperationEventType.MOUSE, _MouseEventType.MARKERSCAN_START },
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_PREV },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_NEXT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_KBD },     
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_MENU },     
                { _OperationEventType.OPNV, _OpnvEventType.MENU_OPEN },       
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.PAUSE },    
            };
        // 手持ち キーボード用
        private object[,] strHandKbdScanStopCmdList = 
            {   { _OperationEventType.SCAN_KBD, _KbdScanEvent.HAND_START_TOP_KBD }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_UP },  
			    { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_TOP_KBD },  
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.SPEED_UP },
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_PREV_KEY }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_NEXT_KEY }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.SPEED_DOWN }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.STOP }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESTART_TOP_KBD }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.BLINK }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESET }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESUME }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESTART_PREV_GRP }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.RESTART_TOP_GRP }, 
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_UP },     
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_DOWN },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_LEFT },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_RIGHT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_TITLE },   
                { _OperationEventType.MOUSE, _MouseEventType.MARKERSCAN_START },
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_PREV },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_NEXT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_KBD },     
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_MENU },     
                { _OperationEventType.OPNV, _OpnvEventType.CHG_SCR_SCAN },     
                { _OperationEventType.OPNV, _OpnvEventType.MODE_CHK },    
                { _OperationEventType.OPNV, _OpnvEventType.SW_CMD_CHK }, 
                { _OperationEventType.OPNV, _OpnvEventType.MENU_OPEN },       
            };
        /// <summary>
        /// Laid out like the auto move list except for the seventh and eighth rows, which hold
        /// group moves here. The hand stop list likewise differs from the auto stop list only in
        /// its first row. A slot keeps the type and the id, so a value saved under one scan type
        /// matches under another only if the same pair appears in that type's list.
        /// </summary>
        private object[,] strHandKbdScanMoveCmdList = 
            {   { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_DOWN }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_TOP_KBD }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_LEFT },  
			    { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_RIGHT },  
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.SELECT }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.SELECT_STOP }, 
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_TOP_GRP },  
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.MOVE_PREV_GRP }, 
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_UP },     
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_DOWN },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_LEFT },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_RIGHT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_TITLE },   
                { _OperationEventType.MOUSE, _MouseEventType.MARKERSCAN_START },
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_PREV },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_NEXT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_KBD },     
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_MENU },     
                { _OperationEventType.OPNV, _OpnvEventType.MENU_OPEN },       
                { _OperationEventType.SCAN_KBD, _KbdScanEvent.PAUSE },    
            };

        // 画面用
        private object[,] strScrScanStopCmdList = 
            {   { _OperationEventType.MOUSE, _MouseEventType.DBLCLICK_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.CLICK_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.PR_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.CLICK_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.CLICK_BOTH }, 
                { _OperationEventType.MOUSE, _MouseEventType.CLICK_CENTER }, 
                { _OperationEventType.MOUSE, _MouseEventType.CLICK_LEFT_SHIFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.CLICK_LEFT_CTRL }, 
                { _OperationEventType.MOUSE, _MouseEventType.DBLCLICK_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.DBLCLICK_BOTH }, 
                { _OperationEventType.MOUSE, _MouseEventType.PR_RIGHT },
                { _OperationEventType.MOUSE, _MouseEventType.PR_BOTH }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_UP }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_DOWN }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_DOWN_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_DOWN_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_UP_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_UP_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_START },
                { _OperationEventType.MOUSE, _MouseEventType.STOP }, 
                { _OperationEventType.MOUSE, _MouseEventType.SCR_REFRESH }, 
                { _OperationEventType.MOUSE, _MouseEventType.ROUND_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.CHG_DIR }, 
                { _OperationEventType.MOUSE, _MouseEventType.ROUND_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_TOP_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_TOP_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_BOTTOM_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_BOTTOM_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_CENTER }, 
                { _OperationEventType.MOUSE, _MouseEventType.CLICK_LEFT_PAUSE }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS1 }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS2 }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS3 }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS4 }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS5 }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS6 }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS7 }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS8 }, 
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS9 }, 
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_UP },     
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_DOWN },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_LEFT },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_RIGHT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_TITLE },   
                { _OperationEventType.MOUSE, _MouseEventType.MARKERSCAN_START },
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_PREV },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_NEXT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_KBD },     
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_MENU },     
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_POSS10 }, 
                { _OperationEventType.MOUSE, _MouseEventType.PR_LEFT_CTRL }, 
                { _OperationEventType.MOUSE, _MouseEventType.PR_RIGHT_CTRL }, 
                { _OperationEventType.MOUSE, _MouseEventType.STOP_BTNUP }, 
                { _OperationEventType.MOUSE, _MouseEventType.SPEED_UP }, 
                { _OperationEventType.MOUSE, _MouseEventType.SPEED_DOWN }, 
                { _OperationEventType.OPNV, _OpnvEventType.CHG_KBD_SCAN },  
                { _OperationEventType.OPNV, _OpnvEventType.MODE_CHK },    
                { _OperationEventType.OPNV, _OpnvEventType.SW_CMD_CHK }, 
            };
        /// <summary>
        /// Every row in this list is a mouse event, with no OPNV or keyboard-scan rows. Its last
        /// ten rows, MOVE_UP through JUMP_MENU, appear in the same order in each of the other five
        /// lists, so the same stored pair can match a row in the lists of either action.
        /// </summary>
        private object[,] strScrScanMoveCmdList = 
            {   { _OperationEventType.MOUSE, _MouseEventType.MOVE_PREV }, 
                { _OperationEventType.MOUSE, _MouseEventType.HMOVE_UP }, 
                { _OperationEventType.MOUSE, _MouseEventType.LMOVE_UP }, 
                { _OperationEventType.MOUSE, _MouseEventType.HMOVE_DOWN }, 
                { _OperationEventType.MOUSE, _MouseEventType.LMOVE_DOWN }, 
                { _OperationEventType.MOUSE, _MouseEventType.HMOVE_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.LMOVE_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.HMOVE_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.LMOVE_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.BTNUP_MOVE_START }, 
                { _OperationEventType.MOUSE, _MouseEventType.BTNUP_MOVE_UP }, 
                { _OperationEventType.MOUSE, _MouseEventType.BTNUP_MOVE_DOWN }, 
                { _OperationEventType.MOUSE, _MouseEventType.BTNUP_MOVE_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.BTNUP_MOVE_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.REVERSE }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_UP }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_DOWN }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_DOWN_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_DOWN_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_UP_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.TURN_UP_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_START },
                { _OperationEventType.MOUSE, _MouseEventType.STOP }, 
                { _OperationEventType.MOUSE, _MouseEventType.SCR_REFRESH }, 
                { _OperationEventType.MOUSE, _MouseEventType.ROUND_RIGHT }, 
                { _OperationEventType.MOUSE, _MouseEventType.CHG_DIR }, 
                { _OperationEventType.MOUSE, _MouseEventType.ROUND_LEFT }, 
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_UP },     
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_DOWN },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_LEFT },   
                { _OperationEventType.MOUSE, _MouseEventType.MOVE_RIGHT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_TITLE },   
                { _OperationEventType.MOUSE, _MouseEventType.MARKERSCAN_START },
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_PREV },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_NEXT },  
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_KBD },     
                { _OperationEventType.MOUSE, _MouseEventType.JUMP_MENU },     
            };

        //----------------------------
        // コンストラクタ
        //---------------------------- 
		public FormSwAlloc(FormSetSwMain clsFormSetSwMain, ref SetSwInfo ssi, int iSwIndex, int iActionIndex, int iFuncIndex, ref ArrayList arraySwAlloc)
        {
            // The constructor only stores the context. The controls are filled later in
            // FormSwAlloc_Load through InitForm.
            InitializeComponent();
            
            // m_ssi is the structure whose slots UpdateSetSwInfo writes and which InitForm,
            // SelectCmdList, SetMixEvent and CheckSoundDir read, each through the current three
            // indices.
            m_clsFormSetSwMain = clsFormSetSwMain;        
            m_ssi = ssi;
            // The indices are not range-checked here. A value outside the slot arrays throws
            // inside InitForm's try block, where it is only logged.
            m_iSwIndex = iSwIndex;
            m_iActionIndex = iActionIndex;
            m_iFuncIndex = iFuncIndex;
            // A fresh list per dialog, so edits start uncounted.
            m_arrayEditCell = new ArrayList();
        }

        //----------------------------
        // イベント：ロード
        //---------------------------- 
        private void FormSwAlloc_Load(object sender, EventArgs e)
        {
            // InitForm logs its own exceptions, so errors reaching this catch come from the button
            // and IME setup around it.
            try
            {
                // OK ボタンコントロール
                this.AcceptButton = this.buttonOK;

                // キャンセル ボタンコントロール
                this.CancelButton = this.buttonCancel;

                // true builds the command list for the starting action before the slot values are
                // applied.
                InitForm(true);

                // The form's ImeMode set here is what SetImeMode copies into the name box when IME
                // control is off, and what textBoxName_ImeModeChanged later overwrites.
                if (Program.s_bImeControl)
                {
                    // IMEを「オン」モードに設定する
                    this.ImeMode = ImeMode.On;
                }
                else
                {
                    // IMEを「オフ」モードに設定する
                    this.ImeMode = ImeMode.Off;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged and the dialog closes.
                ComApi.OutputEventLog(ex);
                this.Close();
            }
        }

        //----------------------------
        // イベント：クロージング
        //---------------------------- 
        private void FormSwAlloc_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // DialogResult is Cancel for the Cancel button, the Esc key (CancelButton) and the
                // window close box. OK is set before Close in buttonOK_Click, so the OK path never
                // asks.
                if (this.DialogResult == DialogResult.Cancel)
                {
                    // The confirmation appears only when more than one slot key has been recorded.
                    // With zero or one key, the dialog closes without asking.
                    if (m_arrayEditCell.Count > 1)
                    {
                        // 【確認メッセージ】変更を破棄して閉じるか確認 
                        using (FormCancelConfirm dlg = new FormCancelConfirm(m_arrayEditCell, "ｷｬﾝｾﾙ確認", "以下のｾﾙの編集内容がｷｬﾝｾﾙされます。", Program.TITLE))
                        {
                            // 確認メッセージ表示   
                            DialogResult dlgrst = DialogResult.None;
                            // The confirmation dialog receives the recorded keys, such as "000"
                            // and "013", as the cells its message says will lose their edits.
                            dlgrst = dlg.ShowDialog();

                            // OK from the confirmation means discard and close. Any other answer
                            // sets e.Cancel and keeps this dialog open.
                            if (dlgrst == DialogResult.OK)
                            {
                                // 破棄：閉じる
                                buttonCancel.DialogResult = DialogResult.Cancel;
                            }
                            else
                            {
                                // 終了ｷｬﾝｾﾙ
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        // 破棄：閉じる
                        buttonCancel.DialogResult = DialogResult.Cancel;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, and e.Cancel keeps whatever value it had at that
                // point.
                ComApi.OutputEventLog(ex);
            }
        }

        //----------------------------
        // フォーム初期化
        //---------------------------- 
        private void InitForm(bool bChgAction)
        {
            bool bRes;

            try
            {
                // This is set before anything touches the controls. Every change event raised
                // below, including the combo refill in SetCmdListItem and the radio changes in the
                // switch, reaches EditCell while it is true.
                m_bInit = true;

                // ガイド表示
                labelGuide.Text = Program.GetGuide(Program.s_iScanType, m_iSwIndex, m_iActionIndex, m_iFuncIndex);

                // コマンド項目設定
                if (bChgAction)
                {
                    // The combo is rebuilt only when the action index changed. The command list
                    // depends on the action index, not the function index.
                    bRes = this.SetCmdListItem();
                    if (!bRes)
                    {
                        this.Close();
                    }
                }

                // The type is read after the combo has been rebuilt, because the Command branch
                // has to select a row in that new list.
                _OperationEventType iEventType = this.GetOperationEventType();

                switch(iEventType)
                {
                    case _OperationEventType.NONE:
                        // 「設定しない」が選択された時
                        radioButtonNone.Checked = true;
                        comboBoxCmd.Enabled = false;
                        // Index 0 keeps the combo valid in case the user switches to Command
                        // afterwards, since UpdateSetSwInfo reads SelectedIndex as a row.
                        comboBoxCmd.SelectedIndex = 0;
                        groupBoxMix.Enabled = false;
                        this.listBoxExMixEvent.Items.Clear();
                        // Clears the working sequence so a later switch to Mix starts empty
                        // instead of showing the previous slot's entries.
                        m_arrayEvent.Clear();
                        // The name box is cleared so that a stale name is not saved if the user
                        // later turns this slot into a sequence, since UpdateSetSwInfo copies the
                        // box text as it stands.
                        this.textBoxName.Text = string.Empty;
                        break;

                    // The sequence name and entries come from the slot through SetMixEvent. The
                    // combo is parked at row 0 so that a later switch to Command has a valid row
                    // to store.
                    case _OperationEventType.MIX:
                        // 「複合操作」が選択された時
                        radioButtonMix.Checked = true;
                        comboBoxCmd.Enabled = false;
                        comboBoxCmd.SelectedIndex = 0;
                        groupBoxMix.Enabled = true;
                        
                        // A failed load closes the dialog.
                        bRes = this.SetMixEvent();
                        if (!bRes)
                        {
                            this.Close();
                        }
                        break;

                    // Any stored type other than NONE and MIX lands here, including pairs that no
                    // row of the current list carries. In that case the combo keeps the row it
                    // showed, and a later UpdateSetSwInfo writes that row's pair into the slot.
                    default:
                        // 「コマンド」選択された時
                        radioButtonCmd.Checked = true;
                        comboBoxCmd.Enabled = true;
                        bRes = this.SelectCmdList();
                        if (!bRes)
                        {
                            this.Close();
                        }

                        // The sequence controls are cleared for the same reason as in the NONE
                        // branch, so an earlier slot's sequence does not appear if the user
                        // switches this slot to Mix.
                        groupBoxMix.Enabled = false;
                        this.listBoxExMixEvent.Items.Clear();
                        m_arrayEvent.Clear();
                        this.textBoxName.Text = string.Empty;

                        break;
                }
                
                // Refreshes the Prev and Next buttons for the slot that was just loaded.
                UpdateCtrlMove();

                // The flag is cleared only after every control is set. From here on, radio, combo
                // and sequence changes count as edits.
                m_bInit = false;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        //----------------------------
        // コントロール：移動
        //---------------------------- 
        private void UpdateCtrlMove()
        {
            //先頭：先頭スイッチ、ｼﾝｸﾞﾙ＝買う、動作＝押す動作、機能＝上
            if(m_iSwIndex == 0 && m_iActionIndex == 0 && m_iFuncIndex == 0)
            {
                // Only the boundary button is disabled. The other button keeps its state, and any
                // other slot enables both.
                buttonPrev.Enabled = false;
            }
            //末尾：end
            else if (m_iSwIndex == Program.s_iSwCount-1 && m_iActionIndex == 1 && m_iFuncIndex == 4)
            {
                // The last slot is (s_iSwCount-1, 1, 4). With three switches that is "214".
                buttonNext.Enabled = false;
            }
            else
            {
                // Any slot between the two ends enables both buttons. This brings back a button
                // that was disabled at an end once the user moves away from it.
                buttonPrev.Enabled = true;
                buttonNext.Enabled = true;
            }
        }

        //----------------------------
        // イベント：ラジオボタンコマンド
        //---------------------------- 
        private void radioButtonCmd_CheckedChanged(object sender, EventArgs e)
        {
            // The handler does not read Checked, so it also runs for the radio being cleared. Only
            // the controls change here. The slot is written later by UpdateSetSwInfo, which checks
            // which radio is checked.
            comboBoxCmd.Enabled = true;
            groupBoxMix.Enabled = false;

            EditCell();
        }

        //----------------------------
        // イベント：ラジオボタン複合操作
        //---------------------------- 
        private void radioButtonMix_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the sequence group, whose edit button opens FormMix. m_arrayEvent is left as
            // it is, so it still holds whatever InitForm or the last FormMix edit left in it.
            comboBoxCmd.Enabled = false;
            groupBoxMix.Enabled = true;

            EditCell();
        }

        //----------------------------
        // イベント：ラジオボタンしない
        //---------------------------- 
        private void radioButtonNone_CheckedChanged(object sender, EventArgs e)
        {
            // With both inputs disabled, UpdateSetSwInfo will store NONE with an id of 0 and empty
            // sequence text and name.
            comboBoxCmd.Enabled = false;
            groupBoxMix.Enabled = false;

            EditCell();
        }

        //----------------------------
        // イベント：コンボボックスコマンド
        //---------------------------- 
        private void comboBoxCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a row counts as an edit once InitForm has finished. The slot itself changes
            // only when UpdateSetSwInfo runs.
            EditCell();
        }

        //----------------------------
        // イベント：機能割当
        //---------------------------- 
        private void buttonMix_Click(object sender, EventArgs e)
        {
            // The current controls are written to the slot before FormMix opens, so the stored
            // type and name match what the user sees.
            try
            {
                // 更新：データ構造 情報
                UpdateSetSwInfo();

                DialogResult enumResult = DialogResult.None;

                // 複合操作情報値のコピー
                ArrayList arrayEvent = new ArrayList();
                // FormMix edits a copy, so cancelling it leaves m_arrayEvent untouched.
                arrayEvent.AddRange(m_arrayEvent);

                // 複合操作編集ダイアログ表示
                FormMix dlg = new FormMix(ref arrayEvent, m_iSwIndex, m_iActionIndex, m_iFuncIndex);
                // FormMix receives the copy by reference and may change or replace it. The copy is
                // read back only when the result is OK.
                enumResult = dlg.ShowDialog();

                if (enumResult == DialogResult.OK)
                {
                    // 複合操作情報値の更新
                    m_arrayEvent.Clear();
                    // The working list is replaced rather than merged, so entries removed in
                    // FormMix are gone from it too. The slot text keeps the old sequence until the
                    // next UpdateSetSwInfo.
                    m_arrayEvent.AddRange(arrayEvent);

                    // 複合操作情報更新
                    this.listBoxExMixEvent.Items.Clear();
                    // Walking backwards and inserting at 0 keeps the original order. [a,b,c]
                    // inserts c, then b, then a, leaving a,b,c.
                    for (int i = m_arrayEvent.Count - 1; i >= 0; i--)
                    {
                        // Each entry is shown through GetEventViewString, the same conversion
                        // SetMixEvent uses, so both ways of filling the list display the same
                        // text.
                        string strDisp = ComApi.GetEventViewString((string)m_arrayEvent[i]);
                        this.listBoxExMixEvent.Items.Insert(0, strDisp);
                    }

                    // Confirming FormMix marks the slot as edited even when the sequence is
                    // unchanged.
                    EditCell();
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        //----------------------------
        // イベント：前へ
        //---------------------------- 
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // 更新：データ構造 情報
            UpdateSetSwInfo();

            // 起動音ファイル チェック
            DialogResult resultCheck = CheckSoundDir();
            // CheckSoundDir reads the slot from m_ssi, so UpdateSetSwInfo must run first. Cancel
            // keeps the user on this slot.
            if (resultCheck == DialogResult.Cancel)
            {
                return;
            }
                        
            // This is set only when the action index changes. A plain function step keeps the
            // current combo items, because the list depends only on the scan type and the action.
            bool bChangeFuncIndex = false;
            
            // 先頭：先頭スイッチ、ｼﾝｸﾞﾙ＝買う、動作＝押す動作、機能＝上
            if (m_iSwIndex == 0 && m_iActionIndex == 0 && m_iFuncIndex == 0)
            {
                // The first slot is (0,0,0). The save and sound check above still run there.
                return;
            }
            else if(m_iFuncIndex == 0)
            {
                // Stepping back past function 0 goes to function 4 of the previous action. From
                // action 0 that means action 1 of the previous switch.
                m_iFuncIndex = 4;

                // Example: from switch 1, action 0, function 0 the dialog moves to switch 1,
                // action 1, function 4 is skipped, and the target is switch 0, action 1, function
                // 4, whose key is "014".
                if(m_iActionIndex == 0)
                {
                    m_iActionIndex = 1;
                    // The switch index never drops below 0 here, because the one slot with switch
                    // 0, action 0 and function 0 has already returned above.
                    m_iSwIndex--;
                }
                else
                {
                    m_iActionIndex = 0;
                }

                // The action changed, so InitForm must rebuild the command list.
                bChangeFuncIndex = true;
            }
            else
            {
                // Function 3 becomes 2 within the same switch and action. The combo items stay,
                // and only the selection is reloaded.
                m_iFuncIndex--;
            }

            // フォーム初期化
            InitForm(bChangeFuncIndex);

            // メイン画面にスイッチ機能選択要求
            m_clsFormSetSwMain.SelectFuncButton(m_iSwIndex.ToString() + m_iActionIndex.ToString() + m_iFuncIndex.ToString());
        }

        //----------------------------
        // イベント：次へ
        //---------------------------- 
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // 更新：データ構造 情報
            UpdateSetSwInfo();

            // 起動音ファイル チェック
            DialogResult resultCheck = CheckSoundDir();
            // As in Prev, a cancelled rename leaves the indices unchanged, so the dialog stays on
            // the same slot.
            if (resultCheck == DialogResult.Cancel)
            {
                return;
            }
            
            bool bChangeFuncIndex = false;
            
            // 末尾：end
            if (m_iSwIndex == Program.s_iSwCount - 1 && m_iActionIndex == 1 && m_iFuncIndex == 4)
            {
                // Nothing moves at the last slot, but the slot has still been saved and checked
                // above.
                return;
            }
            else if (m_iFuncIndex == 4)
            {
                // Stepping past function 4 goes to function 0 of the next action. From action 1
                // that means action 0 of the next switch.
                m_iFuncIndex = 0;

                // Example: from switch 0, action 0, function 4 the next slot is switch 0, action
                // 1, function 0. From switch 0, action 1, function 4 it is switch 1, action 0,
                // function 0.
                if (m_iActionIndex == 0)
                {
                    m_iActionIndex = 1;
                }
                else
                {
                    m_iActionIndex = 0;
                    // The switch index cannot pass s_iSwCount-1 here. The last slot has returned
                    // above, so on the last switch only action 0 reaches this branch.
                    m_iSwIndex++;
                }

                bChangeFuncIndex = true;
            }
            else
            {
                // Function 1 becomes 2 with the same switch and action, so the combo items are
                // kept.
                m_iFuncIndex++;
            }

            // フォーム初期化
            InitForm(bChangeFuncIndex);

            // The key uses the same format as the edited-cell keys. Switch 0, action 1, function 0
            // gives "010".
            m_clsFormSetSwMain.SelectFuncButton(m_iSwIndex.ToString() + m_iActionIndex.ToString() + m_iFuncIndex.ToString());
        }

        //----------------------------
        // イベント：OK
        //---------------------------- 
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 更新：データ構造 情報
            UpdateSetSwInfo();

            // 起動音ファイル チェック
            DialogResult resultCheck = CheckSoundDir();
            // A cancelled sound-file rename keeps the dialog open with the slot already saved.
            if (resultCheck == DialogResult.Cancel)
            {
                return;
            }
            
            try
            {
                this.DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        //----------------------------
        // イベント：ｷｬﾝｾﾙ
        //---------------------------- 
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Writes the current controls into the slot before FormClosing decides whether to
            // confirm.
            try
            {
                // 更新：データ構造 情報
                UpdateSetSwInfo();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        //----------------------------
        // 複合操作：セット
        //---------------------------- 
        public bool SetMixEvent()
        {
            bool bRes = true;

            try
            {
                // 複合操作名称 
                this.textBoxName.Text = m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].strMixName;

                // 複合操作情報（CSV）
                string strMix = m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].strMix;

                // 複合操作情報値
                m_arrayEvent.Clear();
                // The list is cleared first so that entries from an earlier slot never carry over.
                // The string array from DivMixEvent becomes the working list that UpdateSetSwInfo
                // joins back into text.
                m_arrayEvent.AddRange(ComApi.DivMixEvent(strMix));

                // 複合操作情報更新
                this.listBoxExMixEvent.Items.Clear();
                // Entries are added in stored order, so list row i always shows m_arrayEvent[i].
                for (int i = 0; i < m_arrayEvent.Count; i++)
				{
			        this.listBoxExMixEvent.Items.Add(ComApi.GetEventViewString((string)m_arrayEvent[i]));
				}

            }
            catch (SystemException ex)
            {
                // Only SystemException is caught here. The false result makes InitForm close the
                // dialog.
                MessageBox.Show(ex.Message, Program.TITLE, MessageBoxButtons.OK);
                bRes = false;
            }

            return bRes;
        }

        //----------------------------
        // イベント発行コマンド配列を更新する
        //---------------------------- 
        public bool SetCmdListItem()
        {
            object[,] objCmdList = this.GetCmdList();

            bool bRes = true;

            try
            {
                // Clearing also drops the old selection. Items are then added one per table row,
                // so combo index i means table row i, which both UpdateSetSwInfo and SelectCmdList
                // rely on.
                comboBoxCmd.Items.Clear();

                // Length counts both columns, so half of it is the row count. The 28-row auto stop
                // list has Length 56, giving 28 items.
                for (int i = 0; i < objCmdList.Length/2; i++)
                {
                    // Every row type must be one of the three cases here. Otherwise a row adds no
                    // item, and combo indices stop matching the row indices that UpdateSetSwInfo
                    // and SelectCmdList rely on.
                    switch((_OperationEventType)objCmdList[i, 0])
                    {
                        case _OperationEventType.SCAN_KBD:
                            // The boxed enum id unboxes to int and indexes the matching
                            // display-string array.
                            comboBoxCmd.Items.Add(ComStrs.strsKbdScanEvent[(int)objCmdList[i, 1]]);
                            break;

                        case _OperationEventType.MOUSE:
                            comboBoxCmd.Items.Add(ComStrs.strsMouseEventType[(int)objCmdList[i, 1]]);
                            break;

                        case _OperationEventType.OPNV:
                            comboBoxCmd.Items.Add(ComStrs.strsOpnvEventType[(int)objCmdList[i, 1]]);
                            break;

                        default:
                            break;
                    }
                }

                // An empty list leaves SelectedIndex at -1.
                if (comboBoxCmd.Items.Count > 0)
                {
                    // This raises SelectedIndexChanged, but during InitForm the flag keeps it from
                    // counting as an edit. SelectCmdList may then move the selection to the stored
                    // row.
                    comboBoxCmd.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // The error is shown and logged, and the false result makes InitForm close the
                // dialog.
                MessageBox.Show(ex.Message, Program.TITLE, MessageBoxButtons.OK);
                ComApi.OutputEventLog(ex);
                bRes = false;
            }

            return bRes;
        }

        //----------------------------
        // イベント発行コマンド選択
        //---------------------------- 
        public bool SelectCmdList()
        {
            // This uses the same table that SetCmdListItem used to fill the combo, so a row index
            // found here is also a valid combo index. That holds only while the scan type and the
            // action are the same for both calls.
            object[,] objCmdList = this.GetCmdList();

            bool bRes = true;

            try
            {
                for (int i = 0; i < objCmdList.Length / 2; i++)
                {
                    switch ((_OperationEventType)objCmdList[i, 0])
                    {
                        case _OperationEventType.SCAN_KBD:
                        case _OperationEventType.MOUSE:
                        case _OperationEventType.OPNV:
                            // The first row whose type and id both equal the stored slot wins.
                            // NumPadHome appears in both keyboard lists, but it occurs only once
                            // in each list, so the match is unique per list.
                            if ((int)objCmdList[i, 0] == m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].iEventType && (int)objCmdList[i, 1] == m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].iEventId)
                            {
                                // The (int) unboxing of the enum columns succeeds only when int is
                                // the enums' underlying type, and the two columns are then
                                // compared as plain numbers. Example: a slot holding the SCAN_KBD
                                // type and the SPEED_UP id selects row 3 of either keyboard stop
                                // list.
                                comboBoxCmd.SelectedIndex = i;
                                return bRes;
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Program.TITLE, MessageBoxButtons.OK);
                ComApi.OutputEventLog(ex);
                bRes = false;
            }

            // If no row matches, this still returns true and leaves the combo selection as it was.
            return bRes;
        }

        //----------------------------
        // イベント発行コマンド配列を取得する
        //---------------------------- 
        private object[,] GetCmdList()
        {
            // An unknown scan type leaves this null. Callers then throw on Length inside their try
            // blocks and report the failure.
            object[,] objCmdList = null;

            // The same scan-type value also picks the guide text that InitForm shows.
            switch ((_ScanType)Program.s_iScanType)
            {
                case _ScanType.AUTO:   // 自動 キーボード用
                    // Any action index other than 0 takes the move list, and the same holds in the
                    // two branches below.
                    if (m_iActionIndex == 0)
                    {
                        objCmdList = this.strAutoKbdScanStopCmdList;
                    }
                    else
                    {
                        objCmdList = this.strAutoKbdScanMoveCmdList;
                    }
                    break;

                case _ScanType.HAND:  // 手持ち キーボード用
                    if (m_iActionIndex == 0)
                    {
                        objCmdList = this.strHandKbdScanStopCmdList;
                    }
                    else
                    {
                        objCmdList = this.strHandKbdScanMoveCmdList;
                    }
                    break;

                case _ScanType.SCR: // 画面用
                    if (m_iActionIndex == 0)
                    {
                        objCmdList = this.strScrScanStopCmdList;
                    }
                    else
                    {
                        objCmdList = this.strScrScanMoveCmdList;
                    }
                    break;

                default:
                    break;
            }

            return objCmdList;
        }

        //----------------------------
        // 機能割り当てより取得する
        //---------------------------- 
        private _OperationEventType GetOperationEventType()
        {
            // The stored int is cast as is. A value outside the enum falls to the default branch
            // and is shown as a command.
            return (_OperationEventType)m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].iEventType;
        }

        //---------------------------- 
        // 更新：データ構造 情報
        //----------------------------    
        private bool UpdateSetSwInfo()
        {
            bool bRes = true;

            try
            {
                // If none of the three radios is checked, no branch runs and the slot keeps its
                // stored values.
                if (this.radioButtonCmd.Checked)
                {
                    // Example: with the auto stop list, combo index 3 writes the SCAN_KBD type and
                    // the SPEED_UP id.
                    int iCmdIndex = this.comboBoxCmd.SelectedIndex;

                    // 複合操作情報（CVS形式）
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].strMix = string.Empty;

                    // 複合操作名称
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].strMixName = string.Empty;

                    // The combo index is used as the row index into the same table that filled the
                    // combo. A SelectedIndex of -1 throws, and the catch logs it.
                    object[,] objCmdList = this.GetCmdList();

                    // イベント種別（0：動作は行わない、1：複合操作、5：OPNV、13：ﾏｳｽ、14：ｷｰﾎﾞｰﾄﾞｽｷｬﾝ）
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].iEventType = (int)objCmdList[iCmdIndex, 0];

                    // イベント番号
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].iEventId = (int)objCmdList[iCmdIndex, 1];
                }
                else if (this.radioButtonMix.Checked)
                {
                    // イベント種別（0：動作は行わない、1：複合操作、5：OPNV、13：ﾏｳｽ、14：ｷｰﾎﾞｰﾄﾞｽｷｬﾝ）
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].iEventType = (int)_OperationEventType.MIX;

                    // 複合操作名称
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].strMixName = this.textBoxName.Text;

                    // 複合操作情報（CVS形式）
                    string strMix = string.Empty;
                    // Joins the entries with commas. ["A","B","C"] gives "A,B,C" and an empty list
                    // gives an empty string. iEventId is left as it was for a Mix slot.
                    for (int i = 0; i < m_arrayEvent.Count; i++)
                    {
                        strMix = strMix + m_arrayEvent[i].ToString();
                        if (i != m_arrayEvent.Count - 1)
                        {
                            strMix = strMix + ",";
                        }
                    }
                    // The text written here is what SetMixEvent and CheckSoundDir read back for
                    // this slot.
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].strMix = strMix;
                }
                else if (this.radioButtonNone.Checked)
                {
                    // イベント種別（0：動作は行わない、1：複合操作、5：OPNV、13：ﾏｳｽ、14：ｷｰﾎﾞｰﾄﾞｽｷｬﾝ）
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].iEventType = (int)_OperationEventType.NONE;

                    // イベント番号
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].iEventId = 0;

                    // 複合操作情報（CVS形式）
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].strMix = string.Empty;

                    // 複合操作名称
                    m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].strMixName = string.Empty;
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                bRes = false;
            }

            return bRes;
        }
        
        //----------------------------
        // 機能編集セル一覧のセットと登録
        //---------------------------- 
        private void EditCell()
        {
            // m_bInit is true while InitForm loads a slot into the controls. The change events it
            // raises are then not counted as user edits.
            if (!m_bInit)
            {
                // スイッチ番号 + 動作番号 + 機能番号
                string strEditCell = m_iSwIndex.ToString() + m_iActionIndex.ToString() + m_iFuncIndex.ToString(); 
                // Each slot is recorded once. The radio handlers fire for both the radio being
                // checked and the one being unchecked, and this check absorbs the repeat.
                if (!m_arrayEditCell.Contains(strEditCell))
                {
                    // If Add throws, the error is shown and logged and the key is not recorded, so
                    // that slot does not appear in the cancel confirmation.
                    try
                    {
                        // Editing switch 0, action 1, function 2 adds "012". The keys are strings,
                        // so Contains compares them by value, and a repeat of the same slot adds
                        // nothing.
                        m_arrayEditCell.Add(strEditCell);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Program.TITLE, MessageBoxButtons.OK);
                        ComApi.OutputEventLog(ex);
                    }
                }
            }
        }

        //----------------------------
        // 起動音ファイルチェック
        //---------------------------- 
        private DialogResult CheckSoundDir()
        {
            // The result starts as OK, so a slot with no sound entries, or a failure before any
            // dialog opens, lets the caller continue.
            DialogResult enumResult = DialogResult.OK;

            try
            {
                // Sound files are looked up in a Sound folder beside the settings file. If
                // s_strSSIFile is "D:\cfg\sw.ssi", strDir is "D:\cfg\Sound".
                string strDir = Path.GetDirectoryName(Program.s_strSSIFile) + "\\Sound";

                // 複合
                if (m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].iEventType == (int)_OperationEventType.MIX)
                {
                    // This reads the slot rather than m_arrayEvent, so it sees the text that
                    // UpdateSetSwInfo has just stored.
                    string[] eventMixList = ComApi.DivMixEvent(m_ssi.stsSwInfo[m_iSwIndex].stsActionInfo[m_iActionIndex].stsFuncInfo[m_iFuncIndex].strMix);

                    // Entries are checked in stored order, and each sound entry can open its own
                    // rename dialog.
                    for (int i = 0; i < eventMixList.Length; i++)
                    {
                        // Only entries starting with "W" are treated as sound-file entries. An
                        // empty entry makes Substring throw. The catch then logs it and returns
                        // the result so far, so the caller goes ahead.
                        if (eventMixList[i].Substring(0, 1) == "W")
                        {
                            // 起動音ファイル名
                            string strFileFullPath = ComApi.GetEventFileString(eventMixList[i]);
                            // Entries without a backslash are bare file names and are skipped.
                            // Only entries carrying a folder are recorded under the Sound folder.
                            if (strFileFullPath.Contains(@"\"))
                            {
                                // strFile carries the entry's full path into GetSubDirListInfo and
                                // SetSubDirListInfo. strFileName is set only once a name has been
                                // settled.
                                SubDirListInfo subdirinfo = new SubDirListInfo(); 
                                subdirinfo.strFile = strFileFullPath;

                                // 起動音ファイル名（フォルダ無しファイル名のみ）
                                string fileSoundname = Path.GetFileName(strFileFullPath);
                                // Example: an entry whose path ends in "beep.wav" starts with the
                                // candidate "beep.wav". If that name already exists in the Sound
                                // folder and the user enters "beep2.wav" without choosing
                                // overwrite, the next pass tests "beep2.wav".
                                bool bUpdate = false;
                                // This loop runs until the entry is settled. If GetSubDirListInfo
                                // returns true, nothing is written. With no clash, the current
                                // name is recorded. With a clash, the user picks a name: overwrite
                                // writes it and stops, a new name loops to test that name again,
                                // and any other dialog result stops.
                                while(true)
                                {
                                    // 起動音チェック
                                    bool bCheck = false;
                                    // bCheck is true when a file with the candidate name is
                                    // already in the Sound folder. That clash is what triggers the
                                    // rename dialog.
                                    if (File.Exists(strDir + @"\" + fileSoundname))
                                    {
                                        bCheck = true;
                                    }

                                    // 起動音ファイル名更新
                                    bool bRes = ComApi.GetSubDirListInfo(strDir, ref subdirinfo);
                                    if (bRes)
                                    {
                                        break;
                                    }

                                    // 起動音ファイル処理
                                    if (!bCheck)
                                    {
                                        // bUpdate makes the write happen after the loop, using the
                                        // final candidate name.
                                        bUpdate = true;
                                        break;
                                    }
                                    else
                                    {
                                        // 【別名で保存】起動音ファイル名別名指定
                                        using (FormSaveAs dlg = new FormSaveAs(fileSoundname, true))
                                        {
                                            // The dialog receives the clashing name and reports
                                            // the user's choice through m_bOverWrite and
                                            // m_strSaveFileName.
                                            enumResult = dlg.ShowDialog();

                                            if (enumResult == DialogResult.OK)
                                            {
                                                // On overwrite, the chosen name is recorded and the
                                                // loop ends. Otherwise the new name replaces
                                                // fileSoundname and is checked again on the next
                                                // pass.
                                                if (dlg.m_bOverWrite)
                                                {
                                                    // 起動音ファイル名
                                                    subdirinfo.strFileName = dlg.m_strSaveFileName;

                                                    // Overwrite records the chosen name at once, so
                                                    // bUpdate stays false and the write after the loop
                                                    // is skipped.
                                                    ComApi.SetSubDirListInfo(strDir, ref subdirinfo);
                                                    break;
                                                }
                                                else
                                                {
                                                    // 別名を継続としては行わない
                                                    fileSoundname = dlg.m_strSaveFileName;
                                                }
                                            }
                                            else
                                            {
                                                // Cancel or any other result that is not OK ends
                                                // this entry without recording a name. Only Cancel
                                                // also stops the loop over the remaining entries
                                                // below.
                                                break;
                                            }
                                        }
                                    }
                                }

                                // The name is recorded here only when the candidate did not clash
                                // with an existing file.
                                if (bUpdate)
                                {
                                    // 起動音ファイル名
                                    subdirinfo.strFileName = fileSoundname;

                                    ComApi.SetSubDirListInfo(strDir, ref subdirinfo);
                                }
                                
                                // A cancel from the rename dialog stops checking the remaining
                                // entries. The Cancel result is returned so the caller stays on
                                // the current slot.
                                if (enumResult == DialogResult.Cancel)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only logged. The caller sees the result reached so far, so an error
                // here does not stop it from leaving the slot.
                ComApi.OutputEventLog(ex);
            }

            // OK unless the user cancelled a rename. It stays OK when no Mix slot or no sound
            // entry is involved.
            return enumResult;
        }

        //----------------------------
        // イベント：複合操作名「Enter」
        //---------------------------- 
        private void textBoxName_Enter(object sender, EventArgs e)
        {
            // IME「オン」「オフ」
            SetImeMode();
        }

        //----------------------------
        // イベント：複合操作名「IMEモード変更」
        //---------------------------- 
        private void textBoxName_ImeModeChanged(object sender, EventArgs e)
        {
            // IMEモード設定情報
            this.ImeMode = this.textBoxName.ImeMode;
        }
        
        //----------------------------
        // IME「オン」「オフ」
        //---------------------------- 
        private void SetImeMode()
        {
            // With IME control on, the name box always opens in On mode. Otherwise it takes the
            // form's mode, which ImeModeChanged updates to the user's last choice in the box.
            if (Program.s_bImeControl)
            {
                // This runs on each Enter, so leaving the box and entering it again puts its mode
                // back to On.
                this.textBoxName.ImeMode = ImeMode.On;
            }
            else
            {
                // 呼出し元フォームのImeMode設定
                this.textBoxName.ImeMode = this.ImeMode;
            }
        }

        //----------------------------
        // 破棄
        //---------------------------- 
        protected override void Dispose(bool disposing)
        {
            // components stays null unless non-control components have been added. The child
            // controls are disposed by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Creates and places the controls and wires the event handlers used above. The three radio
        /// buttons share panelType, so checking one clears the other two. comboBoxCmd is a
        /// DropDownList, so only listed rows can be picked and SelectedIndex is either a table row
        /// or -1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSwAlloc));
            this.labelGuide = new System.Windows.Forms.Label();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.groupBoxMix = new System.Windows.Forms.GroupBox();
            this.listBoxExMixEvent = new OpeCtrlLib.ListBoxEx();
            this.labelMixEvent = new System.Windows.Forms.Label();
            this.buttonMix = new System.Windows.Forms.Button();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.radioButtonMix = new System.Windows.Forms.RadioButton();
            this.comboBoxCmd = new System.Windows.Forms.ComboBox();
            this.radioButtonCmd = new System.Windows.Forms.RadioButton();
            this.panelType = new System.Windows.Forms.Panel();
            this.groupBoxMix.SuspendLayout();
            this.panelType.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGuide
            // 
            this.labelGuide.AutoSize = true;
            this.labelGuide.Location = new System.Drawing.Point(12, 12);
            this.labelGuide.Name = "labelGuide";
            this.labelGuide.Size = new System.Drawing.Size(102, 12);
            this.labelGuide.TabIndex = 0;
            this.labelGuide.Text = "自動ｷｰﾎﾞｰﾄﾞｽｷｬﾝ";
            // 
            // buttonPrev
            // 
            this.buttonPrev.Location = new System.Drawing.Point(162, 306);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(100, 24);
            this.buttonPrev.TabIndex = 4;
            this.buttonPrev.Text = "前へ(&B)";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(268, 306);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(100, 24);
            this.buttonNext.TabIndex = 5;
            this.buttonNext.Text = "次へ(&N)";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(162, 336);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(268, 336);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.AutoSize = true;
            this.radioButtonNone.Location = new System.Drawing.Point(3, 239);
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.Size = new System.Drawing.Size(98, 16);
            this.radioButtonNone.TabIndex = 2;
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.Text = "設定しない(&U)：";
            this.radioButtonNone.UseVisualStyleBackColor = true;
            this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
            // 
            // groupBoxMix
            // 
            this.groupBoxMix.Controls.Add(this.listBoxExMixEvent);
            this.groupBoxMix.Controls.Add(this.labelMixEvent);
            this.groupBoxMix.Controls.Add(this.buttonMix);
            this.groupBoxMix.Controls.Add(this.textBoxName);
            this.groupBoxMix.Controls.Add(this.labelName);
            this.groupBoxMix.Location = new System.Drawing.Point(32, 73);
            this.groupBoxMix.Name = "groupBoxMix";
            this.groupBoxMix.Size = new System.Drawing.Size(336, 184);
            this.groupBoxMix.TabIndex = 3;
            this.groupBoxMix.TabStop = false;
            // 
            // listBoxExMixEvent
            // 
            this.listBoxExMixEvent.FormattingEnabled = true;
            this.listBoxExMixEvent.ItemHeight = 12;
            this.listBoxExMixEvent.Location = new System.Drawing.Point(26, 79);
            this.listBoxExMixEvent.Name = "listBoxExMixEvent";
            this.listBoxExMixEvent.ScrollAlwaysVisible = true;
            this.listBoxExMixEvent.Size = new System.Drawing.Size(294, 88);
            this.listBoxExMixEvent.TabIndex = 9;
            // 
            // labelMixEvent
            // 
            this.labelMixEvent.AutoSize = true;
            this.labelMixEvent.Location = new System.Drawing.Point(24, 61);
            this.labelMixEvent.Name = "labelMixEvent";
            this.labelMixEvent.Size = new System.Drawing.Size(53, 12);
            this.labelMixEvent.TabIndex = 8;
            this.labelMixEvent.Text = "【操作列】";
            // 
            // buttonMix
            // 
            this.buttonMix.Location = new System.Drawing.Point(220, 43);
            this.buttonMix.Name = "buttonMix";
            this.buttonMix.Size = new System.Drawing.Size(100, 24);
            this.buttonMix.TabIndex = 7;
            this.buttonMix.Text = "操作列編集(&S)";
            this.buttonMix.UseVisualStyleBackColor = true;
            this.buttonMix.Click += new System.EventHandler(this.buttonMix_Click);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(96, 18);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(224, 19);
            this.textBoxName.TabIndex = 6;
            this.textBoxName.Enter += new System.EventHandler(this.textBoxName_Enter);
            this.textBoxName.ImeModeChanged += new System.EventHandler(this.textBoxName_ImeModeChanged);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(15, 21);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(51, 12);
            this.labelName.TabIndex = 5;
            this.labelName.Text = "名称(&V)：";
            // 
            // radioButtonMix
            // 
            this.radioButtonMix.AutoSize = true;
            this.radioButtonMix.Location = new System.Drawing.Point(3, 25);
            this.radioButtonMix.Name = "radioButtonMix";
            this.radioButtonMix.Size = new System.Drawing.Size(94, 16);
            this.radioButtonMix.TabIndex = 1;
            this.radioButtonMix.TabStop = true;
            this.radioButtonMix.Text = "複合操作(&M)：";
            this.radioButtonMix.UseVisualStyleBackColor = true;
            this.radioButtonMix.CheckedChanged += new System.EventHandler(this.radioButtonMix_CheckedChanged);
            // 
            // comboBoxCmd
            // 
            this.comboBoxCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCmd.FormattingEnabled = true;
            this.comboBoxCmd.Location = new System.Drawing.Point(128, 35);
            this.comboBoxCmd.Name = "comboBoxCmd";
            this.comboBoxCmd.Size = new System.Drawing.Size(240, 20);
            this.comboBoxCmd.TabIndex = 2;
            this.comboBoxCmd.SelectedIndexChanged += new System.EventHandler(this.comboBoxCmd_SelectedIndexChanged);
            // 
            // radioButtonCmd
            // 
            this.radioButtonCmd.AutoSize = true;
            this.radioButtonCmd.Location = new System.Drawing.Point(3, 3);
            this.radioButtonCmd.Name = "radioButtonCmd";
            this.radioButtonCmd.Size = new System.Drawing.Size(74, 16);
            this.radioButtonCmd.TabIndex = 0;
            this.radioButtonCmd.TabStop = true;
            this.radioButtonCmd.Text = "ｺﾏﾝﾄﾞ(&C)：";
            this.radioButtonCmd.UseVisualStyleBackColor = true;
            this.radioButtonCmd.CheckedChanged += new System.EventHandler(this.radioButtonCmd_CheckedChanged);
            // 
            // panelType
            // 
            this.panelType.Controls.Add(this.radioButtonNone);
            this.panelType.Controls.Add(this.radioButtonCmd);
            this.panelType.Controls.Add(this.radioButtonMix);
            this.panelType.Location = new System.Drawing.Point(12, 33);
            this.panelType.Name = "panelType";
            this.panelType.Size = new System.Drawing.Size(110, 257);
            this.panelType.TabIndex = 1;
            // 
            // FormSwAlloc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 372);
            this.Controls.Add(this.comboBoxCmd);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.groupBoxMix);
            this.Controls.Add(this.labelGuide);
            this.Controls.Add(this.panelType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSwAlloc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "機能割当 - ｽｲｯﾁ機能設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSwAlloc_FormClosing);
            this.Load += new System.EventHandler(this.FormSwAlloc_Load);
            this.groupBoxMix.ResumeLayout(false);
            this.groupBoxMix.PerformLayout();
            this.panelType.ResumeLayout(false);
            this.panelType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelGuide;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RadioButton radioButtonNone;
        private System.Windows.Forms.GroupBox groupBoxMix;
        /// <summary>
        /// Shows one row per entry of m_arrayEvent, in the same order.
        /// </summary>
        private OpeCtrlLib.ListBoxEx listBoxExMixEvent;
        private System.Windows.Forms.Label labelMixEvent;
        private System.Windows.Forms.Button buttonMix;
        /// <summary>
        /// No text-change handler is attached to this box, so typing a name alone does not record
        /// the slot in m_arrayEditCell. The name is still saved by UpdateSetSwInfo when Mix is
        /// checked.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.RadioButton radioButtonMix;
        /// <summary>
        /// Its rows mirror the rows of the table returned by GetCmdList for the current scan type
        /// and action.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxCmd;
        private System.Windows.Forms.RadioButton radioButtonCmd;
        private System.Windows.Forms.Panel panelType;
    }
}
