namespace OpeSetSw
{
    partial class FormSetSwMain
    {
        /// <summary>
        /// 必要なﾃﾞｻﾞｲﾅ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のﾘｿｰｽをすべてｸﾘｰﾝｱｯﾌﾟします。
        /// </summary>
        /// <param name="disposing">ﾏﾈｰｼﾞ ﾘｿｰｽが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows ﾌｫｰﾑ ﾃﾞｻﾞｲﾅで生成されたｺｰﾄﾞ

        /// <summary>
        /// ﾃﾞｻﾞｲﾅ ｻﾎﾟｰﾄに必要なﾒｿｯﾄﾞです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormSetSwMain ) );
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemSetFunc = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenavi = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeRerunNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeRerunEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemOpeSetKb1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemOpeSetSwKbdScan = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetSwScrScan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemAllClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTool = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemJump = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.buttonFuncCorver = new System.Windows.Forms.Button();
            this.panelFunc = new System.Windows.Forms.Panel();
            this.listViewFunc = new System.Windows.Forms.ListView();
            this.columnHeaderFunc1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFunc2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFunc3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFunc4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFunc5 = new System.Windows.Forms.ColumnHeader();
            this.labelSwCover = new System.Windows.Forms.Label();
            this.buttonSwCorver = new System.Windows.Forms.Button();
            this.panelSw = new System.Windows.Forms.Panel();
            this.buttonDummy = new System.Windows.Forms.Button();
            this.listViewSw = new System.Windows.Forms.ListView();
            this.columnHeaderSw = new System.Windows.Forms.ColumnHeader();
            this.textBoxCmdInfo = new System.Windows.Forms.TextBox();
            this.contextMenuStripCell = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.ToolStripMenuItemContextMenuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemContextMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemContextMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemContextMenuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemContextMenuSetFunc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripMain.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.panelSw.SuspendLayout();
            this.contextMenuStripCell.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFile,
            this.ToolStripMenuItemEdit,
            this.ToolStripMenuItemOpenavi,
            this.ToolStripMenuItemWindow,
            this.ToolStripMenuItemTool} );
            this.menuStripMain.Location = new System.Drawing.Point( 0, 0 );
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size( 727, 24 );
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // ToolStripMenuItemFile
            // 
            this.ToolStripMenuItemFile.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemClose} );
            this.ToolStripMenuItemFile.Name = "ToolStripMenuItemFile";
            this.ToolStripMenuItemFile.Size = new System.Drawing.Size( 60, 20 );
            this.ToolStripMenuItemFile.Text = "ﾌｧｲﾙ(&F)";
            // 
            // ToolStripMenuItemClose
            // 
            this.ToolStripMenuItemClose.Name = "ToolStripMenuItemClose";
            this.ToolStripMenuItemClose.Size = new System.Drawing.Size( 115, 22 );
            this.ToolStripMenuItemClose.Text = "閉じる(&X)";
            this.ToolStripMenuItemClose.Click += new System.EventHandler( this.ToolStripMenuItemClose_Click );
            // 
            // ToolStripMenuItemEdit
            // 
            this.ToolStripMenuItemEdit.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemUndo,
            this.ToolStripMenuItemReset,
            this.toolStripSeparator4,
            this.ToolStripMenuItemCut,
            this.ToolStripMenuItemCopy,
            this.ToolStripMenuItemPaste,
            this.ToolStripMenuItemClear,
            this.toolStripSeparator5,
            this.ToolStripMenuItemSetFunc} );
            this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
            this.ToolStripMenuItemEdit.Size = new System.Drawing.Size( 58, 20 );
            this.ToolStripMenuItemEdit.Text = "編集(&M)";
            this.ToolStripMenuItemEdit.DropDownOpening += new System.EventHandler( this.ToolStripMenuItemEdit_DropDownOpening );
            // 
            // ToolStripMenuItemUndo
            // 
            this.ToolStripMenuItemUndo.Name = "ToolStripMenuItemUndo";
            this.ToolStripMenuItemUndo.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z ) ) );
            this.ToolStripMenuItemUndo.Size = new System.Drawing.Size( 225, 22 );
            this.ToolStripMenuItemUndo.Text = "元に戻す(&Z)";
            this.ToolStripMenuItemUndo.Click += new System.EventHandler( this.ToolStripMenuItemUndo_Click );
            // 
            // ToolStripMenuItemReset
            // 
            this.ToolStripMenuItemReset.Name = "ToolStripMenuItemReset";
            this.ToolStripMenuItemReset.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U ) ) );
            this.ToolStripMenuItemReset.Size = new System.Drawing.Size( 225, 22 );
            this.ToolStripMenuItemReset.Text = "編集前の状態に戻す(&U)";
            this.ToolStripMenuItemReset.Click += new System.EventHandler( this.ToolStripMenuItemReset_Click );
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size( 222, 6 );
            // 
            // ToolStripMenuItemCut
            // 
            this.ToolStripMenuItemCut.Name = "ToolStripMenuItemCut";
            this.ToolStripMenuItemCut.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X ) ) );
            this.ToolStripMenuItemCut.Size = new System.Drawing.Size( 225, 22 );
            this.ToolStripMenuItemCut.Text = "切り取り(&T)";
            this.ToolStripMenuItemCut.Click += new System.EventHandler( this.ToolStripMenuItemCut_Click );
            // 
            // ToolStripMenuItemCopy
            // 
            this.ToolStripMenuItemCopy.Name = "ToolStripMenuItemCopy";
            this.ToolStripMenuItemCopy.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C ) ) );
            this.ToolStripMenuItemCopy.Size = new System.Drawing.Size( 225, 22 );
            this.ToolStripMenuItemCopy.Text = "ｺﾋﾟｰ(&C)";
            this.ToolStripMenuItemCopy.Click += new System.EventHandler( this.ToolStripMenuItemCopy_Click );
            // 
            // ToolStripMenuItemPaste
            // 
            this.ToolStripMenuItemPaste.Name = "ToolStripMenuItemPaste";
            this.ToolStripMenuItemPaste.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V ) ) );
            this.ToolStripMenuItemPaste.Size = new System.Drawing.Size( 225, 22 );
            this.ToolStripMenuItemPaste.Text = "貼り付け(&P)";
            this.ToolStripMenuItemPaste.Click += new System.EventHandler( this.ToolStripMenuItemPaste_Click );
            // 
            // ToolStripMenuItemClear
            // 
            this.ToolStripMenuItemClear.Name = "ToolStripMenuItemClear";
            this.ToolStripMenuItemClear.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.ToolStripMenuItemClear.Size = new System.Drawing.Size( 225, 22 );
            this.ToolStripMenuItemClear.Text = "ｸﾘｱ(&D)";
            this.ToolStripMenuItemClear.Click += new System.EventHandler( this.ToolStripMenuItemClear_Click );
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size( 222, 6 );
            // 
            // ToolStripMenuItemSetFunc
            // 
            this.ToolStripMenuItemSetFunc.Name = "ToolStripMenuItemSetFunc";
            this.ToolStripMenuItemSetFunc.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.ToolStripMenuItemSetFunc.Size = new System.Drawing.Size( 225, 22 );
            this.ToolStripMenuItemSetFunc.Text = "ｽｲｯﾁ機能割り当て(&E)";
            this.ToolStripMenuItemSetFunc.Click += new System.EventHandler( this.ToolStripMenuItemSetFunc_Click );
            // 
            // ToolStripMenuItemOpenavi
            // 
            this.ToolStripMenuItemOpenavi.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOpeRerunNormal,
            this.ToolStripMenuItemOpeRerunEdit} );
            this.ToolStripMenuItemOpenavi.Name = "ToolStripMenuItemOpenavi";
            this.ToolStripMenuItemOpenavi.Size = new System.Drawing.Size( 68, 20 );
            this.ToolStripMenuItemOpenavi.Text = "ｵﾍﾟﾅﾋﾞ(&O)";
            // 
            // ToolStripMenuItemOpeRerunNormal
            // 
            this.ToolStripMenuItemOpeRerunNormal.Name = "ToolStripMenuItemOpeRerunNormal";
            this.ToolStripMenuItemOpeRerunNormal.Size = new System.Drawing.Size( 342, 22 );
            this.ToolStripMenuItemOpeRerunNormal.Text = "通常利用するｾｯﾄﾌｧｲﾙでｵﾍﾟﾚｰﾄﾅﾋﾞを(再)起動する(&P)";
            this.ToolStripMenuItemOpeRerunNormal.Click += new System.EventHandler( this.ToolStripMenuItemOpeRerunNormal_Click );
            // 
            // ToolStripMenuItemOpeRerunEdit
            // 
            this.ToolStripMenuItemOpeRerunEdit.Name = "ToolStripMenuItemOpeRerunEdit";
            this.ToolStripMenuItemOpeRerunEdit.Size = new System.Drawing.Size( 342, 22 );
            this.ToolStripMenuItemOpeRerunEdit.Text = "現在編集中のｾｯﾄﾌｧｲﾙでｵﾍﾟﾚｰﾄﾅﾋﾞを(再)起動する(&N)";
            this.ToolStripMenuItemOpeRerunEdit.Click += new System.EventHandler( this.ToolStripMenuItemOpeRerunEdit_Click );
            // 
            // ToolStripMenuItemWindow
            // 
            this.ToolStripMenuItemWindow.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOpeSetup,
            this.toolStripSeparator1,
            this.ToolStripMenuItemOpeSetKb1,
            this.ToolStripMenuItemOpeSetKb2,
            this.ToolStripMenuItemOpeSetKb3,
            this.ToolStripMenuItemOpeSetKb4,
            this.ToolStripMenuItemOpeSetKb5,
            this.toolStripSeparator2,
            this.ToolStripMenuItemOpeSetSwKbdScan,
            this.ToolStripMenuItemOpeSetSwScrScan,
            this.toolStripSeparator3,
            this.ToolStripMenuItemAllClose} );
            this.ToolStripMenuItemWindow.Name = "ToolStripMenuItemWindow";
            this.ToolStripMenuItemWindow.Size = new System.Drawing.Size( 71, 20 );
            this.ToolStripMenuItemWindow.Text = "ｳｨﾝﾄﾞｳ(&W)";
            this.ToolStripMenuItemWindow.DropDownOpening += new System.EventHandler( this.ToolStripMenuItemWindow_DropDownOpening );
            // 
            // ToolStripMenuItemOpeSetup
            // 
            this.ToolStripMenuItemOpeSetup.Name = "ToolStripMenuItemOpeSetup";
            this.ToolStripMenuItemOpeSetup.Size = new System.Drawing.Size( 218, 22 );
            this.ToolStripMenuItemOpeSetup.Text = "ｵﾍﾟﾚｰﾄﾅﾋﾞ設定(&O)";
            this.ToolStripMenuItemOpeSetup.Click += new System.EventHandler( this.ToolStripMenuItemOpeSetup_Click );
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size( 215, 6 );
            // 
            // ToolStripMenuItemOpeSetKb1
            // 
            this.ToolStripMenuItemOpeSetKb1.Name = "ToolStripMenuItemOpeSetKb1";
            this.ToolStripMenuItemOpeSetKb1.Size = new System.Drawing.Size( 218, 22 );
            this.ToolStripMenuItemOpeSetKb1.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集１)(&1)";
            this.ToolStripMenuItemOpeSetKb1.Click += new System.EventHandler( this.ToolStripMenuItemOpeSetKb1_Click );
            // 
            // ToolStripMenuItemOpeSetKb2
            // 
            this.ToolStripMenuItemOpeSetKb2.Name = "ToolStripMenuItemOpeSetKb2";
            this.ToolStripMenuItemOpeSetKb2.Size = new System.Drawing.Size( 218, 22 );
            this.ToolStripMenuItemOpeSetKb2.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集２)(&2)";
            this.ToolStripMenuItemOpeSetKb2.Click += new System.EventHandler( this.ToolStripMenuItemOpeSetKb2_Click );
            // 
            // ToolStripMenuItemOpeSetKb3
            // 
            this.ToolStripMenuItemOpeSetKb3.Name = "ToolStripMenuItemOpeSetKb3";
            this.ToolStripMenuItemOpeSetKb3.Size = new System.Drawing.Size( 218, 22 );
            this.ToolStripMenuItemOpeSetKb3.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集３)(&3)";
            this.ToolStripMenuItemOpeSetKb3.Click += new System.EventHandler( this.ToolStripMenuItemOpeSetKb3_Click );
            // 
            // ToolStripMenuItemOpeSetKb4
            // 
            this.ToolStripMenuItemOpeSetKb4.Name = "ToolStripMenuItemOpeSetKb4";
            this.ToolStripMenuItemOpeSetKb4.Size = new System.Drawing.Size( 218, 22 );
            this.ToolStripMenuItemOpeSetKb4.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集４)(&4)";
            this.ToolStripMenuItemOpeSetKb4.Click += new System.EventHandler( this.ToolStripMenuItemOpeSetKb4_Click );
            // 
            // ToolStripMenuItemOpeSetKb5
            // 
            this.ToolStripMenuItemOpeSetKb5.Name = "ToolStripMenuItemOpeSetKb5";
            this.ToolStripMenuItemOpeSetKb5.Size = new System.Drawing.Size( 218, 22 );
            this.ToolStripMenuItemOpeSetKb5.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集5)(&5)";
            this.ToolStripMenuItemOpeSetKb5.Click += new System.EventHandler( this.ToolStripMenuItemOpeSetKb5_Click );
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size( 215, 6 );
            // 
            // ToolStripMenuItemOpeSetSwKbdScan
            // 
            this.ToolStripMenuItemOpeSetSwKbdScan.Name = "ToolStripMenuItemOpeSetSwKbdScan";
            this.ToolStripMenuItemOpeSetSwKbdScan.Size = new System.Drawing.Size( 218, 22 );
            this.ToolStripMenuItemOpeSetSwKbdScan.Text = "(ｷｰﾎﾞｰﾄﾞｽｷｬﾝｽｲｯﾁ編集)(&K)";
            this.ToolStripMenuItemOpeSetSwKbdScan.Click += new System.EventHandler( this.ToolStripMenuItemOpeSetSwKbdScan_Click );
            // 
            // ToolStripMenuItemOpeSetSwScrScan
            // 
            this.ToolStripMenuItemOpeSetSwScrScan.Name = "ToolStripMenuItemOpeSetSwScrScan";
            this.ToolStripMenuItemOpeSetSwScrScan.Size = new System.Drawing.Size( 218, 22 );
            this.ToolStripMenuItemOpeSetSwScrScan.Text = "(画面ｽｷｬﾝｽｲｯﾁ編集)(&G)";
            this.ToolStripMenuItemOpeSetSwScrScan.Click += new System.EventHandler( this.ToolStripMenuItemOpeSetSwScrScan_Click );
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size( 215, 6 );
            // 
            // ToolStripMenuItemAllClose
            // 
            this.ToolStripMenuItemAllClose.Name = "ToolStripMenuItemAllClose";
            this.ToolStripMenuItemAllClose.Size = new System.Drawing.Size( 218, 22 );
            this.ToolStripMenuItemAllClose.Text = "すべて閉じる(&X)";
            this.ToolStripMenuItemAllClose.Click += new System.EventHandler( this.ToolStripMenuItemAllClose_Click );
            // 
            // ToolStripMenuItemTool
            // 
            this.ToolStripMenuItemTool.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemJump} );
            this.ToolStripMenuItemTool.Name = "ToolStripMenuItemTool";
            this.ToolStripMenuItemTool.Size = new System.Drawing.Size( 55, 20 );
            this.ToolStripMenuItemTool.Text = "ﾂｰﾙ(&T)";
            this.ToolStripMenuItemTool.DropDownOpening += new System.EventHandler( this.ToolStripMenuItemTool_DropDownOpening );
            // 
            // ToolStripMenuItemJump
            // 
            this.ToolStripMenuItemJump.Name = "ToolStripMenuItemJump";
            this.ToolStripMenuItemJump.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J ) ) );
            this.ToolStripMenuItemJump.Size = new System.Drawing.Size( 203, 22 );
            this.ToolStripMenuItemJump.Text = "ｼﾞｬﾝﾌﾟ位置設定(&J)";
            this.ToolStripMenuItemJump.Click += new System.EventHandler( this.ToolStripMenuItemJump_Click );
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point( 0, 0 );
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add( this.buttonFuncCorver );
            this.splitContainerMain.Panel1.Controls.Add( this.panelFunc );
            this.splitContainerMain.Panel1.Controls.Add( this.listViewFunc );
            this.splitContainerMain.Panel1.Controls.Add( this.labelSwCover );
            this.splitContainerMain.Panel1.Controls.Add( this.buttonSwCorver );
            this.splitContainerMain.Panel1.Controls.Add( this.panelSw );
            this.splitContainerMain.Panel1.Controls.Add( this.listViewSw );
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add( this.textBoxCmdInfo );
            this.splitContainerMain.Size = new System.Drawing.Size( 727, 492 );
            this.splitContainerMain.SplitterDistance = 297;
            this.splitContainerMain.TabIndex = 0;
            this.splitContainerMain.TabStop = false;
            // 
            // buttonFuncCorver
            // 
            this.buttonFuncCorver.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonFuncCorver.Location = new System.Drawing.Point( 716, 28 );
            this.buttonFuncCorver.Name = "buttonFuncCorver";
            this.buttonFuncCorver.Size = new System.Drawing.Size( 0, 0 );
            this.buttonFuncCorver.TabIndex = 0;
            this.buttonFuncCorver.UseVisualStyleBackColor = true;
            // 
            // panelFunc
            // 
            this.panelFunc.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.panelFunc.AutoScroll = true;
            this.panelFunc.BackColor = System.Drawing.SystemColors.Window;
            this.panelFunc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFunc.Location = new System.Drawing.Point( 211, 51 );
            this.panelFunc.Name = "panelFunc";
            this.panelFunc.Size = new System.Drawing.Size( 502, 236 );
            this.panelFunc.TabIndex = 4;
            this.panelFunc.MouseDown += new System.Windows.Forms.MouseEventHandler( this.panelFunc_MouseDown );
            this.panelFunc.Scroll += new System.Windows.Forms.ScrollEventHandler( this.panelFunc_Scroll );
            this.panelFunc.MouseUp += new System.Windows.Forms.MouseEventHandler( this.panelFunc_MouseUp );
            this.panelFunc.SizeChanged += new System.EventHandler( this.panelFunc_SizeChanged );
            // 
            // listViewFunc
            // 
            this.listViewFunc.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.listViewFunc.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFunc1,
            this.columnHeaderFunc2,
            this.columnHeaderFunc3,
            this.columnHeaderFunc4,
            this.columnHeaderFunc5} );
            this.listViewFunc.Location = new System.Drawing.Point( 211, 28 );
            this.listViewFunc.Name = "listViewFunc";
            this.listViewFunc.Size = new System.Drawing.Size( 502, 260 );
            this.listViewFunc.TabIndex = 2;
            this.listViewFunc.UseCompatibleStateImageBehavior = false;
            this.listViewFunc.View = System.Windows.Forms.View.Details;
            this.listViewFunc.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler( this.listViewFunc_ColumnWidthChanged );
            this.listViewFunc.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.listViewFunc_ColumnClick );
            this.listViewFunc.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler( this.listViewFunc_ColumnWidthChanging );
            // 
            // columnHeaderFunc1
            // 
            this.columnHeaderFunc1.Text = "機能1";
            this.columnHeaderFunc1.Width = 100;
            // 
            // columnHeaderFunc2
            // 
            this.columnHeaderFunc2.Text = "機能2";
            this.columnHeaderFunc2.Width = 100;
            // 
            // columnHeaderFunc3
            // 
            this.columnHeaderFunc3.Text = "機能3";
            this.columnHeaderFunc3.Width = 100;
            // 
            // columnHeaderFunc4
            // 
            this.columnHeaderFunc4.Text = "機能4";
            this.columnHeaderFunc4.Width = 100;
            // 
            // columnHeaderFunc5
            // 
            this.columnHeaderFunc5.Text = "機能5";
            this.columnHeaderFunc5.Width = 100;
            // 
            // labelSwCover
            // 
            this.labelSwCover.AutoSize = true;
            this.labelSwCover.Location = new System.Drawing.Point( 210, 276 );
            this.labelSwCover.Name = "labelSwCover";
            this.labelSwCover.Size = new System.Drawing.Size( 0, 12 );
            this.labelSwCover.TabIndex = 24;
            // 
            // buttonSwCorver
            // 
            this.buttonSwCorver.Enabled = false;
            this.buttonSwCorver.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonSwCorver.Location = new System.Drawing.Point( -1, 22 );
            this.buttonSwCorver.Name = "buttonSwCorver";
            this.buttonSwCorver.Size = new System.Drawing.Size( 0, 0 );
            this.buttonSwCorver.TabIndex = 22;
            this.buttonSwCorver.UseVisualStyleBackColor = true;
            // 
            // panelSw
            // 
            this.panelSw.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.panelSw.AutoScroll = true;
            this.panelSw.BackColor = System.Drawing.SystemColors.Window;
            this.panelSw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSw.Controls.Add( this.buttonDummy );
            this.panelSw.Location = new System.Drawing.Point( 11, 51 );
            this.panelSw.Name = "panelSw";
            this.panelSw.Size = new System.Drawing.Size( 227, 236 );
            this.panelSw.TabIndex = 3;
            // 
            // buttonDummy
            // 
            this.buttonDummy.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDummy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDummy.Location = new System.Drawing.Point( 200, -1 );
            this.buttonDummy.Name = "buttonDummy";
            this.buttonDummy.Size = new System.Drawing.Size( 25, 31 );
            this.buttonDummy.TabIndex = 16;
            this.buttonDummy.Text = "ダミー";
            this.buttonDummy.UseVisualStyleBackColor = false;
            // 
            // listViewSw
            // 
            this.listViewSw.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.listViewSw.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSw} );
            this.listViewSw.Location = new System.Drawing.Point( 11, 28 );
            this.listViewSw.Name = "listViewSw";
            this.listViewSw.Size = new System.Drawing.Size( 227, 260 );
            this.listViewSw.TabIndex = 1;
            this.listViewSw.UseCompatibleStateImageBehavior = false;
            this.listViewSw.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderSw
            // 
            this.columnHeaderSw.Text = "ｽｲｯﾁ数 = 0";
            this.columnHeaderSw.Width = 200;
            // 
            // textBoxCmdInfo
            // 
            this.textBoxCmdInfo.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.textBoxCmdInfo.Font = new System.Drawing.Font( "MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.textBoxCmdInfo.Location = new System.Drawing.Point( 11, 12 );
            this.textBoxCmdInfo.Multiline = true;
            this.textBoxCmdInfo.Name = "textBoxCmdInfo";
            this.textBoxCmdInfo.ReadOnly = true;
            this.textBoxCmdInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxCmdInfo.Size = new System.Drawing.Size( 702, 166 );
            this.textBoxCmdInfo.TabIndex = 5;
            // 
            // contextMenuStripCell
            // 
            this.contextMenuStripCell.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemContextMenuCut,
            this.ToolStripMenuItemContextMenuCopy,
            this.ToolStripMenuItemContextMenuPaste,
            this.ToolStripMenuItemContextMenuClear,
            this.toolStripSeparator6,
            this.ToolStripMenuItemContextMenuSetFunc} );
            this.contextMenuStripCell.Name = "contextMenuStripCell";
            this.contextMenuStripCell.Size = new System.Drawing.Size( 179, 120 );
            this.contextMenuStripCell.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuStripCell_Opening );
            // 
            // ToolStripMenuItemContextMenuCut
            // 
            this.ToolStripMenuItemContextMenuCut.Name = "ToolStripMenuItemContextMenuCut";
            this.ToolStripMenuItemContextMenuCut.Size = new System.Drawing.Size( 178, 22 );
            this.ToolStripMenuItemContextMenuCut.Text = "切り取り(&T)";
            this.ToolStripMenuItemContextMenuCut.Click += new System.EventHandler( this.ToolStripMenuItemContextMenuCut_Click );
            // 
            // ToolStripMenuItemContextMenuCopy
            // 
            this.ToolStripMenuItemContextMenuCopy.Name = "ToolStripMenuItemContextMenuCopy";
            this.ToolStripMenuItemContextMenuCopy.Size = new System.Drawing.Size( 178, 22 );
            this.ToolStripMenuItemContextMenuCopy.Text = "ｺﾋﾟｰ(&C)";
            this.ToolStripMenuItemContextMenuCopy.Click += new System.EventHandler( this.ToolStripMenuItemContextMenuCopy_Click );
            // 
            // ToolStripMenuItemContextMenuPaste
            // 
            this.ToolStripMenuItemContextMenuPaste.Name = "ToolStripMenuItemContextMenuPaste";
            this.ToolStripMenuItemContextMenuPaste.Size = new System.Drawing.Size( 178, 22 );
            this.ToolStripMenuItemContextMenuPaste.Text = "貼り付け(&P)";
            this.ToolStripMenuItemContextMenuPaste.Click += new System.EventHandler( this.ToolStripMenuItemContextMenuPaste_Click );
            // 
            // ToolStripMenuItemContextMenuClear
            // 
            this.ToolStripMenuItemContextMenuClear.Name = "ToolStripMenuItemContextMenuClear";
            this.ToolStripMenuItemContextMenuClear.Size = new System.Drawing.Size( 178, 22 );
            this.ToolStripMenuItemContextMenuClear.Text = "ｸﾘｱ(&D)";
            this.ToolStripMenuItemContextMenuClear.Click += new System.EventHandler( this.ToolStripMenuItemContextMenuClear_Click );
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size( 175, 6 );
            // 
            // ToolStripMenuItemContextMenuSetFunc
            // 
            this.ToolStripMenuItemContextMenuSetFunc.Name = "ToolStripMenuItemContextMenuSetFunc";
            this.ToolStripMenuItemContextMenuSetFunc.Size = new System.Drawing.Size( 178, 22 );
            this.ToolStripMenuItemContextMenuSetFunc.Text = "ｽｲｯﾁ機能割り当て(&E)";
            this.ToolStripMenuItemContextMenuSetFunc.Click += new System.EventHandler( this.ToolStripMenuItemContextMenuSetFunc_Click );
            // 
            // FormSetSwMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 727, 492 );
            this.Controls.Add( this.menuStripMain );
            this.Controls.Add( this.splitContainerMain );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormSetSwMain";
            this.Text = " - ｽｲｯﾁ機能設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormSetSwMain_FormClosing );
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FormSetSwMain_KeyDown );
            this.Load += new System.EventHandler( this.FormSetSwMain_Load );
            this.menuStripMain.ResumeLayout( false );
            this.menuStripMain.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout( false );
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout( false );
            this.splitContainerMain.Panel2.PerformLayout();
            this.splitContainerMain.ResumeLayout( false );
            this.panelSw.ResumeLayout( false );
            this.contextMenuStripCell.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenavi;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWindow;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUndo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReset;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetFunc;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeRerunNormal;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeRerunEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetup;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetSwKbdScan;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetSwScrScan;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAllClose;
        private System.Windows.Forms.ListView listViewFunc;
        private System.Windows.Forms.ColumnHeader columnHeaderFunc1;
        private System.Windows.Forms.ColumnHeader columnHeaderFunc2;
        private System.Windows.Forms.ColumnHeader columnHeaderFunc3;
        private System.Windows.Forms.ListView listViewSw;
        private System.Windows.Forms.ColumnHeader columnHeaderSw;
        private System.Windows.Forms.Button buttonDummy;
        private System.Windows.Forms.Panel panelFunc;
        private System.Windows.Forms.Panel panelSw;
        private System.Windows.Forms.ColumnHeader columnHeaderFunc4;
        private System.Windows.Forms.ColumnHeader columnHeaderFunc5;
        private System.Windows.Forms.Button buttonSwCorver;
        private System.Windows.Forms.Button buttonFuncCorver;
        private System.Windows.Forms.Label labelSwCover;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb5;
        private System.Windows.Forms.TextBox textBoxCmdInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCell;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemContextMenuCut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemContextMenuCopy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemContextMenuPaste;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemContextMenuClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemContextMenuSetFunc;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTool;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemJump;
    }
}
