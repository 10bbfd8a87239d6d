namespace OpeSetup
{
    partial class FormSetupMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer1 = new System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetupMain)); 
            this.menuStripOpeSetUp = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemNewMake = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMakeStdSet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMakeNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemOutputSetInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemSetNormalUse = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHistoryNormalUse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemHistorySetFile1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHistorySetFile2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHistorySetFile3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenaviMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeRerunNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeRerunEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetKb5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemOpeSetSwKbdScan = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpeSetSwScrScan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemAllClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemToolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSwPort = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemUsb = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCom1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCom2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCom3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCom4 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCom5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCom6 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCom7 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCom8 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAutoIme = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAutoSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemVerInfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemVerInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.TLVOpeSetUp = new System.Windows.Forms.TreeListView();
            this.columnHeaderItem = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.imageListOpeSetUp = new System.Windows.Forms.ImageList(this.components);
            this.ToolStripMenuItemDelayStart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripOpeSetUp.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripOpeSetUp
            // 
            this.menuStripOpeSetUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFileMenu,
            this.ToolStripMenuItemOpenaviMenu,
            this.ToolStripMenuItemWindowMenu,
            this.ToolStripMenuItemToolMenu,
            this.ToolStripMenuItemVerInfoMenu});
            this.menuStripOpeSetUp.Location = new System.Drawing.Point(0, 0);
            this.menuStripOpeSetUp.Name = "menuStripOpeSetUp";
            this.menuStripOpeSetUp.Size = new System.Drawing.Size(792, 26);
            this.menuStripOpeSetUp.TabIndex = 0;
            this.menuStripOpeSetUp.Text = "menuStrip1";
            // 
            // ToolStripMenuItemFileMenu
            // 
            this.ToolStripMenuItemFileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemNewMake,
            this.toolStripSeparator1,
            this.ToolStripMenuItemOpen,
            this.ToolStripMenuItemSave,
            this.ToolStripMenuItemSaveAs,
            this.toolStripSeparator2,
            this.ToolStripMenuItemImport,
            this.ToolStripMenuItemExport,
            this.toolStripSeparator3,
            this.ToolStripMenuItemOutputSetInfo,
            this.toolStripSeparator4,
            this.ToolStripMenuItemSetNormalUse,
            this.ToolStripMenuItemHistoryNormalUse,
            this.toolStripSeparator5,
            this.ToolStripMenuItemHistorySetFile1,
            this.ToolStripMenuItemHistorySetFile2,
            this.ToolStripMenuItemHistorySetFile3,
            this.toolStripSeparator6,
            this.ToolStripMenuItemClose});
            this.ToolStripMenuItemFileMenu.Name = "ToolStripMenuItemFileMenu";
            this.ToolStripMenuItemFileMenu.Size = new System.Drawing.Size(61, 22);
            this.ToolStripMenuItemFileMenu.Text = "ﾌｧｲﾙ(&F)";
            this.ToolStripMenuItemFileMenu.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemFileMenu_DropDownOpening);
            // 
            // ToolStripMenuItemNewMake
            // 
            this.ToolStripMenuItemNewMake.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemMakeStdSet,
            this.ToolStripMenuItemMakeNew});
            this.ToolStripMenuItemNewMake.Name = "ToolStripMenuItemNewMake";
            this.ToolStripMenuItemNewMake.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemNewMake.Text = "新規作成(&N)";
            // 
            // ToolStripMenuItemMakeStdSet
            // 
            this.ToolStripMenuItemMakeStdSet.Name = "ToolStripMenuItemMakeStdSet";
            this.ToolStripMenuItemMakeStdSet.Size = new System.Drawing.Size(214, 22);
            this.ToolStripMenuItemMakeStdSet.Text = "標準セットから作成(&I)";
            this.ToolStripMenuItemMakeStdSet.Click += new System.EventHandler(this.ToolStripMenuItemMakeStdSet_Click);
            // 
            // ToolStripMenuItemMakeNew
            // 
            this.ToolStripMenuItemMakeNew.Name = "ToolStripMenuItemMakeNew";
            this.ToolStripMenuItemMakeNew.Size = new System.Drawing.Size(214, 22);
            this.ToolStripMenuItemMakeNew.Text = "未設定の状態から作成(&Z)";
            this.ToolStripMenuItemMakeNew.Click += new System.EventHandler(this.ToolStripMenuItemMakeNew_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(238, 6);
            // 
            // ToolStripMenuItemOpen
            // 
            this.ToolStripMenuItemOpen.Name = "ToolStripMenuItemOpen";
            this.ToolStripMenuItemOpen.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemOpen.Text = "ﾌｧｲﾙを開く(&O)";
            this.ToolStripMenuItemOpen.Click += new System.EventHandler(this.ToolStripMenuItemOpen_Click);
            // 
            // ToolStripMenuItemSave
            // 
            this.ToolStripMenuItemSave.Name = "ToolStripMenuItemSave";
            this.ToolStripMenuItemSave.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemSave.Text = "上書き保存(&S)";
            this.ToolStripMenuItemSave.Click += new System.EventHandler(this.ToolStripMenuItemSave_Click);
            // 
            // ToolStripMenuItemSaveAs
            // 
            this.ToolStripMenuItemSaveAs.Name = "ToolStripMenuItemSaveAs";
            this.ToolStripMenuItemSaveAs.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemSaveAs.Text = "名前をつけて保存(&A)";
            this.ToolStripMenuItemSaveAs.Click += new System.EventHandler(this.ToolStripMenuItemSaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(238, 6);
            // 
            // ToolStripMenuItemImport
            // 
            this.ToolStripMenuItemImport.Name = "ToolStripMenuItemImport";
            this.ToolStripMenuItemImport.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemImport.Text = "ｲﾝﾎﾟｰﾄ(&I)";
            this.ToolStripMenuItemImport.Click += new System.EventHandler(this.ToolStripMenuItemImport_Click);
            // 
            // ToolStripMenuItemExport
            // 
            this.ToolStripMenuItemExport.Name = "ToolStripMenuItemExport";
            this.ToolStripMenuItemExport.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemExport.Text = "ｴｸｽﾎﾟｰﾄ(&E)";
            this.ToolStripMenuItemExport.Click += new System.EventHandler(this.ToolStripMenuItemExport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(238, 6);
            // 
            // ToolStripMenuItemOutputSetInfo
            // 
            this.ToolStripMenuItemOutputSetInfo.Name = "ToolStripMenuItemOutputSetInfo";
            this.ToolStripMenuItemOutputSetInfo.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemOutputSetInfo.Text = "設定情報ﾌｧｲﾙ出力(&P)";
            this.ToolStripMenuItemOutputSetInfo.Click += new System.EventHandler(this.ToolStripMenuItemOutputSetInfo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(238, 6);
            // 
            // ToolStripMenuItemSetNormalUse
            // 
            this.ToolStripMenuItemSetNormalUse.Name = "ToolStripMenuItemSetNormalUse";
            this.ToolStripMenuItemSetNormalUse.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemSetNormalUse.Text = "通常利用するｾｯﾄﾌｧｲﾙに設定(&J)";
            this.ToolStripMenuItemSetNormalUse.Click += new System.EventHandler(this.ToolStripMenuItemSetNormalUse_Click);
            // 
            // ToolStripMenuItemHistoryNormalUse
            // 
            this.ToolStripMenuItemHistoryNormalUse.Name = "ToolStripMenuItemHistoryNormalUse";
            this.ToolStripMenuItemHistoryNormalUse.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemHistoryNormalUse.Text = "(通常ｾｯﾄﾌｧｲﾙ)(&0)";
            this.ToolStripMenuItemHistoryNormalUse.Click += new System.EventHandler(this.ToolStripMenuItemHistoryNormalUse_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(238, 6);
            // 
            // ToolStripMenuItemHistorySetFile1
            // 
            this.ToolStripMenuItemHistorySetFile1.Name = "ToolStripMenuItemHistorySetFile1";
            this.ToolStripMenuItemHistorySetFile1.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemHistorySetFile1.Text = "(履歴ｾｯﾄﾌｧｲﾙ１)(&1)";
            this.ToolStripMenuItemHistorySetFile1.Click += new System.EventHandler(this.ToolStripMenuItemHistorySetFile1_Click);
            // 
            // ToolStripMenuItemHistorySetFile2
            // 
            this.ToolStripMenuItemHistorySetFile2.Name = "ToolStripMenuItemHistorySetFile2";
            this.ToolStripMenuItemHistorySetFile2.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemHistorySetFile2.Text = "(履歴ｾｯﾄﾌｧｲﾙ２)(&2)";
            this.ToolStripMenuItemHistorySetFile2.Click += new System.EventHandler(this.ToolStripMenuItemHistorySetFile2_Click);
            // 
            // ToolStripMenuItemHistorySetFile3
            // 
            this.ToolStripMenuItemHistorySetFile3.Name = "ToolStripMenuItemHistorySetFile3";
            this.ToolStripMenuItemHistorySetFile3.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemHistorySetFile3.Text = "(履歴ｾｯﾄﾌｧｲﾙ３)(&3)";
            this.ToolStripMenuItemHistorySetFile3.Click += new System.EventHandler(this.ToolStripMenuItemHistorySetFile3_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(238, 6);
            // 
            // ToolStripMenuItemClose
            // 
            this.ToolStripMenuItemClose.Name = "ToolStripMenuItemClose";
            this.ToolStripMenuItemClose.Size = new System.Drawing.Size(241, 22);
            this.ToolStripMenuItemClose.Text = "閉じる(&X)";
            this.ToolStripMenuItemClose.Click += new System.EventHandler(this.ToolStripMenuItemClose_Click);
            // 
            // ToolStripMenuItemOpenaviMenu
            // 
            this.ToolStripMenuItemOpenaviMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOpeRerunNormal,
            this.ToolStripMenuItemOpeRerunEdit});
            this.ToolStripMenuItemOpenaviMenu.Name = "ToolStripMenuItemOpenaviMenu";
            this.ToolStripMenuItemOpenaviMenu.Size = new System.Drawing.Size(75, 22);
            this.ToolStripMenuItemOpenaviMenu.Text = "ｵﾍﾟﾅﾋﾞ(&O)";
            // 
            // ToolStripMenuItemOpeRerunNormal
            // 
            this.ToolStripMenuItemOpeRerunNormal.Name = "ToolStripMenuItemOpeRerunNormal";
            this.ToolStripMenuItemOpeRerunNormal.Size = new System.Drawing.Size(357, 22);
            this.ToolStripMenuItemOpeRerunNormal.Text = "通常利用するｾｯﾄﾌｧｲﾙでｵﾍﾟﾚｰﾄﾅﾋﾞを(再)起動する(&P)";
            this.ToolStripMenuItemOpeRerunNormal.Click += new System.EventHandler(this.ToolStripMenuItemOpeRerunNormal_Click);
            // 
            // ToolStripMenuItemOpeRerunEdit
            // 
            this.ToolStripMenuItemOpeRerunEdit.Name = "ToolStripMenuItemOpeRerunEdit";
            this.ToolStripMenuItemOpeRerunEdit.Size = new System.Drawing.Size(357, 22);
            this.ToolStripMenuItemOpeRerunEdit.Text = "現在編集中のｾｯﾄﾌｧｲﾙでｵﾍﾟﾚｰﾄﾅﾋﾞを(再)起動する(&N)";
            this.ToolStripMenuItemOpeRerunEdit.Click += new System.EventHandler(this.ToolStripMenuItemOpeRerunEdit_Click);
            // 
            // ToolStripMenuItemWindowMenu
            // 
            this.ToolStripMenuItemWindowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOpeSetKb1,
            this.ToolStripMenuItemOpeSetKb2,
            this.ToolStripMenuItemOpeSetKb3,
            this.ToolStripMenuItemOpeSetKb4,
            this.ToolStripMenuItemOpeSetKb5,
            this.toolStripSeparator7,
            this.ToolStripMenuItemOpeSetSwKbdScan,
            this.ToolStripMenuItemOpeSetSwScrScan,
            this.toolStripSeparator8,
            this.ToolStripMenuItemAllClose});
            this.ToolStripMenuItemWindowMenu.Name = "ToolStripMenuItemWindowMenu";
            this.ToolStripMenuItemWindowMenu.Size = new System.Drawing.Size(78, 22);
            this.ToolStripMenuItemWindowMenu.Text = "ｳｨﾝﾄﾞｳ(&W)";
            this.ToolStripMenuItemWindowMenu.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemWindowMenu_DropDownOpening);
            // 
            // ToolStripMenuItemOpeSetKb1
            // 
            this.ToolStripMenuItemOpeSetKb1.Name = "ToolStripMenuItemOpeSetKb1";
            this.ToolStripMenuItemOpeSetKb1.Size = new System.Drawing.Size(218, 22);
            this.ToolStripMenuItemOpeSetKb1.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集１)(&1)";
            this.ToolStripMenuItemOpeSetKb1.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb1_Click);
            // 
            // ToolStripMenuItemOpeSetKb2
            // 
            this.ToolStripMenuItemOpeSetKb2.Name = "ToolStripMenuItemOpeSetKb2";
            this.ToolStripMenuItemOpeSetKb2.Size = new System.Drawing.Size(218, 22);
            this.ToolStripMenuItemOpeSetKb2.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集２)(&2)";
            this.ToolStripMenuItemOpeSetKb2.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb2_Click);
            // 
            // ToolStripMenuItemOpeSetKb3
            // 
            this.ToolStripMenuItemOpeSetKb3.Name = "ToolStripMenuItemOpeSetKb3";
            this.ToolStripMenuItemOpeSetKb3.Size = new System.Drawing.Size(218, 22);
            this.ToolStripMenuItemOpeSetKb3.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集３)(&3)";
            this.ToolStripMenuItemOpeSetKb3.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb3_Click);
            // 
            // ToolStripMenuItemOpeSetKb4
            // 
            this.ToolStripMenuItemOpeSetKb4.Name = "ToolStripMenuItemOpeSetKb4";
            this.ToolStripMenuItemOpeSetKb4.Size = new System.Drawing.Size(218, 22);
            this.ToolStripMenuItemOpeSetKb4.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集４)(&4)";
            this.ToolStripMenuItemOpeSetKb4.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb4_Click);
            // 
            // ToolStripMenuItemOpeSetKb5
            // 
            this.ToolStripMenuItemOpeSetKb5.Name = "ToolStripMenuItemOpeSetKb5";
            this.ToolStripMenuItemOpeSetKb5.Size = new System.Drawing.Size(218, 22);
            this.ToolStripMenuItemOpeSetKb5.Text = "(ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ編集５)(&5)";
            this.ToolStripMenuItemOpeSetKb5.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetKb5_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(215, 6);
            // 
            // ToolStripMenuItemOpeSetSwKbdScan
            // 
            this.ToolStripMenuItemOpeSetSwKbdScan.Name = "ToolStripMenuItemOpeSetSwKbdScan";
            this.ToolStripMenuItemOpeSetSwKbdScan.Size = new System.Drawing.Size(218, 22);
            this.ToolStripMenuItemOpeSetSwKbdScan.Text = "(ｷｰﾎﾞｰﾄﾞｽｷｬﾝｽｲｯﾁ編集)(&K)";
            this.ToolStripMenuItemOpeSetSwKbdScan.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetSwKbdScan_Click);
            // 
            // ToolStripMenuItemOpeSetSwScrScan
            // 
            this.ToolStripMenuItemOpeSetSwScrScan.Name = "ToolStripMenuItemOpeSetSwScrScan";
            this.ToolStripMenuItemOpeSetSwScrScan.Size = new System.Drawing.Size(218, 22);
            this.ToolStripMenuItemOpeSetSwScrScan.Text = "(画面ｽｷｬﾝｽｲｯﾁ編集)(&G)";
            this.ToolStripMenuItemOpeSetSwScrScan.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetSwScrScan_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(215, 6);
            // 
            // ToolStripMenuItemAllClose
            // 
            this.ToolStripMenuItemAllClose.Name = "ToolStripMenuItemAllClose";
            this.ToolStripMenuItemAllClose.Size = new System.Drawing.Size(218, 22);
            this.ToolStripMenuItemAllClose.Text = "すべて閉じる(&X)";
            this.ToolStripMenuItemAllClose.Click += new System.EventHandler(this.ToolStripMenuItemAllClose_Click);
            // 
            // ToolStripMenuItemToolMenu
            // 
            this.ToolStripMenuItemToolMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSwPort,
            this.ToolStripMenuItemAutoIme,
            this.ToolStripMenuItemAutoSave,
            this.ToolStripMenuItemDelayStart});
            this.ToolStripMenuItemToolMenu.Name = "ToolStripMenuItemToolMenu";
            this.ToolStripMenuItemToolMenu.Size = new System.Drawing.Size(56, 22);
            this.ToolStripMenuItemToolMenu.Text = "ﾂｰﾙ(&T)";
            this.ToolStripMenuItemToolMenu.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemToolMenu_DropDownOpening);
            // 
            // ToolStripMenuItemSwPort
            // 
            this.ToolStripMenuItemSwPort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemUsb,
            this.ToolStripMenuItemCom1,
            this.ToolStripMenuItemCom2,
            this.ToolStripMenuItemCom3,
            this.ToolStripMenuItemCom4,
            this.ToolStripMenuItemCom5,
            this.ToolStripMenuItemCom6,
            this.ToolStripMenuItemCom7,
            this.ToolStripMenuItemCom8});
            this.ToolStripMenuItemSwPort.Name = "ToolStripMenuItemSwPort";
            this.ToolStripMenuItemSwPort.Size = new System.Drawing.Size(368, 22);
            this.ToolStripMenuItemSwPort.Text = "ｽｲｯﾁﾎﾟｰﾄ(&P)";
            this.ToolStripMenuItemSwPort.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemSwPort_DropDownOpening);
            // 
            // ToolStripMenuItemUsb
            // 
            this.ToolStripMenuItemUsb.Name = "ToolStripMenuItemUsb";
            this.ToolStripMenuItemUsb.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemUsb.Text = "USB(&U)";
            this.ToolStripMenuItemUsb.Click += new System.EventHandler(this.ToolStripMenuItemUsb_Click);
            // 
            // ToolStripMenuItemCom1
            // 
            this.ToolStripMenuItemCom1.Name = "ToolStripMenuItemCom1";
            this.ToolStripMenuItemCom1.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemCom1.Text = "COM1(&1)";
            this.ToolStripMenuItemCom1.Click += new System.EventHandler(this.ToolStripMenuItemCom1_Click);
            // 
            // ToolStripMenuItemCom2
            // 
            this.ToolStripMenuItemCom2.Name = "ToolStripMenuItemCom2";
            this.ToolStripMenuItemCom2.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemCom2.Text = "COM2(&2)";
            this.ToolStripMenuItemCom2.Click += new System.EventHandler(this.ToolStripMenuItemCom2_Click);
            // 
            // ToolStripMenuItemCom3
            // 
            this.ToolStripMenuItemCom3.Name = "ToolStripMenuItemCom3";
            this.ToolStripMenuItemCom3.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemCom3.Text = "COM3(&3)";
            this.ToolStripMenuItemCom3.Click += new System.EventHandler(this.ToolStripMenuItemCom3_Click);
            // 
            // ToolStripMenuItemCom4
            // 
            this.ToolStripMenuItemCom4.Name = "ToolStripMenuItemCom4";
            this.ToolStripMenuItemCom4.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemCom4.Text = "COM4(&4)";
            this.ToolStripMenuItemCom4.Click += new System.EventHandler(this.ToolStripMenuItemCom4_Click);
            // 
            // ToolStripMenuItemCom5
            // 
            this.ToolStripMenuItemCom5.Name = "ToolStripMenuItemCom5";
            this.ToolStripMenuItemCom5.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemCom5.Text = "COM5(&5)";
            this.ToolStripMenuItemCom5.Click += new System.EventHandler(this.ToolStripMenuItemCom5_Click);
            // 
            // ToolStripMenuItemCom6
            // 
            this.ToolStripMenuItemCom6.Name = "ToolStripMenuItemCom6";
            this.ToolStripMenuItemCom6.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemCom6.Text = "COM6(&6)";
            this.ToolStripMenuItemCom6.Click += new System.EventHandler(this.ToolStripMenuItemCom6_Click);
            // 
            // ToolStripMenuItemCom7
            // 
            this.ToolStripMenuItemCom7.Name = "ToolStripMenuItemCom7";
            this.ToolStripMenuItemCom7.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemCom7.Text = "COM7(&7)";
            this.ToolStripMenuItemCom7.Click += new System.EventHandler(this.ToolStripMenuItemCom7_Click);
            // 
            // ToolStripMenuItemCom8
            // 
            this.ToolStripMenuItemCom8.Name = "ToolStripMenuItemCom8";
            this.ToolStripMenuItemCom8.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemCom8.Text = "COM8(&8)";
            this.ToolStripMenuItemCom8.Click += new System.EventHandler(this.ToolStripMenuItemCom8_Click);
            // 
            // ToolStripMenuItemAutoIme
            // 
            this.ToolStripMenuItemAutoIme.Name = "ToolStripMenuItemAutoIme";
            this.ToolStripMenuItemAutoIme.Size = new System.Drawing.Size(368, 22);
            this.ToolStripMenuItemAutoIme.Text = "自動的にIMEをONにする(&I)";
            this.ToolStripMenuItemAutoIme.Click += new System.EventHandler(this.ToolStripMenuItemAutoIme_Click);
            // 
            // ToolStripMenuItemAutoSave
            // 
            this.ToolStripMenuItemAutoSave.Name = "ToolStripMenuItemAutoSave";
            this.ToolStripMenuItemAutoSave.Size = new System.Drawing.Size(368, 22);
            this.ToolStripMenuItemAutoSave.Text = "ｵﾍﾟﾚｰﾄﾅﾋﾞ(再)起動時にｾｯﾄﾌｧｲﾙを自動的に保存する(&S)";
            this.ToolStripMenuItemAutoSave.Click += new System.EventHandler(this.ToolStripMenuItemAutoSave_Click);
            // 
            // ToolStripMenuItemVerInfoMenu
            // 
            this.ToolStripMenuItemVerInfoMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemVerInfo});
            this.ToolStripMenuItemVerInfoMenu.Name = "ToolStripMenuItemVerInfoMenu";
            this.ToolStripMenuItemVerInfoMenu.Size = new System.Drawing.Size(104, 22);
            this.ToolStripMenuItemVerInfoMenu.Text = "ﾊﾞｰｼﾞｮﾝ情報(&V)";
            // 
            // ToolStripMenuItemVerInfo
            // 
            this.ToolStripMenuItemVerInfo.Name = "ToolStripMenuItemVerInfo";
            this.ToolStripMenuItemVerInfo.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItemVerInfo.Text = "ﾊﾞｰｼﾞｮﾝ情報(&V)";
            this.ToolStripMenuItemVerInfo.Click += new System.EventHandler(this.ToolStripMenuItemVerInfo_Click);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 26);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.TLVOpeSetUp);
            this.splitContainerMain.Size = new System.Drawing.Size(792, 540);
            this.splitContainerMain.SplitterDistance = 345;
            this.splitContainerMain.TabIndex = 0;
            this.splitContainerMain.TabStop = false;
            // 
            // TLVOpeSetUp
            // 
            this.TLVOpeSetUp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderItem,
            this.columnHeaderValue});
            treeListViewItemCollectionComparer1.Column = 0;
            treeListViewItemCollectionComparer1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.TLVOpeSetUp.Comparer = treeListViewItemCollectionComparer1;
            this.TLVOpeSetUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLVOpeSetUp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.TLVOpeSetUp.HideSelection = false;
            this.TLVOpeSetUp.Location = new System.Drawing.Point(0, 0);
            this.TLVOpeSetUp.MultiSelect = false;
            this.TLVOpeSetUp.Name = "TLVOpeSetUp";
            this.TLVOpeSetUp.Size = new System.Drawing.Size(341, 536);
            this.TLVOpeSetUp.SmallImageList = this.imageListOpeSetUp;
            this.TLVOpeSetUp.Sorting = System.Windows.Forms.SortOrder.None;
            this.TLVOpeSetUp.TabIndex = 1;
            this.TLVOpeSetUp.UseCompatibleStateImageBehavior = false;
            this.TLVOpeSetUp.AfterCollapse += new System.Windows.Forms.TreeListViewEventHandler(this.TLVOpeSetUp_AfterCollapse);
            this.TLVOpeSetUp.BeforeExpand += new System.Windows.Forms.TreeListViewCancelEventHandler(this.TLVOpeSetUp_BeforeExpand);
            this.TLVOpeSetUp.BeforeCollapse += new System.Windows.Forms.TreeListViewCancelEventHandler(this.TLVOpeSetUp_BeforeCollapse);
            this.TLVOpeSetUp.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.TLVOpeSetUp_ItemSelectionChanged);
            this.TLVOpeSetUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TLVOpeSetUp_KeyDown);
            // 
            // columnHeaderItem
            // 
            this.columnHeaderItem.Text = "設定項目";
            this.columnHeaderItem.Width = 168;
            // 
            // columnHeaderValue
            // 
            this.columnHeaderValue.Text = "設定値";
            this.columnHeaderValue.Width = 168;
            // 
            // imageListOpeSetUp
            // 
            this.imageListOpeSetUp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOpeSetUp.ImageStream")));
            this.imageListOpeSetUp.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOpeSetUp.Images.SetKeyName(0, "ROOT.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(1, "INPUT.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(2, "INPUT_SCAN.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(3, "INPUT_SCAN_EXECTYPE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(4, "INPUT_SCAN_FUNCFIXTIME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(5, "INPUT_SCAN_INPUTFIXTIME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(6, "INPUT_SCAN_FUNCVALIDTIME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(7, "INPUT_TENKEY.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(8, "INPUT_TENKEY_INPUTFIXTIME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(9, "INPUT_MOUSE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(10, "SCAN.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(11, "SCAN_SWNUM.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(12, "SCAN_KBD.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(13, "SCAN_KBD_TYPE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(14, "SCAN_KBD_SPANLO.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(15, "SCAN_KBD_SPANHIGH.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(16, "SCAN_KBD_REPEATNUM.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(17, "SCAN_SCR.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(18, "OSKBD.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(19, "OSKBD_ENTRYNUM.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(20, "OSKBD_HIDE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(21, "OSKBD_HIDE_WAIT.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(22, "KBDPOS.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(23, "KBDPOS_A.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(24, "KBDPOS_B.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(25, "KBDPOS_C.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(26, "KBDPOS_D.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(27, "KBDCOL.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(28, "KBDCOL_FONTNAME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(29, "KBDCOL_FONTSIZE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(30, "KBDCOL_BOLD.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(31, "KBDCOL_NORMAL.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(32, "KBDCOL_EXEC.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(33, "KBDCOL_INVALID.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(34, "KBDCOL_LOCK1.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(35, "KBDCOL_LOCK2.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(36, "KBDCOL_GRP.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(37, "KBDCOL_SCAN.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(38, "KBDCOL_MARK.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(39, "KBDCOL_FRAME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(40, "KBDCOL_SHARE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(41, "APP.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(42, "APP_ENTRYNUM.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(43, "APP_AUTOIME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(44, "ASSISTWORD.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(45, "ASSISTWORD_ENTRYNUM.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(46, "ASSISTWORD_AUTOIME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(47, "INDICATOR.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(48, "INDICATOR_POS.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(49, "INDICATOR_FONTNAME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(50, "INDICATOR_FONTSIZE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(51, "INDICATOR_BOLD.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(52, "INDICATOR_TEXT.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(53, "INDICATOR_BACK.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(54, "INDICATOR_TIME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(55, "VOICE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(56, "VOICE_TYPE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(57, "VOICE_SPEED.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(58, "VOICE_TUNE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(59, "VOICE_VOLUME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(60, "VOICE_DIGIT.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(61, "FOCUS.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(62, "FOCUS_MENU.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(63, "FOCUS_WND.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(64, "FOCUS_LINK.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(65, "FOCUS_COLOR.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(66, "FOCUS_VOLUME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(67, "EFFECT.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(68, "EFFECT_KBD.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(69, "EFFECT_KBD_MG.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(70, "EFFECT_KBD_MK.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(71, "EFFECT_KBD_MV.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(72, "EFFECT_KBD_MA.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(73, "EFFECT_KBD_SG.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(74, "EFFECT_KBD_SK.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(75, "EFFECT_KBD_SV.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(76, "EFFECT_KBD_SA.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(77, "EFFECT_SW.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(78, "EFFECT_SW_VOLUME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(79, "READ.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(80, "READ_POS.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(81, "READ_FONTNAME.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(82, "READ_FONTSIZE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(83, "READ_BOLD.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(84, "READ_TEXT.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(85, "READ_BACK.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(86, "POINTER.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(87, "POINTER_MOVE.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(88, "POINTER_MOVE_SL.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(89, "POINTER_MOVE_SH.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(90, "POINTER_MOVE_SC.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(91, "POINTER_MOVE_SS.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(92, "POINTER_DIRECTION.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(93, "POINTER_DIRECTION_KS.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(94, "POINTER_DIRECTION_CT.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(95, "POINTER_DIRECTION_CN.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(96, "POINTER_HIGHLIGHT.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(97, "POINTER_HIGHLIGHT_COL.bmp");
            this.imageListOpeSetUp.Images.SetKeyName(98, "POINTER_EDGE.bmp");
            // 
            // ToolStripMenuItemDelayStart
            // 
            this.ToolStripMenuItemDelayStart.Name = "ToolStripMenuItemDelayStart";
            this.ToolStripMenuItemDelayStart.Size = new System.Drawing.Size(368, 22);
            this.ToolStripMenuItemDelayStart.Text = "ｵﾍﾟﾚｰﾄﾅﾋﾞ起動調整(&A)";
            this.ToolStripMenuItemDelayStart.Click += new System.EventHandler(this.ToolStripMenuItemDelayStart_Click);
            // 
            // FormSetupMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.menuStripOpeSetUp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripOpeSetUp;
            this.Name = "FormSetupMain";
            this.Text = "ﾒｲﾝ - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
            this.Load += new System.EventHandler(this.FormSetupMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSetupMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetupMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSetupMain_KeyDown);
            this.menuStripOpeSetUp.ResumeLayout(false);
            this.menuStripOpeSetUp.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripOpeSetUp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFileMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNewMake;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMakeStdSet;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMakeNew;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOutputSetInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetNormalUse;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHistorySetFile1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHistorySetFile2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHistorySetFile3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenaviMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeRerunNormal;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeRerunEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWindowMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb5;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetSwKbdScan;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetSwScrScan;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAllClose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToolMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSwPort;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAutoIme;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAutoSave;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemVerInfoMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemVerInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUsb;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCom1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCom2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCom3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCom4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCom5;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCom6;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCom7;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCom8;
        private System.Windows.Forms.TreeListView TLVOpeSetUp;
        private System.Windows.Forms.ColumnHeader columnHeaderItem;
        private System.Windows.Forms.ColumnHeader columnHeaderValue;
        private System.Windows.Forms.ImageList imageListOpeSetUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHistoryNormalUse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelayStart;
    }
}
