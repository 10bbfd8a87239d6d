/*
 * Runs one keyboard-layout editor window, one of several editor windows coordinated by a setup
 * window. The layout lives in Program's static fields as several SetKbdInfo copies. s_ssiBase is
 * the working layout drawn by a KeyMatrix. s_ssiBack is the single undo point. s_ssiOrg is the
 * last loaded or saved state, used to detect edits. m_CopyKbdInfo is a snapshot taken for
 * operation and key-top sessions. Each command backs up or compares these copies, lets the
 * KeyMatrix or a dialog change s_ssiBase, then refreshes menu availability and the key details
 * label. Files live under the set's KeyBoard folder, while the file history and window geometry
 * are kept in the registry per set, and the setup window exchanges file, save and close notices
 * with this form through window messages.
 */
using OpeLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OpeSetKb
{
    /// <summary>
    /// The form keeps only UI and session state of its own. It reads and writes the layout in
    /// Program's static fields by ref, and the dialogs and the group form work on those same
    /// fields.
    /// </summary>
    public class FormSetKbMain : Form
    {
        // キーボード編集レジストリ情報
        private const string REGST_SUBKEY_BASE = @"SOFTWARE\fentato\Openavi\TT\";     // レジストリ テストKey
        /// <summary>
        /// Registry paths are built as REGST_SUBKEY_BASE, then the set name, then this trail, then
        /// a leaf name. For a set named S, the first history key ends in S\OpeSetKb\Main\History0.
        /// </summary>
        private const string REGST_SUBKEY_TRAIL_SET = @"\OpeSetKb\Main\";           // レジストリ Key2 (ｾｯﾄ)
        /// <summary>
        /// The history leaf gets 0, 1 or 2 appended, giving one key per entry, up to
        /// HISTRY_MAX_COUNT.
        /// </summary>
        private const string REGST_SUBKEY_HISTRY = @"History";                      // レジストリ Key3 (編集履歴ﾌｧｲﾙ名)
        /// <summary>
        /// Holds the values Left and Top, written and read under the local machine hive.
        /// </summary>
        private const string REGST_SUBKEY_LOC = @"Location";                        // レジストリ Key3 (ｳｨﾝﾄﾞｳ位置)
        /// <summary>
        /// Holds the values Width and Height, the outer window size.
        /// </summary>
        private const string REGST_SUBKEY_SIZE = @"Size";                           // レジストリ Key3 (ｳｨﾝﾄﾞｳｻｲｽﾞ)
        /// <summary>
        /// Holds a single value named Value, the splitter distance of splitContainerKbdSet.
        /// </summary>
        private const string REGST_SUBKEY_SPLIT = @"SplitterDistance";              // レジストリ Key3 (ｽﾌﾟﾘｯﾀｰ位置)
        /// <summary>
        /// Name given to group 0 of every blank layout built by InitNewSetKbdInfo.
        /// </summary>
        private const string ROOT_GRP_NAME = "ﾙｰﾄｸﾞﾙｰﾌﾟ";
        /// <summary>
        /// Matches the three history menu items and the three registry keys History0 to History2.
        /// </summary>
        private const int HISTRY_MAX_COUNT = 3;
        /// <summary>
        /// Picks which dialog CommandOperateAndKeyTop opens first. A Retry result from either
        /// dialog flips between the two values.
        /// </summary>
        private enum _CommandMode
        {
            OPERATE = 0,                // 操作列設定
            KEYTOP = 1,                 // キートップ設定
        }
        /// <summary>
        /// Used to size the string block sent with WM_COPYDATA.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern int GlobalSize(
            IntPtr hMem                 // メモリ ハンドル
           );

        /// <summary>
        /// フォーム/コンポーネント
        /// </summary>
        #region [Form/Component]
        public FormSetKbMain()
        {
            // The operation and key-top dialogs are created once and reused for every session.
            // Their events are hooked once in Load.
            m_OperateForm = new FormOperate();
            // Both dialogs exist before InitializeComponent, so Load can subscribe to them without
            // null checks.
            m_KeyTopForm = new FormKeyTop();
            // Must run before any designer field is touched. The flags below reset the close and
            // save handshake state used by WndProc.
            InitializeComponent();
            // False means FormClosing still asks about unsaved edits and stores the window
            // geometry.
            m_bClose = false;
            // Both states start at NONE. WndProc moves them when the setup window sends save or
            // close requests and resets them after it reports them.
            m_SaveState = _SaveState.NONE;
            m_CloseState = _CloseState.NONE;
            // Reading this.Handle creates the window handle here, so the setup window learns this
            // editor's handle and slot before Load runs.
            ComWin32.SendMessage(Program.s_hSetupWnd, OpeLib.ComMsg.MSG_SET_COMPLETE_EXEC, this.Handle, (IntPtr)(int)Program.s_WndMenuItemType);
        }
        /// <summary>
        /// Disposes the designer container only when called from Dispose rather than from a
        /// finalizer, then lets the base class release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Windows フォーム デザイナで生成されたコード
        /// </summary>
        #region [Windows フォーム デザイナで生成されたコード]
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStripKbd;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNewMake;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeNavi;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWindow;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTool;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMakeWizard;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMakeStandardKb;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExport;
        /// <summary>
        /// The three history items show the file names read from the registry each time the File
        /// menu opens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHistoryKbFile1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHistoryKbFile2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHistoryKbFile3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeRerunNormal;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUndo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReset;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRowInsert;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRowDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRowSpace;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChgRowCol;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetCombine;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClearCombine;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOperate;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemKeyTop;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeRerunEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetup;
        /// <summary>
        /// Window menu slots for up to five keyboard editors. Their text and enabled state come
        /// from Program.s_stWndMenuInfo when the menu opens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetSwKbdScan;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetSwScrScan;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAllClose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetGroup;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetJumpPos;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetRelationWnd;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetKbSize;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetKbColor;
        /// <summary>
        /// Its check mark mirrors Program.s_bImeControl. It is set in Load and flipped by
        /// CommandAutoIme.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAutoIme;
        /// <summary>
        /// The left panel hosts the key matrix and the right panel the key details text. Its
        /// SplitterDistance is saved and restored per set.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainerKbdSet;
        private System.Windows.Forms.Panel panelMatrixBase;
        private System.Windows.Forms.Panel panelTextBase;
        /// <summary>
        /// Shows the text returned by KeyMatrix.GetDispKeyInfo and is refreshed after every command
        /// that can change the focused key.
        /// </summary>
        private System.Windows.Forms.Label labelKeyInfo;
        /// <summary>
        /// Context menu shown over the matrix. Each item forwards to the matching main-menu
        /// handler, and SetEnableMenuItem keeps both menus' enabled states equal.
        /// </summary>
        private ContextMenuStrip contextMenuStripKbd;
        private ToolStripMenuItem CToolStripMenuItemCut;
        private ToolStripMenuItem CToolStripMenuItemCopy;
        private ToolStripMenuItem CToolStripMenuItemPaste;
        private ToolStripMenuItem CToolStripMenuItemClear;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem CToolStripMenuItemRowInsert;
        private ToolStripMenuItem CToolStripMenuItemRowDelete;
        private ToolStripMenuItem CToolStripMenuItemRowSpace;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem CToolStripMenuItemSetCombine;
        private ToolStripMenuItem ToolStripMenuItemCopy;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem CToolStripMenuItemClearCombine;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem CToolStripMenuItemOperate;
        private ToolStripMenuItem CToolStripMenuItemKeyTop;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem ToolStripMenuItemOpeSetKb5;
        /// <summary>
        /// Designer layout: the menu strip above a split container filling the client area.
        /// KeyPreview is on, so FormSetKbMain_KeyDown sees navigation keys before the focused
        /// control. The Load, Activated, FormClosing and KeyDown events are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetKbMain));
            this.menuStripKbd = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemNewMake = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMakeWizard = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMakeStandardKb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemHistoryKbFile1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHistoryKbFile2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHistoryKbFile3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReset = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemRowInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRowDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRowSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemChgRowCol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemSetCombine = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClearCombine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemOperate = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemKeyTop = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeNavi = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeRerunNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeRerunEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemOpeSetKb1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemOpeSetSwKbdScan = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetSwScrScan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemAllClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTool = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSetGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSetJumpPos = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSetRelationWnd = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSetKbSize = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSetKbColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemAutoIme = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerKbdSet = new System.Windows.Forms.SplitContainer();
            this.panelMatrixBase = new System.Windows.Forms.Panel();
            this.panelTextBase = new System.Windows.Forms.Panel();
            this.labelKeyInfo = new System.Windows.Forms.Label();
            this.contextMenuStripKbd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CToolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.CToolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.CToolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.CToolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CToolStripMenuItemRowInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.CToolStripMenuItemRowDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.CToolStripMenuItemRowSpace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.CToolStripMenuItemSetCombine = new System.Windows.Forms.ToolStripMenuItem();
            this.CToolStripMenuItemClearCombine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.CToolStripMenuItemOperate = new System.Windows.Forms.ToolStripMenuItem();
            this.CToolStripMenuItemKeyTop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripKbd.SuspendLayout();
            this.splitContainerKbdSet.Panel1.SuspendLayout();
            this.splitContainerKbdSet.Panel2.SuspendLayout();
            this.splitContainerKbdSet.SuspendLayout();
            this.panelTextBase.SuspendLayout();
            this.contextMenuStripKbd.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripKbd
            // 
            this.menuStripKbd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFile,
            this.ToolStripMenuItemEdit,
            this.ToolStripMenuItemOpeNavi,
            this.ToolStripMenuItemWindow,
            this.ToolStripMenuItemTool});
            this.menuStripKbd.Location = new System.Drawing.Point(0, 0);
            this.menuStripKbd.Name = "menuStripKbd";
            this.menuStripKbd.Size = new System.Drawing.Size(792, 24);
            this.menuStripKbd.TabIndex = 0;
            this.menuStripKbd.Text = "menuStrip1";
            // 
            // ToolStripMenuItemFile
            // 
            this.ToolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemNewMake,
            this.toolStripSeparator7,
            this.ToolStripMenuItemOpenFile,
            this.ToolStripMenuItemSave,
            this.ToolStripMenuItemSaveAs,
            this.toolStripSeparator8,
            this.ToolStripMenuItemImport,
            this.ToolStripMenuItemExport,
            this.toolStripSeparator9,
            this.ToolStripMenuItemHistoryKbFile1,
            this.ToolStripMenuItemHistoryKbFile2,
            this.ToolStripMenuItemHistoryKbFile3,
            this.toolStripSeparator10,
            this.ToolStripMenuItemClose});
            this.ToolStripMenuItemFile.Name = "ToolStripMenuItemFile";
            this.ToolStripMenuItemFile.Size = new System.Drawing.Size(60, 20);
            this.ToolStripMenuItemFile.Text = "ﾌｧｲﾙ(&F)";
            this.ToolStripMenuItemFile.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemFile_DropDownOpening);
            // 
            // ToolStripMenuItemNewMake
            // 
            this.ToolStripMenuItemNewMake.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemMakeWizard,
            this.ToolStripMenuItemMakeStandardKb});
            this.ToolStripMenuItemNewMake.Name = "ToolStripMenuItemNewMake";
            this.ToolStripMenuItemNewMake.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemNewMake.Text = "新規作成(&N)";
            // 
            // ToolStripMenuItemMakeWizard
            // 
            this.ToolStripMenuItemMakeWizard.Name = "ToolStripMenuItemMakeWizard";
            this.ToolStripMenuItemMakeWizard.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.ToolStripMenuItemMakeWizard.Size = new System.Drawing.Size(228, 22);
            this.ToolStripMenuItemMakeWizard.Text = "ｳｨｻﾞｰﾄﾞで作成(&W)";
            this.ToolStripMenuItemMakeWizard.Click += new System.EventHandler(this.ToolStripMenuItemMakeWizard_Click);
            // 
            // ToolStripMenuItemMakeStandardKb
            // 
            this.ToolStripMenuItemMakeStandardKb.Name = "ToolStripMenuItemMakeStandardKb";
            this.ToolStripMenuItemMakeStandardKb.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.ToolStripMenuItemMakeStandardKb.Size = new System.Drawing.Size(228, 22);
            this.ToolStripMenuItemMakeStandardKb.Text = "標準ｷｰﾎﾞｰﾄﾞから作成(&I)";
            this.ToolStripMenuItemMakeStandardKb.Click += new System.EventHandler(this.ToolStripMenuItemMakeStandardKb_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(206, 6);
            // 
            // ToolStripMenuItemOpenFile
            // 
            this.ToolStripMenuItemOpenFile.Name = "ToolStripMenuItemOpenFile";
            this.ToolStripMenuItemOpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.ToolStripMenuItemOpenFile.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemOpenFile.Text = "ﾌｧｲﾙを開く(&O)";
            this.ToolStripMenuItemOpenFile.Click += new System.EventHandler(this.ToolStripMenuItemOpenFile_Click);
            // 
            // ToolStripMenuItemSave
            // 
            this.ToolStripMenuItemSave.Name = "ToolStripMenuItemSave";
            this.ToolStripMenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ToolStripMenuItemSave.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemSave.Text = "上書き保存(&S)";
            this.ToolStripMenuItemSave.Click += new System.EventHandler(this.ToolStripMenuItemSave_Click);
            // 
            // ToolStripMenuItemSaveAs
            // 
            this.ToolStripMenuItemSaveAs.Name = "ToolStripMenuItemSaveAs";
            this.ToolStripMenuItemSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.ToolStripMenuItemSaveAs.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemSaveAs.Text = "名前をつけて保存(&A)";
            this.ToolStripMenuItemSaveAs.Click += new System.EventHandler(this.ToolStripMenuItemSaveAs_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(206, 6);
            // 
            // ToolStripMenuItemImport
            // 
            this.ToolStripMenuItemImport.Name = "ToolStripMenuItemImport";
            this.ToolStripMenuItemImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.ToolStripMenuItemImport.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemImport.Text = "ｲﾝﾎﾟｰﾄ(&I)";
            this.ToolStripMenuItemImport.Click += new System.EventHandler(this.ToolStripMenuItemImport_Click);
            // 
            // ToolStripMenuItemExport
            // 
            this.ToolStripMenuItemExport.Name = "ToolStripMenuItemExport";
            this.ToolStripMenuItemExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.ToolStripMenuItemExport.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemExport.Text = "ｴｸｽﾎﾟｰﾄ(&E)";
            this.ToolStripMenuItemExport.Click += new System.EventHandler(this.ToolStripMenuItemExport_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(206, 6);
            // 
            // ToolStripMenuItemHistoryKbFile1
            // 
            this.ToolStripMenuItemHistoryKbFile1.Name = "ToolStripMenuItemHistoryKbFile1";
            this.ToolStripMenuItemHistoryKbFile1.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemHistoryKbFile1.Text = "(履歴ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ１)(&1)";
            this.ToolStripMenuItemHistoryKbFile1.Click += new System.EventHandler(this.ToolStripMenuItemHistoryKbFile1_Click);
            // 
            // ToolStripMenuItemHistoryKbFile2
            // 
            this.ToolStripMenuItemHistoryKbFile2.Name = "ToolStripMenuItemHistoryKbFile2";
            this.ToolStripMenuItemHistoryKbFile2.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemHistoryKbFile2.Text = "(履歴ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ２)(&2)";
            this.ToolStripMenuItemHistoryKbFile2.Click += new System.EventHandler(this.ToolStripMenuItemHistoryKbFile2_Click);
            // 
            // ToolStripMenuItemHistoryKbFile3
            // 
            this.ToolStripMenuItemHistoryKbFile3.Name = "ToolStripMenuItemHistoryKbFile3";
            this.ToolStripMenuItemHistoryKbFile3.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemHistoryKbFile3.Text = "(履歴ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ３)(&3)";
            this.ToolStripMenuItemHistoryKbFile3.Click += new System.EventHandler(this.ToolStripMenuItemHistoryKbFile3_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(206, 6);
            // 
            // ToolStripMenuItemClose
            // 
            this.ToolStripMenuItemClose.Name = "ToolStripMenuItemClose";
            this.ToolStripMenuItemClose.Size = new System.Drawing.Size(209, 22);
            this.ToolStripMenuItemClose.Text = "閉じる(&X)";
            this.ToolStripMenuItemClose.Click += new System.EventHandler(this.ToolStripMenuItemClose_Click);
            // 
            // ToolStripMenuItemEdit
            // 
            this.ToolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemUndo,
            this.ToolStripMenuItemReset,
            this.ToolStripMenuItemCut,
            this.ToolStripMenuItemCopy,
            this.ToolStripMenuItemPaste,
            this.ToolStripMenuItemClear,
            this.toolStripSeparator3,
            this.ToolStripMenuItemRowInsert,
            this.ToolStripMenuItemRowDelete,
            this.ToolStripMenuItemRowSpace,
            this.ToolStripMenuItemChgRowCol,
            this.toolStripSeparator4,
            this.ToolStripMenuItemSetCombine,
            this.ToolStripMenuItemClearCombine,
            this.toolStripSeparator5,
            this.ToolStripMenuItemOperate,
            this.ToolStripMenuItemKeyTop});
            this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
            this.ToolStripMenuItemEdit.Size = new System.Drawing.Size(58, 20);
            this.ToolStripMenuItemEdit.Text = "編集(&M)";
            this.ToolStripMenuItemEdit.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemEdit_DropDownOpening);
            // 
            // ToolStripMenuItemUndo
            // 
            this.ToolStripMenuItemUndo.Name = "ToolStripMenuItemUndo";
            this.ToolStripMenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.ToolStripMenuItemUndo.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemUndo.Text = "元に戻す(&Z)";
            this.ToolStripMenuItemUndo.Click += new System.EventHandler(this.ToolStripMenuItemUndo_Click);
            // 
            // ToolStripMenuItemReset
            // 
            this.ToolStripMenuItemReset.Name = "ToolStripMenuItemReset";
            this.ToolStripMenuItemReset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.ToolStripMenuItemReset.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemReset.Text = "ﾌｧｲﾙを読み直す(&U)";
            this.ToolStripMenuItemReset.Click += new System.EventHandler(this.ToolStripMenuItemReset_Click);
            // 
            // ToolStripMenuItemCut
            // 
            this.ToolStripMenuItemCut.Name = "ToolStripMenuItemCut";
            this.ToolStripMenuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.ToolStripMenuItemCut.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemCut.Text = "切り取り(&T)";
            this.ToolStripMenuItemCut.Click += new System.EventHandler(this.ToolStripMenuItemCut_Click);
            // 
            // ToolStripMenuItemCopy
            // 
            this.ToolStripMenuItemCopy.Name = "ToolStripMenuItemCopy";
            this.ToolStripMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.ToolStripMenuItemCopy.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemCopy.Text = "ｺﾋﾟｰ(&C)";
            this.ToolStripMenuItemCopy.Click += new System.EventHandler(this.ToolStripMenuItemCopy_Click);
            // 
            // ToolStripMenuItemPaste
            // 
            this.ToolStripMenuItemPaste.Name = "ToolStripMenuItemPaste";
            this.ToolStripMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.ToolStripMenuItemPaste.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemPaste.Text = "貼り付け(&P)";
            this.ToolStripMenuItemPaste.Click += new System.EventHandler(this.ToolStripMenuItemPaste_Click);
            // 
            // ToolStripMenuItemClear
            // 
            this.ToolStripMenuItemClear.Name = "ToolStripMenuItemClear";
            this.ToolStripMenuItemClear.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.ToolStripMenuItemClear.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemClear.Text = "ｸﾘｱ(&D)";
            this.ToolStripMenuItemClear.Click += new System.EventHandler(this.ToolStripMenuItemClear_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(203, 6);
            // 
            // ToolStripMenuItemRowInsert
            // 
            this.ToolStripMenuItemRowInsert.Name = "ToolStripMenuItemRowInsert";
            this.ToolStripMenuItemRowInsert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.ToolStripMenuItemRowInsert.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemRowInsert.Text = "行[列]挿入(&I)";
            this.ToolStripMenuItemRowInsert.Click += new System.EventHandler(this.ToolStripMenuItemRowInsert_Click);
            // 
            // ToolStripMenuItemRowDelete
            // 
            this.ToolStripMenuItemRowDelete.Name = "ToolStripMenuItemRowDelete";
            this.ToolStripMenuItemRowDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.ToolStripMenuItemRowDelete.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemRowDelete.Text = "行[列]削除(&O)";
            this.ToolStripMenuItemRowDelete.Click += new System.EventHandler(this.ToolStripMenuItemRowDelete_Click);
            // 
            // ToolStripMenuItemRowSpace
            // 
            this.ToolStripMenuItemRowSpace.Name = "ToolStripMenuItemRowSpace";
            this.ToolStripMenuItemRowSpace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.ToolStripMenuItemRowSpace.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemRowSpace.Text = "行[列]の間隔(&H)";
            this.ToolStripMenuItemRowSpace.Click += new System.EventHandler(this.ToolStripMenuItemRowSpace_Click);
            // 
            // ToolStripMenuItemChgRowCol
            // 
            this.ToolStripMenuItemChgRowCol.Name = "ToolStripMenuItemChgRowCol";
            this.ToolStripMenuItemChgRowCol.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.ToolStripMenuItemChgRowCol.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemChgRowCol.Text = "行列入れ替え(&F)";
            this.ToolStripMenuItemChgRowCol.Click += new System.EventHandler(this.ToolStripMenuItemChgRowCol_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(203, 6);
            // 
            // ToolStripMenuItemSetCombine
            // 
            this.ToolStripMenuItemSetCombine.Name = "ToolStripMenuItemSetCombine";
            this.ToolStripMenuItemSetCombine.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.ToolStripMenuItemSetCombine.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemSetCombine.Text = "連結設定(&W)";
            this.ToolStripMenuItemSetCombine.Click += new System.EventHandler(this.ToolStripMenuItemSetCombine_Click);
            // 
            // ToolStripMenuItemClearCombine
            // 
            this.ToolStripMenuItemClearCombine.Name = "ToolStripMenuItemClearCombine";
            this.ToolStripMenuItemClearCombine.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.ToolStripMenuItemClearCombine.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemClearCombine.Text = "連結解除(&A)";
            this.ToolStripMenuItemClearCombine.Click += new System.EventHandler(this.ToolStripMenuItemClearCombine_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(203, 6);
            // 
            // ToolStripMenuItemOperate
            // 
            this.ToolStripMenuItemOperate.Name = "ToolStripMenuItemOperate";
            this.ToolStripMenuItemOperate.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.ToolStripMenuItemOperate.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemOperate.Text = "操作列設定(&E)";
            this.ToolStripMenuItemOperate.Click += new System.EventHandler(this.ToolStripMenuItemOperate_Click);
            // 
            // ToolStripMenuItemKeyTop
            // 
            this.ToolStripMenuItemKeyTop.Name = "ToolStripMenuItemKeyTop";
            this.ToolStripMenuItemKeyTop.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.ToolStripMenuItemKeyTop.Size = new System.Drawing.Size(206, 22);
            this.ToolStripMenuItemKeyTop.Text = "ｷｰﾄｯﾌﾟ設定(&K)";
            this.ToolStripMenuItemKeyTop.Click += new System.EventHandler(this.ToolStripMenuItemKeyTop_Click);
            // 
            // ToolStripMenuItemOpeNavi
            // 
            this.ToolStripMenuItemOpeNavi.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOpeRerunNormal,
            this.ToolStripMenuItemOpeRerunEdit});
            this.ToolStripMenuItemOpeNavi.Name = "ToolStripMenuItemOpeNavi";
            this.ToolStripMenuItemOpeNavi.Size = new System.Drawing.Size(68, 20);
            this.ToolStripMenuItemOpeNavi.Text = "ｵﾍﾟﾅﾋﾞ(&O)";
            // 
            // ToolStripMenuItemOpeRerunNormal
            // 
            this.ToolStripMenuItemOpeRerunNormal.Name = "ToolStripMenuItemOpeRerunNormal";
            this.ToolStripMenuItemOpeRerunNormal.Size = new System.Drawing.Size(342, 22);
            this.ToolStripMenuItemOpeRerunNormal.Text = "通常利用するｾｯﾄﾌｧｲﾙでｵﾍﾟﾚｰﾄﾅﾋﾞを(再)起動する(&P)";
            this.ToolStripMenuItemOpeRerunNormal.Click += new System.EventHandler(this.ToolStripMenuItemOpeRerunNormal_Click);
            // 
            // ToolStripMenuItemOpeRerunEdit
            // 
            this.ToolStripMenuItemOpeRerunEdit.Name = "ToolStripMenuItemOpeRerunEdit";
            this.ToolStripMenuItemOpeRerunEdit.Size = new System.Drawing.Size(342, 22);
            this.ToolStripMenuItemOpeRerunEdit.Text = "現在編集中のｾｯﾄﾌｧｲﾙでｵﾍﾟﾚｰﾄﾅﾋﾞを(再)起動する(&N)";
            this.ToolStripMenuItemOpeRerunEdit.Click += new System.EventHandler(this.ToolStripMenuItemOpeRerunEdit_Click);
            // 
            // ToolStripMenuItemWindow
            // 
            this.ToolStripMenuItemWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOpeSetup,
            this.toolStripSeparator11,
            this.ToolStripMenuItemOpeSetKb1,
            this.ToolStripMenuItemOpeSetKb2,
            this.ToolStripMenuItemOpeSetKb3,
            this.ToolStripMenuItemOpeSetKb4,
            this.ToolStripMenuItemOpeSetKb5,
            this.toolStripSeparator12,
            this.ToolStripMenuItemOpeSetSwKbdScan,
            this.ToolStripMenuItemOpeSetSwScrScan,
            this.toolStripSeparator13,
            this.ToolStripMenuItemAllClose});
            this.ToolStripMenuItemWindow.Name = "ToolStripMenuItemWindow";
            this.ToolStripMenuItemWindow.Size = new System.Drawing.Size(71, 20);
            this.ToolStripMenuItemWindow.Text = "ｳｨﾝﾄﾞｳ(&W)";
            this.ToolStripMenuItemWindow.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemWindow_DropDownOpening);
            // 
            // ToolStripMenuItemOpeSetup
            // 
            this.ToolStripMenuItemOpeSetup.Name = "ToolStripMenuItemOpeSetup";
            this.ToolStripMenuItemOpeSetup.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItemOpeSetup.Text = "ｵﾍﾟﾚｰﾄﾅﾋﾞ設定(&O)";
            this.ToolStripMenuItemOpeSetup.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetup_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(212, 6);
            // 
            // ToolStripMenuItemOpeSetKb1
            // 
            this.ToolStripMenuItemOpeSetKb1.Name = "ToolStripMenuItemOpeSetKb1";
            this.ToolStripMenuItemOpeSetKb1.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItemOpeSetKb1.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集１)(&1)";
            this.ToolStripMenuItemOpeSetKb1.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb1_Click);
            // 
            // ToolStripMenuItemOpeSetKb2
            // 
            this.ToolStripMenuItemOpeSetKb2.Name = "ToolStripMenuItemOpeSetKb2";
            this.ToolStripMenuItemOpeSetKb2.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItemOpeSetKb2.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集２)(&2)";
            this.ToolStripMenuItemOpeSetKb2.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb2_Click);
            // 
            // ToolStripMenuItemOpeSetKb3
            // 
            this.ToolStripMenuItemOpeSetKb3.Name = "ToolStripMenuItemOpeSetKb3";
            this.ToolStripMenuItemOpeSetKb3.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItemOpeSetKb3.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集３)(&3)";
            this.ToolStripMenuItemOpeSetKb3.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb3_Click);
            // 
            // ToolStripMenuItemOpeSetKb4
            // 
            this.ToolStripMenuItemOpeSetKb4.Name = "ToolStripMenuItemOpeSetKb4";
            this.ToolStripMenuItemOpeSetKb4.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItemOpeSetKb4.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集４)(&4)";
            this.ToolStripMenuItemOpeSetKb4.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb4_Click);
            //
            // ToolStripMenuItemOpeSetKb5
            // 
            this.ToolStripMenuItemOpeSetKb5.Name = "ToolStripMenuItemOpeSetKb5";
            this.ToolStripMenuItemOpeSetKb5.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItemOpeSetKb5.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集５)(&5)";
            this.ToolStripMenuItemOpeSetKb5.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb5_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(212, 6);
            // 
            // ToolStripMenuItemOpeSetSwKbdScan
            // 
            this.ToolStripMenuItemOpeSetSwKbdScan.Name = "ToolStripMenuItemOpeSetSwKbdScan";
            this.ToolStripMenuItemOpeSetSwKbdScan.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItemOpeSetSwKbdScan.Text = "(ｷｰﾎﾞｰﾄｽｷｬﾝｽｲｯﾁ編集)(&K)";
            this.ToolStripMenuItemOpeSetSwKbdScan.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetSwKbdScan_Click);
            // 
            // ToolStripMenuItemOpeSetSwScrScan
            // 
            this.ToolStripMenuItemOpeSetSwScrScan.Name = "ToolStripMenuItemOpeSetSwScrScan";
            this.ToolStripMenuItemOpeSetSwScrScan.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItemOpeSetSwScrScan.Text = "(画面ｽｷｬﾝｽｲｯﾁ)(&G)";
            this.ToolStripMenuItemOpeSetSwScrScan.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetSwScrScan_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(212, 6);
            // 
            // ToolStripMenuItemAllClose
            // 
            this.ToolStripMenuItemAllClose.Name = "ToolStripMenuItemAllClose";
            this.ToolStripMenuItemAllClose.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItemAllClose.Text = "すべて閉じる(&X)";
            this.ToolStripMenuItemAllClose.Click += new System.EventHandler(this.ToolStripMenuItemAllClose_Click);
            // 
            // ToolStripMenuItemTool
            // 
            this.ToolStripMenuItemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSetGroup,
            this.ToolStripMenuItemSetJumpPos,
            this.ToolStripMenuItemSetRelationWnd,
            this.ToolStripMenuItemSetKbSize,
            this.ToolStripMenuItemSetKbColor,
            this.toolStripSeparator14,
            this.ToolStripMenuItemAutoIme});
            this.ToolStripMenuItemTool.Name = "ToolStripMenuItemTool";
            this.ToolStripMenuItemTool.Size = new System.Drawing.Size(55, 20);
            this.ToolStripMenuItemTool.Text = "ﾂｰﾙ(&T)";
            // 
            // ToolStripMenuItemSetGroup
            // 
            this.ToolStripMenuItemSetGroup.Name = "ToolStripMenuItemSetGroup";
            this.ToolStripMenuItemSetGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.ToolStripMenuItemSetGroup.Size = new System.Drawing.Size(236, 22);
            this.ToolStripMenuItemSetGroup.Text = "ｸﾞﾙｰﾌﾟ設定(&G)";
            this.ToolStripMenuItemSetGroup.Click += new System.EventHandler(this.ToolStripMenuItemSetGroup_Click);
            // 
            // ToolStripMenuItemSetJumpPos
            // 
            this.ToolStripMenuItemSetJumpPos.Name = "ToolStripMenuItemSetJumpPos";
            this.ToolStripMenuItemSetJumpPos.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J)));
            this.ToolStripMenuItemSetJumpPos.Size = new System.Drawing.Size(236, 22);
            this.ToolStripMenuItemSetJumpPos.Text = "ｼﾞｬﾝﾌﾟ位置設定(&J)";
            this.ToolStripMenuItemSetJumpPos.Click += new System.EventHandler(this.ToolStripMenuItemSetJumpPos_Click);
            // 
            // ToolStripMenuItemSetRelationWnd
            // 
            this.ToolStripMenuItemSetRelationWnd.Name = "ToolStripMenuItemSetRelationWnd";
            this.ToolStripMenuItemSetRelationWnd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.ToolStripMenuItemSetRelationWnd.Size = new System.Drawing.Size(236, 22);
            this.ToolStripMenuItemSetRelationWnd.Text = "対応ｳｨﾝﾄﾞｳ設定(&W)";
            this.ToolStripMenuItemSetRelationWnd.Click += new System.EventHandler(this.ToolStripMenuItemSetRelationWnd_Click);
            // 
            // ToolStripMenuItemSetKbSize
            // 
            this.ToolStripMenuItemSetKbSize.Name = "ToolStripMenuItemSetKbSize";
            this.ToolStripMenuItemSetKbSize.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.ToolStripMenuItemSetKbSize.Size = new System.Drawing.Size(236, 22);
            this.ToolStripMenuItemSetKbSize.Text = "ｷｰﾎﾞｰﾄﾞｻｲｽﾞ設定(&S)";
            this.ToolStripMenuItemSetKbSize.Click += new System.EventHandler(this.ToolStripMenuItemSetKbSize_Click);
            // 
            // ToolStripMenuItemSetKbColor
            // 
            this.ToolStripMenuItemSetKbColor.Name = "ToolStripMenuItemSetKbColor";
            this.ToolStripMenuItemSetKbColor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.ToolStripMenuItemSetKbColor.Size = new System.Drawing.Size(236, 22);
            this.ToolStripMenuItemSetKbColor.Text = "配色＆ﾌｫﾝﾄ設定(&F)";
            this.ToolStripMenuItemSetKbColor.Click += new System.EventHandler(this.ToolStripMenuItemSetKbColor_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(233, 6);
            // 
            // ToolStripMenuItemAutoIme
            // 
            this.ToolStripMenuItemAutoIme.Name = "ToolStripMenuItemAutoIme";
            this.ToolStripMenuItemAutoIme.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.ToolStripMenuItemAutoIme.Size = new System.Drawing.Size(236, 22);
            this.ToolStripMenuItemAutoIme.Text = "自動的にIMEをONにする(&I)";
            this.ToolStripMenuItemAutoIme.Click += new System.EventHandler(this.ToolStripMenuItemAutoIme_Click);
            // 
            // splitContainerKbdSet
            // 
            this.splitContainerKbdSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerKbdSet.Location = new System.Drawing.Point(0, 24);
            this.splitContainerKbdSet.Name = "splitContainerKbdSet";
            // 
            // splitContainerKbdSet.Panel1
            // 
            this.splitContainerKbdSet.Panel1.AutoScroll = true;
            this.splitContainerKbdSet.Panel1.Controls.Add(this.panelMatrixBase);
            // 
            // splitContainerKbdSet.Panel2
            // 
            this.splitContainerKbdSet.Panel2.Controls.Add(this.panelTextBase);
            this.splitContainerKbdSet.Size = new System.Drawing.Size(792, 542);
            this.splitContainerKbdSet.SplitterDistance = 400;
            this.splitContainerKbdSet.SplitterWidth = 10;
            this.splitContainerKbdSet.TabIndex = 1;
            // 
            // panelMatrixBase
            // 
            this.panelMatrixBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMatrixBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMatrixBase.Location = new System.Drawing.Point(0, 0);
            this.panelMatrixBase.Name = "panelMatrixBase";
            this.panelMatrixBase.Size = new System.Drawing.Size(400, 542);
            this.panelMatrixBase.TabIndex = 0;
            this.panelMatrixBase.Resize += new System.EventHandler(this.panelMatrixBase_Resize);
            // 
            // panelTextBase
            // 
            this.panelTextBase.AutoScroll = true;
            this.panelTextBase.BackColor = System.Drawing.SystemColors.Window;
            this.panelTextBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTextBase.Controls.Add(this.labelKeyInfo);
            this.panelTextBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTextBase.Location = new System.Drawing.Point(0, 0);
            this.panelTextBase.Name = "panelTextBase";
            this.panelTextBase.Size = new System.Drawing.Size(382, 542);
            this.panelTextBase.TabIndex = 0;
            // 
            // labelKeyInfo
            // 
            this.labelKeyInfo.AutoSize = true;
            this.labelKeyInfo.BackColor = System.Drawing.SystemColors.Window;
            this.labelKeyInfo.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelKeyInfo.Location = new System.Drawing.Point(0, 0);
            this.labelKeyInfo.MinimumSize = new System.Drawing.Size(100, 100);
            this.labelKeyInfo.Name = "labelKeyInfo";
            this.labelKeyInfo.Size = new System.Drawing.Size(100, 100);
            this.labelKeyInfo.TabIndex = 0;
            this.labelKeyInfo.Text = "label1";
            // 
            // contextMenuStripKbd
            // 
            this.contextMenuStripKbd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CToolStripMenuItemCut,
            this.CToolStripMenuItemCopy,
            this.CToolStripMenuItemPaste,
            this.CToolStripMenuItemClear,
            this.toolStripSeparator1,
            this.CToolStripMenuItemRowInsert,
            this.CToolStripMenuItemRowDelete,
            this.CToolStripMenuItemRowSpace,
            this.toolStripSeparator2,
            this.CToolStripMenuItemSetCombine,
            this.CToolStripMenuItemClearCombine,
            this.toolStripSeparator6,
            this.CToolStripMenuItemOperate,
            this.CToolStripMenuItemKeyTop});
            this.contextMenuStripKbd.Name = "contextMenuStripKbd";
            this.contextMenuStripKbd.Size = new System.Drawing.Size(153, 264);
            this.contextMenuStripKbd.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripKbd_Opening);
            // 
            // CToolStripMenuItemCut
            // 
            this.CToolStripMenuItemCut.Name = "CToolStripMenuItemCut";
            this.CToolStripMenuItemCut.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemCut.Text = "切り取り(&T)";
            this.CToolStripMenuItemCut.Click += new System.EventHandler(this.CToolStripMenuItemCut_Click);
            // 
            // CToolStripMenuItemCopy
            // 
            this.CToolStripMenuItemCopy.Name = "CToolStripMenuItemCopy";
            this.CToolStripMenuItemCopy.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemCopy.Text = "ｺﾋﾟｰ(&C)";
            this.CToolStripMenuItemCopy.Click += new System.EventHandler(this.CToolStripMenuItemCopy_Click);
            // 
            // CToolStripMenuItemPaste
            // 
            this.CToolStripMenuItemPaste.Name = "CToolStripMenuItemPaste";
            this.CToolStripMenuItemPaste.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemPaste.Text = "貼り付け(&P)";
            this.CToolStripMenuItemPaste.Click += new System.EventHandler(this.CToolStripMenuItemPaste_Click);
            // 
            // CToolStripMenuItemClear
            // 
            this.CToolStripMenuItemClear.Name = "CToolStripMenuItemClear";
            this.CToolStripMenuItemClear.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemClear.Text = "ｸﾘｱ(&D)";
            this.CToolStripMenuItemClear.Click += new System.EventHandler(this.CToolStripMenuItemClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // CToolStripMenuItemRowInsert
            // 
            this.CToolStripMenuItemRowInsert.Name = "CToolStripMenuItemRowInsert";
            this.CToolStripMenuItemRowInsert.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemRowInsert.Text = "行[列]挿入(&I)";
            this.CToolStripMenuItemRowInsert.Click += new System.EventHandler(this.CToolStripMenuItemRowInsert_Click);
            // 
            // CToolStripMenuItemRowDelete
            // 
            this.CToolStripMenuItemRowDelete.Name = "CToolStripMenuItemRowDelete";
            this.CToolStripMenuItemRowDelete.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemRowDelete.Text = "行[列]削除(&O)";
            this.CToolStripMenuItemRowDelete.Click += new System.EventHandler(this.CToolStripMenuItemRowDelete_Click);
            // 
            // CToolStripMenuItemRowSpace
            // 
            this.CToolStripMenuItemRowSpace.Name = "CToolStripMenuItemRowSpace";
            this.CToolStripMenuItemRowSpace.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemRowSpace.Text = "行[列]の間隔(&H)";
            this.CToolStripMenuItemRowSpace.Click += new System.EventHandler(this.CToolStripMenuItemRowSpace_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // CToolStripMenuItemSetCombine
            // 
            this.CToolStripMenuItemSetCombine.Name = "CToolStripMenuItemSetCombine";
            this.CToolStripMenuItemSetCombine.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemSetCombine.Text = "連結設定(W)";
            this.CToolStripMenuItemSetCombine.Click += new System.EventHandler(this.CToolStripMenuItemSetCombine_Click);
            // 
            // CToolStripMenuItemClearCombine
            // 
            this.CToolStripMenuItemClearCombine.Name = "CToolStripMenuItemClearCombine";
            this.CToolStripMenuItemClearCombine.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemClearCombine.Text = "連結解除(A)";
            this.CToolStripMenuItemClearCombine.Click += new System.EventHandler(this.CToolStripMenuItemClearCombine_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(149, 6);
            // 
            // CToolStripMenuItemOperate
            // 
            this.CToolStripMenuItemOperate.Name = "CToolStripMenuItemOperate";
            this.CToolStripMenuItemOperate.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemOperate.Text = "操作列設定(E)";
            this.CToolStripMenuItemOperate.Click += new System.EventHandler(this.CToolStripMenuItemOperate_Click);
            // 
            // CToolStripMenuItemKeyTop
            // 
            this.CToolStripMenuItemKeyTop.Name = "CToolStripMenuItemKeyTop";
            this.CToolStripMenuItemKeyTop.Size = new System.Drawing.Size(152, 22);
            this.CToolStripMenuItemKeyTop.Text = "ｷｰﾄｯﾌﾟ設定(&K)";
            this.CToolStripMenuItemKeyTop.Click += new System.EventHandler(this.CToolStripMenuItemKeyTop_Click);
            // 
            // FormSetKbMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.splitContainerKbdSet);
            this.Controls.Add(this.menuStripKbd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripKbd;
            this.Name = "FormSetKbMain";
            this.Text = "かな - ｷｰﾎﾞｰﾄﾞ編集";
            this.Activated += new System.EventHandler(this.FormSetKbMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetKbMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSetKbMain_KeyDown);
            this.Load += new System.EventHandler(this.FormSetKbMain_Load);
            this.menuStripKbd.ResumeLayout(false);
            this.menuStripKbd.PerformLayout();
            this.splitContainerKbdSet.Panel1.ResumeLayout(false);
            this.splitContainerKbdSet.Panel2.ResumeLayout(false);
            this.splitContainerKbdSet.ResumeLayout(false);
            this.panelTextBase.ResumeLayout(false);
            this.panelTextBase.PerformLayout();
            this.contextMenuStripKbd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// フォーム処理
        /// </summary>
        #region [フォーム処理]
        FormOperate m_OperateForm;
        /// <summary>
        /// Reused for every key-top session, like m_OperateForm. Both are subscribed once in Load.
        /// </summary>
        FormKeyTop m_KeyTopForm;
        /// <summary>
        /// Set to true only in the MSG_SET_CLOSE_SELF handling, right before Close. It tells
        /// FormClosing to skip its save prompt and geometry save, since both already ran.
        /// </summary>
        private bool m_bClose;
        /// <summary>
        /// Null until the first layout is shown. MatrixReconstruct replaces it with a new instance
        /// each time, so a reference kept elsewhere points at a disposed matrix after a rebuild.
        /// </summary>
        private KeyMatrix m_KeyMatrix;
        /// <summary>
        /// 1-based position of the key edited in the operation or key-top dialogs.
        /// </summary>
        private Point m_pntCurr;
        /// <summary>
        /// Snapshot of s_ssiBase taken when an operation or key-top session starts. Cancel copies
        /// it back, OK turns it into the undo point, and the dialogs' change lists compare against
        /// it. It is allocated once in Load.
        /// </summary>
        private SetKbdInfo m_CopyKbdInfo;
        /// <summary>
        /// When true, Undo first lists the keys it will revert if there is more than one.
        /// </summary>
        private bool m_UndoConfirm;
        /// <summary>
        /// Assigned in CommandSetGroup and kept afterwards. Activated, WndProc and
        /// UpdateKbdColorInfo reach the group form through it while this window is hidden.
        /// </summary>
        private FormSetGroup m_GrpForm;
        /// <summary>
        /// Reported to the setup window by MSG_SET_GET_SAVESTATE. It goes from NONE to EXEC while
        /// the save prompt runs, then to COMPLETE, which returns to NONE after one report.
        /// </summary>
        private _SaveState m_SaveState;
        /// <summary>
        /// Becomes CANCEL when a close request is refused, and is cleared to NONE once
        /// MSG_SET_GET_CLOSESTATE has reported it.
        /// </summary>
        private _CloseState m_CloseState;

        /// <summary>
        /// Picks the starting layout. With no current file name, FormNewSelect offers a standard
        /// keyboard template, a file from the created list, or a blank grid of chosen size.
        /// Otherwise the named file is opened from the set's KeyBoard folder. Dialog events are
        /// then hooked, the session snapshot allocated, menus refreshed and geometry restored. An
        /// exception anywhere is logged and the form stays up.
        /// </summary>
        private void FormSetKbMain_Load(object sender, EventArgs e)
        {
            try
            {
                string strKbdFilePath;
                // Empty unless a branch below sets a title. The blank-grid branch sets 無題.
                string strTitlePath = string.Empty;
                // キーボードファイル履歴からキー配置情報を構築する
                if (Program.s_CurrKbdFile.Equals(""))
                {
                    // An empty path selects the blank-grid route at the end of this branch, and
                    // any other path is loaded from disk.
                    strKbdFilePath = "";
                    // A 1 by 1 grid is what NewSetKbdInfo gets whenever the dialog does not supply
                    // a size.
                    int iRows = 1;
                    int iCols = 1;
                    // "新規作成"(無題のキー配置情報)
                    using(FormNewSelect fns = new FormNewSelect())
                    {
                        DialogResult dr = fns.ShowDialog();
                        if (dr != DialogResult.OK)
                        {
                            fns.Dispose();
                            Close();
                        }
                        else
                        {
                            // A standard keyboard is loaded as a template. The current file stays
                            // empty, so the first save asks for a name.
                            if (fns.StdKbdPath.Length > 0)
                            {
                                strKbdFilePath = fns.StdKbdPath;
                                strTitlePath = "無題";
                            }
                            else if (fns.RefKbdPath.Length > 0)
                            {
                                // 「作成済み一覧から選択」したキー配置情報のパスとタイトルのパスを作る。
                                // 「作成済み一覧から新規作成」はキー保存が伴うが、「作成済み一覧から選択」は保存を伴わないので先んじて
                                strKbdFilePath = fns.RefKbdPath;
                                // The title is the bare name: a chosen file abc plus any extension
                                // gives the title abc.
                                strTitlePath = System.IO.Path.GetFileNameWithoutExtension(strKbdFilePath);
                                // Only the file name is stored as the current file. The load below
                                // still reads from the full chosen path.
                                Program.s_CurrKbdFile = System.IO.Path.GetFileName(strKbdFilePath);
                                // Sent before loading. SendMsgFileChange builds its title from
                                // s_CurrKbdFile, which was set on the line above.
                                SendMsgFileChange(OpeLib.ComMsg.MSG_SET_SAVE_NEW);
                            }
                            else
                            {
                                strKbdFilePath = "";
                                // Rows come from YSize and columns from XSize. NewSetKbdInfo takes
                                // rows first.
                                iRows = fns.YSize;
                                iCols = fns.XSize;
                                strTitlePath = "無題";
                            }
                            fns.Dispose();
                        }
                    }
                    // Every branch that wants a blank grid leaves the path empty. A template or
                    // chosen file goes through LoadSetKbdInfo instead.
                    if (strKbdFilePath.Equals(""))
                    {
                        NewSetKbdInfo(iRows, iCols, strTitlePath);
                    }
                    else
                    {
                        LoadSetKbdInfo(strKbdFilePath, strTitlePath);
                    }
                }
                else
                {
                    // The current file holds only a file name. It is resolved under the set's
                    // KeyBoard folder.
                    strKbdFilePath = Program.s_SetRootPath + @"\KeyBoard\" + Program.s_CurrKbdFile;
                    // For a current file abc plus an extension the window title becomes abc -
                    // ｷｰﾎﾞｰﾄﾞ編集.
                    strTitlePath = System.IO.Path.GetFileNameWithoutExtension(Program.s_CurrKbdFile);
                    LoadSetKbdInfo(strKbdFilePath, strTitlePath);
                }
                // Hooked here rather than in the constructor, so the handlers run only after a
                // layout exists.
                m_OperateForm.ChangeApplication += new FormOperate.EvChangeApplication(m_OperateForm_ChangeApplication);
                m_OperateForm.KeyMoveRequest += new FormOperate.EvKeyMoveRequest(m_OperateForm_KeyMoveRequest);
                m_OperateForm.ChangeKeyList += new FormOperate.EvChangeKeyList(m_OperateForm_ChangeKeyList);
                // The key-top dialog gets the same three hooks as the operation dialog. Both write
                // into s_ssiBase at m_pntCurr.
                m_KeyTopForm.ChangeApplication += new FormKeyTop.EvChangeApplication(m_KeyTopForm_ChangeApplication);
                m_KeyTopForm.KeyMoveRequest += new FormKeyTop.EvKeyMoveRequest(m_KeyTopForm_KeyMoveRequest);
                m_KeyTopForm.ChangeKeyList += new FormKeyTop.EvChangeKeyList(m_KeyTopForm_ChangeKeyList);
                // 新規キーボード情報生成
                ComApi.AllocSetKbdInfo(ref m_CopyKbdInfo);

                // Runs after the matrix exists, since most items ask m_KeyMatrix whether they
                // apply.
                SetEnableMenuItem();
                // The IME item reflects the global flag as it stood when this window opened.
                ToolStripMenuItemAutoIme.Checked = Program.s_bImeControl;
                // Restored last, after the matrix exists, so the resize it causes reaches the
                // matrix.
                LoadEnvironment(Program.s_SetName);
            }
            catch (Exception ex)
            {
                // Startup failures are only logged. The window still opens with whatever was built
                // before the exception.
                ComApi.OutputEventLog(ex);
            }
        }
        private void FormSetKbMain_Activated(object sender, EventArgs e)
        {
            // While the group form is open this window is hidden. Activating it, for example from
            // the setup window, brings the group form forward instead.
            if(this.Visible == false && m_GrpForm != null)
            {
                m_GrpForm.Activate();
            }
        }
        private void FormSetKbMain_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview routes these keys here before the focused control, so navigation always
            // moves the matrix cursor. Handled stops the control from acting on them as well.
            switch (e.KeyCode)
            {
                // End and Home share the arrow keys' path to the matrix, which moves its own
                // cursor.
                case Keys.End:
                case Keys.Home:
                case Keys.Left:     // <----
                case Keys.Up:       //   ↑
                case Keys.Right:    // ---->  
                case Keys.Down:     //   ↓
                    m_KeyMatrix.KeyDownProc(e);
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }
        private void panelMatrixBase_Resize(object sender, EventArgs e)
        {
            // The panel can resize before the first matrix is built.
            if(m_KeyMatrix != null)
            {
                // The client rectangle excludes the panel's 3D border, so the matrix receives the
                // usable inner size.
                m_KeyMatrix.ChangeParentSize(panelMatrixBase.ClientRectangle.Width, panelMatrixBase.ClientRectangle.Height);
            }
        }
        /// <summary>
        /// Shows the shared context menu at the point the matrix reports, taken relative to
        /// panelMatrixBase. The Opening event refreshes item states first.
        /// </summary>
        private void m_KeyMatrix_MenuPopup(object sender, MouseEventArgs e)
        {
            // メニュー表示
            contextMenuStripKbd.Show(panelMatrixBase, e.X, e.Y);
        }
        /// <summary>
        /// Each selection change refreshes menu availability and the key details panel.
        /// </summary>
        private void m_KeyMatrix_ChangeSelectRange(object sender, KeyMatrix.SelectInfo stSelectInfo)
        {
            SetEnableMenuItem();
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        /// <summary>
        /// Rereads the three history names from the registry every time the menu opens, so the
        /// items match the latest stored history for this set.
        /// </summary>
        private void ToolStripMenuItemFile_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Always three entries. Entries left unread by a failed registry read stay null,
                // which IsNullOrEmpty treats like an empty slot.
                string[] saKbName = RegistReadFileNames(Program.s_SetName);
                // Empty history slots are disabled and show a placeholder.
                if (string.IsNullOrEmpty(saKbName[0]))
                {
                    this.ToolStripMenuItemHistoryKbFile1.Enabled = false;
                    this.ToolStripMenuItemHistoryKbFile1.Text = "(履歴1)";
                }
                else
                {
                    this.ToolStripMenuItemHistoryKbFile1.Enabled = true;
                    // The menu text is the stored file name plus an access key. A stored abc.ext
                    // shows as abc.ext(&1), with 1 as the mnemonic.
                    this.ToolStripMenuItemHistoryKbFile1.Text = saKbName[0] + "(&1)";
                }
                if (string.IsNullOrEmpty(saKbName[1]))
                {
                    this.ToolStripMenuItemHistoryKbFile2.Enabled = false;
                    this.ToolStripMenuItemHistoryKbFile2.Text = "(履歴2)";
                }
                else
                {
                    this.ToolStripMenuItemHistoryKbFile2.Enabled = true;
                    this.ToolStripMenuItemHistoryKbFile2.Text = saKbName[1] + "(&2)";
                }
                if (string.IsNullOrEmpty(saKbName[2]))
                {
                    this.ToolStripMenuItemHistoryKbFile3.Enabled = false;
                    this.ToolStripMenuItemHistoryKbFile3.Text = "(履歴3)";
                }
                else
                {
                    this.ToolStripMenuItemHistoryKbFile3.Enabled = true;
                    this.ToolStripMenuItemHistoryKbFile3.Text = saKbName[2] + "(&3)";
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        private void ToolStripMenuItemWindow_DropDownOpening(object sender, EventArgs e)
        {
            // A slot without a window handle has no editor open. The slot that belongs to this
            // editor is disabled, since switching to itself does nothing.
            if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD1].hWnd == IntPtr.Zero)
            {
                this.ToolStripMenuItemOpeSetKb1.Enabled = false;
                this.ToolStripMenuItemOpeSetKb1.Text = "(ｷｰﾎﾞｰﾄﾞ編集1)";
            }
            else
            {
                // This editor's own slot is known from Program.s_WndMenuItemType, the same value
                // sent to the setup window in the constructor.
                if (Program.s_WndMenuItemType == _WndMenuItemType.KBD1)
                {
                    this.ToolStripMenuItemOpeSetKb1.Enabled = false;
                }
                else
                {
                    this.ToolStripMenuItemOpeSetKb1.Enabled = true;
                }
                // Titles come from the menu info the setup window last pushed with WM_COPYDATA, so
                // they show what the other editors reported.
                this.ToolStripMenuItemOpeSetKb1.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD1].strTitle + "(&1)";
            }
            if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD2].hWnd == IntPtr.Zero)
            {
                this.ToolStripMenuItemOpeSetKb2.Enabled = false;
                this.ToolStripMenuItemOpeSetKb2.Text = "(ｷｰﾎﾞｰﾄﾞ編集2)";
            }
            else
            {
                if (Program.s_WndMenuItemType == _WndMenuItemType.KBD2)
                {
                    this.ToolStripMenuItemOpeSetKb2.Enabled = false;
                }
                else
                {
                    this.ToolStripMenuItemOpeSetKb2.Enabled = true;
                }
                this.ToolStripMenuItemOpeSetKb2.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD2].strTitle + "(&2)";
            }
            if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD3].hWnd == IntPtr.Zero)
            {
                this.ToolStripMenuItemOpeSetKb3.Enabled = false;
                this.ToolStripMenuItemOpeSetKb3.Text = "(ｷｰﾎﾞｰﾄﾞ編集3)";
            }
            else
            {
                if (Program.s_WndMenuItemType == _WndMenuItemType.KBD3)
                {
                    this.ToolStripMenuItemOpeSetKb3.Enabled = false;
                }
                else
                {
                    this.ToolStripMenuItemOpeSetKb3.Enabled = true;
                }
                this.ToolStripMenuItemOpeSetKb3.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD3].strTitle + "(&3)";
            }
            if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD4].hWnd == IntPtr.Zero)
            {
                this.ToolStripMenuItemOpeSetKb4.Enabled = false;
                this.ToolStripMenuItemOpeSetKb4.Text = "(ｷｰﾎﾞｰﾄﾞ編集4)";
            }
            else
            {
                if (Program.s_WndMenuItemType == _WndMenuItemType.KBD4)
                {
                    this.ToolStripMenuItemOpeSetKb4.Enabled = false;
                }
                else
                {
                    this.ToolStripMenuItemOpeSetKb4.Enabled = true;
                }
                this.ToolStripMenuItemOpeSetKb4.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD4].strTitle + "(&4)";
            }
            if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD5].hWnd == IntPtr.Zero)
            {
                this.ToolStripMenuItemOpeSetKb5.Enabled = false;
                this.ToolStripMenuItemOpeSetKb5.Text = "(ｷｰﾎﾞｰﾄﾞ編集5)";
            }
            else
            {
                if (Program.s_WndMenuItemType == _WndMenuItemType.KBD5)
                {
                    this.ToolStripMenuItemOpeSetKb5.Enabled = false;
                }
                else
                {
                    this.ToolStripMenuItemOpeSetKb5.Enabled = true;
                }
                this.ToolStripMenuItemOpeSetKb5.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD5].strTitle + "(&5)";
            }
            // The scan editors are never this window, so an open one is always enabled.
            if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBDSCAN].hWnd == IntPtr.Zero)
            {
                this.ToolStripMenuItemOpeSetSwKbdScan.Enabled = false;
                this.ToolStripMenuItemOpeSetSwKbdScan.Text = "(ｷｰﾎﾞｰﾄﾞｽｷｬﾝ)";
            }
            else
            {
                this.ToolStripMenuItemOpeSetSwKbdScan.Enabled = true;
                this.ToolStripMenuItemOpeSetSwKbdScan.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBDSCAN].strTitle + "(&K)";
            }
            if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.SCRSCAN].hWnd == IntPtr.Zero)
            {
                this.ToolStripMenuItemOpeSetSwScrScan.Enabled = false;
                this.ToolStripMenuItemOpeSetSwScrScan.Text = "(画面ｽｷｬﾝ)";
            }
            else
            {
                this.ToolStripMenuItemOpeSetSwScrScan.Enabled = true;
                this.ToolStripMenuItemOpeSetSwScrScan.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.SCRSCAN].strTitle + "(&G)";
            }
        }
        /// <summary>
        /// Refreshed on opening because most Edit items depend on the current selection and undo
        /// state.
        /// </summary>
        private void ToolStripMenuItemEdit_DropDownOpening(object sender, EventArgs e)
        {
            SetEnableMenuItem();
        }
        /// <summary>
        /// The context menu is refreshed the same way before it appears, so both menus agree at the
        /// moment they are shown.
        /// </summary>
        private void contextMenuStripKbd_Opening(object sender, CancelEventArgs e)
        {
            SetEnableMenuItem();
        }
        /// <summary>
        /// Keeps the Edit menu and the context menu in step: each main item gets the KeyMatrix
        /// answer and its context twin copies it. It is called after nearly every change to the
        /// selection or the layout.
        /// </summary>
        private void SetEnableMenuItem()
        {
            try
            {
                // Undo and Reset have no context-menu twins and are set from the layout copies
                // alone, not from the matrix.
                this.ToolStripMenuItemUndo.Enabled = CheckUndoEnable();
                // Reloading is offered only for a named file with unsaved edits.
                this.ToolStripMenuItemReset.Enabled   = !Program.s_CurrKbdFile.Equals("") && CheckUpdated();

                // CToolStripMenu表示前にフォーカス座標が確定しているため、メニュー表示前に有効無効設定
                this.ToolStripMenuItemCut.Enabled = m_KeyMatrix.IsCutAndCopyEnable();
                this.CToolStripMenuItemCut.Enabled = this.ToolStripMenuItemCut.Enabled;
                // Copy follows the same rule as cut. Both need a selection that can be copied.
                this.ToolStripMenuItemCopy.Enabled = this.ToolStripMenuItemCut.Enabled;
                this.CToolStripMenuItemCopy.Enabled = this.ToolStripMenuItemCut.Enabled;
                
                // For paste the context item is computed first and the main item copies it, the
                // reverse of the other pairs. Both still end up equal.
                this.CToolStripMenuItemPaste.Enabled   = m_KeyMatrix.IsPasteEnable();      
                this.ToolStripMenuItemPaste.Enabled = this.CToolStripMenuItemPaste.Enabled;
                
                // Clear is allowed whatever the selection, in both menus.
                this.ToolStripMenuItemClear.Enabled    = true;
                this.CToolStripMenuItemClear.Enabled = this.ToolStripMenuItemClear.Enabled;
                
                // Insert, delete and spacing each ask the matrix separately, so one can be offered
                // while another is not.
                this.ToolStripMenuItemRowInsert.Enabled = m_KeyMatrix.IsRowInsertEnable();
                this.CToolStripMenuItemRowInsert.Enabled = this.ToolStripMenuItemRowInsert.Enabled;
                
                this.ToolStripMenuItemRowDelete.Enabled = m_KeyMatrix.IsRowDeleteEnable();
                this.CToolStripMenuItemRowDelete.Enabled = this.ToolStripMenuItemRowDelete.Enabled;
                
                this.ToolStripMenuItemRowSpace.Enabled = m_KeyMatrix.IsRowSpaceEnable();
                this.CToolStripMenuItemRowSpace.Enabled = this.ToolStripMenuItemRowSpace.Enabled;
                
                // Swapping rows and columns is always available and has no context menu entry.
                this.ToolStripMenuItemChgRowCol.Enabled = true;

                this.ToolStripMenuItemSetCombine.Enabled = m_KeyMatrix.IsCombineEnable();
                this.CToolStripMenuItemSetCombine.Enabled = this.ToolStripMenuItemSetCombine.Enabled;
                
                this.ToolStripMenuItemClearCombine.Enabled = m_KeyMatrix.IsClearCombineEnable();
                this.CToolStripMenuItemClearCombine.Enabled = this.ToolStripMenuItemClearCombine.Enabled;

                // The operation and key-top items depend on the focused key, which is also where
                // CommandOperateAndKeyTop starts its session.
                this.ToolStripMenuItemOperate.Enabled = m_KeyMatrix.IsOperateEnable();
                this.CToolStripMenuItemOperate.Enabled = this.ToolStripMenuItemOperate.Enabled;

                this.ToolStripMenuItemKeyTop.Enabled = m_KeyMatrix.IsKeyTopEnable();
                this.CToolStripMenuItemKeyTop.Enabled = this.ToolStripMenuItemKeyTop.Enabled;

            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Undo is offered whenever the working layout differs from the last backup. There is a
        /// single level: Undo copies s_ssiBack over s_ssiBase.
        /// </summary>
        private bool CheckUndoEnable()
        {
            return !ComApi.CompSetKbdInfo(ref Program.s_ssiBase, ref Program.s_ssiBack);
        }
        /// <summary>
        /// Loads the working copy and the undo copy from the same file, so Undo starts disabled,
        /// and marks the result as unmodified. Update repaints the window before the wait cursor
        /// and the load.
        /// </summary>
        private void LoadSetKbdInfo(string strKbdFilePath, string strTitlePath)
        {
            // The new title and wait cursor are applied after the repaint, and the cursor returns
            // to default once the matrix is rebuilt.
            this.Update();
            this.Text = strTitlePath + " - ｷｰﾎﾞｰﾄﾞ編集";
            this.Cursor = Cursors.WaitCursor;
            // The working copy and the undo copy are each read from the file on their own, so Undo
            // starts disabled.
            ComApi.InitSetKbdInfo(ref Program.s_ssiBase, strKbdFilePath);
            ComApi.InitSetKbdInfo(ref Program.s_ssiBack, strKbdFilePath);
            // Moves this file name to the front of the set's history. This also happens when a
            // standard keyboard template is loaded.
            RegstFileName(Program.s_SetName, strKbdFilePath);
            // Makes s_ssiOrg match s_ssiBase, so Reset and the save prompts stay quiet until the
            // next edit.
            ResetUpdatedFlag();
            MatrixReconstruct();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Same start state as a loaded file: nothing to undo and nothing modified. The file name
        /// stays empty, so the first save asks for a name.
        /// </summary>
        private void NewSetKbdInfo(int iRows, int iCols, string strTitlePath)
        {
            this.Text = strTitlePath + " - ｷｰﾎﾞｰﾄﾞ編集";
            this.Cursor = Cursors.WaitCursor;
            // The working and undo copies get the same blank grid, so Undo starts disabled.
            InitNewSetKbdInfo(ref Program.s_ssiBase, iRows, iCols);
            InitNewSetKbdInfo(ref Program.s_ssiBack, iRows, iCols);
            ResetUpdatedFlag();
            MatrixReconstruct();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// The row and column counts must fit the fixed arrays in SetKbdInfo. Nothing here checks
        /// them.
        /// </summary>
        private void InitNewSetKbdInfo(ref OpeLib.SetKbdInfo ski, int iRows, int iCols)
        {
            // The overall keyboard size starts at the library defaults. Only the key counts come
            // from the caller.
            ski.iKbdSizeY = ComDefine.DEF_SIZE_KBD_Y;
            ski.iKbdSizeX = ComDefine.DEF_SIZE_KBD_X;
            // Throughout this form iKeyNumY counts rows and iKeyNumX columns.
            ski.iKeyNumY = iRows;
            ski.iKeyNumX = iCols;
            int i;
            for (i = 0; i < ski.iKeyNumY; i++)
            {
                // Only the first iRows row-spacing entries are zeroed. Later entries keep whatever
                // the struct already held.
                ski.isRowSpase[i] = 0;
            }
            for (i = 0; i < ski.iKeyNumX; i++)
            {
                ski.isColSpase[i] = 0;
            }
            // Every jump slot up to the library maximum is reset with the literal KbdScan and its
            // own index, not just a used count.
            for (i = 0; i < ComDefine.MAX_CNT_JUMP_POS_KBD; i++)
            {
                ComApi.InitPosInfo(ref ski.stsJumpPosInfo[i], "", "KbdScan", i);
            }
            for (int r = 0; r < ski.iKeyNumY; r++)
            {
                for (int c = 0; c < ski.iKeyNumX; c++)
                {
                    // Each key is initialised with its own 0-based row and column.
                    ComApi.InitKeyInfo(ref ski.stsKeyInfo[r, c], "", r, c);
                }
            }
            // A new layout has exactly one group, the root, with parent id -1. It owns every key
            // by index in row-major order: for 2 rows by 3 columns its child ids are 0 to 5.
            ski.iGrpNum = 1;
            for (i = 0; i < ski.iGrpNum; i++)
            {
                ComApi.InitGrpInfo(ref ski.stsGrpInfo[i], "", i);
            }
            // With zero related windows this loop does not run. Slots are filled when the
            // related-window dialog is confirmed.
            ski.iRelWndNum = 0;
            for (i = 0; i < ski.iRelWndNum; i++)
            {
                ComApi.InitRelWndInfo(ref ski.stsRelWndInfo[i], "", i);
            }
            ski.bFont = false;
            ski.bColor = false;
            ComApi.InitKbdColorInfo(ref ski.stKbdColorInfo, "");
            // The root group's name, child count and parent are set after the generic group
            // initialisation, so they override its defaults.
            ski.stsGrpInfo[0].strName = ROOT_GRP_NAME;
            ski.stsGrpInfo[0].iChildKeyNum = iRows * iCols;
            ski.stsGrpInfo[0].iParentGrpId = -1;
            for (int j = 0; j < ski.stsGrpInfo[0].iChildKeyNum; j++)
            {
                ski.stsGrpInfo[0].isChildKeyId[j] = j;
            }
        }
        /// <summary>
        /// The new matrix is built from s_ssiBase and shown before the old one is disposed, so the
        /// panel always holds one. m_KeyMatrix already points at the new matrix when
        /// SetEnableMenuItem queries it.
        /// </summary>
        private void MatrixReconstruct()
        {
            KeyMatrix oldkm = m_KeyMatrix;
            m_KeyMatrix = new KeyMatrix(ref Program.s_ssiBase);
            // Each new matrix needs its own subscriptions, because m_KeyMatrix is a fresh object
            // after every rebuild.
            m_KeyMatrix.MenuPopup += new System.Windows.Forms.MouseEventHandler(m_KeyMatrix_MenuPopup);
            m_KeyMatrix.ChangeSelectRange += new KeyMatrix.ChangeSelectEvent(m_KeyMatrix_ChangeSelectRange);
            m_KeyMatrix.Show(panelMatrixBase);
            if(oldkm != null)
            {
                oldkm.Dispose();
                oldkm = null;
            }
            // Menus are refreshed against the new matrix and its initial selection.
            SetEnableMenuItem();
        }
        /// <summary>
        /// Returns false only when the user cancels or the save fails. Answering No discards
        /// nothing in memory but lets the caller continue as if saved.
        /// </summary>
        private bool SaveCheck()
        {
            // Nothing is asked when the working layout equals s_ssiOrg.
            if (CheckUpdated())
            {
                DialogResult dr = MessageBox.Show("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙは編集されています。保存しますか？", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.YesNoCancel);
                if (dr == DialogResult.Cancel)
                {
                    return false;
                }
                else if (dr == DialogResult.Yes)
                {
                    // 上書き保存
                    bool bRet = CommandSave();
                    // For an unnamed layout CommandSave goes through Save As. Cancelling the name
                    // dialog there also returns false and shows this failure message.
                    if (!bRet)
                    {
                        MessageBox.Show("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙの保存に失敗しました。", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Used before export. The exported file is the one on disk, so unsaved edits must be
        /// written first, and answering No stops the export.
        /// </summary>
        private bool SaveCheck2()
        {
            // Unlike SaveCheck, only Yes and No are offered. Both a refusal and a failed save
            // return false.
            if (CheckUpdated())
            {
                DialogResult dr = MessageBox.Show("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙは一度保存する必要があります。保存しますか？", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.YesNo);
                if (dr == DialogResult.No)
                {
                    return false;
                }
                // 上書き保存
                bool bRet = CommandSave();
                if (!bRet)
                {
                    MessageBox.Show("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙの保存に失敗しました。", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Writes s_ssiBase to the set's KeyBoard folder, under the current name when strNewName is
        /// empty or under strNewName otherwise. Media files are copied into the set first. It
        /// returns false and logs on any exception, and refreshes s_ssiOrg only after a successful
        /// write.
        /// </summary>
        private bool SaveKbd(string strNewName)
        {
            try
            {
                string strKbdFilePath = "";
                // Paths in s_ssiBase are rewritten before the file is written, so the saved file
                // refers to copies inside the set's Image and Sound folders rather than to the
                // original locations.
                FileCopyBeforeSave(ref Program.s_ssiBase);
                if (strNewName.Equals("") && !Program.s_CurrKbdFile.Equals(""))
                {
                    // An empty strNewName overwrites the current file. A file that has never been
                    // named falls through to the else branch, so callers pass a name in that case.
                    strKbdFilePath = Program.s_SetRootPath + @"\KeyBoard\" + Program.s_CurrKbdFile;
                }
                else
                {
                    strKbdFilePath = Program.s_SetRootPath + @"\KeyBoard\" + strNewName;
                }
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Save As reaches this point only after AnalFilePath has already set
                    // s_CurrKbdFile to the new name.
                    ComApi.SaveSetKbdInfo(ref Program.s_ssiBase, strKbdFilePath, false);
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    ComApi.OutputEventLog(ex);
                    return false;
                }
                // The saved state becomes the new "unmodified" reference only when the write
                // succeeded. After a failure the layout still counts as edited.
                ResetUpdatedFlag();
                return true;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                return false;
            }
        }
        /// <summary>
        /// Copies externally referenced images and sounds into the set folders and rewrites each
        /// reference to the name inside the set. A path without a directory part is taken as
        /// already inside the set and left alone. Exceptions are logged and the save continues with
        /// whatever was rewritten so far.
        /// </summary>
        private void FileCopyBeforeSave(ref SetKbdInfo ski)
        {
            try
            {
                SubDirListInfo stSubDirList;
                // One SubDirListInfo is reused for every file. strFile is set before each lookup,
                // and strFileName and bCopy are read after it.
                stSubDirList = new SubDirListInfo();
                for (int iRow = 0; iRow < ski.iKeyNumY; iRow++)
                {
                    for (int iCol = 0; iCol < ski.iKeyNumX; iCol++)
                    {
                        // Conditions and copy sources are read through ki, while the new names are
                        // written to the array element.
                        KeyInfo ki = ski.stsKeyInfo[iRow, iCol];
                        // An image counts only when the key top is not text-only and a path is
                        // set.
                        if (ki.iKeyTopType != (int)_KeyTopViewType.STRONLY && !ki.strImgFilePath.Equals(""))
                        {
                            // GetDirectoryName returns an empty string for a bare name such as
                            // a.png, which marks a file already inside the set.
                            string strPath = System.IO.Path.GetDirectoryName(ki.strImgFilePath);
                            if (!strPath.Equals(System.String.Empty))
                            {
                                stSubDirList.strFile = ki.strImgFilePath;
                                // Looks the file up against the set's Image folder, filling
                                // strFileName with the name it gets there and bCopy with whether
                                // it was already copied.
                                bool bRet = ComApi.GetSubDirListInfo(Program.s_SetRootPath + @"\Image", ref stSubDirList);
                                //「作成済み一覧から」キーボードファイルを読み込んだ場合にファイル名重複エラーを抑制
                                if (bRet && !stSubDirList.bCopy) {
                                    // The reference is rewritten before the copy. The copy itself
                                    // reads the original path held in ki.
                                    ski.stsKeyInfo[iRow, iCol].strImgFilePath = stSubDirList.strFileName;
                                    // Overwrite is on, so a file with the same target name in the
                                    // Image folder is replaced.
                                    File.Copy(ki.strImgFilePath, Program.s_SetRootPath + @"\Image\" + stSubDirList.strFileName, true);
                                    // The entry is stored back with bCopy set. When a later lookup
                                    // returns it set, only the reference is rewritten and no copy
                                    // is made.
                                    stSubDirList.bCopy = true;
                                    ComApi.SetSubDirListInfo(Program.s_SetRootPath + @"\Image", ref stSubDirList);
                                    // RedrawKey takes 1-based row and column, hence the +1 on the
                                    // 0-based loop indices.
                                    m_KeyMatrix.RedrawKey(iRow + 1, iCol + 1, ref ski.stsKeyInfo[iRow, iCol]);
                                    labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
                                }
                                else
                                {
                                    // Reached when the lookup fails or the file was already
                                    // copied. Only the reference changes.
                                    ski.stsKeyInfo[iRow, iCol].strImgFilePath = stSubDirList.strFileName;
                                }
                            }
                        }
                        // Sound files are handled only when the key reads out a WAV file and a
                        // path is set.
                        if (ki.iReadType == (int)_KeyTopReadType.WAV && !ki.strWavFilePath.Equals(""))
                        {
                            string strPath = System.IO.Path.GetDirectoryName(ki.strWavFilePath);
                            if (!strPath.Equals(System.String.Empty))
                            {
                                stSubDirList.strFile = ki.strWavFilePath;
                                bool bRet = ComApi.GetSubDirListInfo(Program.s_SetRootPath + @"\Sound", ref stSubDirList);
                                //「作成済み一覧から」キーボードファイルを読み込んだ場合にファイル名重複エラーを抑制
                                if (bRet && !stSubDirList.bCopy) {
                                    ski.stsKeyInfo[iRow, iCol].strWavFilePath = stSubDirList.strFileName;
                                    File.Copy(ki.strWavFilePath, Program.s_SetRootPath + @"\Sound\" + stSubDirList.strFileName, true);
                                    stSubDirList.bCopy = true;
                                    ComApi.SetSubDirListInfo(Program.s_SetRootPath + @"\Sound", ref stSubDirList);
                                    m_KeyMatrix.RedrawKey(iRow + 1, iCol + 1, ref ski.stsKeyInfo[iRow, iCol]);
                                    labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
                                }
                                else
                                {
                                    ski.stsKeyInfo[iRow, iCol].strWavFilePath = stSubDirList.strFileName;
                                }
                            }
                        }
                        // Mixed events hold several entries. Any file entry among them gets the
                        // same copy-into-Sound rule.
                        if (ki.iEventType == (int)_OperationEventType.MIX && !ki.strEvent.Equals(""))
                        {
                            bool bEventUpdate = false;
                            string[] saDiv = ComApi.DivMixEvent(ki.strEvent);
                            for (int i = 0; i < saDiv.Length; i++)
                            {
                                // Only entries whose first two characters match the start of this
                                // format are treated as file entries. Each one's path is the text
                                // between its first pair of double quotes (saPath[1]).
                                string strSndFile = OpeLib.ComStrs.strsMixEventMngType[4];
                                strSndFile = strSndFile.Substring(0, 2);
                                if (saDiv[i].StartsWith(strSndFile, StringComparison.Ordinal))
                                {
                                    // Splitting on the double quote puts the quoted text at index
                                    // 1. For example, a"x\y.wav"b splits into a, x\y.wav and b.
                                    string[] saPath = saDiv[i].Split('"');
                                    string strPath = System.IO.Path.GetDirectoryName(saPath[1]);
                                    if (!strPath.Equals(System.String.Empty))
                                    {
                                        stSubDirList.strFile = saPath[1];
                                        bool bRet = ComApi.GetSubDirListInfo(Program.s_SetRootPath + @"\Sound", ref stSubDirList);
                                        //「作成済み一覧から」キーボードファイルを読み込んだ場合にファイル名重複エラーを抑制
                                        if (bRet && !stSubDirList.bCopy)
                                        {
                                            // The entry is rebuilt with the same format, carrying
                                            // only the file name inside the set.
                                            saDiv[i] = String.Format(OpeLib.ComStrs.strsMixEventMngType[4], stSubDirList.strFileName);
                                            bEventUpdate = true;
                                            // This copy reads stSubDirList.strFile, the original
                                            // quoted path set a few lines above.
                                            System.IO.File.Copy(stSubDirList.strFile, Program.s_SetRootPath + @"\Sound\" + stSubDirList.strFileName, true);
                                            stSubDirList.bCopy = true;
                                            ComApi.SetSubDirListInfo(Program.s_SetRootPath + @"\Sound", ref stSubDirList);
                                        }
                                        else
                                        {
                                            // Rebuilt the same way when no copy is needed, so the
                                            // entry still carries only the name inside the set.
                                            saDiv[i] = String.Format(OpeLib.ComStrs.strsMixEventMngType[4], stSubDirList.strFileName);
                                            bEventUpdate = true;
                                        }
                                    }
                                }
                            }
                            if (bEventUpdate)
                            {
                                // The split entries are joined back with commas. Empty entries are
                                // dropped, so no leading or doubled commas appear.
                                string strEvent = "";       // ",""999.WAV"",""999.WAV"",...."
                                // For example, entries A, an empty string and B join into A,B.
                                foreach (string v in saDiv)
                                {
                                    if (v != System.String.Empty)
                                    {
                                        if (strEvent != System.String.Empty)
                                        {
                                            strEvent += @",";
                                        }
                                        strEvent += v;
                                    }
                                }
                                ski.stsKeyInfo[iRow, iCol].strEvent = strEvent;
                                m_KeyMatrix.RedrawKey(iRow + 1, iCol + 1, ref ski.stsKeyInfo[iRow, iCol]);
                                labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
                            }
                        }
                        int iGrpNo;
                        // Group sound files go through the same copy-and-rename rule as key
                        // sounds.
                        for (iGrpNo = 0; iGrpNo < ski.iGrpNum; iGrpNo++)
                        {
                            // Only groups flagged as using a WAV file are considered.
                            if (ski.stsGrpInfo[iGrpNo].bWavFile)
                            {
                                string strPath = System.IO.Path.GetDirectoryName(ski.stsGrpInfo[iGrpNo].strWavFilePath);
                                if (!strPath.Equals(System.String.Empty))
                                {
                                    stSubDirList.strFile = ski.stsGrpInfo[iGrpNo].strWavFilePath;
                                    bool bRet = ComApi.GetSubDirListInfo(Program.s_SetRootPath + @"\Sound", ref stSubDirList);
                                    //「作成済み一覧から」キーボードファイルを読み込んだ場合にファイル名重複エラーを抑制
                                    if (bRet && !stSubDirList.bCopy) {
                                        ski.stsGrpInfo[iGrpNo].strWavFilePath = stSubDirList.strFileName;
                                        File.Copy(stSubDirList.strFile, Program.s_SetRootPath + @"\Sound\" + stSubDirList.strFileName, true);
                                        stSubDirList.bCopy = true;
                                        ComApi.SetSubDirListInfo(Program.s_SetRootPath + @"\Sound", ref stSubDirList);
                                    }
                                    else
                                    {
                                        ski.stsGrpInfo[iGrpNo].strWavFilePath = stSubDirList.strFileName;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// m_bClose is true only after WM_OPEKBD_MH_CLOSING_CHECK, which has already asked about
        /// saving and stored the layout, so this path is skipped there.
        /// </summary>
        private void FormSetKbMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any other close, such as the File menu, the title bar or the group form's close
            // request, prompts here and stores the window geometry.
            if (!m_bClose)
            {
                bool bRet = SaveCheck();
                if (!bRet)
                {
                    // Cancelling keeps the window open and skips the geometry save.
                    e.Cancel = true;
                    return;
                }
                SaveEnvironment(Program.s_SetName);
            }
        }
        /// <summary>
        /// Moves strFilePath's file name to the front of the three-entry history and shifts the
        /// others down. Only the file name is stored, without a folder. Example: with history
        /// [A,B,C], opening C gives [C,A,B], opening B gives [B,A,C], and opening D gives [D,A,B]
        /// with C dropped.
        /// </summary>
        private void RegstFileName(string strSetName, string strFilePath)
        {
            try
            {
                // For a path ending in \KeyBoard\abc.ext the stored name is abc.ext.
                string strName = System.IO.Path.GetFileName(strFilePath);
                string[] saName = RegistReadFileNames(strSetName);
                // Already first in the history, so nothing moves and the registry is not
                // rewritten.
                if (saName[0].Equals(strName))
                {
                    return;
                }
                // strTemp carries the entry being pushed down one slot on each pass.
                string strTemp = saName[0];
                saName[0] = strName;
                for (int i = 1; i < HISTRY_MAX_COUNT; i++)
                {
                    // A name found further down is replaced by the entry pushed down to it, and
                    // the shift stops there, so no name appears twice.
                    if (saName[i].Equals(strName))
                    {
                        saName[i] = strTemp;
                        break;
                    }
                    else
                    {
                        string strWork = saName[i];
                        saName[i] = strTemp;
                        strTemp = strWork;
                    }
                }
                // All three keys are rewritten, even when only one slot moved.
                RegistWriteFileNames(strSetName, saName);
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        private void RegistWriteFileNames(string strSetName, string[] strNames)
        {
            try
            {
                string strRegstKey;
                Microsoft.Win32.RegistryKey regstSubKey;
                // Each entry has its own key, History0 to History2, under the current user, with
                // the name in the value "string". The set name is part of the path, so each set
                // keeps its own history.
                strRegstKey = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_HISTRY;
                for (int i = 0; i < HISTRY_MAX_COUNT; i++)
                {
                    // CreateSubKey opens the key if it already exists, so rewriting replaces the
                    // value in place.
                    regstSubKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(strRegstKey + i.ToString());
                    regstSubKey.SetValue("string", strNames[i]);
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        private string[] RegistReadFileNames(string strSetName)
        {
            // Missing keys give empty strings. If an exception stops the loop, the entries not yet
            // read stay null.
            string[] saNames = new string[HISTRY_MAX_COUNT];
            Microsoft.Win32.RegistryKey regstSubKey;
            try
            {
                string strRegstKey = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_HISTRY;
                for (int i = 0; i < HISTRY_MAX_COUNT; i++)
                {
                    // OpenSubKey returns null for a missing key, so a history that was never
                    // written reads as three empty names.
                    regstSubKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strRegstKey + i.ToString());
                    if (regstSubKey == null)
                    {
                        saNames[i] = "";
                    }
                    else
                    {
                        // A key without a value named string also reads as empty.
                        saNames[i] = (string)regstSubKey.GetValue("string", "");
                    }
                }
                return saNames;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                return saNames;
            }
        }
        private void SaveEnvironment(string strSetName)
        {
            try
            {
                string strKeyLoc = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_LOC;
                // Window position, size and splitter distance are stored per set under the local
                // machine hive, not the current user like the history.
                Microsoft.Win32.RegistryKey regstSubKeyLoc = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(strKeyLoc);
                // Int values are stored as DWORDs, which the casts in LoadEnvironment read back.
                regstSubKeyLoc.SetValue("Left", this.Left);
                regstSubKeyLoc.SetValue("Top", this.Top);

                string strKeySize = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_SIZE;
                Microsoft.Win32.RegistryKey regstSubKeySize = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(strKeySize);
                // Width and Height are the form's outer size, not its client area.
                regstSubKeySize.SetValue("Width", this.Width);
                regstSubKeySize.SetValue("Height", this.Height);
                string strKeySplit = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_SPLIT;
                Microsoft.Win32.RegistryKey regstSubKeySplit = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(strKeySplit);
                regstSubKeySplit.SetValue("Value", splitContainerKbdSet.SplitterDistance);
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        private void LoadEnvironment(string strSetName)
        {
            try
            {
                string strKeyLoc = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_LOC;
                // Opened read-only. A set that has never stored geometry keeps the designer
                // defaults.
                Microsoft.Win32.RegistryKey regstSubKeyLoc = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyLoc);
                if(regstSubKeyLoc != null)
                {
                    int iRegstVal;
                    // -1 stands for "not stored". Any negative value is skipped, so a negative
                    // Left or Top is never restored. The cast requires the value to be stored as a
                    // DWORD.
                    iRegstVal = (int)regstSubKeyLoc.GetValue("Left", -1);
                    if(iRegstVal >= 0)
                    {
                        this.Left = iRegstVal;
                    }
                    iRegstVal = (int)regstSubKeyLoc.GetValue("Top", -1);
                    if (iRegstVal >= 0)
                    {
                        this.Top = iRegstVal;
                    }
                }

                string strKeySize = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_SIZE;
                Microsoft.Win32.RegistryKey regstSubKeySize = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeySize);
                if (regstSubKeySize != null)
                {
                    int iRegstVal;
                    iRegstVal = (int)regstSubKeySize.GetValue("Width", -1);
                    if (iRegstVal >= 0)
                    {
                        this.Width = iRegstVal;
                    }
                    iRegstVal = (int)regstSubKeySize.GetValue("Height", -1);
                    if (iRegstVal >= 0)
                    {
                        this.Height = iRegstVal;
                    }
                }

                string strKeySplit = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_SPLIT;
                Microsoft.Win32.RegistryKey regstSubKeySplit = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeySplit);
                if (regstSubKeySplit != null)
                {
                    int iRegstVal;
                    iRegstVal = (int)regstSubKeySplit.GetValue("Value", -1);
                    if (iRegstVal >= 0)
                    {
                        // Restored last, after the width and height, so the splitter distance
                        // applies to the final window size.
                        splitContainerKbdSet.SplitterDistance = iRegstVal;
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Edited means the working layout differs from s_ssiOrg, the state last loaded or saved.
        /// It does not mean a change since the last undo point.
        /// </summary>
        private bool CheckUpdated()
        {
            return !ComApi.CompSetKbdInfo(ref Program.s_ssiBase, ref Program.s_ssiOrg);
        }
        private void ResetUpdatedFlag()
        {
            // After this, CheckUpdated reports no edits until s_ssiBase changes again.
            ComApi.CopySetKbdInfo(ref Program.s_ssiBase, ref Program.s_ssiOrg);
        }
        // 設定キーボード情報をバックアップに保存する
        private void BackupKbdInfo(bool bConfirm)
        {
            // Makes the undo slot equal to the working layout, so Undo returns to this point.
            ComApi.CopySetKbdInfo(ref Program.s_ssiBase, ref Program.s_ssiBack);
            // True for cut, paste and clear and after an operation or key-top session. False for
            // structural commands and saves. Undo confirms only when it is true.
            m_UndoConfirm = bConfirm;
            SetEnableMenuItem();
        }

        #endregion

        /// <summary>
        /// キーボードファイル機能
        /// </summary>
        #region [キーボードファイル機能]
        private void ToolStripMenuItemMakeWizard_Click(object sender, EventArgs e)
        {
            CommandMakeWizard();
        }
        private void ToolStripMenuItemMakeStandardKb_Click(object sender, EventArgs e)
        {
            CommandMakeStandardKb();
        }
        private void ToolStripMenuItemOpenFile_Click(object sender, EventArgs e)
        {
            CommanOpenFile();
        }
        private void ToolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            CommandSave();
        }
        private void ToolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            CommandSaveAs();
        }
        private void ToolStripMenuItemImport_Click(object sender, EventArgs e)
        {
            CommandImport();
        }
        private void ToolStripMenuItemExport_Click(object sender, EventArgs e)
        {
            CommandExport();
        }
        private void ToolStripMenuItemHistoryKbFile1_Click(object sender, EventArgs e)
        {
            CommandHistoryKbFile(1);
        }
        private void ToolStripMenuItemHistoryKbFile2_Click(object sender, EventArgs e)
        {
            CommandHistoryKbFile(2);
        }
        private void ToolStripMenuItemHistoryKbFile3_Click(object sender, EventArgs e)
        {
            CommandHistoryKbFile(3);
        }
        private void ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Close goes through FormClosing, which asks about unsaved edits.
            Close();
        }
        // 新規作成
        // キーボードファイル選択
        private void CommandMakeWizard()
        {
            try
            {
                // Unsaved edits are handled first. Cancelling the prompt or a failed save stops
                // the command before any dialog opens.
                bool bRet = SaveCheck();
                if (!bRet)
                {
                    return;
                }
                FormMakeNewKb fmnk = new FormMakeNewKb();
                DialogResult dr = fmnk.ShowDialog();
                if (dr != DialogResult.OK)
                {
                    return;
                }
                // 通常キーサイズ変更
                int iXSize = fmnk.XSize;
                int iYSize = fmnk.YSize;
                fmnk.Dispose();
                // Clearing the current name makes the next save ask for a name and the setup
                // window show 無題.
                Program.s_CurrKbdFile = "";
                // The wizard returns columns as XSize and rows as YSize. NewSetKbdInfo takes rows
                // first.
                NewSetKbdInfo(iYSize, iXSize, "無題");
                // Tells the setup window this editor now shows a different layout, with the title
                // derived from the empty name.
                SendMsgFileChange(OpeLib.ComMsg.MSG_SET_CHG_EDIT);
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // 標準キーボード選択
        private void CommandMakeStandardKb()
        {
            try
            {
                bool bRet = SaveCheck();
                if (!bRet)
                {
                    return;
                }
                FormMakeStandardKb fmsk = new FormMakeStandardKb();
                DialogResult dr = fmsk.ShowDialog();
                if (dr != DialogResult.OK)
                {
                    return;
                }
                string strPath = fmsk.StdKbdPath;
                this.DialogResult = DialogResult.OK;
                fmsk.Dispose();
                // The template is loaded like a file but with no current name, so Save never
                // overwrites it and goes through Save As.
                Program.s_CurrKbdFile = "";
                // LoadSetKbdInfo still moves the template's file name to the front of the history.
                LoadSetKbdInfo(strPath, "無題");
                SendMsgFileChange(OpeLib.ComMsg.MSG_SET_CHG_EDIT);
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // ファイルを開く
        private void CommanOpenFile()
        {
            try
            {
                string strFileName, strTitleName;
                bool bRet = SaveCheck();
                if (!bRet)
                {
                    return;
                }
                // Opens in the set's KeyBoard folder and accepts only existing files with the
                // keyboard extension.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.InitialDirectory = Program.s_SetRootPath + @"\KeyBoard\";
                ofd.FileName = "";
                // The filter is the extension without its dot, then the pattern. For an extension
                // .abc it reads abcファイル(*.abc)|*.abc.
                ofd.Filter = OpeLib.ComDefine.EXT_OPESETKB.Substring(1) + "ファイル(*" + OpeLib.ComDefine.EXT_OPESETKB + ")|*" + OpeLib.ComDefine.EXT_OPESETKB;
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                strFileName = ofd.FileName;
                ofd.Dispose();
                string strSaveRootPath = Program.s_SetRootPath;
                string strSaveCurrKbdFile = Program.s_CurrKbdFile;
                string strSaveSetName = Program.s_SetName;
                // AnalFilePath overwrites the set root, set name and current file from the chosen
                // path. They are saved first so a rejected path, or a file from another set,
                // leaves the editor on its current set.
                bRet = Program.AnalFilePath(strFileName);
                // A path that parses but yields no file name is rejected the same way as one that
                // fails to parse.
                if (!bRet || Program.s_CurrKbdFile.Equals(""))
                {
                    MessageBox.Show("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙのﾊﾟｽが不正です。", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
                    Program.s_SetRootPath = strSaveRootPath;
                    Program.s_CurrKbdFile = strSaveCurrKbdFile;
                    Program.s_SetName = strSaveSetName;
                    return;
                }
                // Set roots are compared case-insensitively, as Windows paths are.
                if (string.Compare(Program.s_SetRootPath, strSaveRootPath, true) != 0)
                {
                    MessageBox.Show("現在のｾｯﾄ以外のｷｰﾎﾞｰﾄﾞﾌｧｲﾙは編集できません。", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
                    Program.s_SetRootPath = strSaveRootPath;
                    Program.s_CurrKbdFile = strSaveCurrKbdFile;
                    Program.s_SetName = strSaveSetName;
                    return;
                }
                strTitleName = System.IO.Path.GetFileNameWithoutExtension(Program.s_CurrKbdFile);
                // Loads from the full chosen path, while s_CurrKbdFile now holds only its file
                // name within the same set.
                LoadSetKbdInfo(strFileName, strTitleName);
                SendMsgFileChange(OpeLib.ComMsg.MSG_SET_CHG_EDIT);
                SetEnableMenuItem();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // 上書き保存
        private bool CommandSave()
        {
            try
            {
                bool bRet = true;
                // A layout that was never named is saved through Save As.
                if (Program.s_CurrKbdFile.Equals(""))
                {
                    // Cancelling the name dialog returns false here.
                    bRet = CommandSaveAs();
                }
                else
                {
                    bRet = SaveKbd("");
                    if (!bRet)
                    {
                        MessageBox.Show("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙの保存に失敗しました。", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
                    }
                }
                // After any save attempt the undo copy is brought up to the working copy, so Undo
                // is disabled until the next edit.
                BackupKbdInfo(false);
                SetEnableMenuItem();
                return bRet;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                return true;
            }
        }
        // 名前をつけて保存
        private bool CommandSaveAs()
        {
            try
            {
                bool bRet = true;
                string strKbdFile, strTitleName;
                // The name dialog starts from the current file name, which is empty for a new
                // layout.
                using (FormNewName fn = new FormNewName(Program.s_CurrKbdFile))
                {
                    DialogResult dr = fn.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // The dialog returns a path, which is then checked the same way as an
                        // opened file.
                        strKbdFile = fn.m_strKbdFile;
                    }
                    else
                    {
                        return false;
                    }
                }
                // Kept so a rejected name restores the set root, current file and set name
                // exactly.
                string strSaveRootPath = Program.s_SetRootPath;
                string strSaveCurrKbdFile = Program.s_CurrKbdFile;
                string strSaveSetName = Program.s_SetName;
                // Applies the same path and set checks as opening a file. The file is then written
                // under the current set's KeyBoard folder by name alone.
                bRet = Program.AnalFilePath(strKbdFile);
                if (!bRet || Program.s_CurrKbdFile.Equals(""))
                {
                    MessageBox.Show("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙのﾊﾟｽが不正です。", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
                    Program.s_SetRootPath = strSaveRootPath;
                    Program.s_CurrKbdFile = strSaveCurrKbdFile;
                    Program.s_SetName = strSaveSetName;
                    return false;
                }
                if (string.Compare(Program.s_SetRootPath, strSaveRootPath, true) != 0)
                {
                    MessageBox.Show("現在のｾｯﾄ以外には保存できません。", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
                    Program.s_SetRootPath = strSaveRootPath;
                    Program.s_CurrKbdFile = strSaveCurrKbdFile;
                    Program.s_SetName = strSaveSetName;
                    return false;
                }
                // Only the file name is passed, so SaveKbd places it under the current set's
                // KeyBoard folder.
                bRet = SaveKbd(System.IO.Path.GetFileName(strKbdFile));
                if (!bRet)
                {
                    MessageBox.Show("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙの保存に失敗しました。", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
                }
                else
                {
                    // The history and the title change only after a successful write.
                    RegstFileName(Program.s_SetName, strKbdFile);
                    // AnalFilePath has already set s_CurrKbdFile to the new name, so the title
                    // follows it.
                    strTitleName = System.IO.Path.GetFileNameWithoutExtension(Program.s_CurrKbdFile);
                    this.Text = strTitleName + " - ｷｰﾎﾞｰﾄﾞ編集";
                }
                // The parent is notified even when the write failed.
                SendMsgFileChange(OpeLib.ComMsg.MSG_SET_SAVE_NEW);
                BackupKbdInfo(false);
                SetEnableMenuItem();
                return bRet;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                return false;
            }
        }
        // インポート
        private void CommandImport()
        {
            // Declared outside the try block so the finally block can close it on every path.
            FormSplash fspl = null;
            try
            {
                bool bRet;
                string strImpPath, strKbdPath;
                bRet = SaveCheck();
                if (!bRet)
                {
                    return;
                }
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.InitialDirectory = Program.s_SetRootPath + @"\KeyBoard\";
                ofd.FileName = "";
                // Only packed keyboard files are offered, using the zip extension constant.
                ofd.Filter = OpeLib.ComDefine.EXT_OPESETKBZIP.Substring(1) + "ファイル(*" + OpeLib.ComDefine.EXT_OPESETKBZIP + ")|*" + OpeLib.ComDefine.EXT_OPESETKBZIP;
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                strImpPath = ofd.FileName;
                ofd.Dispose();
                // The splash is owned by this form. DoEvents lets it paint before the import
                // blocks the UI thread, and the finally block closes it on every path.
                fspl = new FormSplash("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ ｲﾝﾎﾟｰﾄ中");
                fspl.Owner = this;
                fspl.Show();
                System.Windows.Forms.Application.DoEvents();
                // Any result other than OK leaves the current layout, the file name and the undo
                // state untouched.
                DialogResult dr = ComApi.ImportKbdFile(Program.s_SetRootPath, strImpPath, out strKbdPath);
                if(dr == DialogResult.OK)
                {
                    // On success the import reports the path of the extracted keyboard file. Its
                    // name becomes the current file and is loaded as if opened.
                    Program.s_CurrKbdFile = System.IO.Path.GetFileName(strKbdPath);
                    string strTitleName = System.IO.Path.GetFileNameWithoutExtension(Program.s_CurrKbdFile);
                    LoadSetKbdInfo(strKbdPath, strTitleName);
                    // Reported to the setup window as a newly saved file, the same notice Load
                    // sends for a file from the created list.
                    SendMsgFileChange(OpeLib.ComMsg.MSG_SET_SAVE_NEW);
                    // The undo slot already matches after the load. This call also clears the
                    // confirm flag.
                    BackupKbdInfo(false);
                    SetEnableMenuItem();
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
            finally
            {
                if (fspl != null)
                {
                    try
                    {
                        fspl.Close();
                    }
                    catch (Exception ex)
                    {
                        ComApi.OutputEventLog(ex);
                    }
                    fspl = null;
                }
            }
        }
        // エクスポート
        private void CommandExport()
        {
            FormSplash fspl = null;
            try
            {
                bool bRet;
                string strKbdPath, strExpPath;
                bRet = SaveCheck2();
                if (!bRet)
                {
                    return;
                }
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.InitialDirectory = Program.s_SetRootPath + @"\KeyBoard\";
                // Suggests the current file name with the packed extension. A current file abc.ext
                // is offered as abc plus EXT_OPESETKBZIP.
                sfd.FileName = System.IO.Path.GetFileNameWithoutExtension(Program.s_CurrKbdFile) + OpeLib.ComDefine.EXT_OPESETKBZIP;
                sfd.Filter = OpeLib.ComDefine.EXT_OPESETKBZIP.Substring(1) + "ファイル(*" + OpeLib.ComDefine.EXT_OPESETKBZIP + ")|*" + OpeLib.ComDefine.EXT_OPESETKBZIP;
                // Choosing an existing export file asks before it is overwritten.
                sfd.OverwritePrompt = true;
                sfd.CheckPathExists = true;
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                strExpPath = sfd.FileName;
                sfd.Dispose();
                fspl = new FormSplash("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ ｴｸｽﾎﾟｰﾄ中");
                fspl.Owner = this;
                fspl.Show();
                System.Windows.Forms.Application.DoEvents();
                // Exports the saved file of the current set, not the in-memory layout.
                strKbdPath = Program.s_SetRootPath + @"\KeyBoard\" + Program.s_CurrKbdFile;
                ComApi.ExportKbdFile(strKbdPath, strExpPath);
                SetEnableMenuItem();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
            finally
            {
                if (fspl != null)
                {
                    try
                    {
                        fspl.Close();
                    }
                    catch (Exception ex)
                    {
                        ComApi.OutputEventLog(ex);
                    }
                    fspl = null;
                }
            }
        }
        // キーボードファイル履歴
        private void CommandHistoryKbFile(int iHistNo)
        {
            try
            {
                string strFileName, strTitleName;
                bool bRet = SaveCheck();
                if (!bRet)
                {
                    return;
                }
                // The names are reread at click time. The menu text carries the (&n) suffix and is
                // not used.
                string[] saHistNames = RegistReadFileNames(Program.s_SetName);
                // iHistNo is 1-based to match the menu items. The stored name is resolved against
                // the current set's KeyBoard folder.
                Program.s_CurrKbdFile = saHistNames[iHistNo - 1];
                strFileName = Program.s_SetRootPath + @"\KeyBoard\" + Program.s_CurrKbdFile;
                strTitleName = System.IO.Path.GetFileNameWithoutExtension(Program.s_CurrKbdFile);
                // Loading moves this name to the front of the history, so the menu order changes
                // on the next opening.
                LoadSetKbdInfo(strFileName, strTitleName);
                SendMsgFileChange(OpeLib.ComMsg.MSG_SET_CHG_EDIT);
                SetEnableMenuItem();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// 編集機能
        /// </summary>
        #region [編集機能]
        private void ToolStripMenuItemUndo_Click(object sender, EventArgs e)
        {
            CommandUndo();
        }
        private void ToolStripMenuItemReset_Click(object sender, EventArgs e)
        {
            CommandReset();
        }
        private void ToolStripMenuItemCut_Click(object sender, EventArgs e)
        {
            CommandCut();
        }
        private void ToolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            CommandCopy();
        }
        private void ToolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            CommandPaste();
        }
        private void ToolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            CommandClear();
        }
        private void ToolStripMenuItemRowInsert_Click(object sender, EventArgs e)
        {
            CommandRowInsert();
        }
        private void ToolStripMenuItemRowDelete_Click(object sender, EventArgs e)
        {
            CommandRowDelete();
        }
        private void ToolStripMenuItemRowSpace_Click(object sender, EventArgs e)
        {
            CommandRowSpace();
        }
        private void ToolStripMenuItemChgRowCol_Click(object sender, EventArgs e)
        {
            CommandChgRowCol();
        }
        private void ToolStripMenuItemSetCombine_Click(object sender, EventArgs e)
        {
            CommandSetCombine();
        }
        private void ToolStripMenuItemClearCombine_Click(object sender, EventArgs e)
        {
            CommandClearCombine();
        }
        private void ToolStripMenuItemOperate_Click(object sender, EventArgs e)
        {
            CommandOperateAndKeyTop(_CommandMode.OPERATE);
        }
        private void ToolStripMenuItemKeyTop_Click(object sender, EventArgs e)
        {
            CommandOperateAndKeyTop(_CommandMode.KEYTOP);
        }
        // 元に戻す
        private void CommandUndo()
        {
            try
            {
                // 元に戻す確認
                if (m_UndoConfirm)
                {
                    // Compares the undo copy with the working copy. The confirmation appears only
                    // when more than one key differs; a single key is undone without asking.
                    ArrayList alChangeKey = GetChangeKeyList(ref Program.s_ssiBack, ref Program.s_ssiBase);
                    if (alChangeKey.Count > 1)
                    {
                        // The dialog lists the header text of each changed key, as collected by
                        // GetChangeKeyList.
                        FormCancelConfirm fcc = new FormCancelConfirm(alChangeKey, "取り消し確認", "以下のｷｰの編集内容が元に戻されます。");
                        DialogResult dr = fcc.ShowDialog();
                        if (dr == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                // Single-level undo: the backup becomes the working layout and the matrix is
                // rebuilt from it.
                ComApi.CopySetKbdInfo(ref Program.s_ssiBack, ref Program.s_ssiBase);
                // s_ssiBack is left as it was, so afterwards both copies match and Undo goes
                // disabled. s_ssiOrg is untouched, so the edited state follows the restored
                // layout.
                MatrixReconstruct();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // ファイルを読みなおす
        private void CommandReset()
        {
            try
            {
                // Reloads from disk, which also resets the undo and modified state. The menu item
                // is enabled only for a named, edited file.
                string strFileName = Program.s_SetRootPath + @"\KeyBoard\" + Program.s_CurrKbdFile;
                string strTitleName = System.IO.Path.GetFileNameWithoutExtension(Program.s_CurrKbdFile);
                // Reloading also moves the file to the front of the history.
                LoadSetKbdInfo(strFileName, strTitleName);
                SetEnableMenuItem();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // 切り取り
        private void CommandCut()
        {
            // One backup before both steps, so a single Undo restores the cut keys.
            BackupKbdInfo(true);
            CommandCopy();
            CommandClear();
            SetEnableMenuItem();
        }
        // コピー
        private void CommandCopy()
        {
            // No backup is taken for copy, and the matrix holds what was copied for a later paste.
            m_KeyMatrix.CommandCopy();
            SetEnableMenuItem();
        }
        // 貼り付け
        private void CommandPaste()
        {
            // Confirmation is on, so undoing a paste that changed more than one key lists them
            // first.
            BackupKbdInfo(true);
            m_KeyMatrix.CommandPaste();
            SetEnableMenuItem();
            // The details label is refreshed because the focused key's content may have changed.
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        // クリア
        private void CommandClear()
        {
            BackupKbdInfo(true);
            m_KeyMatrix.CommandClear();
            SetEnableMenuItem();
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        // 行[列]挿入
        private void CommandRowInsert()
        {
            BackupKbdInfo(false);
            // Insert, delete, spacing and the row/column swap pass s_ssiBase by ref, and the
            // matrix changes it directly.
            m_KeyMatrix.CommandRowInsert(ref Program.s_ssiBase);
            SetEnableMenuItem();
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        // 行[列]削除
        private void CommandRowDelete()
        {
            BackupKbdInfo(false);
            m_KeyMatrix.CommandRowDelete(ref Program.s_ssiBase);
            SetEnableMenuItem();
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        // 行[列]の間隔
        private void CommandRowSpace()
        {
            try
            {
                // The current spacing seeds the dialog.
                int iSpaceValue = m_KeyMatrix.GetRowSpace(ref Program.s_ssiBase);
                FormSetSpace fmss = new FormSetSpace(iSpaceValue);
                DialogResult dr = fmss.ShowDialog();
                if (dr != DialogResult.OK)
                {
                    return;
                }
                // The backup is taken only after the dialog is confirmed, so cancelling leaves the
                // undo state as it was.
                iSpaceValue = fmss.m_iSpaceValue;
                BackupKbdInfo(false);
                m_KeyMatrix.CommandRowSpace(ref Program.s_ssiBase, iSpaceValue);
                SetEnableMenuItem();
                labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // 行列入れ替え
        private void CommandChgRowCol()
        {
            BackupKbdInfo(false);
            m_KeyMatrix.CommandChgRowCol(ref Program.s_ssiBase);
            SetEnableMenuItem();
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        // 連結設定
        private void CommandSetCombine()
        {
            BackupKbdInfo(false);
            m_KeyMatrix.CommandSetCombine();
            SetEnableMenuItem();
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        // 連結解除
        private void CommandClearCombine()
        {
            BackupKbdInfo(false);
            m_KeyMatrix.CommandClearCombine();
            SetEnableMenuItem();
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        // 操作列設定
        // キートップ設定
        private void CommandOperateAndKeyTop(_CommandMode eCommand)
        {
            try
            {
                // 操作列とキートップの共有バッファを保存
                ComApi.CopySetKbdInfo(ref Program.s_ssiBase, ref m_CopyKbdInfo);
                // 操作列とキートップの変更開始位置
                m_pntCurr = m_KeyMatrix.GetFocusPoint();
                // 前後のユーザキー有無
                bool bPrevEnable;
                bool bNextEnable;
                // The previous and next flags are computed here once and again on every move
                // request from a dialog.
                GetKeyPosInfo(out bPrevEnable, out bNextEnable);
                // 操作列連携
                _CommandMode eCmdNow = eCommand;
                // The loop keeps alternating between the two dialogs on Retry until one ends with
                // Cancel or another result.
                bool bMenuTerminate = true;
                while (bMenuTerminate)
                {
                    DialogResult dr;
                    string strCurrText = m_KeyMatrix.GetHeaderText(m_pntCurr);
                    if (eCmdNow == _CommandMode.OPERATE)
                    {
                        // m_pntCurr is 1-based, so subtracting 1 indexes the 0-based key array.
                        // The point (3,2) edits stsKeyInfo[1,2], row 2 and column 3.
                        m_OperateForm.SetKeyInfo(ref Program.s_ssiBase.stsKeyInfo[m_pntCurr.Y - 1, m_pntCurr.X - 1], strCurrText, bPrevEnable, bNextEnable);
                        // Modal. While it is open, edits arrive through ChangeApplication and move
                        // requests change m_pntCurr.
                        dr = m_OperateForm.ShowDialog();
                    }
                    else
                    {
                        m_KeyTopForm.SetKeyInfo(ref Program.s_ssiBase.stsKeyInfo[m_pntCurr.Y - 1, m_pntCurr.X - 1], strCurrText, bPrevEnable, bNextEnable);
                        dr = m_KeyTopForm.ShowDialog();
                    }
                    // Retry switches between the operation dialog and the key-top dialog for the
                    // same key without ending the session.
                    if (dr == DialogResult.Retry)
                    {
                        if (eCmdNow == _CommandMode.OPERATE)
                        {
                            eCmdNow = _CommandMode.KEYTOP;
                        }
                        else
                        {
                            eCmdNow = _CommandMode.OPERATE;
                        }
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        // The focus is read before the rebuild because MatrixReconstruct creates a
                        // new KeyMatrix. Reselecting the point keeps the cursor on the key the
                        // user was editing.
                        Point pntFocus = m_KeyMatrix.GetFocusPoint();
                        // Restores the pre-session layout, dropping every change applied during
                        // the session, including changes to keys reached by moving.
                        ComApi.CopySetKbdInfo(ref m_CopyKbdInfo, ref Program.s_ssiBase);
                        MatrixReconstruct();
                        Rectangle rect = new Rectangle(pntFocus, new Size(1, 1));
                        m_KeyMatrix.SelectRange(ref rect, ref pntFocus, false);
                        bMenuTerminate = false;
                    }
                    else
                    {
                        // OK keeps the edits already written to s_ssiBase by ChangeApplication.
                        // The pre-session snapshot becomes the undo state, and m_UndoConfirm makes
                        // Undo list the changed keys first.
                        ComApi.CopySetKbdInfo(ref m_CopyKbdInfo, ref Program.s_ssiBack);
                        m_UndoConfirm = true;
                        bMenuTerminate = false;
                        // The whole session, however many keys it touched, counts as one undo
                        // step.
                        SetEnableMenuItem();
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Moves the matrix focus, then reloads the open dialog with the newly focused key. Edits
        /// applied afterwards go to that key through m_pntCurr.
        /// </summary>
        private void m_OperateForm_KeyMoveRequest(object sender, FormOperate._OperateMoveType eMove)
        {
            // Only PREVIOUS is tested. Any other value moves to the next user key.
            if(eMove == FormOperate._OperateMoveType.PREVIOUS)
            {
                m_KeyMatrix.MovePrevUserKey();
            }
            else
            {
                m_KeyMatrix.MoveNextUserKey();
            }
            m_pntCurr = m_KeyMatrix.GetFocusPoint();
            // 前後のユーザキー有無
            bool bPrevEnable;
            bool bNextEnable;
            GetKeyPosInfo(out bPrevEnable, out bNextEnable);
            string strCurrText = m_KeyMatrix.GetHeaderText(m_pntCurr);
            // Reloads the same open dialog instance with the newly focused key.
            m_OperateForm.SetKeyInfo(ref Program.s_ssiBase.stsKeyInfo[m_pntCurr.Y - 1, m_pntCurr.X - 1], strCurrText, bPrevEnable, bNextEnable);
        }
        /// <summary>
        /// Writes the dialog's key into the working layout at the current key and redraws only that
        /// key.
        /// </summary>
        private void m_OperateForm_ChangeApplication(object sender, KeyInfo stKeyInfo)
        {
            // Copies from the dialog's key into the array slot at the 1-based m_pntCurr.
            ComApi.CopyKeyInfo(ref stKeyInfo, ref Program.s_ssiBase.stsKeyInfo[m_pntCurr.Y - 1, m_pntCurr.X - 1]);
            // RedrawKey takes the 1-based row and column directly, without the subtraction used
            // for the array.
            m_KeyMatrix.RedrawKey(m_pntCurr.Y, m_pntCurr.X, ref Program.s_ssiBase.stsKeyInfo[m_pntCurr.Y - 1, m_pntCurr.X - 1]);
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        /// <summary>
        /// Lets the dialog list every key changed since the session snapshot.
        /// </summary>
        private ArrayList m_OperateForm_ChangeKeyList(object sender)
        {
            // Working layout first and snapshot second. The list is empty if the grid size changed
            // during the session.
            return GetChangeKeyList(ref Program.s_ssiBase, ref m_CopyKbdInfo);
        }
        /// <summary>
        /// Same as the operation dialog's move handler, for the key-top dialog.
        /// </summary>
        private void m_KeyTopForm_KeyMoveRequest(object sender, FormKeyTop._OperateMoveType eMove)
        {
            if (eMove == FormKeyTop._OperateMoveType.PREVIOUS)
            {
                m_KeyMatrix.MovePrevUserKey();
            }
            else
            {
                m_KeyMatrix.MoveNextUserKey();
            }
            m_pntCurr = m_KeyMatrix.GetFocusPoint();
            // 前後のユーザキー有無
            bool bPrevEnable;
            bool bNextEnable;
            GetKeyPosInfo(out bPrevEnable, out bNextEnable);
            string strCurrText = m_KeyMatrix.GetHeaderText(m_pntCurr);
            m_KeyTopForm.SetKeyInfo(ref Program.s_ssiBase.stsKeyInfo[m_pntCurr.Y - 1, m_pntCurr.X - 1], strCurrText, bPrevEnable, bNextEnable);
        }
        /// <summary>
        /// Mirrors the operation dialog's apply handler, writing to the same key slot.
        /// </summary>
        private void m_KeyTopForm_ChangeApplication(object sender, KeyInfo stKeyInfo)
        {
            ComApi.CopyKeyInfo(ref stKeyInfo, ref Program.s_ssiBase.stsKeyInfo[m_pntCurr.Y - 1, m_pntCurr.X - 1]);
            m_KeyMatrix.RedrawKey(m_pntCurr.Y, m_pntCurr.X, ref Program.s_ssiBase.stsKeyInfo[m_pntCurr.Y - 1, m_pntCurr.X - 1]);
            labelKeyInfo.Text = m_KeyMatrix.GetDispKeyInfo();
        }
        private ArrayList m_KeyTopForm_ChangeKeyList(object sender)
        {
            return GetChangeKeyList(ref Program.s_ssiBase, ref m_CopyKbdInfo);
        }
        /// <summary>
        /// Returns the header text of every key that differs between the two layouts. When the row
        /// or column counts differ it returns an empty list, so a size change never shows the
        /// confirmation.
        /// </summary>
        private ArrayList GetChangeKeyList(ref SetKbdInfo cmp1Kbd, ref SetKbdInfo cmp2Kbd)
        {
            // Created before the try block so the catch can return whatever was gathered before
            // the failure.
            ArrayList alChangeKey = new ArrayList();
            try
            {
                if(cmp1Kbd.iKeyNumX != cmp2Kbd.iKeyNumX || cmp1Kbd.iKeyNumY != cmp2Kbd.iKeyNumY)
                {
                    return alChangeKey;
                }
                for (int row = 0; row < cmp1Kbd.iKeyNumY; row++)
                {
                    for (int col = 0; col < cmp1Kbd.iKeyNumX; col++)
                    {
                        // GetHeaderText takes a 1-based point with X as column and Y as row.
                        if(!ComApi.CompKeyInfo(ref cmp1Kbd.stsKeyInfo[row, col], ref cmp2Kbd.stsKeyInfo[row, col]))
                        {
                            // Row index 1 and column index 2 give the point (3,2).
                            string strWork = m_KeyMatrix.GetHeaderText(new Point(col + 1, row + 1));
                            alChangeKey.Add(strWork);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                return alChangeKey;
            }
            return alChangeKey;
        }
        /// <summary>
        /// Both queries share one point. Only the returned flags are used, to enable the previous
        /// and next buttons in the dialogs.
        /// </summary>
        private void GetKeyPosInfo(out bool bPrevEnable, out bool bNextEnable)
        {
            Point pntKey;
            // pntKey starts at (0,0) and the same variable is passed to both queries.
            pntKey = new Point();
            bPrevEnable = m_KeyMatrix.IsExistPrevUserKey(ref pntKey);
            bNextEnable = m_KeyMatrix.IsExistNextUserKey(ref pntKey);
        }

        #endregion

        /// <summary>
        /// オペレートナビ機能
        /// </summary>
        #region [オペレートナビ機能]
        private void ToolStripMenuItemOpeRerunNormal_Click(object sender, EventArgs e)
        {
            CommandOpeRerunNormal();
        }
        private void ToolStripMenuItemOpeRerunEdit_Click(object sender, EventArgs e)
        {
            CommandOpeRerunEdit();
        }
        // 通常利用する設定ﾌｧｲﾙでｵﾍﾟﾚｰﾄﾅﾋﾞを起動する
        private void CommandOpeRerunNormal()
        {
            // The setup window is brought forward before it is asked to restart.
            ComApi.ChangeWindow(Program.s_hSetupWnd);
            // wParam 0 asks the setup window to restart with the normally used set file, 1 with
            // the set being edited. It is posted so this editor does not wait for the restart.
            ComWin32.PostMessage(Program.s_hSetupWnd, OpeLib.ComMsg.MSG_SET_RERUN_OPENAVI, (IntPtr)0, this.Handle);
        }
        // 現在編集中の設定ﾌｧｲﾙでｵﾍﾟﾚｰﾄﾅﾋﾞを起動する
        private void CommandOpeRerunEdit()
        {
            ComApi.ChangeWindow(Program.s_hSetupWnd);
            // Same request as the normal restart, with wParam 1 for the set being edited.
            ComWin32.PostMessage(Program.s_hSetupWnd, OpeLib.ComMsg.MSG_SET_RERUN_OPENAVI, (IntPtr)1, this.Handle);
        }

        #endregion

        /// <summary>
        /// ウィンドウ機能
        /// </summary>
        #region [ウィンドウ機能]
        private void ToolStripMenuItemOpeSetup_Click(object sender, EventArgs e)
        {
            CommandOpeSetup();
        }
        private void ToolStripMenuItemOpeSetKb1_Click(object sender, EventArgs e)
        {
            CommandOpeSetKb(_WndMenuItemType.KBD1);
        }
        private void ToolStripMenuItemOpeSetKb2_Click(object sender, EventArgs e)
        {
            CommandOpeSetKb(_WndMenuItemType.KBD2);
        }
        private void ToolStripMenuItemOpeSetKb3_Click(object sender, EventArgs e)
        {
            CommandOpeSetKb(_WndMenuItemType.KBD3);
        }
        private void ToolStripMenuItemOpeSetKb4_Click(object sender, EventArgs e)
        {
            CommandOpeSetKb(_WndMenuItemType.KBD4);
        }
        private void ToolStripMenuItemOpeSetKb5_Click(object sender, EventArgs e)
        {
            CommandOpeSetKb(_WndMenuItemType.KBD5);
        }
        private void ToolStripMenuItemOpeSetSwKbdScan_Click(object sender, EventArgs e)
        {
            CommandOpeSetSwKbdScan();
        }
        private void ToolStripMenuItemOpeSetSwScrScan_Click(object sender, EventArgs e)
        {
            CommandOpeSetSwScrScan();
        }
        private void ToolStripMenuItemAllClose_Click(object sender, EventArgs e)
        {
            CommandAllClose();
        }
        // ｵﾍﾟﾚｰﾄﾅﾋﾞ設定へ切り替え
        private void CommandOpeSetup()
        {
            // The setup slot's handle comes from the menu info pushed by WM_COPYDATA, not from
            // Program.s_hSetupWnd.
            ComApi.ChangeWindow(Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.SETUP].hWnd);
        }
        // ｷｰﾎﾞｰﾄﾞ編集へ切り替え
        private void CommandOpeSetKb(_WndMenuItemType eKbNo)
        {
            // The enum value is used directly as the slot index. A slot with no editor has a zero
            // handle, and the Window menu disables it beforehand.
            ComApi.ChangeWindow(Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)eKbNo].hWnd);
        }
        // ｷｰﾎﾞｰﾄﾄｽｷｬﾝｽｲｯﾁ編集へ切り替え
        private void CommandOpeSetSwKbdScan()
        {
            ComApi.ChangeWindow(Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBDSCAN].hWnd);
        }
        // 画面ｽｷｬﾝｽｲｯﾁへ切り替え
        private void CommandOpeSetSwScrScan()
        {
            ComApi.ChangeWindow(Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.SCRSCAN].hWnd);
        }
        // すべて閉じる
        private void CommandAllClose()
        {
            // Sent rather than posted, so this call returns only after the setup window has
            // handled the request.
            ComWin32.SendMessage(Program.s_hSetupWnd, OpeLib.ComMsg.MSG_SET_CLOSE_ALL, IntPtr.Zero, IntPtr.Zero);
        }
        #endregion

        /// <summary>
        /// ツール
        /// </summary>
        #region [ツール]
        private void ToolStripMenuItemSetGroup_Click(object sender, EventArgs e)
        {
            CommandSetGroup();
        }
        private void ToolStripMenuItemSetJumpPos_Click(object sender, EventArgs e)
        {
            CommandSetJumpPos();
        }
        private void ToolStripMenuItemSetRelationWnd_Click(object sender, EventArgs e)
        {
            CommandSetRelationWnd();
        }
        private void ToolStripMenuItemSetKbSize_Click(object sender, EventArgs e)
        {
            CommandSetKbSize();
        }
        private void ToolStripMenuItemSetKbColor_Click(object sender, EventArgs e)
        {
            CommandSetKbColor();
        }
        private void ToolStripMenuItemAutoIme_Click(object sender, EventArgs e)
        {
            CommandAutoIme();
        }
        // グループ設定
        private void CommandSetGroup()
        {
            try
            {
                // The main window is hidden while the modal group form runs. Activated forwards
                // focus to the group form meanwhile, and ExitGrpSet shows this window again.
                m_GrpForm = new FormSetGroup();
                // Exit returns the group edits and shows this window. CloseRequest asks about
                // saving and closes this editor. SaveKbdInfoEvent saves through this form's
                // commands.
                m_GrpForm.ExitGrpSet += new FormSetGroup.EvExitGrpSet(FormGrpSet_ExitGrpSet);
                m_GrpForm.CloseRequest += new FormSetGroup.EvCloseRequest(FormGrpSet_CloseRequest);
                m_GrpForm.SaveKbdInfoEvent += new FormSetGroup.EvSaveKbdInfoEvent(oForm_SaveKbdInfoEvent);
                // Hidden before ShowDialog. WndProc and Activated test Visible to reach the group
                // form.
                this.Visible = false;
                m_GrpForm.ShowDialog();
                m_GrpForm.Dispose();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Group edits are copied into s_ssiBase before saving; otherwise the file would be written
        /// without them.
        /// </summary>
        private bool oForm_SaveKbdInfoEvent(object sender, bool bSaveAs)
        {
            bool bRet = false;
            // The sender is the group form. Its edits are pulled into s_ssiBase before either save
            // path runs.
            FormSetGroup form = (FormSetGroup)sender;
            form.GetGroupInfo(ref Program.s_ssiBase);
            if (bSaveAs)
            {
                bRet = CommandSaveAs();
            }
            else
            {
                bRet = CommandSave();
            }
            return bRet;
        }
        /// <summary>
        /// Pulls the group edits first so the save prompt sees them. After the user agrees,
        /// s_ssiOrg is set to the working layout so this form's FormClosing finds nothing edited
        /// and does not prompt a second time.
        /// </summary>
        private bool FormGrpSet_CloseRequest(object sender)
        {
            try
            {
                FormSetGroup form = (FormSetGroup)sender;
                form.GetGroupInfo(ref Program.s_ssiBase);
                bool bRet = SaveCheck();
                if (!bRet)
                {
                    return false;
                }
                ComApi.CopySetKbdInfo(ref Program.s_ssiBase, ref Program.s_ssiOrg);
                form.ExitGrpSet -= new FormSetGroup.EvExitGrpSet(FormGrpSet_ExitGrpSet);
                form.Dispose();
                // Close runs FormClosing, which now finds no edits and only stores the window
                // geometry.
                this.Close();
                return true;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                return false;
            }
        }
        /// <summary>
        /// Keeps the group edits and makes the main window visible again. The group form is still
        /// in its modal loop here; CommandSetGroup disposes it once ShowDialog returns.
        /// </summary>
        private void FormGrpSet_ExitGrpSet(object sender)
        {
            FormSetGroup form = (FormSetGroup)sender;
            form.GetGroupInfo(ref Program.s_ssiBase);
            this.Visible = true;
        }
        // ジャンプ位置設定
        private void CommandSetJumpPos()
        {
            try
            {
                // The dialog gets the current jump array and returns its own edited copy in
                // m_stsJumpPosInfo.
                using(FormJumpList fjl = new FormJumpList(_JumpPosType.KBD, Program.s_ssiBase.stsJumpPosInfo))
                {
                    DialogResult dr = DialogResult.None;
                    dr = fjl.ShowDialog();
                    if(dr == DialogResult.OK)
                    {
                        // Every jump-position slot is copied back, including unused ones, so the
                        // layout matches the dialog exactly.
                        for (int iPosNo = 0; iPosNo < ComDefine.MAX_CNT_JUMP_POS_KBD; iPosNo++)
                        {
                            ComApi.CopyPosInfo(ref fjl.m_stsJumpPosInfo[iPosNo], ref Program.s_ssiBase.stsJumpPosInfo[iPosNo]);
                            BackupKbdInfo(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // 対応ｳｨﾝﾄﾞｳ設定
        private void CommandSetRelationWnd()
        {
            try
            {
                // The count and the array go in, and the dialog returns both through RelWndInfo
                // and RelWndNum.
                FormSetRelationWnd fsrw = new FormSetRelationWnd(Program.s_ssiBase.iRelWndNum, ref Program.s_ssiBase.stsRelWndInfo);
                DialogResult dr = fsrw.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // All CNT_RELATIONWND slots are copied, including those beyond RelWndNum.
                    // RelWndNum decides how many count.
                    for (int i = 0; i < ComDefine.MAX_CNT_REL_WND; i++)
                    {
                        ComApi.CopyRelWndInfo(ref fsrw.RelWndInfo[i], ref Program.s_ssiBase.stsRelWndInfo[i]);
                    }
                    Program.s_ssiBase.iRelWndNum = fsrw.RelWndNum;
                    BackupKbdInfo(false);
                }
                fsrw.Dispose();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // キーサイズ設定
        private void CommandSetKbSize()
        {
            try
            {
                // The arguments are keyboard height, keyboard width, row count and column count,
                // in that order.
                FormSetSize fss = new FormSetSize(Program.s_ssiBase.iKbdSizeY, Program.s_ssiBase.iKbdSizeX, Program.s_ssiBase.iKeyNumY, Program.s_ssiBase.iKeyNumX);
                DialogResult dr = fss.ShowDialog();
                if(dr != DialogResult.OK)
                {
                    return;
                }
                Size szKbd = fss.KbdSize;
                Size szKeyNum = fss.KeyNum;
                // KeyMatrix applies both the keyboard size and the key counts to s_ssiBase itself.
                m_KeyMatrix.CommandSetKbSize(ref Program.s_ssiBase, szKbd, szKeyNum);
                BackupKbdInfo(false);
                SetEnableMenuItem();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // 配色＆フォント設定
        private void CommandSetKbColor()
        {
            try
            {
                FormSetKbColor fskc = new FormSetKbColor();
                // The dialog starts from the layout's colours and its font and colour switches.
                fskc.KbdColorInfo = Program.s_ssiBase.stKbdColorInfo;
                fskc.UseFont = Program.s_ssiBase.bFont;
                fskc.UseColor = Program.s_ssiBase.bColor;
                DialogResult dr = fskc.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    Program.s_ssiBase.bFont = fskc.UseFont;
                    Program.s_ssiBase.bColor = fskc.UseColor;
                    KbdColorInfo stWkKbdColorInfo = fskc.KbdColorInfo;
                    // Colours are copied only when they differ. The matrix is rebuilt either way,
                    // because the font and colour switches may have changed.
                    if (!ComApi.CompKbdColorInfo(ref stWkKbdColorInfo, ref Program.s_ssiBase.stKbdColorInfo))
                    {
                        ComApi.CopyKbdColorInfo(ref stWkKbdColorInfo, ref Program.s_ssiBase.stKbdColorInfo);
                    }
                    MatrixReconstruct();
                    BackupKbdInfo(false);
                }
                fskc.Dispose();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        // 自動的にIMEをONにする
        private void CommandAutoIme()
        {
            // Only the global flag changes. The layout is untouched, so this is neither backed up
            // nor counted as an edit.
            ToolStripMenuItemAutoIme.Checked = !ToolStripMenuItemAutoIme.Checked;
            Program.s_bImeControl = ToolStripMenuItemAutoIme.Checked;
        }

        #endregion

        /// <summary>
        /// ﾒﾆｭｰｲﾍﾞﾝﾄ(ｺﾝﾃｷｽﾄﾒﾆｭｰ)
        /// </summary>
        #region [ﾒﾆｭｰｲﾍﾞﾝﾄ(ｺﾝﾃｷｽﾄﾒﾆｭｰ)]
        private void CToolStripMenuItemCut_Click(object sender, EventArgs e)
        {
            // Context menu items run the same handlers as the main menu, so both paths back up and
            // refresh the same way.
            ToolStripMenuItemCut_Click(sender, e);
        }
        private void CToolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemCopy_Click(sender, e);
        }
        private void CToolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemPaste_Click(sender, e);
        }
        private void CToolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemClear_Click(sender, e);
        }
        private void CToolStripMenuItemRowInsert_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemRowInsert_Click(sender, e);
        }
        private void CToolStripMenuItemRowDelete_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemRowDelete_Click(sender, e);
        }
        private void CToolStripMenuItemRowSpace_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemRowSpace_Click(sender, e);
        }
        private void CToolStripMenuItemSetCombine_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemSetCombine_Click(sender, e);
        }
        private void CToolStripMenuItemClearCombine_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemClearCombine_Click(sender, e);
        }
        /// <summary>
        /// Starts the dialog session on the focused key, exactly as the F3 menu item does.
        /// </summary>
        private void CToolStripMenuItemOperate_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemOperate_Click(sender, e);
        }
        private void CToolStripMenuItemKeyTop_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemKeyTop_Click(sender, e);
        }
        #endregion
        protected override void WndProc(ref Message m)
        {
            try
            {
                // The base procedure runs first for every message, including the private ones
                // handled below. The switch only adds behaviour on top of the default handling.
                base.WndProc(ref m);
                // Msg is cast to uint to match the message constants.
                switch ((uint)m.Msg)
                {
                    // ﾌﾟﾛｾｽ間通信
                    case OpeLib.ComMsg.WM_COPYDATA:
                        // WM_COPYDATA data is valid only while this message is being handled, so
                        // the menu info is copied into Program.s_stWndMenuInfo here rather than
                        // kept as a pointer.
                        CS_COPYDATASTRUCT cs = (CS_COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(CS_COPYDATASTRUCT));
                        // dwData carries the kind of notice. Only menu-info updates are read, and
                        // other WM_COPYDATA kinds are ignored.
                        uint iMsgType = (uint)(int)cs.dwData;
                        if(iMsgType == OpeLib.ComMsg.MSG_SET_CHG_WNDMENUINFO)
                        {
                            // lpData points at a marshalled WndMenuInfo. The copy replaces the
                            // whole slot table the Window menu reads.
                            Program.s_stWndMenuInfo = (WndMenuInfo)Marshal.PtrToStructure(cs.lpData, typeof(WndMenuInfo));
                        }
                        break;
                    // ｺﾝﾄﾛｰﾙがｾｯﾄ変更できるか確認の為に発行するﾒｯｾｰｼﾞｿﾌｧｲﾙチェック
                    case OpeLib.ComMsg.MSG_SET_SAVE_SELF:
                        // The parent polls with WM_OPEKBD_MH_SAVING while this runs. The state
                        // reads _SaveStart until the save prompt has been answered, then
                        // _SaveComplete. The answer is the same whether the user saved, declined
                        // or cancelled.
                        m_SaveState = _SaveState.EXEC;
                        // While the group form is open this window is hidden, and the group edits
                        // live in that form. They are pulled into s_ssiBase first so the save
                        // prompt compares and writes the current groups.
                        if(!this.Visible)
                        {
                            m_GrpForm.GetGroupInfo(ref Program.s_ssiBase);
                        }
                        SaveCheck();
                        // Focus returns to the setup window after the prompt, whatever the answer.
                        ComApi.ChangeWindow(Program.s_hSetupWnd);
                        m_SaveState = _SaveState.COMPLETE;
                        break;
                    // ﾌﾟﾛｾｽ間通信戻りﾒｯｾｰｼﾞ
                    case OpeLib.ComMsg.MSG_SET_GET_SAVESTATE:
                        // Replies to the parent's poll with the current save state. _SaveComplete
                        // is reported once and then reset to _SaveNone, so the next check starts
                        // clean.
                        m.Result = (IntPtr)(int)m_SaveState;
                        if (m_SaveState == _SaveState.COMPLETE)
                        {
                            m_SaveState = _SaveState.NONE;
                        }
                        break;
                    // ｺﾝﾄﾛｰﾙから起動の終了要求受信
                    case OpeLib.ComMsg.MSG_SET_CLOSE_SELF:
                        // The parent asks whether this editor may close. On consent, m_bClose is
                        // set before Close so FormClosing neither prompts again nor saves the
                        // window layout twice. On refusal, focus goes back to the parent and
                        // _CloseCanseled is left for its poll.
                        m_CloseState = _CloseState.NONE;
                        bool bRet = SaveCheck();
                        if (bRet)
                        {
                            SaveEnvironment(Program.s_SetName);
                            m_bClose = true;
                            this.Close();
                        }
                        else
                        {
                            ComApi.ChangeWindow(Program.s_hSetupWnd);
                            m_CloseState = _CloseState.CANCEL;
                        }
                        break;
                    // ﾌﾟﾛｾｽ間通信戻りﾒｯｾｰｼﾞ(終了要求)
                    case OpeLib.ComMsg.MSG_SET_GET_CLOSESTATE:
                        // Replies to the parent's close poll. A cancel is reported once and then
                        // cleared, so a later close request is not refused by a stale state.
                        m.Result = (IntPtr)(int)m_CloseState;
                        if (m_CloseState == _CloseState.CANCEL)
                        {
                            m_CloseState = _CloseState.NONE;
                        }
                        break;
                    // ﾌﾟﾛｾｽ間通信変更通知ﾒｯｾｰｼﾞ
                    case OpeLib.ComMsg.MSG_SET_ACT_WND:
                        // Brings this window forward when another window asks through
                        // ChangeWindow.
                        this.Activate();
                        break;
                    // ﾌﾟﾛｾｽ間通信ｷｰﾎﾞｰﾄﾞ配色情報描画ﾒｯｾｰｼﾞ
                    case OpeLib.ComMsg.MSG_SET_UPDATE_SETINFO:
                        // Rebuilds this form's matrix and the group form's matrix with the
                        // reloaded default colours.
                        UpdateKbdColorInfo();
                        break;

                    // ﾌﾟﾛｾｽ間通信(MDI)
                    // 新規
                    case OpeLib.ComMsg.MSG_SET_SAVE_NEW:         // ･新規ｷｰﾎﾞｰﾄﾞﾌｧｲﾙを開いた
                        // Notices of these two kinds need no action when received here.
                        break;
                    case OpeLib.ComMsg.MSG_SET_CHG_EDIT:          // ･ｷｰﾎﾞｰﾄﾞﾌｧｲﾙを新規で開いた
                        break;
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// プロセス間通信
        /// </summary>
        #region [プロセス間通信]
        private void SendMsgFileChange(int iMessage)
        {
            // Tells the setup window which file this editor now shows. dwData carries the
            // notification code, wParam the editor's own slot, and the text the title, "無題" for an
            // unnamed layout.
            try
            {
                string s;
                if (Program.s_CurrKbdFile.Equals(""))
                {
                    s = "無題";
                }
                else
                {
                    s = System.IO.Path.GetFileNameWithoutExtension(Program.s_CurrKbdFile);
                }
                // On Windows the Auto variant writes UTF-16 text into unmanaged memory, matching
                // the Unicode read on the next line.
                IntPtr l_str = Marshal.StringToHGlobalAuto(s);
                string str = Marshal.PtrToStringUni(l_str);
                CS_COPYDATASTRUCT cs;
                cs = new CS_COPYDATASTRUCT();
                // cbData is the size of the global block holding the string, which covers the
                // characters and the terminating null.
                cs.cbData = (uint)GlobalSize(l_str);
                cs.dwData = (IntPtr)iMessage;
                cs.lpData = l_str;
                // The struct goes into its own unmanaged block, whose address becomes lParam.
                int len = Marshal.SizeOf(cs);
                IntPtr l_cs = Marshal.AllocHGlobal(len);
                Marshal.StructureToPtr(cs, l_cs, true);
                // wParam tells the setup window which editor slot sent the notice.
                IntPtr wParam = (IntPtr)(int)Program.s_WndMenuItemType;
                // SendMessage returns only after the receiver has handled WM_COPYDATA, so both
                // buffers can be freed right after it.
                ComWin32.SendMessage(Program.s_hSetupWnd, OpeLib.ComMsg.WM_COPYDATA, wParam, l_cs);
                Marshal.FreeHGlobal(l_cs);
                Marshal.FreeHGlobal(l_str);
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Asks another editor window to activate itself. Receiving the same message here calls
        /// Activate.
        /// </summary>
        private void ChangeWindow(IntPtr hWnd)
        {
            ComWin32.SendMessage(hWnd, OpeLib.ComMsg.MSG_SET_ACT_WND, IntPtr.Zero, IntPtr.Zero);
        }
        /// <summary>
        /// The parent signals a colour change. Default colours are reloaded from the set file, and
        /// both the main matrix and the group form's matrix are rebuilt to show them.
        /// </summary>
        private void UpdateKbdColorInfo()
        {
            // Default colours are read into Program.s_DefKbdColorInfo from the set file path held
            // in Program.
            ComApi.InitKbdColorInfo(ref Program.s_DefKbdColorInfo, Program.s_strSetFile);
            MatrixReconstruct();
            if (m_GrpForm != null)
            {
                // The group form keeps its own matrix, so it is rebuilt separately whenever it
                // exists.
                m_GrpForm.MatrixReconstruct();
            }
        }
        #endregion
    }
}
