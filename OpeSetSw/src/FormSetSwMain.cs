/*
 * Runs the switch-function editor window, where each switch has two action rows (停止時 and 移動時) of
 * five function buttons on a scrollable panel, next to a switch panel, a header list view and a
 * description text box. The selection is held as two three-digit cell names (switch, action,
 * function). Mouse drags, arrow keys, header clicks and the main and action buttons update those
 * names, and ChgSelectButton then repaints the range and rewrites the description. Cut, copy,
 * paste, clear and the assignment dialog edit Program.s_ssiEdit and record the touched cells in
 * m_arrayEditCell. Paste and assignment first copy the data into Program.s_ssiBack, which Undo
 * restores. WndProc answers the setup window's save, close and status requests and receives the
 * handle table that drives the Window menu, and every save first checks that no action row has a
 * gap.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using OpeLib;
using OpeSetKb;

#endregion

namespace OpeSetSw
{
    public partial class FormSetSwMain : Form
    {
        /// <summary>
        /// Set to true just before WndProc closes the form while handling MSG_SET_CLOSE_SELF, so
        /// FormClosing skips its own gap check and save, which that path has already done or
        /// declined.
        /// </summary>
        private bool             m_bClose;
        /// <summary>
        /// Table of window handles and titles: slot 0 holds the setup window handle set in the
        /// constructor, and slots 1–7 back the seven Window menu items from OpeSetKb1 through
        /// OpeSetSwScrScan. It is replaced wholesale when a WM_COPYDATA tagged
        /// MSG_SET_CHG_WNDMENUINFO arrives.
        /// </summary>
        private WndMenuInfo      m_stWndMenuInfo;

        // スイッチ設定コントロール
        private SwitchControl[]  m_clsSwCtrl;
        /// <summary>
        /// Win32 scroll values used to scroll a panel's contents: WM_VSCROLL carries SB_THUMBTRACK
        /// in the low word of wParam and the target position in the high word, and SB_HORZ/SB_VERT
        /// pick the bar for GetScrollPos and SetScrollPos.
        /// </summary>
        private const uint WM_VSCROLL = 0x0115;
        private const int SB_THUMBTRACK = 5;
        private const int SB_HORZ = 0;
        private const int SB_VERT = 1;
        /// <summary>
        /// Scrollbar thickness assumed when UpdateSwPanel sizes and places the corner cover
        /// buttons.
        /// </summary>
        private static int s_iScrollWidth = 17;

        /// <summary>
        /// LVM_SCROLL is 0x1000 + 20 = 0x1014. It scrolls a list view by a pixel offset, horizontal
        /// in wParam and vertical in lParam, and is used to keep listViewFunc's header in line with
        /// panelFunc.
        /// </summary>
        private const int LVM_FIRST     = 0x1000;
        private const int LVM_SCROLL    = ( LVM_FIRST + 20 );

        /// <summary>
        /// Message id that WndProc checks for structured data sent by the setup window.
        /// </summary>
        public const uint WM_COPYDATA   = 0x004A;

        /// <summary>
        /// 切り取り、コピー
        /// </summary>
        private _PasteType  m_PasteType;

        /// <summary>
        /// Selection start and end as three-character cell names: switch digit, action digit (0
        /// stop, 1 move) and function digit 0–4. For example "103" is the second switch, stop row,
        /// fourth function in GetGuide's 1-based labels. The two ends need not be ordered, because
        /// GetBaseFuncName normalises them. S is the fixed anchor and E is the moving end for drags
        /// and Shift+arrow.
        /// </summary>
        private string      m_strSelectFuncNameS;
        private string      m_strSelectFuncNameE;
        /// <summary>
        /// Normalised source rectangle captured by Cut or Copy. Paste reads it later, so changing
        /// the selection in between changes only the destination.
        /// </summary>
        private string      m_strPasteFuncNameS;
        private string      m_strPasteFuncNameE;

        /// <summary>
        /// True while a function button has keyboard focus; NotifyKeyPress ignores arrow keys
        /// otherwise.
        /// </summary>
        private bool        m_bFuncFocus;

        /// <summary>
        /// Names of edited cells in the same three-digit form, e.g. "101". Undo shows them in a
        /// confirmation dialog when more than one is listed.
        /// </summary>
        private ArrayList   m_arrayEditCell;    // 編集したｾﾙ情報

        /// <summary>
        /// Progress of a save requested by MSG_SET_SAVE_SELF, reported back through
        /// MSG_SET_GET_SAVESTATE.
        /// </summary>
        private _SaveState  m_SaveState;        // 編集中ﾃﾞｰﾀ保存結果 

        /// <summary>
        /// Result of the last MSG_SET_CLOSE_SELF request, reported back through
        /// MSG_SET_GET_CLOSESTATE.
        /// </summary>
        private _CloseState m_CloseState;       // ｸﾛｰｽﾞ結果 

        /// <summary>
        /// Program.s_iSwCount and Program.s_hSetupWnd must already be set: the switch count sizes
        /// m_clsSwCtrl here and bounds every grid loop later.
        /// </summary>
        public FormSetSwMain()
        {
            InitializeComponent();

            m_bClose            = false;

            // ｽｲｯﾁ設定ﾒﾆｭｰ応答ﾒｯｾｰｼﾞ問い合わせ
            ComApi.AllocWndMenuInfo( ref m_stWndMenuInfo );
            // Slot 0 is the setup window, so the Window menu's first item can always bring it
            // forward even before any table arrives.
            m_stWndMenuInfo.stsWndMenuItemInfo[ 0 ].hWnd    = Program.s_hSetupWnd;
            m_clsSwCtrl                                     = new SwitchControl[ Program.s_iSwCount ];

            for( int i = 0; i < Program.s_iSwCount; i++ )
            {
                // Every SwitchControl is given the same listViewFunc together with its own index.
                m_clsSwCtrl[ i ] = new SwitchControl( this, listViewFunc, i );
            }

            // Nothing is pending to paste yet, so both Paste menu items open disabled.
            m_PasteType         = 0;
            m_strSelectFuncNameS= string.Empty;
            m_strSelectFuncNameE= string.Empty;
            m_strPasteFuncNameS = string.Empty;
            m_strPasteFuncNameE = string.Empty;

            m_bFuncFocus        = false;

            m_arrayEditCell     = new ArrayList();

            m_SaveState         = 0;

            // Tells the setup window this form's handle and the menu item type it serves.
            // SendMessage waits until the setup window has handled it, and reading Handle creates
            // the window handle even though the form is not shown yet.
            ComWin32.SendMessage( Program.s_hSetupWnd, ComMsg.MSG_SET_COMPLETE_EXEC, Handle, ( IntPtr )Program.s_iWndMenuItemType );
        }

        /// <summary>
        /// Loadｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetSwMain_Load( object sender, EventArgs e )
        {
            try
            {
                // The title prefix is the entry of ComStrs.strsScanType selected by
                // Program.s_iScanType.
                this.Text = ComStrs.strsScanType[ Program.s_iScanType ] + " - ｽｲｯﾁ機能設定";
     
                // The header shows the switch count, e.g. "ｽｲｯﾁ数 = 4" for four switches.
                listViewSw.Columns[ 0 ].Text = "ｽｲｯﾁ数 = " + Program.s_iSwCount.ToString();

                for( int i = 0; i < Program.s_iSwCount; i++ )
                {
                    bool bRet = false;
                    // Each SwitchControl places its buttons on panelSw and panelFunc. A false
                    // result closes the form, and the loop goes on over the remaining switches.
                    bRet = m_clsSwCtrl[ i ].SetParentPanel( panelSw, panelFunc );

                    if( !bRet )
                    {
                        Close();
                    }
                }
                // Each switch gets handlers on one main button, two action buttons and a 2×5 grid
                // of function buttons. The function buttons forward mouse presses to the panel
                // handlers, so a drag can start or end on any button.
                for( int i = 0; i < Program.s_iSwCount; i++ )
                {
                    // ﾒｲﾝﾎﾞﾀﾝのｲﾍﾞﾝﾄ
                    m_clsSwCtrl[ i ].m_buttonMain.Click             += new EventHandler( buttonMain_Click );
                    
                    for( int j = 0; j < 2; j++ )
                    {
                        // 動作ﾎﾞﾀﾝのｲﾍﾞﾝﾄ
                        m_clsSwCtrl[ i ].m_buttonsAction[ j ].Click += new EventHandler( buttonAction_Click );

                        for( int k = 0; k < 5; k++ )
                        {
                            // 機能ﾎﾞﾀﾝのｲﾍﾞﾝﾄ
                            m_clsSwCtrl[ i ].m_buttonsFunc[ j, k ].MouseDown    += new MouseEventHandler( buttonFunc_MouseDown );
                            m_clsSwCtrl[ i ].m_buttonsFunc[ j, k ].MouseUp      += new MouseEventHandler( buttonFunc_MouseUp );
                            m_clsSwCtrl[ i ].m_buttonsFunc[ j, k ].GotFocus     += new EventHandler( buttonFunc_GotFocus );
                            m_clsSwCtrl[ i ].m_buttonsFunc[ j, k ].LostFocus    += new EventHandler( buttonFunc_LostFocus );
                        }
                    }
                }

                // 機能ﾘｽﾄの高さ調整用ﾀﾞﾐー行の挿入
                for( int i = 0; i < Program.s_iSwCount * 2 * 2 - 1; i++ )
                {
                    // Adds s_iSwCount × 2 × 2 − 1 empty rows, e.g. 11 for three switches.
                    // UpdateSwPanel later removes or restores two of them, depending on whether
                    // panelFunc shows a vertical scrollbar.
                    listViewFunc.Items.Add( "" );
                }

                // 機能割当ﾊﾟﾈﾙｲﾍﾞﾝﾄ
                panelFunc.MouseWheel    += new MouseEventHandler( panelFunc_MouseWheel );   // ﾏｳｽﾎｲｰﾙ
                // Each wheel handler copies its own panel's vertical position onto the other panel
                // so the two lists scroll together.
                panelSw.MouseWheel      += new MouseEventHandler( panelSw_MouseWheel );     // ﾏｳｽﾎｲｰﾙ

                // Draws the current function labels before the first selection is painted.
                UpdateFuncText();

                // Focus and selection both start on switch 0, stop row, function 0, so arrow keys
                // and the edit menus work right away.
                m_clsSwCtrl[ 0 ].m_buttonsFunc[ 0, 0 ].Select();
                m_strSelectFuncNameE = m_clsSwCtrl[ 0 ].m_buttonsFunc[ 0, 0 ].Name;
                m_strSelectFuncNameS = m_clsSwCtrl[ 0 ].m_buttonsFunc[ 0, 0 ].Name;

                ChgSelectButton();
            }
            catch( Exception ex )
            {
                // Any failure during setup is logged, and the form is closed rather than left half
                // built.
                ComApi.OutputEventLog( ex );
                Close();
            }
        }

        /// <summary>
        /// FormClosingｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetSwMain_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Skipped when WndProc has already handled the close. Otherwise an OK check saves to
            // Program.s_strSSIFile, Cancel (No in the gap prompt) keeps the form open, and Abort
            // (Yes, discard) lets it close without saving.
            if( !m_bClose )
            {
                DialogResult drRet = CheckSpaceCell( true );

                if( drRet == DialogResult.OK )
                {
                    // 正しく設定されている場合はｺﾝﾀｸﾄﾒﾆｭｰﾌｧｲﾙに保存
                    ComApi.SaveSetSwInfo( ref Program.s_ssiEdit, Program.s_strSSIFile, Program.s_iScanType, Program.s_iSwCount, false );
                }
                else if( drRet  == DialogResult.Cancel )
                {
                    e.Cancel = true; // ﾌｫｰﾑｸﾛｰｽﾞをｷｬﾝｾﾙする
                }
            }
        }


        /// <summary>
        /// 編集ﾒﾆｭｰ(ﾄﾞﾛｯﾌﾟﾀﾞｳﾝ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemEdit_DropDownOpening( object sender, EventArgs e )
        {
            // Cut, copy and clear need only a selection start, paste needs a pending cut or copy,
            // and assignment needs start and end to name the same single cell.
            ToolStripMenuItemCopy.Enabled               = string.IsNullOrEmpty( m_strSelectFuncNameS ) ? false : true;
            ToolStripMenuItemCut.Enabled                = string.IsNullOrEmpty( m_strSelectFuncNameS ) ? false : true;
            ToolStripMenuItemClear.Enabled              = string.IsNullOrEmpty( m_strSelectFuncNameS ) ? false : true;

            // m_PasteType stays at COPY after a copy is pasted, so a copy can be pasted
            // repeatedly, while pasting a cut resets it to NONE.
            if( m_PasteType == 0 )      ToolStripMenuItemPaste.Enabled = false;
            else                        ToolStripMenuItemPaste.Enabled = true;

            ToolStripMenuItemSetFunc.Enabled = false;
            if( !string.IsNullOrEmpty( m_strSelectFuncNameS ) && m_strSelectFuncNameS == m_strSelectFuncNameE )
            {
                // ｽﾃｰﾄ機能割り当て可能
                ToolStripMenuItemSetFunc.Enabled            = true;
            }
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳ(ﾄﾞﾛｯﾌﾟﾀﾞｳﾝ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemWindow_DropDownOpening( object sender, EventArgs e )
        {
            // Each keyboard-editor entry is enabled only when the received table holds a handle
            // for its slot. Its caption then becomes that window's title plus an accelerator, e.g.
            // title + "(&1)". Otherwise it shows a placeholder.
            if( m_stWndMenuInfo.stsWndMenuItemInfo[ 1 ].hWnd == IntPtr.Zero )
            {
                ToolStripMenuItemOpeSetKb1.Enabled      = false;
                ToolStripMenuItemOpeSetKb1.Text         = "(ｷｰﾎﾞｰﾄﾞ編集1)";
            }
            else
            {
                ToolStripMenuItemOpeSetKb1.Enabled      = true;
                ToolStripMenuItemOpeSetKb1.Text         = m_stWndMenuInfo.stsWndMenuItemInfo[ 1 ].strTitle + "(&1)";
            }

            if( m_stWndMenuInfo.stsWndMenuItemInfo[ 2 ].hWnd == IntPtr.Zero )
            {
                ToolStripMenuItemOpeSetKb2.Enabled      = false;
                ToolStripMenuItemOpeSetKb2.Text         = "(ｷｰﾎﾞｰﾄﾞ編集2)";
            }
            else
            {
                ToolStripMenuItemOpeSetKb2.Enabled      = true;
                ToolStripMenuItemOpeSetKb2.Text         = m_stWndMenuInfo.stsWndMenuItemInfo[ 2 ].strTitle + "(&2)";
            }

            if( m_stWndMenuInfo.stsWndMenuItemInfo[ 3 ].hWnd == IntPtr.Zero )
            {
                ToolStripMenuItemOpeSetKb3.Enabled      = false;
                ToolStripMenuItemOpeSetKb3.Text         = "(ｷｰﾎﾞｰﾄﾞ編集3)";
            }
            else
            {
                ToolStripMenuItemOpeSetKb3.Enabled      = true;
                ToolStripMenuItemOpeSetKb3.Text         = m_stWndMenuInfo.stsWndMenuItemInfo[ 3 ].strTitle + "(&3)";
            }

            if( m_stWndMenuInfo.stsWndMenuItemInfo[ 4 ].hWnd == IntPtr.Zero )
            {
                ToolStripMenuItemOpeSetKb4.Enabled      = false;
                ToolStripMenuItemOpeSetKb4.Text         = "(ｷｰﾎﾞｰﾄﾞ編集4)";
            }
            else
            {
                ToolStripMenuItemOpeSetKb4.Enabled      = true;
                ToolStripMenuItemOpeSetKb4.Text         = m_stWndMenuInfo.stsWndMenuItemInfo[ 4 ].strTitle + "(&4)";
            }

            if( m_stWndMenuInfo.stsWndMenuItemInfo[ 5 ].hWnd == IntPtr.Zero )
            {
                ToolStripMenuItemOpeSetKb5.Enabled      = false;
                ToolStripMenuItemOpeSetKb5.Text         = "(ｷｰﾎﾞｰﾄﾞ編集5)";
            }
            else
            {
                ToolStripMenuItemOpeSetKb5.Enabled      = true;
                ToolStripMenuItemOpeSetKb5.Text         = m_stWndMenuInfo.stsWndMenuItemInfo[ 5 ].strTitle + "(&5)";
            }

            // The keyboard-scan and screen-scan entries split on Program.s_iScanType: when a
            // handle is present, the first is enabled only for scan type 2 and the second only for
            // any other type.
            if( m_stWndMenuInfo.stsWndMenuItemInfo[ 6 ].hWnd == IntPtr.Zero )
            {
                ToolStripMenuItemOpeSetSwKbdScan.Enabled    = false;
                ToolStripMenuItemOpeSetSwKbdScan.Text       = "(ｷｰﾎﾞｰﾄﾞｽｷｬﾝ)";
            }
            else
            {
                // ｽｷｬﾝ種別2のときのみ活性
                if( Program.s_iScanType == 2 )
                {
                    ToolStripMenuItemOpeSetSwKbdScan.Enabled = true;
                }
                else
                {
                    ToolStripMenuItemOpeSetSwKbdScan.Enabled = false;
                }

                ToolStripMenuItemOpeSetSwKbdScan.Text       = m_stWndMenuInfo.stsWndMenuItemInfo[ 6 ].strTitle + "(&K)";
            }

            if( m_stWndMenuInfo.stsWndMenuItemInfo[ 7 ].hWnd == IntPtr.Zero )
            {
                ToolStripMenuItemOpeSetSwScrScan.Enabled    = false;
                ToolStripMenuItemOpeSetSwScrScan.Text       = "(画面ｽｷｬﾝ)";
            }
            else
            {
                // ｽｷｬﾝ種別2以外のときのみ活性
                if( Program.s_iScanType != 2 )
                {
                    ToolStripMenuItemOpeSetSwScrScan.Enabled = true;
                }
                else
                {
                    ToolStripMenuItemOpeSetSwScrScan.Enabled = false;
                }

                ToolStripMenuItemOpeSetSwScrScan.Text       = m_stWndMenuInfo.stsWndMenuItemInfo[ 7 ].strTitle + "(&G)";
            }
        }

        /// <summary>
        /// ﾂｰﾙ(ﾄﾞﾛｯﾌﾟﾀﾞｳﾝ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemTool_DropDownOpening( object sender, EventArgs e )
        {
            // Probes the named mutex without keeping it. WaitOne(0) returns at once, and success
            // means no holder (such as ToolStripMenuItemJump_Click while its dialog is open) owns
            // it, so the mutex is released immediately and Jump is enabled.
            Program.s_mutexObject = new Mutex( false, "ｽｲｯﾁ設定" );

            if( Program.s_mutexObject != null )
            {
 
                if( Program.s_mutexObject.WaitOne( 0, false ) )
                {
                    Program.s_mutexObject.ReleaseMutex();
                    ToolStripMenuItemJump.Enabled           = true;
                }
                else
                {
                    ToolStripMenuItemJump.Enabled           = false;
                }

                // The handle is closed and the shared static reset every time, so each menu
                // opening creates a fresh mutex object.
                Program.s_mutexObject.Close();
                Program.s_mutexObject = null;
            }

        }

        /// <summary>
        /// ﾌｧｲﾙ→閉じる ｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemClose_Click( object sender, EventArgs e )
        {
            try
            {
                // Close runs FormSetSwMain_FormClosing, which may prompt about gaps, save, or
                // cancel the close.
                Close();
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
            }
        }

        /// <summary>
        /// 編集→元に戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemUndo_Click( object sender, EventArgs e )
        {
            // With more than one edited cell the user must confirm in a dialog that lists them;
            // with zero or one the restore happens at once. Either way Program.s_ssiBack replaces
            // the edit data and the edited-cell list is emptied. s_ssiBack itself is left
            // unchanged, so a second Undo gives the same result.
            try
            {
                // 編集しようとしたｾﾙに空欄があった場合はどうするか確認する
                if( m_arrayEditCell.Count > 1 )
                {
                    // FormCancelConfirm receives the edited-cell list and the prompt captions, and
                    // only an OK result performs the restore.
                    using( FormCancelConfirm fcf = new FormCancelConfirm( m_arrayEditCell, "取り消し確認", "以下のｾﾙの編集内容が元に戻されます。", Program.TITLE ) )
                    {
                        DialogResult result = DialogResult.None;

                        // ﾀﾞｲｱﾛｸﾞの表示
                        result = fcf.ShowDialog();

                        // 元に戻すだったら
                        if( result == DialogResult.OK )
                        {
                            // 編集直前の状態を編集中ﾊﾟﾗﾒｰﾀに戻す
                            ComApi.CopySetSwInfo( ref Program.s_ssiBack, ref Program.s_ssiEdit );

                            // 機能表示を更新する
                            UpdateFuncText();

                            // ｺﾏﾝﾄﾞ情報を更新する
                            UpdateCmdInfo();

                            // 編集済みｾﾙ情報をﾊﾞｯﾌｧｸﾘｧする
                            m_arrayEditCell.Clear();
                        }
                    }
                }
                else
                {
                    // 編集直前の状態を編集中ﾊﾟﾗﾒｰﾀに戻す
                    ComApi.CopySetSwInfo( ref Program.s_ssiBack, ref Program.s_ssiEdit );

                    // 機能表示を更新する
                    UpdateFuncText();

                    // ｺﾏﾝﾄﾞ情報を更新する
                    UpdateCmdInfo();

                    // 編集済みｾﾙ情報をﾊﾞｯﾌｧｸﾘｧする
                    m_arrayEditCell.Clear();
                }
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
            }
        }

        /// <summary>
        /// 編集→編集前の状態に戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemReset_Click( object sender, EventArgs e )
        {
            // ﾌﾟﾛﾌｧｲﾙのｺﾝﾀｸﾄﾒﾆｭｰ情報を編集中ﾊﾟﾗﾒｰﾀに戻す
            ComApi.CopySetSwInfo( ref Program.s_ssiBase, ref Program.s_ssiEdit );

            // 機能表示を更新する
            UpdateFuncText();

            // ｺﾏﾝﾄﾞ情報を更新する
            UpdateCmdInfo();
        }

        /// <summary>
        /// ｶｰｿﾙの現在位置から実質的機能名称を返す
        /// </summary>
        /// <param name="iSwIndex"></param>
        /// <param name="iActionIndex"></param>
        /// <param name="iFuncIndex"></param>
        /// <returns></returns>
        private string GetGuide( int iSwIndex, int iActionIndex, int iFuncIndex )
        {
            // Builds a readable cell label from 0-based indices printed 1-based, e.g. (1, 0, 2)
            // gives "SW2 - 停止時 - 機能3". Any action other than 0 reads as 移動時.
            string strGuide     = string.Empty;
            
            strGuide = "SW" + ( iSwIndex + 1 ).ToString();
            strGuide += " - ";

            if( iActionIndex == 0 )     strGuide += "停止時";
            else                        strGuide += "移動時";

            strGuide += " - ";

            strGuide += "機能" + ( iFuncIndex + 1 ).ToString();

            return strGuide;
        }


        /// <summary>
        /// 編集→切り取り 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemCut_Click( object sender, EventArgs e )
        {
            Cut();
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        private void Cut()
        {
            // Cut only records the type and the source rectangle. Program.s_ssiEdit changes only
            // when Paste runs.
            m_PasteType = _PasteType.CUT;

            // Normalises the current selection into the paste source. For example, S "104" and E
            // "012" are stored as "012" and "104".
            if( !GetBaseFuncName( m_strSelectFuncNameS, m_strSelectFuncNameE, out m_strPasteFuncNameS, out m_strPasteFuncNameE ) )
            {
                return;
            }

        }

        /// <summary>
        /// 編集→ｺﾋﾟｰ 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemCopy_Click( object sender, EventArgs e )
        {
            Copy();
        }

        /// <summary>
        /// ｺﾋﾟｰ
        /// </summary>
        private void Copy()
        {
            // Same capture as Cut but with type COPY, so Paste leaves the source cells filled.
            m_PasteType = _PasteType.COPY;

            if( !GetBaseFuncName( m_strSelectFuncNameS, m_strSelectFuncNameE, out m_strPasteFuncNameS, out m_strPasteFuncNameE ) )
            {
                return;
            }

        }

        /// <summary>
        /// 編集→貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemPaste_Click( object sender, EventArgs e )
        {
            Paste();
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        private void Paste()
        {
            // Both branches copy the edit data into Program.s_ssiBack first. That copy is the undo
            // point and is also what CopyFunc reads from, so a destination that overlaps the
            // source never reads cells that were already overwritten. The destination anchor is
            // the current selection start.
            switch( m_PasteType )
            {
                case _PasteType.NONE :
                    break;

                case _PasteType.COPY :
                    ComApi.CopySetSwInfo( ref Program.s_ssiEdit, ref Program.s_ssiBack );
                    // The edited-cell list is restarted so that it ends up holding just this
                    // paste's destination cells, which CopyEditFunc adds.
                    m_arrayEditCell.Clear();
                    CopyFunc();
                    CopyEditFunc();
                    
                    UpdateFuncText();
                    UpdateCmdInfo();
                    break;

                case _PasteType.CUT :
                    // For a cut, the source is cleared in s_ssiEdit before copying. The copied
                    // values still come from s_ssiBack, so a destination overlapping the source
                    // keeps the moved values instead of being wiped afterwards.
                    ComApi.CopySetSwInfo( ref Program.s_ssiEdit, ref Program.s_ssiBack );
                    ClearFunc( false ); // false:貼り付け先を削除
                    // Emptying the list here also drops the source cells that ClearFunc just
                    // recorded, leaving only the destination cells.
                    m_arrayEditCell.Clear();
                    CopyFunc();
                    CopyEditFunc();
                    // A cut can be pasted only once; Paste stays disabled until the next cut or
                    // copy.
                    m_PasteType = _PasteType.NONE;
                
                    UpdateFuncText();
                    UpdateCmdInfo();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 編集→ｸﾘｱ ｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemClear_Click( object sender, EventArgs e )
        {
            Clear();
        }

        /// <summary>
        /// ｸﾘｱ
        /// </summary>
        private void Clear()
        {
            // Clear does not copy anything into Program.s_ssiBack, so Undo after a clear returns
            // to the state saved by the last paste or assignment, not to the state just before the
            // clear.
            m_arrayEditCell.Clear();
            ClearFunc( true );

            UpdateFuncText();
            UpdateCmdInfo();
        }

        /// <summary>
        /// ｽｲｯﾁ機能割り当て
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemSetFunc_Click( object sender, EventArgs e )
        {
            SetFunc();
        }

        /// <summary>
        /// ｽﾃｰﾄ機能割り当て
        /// </summary>
        private void SetFunc()
        {
            // Edits one cell through FormSwAlloc on a working copy of the edit data, so cancelling
            // the dialog leaves Program.s_ssiEdit untouched. Only the selection start is used as
            // the target cell.
            try
            {
                int iSw;
                int iAc;
                int iFu;

                ArrayList       arrayAddEditCell    = new ArrayList();   // 編集した機能ﾎﾞﾀﾝ情報

                // 選択されている機能名を解析して機能ﾎﾞﾀﾝの位置を求める
                bool        bRet                    = false;

                SetSwInfo       ssiWorkEdit;

                // 編集ﾃﾞｰﾀ保存用ﾜｰｸ
                ssiWorkEdit = new SetSwInfo();
                // The work copy is allocated and initialised for the current scan type and switch
                // count before the edit data is copied into it.
                ComApi.AllocSetSwInfo( ref ssiWorkEdit );
                ComApi.InitSetSwInfo( ref ssiWorkEdit, string.Empty, Program.s_iScanType, Program.s_iSwCount );
                ComApi.CopySetSwInfo( ref Program.s_ssiEdit, ref ssiWorkEdit );

                // analyzeFunc splits the start name into switch, action and function indices; an
                // unparsable name ends the method before any dialog opens.
                bRet = Program.analyzeFunc( m_strSelectFuncNameS, out iSw, out iAc, out iFu );
                if( !bRet )
                {
                    return;
                }

                // ｽｲｯﾁ機能割り当て画面表示
                using( FormSwAlloc fsaWork = new FormSwAlloc( this, ref ssiWorkEdit, iSw, iAc, iFu, ref arrayAddEditCell ) )
                {
                    DialogResult result = DialogResult.None;

                    // ﾀﾞｲｱﾛｸﾞの表示
                    result = fsaWork.ShowDialog();

                    // OKで帰ってきたら
                    if( result == DialogResult.OK )
                    {
                        // The order matters: the previous edit data must reach the undo buffer
                        // before the dialog's result overwrites it.
                        ComApi.CopySetSwInfo( ref Program.s_ssiEdit, ref Program.s_ssiBack );  // 元に戻すﾊﾞｯﾌｧを保存しておく
                        ComApi.CopySetSwInfo( ref ssiWorkEdit, ref Program.s_ssiEdit );

                        // 新たに編集状態になったｾﾙを編集ﾘｽﾄに登録する
                        m_arrayEditCell.Clear();
                        // After clearing its old contents, the field now refers to the dialog's
                        // own list object.
                        m_arrayEditCell = fsaWork.m_arrayEditCell;

                        // ﾎﾞﾀﾝの文字列を変更する
                        UpdateFuncText();
                        // Repaints the selection and refreshes the description for the newly
                        // assigned cell.
                        ChgSelectButton();
                    }
                }

                // 編集情報確定後、選択ﾎﾞﾀﾝを元に戻して通常どおりにする
                SelectFuncButton( m_strSelectFuncNameS );
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
            }
        }

        /// <summary>
        /// ｵﾍﾟﾅﾋﾞ→ｵﾍﾟﾅﾋﾞを(再)起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeRerunNormal_Click( object sender, EventArgs e )
        {
            // Brings the setup window forward, then posts the restart request without waiting for
            // it. wParam 0 here means the normal set file and 1 in the next handler means the file
            // being edited; lParam carries this form's handle.
            ComApi.ChangeWindow( Program.s_hSetupWnd );
            ComWin32.PostMessage( Program.s_hSetupWnd, ComMsg.MSG_SET_RERUN_OPENAVI, ( IntPtr )0, Handle );
        }

        /// <summary>
        /// ｵﾍﾟﾅﾋﾞ→現在編集中のｾｯﾄﾌｧｲﾙで(再)起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeRerunEdit_Click( object sender, EventArgs e )
        {
            ComApi.ChangeWindow( Program.s_hSetupWnd );
            ComWin32.PostMessage( Program.s_hSetupWnd, ComMsg.MSG_SET_RERUN_OPENAVI, ( IntPtr )1, Handle );
        }


        /// <summary>
        /// ｳｨﾝﾄﾞｳ→ｵﾍﾟﾚｰﾄﾅﾋﾞ設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeSetup_Click( object sender, EventArgs e )
        {
            // Each Window menu item activates the handle stored for its slot; items whose slot had
            // no handle were disabled when the menu opened.
            ComApi.ChangeWindow( m_stWndMenuInfo.stsWndMenuItemInfo[ 0 ].hWnd );
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳ→(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集1)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeSetKb1_Click( object sender, EventArgs e )
        {
            ComApi.ChangeWindow( m_stWndMenuInfo.stsWndMenuItemInfo[ 1 ].hWnd );
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳ→(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集2)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeSetKb2_Click( object sender, EventArgs e )
        {
            ComApi.ChangeWindow( m_stWndMenuInfo.stsWndMenuItemInfo[ 2 ].hWnd );
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳ→(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集3)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeSetKb3_Click( object sender, EventArgs e )
        {
            ComApi.ChangeWindow( m_stWndMenuInfo.stsWndMenuItemInfo[ 3 ].hWnd );
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳ→(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集4)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeSetKb4_Click( object sender, EventArgs e )
        {
            ComApi.ChangeWindow( m_stWndMenuInfo.stsWndMenuItemInfo[ 4 ].hWnd );
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳ→(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集5)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeSetKb5_Click( object sender, EventArgs e )
        {
            ComApi.ChangeWindow( m_stWndMenuInfo.stsWndMenuItemInfo[ 5 ].hWnd );
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳ→(ｷｰﾎﾞｰﾄﾞｽｷｬﾝｽｲｯﾁ編集)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeSetSwKbdScan_Click( object sender, EventArgs e )
        {
            ComApi.ChangeWindow( m_stWndMenuInfo.stsWndMenuItemInfo[ 6 ].hWnd );
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳ→(画面ｽｷｬﾝｽｲｯﾁ編集)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemOpeSetSwScrScan_Click( object sender, EventArgs e )
        {
            ComApi.ChangeWindow( m_stWndMenuInfo.stsWndMenuItemInfo[ 7 ].hWnd );
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳ→すべて閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemAllClose_Click( object sender, EventArgs e )
        {
            // SendMessage blocks until the setup window has handled the close-all request.
            ComWin32.SendMessage( Program.s_hSetupWnd, ComMsg.MSG_SET_CLOSE_ALL, ( IntPtr )0, ( IntPtr )0 );
        }

        /// <summary>
        /// ｽｲｯﾁﾒｲﾝﾎﾞﾀﾝ ｸﾘｯｸ時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMain_Click( object sender, EventArgs e )
        {
            // ｽｲｯﾁﾎﾞﾀﾝをｸﾘｯｸしたときには、そのｽｲｯﾁの範囲を描画し直す
            m_strSelectFuncNameS = ( ( Button )sender ).Name + "00";
            // A main button selects its whole switch, from its name plus "00" (stop row, function
            // 0) to its name plus "14" (move row, function 4). This relies on the button's name
            // being the switch digit used in its function buttons' names.
            m_strSelectFuncNameE = ( ( Button )sender ).Name + "14";
            ChgSelectButton();
        }

        /// <summary>
        /// 動作機能ﾎﾞﾀﾝ ｸﾘｯｸ時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAction_Click( object sender, EventArgs e )
        {
            // An action button selects its row of five functions, from its name plus "0" to its
            // name plus "4". Its name is therefore expected to be the switch and action digits.
            m_strSelectFuncNameS = ( ( Button )sender ).Name + "0";
            m_strSelectFuncNameE = ( ( Button )sender ).Name + "4";
            ChgSelectButton();
        }

        /// <summary>
        /// 機能ﾎﾞﾀﾝ MouseDown時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFunc_MouseDown( object sender, MouseEventArgs e )
        {
            // Converts the press from button coordinates to panelFunc coordinates through screen
            // space. The panel handler's own PointToScreen then lands on the same spot it would
            // for a press on the bare panel.
            Point ptScreen = ( ( Button )sender ).PointToScreen( e.Location );
            Point ptFuncPanel=     panelFunc.PointToClient( ptScreen );
            MouseEventArgs menna;

            menna = new MouseEventArgs( e.Button, e.Clicks, ptFuncPanel.X, ptFuncPanel.Y, e.Delta );
            panelFunc_MouseDown( sender, menna );
        }
        
        /// <summary>
        /// 機能ﾎﾞﾀﾝ MouseUp時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFunc_MouseUp( object sender, MouseEventArgs e )
        {
            // Same coordinate conversion for the release, so a drag can end on any function
            // button.
            Point ptScreen = ( ( Button )sender ).PointToScreen( e.Location );
            Point ptFuncPanel = panelFunc.PointToClient( ptScreen );
            MouseEventArgs menna;

            menna = new MouseEventArgs( e.Button, e.Clicks, ptFuncPanel.X, ptFuncPanel.Y, e.Delta );
            panelFunc_MouseUp( sender, menna );
        }

        /// <summary>
        /// 機能登録ﾊﾟﾈﾙ MouseDown時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelFunc_MouseDown( object sender, MouseEventArgs e )
        {
            // Hit-tests the press against every function button; an empty name means the press
            // fell between buttons.
            Point ptScreen = panelFunc.PointToScreen( e.Location );
            string strFuncName  = GetFuncNameFromScreenPoint( ptScreen );

            switch( e.Button )
            {
                // 左ｸﾘｯｸなら機能ﾎﾞﾀﾝを選択して終点位置情報を取得する準備
                case MouseButtons.Left:
                    // A left press outside every button keeps the old start, which MouseUp then
                    // falls back on.
                    if( !string.IsNullOrEmpty( strFuncName ) )
                    {
                        m_strSelectFuncNameS = strFuncName;
                    }
                    break;

                // 右ｸﾘｯｸならｺﾝﾃｷｽﾄﾒﾆｭｰを表示して編集ﾒﾆｭｰを可能にする
                case MouseButtons.Right:
                    // 編集範囲内の機能ﾎﾞﾀﾝを右ｸﾘｯｸしたときには、ｽﾃｰﾄ編集範囲を変更しない
                    // 編集範囲内かどうかを調べる
                    if( !IsFuncNameInSelectRect( strFuncName ) )
                    {
                        // Right-clicking inside the current range keeps it, so the context menu
                        // acts on the whole range; a click outside collapses the selection to the
                        // clicked cell.
                        SelectFuncButton( strFuncName );
                    }

                    // The menu opens at the press point, and contextMenuStripCell_Opening sets its
                    // items from the resulting selection.
                    contextMenuStripCell.Show( ptScreen );
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 機能名が選択されたｾﾙの範囲内にあるか調べる
        /// </summary>
        /// <param name="strCheckFuncName">調べる機能名</param>
        /// <returns>true:範囲内  false:範囲外</returns>
        private bool IsFuncNameInSelectRect( string strCheckFuncName )
        {
            // Checks the switch and function indices against the ranges spanned by the two ends,
            // each ordered so either end may be the larger. The checked cell's action index is
            // parsed but not compared. Any unparsable name gives false. Example: with ends "001"
            // and "213" the ranges are switches 0–2 and functions 1–3, so "112" is inside.
            bool bRet           = false;
            int iCsw;
            int iCac;
            int iCfu;

            int iSsw;
            int iSac;
            int iSfu;

            int iEsw;
            int iEac;
            int iEfu;

            bRet = Program.analyzeFunc( strCheckFuncName, out iCsw, out iCac, out iCfu );
            if( !bRet )
            {
                return false;
            }

            bRet = Program.analyzeFunc( m_strSelectFuncNameS, out iSsw, out iSac, out iSfu );
            if( !bRet )
            {
                return false;
            }

            bRet = Program.analyzeFunc( m_strSelectFuncNameE, out iEsw, out iEac, out iEfu );
            if( !bRet )
            {
                return false;
            }

            bRet = false;

            // Swの大小が逆か調べる
            int iMinSw;
            int iMaxSw;
            if( iSsw <= iEsw )
            {
                iMinSw = iSsw;
                iMaxSw = iEsw;
            }
            else
            {
                iMinSw = iEsw;
                iMaxSw = iSsw;
            }

            // 機能の大小が逆か調べる
            int iMinFu;
            int iMaxFu;
            if( iSfu <= iEfu )
            {
                iMinFu = iSfu;
                iMaxFu = iEfu;
            }
            else
            {
                iMinFu = iEfu;
                iMaxFu = iSfu;
            }

            if( iCsw >= iMinSw && iCsw <= iMaxSw && iCfu >= iMinFu && iCfu <= iMaxFu )
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 機能ﾎﾞﾀﾝ名から機能ﾎﾞﾀﾝを選択する
        /// </summary>
        /// <param name="strFuncName"></param>
        private void SelectFuncNameButton( string strFuncName )
        {
            // Gives keyboard focus to the named button, which sets m_bFuncFocus through
            // buttonFunc_GotFocus; an unparsable name is ignored.
            int iSw;
            int iAc;
            int iFu;
            bool bRet;

            bRet = Program.analyzeFunc( strFuncName, out iSw, out iAc, out iFu );
            if( !bRet )
            {
                return;
            }
            m_clsSwCtrl[ iSw ].m_buttonsFunc[ iAc, iFu ].Select();
        }

        /// <summary>
        /// 機能登録ﾊﾟﾈﾙ MouseUp時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelFunc_MouseUp( object sender, MouseEventArgs e )
        {
            switch( e.Button )
            {
                // 左ｸﾘｯｸなら機能ﾎﾞﾀﾝを選択して終点位置情報を取得する
                case MouseButtons.Left:
                    // A release over a button sets the end; a release outside any button collapses
                    // the range to its start cell.
                    Point ptScreen = panelFunc.PointToScreen( e.Location );
                    string strFuncName = GetFuncNameFromScreenPoint( ptScreen );

                    if( !string.IsNullOrEmpty( strFuncName ) )
                    {
                        m_strSelectFuncNameE = strFuncName;
                    }
                    else
                    {
                        m_strSelectFuncNameE = m_strSelectFuncNameS;
                    }

                    // Repaints whatever range results, including a single cell after a plain
                    // click.
                    ChgSelectButton();
                    break;
                
                default:
                    break;
            }
        }

        /// <summary>
        /// 機能登録ﾊﾟﾈﾙ MouseWheel時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        unsafe private void panelFunc_MouseWheel( object sender, MouseEventArgs e )
        {
            // Mirrors panelFunc's vertical position onto panelSw. SetScrollPos moves only the bar,
            // and the WM_VSCROLL with SB_THUMBTRACK then makes the panel scroll its contents. The
            // position sits in wParam's high word, e.g. position 40 gives (40 << 16) | 5 =
            // 0x00280005.
            int swp;

            // ｽｲｯﾁ設定ﾊﾟﾈﾙのｽｸﾛｰﾙﾊﾞｰ位置をｽﾃｰﾄ設定ﾊﾟﾈﾙのﾏｳｽﾎｲｰﾙ位置にあわせる
            int iScrollPos      = ComWin32.GetScrollPos( panelFunc.Handle, SB_VERT );

            ComWin32.SetScrollPos( panelSw.Handle, SB_VERT, iScrollPos, false );

            swp = ( iScrollPos << 16 ) | SB_THUMBTRACK;

            ComWin32.SendMessage( panelSw.Handle, WM_VSCROLL, ( IntPtr )swp, ( IntPtr )0 );
        }

        /// <summary>
        /// ｽｲｯﾁ設定ﾊﾟﾈﾙ MouseWheel時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        unsafe private void panelSw_MouseWheel( object sender, MouseEventArgs e )
        {
            // The same mirroring in the other direction, from panelSw to panelFunc.
            int swp;

            // ｽﾃｰﾄ設定ﾊﾟﾈﾙのｽｸﾛｰﾙﾊﾞｰ位置をスイッチ設定ﾊﾟﾈﾙのﾏｳｽﾎｲｰﾙ位置にあわせる
            int iScrollPos      = ComWin32.GetScrollPos( panelSw.Handle, SB_VERT );

            ComWin32.SetScrollPos( panelFunc.Handle, SB_VERT, iScrollPos, false );

            swp = ( iScrollPos << 16 ) | SB_THUMBTRACK;

            ComWin32.SendMessage( panelFunc.Handle, WM_VSCROLL, ( IntPtr )swp, ( IntPtr )0 );
        }

        /// <summary>
        /// 機能ﾎﾞﾀﾝ GotFocus時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFunc_GotFocus( object sender, EventArgs e )
        {
            // Together with LostFocus, tracks whether arrow keys should move the grid selection.
            m_bFuncFocus  = true;
        }

        /// <summary>
        /// 機能ﾎﾞﾀﾝ LostFocus時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFunc_LostFocus( object sender, EventArgs e )
        {
            m_bFuncFocus = false;
        }

        /// <summary>
        /// ｷｰ入力通知
        /// </summary>
        /// <param name="keyData"></param>
        public void NotifyKeyPress( Keys keyData )
        {
            // Moves the selection with arrow keys while a function button has focus, always
            // measured from the end cell. Without Shift, both ends jump to the neighbour cell and
            // that button takes focus. With Shift, only the end moves, extending a range from the
            // fixed start.
            bool bShift       = false;

            // Keys.F16 (0x7F) OR Keys.F17 (0x80) is 0xFF, so the mask keeps the key code and drops
            // modifier flags such as Shift before the switch below.
            Keys kMask          = Keys.F16 | Keys.F17;
            Keys kPressKey          = keyData & kMask;

            string strMoveFuncName  = string.Empty;

            int iSw;
            int iAc;
            int iFu;

            if( m_bFuncFocus )
            {
                if( ( keyData & Keys.Shift ) == Keys.Shift )
                {
                    bShift      = true;
                }

                switch( kPressKey )
                {
                    case Keys.Left:
                        strMoveFuncName = GetLeftFuncName(  m_strSelectFuncNameE );
                        break;

                    case Keys.Right:
                        strMoveFuncName = GetRightFuncName( m_strSelectFuncNameE );
                        break;

                    case Keys.Up:
                        strMoveFuncName = GetUpFuncName(    m_strSelectFuncNameE );
                        break;

                    case Keys.Down:
                        strMoveFuncName = GetDownFuncName(  m_strSelectFuncNameE );
                        break;

                    default:
                        break;
                }

                // An empty name means the key was not an arrow or the end name could not be
                // parsed. At an edge the helpers return the name unchanged, so the selection is
                // simply repainted in place.
                if( !string.IsNullOrEmpty( strMoveFuncName ) )
                {
                    if( !bShift )
                    {
                        // Shiftｷｰが押されてなかったら
                        m_strSelectFuncNameS = strMoveFuncName;
                        m_strSelectFuncNameE = strMoveFuncName;

                        if( !Program.analyzeFunc( strMoveFuncName, out iSw, out iAc, out iFu ) )
                        {
                            return;
                        }
                        
                        // Focus follows the moved cell, so the next key press is still treated as
                        // a grid move.
                        m_clsSwCtrl[ iSw ].m_buttonsFunc[ iAc, iFu ].Select();
                    }
                    else
                    {
                        // Shiftｷｰが押されていたら
                        m_strSelectFuncNameE = strMoveFuncName;
                    }

                    // 機能名の活性・非活性を切り替える
                    ChgSelectButton();

                    // 機能登録ﾊﾟﾈﾙとｽｲｯﾁ設定ﾊﾟﾈﾙのｽｸﾛｰﾙ位置を一致させる
                    UpdateScroll();
                }
            }
        }

        /// <summary>
        /// ﾘｽﾄﾋﾞｭｰ 見出しのｺﾗﾑがｸﾘｯｸされた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewFunc_ColumnClick( object sender, ColumnClickEventArgs e )
        {
            // A header click selects one function down the whole grid, from "00" plus the column
            // to the last switch's move row. For example, column 2 with four switches gives "002"
            // to "312".
            m_strSelectFuncNameS = "00" + e.Column.ToString();
            m_strSelectFuncNameE = ( Program.s_iSwCount - 1 ).ToString() + "1" + e.Column.ToString();
            ChgSelectButton();
        }
        
        /// <summary>
        /// ﾘｽﾄﾋﾞｭｰ ｺﾗﾑ幅が変わった時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewFunc_ColumnWidthChanged( object sender, ColumnWidthChangedEventArgs e )
        {
            // Column resizes move the function buttons and resize the cover buttons both while the
            // column is dragged and after it is dropped.
            UpdateFuncPanel();
            UpdateSwPanel();
        }

        /// <summary>
        /// ﾘｽﾄﾋﾞｭｰ ｺﾗﾑ幅が変わっている時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewFunc_ColumnWidthChanging( object sender, ColumnWidthChangingEventArgs e )
        {
            // ｺﾗﾑ幅を変えながらも機能ﾎﾞﾀﾝをずらしたい為
            UpdateFuncPanel();
            UpdateSwPanel();
        }

        /// <summary>
        /// SwitchControlの機能ﾊﾟﾈﾙ関連の調整を行う
        /// ・機能ﾊﾟﾈﾙの上端左座標の更新
        /// </summary>
        private void UpdateFuncPanel()
        {
            for( int i = 0; i < Program.s_iSwCount; i++ )
            {
                // Guards against m_clsSwCtrl still being null or empty when a layout event
                // arrives.
                if( m_clsSwCtrl != null && m_clsSwCtrl.Length > 0 )
                {
                    // Passes the origin of the panel's display rectangle, which shifts with
                    // panelFunc's scroll offset, so each SwitchControl can place its buttons
                    // relative to it.
                    m_clsSwCtrl[ i ].SetFuncRectProperty( new Point( panelFunc.DisplayRectangle.Left, panelFunc.DisplayRectangle.Top ) );
                }
            }
        }

        /// <summary>
        /// 機能ﾊﾟﾈﾙのｽｸﾛｰﾙﾊﾞｰの変更ｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        unsafe private void panelFunc_Scroll( object sender, ScrollEventArgs e )
        {
            int swp;

            // The scroll delta, e.g. 60 → 80 gives 20, is applied to listViewFunc with LVM_SCROLL
            // so its header and dummy rows stay aligned. A vertical scroll also moves panelSw to
            // the new absolute position, the same way the wheel handlers do.
            int iOffset = e.NewValue - e.OldValue;
            switch( e.ScrollOrientation )
            {
                case ScrollOrientation.HorizontalScroll:
                    // ﾘｽﾄﾋﾞｭｰ 見出し行を横ｽｸﾛｰﾙに合わせる
                    ComWin32.SendMessage( listViewFunc.Handle, LVM_SCROLL, ( IntPtr )iOffset, IntPtr.Zero );
                    break;

                case ScrollOrientation.VerticalScroll:
                    // ﾘｽﾄﾋﾞｭｰ 見出し行を縦ｽｸﾛｰﾙに合わせる
                    ComWin32.SendMessage( listViewFunc.Handle, LVM_SCROLL, IntPtr.Zero, ( IntPtr )iOffset );

                    // ｽｲｯﾁ設定ﾊﾟﾈﾙの縦ｽｸﾛｰﾙに合わせる
                    ComWin32.SetScrollPos( panelSw.Handle, SB_VERT, e.NewValue, false );

                    swp = ( e.NewValue << 16 ) | SB_THUMBTRACK;
                    
                    ComWin32.SendMessage( panelSw.Handle, WM_VSCROLL, ( IntPtr )swp, ( IntPtr )0 );
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ﾌﾟﾛｸﾞﾗﾑの大きさが変わったときの更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelFunc_SizeChanged( object sender, EventArgs e )
        {
            // ﾊﾟﾈﾙの大きさが変わったときのｺﾝﾄﾛｰﾙ位置の調整を行う

            UpdateSwPanel();
            // Resizing panelFunc can show or hide its scrollbars, so the covers and the dummy row
            // count are recomputed before the buttons are repositioned.
            UpdateFuncPanel();
        }

        /// <summary>
        /// ﾌﾛｰﾃｨﾝｸﾞしている機能登録ﾊﾟﾈﾙとｽｲｯﾁ設定ﾊﾟﾈﾙのｽｸﾛｰﾙ位置の調整をする
        /// </summary>
        unsafe private void UpdateScroll()
        {
            // ｽｲｯﾁ設定ﾊﾟﾈﾙのｽｸﾛｰﾙﾊﾞｰ位置を機能登録ﾊﾟﾈﾙにあわせる
            int iVertScrollPos = ComWin32.GetScrollPos( panelFunc.Handle, SB_VERT );

            // Copies panelFunc's vertical position onto panelSw, with WM_VSCROLL making the panel
            // actually scroll its contents.
            ComWin32.SetScrollPos( panelSw.Handle, SB_VERT, iVertScrollPos, false );

            int swp = ( iVertScrollPos << 16 ) | SB_THUMBTRACK;

            ComWin32.SendMessage( panelSw.Handle, WM_VSCROLL, ( IntPtr )swp, ( IntPtr )0 );


            // ﾘｽﾄﾋﾞｭｰを機能登録ﾊﾟﾈﾙに合わせる
            int iHorzScroll     = ComWin32.GetScrollPos( listViewFunc.Handle, SB_HORZ );
            int iHorzScrollPos  = ComWin32.GetScrollPos( panelFunc.Handle, SB_HORZ );
            // Horizontal alignment uses a delta: the list view scrolls by the panel's position
            // minus its own, e.g. panel at 120 and list at 80 gives 40.
            int iOffset         = iHorzScrollPos - iHorzScroll;

            ComWin32.SendMessage( listViewFunc.Handle, LVM_SCROLL, ( IntPtr )iOffset, IntPtr.Zero );
        }

        /// <summary>
        /// 機能表示位置に機能文字列を表示する
        /// </summary>
        private void UpdateFuncText()
        {
            for( int i = 0; i < Program.s_iSwCount; i++ )
            {
                // Each SwitchControl redraws its function captions from the current data; this is
                // called after every change to Program.s_ssiEdit.
                m_clsSwCtrl[ i ].SetFuncText();
            }
        }

        /// <summary>
        /// スイッチ設定ﾊﾟﾈﾙの調整
        /// </summary>
        private void UpdateSwPanel()
        {
            try
            {
                // While panelFunc shows a horizontal scrollbar, buttonSwCorver is given the bar's
                // thickness and placed along the bottom of listViewSw so the switch side lines up,
                // and buttonDummy widens to 26. Without the bar, both shrink to nothing.
                if( panelFunc.HorizontalScroll.Visible )
                {
                    buttonSwCorver.Height = s_iScrollWidth;
                    buttonSwCorver.Width = SwitchControl.s_iControlWidth * 2;
                    buttonSwCorver.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    buttonSwCorver.Location = new Point( listViewSw.Left, listViewSw.Bottom - s_iScrollWidth );
                    buttonDummy.Width = 26;
                }
                else
                {
                    buttonDummy.Width = 0;
                    buttonSwCorver.Height = 0;
                    buttonSwCorver.Width = 0;
                    buttonSwCorver.Location = new Point( 0, 0 );
                }
                if( panelFunc.VerticalScroll.Visible )
                {
                    // While a vertical scrollbar shows, the disabled buttonFuncCorver covers
                    // listViewFunc's top-right corner above it, and two dummy rows are put back if
                    // they were removed. Without the bar, two rows are taken away. The count
                    // toggles between s_iSwCount × 4 − 1 and two fewer, e.g. 11 and 9 for three
                    // switches.
                    buttonFuncCorver.Height = 23;
                    buttonFuncCorver.Width = s_iScrollWidth;
                    buttonFuncCorver.Location = new Point( listViewFunc.Right - s_iScrollWidth, listViewFunc.Top );
                    buttonFuncCorver.Enabled = false;
                    if( listViewFunc.Items.Count < Program.s_iSwCount * 2 * 2 - 1 )
                    {
                        listViewFunc.Items.Add( "" );
                        listViewFunc.Items.Add( "" );
                    }
                }
                else
                {
                    if( listViewFunc.Items.Count >= Program.s_iSwCount * 2 * 2 - 1 )
                    {
                        listViewFunc.Items[ 0 ].Remove();
                        listViewFunc.Items[ 0 ].Remove();
                    }
                    buttonFuncCorver.Height = 0;
                    buttonFuncCorver.Width = 0;
                    buttonFuncCorver.Location = new Point( listViewFunc.Right - s_iScrollWidth, listViewFunc.Top );
                }
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
            }
        }

        /// <summary>
        /// ｽｸﾘｰﾝ位置から機能名称を探す
        /// </summary>
        /// <param name="ptScreen">ｽｸﾘｰﾝ位置</param>
        /// <returns>機能名称が見つからなければ空文字で帰ってくる</returns>
        private string GetFuncNameFromScreenPoint( Point ptScreen )
        {
            // Scans switches, then actions, then functions, and returns the name of the first
            // button whose on-screen rectangle contains the point. Edges are half-open, so a point
            // on a shared border belongs to the right or lower button. Returns an empty string
            // when nothing matches.
            string strRet       = string.Empty;
            bool bFind          = false;

            for( int i = 0; i < Program.s_iSwCount; i++ )
            {
                for( int j = 0; j < 2; j++ )
                {
                    for( int k = 0; k < 5; k++ )
                    {
                        // 対象ｾﾙの矩形を取得する
                        Rectangle  rctRect    = m_clsSwCtrl[ i ].m_buttonsFunc[ j, k ].DisplayRectangle;
                        // DisplayRectangle is in the button's client coordinates, so converting it
                        // to screen makes the test independent of how far the panel is scrolled.
                        Rectangle  rctRectWin = m_clsSwCtrl[ i ].m_buttonsFunc[ j, k ].RectangleToScreen( rctRect ); 

                        if(
                             ( rctRectWin.Left <= ptScreen.X && ptScreen.X < rctRectWin.Right ) && 
                             ( rctRectWin.Top <= ptScreen.Y && ptScreen.Y < rctRectWin.Bottom )
                          )
                        {
                            strRet = m_clsSwCtrl[ i ].m_buttonsFunc[ j, k ].Name;
                            bFind = true;
                            break;
                        }
                    }
                    if( bFind ) break;
                }
                if( bFind ) break;
            }
            return strRet;
        }

        /// <summary>
        /// 機能をｺﾋﾟｰする
        /// </summary>
        private void CopyFunc()
        {
            // Copies the rectangle captured by Cut or Copy from Program.s_ssiBack into
            // Program.s_ssiEdit, shifted so the source start lands on the current selection start.
            // Rows follow the same boundary rule as SelectFunc, and cells shifted past the last
            // switch or past function 4 are dropped.
            int ibSw;
            int ibAc;
            int ibFu;

            int ieSw;
            int ieAc;
            int ieFu;

            bool bRetb = Program.analyzeFunc( m_strPasteFuncNameS, out ibSw, out ibAc, out ibFu );
            if( !bRetb )
            {
                return;
            }

            bool bRete = Program.analyzeFunc( m_strPasteFuncNameE, out ieSw, out ieAc, out ieFu );
            if( !bRete )
            {
                return;
            }

            int iBaseSw;
            int iBaseAc;
            int iBaseFu;

            bool bRetStart  = Program.analyzeFunc( m_strSelectFuncNameS, out iBaseSw, out iBaseAc, out iBaseFu );
            if( !bRetStart )
            {
                return;
            }

            // 貼り付け先と貼り付け元の動作が異なっていたら貼り付けられない
            if( ibAc != iBaseAc )
            {
                // Source and destination must start on the same action row, because rows are
                // copied without remapping the action index. Only this method shows the message;
                // CopyEditFunc returns silently in the same case.
                MessageBox.Show( "異なる動作への貼り付けは出来ません", Program.TITLE, MessageBoxButtons.OK );
                return;
            }

            // Worked example: source "011".."102" pasted at "211" gives offsets 2 and 0. Switch 0
            // copies only its move row, functions 1–2, to switch 2, and switch 1 copies only its
            // stop row to switch 3.
            int iSubSw = iBaseSw - ibSw;
            int iSubFu;

            iSubFu = iBaseFu - ibFu;

            for( int i = ibSw; i <= ieSw; i++ )
            {
                for( int j = 0; j < 2; j++ )
                {
                    // A start on the move row skips the first switch's stop row, and an end on the
                    // stop row skips the last switch's move row. This matches the shape SelectFunc
                    // highlights.
                    if( ibAc == 1 && j == 0 && i == ibSw ) continue;
                    if( ieAc == 0 && j == 1 && i == ieSw ) continue; // ここまではﾊﾟｽ

                    for( int k = ibFu; k <= ieFu; k++ )
                    {
                        // Clips the shifted cell at the last switch and at function 4.
                        if( ( i + iSubSw ) < Program.s_iSwCount && ( k + iSubFu ) < 5 )
                        {
                            // Reads from the copy taken just before, so cells cleared or already
                            // written in s_ssiEdit never feed back into the paste.
                            Program.s_ssiEdit.stsSwInfo[ i + iSubSw ].stsActionInfo[ j ].stsFuncInfo[ k + iSubFu ] = Program.s_ssiBack.stsSwInfo[ i ].stsActionInfo[ j ].stsFuncInfo[ k ];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 機能をｸﾘｱする
        /// </summary>
        /// <param name="bSelect">true:選択ｾﾙをｸﾘｱする false:貼り付け先をｸﾘｱする</param>
        private void ClearFunc( bool bSelect )
        {
            // bSelect picks the range: the current selection for Clear, or the stored paste source
            // when a cut is pasted. The range is normalised, then every covered cell gets type and
            // id 0 and empty strings, and its name is appended to m_arrayEditCell.
            string strFuncNameS;
            string strFuncNameE;
            bool bRet;
            if( bSelect )
            {
                bRet = GetBaseFuncName( m_strSelectFuncNameS, m_strSelectFuncNameE, out strFuncNameS, out strFuncNameE );
                if( !bRet )
                {
                    return;
                }
            }
            else
            {
                bRet = GetBaseFuncName( m_strPasteFuncNameS, m_strPasteFuncNameE, out strFuncNameS, out strFuncNameE );
                if( !bRet )
                {
                    return;
                }
            }

            int isw;
            int iac;
            int ifu;
            // The corners come from GetBaseFuncName, so isw ≤ iew and ifu ≤ ief, and the loops
            // below never run backwards.
            bRet = Program.analyzeFunc( strFuncNameS, out isw, out iac, out ifu );
            if( !bRet )
            {
                return;
            }

            int iew;
            int iea;
            int ief;
            bRet = Program.analyzeFunc( strFuncNameE, out iew, out iea, out ief );
            if( !bRet )
            {
                return;
            }

            for( int i = isw; i <= iew; i++ )
            {
                for( int j = 0; j < 2; j++ )
                {
                    // 選択しているｾﾙの左端が移動だったら停止はｽﾙｰ
                    if( iac == 1 && j == 0 && i == isw ) continue;

                    // 選択しているｾﾙの右端が停止だったら移動はｽﾙｰ
                    if( iea == 0 && j == 1 && i == iew ) continue;

                    for( int k = ifu; k <= ief; k++ )
                    {
                        //編集するｾﾙ情報のiEventType，iEventId、strMix、strMixName
                        //を０にする
                        Program.s_ssiEdit.stsSwInfo[ i ].stsActionInfo[ j ].stsFuncInfo[ k ].iEventType    = 0;    //機能種別   0:ｸﾘｱ
                        Program.s_ssiEdit.stsSwInfo[ i ].stsActionInfo[ j ].stsFuncInfo[ k ].iEventId      = 0;    //機能ｲﾍﾞﾝﾄ番号
                        Program.s_ssiEdit.stsSwInfo[ i ].stsActionInfo[ j ].stsFuncInfo[ k ].strMixName    = string.Empty;    //複合操作名

                        // 文字列は空とする
                        Program.s_ssiEdit.stsSwInfo[ i ].stsActionInfo[ j ].stsFuncInfo[ k ].strMix        = string.Empty;    //複合操作

                        // 空にしたｾﾙを編集ｾﾙとして登録
                        try
                        {
                            // ﾌｧｲﾙ編集で編集ｾﾙとして追加
                            m_arrayEditCell.Add( i.ToString() + j.ToString() + k.ToString() );

                        }
                        catch( Exception ex )
                        {
                            // A failure to record one cell is logged and clearing continues with
                            // the next cell.
                            ComApi.OutputEventLog( ex );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ｺﾏﾝﾄﾞ情報を更新する
        /// </summary>
        private void UpdateCmdInfo()
        {
            // Fills textBoxCmdInfo only for a single-cell selection; a range empties it. The text
            // is the guide line from Program.GetGuide, a type line, and then the command name, the
            // mixed-operation name with its steps, or 未設定 for an empty cell.
            string strCmd   = string.Empty;

            if( m_strSelectFuncNameS == m_strSelectFuncNameE )
            {
                int iSw;
                int iAc;
                int iFu;

                // An unparsable name returns without touching the text box, so the previous
                // description stays.
                bool bRet = Program.analyzeFunc( m_strSelectFuncNameS, out iSw, out iAc, out iFu );
                if( !bRet )
                {
                    return;
                }

                string strGud       = Program.GetGuide( Program.s_iScanType, iSw, iAc, iFu );
                string strCmdN      = "コマンド名称：";
                string strMixN      = "複合操作名称：";
                string strMixFN     = "複合操作列：";
                string strNothing   = "未設定";
                string strCmd2      = "コマンド";
                string strMix       = "複合操作";
                string strNone      = "未設定";
                string strSt        = "種別：";
                string cs           = "\r\n";

                switch( Program.s_ssiEdit.stsSwInfo[ iSw ].stsActionInfo[ iAc ].stsFuncInfo[ iFu ].iEventType )
                {
                    case ( int )_OperationEventType.MIX:
                        ArrayList arrEachEvent = new ArrayList();

                        strSt += strMix;
                        strMixN += Program.s_ssiEdit.stsSwInfo[ iSw ].stsActionInfo[ iAc ].stsFuncInfo[ iFu ].strMixName;
                        string mix  = Program.s_ssiEdit.stsSwInfo[ iSw ].stsActionInfo[ iAc ].stsFuncInfo[ iFu ].strMix;

                        // Splits the mixed string into events and converts each one to display
                        // text. Every step is followed by a line break and a fixed indent, so
                        // later steps line up under the first.
                        string[] sp = ComApi.DivMixEvent( mix );
                        for( int j = 0; j < sp.Length; j++ )
                        {
                            arrEachEvent.Add( ComApi.GetEventViewString( sp[ j ].ToString() ) );
                        }

                        for( int j = 0; j < arrEachEvent.Count; j++ )
                        {
                            strMixFN += ( string )arrEachEvent[ j ];
                            strMixFN += cs;
                            strMixFN += "　　　　         ";
                        }

                        // ﾌｧﾝｸｼｮﾝ情報
                        strCmd =    strGud + cs +
                                    cs +
                                    strSt + cs +
                                    cs +
                                    strMixN + cs +
                                    cs +
                                    strMixFN;

                        break;

                    case ( int )_OperationEventType.NONE:
                        strSt += strNone;

                        // ﾌｧﾝｸｼｮﾝ情報
                        strCmd =    strGud + cs +
                                    cs +
                                    strSt + cs +
                                    cs +
                                    strNothing;
                        break;

                    default:    // これ以外の時はｺﾏﾝﾄﾞ
                        strSt += strCmd2;

                        // For command types the description is the event name from
                        // SwitchControl.GetEventName, placed after コマンド名称：.
                        strCmd += SwitchControl.GetEventName( Program.s_ssiEdit.stsSwInfo[ iSw ].stsActionInfo[ iAc ].stsFuncInfo[ iFu ] );

                        // ﾌｧﾝｸｼｮﾝ情報
                        strCmd =    strGud + cs +
                                    cs +
                                    strSt + cs +
                                    cs +
                                    strCmdN + strCmd;

                        break;
                }
                textBoxCmdInfo.Text = strCmd;
            }
            else
            {
                textBoxCmdInfo.Text = string.Empty;
            }
        }

        /// <summary>
        /// 機能ﾎﾞﾀﾝの色を変更して説明文を表示する
        /// </summary>
        private void ChgSelectButton()
        {
            // Paints the range and rewrites the description in one call; every selection change
            // ends here.
            SelectFunc();   // 選択している範囲だけ色を変更する
            UpdateCmdInfo();// ｺﾏﾝﾄﾞ情報書き換え
        }

        /// <summary>
        /// 選択している範囲だけ色を変更する
        /// </summary>
        private void SelectFunc()
        {
            // Without a start there is no range to paint, and the existing colours stay.
            if( string.IsNullOrEmpty( m_strSelectFuncNameS ) ) return;

            string strFuncNameS;
            string strFuncNameE;
            if( !GetBaseFuncName( m_strSelectFuncNameS, m_strSelectFuncNameE, out strFuncNameS, out strFuncNameE ) )
            {
                return;
            }

            int isw;
            int iac;
            int ifu;
            if( !Program.analyzeFunc( strFuncNameS, out isw, out iac, out ifu ) )
            {
                return;
            }

            int iew;
            int iea;
            int ief;
            if( !Program.analyzeFunc( strFuncNameE, out iew, out iea, out ief ) )
            {
                return;
            }

            // Walks every cell and passes true only for cells in the normalised range. That means
            // switches and functions from start to end, minus the first switch's rows before the
            // start action and the last switch's rows after the end action. E.g. "012".."103"
            // covers switch 0's move row and switch 1's stop row, functions 2–3.
            for( int i = 0; i < Program.s_iSwCount; i++ )
            {
                for( int j = 0; j < 2; j++ )
                {
                    for( int k = 0; k < 5; k++ )
                    {
                        bool bBack      = false;

                        if( isw <= i && i <= iew )
                        {
                            // 選択しているｾﾙの左端より前の動作と右端より後の動作は範囲外
                            if( !( i == isw && j < iac ) && !( i == iew && j > iea ) )
                            {
                                // 選択している範囲内の機能なら白にする
                                if( ifu <= k && k <= ief )
                                {
                                    bBack = true;
                                }
                            }
                        }

                        m_clsSwCtrl[ i ].SetFuncBackColor( j, k, bBack );
                    }
                }
            }
        }

        /// <summary>
        /// 始終点の機能名を始点・終点の順に並べ替える
        /// </summary>
        /// <param name="strFuncNameA">始点の機能名</param>
        /// <param name="strFuncNameB">終点の機能名</param>
        /// <param name="strFuncNameS">始点の機能名を出力</param>
        /// <param name="strFuncNameE">終点の機能名を出力</param>
        /// <returns>true:成功  false:失敗</returns>
        private bool GetBaseFuncName( string strFuncNameA    , string strFuncNameB     , 
                                            out string strFuncNameS  , out string strFuncNameE   )
        {
            // Treats the first two characters (switch and action) as one two-digit row number and
            // the third as the function. It orders each pair separately, producing a top-left and
            // a bottom-right corner; e.g. "104" and "012" become "012" and "104". Short or
            // non-numeric names are logged and return false.
            string strPasteSsw  = string.Empty;
            string strPasteSaf  = string.Empty;
            string strPasteEsw  = string.Empty;
            string strPasteEaf  = string.Empty;

            bool bRet           = true;

            strFuncNameS        = string.Empty;
            strFuncNameE        = string.Empty;

            try
            {
                strPasteSsw     = strFuncNameA.Substring( 0, 2 );
                strPasteSaf     = strFuncNameA.Substring( 2, 1 );

                strPasteEsw     = strFuncNameB.Substring( 0, 2 );
                strPasteEaf     = strFuncNameB.Substring( 2, 1 );

                if( int.Parse( strPasteSsw ) <= int.Parse( strPasteEsw ) )
                {
                    strFuncNameS    = strPasteSsw;
                    strFuncNameE    = strPasteEsw;
                }
                else
                {
                    strFuncNameS    = strPasteEsw;
                    strFuncNameE    = strPasteSsw;
                }

                // The function digits are ordered independently of the rows, so a drag from
                // bottom-left to top-right still gives the smaller function on the start corner.
                if( int.Parse( strPasteSaf ) <= int.Parse( strPasteEaf ) )
                {
                    strFuncNameS    = strFuncNameS + strPasteSaf;
                    strFuncNameE    = strFuncNameE + strPasteEaf;
                }
                else
                {
                    strFuncNameS    = strFuncNameS + strPasteEaf;
                    strFuncNameE    = strFuncNameE + strPasteSaf;
                }
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 左隣の機能名を返す
        /// </summary>
        /// <param name="strFuncName">ｽｲｯﾁW-A-ﾌｧﾝｸｼｮﾝの文字列</param>
        /// <returns>左隣の機能名を文字列で</returns>
        private string GetLeftFuncName( string strFuncName )
        {
            // Decrements the function digit, e.g. "013" → "012". At function 0 the name comes back
            // unchanged, and an unparsable name yields an empty string.
            string strCalc  = strFuncName;
            int iRes        = 0;

            try
            {
                iRes = int.Parse( strFuncName.Substring( 2, 1 ) );
                if( iRes > 0 )
                {
                    strCalc = strFuncName.Substring( 0, 2 ) + ( iRes - 1 ).ToString();
                }
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
                return string.Empty;
            }
            
            return strCalc;
        }

        /// <summary>
        /// 右隣の機能名を返す
        /// </summary>
        /// <param name="strFuncName">ｽｲｯﾁW-A-ﾌｧﾝｸｼｮﾝの文字列</param>
        /// <returns>右隣の機能名を文字列で</returns>
        private string GetRightFuncName( string strFuncName )
        {
            // Increments the function digit up to 4, e.g. "013" → "014"; at 4 the name is returned
            // unchanged.
            string strCalc  = strFuncName;
            int iRes        = 0;

            try
            {
                iRes = int.Parse( strFuncName.Substring( 2, 1 ) );
                if( iRes < 4 )
                {
                    strCalc = strFuncName.Substring( 0, 2 ) + ( iRes + 1 ).ToString();
                }
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
                return string.Empty;
            }
            
            return strCalc;
        }

        /// <summary>
        /// 上の機能名を返す
        /// </summary>
        /// <param name="strFuncName">ｽｲｯﾁW-A-ﾌｧﾝｸｼｮﾝの文字列</param>
        /// <returns>上の機能名を文字列で</returns>
        private string GetUpFuncName( string strFuncName )
        {
            // Rows run switch 0 stop, switch 0 move, switch 1 stop, and so on. Up from a move row
            // goes to the same switch's stop row ("112" → "102"), and from a stop row to the
            // previous switch's move row ("102" → "012"). At "00x" nothing changes.
            string strCalc  = strFuncName;
            int iResW       = 0;
            int iResA       = 0;

            try
            {
                iResW = int.Parse( strFuncName.Substring( 0, 1 ) );
                iResA = int.Parse( strFuncName.Substring( 1, 1 ) );

                // 現在地が停止だったら
                if( iResA == 0 )
                {
                    // 上のｽｲｯﾁの移動にする
                    if( iResW > 0 )
                    {
                         strCalc = ( iResW - 1 ).ToString() + "1" + strFuncName.Substring( 2, 1 );
                    }
                }
                // 現在地が移動だったら
                else
                {
                    // 同じｽｲｯﾁの停止にする
                    strCalc = iResW + "0" + strFuncName.Substring( 2, 1 );
                }
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
                return string.Empty;
            }
            
            return strCalc;
        }

        /// <summary>
        /// 下の機能名を返す
        /// </summary>
        /// <param name="strFuncName">ｽｲｯﾁW-A-ﾌｧﾝｸｼｮﾝの文字列</param>
        /// <returns>下の機能名を文字列で</returns>
        private string GetDownFuncName( string strFuncName )
        {
            // The reverse of GetUpFuncName: a stop row goes to the same switch's move row, and a
            // move row to the next switch's stop row. The last switch's move row stays put.
            string strCalc  = strFuncName;
            int iResW       = 0;
            int iResA       = 0;

            try
            {
                iResW = int.Parse( strFuncName.Substring( 0, 1 ) );
                iResA = int.Parse( strFuncName.Substring( 1, 1 ) );

                // 現在地が停止だったら
                if( iResA == 0 )
                {
                    // 同じｽｲｯﾁの移動にする
                    strCalc = iResW + "1" + strFuncName.Substring( 2, 1 );
                }
                // 現在地が移動だったら
                else
                {
                    // 下のｽｲｯﾁの停止にする
                    if( iResW < ( Program.s_iSwCount - 1 ) )
                    {
                         strCalc = ( iResW + 1 ).ToString() + "0" + strFuncName.Substring( 2, 1 );
                    }
                }
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
                return string.Empty;
            }
            
            return strCalc;
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳﾒｯｾｰｼﾞ処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc( ref Message m )
        {
            // The base handler runs first, and the cases below then act on the same message and
            // may set m.Result afterwards.
            base.WndProc( ref m );

            switch( ( uint )m.Msg )
            {
                // ｳｨﾝﾄﾞｳﾒﾆｭｰ情報の取得
                case WM_COPYDATA:
                    // Only a WM_COPYDATA tagged MSG_SET_CHG_WNDMENUINFO is used. Its payload
                    // replaces the whole Window menu table, which the next opening of that menu
                    // reads.
                    CS_COPYDATASTRUCT copyData = ( CS_COPYDATASTRUCT )Marshal.PtrToStructure( m.LParam, typeof( CS_COPYDATASTRUCT ) );

                    uint responseType = ( uint )( int )copyData.dwData;
                    if( responseType == ComMsg.MSG_SET_CHG_WNDMENUINFO )
                    {
                        m_stWndMenuInfo = ( WndMenuInfo )Marshal.PtrToStructure( copyData.lpData, typeof( WndMenuInfo ) );
                    }
                    break;

                // ｺﾝﾀｸﾄﾌｧｲﾙの保存
                case ComMsg.MSG_SET_SAVE_SELF:

                    // m_SaveState is EXEC during the save and COMPLETE afterwards, so a poller
                    // using MSG_SET_GET_SAVESTATE can tell a running save from a finished one.
                    m_SaveState = _SaveState.EXEC;

                    // ｺﾝﾀｸﾄﾒﾆｭｰﾌｧｲﾙの保存
                    DialogResult diaret = CheckSpaceCell( true );
                    // Saves only when no row has a gap. Either prompt answer skips the save, but
                    // the request still ends as COMPLETE.
                    if( diaret == DialogResult.OK )
                    {
                        // 正しく設定されている場合はｺﾝﾀｸﾄﾒﾆｭｰﾌｧｲﾙに保存
                        ComApi.SaveSetSwInfo( ref Program.s_ssiEdit, Program.s_strSSIFile, Program.s_iScanType, Program.s_iSwCount, false );
                    }

                    // 設定ｳｨﾝﾄﾞｳを手前に表示
                    ComApi.ChangeWindow( Program.s_hSetupWnd );

                    m_SaveState = _SaveState.COMPLETE;

                    break;

                // 編集中ﾃﾞｰﾀ保存結果の取得
                case ComMsg.MSG_SET_GET_SAVESTATE:

                    // Returns the state as an integer. COMPLETE is reported once and then reset to
                    // NONE, so the next request does not see a stale result.
                    m.Result = ( IntPtr )( int )m_SaveState;

                    if( m_SaveState == _SaveState.COMPLETE )
                    {
                        // 一度で値が戻ったかを確認したいので状態をここでﾘｾｯﾄする
                        m_SaveState = _SaveState.NONE;
                    }
                    break;

                // 終了
                case ComMsg.MSG_SET_CLOSE_SELF:

                    // 終了結果を初期化しておく
                    m_CloseState = _CloseState.NONE;

                    // ﾒﾆｭｰﾌｧｲﾙの保存
                    DialogResult diaret2 = CheckSpaceCell( true );
                    // OK saves and closes. Cancel leaves the form open and records CANCEL for
                    // MSG_SET_GET_CLOSESTATE. Abort closes without saving. m_bClose is set before
                    // Close so FormClosing does not prompt a second time.
                    if( diaret2 == DialogResult.OK )
                    {
                        // 正しく設定されている場合はｺﾝﾀｸﾄﾒﾆｭｰﾌｧｲﾙに保存
                        ComApi.SaveSetSwInfo( ref Program.s_ssiEdit, Program.s_strSSIFile, Program.s_iScanType, Program.s_iSwCount, false );

                        // ﾌﾟﾛｸﾞﾗﾑの終了
                        m_bClose = true;
                        Close();
                    }
                    else if( diaret2 == DialogResult.Cancel )
                    {
                        // 終了ｷｬﾝｾﾙの結果を返す
                        m_CloseState = _CloseState.CANCEL;
                    }
                    else
                    {
                        // ﾌﾟﾛｸﾞﾗﾑの終了
                        m_bClose = true;
                        Close();
                    }
                    
                    break;

                    // 終了結果要求
                case ComMsg.MSG_SET_GET_CLOSESTATE:

                    // Like the save state, CANCEL is reported once and then cleared.
                    m.Result                    = ( IntPtr )( int )m_CloseState;
                
                    if( m_CloseState == _CloseState.CANCEL )
                    {
                        // 終了ｷｬﾝｾﾙの結果を戻す
                        m_CloseState = _CloseState.NONE;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ｷｰ押下ｲﾍﾞﾝﾄ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetSwMain_KeyDown( object sender, KeyEventArgs e )
        {
            // With KeyPreview on, Ctrl+X, Ctrl+C and Ctrl+V reach these handlers even while a
            // function button has focus; Ctrl+W is recognised but does nothing.
            if( e.Modifiers == ( System.Windows.Forms.Keys.Control ) )
            {
                switch( e.KeyCode )
                {
                    case Keys.W:
                        break;

                    case Keys.X:
                        Cut();
                        break;

                    case Keys.C:
                        Copy();
                        break;

                    case Keys.V:
                        Paste();
                        break;
                }
            }
        }

        /// <summary>
        /// ｴﾃﾞｨｯﾄﾌｧｲﾙを編集機能ﾃﾞｰﾀと同じものにする
        /// </summary>
        private void CopyEditFunc()
        {
            // Repeats CopyFunc's offset, row-skip and clipping arithmetic to record each
            // destination cell name, such as "211", in m_arrayEditCell without duplicates. The two
            // loops must stay in step when either one is changed.
            int ibSw;
            int ibAc;
            int ibFu;

            int ieSw;
            int ieAc;
            int ieFu;

            bool bRetb = Program.analyzeFunc( m_strPasteFuncNameS, out ibSw, out ibAc, out ibFu );
            if( !bRetb )
            {
                return;
            }

            bool bRete = Program.analyzeFunc( m_strPasteFuncNameE, out ieSw, out ieAc, out ieFu );
            if( !bRete )
            {
                return;
            }

            int iBaseSw;
            int iBaseAc;
            int iBaseFu;

            bool bRetStart  = Program.analyzeFunc( m_strSelectFuncNameS, out iBaseSw, out iBaseAc, out iBaseFu );
            if( !bRetStart )
            {
                return;
            }

            // 貼り付け先と貼り付け元の動作が異なっていたら貼り付けられない
            if( ibAc != iBaseAc )
            {
                return;
            }

            int iSubSw = iBaseSw - ibSw;
            int iSubFu = iBaseFu - ibFu;

            // ﾌｧｲﾙ編集で編集ｾﾙを追加する
            for( int i = ibSw; i <= ieSw; i++ )
            {
                for( int j = 0; j < 2; j++ )
                {
                    if( ibAc == 1 && j == 0 && i == ibSw ) continue;
                    if( ieAc == 0 && j == 1 && i == ieSw ) continue; // ここまではﾊﾟｽ

                    for( int k = ibFu; k <= ieFu; k++ )
                    {
                        if( ( i + iSubSw ) < Program.s_iSwCount && ( k + iSubFu ) < 5 )
                        {
                            // Builds the switch, action and function digits in the same form that
                            // analyzeFunc parses.
                            string strCell = ( i + iSubSw ).ToString() + j.ToString() + ( k + iSubFu ).ToString();

                            // 編集ｾﾙ情報が含まれていなかったら
                            if ( !m_arrayEditCell.Contains( strCell ) )
                            {
                                try
                                {
                                    // ﾌｧｲﾙ編集で編集ｾﾙとして追加
                                    m_arrayEditCell.Add( strCell );
                                }
                                catch( Exception ex )
                                {
                                    ComApi.OutputEventLog( ex );
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 空欄があるかﾁｪｯｸする
        /// </summary>
        /// <param name="bClose">true:ｼｽﾃﾑ終了要求の時 false:終了以外の時</param>
        /// <returns></returns>
        private DialogResult CheckSpaceCell( bool bClose )
        {
            // Each switch's stop and move rows must be filled from function 0 onward without gaps.
            // Once an empty slot (type 0) is seen, any later filled slot fails: e.g. types 3, 0, 5
            // fail at function 2, while 3, 5, 0, 0, 0 pass. The first failure prompts and returns;
            // OK means no gap was found.
            DialogResult drRet = DialogResult.OK;       // 返却値

            // 全てのｽｲｯﾁ領域と動作領域を確認する
            try
            {
                for( int i = 0; i < Program.s_iSwCount; i++ )   // W領域でまわす
                {
                    for( int j = 0; j < 2; j++ )                // A領域でまわす
                    {
                        // The flag resets for every row, so an empty tail on one row does not
                        // affect the next.
                        bool bSpaceCell = false;                        // 直前に操作が無い工程があればﾌﾗｸﾞを立てる
                        for( int k = 0; k < 5; k++ )                    // F領域でまわす
                        {
                            // 操作が無い工程があった場合
                            if( Program.s_ssiEdit.stsSwInfo[ i ].stsActionInfo[ j ].stsFuncInfo[ k ].iEventType == 0 )
                            {
                                bSpaceCell = true;

                            }
                            // こっから前に操作が無い工程があった場合
                            else if( bSpaceCell == true )
                            {
                                // ｼｽﾃﾑ終了要求だったら
                                if( bClose )
                                {
                                    // With bClose true the prompt is Yes/No: Yes (discard) maps to
                                    // Abort and No to Cancel, which callers use to keep the form
                                    // open.
                                    string strMessage = string.Format( "SW{0} {1}のｺﾏﾝﾄﾞが正しく設定されていません。\r\nﾃﾞｰﾀを破棄しますか？",
                                        ( i + 1 ), ( j == 0 ? "停止時" : "移動時" ) );

                                    drRet = MessageBox.Show( strMessage, Program.TITLE, MessageBoxButtons.YesNo );

                                    if( drRet == DialogResult.Yes ) drRet = DialogResult.Abort;
                                    else drRet = DialogResult.Cancel;
                                }
                                // 一時記憶のため保存だったら
                                else
                                {
                                    // With bClose false the user is only informed, and the result
                                    // is always Abort.
                                    string strMessage = string.Format( "SW{0} {1}のｺﾏﾝﾄﾞが正しく設定されていません。\r\n編集中のﾃﾞｰﾀは利用されません",
                                        ( i + 1 ), ( j == 0 ? "停止時" : "移動時" ) );

                                    MessageBox.Show( strMessage, Program.TITLE, MessageBoxButtons.OK );

                                    drRet = DialogResult.Abort;
                                }

                                return drRet;
                            }
                        }
                    }
                }
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
                // An error while checking is treated like a discard: callers receive Abort and
                // skip the save.
                drRet = DialogResult.Abort;
            }

            return drRet;
        }


        /// <summary>
        /// ｺﾝﾃｷｽﾄﾒﾆｭｰ 開く前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripCell_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // Same enabling rules as the Edit menu's DropDownOpening, applied to the context menu.
            ToolStripMenuItemContextMenuCopy.Enabled    = string.IsNullOrEmpty( m_strSelectFuncNameS ) ? false : true;
            ToolStripMenuItemContextMenuCut.Enabled     = string.IsNullOrEmpty( m_strSelectFuncNameS ) ? false : true;
            ToolStripMenuItemContextMenuClear.Enabled   = string.IsNullOrEmpty( m_strSelectFuncNameS ) ? false : true;

            if( m_PasteType == 0 )      ToolStripMenuItemContextMenuPaste.Enabled = false;
            else                        ToolStripMenuItemContextMenuPaste.Enabled = true;

            ToolStripMenuItemContextMenuSetFunc.Enabled = false;
            if( !string.IsNullOrEmpty( m_strSelectFuncNameS ) && m_strSelectFuncNameS == m_strSelectFuncNameE )
            {
                // ｽﾃｰﾄ機能割り当て可能
                ToolStripMenuItemContextMenuSetFunc.Enabled = true;
            }
        }

        /// <summary>
        /// ｺﾝﾃｷｽﾄﾒﾆｭｰ 編集→切り取り ｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemContextMenuCut_Click( object sender, EventArgs e )
        {
            Cut();
        }

        /// <summary>
        /// ｺﾝﾃｷｽﾄﾒﾆｭｰ 編集→ｺﾋﾟｰ ｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemContextMenuCopy_Click( object sender, EventArgs e )
        {
            Copy();
        }

        /// <summary>
        /// ｺﾝﾃｷｽﾄﾒﾆｭｰ 編集→貼り付け ｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemContextMenuPaste_Click( object sender, EventArgs e )
        {
            Paste();
        }

        /// <summary>
        /// ｺﾝﾃｷｽﾄﾒﾆｭｰ 編集→ｸﾘｱ ｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemContextMenuClear_Click( object sender, EventArgs e )
        {
            Clear();
        }

        /// <summary>
        /// ｺﾝﾃｷｽﾄﾒﾆｭｰ 編集→ｽｲｯﾁ機能割り当て ｸﾘｯｸ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemContextMenuSetFunc_Click( object sender, EventArgs e )
        {
            SetFunc();
        }

        /// <summary>
        /// 機能ﾎﾞﾀﾝを指定して選択する
        /// </summary>
        /// <param name="strFuncName">機能ﾎﾞﾀﾝ名</param>
        public void SelectFuncButton( string strFuncName )
        {
            // Public entry that collapses the selection to one cell, focuses that cell's button
            // and repaints. SetFunc calls it after its dialog closes to put focus back on the
            // grid.
            m_strSelectFuncNameS = strFuncName;
            m_strSelectFuncNameE = strFuncName;

            SelectFuncNameButton( strFuncName );

            ChgSelectButton();
        }

        /// <summary>
        /// ﾂｰﾙ - ｼﾞｬﾝﾌﾟ位置設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemJump_Click( object sender, EventArgs e )
        {
            // Holds the named mutex while FormJumpList is open, so the Tool menu probe in this or
            // another process finds it taken and disables Jump. When the mutex cannot be taken at
            // once, no dialog is shown.
            try
            {
                // Mutex取得の試行
                Program.s_mutexObject = new Mutex( false, "ｽｲｯﾁ設定" );

                if( Program.s_mutexObject != null )
                {
                    if( Program.s_mutexObject.WaitOne( 0, false ) )
                    {
                        // Ten jump slots are loaded from Program.s_strJumpPosListFile under the
                        // "Sw" key and written back from the dialog's array only when it returns
                        // OK.
                        PosInfo[] jpiJump = new PosInfo[ 10 ];

                        // ｼﾞｬﾝﾌﾟ位置設定で必要な情報
                        for( int i = 0; i < 10; i++ )
                        {
                            ComApi.AllocPosInfo( ref jpiJump[ i ] );
                            ComApi.InitPosInfo( ref jpiJump[ i ], Program.s_strJumpPosListFile, "Sw" , i );
                        }

                        // ｼﾞｬﾝﾌﾟ位置設定画面の呼び出し
                        using( FormJumpList fjlWork = new FormJumpList( _JumpPosType.SW, jpiJump ) )
                        {
                            DialogResult result = DialogResult.None;

                            // ﾀﾞｲｱﾛｸﾞの表示
                            result = fjlWork.ShowDialog();

                            // OKで帰ってきたら
                            if( result == DialogResult.OK )
                            {
                                // 任意ｼﾞｬﾝﾌﾟ位置情報の保存
                                for( int i = 0; i < 10; i++ )
                                {
                                    ComApi.SavePosInfo( ref fjlWork.m_stsJumpPosInfo[ i ], Program.s_strJumpPosListFile, "Sw" , i, false );
                                }
                            }
                        }

                        // Released after the dialog closes, whatever its result.
                        Program.s_mutexObject.ReleaseMutex();
                    }
                
                    // The handle is closed whether or not the wait succeeded, and the shared
                    // static is reset.
                    Program.s_mutexObject.Close();
                    Program.s_mutexObject = null;
                }
            }
            catch( Exception ex )
            {
                ComApi.OutputEventLog( ex );
            }
        }
    }
}
