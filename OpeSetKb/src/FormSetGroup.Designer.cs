namespace OpeSetKb
{
	partial class FormSetGroup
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
			if( disposing && (components != null) )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetGroup));
			System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer treeListViewItemCollectionComparer1 = new System.Windows.Forms.TreeListViewItemCollection.TreeListViewItemCollectionComparer();
			this.menuStripGroupSet = new System.Windows.Forms.MenuStrip();
			this.ToolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemBackSetKb = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemReset = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemMakeGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemAddGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemCancelGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemChangeName = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemGroupOrderUp = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemGroupOrderDown = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemGroupLevelUp = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemGroupLevelDown = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemOpeNavi = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemOpeRerunNormal = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemOpeRerunEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemOpeSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemOpeSetKb1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemOpeSetKb2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemOpeSetKb3 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemOpeSetKb4 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemOpeSetKb5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemOpeSetSwKbdScan = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemOpeSetSwScrScan = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemAllClose = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListGroupSet = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuStripGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CToolStripMenuItemMakeGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.CToolStripMenuItemDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.CToolStripMenuItemAddGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.CToolStripMenuItemCancelGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.CToolStripMenuItemChangeName = new System.Windows.Forms.ToolStripMenuItem();
			this.CToolStripMenuItemGroupOrderUp = new System.Windows.Forms.ToolStripMenuItem();
			this.CToolStripMenuItemGroupOrderDown = new System.Windows.Forms.ToolStripMenuItem();
			this.CToolStripMenuItemGroupLevelUp = new System.Windows.Forms.ToolStripMenuItem();
			this.CToolStripMenuItemGroupLevelDown = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripKbd = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.KToolStripMenuItemAddGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.KToolStripMenuItemCancelGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.panelHanrei = new System.Windows.Forms.Panel();
			this.panelHan = new System.Windows.Forms.Panel();
			this.labelHan4 = new System.Windows.Forms.Label();
			this.pictureBoxRei4 = new System.Windows.Forms.PictureBox();
			this.labelHan3 = new System.Windows.Forms.Label();
			this.pictureBoxRei3 = new System.Windows.Forms.PictureBox();
			this.labelHan2 = new System.Windows.Forms.Label();
			this.pictureBoxRei2 = new System.Windows.Forms.PictureBox();
			this.labelHan1 = new System.Windows.Forms.Label();
			this.pictureBoxRei1 = new System.Windows.Forms.PictureBox();
			this.labelHan0 = new System.Windows.Forms.Label();
			this.pictureBoxRei0 = new System.Windows.Forms.PictureBox();
			this.splitContainerGroupSet = new System.Windows.Forms.SplitContainer();
			this.panelGroupBase = new System.Windows.Forms.Panel();
			this.TLVOpeSetKb = new System.Windows.Forms.TreeListView();
			this.columnHeaderGrp = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRec = new System.Windows.Forms.ColumnHeader();
			this.panelKbdBase = new System.Windows.Forms.Panel();
			this.buttonDummy = new System.Windows.Forms.Button();
			this.menuStripGroupSet.SuspendLayout();
			this.contextMenuStripGroup.SuspendLayout();
			this.contextMenuStripKbd.SuspendLayout();
			this.panelHanrei.SuspendLayout();
			this.panelHan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei0)).BeginInit();
			this.splitContainerGroupSet.Panel1.SuspendLayout();
			this.splitContainerGroupSet.Panel2.SuspendLayout();
			this.splitContainerGroupSet.SuspendLayout();
			this.panelGroupBase.SuspendLayout();
			this.panelKbdBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStripGroupSet
			// 
			this.menuStripGroupSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFile,
            this.ToolStripMenuItemEdit,
            this.ToolStripMenuItemOpeNavi,
            this.ToolStripMenuItemWindow});
			this.menuStripGroupSet.Location = new System.Drawing.Point(0, 0);
			this.menuStripGroupSet.Name = "menuStripGroupSet";
			this.menuStripGroupSet.Size = new System.Drawing.Size(792, 24);
			this.menuStripGroupSet.TabIndex = 0;
			this.menuStripGroupSet.Text = "menuStrip1";
			// 
			// ToolStripMenuItemFile
			// 
			this.ToolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSave,
            this.ToolStripMenuItemSaveAs,
            this.toolStripSeparator1,
            this.ToolStripMenuItemBackSetKb,
            this.ToolStripMenuItemClose});
			this.ToolStripMenuItemFile.Name = "ToolStripMenuItemFile";
			this.ToolStripMenuItemFile.Size = new System.Drawing.Size(60, 20);
			this.ToolStripMenuItemFile.Text = "ﾌｧｲﾙ(&F)";
			// 
			// ToolStripMenuItemSave
			// 
			this.ToolStripMenuItemSave.Name = "ToolStripMenuItemSave";
			this.ToolStripMenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemSave.Size = new System.Drawing.Size(221, 22);
			this.ToolStripMenuItemSave.Text = "上書き保存(&S)";
			this.ToolStripMenuItemSave.Click += new System.EventHandler(this.ToolStripMenuItemSave_Click);
			// 
			// ToolStripMenuItemSaveAs
			// 
			this.ToolStripMenuItemSaveAs.Name = "ToolStripMenuItemSaveAs";
			this.ToolStripMenuItemSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemSaveAs.Size = new System.Drawing.Size(221, 22);
			this.ToolStripMenuItemSaveAs.Text = "名前をつけて保存(&A)";
			this.ToolStripMenuItemSaveAs.Click += new System.EventHandler(this.ToolStripMenuItemSaveAs_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(218, 6);
			// 
			// ToolStripMenuItemBackSetKb
			// 
			this.ToolStripMenuItemBackSetKb.Name = "ToolStripMenuItemBackSetKb";
			this.ToolStripMenuItemBackSetKb.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemBackSetKb.Size = new System.Drawing.Size(221, 22);
			this.ToolStripMenuItemBackSetKb.Text = "ｷｰﾎﾞｰﾄﾞ編集に戻る(&B)";
			this.ToolStripMenuItemBackSetKb.Click += new System.EventHandler(this.ToolStripMenuItemBackSetKb_Click);
			// 
			// ToolStripMenuItemClose
			// 
			this.ToolStripMenuItemClose.Name = "ToolStripMenuItemClose";
			this.ToolStripMenuItemClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemClose.Size = new System.Drawing.Size(221, 22);
			this.ToolStripMenuItemClose.Text = "閉じる(&X)";
			this.ToolStripMenuItemClose.Click += new System.EventHandler(this.ToolStripMenuItemClose_Click);
			// 
			// ToolStripMenuItemEdit
			// 
			this.ToolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemUndo,
            this.ToolStripMenuItemReset,
            this.toolStripSeparator2,
            this.ToolStripMenuItemMakeGroup,
            this.ToolStripMenuItemDeleteGroup,
            this.ToolStripMenuItemAddGroup,
            this.ToolStripMenuItemCancelGroup,
            this.ToolStripMenuItemChangeName,
            this.ToolStripMenuItemGroupOrderUp,
            this.ToolStripMenuItemGroupOrderDown,
            this.ToolStripMenuItemGroupLevelUp,
            this.ToolStripMenuItemGroupLevelDown});
			this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
			this.ToolStripMenuItemEdit.Size = new System.Drawing.Size(58, 20);
			this.ToolStripMenuItemEdit.Text = "編集(&M)";
			this.ToolStripMenuItemEdit.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemEdit_DropDownOpening);
			// 
			// ToolStripMenuItemUndo
			// 
			this.ToolStripMenuItemUndo.Name = "ToolStripMenuItemUndo";
			this.ToolStripMenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemUndo.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemUndo.Text = "元に戻す(&Z)";
			this.ToolStripMenuItemUndo.Click += new System.EventHandler(this.ToolStripMenuItemUndo_Click);
			// 
			// ToolStripMenuItemReset
			// 
			this.ToolStripMenuItemReset.Name = "ToolStripMenuItemReset";
			this.ToolStripMenuItemReset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemReset.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemReset.Text = "編集前の状態に戻す(&U)";
			this.ToolStripMenuItemReset.Click += new System.EventHandler(this.ToolStripMenuItemReset_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(222, 6);
			// 
			// ToolStripMenuItemMakeGroup
			// 
			this.ToolStripMenuItemMakeGroup.Name = "ToolStripMenuItemMakeGroup";
			this.ToolStripMenuItemMakeGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemMakeGroup.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemMakeGroup.Text = "ｸﾞﾙｰﾌﾟ作成(&M)";
			this.ToolStripMenuItemMakeGroup.Click += new System.EventHandler(this.ToolStripMenuItemMakeGroup_Click);
			// 
			// ToolStripMenuItemDeleteGroup
			// 
			this.ToolStripMenuItemDeleteGroup.Name = "ToolStripMenuItemDeleteGroup";
			this.ToolStripMenuItemDeleteGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemDeleteGroup.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemDeleteGroup.Text = "ｸﾞﾙｰﾌﾟ削除(&D)";
			this.ToolStripMenuItemDeleteGroup.Click += new System.EventHandler(this.ToolStripMenuItemDeleteGroup_Click);
			// 
			// ToolStripMenuItemAddGroup
			// 
			this.ToolStripMenuItemAddGroup.Name = "ToolStripMenuItemAddGroup";
			this.ToolStripMenuItemAddGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemAddGroup.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemAddGroup.Text = "ｸﾞﾙｰﾌﾟ登録(&A)";
			this.ToolStripMenuItemAddGroup.Click += new System.EventHandler(this.ToolStripMenuItemAddGroup_Click);
			// 
			// ToolStripMenuItemCancelGroup
			// 
			this.ToolStripMenuItemCancelGroup.Name = "ToolStripMenuItemCancelGroup";
			this.ToolStripMenuItemCancelGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemCancelGroup.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemCancelGroup.Text = "ｸﾞﾙｰﾌﾟ解除(&R)";
			this.ToolStripMenuItemCancelGroup.Click += new System.EventHandler(this.ToolStripMenuItemCancelGroup_Click);
			// 
			// ToolStripMenuItemChangeName
			// 
			this.ToolStripMenuItemChangeName.Name = "ToolStripMenuItemChangeName";
			this.ToolStripMenuItemChangeName.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemChangeName.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemChangeName.Text = "ｸﾞﾙｰﾌﾟ名変更(&N)";
			this.ToolStripMenuItemChangeName.Click += new System.EventHandler(this.ToolStripMenuItemChangeName_Click);
			// 
			// ToolStripMenuItemGroupOrderUp
			// 
			this.ToolStripMenuItemGroupOrderUp.Name = "ToolStripMenuItemGroupOrderUp";
			this.ToolStripMenuItemGroupOrderUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemGroupOrderUp.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemGroupOrderUp.Text = "ｸﾞﾙｰﾌﾟ順序上(&F)";
			this.ToolStripMenuItemGroupOrderUp.Click += new System.EventHandler(this.ToolStripMenuItemGroupOrderUp_Click);
			// 
			// ToolStripMenuItemGroupOrderDown
			// 
			this.ToolStripMenuItemGroupOrderDown.Name = "ToolStripMenuItemGroupOrderDown";
			this.ToolStripMenuItemGroupOrderDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemGroupOrderDown.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemGroupOrderDown.Text = "ｸﾞﾙｰﾌﾟ順序下(&B)";
			this.ToolStripMenuItemGroupOrderDown.Click += new System.EventHandler(this.ToolStripMenuItemGroupOrderDown_Click);
			// 
			// ToolStripMenuItemGroupLevelUp
			// 
			this.ToolStripMenuItemGroupLevelUp.Name = "ToolStripMenuItemGroupLevelUp";
			this.ToolStripMenuItemGroupLevelUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemGroupLevelUp.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemGroupLevelUp.Text = "ｸﾞﾙｰﾌﾟ階層上(&O)";
			this.ToolStripMenuItemGroupLevelUp.Click += new System.EventHandler(this.ToolStripMenuItemGroupLevelUp_Click);
			// 
			// ToolStripMenuItemGroupLevelDown
			// 
			this.ToolStripMenuItemGroupLevelDown.Name = "ToolStripMenuItemGroupLevelDown";
			this.ToolStripMenuItemGroupLevelDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
			this.ToolStripMenuItemGroupLevelDown.Size = new System.Drawing.Size(225, 22);
			this.ToolStripMenuItemGroupLevelDown.Text = "ｸﾞﾙｰﾌﾟ階層下(&X)";
			this.ToolStripMenuItemGroupLevelDown.Click += new System.EventHandler(this.ToolStripMenuItemGroupLevelDown_Click);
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
            this.toolStripSeparator3,
            this.ToolStripMenuItemOpeSetKb1,
            this.ToolStripMenuItemOpeSetKb2,
            this.ToolStripMenuItemOpeSetKb3,
            this.ToolStripMenuItemOpeSetKb4,
            this.ToolStripMenuItemOpeSetKb5,
            this.toolStripSeparator4,
            this.ToolStripMenuItemOpeSetSwKbdScan,
            this.ToolStripMenuItemOpeSetSwScrScan,
            this.toolStripSeparator5,
            this.ToolStripMenuItemAllClose});
			this.ToolStripMenuItemWindow.Name = "ToolStripMenuItemWindow";
			this.ToolStripMenuItemWindow.Size = new System.Drawing.Size(71, 20);
			this.ToolStripMenuItemWindow.Text = "ｳｨﾝﾄﾞｳ(&W)";
			this.ToolStripMenuItemWindow.DropDownOpening += new System.EventHandler(this.ToolStripMenuItemWindow_DropDownOpening);
			// 
			// ToolStripMenuItemOpeSetup
			// 
			this.ToolStripMenuItemOpeSetup.Name = "ToolStripMenuItemOpeSetup";
			this.ToolStripMenuItemOpeSetup.Size = new System.Drawing.Size(218, 22);
			this.ToolStripMenuItemOpeSetup.Text = "ｵﾍﾟﾚｰﾄﾅﾋﾞ設定(&O)";
			this.ToolStripMenuItemOpeSetup.Click += new System.EventHandler(this.ToolStripMenuItemOpeSetup_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(215, 6);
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
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(215, 6);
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
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(215, 6);
			// 
			// ToolStripMenuItemAllClose
			// 
			this.ToolStripMenuItemAllClose.Name = "ToolStripMenuItemAllClose";
			this.ToolStripMenuItemAllClose.Size = new System.Drawing.Size(218, 22);
			this.ToolStripMenuItemAllClose.Text = "すべて閉じる(&X)";
			this.ToolStripMenuItemAllClose.Click += new System.EventHandler(this.ToolStripMenuItemAllClose_Click);
			// 
			// imageListGroupSet
			// 
			this.imageListGroupSet.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGroupSet.ImageStream")));
			this.imageListGroupSet.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
			this.imageListGroupSet.Images.SetKeyName(0, "r_bitmap.bmp");
			this.imageListGroupSet.Images.SetKeyName(1, "g_bitmap.bmp");
			this.imageListGroupSet.Images.SetKeyName(2, "b_bitmap.bmp");
			this.imageListGroupSet.Images.SetKeyName(3, "d_bitmap.bmp");
			this.imageListGroupSet.Images.SetKeyName(4, "l_bitmap.bmp");
			// 
			// contextMenuStripGroup
			// 
			this.contextMenuStripGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CToolStripMenuItemMakeGroup,
            this.CToolStripMenuItemDeleteGroup,
            this.CToolStripMenuItemAddGroup,
            this.CToolStripMenuItemCancelGroup,
            this.CToolStripMenuItemChangeName,
            this.CToolStripMenuItemGroupOrderUp,
            this.CToolStripMenuItemGroupOrderDown,
            this.CToolStripMenuItemGroupLevelUp,
            this.CToolStripMenuItemGroupLevelDown});
			this.contextMenuStripGroup.Name = "contextMenuStripGroup";
			this.contextMenuStripGroup.Size = new System.Drawing.Size(158, 202);
			this.contextMenuStripGroup.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGroup_Opening);
			// 
			// CToolStripMenuItemMakeGroup
			// 
			this.CToolStripMenuItemMakeGroup.Name = "CToolStripMenuItemMakeGroup";
			this.CToolStripMenuItemMakeGroup.Size = new System.Drawing.Size(157, 22);
			this.CToolStripMenuItemMakeGroup.Text = "ｸﾞﾙｰﾌﾟ作成(&M)";
			this.CToolStripMenuItemMakeGroup.Click += new System.EventHandler(this.ToolStripMenuItemMakeGroup_Click);
			// 
			// CToolStripMenuItemDeleteGroup
			// 
			this.CToolStripMenuItemDeleteGroup.Name = "CToolStripMenuItemDeleteGroup";
			this.CToolStripMenuItemDeleteGroup.Size = new System.Drawing.Size(157, 22);
			this.CToolStripMenuItemDeleteGroup.Text = "ｸﾞﾙｰﾌﾟ削除(&D)";
			this.CToolStripMenuItemDeleteGroup.Click += new System.EventHandler(this.ToolStripMenuItemDeleteGroup_Click);
			// 
			// CToolStripMenuItemAddGroup
			// 
			this.CToolStripMenuItemAddGroup.Name = "CToolStripMenuItemAddGroup";
			this.CToolStripMenuItemAddGroup.Size = new System.Drawing.Size(157, 22);
			this.CToolStripMenuItemAddGroup.Text = "ｸﾞﾙｰﾌﾟ登録(&A)";
			this.CToolStripMenuItemAddGroup.Click += new System.EventHandler(this.ToolStripMenuItemAddGroup_Click);
			// 
			// CToolStripMenuItemCancelGroup
			// 
			this.CToolStripMenuItemCancelGroup.Name = "CToolStripMenuItemCancelGroup";
			this.CToolStripMenuItemCancelGroup.Size = new System.Drawing.Size(157, 22);
			this.CToolStripMenuItemCancelGroup.Text = "ｸﾞﾙｰﾌﾟ解除(&R)";
			this.CToolStripMenuItemCancelGroup.Click += new System.EventHandler(this.ToolStripMenuItemCancelGroup_Click);
			// 
			// CToolStripMenuItemChangeName
			// 
			this.CToolStripMenuItemChangeName.Name = "CToolStripMenuItemChangeName";
			this.CToolStripMenuItemChangeName.Size = new System.Drawing.Size(157, 22);
			this.CToolStripMenuItemChangeName.Text = "ｸﾞﾙｰﾌﾟ名変更(&N)";
			this.CToolStripMenuItemChangeName.Click += new System.EventHandler(this.ToolStripMenuItemChangeName_Click);
			// 
			// CToolStripMenuItemGroupOrderUp
			// 
			this.CToolStripMenuItemGroupOrderUp.Name = "CToolStripMenuItemGroupOrderUp";
			this.CToolStripMenuItemGroupOrderUp.Size = new System.Drawing.Size(157, 22);
			this.CToolStripMenuItemGroupOrderUp.Text = "ｸﾞﾙｰﾌﾟ順序上(&F)";
			this.CToolStripMenuItemGroupOrderUp.Click += new System.EventHandler(this.ToolStripMenuItemGroupOrderUp_Click);
			// 
			// CToolStripMenuItemGroupOrderDown
			// 
			this.CToolStripMenuItemGroupOrderDown.Name = "CToolStripMenuItemGroupOrderDown";
			this.CToolStripMenuItemGroupOrderDown.Size = new System.Drawing.Size(157, 22);
			this.CToolStripMenuItemGroupOrderDown.Text = "ｸﾞﾙｰﾌﾟ順序下(&B)";
			this.CToolStripMenuItemGroupOrderDown.Click += new System.EventHandler(this.ToolStripMenuItemGroupOrderDown_Click);
			// 
			// CToolStripMenuItemGroupLevelUp
			// 
			this.CToolStripMenuItemGroupLevelUp.Name = "CToolStripMenuItemGroupLevelUp";
			this.CToolStripMenuItemGroupLevelUp.Size = new System.Drawing.Size(157, 22);
			this.CToolStripMenuItemGroupLevelUp.Text = "ｸﾞﾙｰﾌﾟ階層上(&O)";
			this.CToolStripMenuItemGroupLevelUp.Click += new System.EventHandler(this.ToolStripMenuItemGroupLevelUp_Click);
			// 
			// CToolStripMenuItemGroupLevelDown
			// 
			this.CToolStripMenuItemGroupLevelDown.Name = "CToolStripMenuItemGroupLevelDown";
			this.CToolStripMenuItemGroupLevelDown.Size = new System.Drawing.Size(157, 22);
			this.CToolStripMenuItemGroupLevelDown.Text = "ｸﾞﾙｰﾌﾟ階層下(&X)";
			this.CToolStripMenuItemGroupLevelDown.Click += new System.EventHandler(this.ToolStripMenuItemGroupLevelDown_Click);
			// 
			// contextMenuStripKbd
			// 
			this.contextMenuStripKbd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.KToolStripMenuItemAddGroup,
            this.KToolStripMenuItemCancelGroup});
			this.contextMenuStripKbd.Name = "contextMenuStripKbd";
			this.contextMenuStripKbd.Size = new System.Drawing.Size(146, 48);
			this.contextMenuStripKbd.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripKbd_Opening);
			// 
			// KToolStripMenuItemAddGroup
			// 
			this.KToolStripMenuItemAddGroup.Name = "KToolStripMenuItemAddGroup";
			this.KToolStripMenuItemAddGroup.Size = new System.Drawing.Size(145, 22);
			this.KToolStripMenuItemAddGroup.Text = "ｸﾞﾙｰﾌﾟ登録(&A)";
			this.KToolStripMenuItemAddGroup.Click += new System.EventHandler(this.ToolStripMenuItemAddGroup_Click);
			// 
			// KToolStripMenuItemCancelGroup
			// 
			this.KToolStripMenuItemCancelGroup.Name = "KToolStripMenuItemCancelGroup";
			this.KToolStripMenuItemCancelGroup.Size = new System.Drawing.Size(145, 22);
			this.KToolStripMenuItemCancelGroup.Text = "ｸﾞﾙｰﾌﾟ解除(&R)";
			this.KToolStripMenuItemCancelGroup.Click += new System.EventHandler(this.ToolStripMenuItemCancelGroup_Click);
			// 
			// panelHanrei
			// 
			this.panelHanrei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelHanrei.Controls.Add(this.panelHan);
			this.panelHanrei.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelHanrei.Location = new System.Drawing.Point(0, 529);
			this.panelHanrei.Name = "panelHanrei";
			this.panelHanrei.Size = new System.Drawing.Size(792, 37);
			this.panelHanrei.TabIndex = 2;
			this.panelHanrei.Resize += new System.EventHandler(this.panelHanrei_Resize);
			// 
			// panelHan
			// 
			this.panelHan.BackColor = System.Drawing.SystemColors.Window;
			this.panelHan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelHan.Controls.Add(this.labelHan4);
			this.panelHan.Controls.Add(this.pictureBoxRei4);
			this.panelHan.Controls.Add(this.labelHan3);
			this.panelHan.Controls.Add(this.pictureBoxRei3);
			this.panelHan.Controls.Add(this.labelHan2);
			this.panelHan.Controls.Add(this.pictureBoxRei2);
			this.panelHan.Controls.Add(this.labelHan1);
			this.panelHan.Controls.Add(this.pictureBoxRei1);
			this.panelHan.Controls.Add(this.labelHan0);
			this.panelHan.Controls.Add(this.pictureBoxRei0);
			this.panelHan.Location = new System.Drawing.Point(3, 4);
			this.panelHan.Name = "panelHan";
			this.panelHan.Size = new System.Drawing.Size(782, 26);
			this.panelHan.TabIndex = 3;
			// 
			// labelHan4
			// 
			this.labelHan4.AutoSize = true;
			this.labelHan4.Location = new System.Drawing.Point(512, 7);
			this.labelHan4.Name = "labelHan4";
			this.labelHan4.Size = new System.Drawing.Size(41, 12);
			this.labelHan4.TabIndex = 4;
			this.labelHan4.Text = "未登録";
			// 
			// pictureBoxRei4
			// 
			this.pictureBoxRei4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(196)))), ((int)(((byte)(196)))));
			this.pictureBoxRei4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxRei4.Location = new System.Drawing.Point(494, 5);
			this.pictureBoxRei4.Name = "pictureBoxRei4";
			this.pictureBoxRei4.Size = new System.Drawing.Size(15, 16);
			this.pictureBoxRei4.TabIndex = 8;
			this.pictureBoxRei4.TabStop = false;
			// 
			// labelHan3
			// 
			this.labelHan3.AutoSize = true;
			this.labelHan3.Location = new System.Drawing.Point(407, 7);
			this.labelHan3.Name = "labelHan3";
			this.labelHan3.Size = new System.Drawing.Size(81, 12);
			this.labelHan3.TabIndex = 3;
			this.labelHan3.Text = "その他のｸﾞﾙｰﾌﾟ";
			// 
			// pictureBoxRei3
			// 
			this.pictureBoxRei3.BackColor = System.Drawing.Color.Gray;
			this.pictureBoxRei3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxRei3.Location = new System.Drawing.Point(390, 5);
			this.pictureBoxRei3.Name = "pictureBoxRei3";
			this.pictureBoxRei3.Size = new System.Drawing.Size(15, 16);
			this.pictureBoxRei3.TabIndex = 6;
			this.pictureBoxRei3.TabStop = false;
			// 
			// labelHan2
			// 
			this.labelHan2.AutoSize = true;
			this.labelHan2.Location = new System.Drawing.Point(284, 7);
			this.labelHan2.Name = "labelHan2";
			this.labelHan2.Size = new System.Drawing.Size(98, 12);
			this.labelHan2.TabIndex = 2;
			this.labelHan2.Text = "選択ｸﾞﾙｰﾌﾟの兄弟";
			// 
			// pictureBoxRei2
			// 
			this.pictureBoxRei2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(224)))));
			this.pictureBoxRei2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxRei2.Location = new System.Drawing.Point(267, 5);
			this.pictureBoxRei2.Name = "pictureBoxRei2";
			this.pictureBoxRei2.Size = new System.Drawing.Size(15, 16);
			this.pictureBoxRei2.TabIndex = 4;
			this.pictureBoxRei2.TabStop = false;
			// 
			// labelHan1
			// 
			this.labelHan1.AutoSize = true;
			this.labelHan1.Location = new System.Drawing.Point(171, 7);
			this.labelHan1.Name = "labelHan1";
			this.labelHan1.Size = new System.Drawing.Size(86, 12);
			this.labelHan1.TabIndex = 1;
			this.labelHan1.Text = "選択ｸﾞﾙｰﾌﾟの親";
			// 
			// pictureBoxRei1
			// 
			this.pictureBoxRei1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(224)))), ((int)(((byte)(128)))));
			this.pictureBoxRei1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxRei1.Location = new System.Drawing.Point(154, 5);
			this.pictureBoxRei1.Name = "pictureBoxRei1";
			this.pictureBoxRei1.Size = new System.Drawing.Size(15, 16);
			this.pictureBoxRei1.TabIndex = 2;
			this.pictureBoxRei1.TabStop = false;
			// 
			// labelHan0
			// 
			this.labelHan0.AutoSize = true;
			this.labelHan0.Location = new System.Drawing.Point(27, 7);
			this.labelHan0.Name = "labelHan0";
			this.labelHan0.Size = new System.Drawing.Size(115, 12);
			this.labelHan0.TabIndex = 0;
			this.labelHan0.Text = "選択ｸﾞﾙｰﾌﾟとその子孫";
			// 
			// pictureBoxRei0
			// 
			this.pictureBoxRei0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.pictureBoxRei0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxRei0.Location = new System.Drawing.Point(9, 5);
			this.pictureBoxRei0.Name = "pictureBoxRei0";
			this.pictureBoxRei0.Size = new System.Drawing.Size(15, 16);
			this.pictureBoxRei0.TabIndex = 0;
			this.pictureBoxRei0.TabStop = false;
			// 
			// splitContainerGroupSet
			// 
			this.splitContainerGroupSet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerGroupSet.Location = new System.Drawing.Point(0, 24);
			this.splitContainerGroupSet.Name = "splitContainerGroupSet";
			// 
			// splitContainerGroupSet.Panel1
			// 
			this.splitContainerGroupSet.Panel1.Controls.Add(this.panelGroupBase);
			// 
			// splitContainerGroupSet.Panel2
			// 
			this.splitContainerGroupSet.Panel2.Controls.Add(this.panelKbdBase);
			this.splitContainerGroupSet.Size = new System.Drawing.Size(792, 505);
			this.splitContainerGroupSet.SplitterDistance = 400;
			this.splitContainerGroupSet.SplitterWidth = 10;
			this.splitContainerGroupSet.TabIndex = 3;
			// 
			// panelGroupBase
			// 
			this.panelGroupBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelGroupBase.Controls.Add(this.TLVOpeSetKb);
			this.panelGroupBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGroupBase.Location = new System.Drawing.Point(0, 0);
			this.panelGroupBase.Name = "panelGroupBase";
			this.panelGroupBase.Size = new System.Drawing.Size(400, 505);
			this.panelGroupBase.TabIndex = 1;
			this.panelGroupBase.Resize += new System.EventHandler(this.panelGroupBase_Resize);
			// 
			// TLVOpeSetKb
			// 
			this.TLVOpeSetKb.AllowDrop = true;
			this.TLVOpeSetKb.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderGrp,
            this.columnHeaderRec});
			treeListViewItemCollectionComparer1.Column = 0;
			treeListViewItemCollectionComparer1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.TLVOpeSetKb.Comparer = treeListViewItemCollectionComparer1;
			this.TLVOpeSetKb.ContextMenuStrip = this.contextMenuStripGroup;
			this.TLVOpeSetKb.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.TLVOpeSetKb.HideSelection = false;
			this.TLVOpeSetKb.Location = new System.Drawing.Point(3, 3);
			this.TLVOpeSetKb.MultiSelect = false;
			this.TLVOpeSetKb.Name = "TLVOpeSetKb";
			this.TLVOpeSetKb.Size = new System.Drawing.Size(378, 485);
			this.TLVOpeSetKb.SmallImageList = this.imageListGroupSet;
			this.TLVOpeSetKb.Sorting = System.Windows.Forms.SortOrder.None;
			this.TLVOpeSetKb.TabIndex = 1;
			this.TLVOpeSetKb.UseCompatibleStateImageBehavior = false;
			this.TLVOpeSetKb.DragDrop += new System.Windows.Forms.DragEventHandler(this.TLVOpeSetKb_DragDrop);
			this.TLVOpeSetKb.DragOver += new System.Windows.Forms.DragEventHandler(this.TLVOpeSetKb_DragOver);
			this.TLVOpeSetKb.SelectedIndexChanged += new System.EventHandler(this.TLVOpeSetKb_SelectedIndexChanged);
			this.TLVOpeSetKb.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.TLVOpeSetKb_ItemSelectionChanged);
			this.TLVOpeSetKb.DragEnter += new System.Windows.Forms.DragEventHandler(this.TLVOpeSetKb_DragEnter);
			// 
			// columnHeaderGrp
			// 
			this.columnHeaderGrp.Text = "ｸﾞﾙｰﾌﾟ";
			this.columnHeaderGrp.Width = 145;
			// 
			// columnHeaderRec
			// 
			this.columnHeaderRec.Text = "録音ﾌｧｲﾙ";
			this.columnHeaderRec.Width = 161;
			// 
			// panelKbdBase
			// 
			this.panelKbdBase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelKbdBase.Controls.Add(this.buttonDummy);
			this.panelKbdBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelKbdBase.Location = new System.Drawing.Point(0, 0);
			this.panelKbdBase.Name = "panelKbdBase";
			this.panelKbdBase.Size = new System.Drawing.Size(382, 505);
			this.panelKbdBase.TabIndex = 2;
			this.panelKbdBase.Resize += new System.EventHandler(this.panelKbdBase_Resize);
			// 
			// buttonDummy
			// 
			this.buttonDummy.Location = new System.Drawing.Point(39, 77);
			this.buttonDummy.Name = "buttonDummy";
			this.buttonDummy.Size = new System.Drawing.Size(0, 0);
			this.buttonDummy.TabIndex = 1;
			this.buttonDummy.Text = "button1";
			this.buttonDummy.UseVisualStyleBackColor = true;
			this.buttonDummy.Enter += new System.EventHandler(this.buttonDummy_Enter);
			this.buttonDummy.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonDummy_PreviewKeyDown);
			this.buttonDummy.Leave += new System.EventHandler(this.buttonDummy_Leave);
			// 
			// FormSetGroup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.splitContainerGroupSet);
			this.Controls.Add(this.panelHanrei);
			this.Controls.Add(this.menuStripGroupSet);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStripGroupSet;
			this.Name = "FormSetGroup";
			this.Text = "かな - ｷｰﾎﾞｰﾄﾞｸﾞﾙｰﾌﾟ編集";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetGroup_FormClosing);
			this.Load += new System.EventHandler(this.FormSetGroup_Load);
			this.menuStripGroupSet.ResumeLayout(false);
			this.menuStripGroupSet.PerformLayout();
			this.contextMenuStripGroup.ResumeLayout(false);
			this.contextMenuStripKbd.ResumeLayout(false);
			this.panelHanrei.ResumeLayout(false);
			this.panelHan.ResumeLayout(false);
			this.panelHan.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRei0)).EndInit();
			this.splitContainerGroupSet.Panel1.ResumeLayout(false);
			this.splitContainerGroupSet.Panel2.ResumeLayout(false);
			this.splitContainerGroupSet.ResumeLayout(false);
			this.panelGroupBase.ResumeLayout(false);
			this.panelKbdBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStripGroupSet;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEdit;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeNavi;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSave;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveAs;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemBackSetKb;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClose;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUndo;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReset;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWindow;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMakeGroup;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteGroup;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddGroup;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCancelGroup;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemGroupOrderUp;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemGroupOrderDown;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemGroupLevelUp;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemGroupLevelDown;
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
		private System.Windows.Forms.ImageList imageListGroupSet;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChangeName;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpeSetKb5;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripGroup;
		private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItemMakeGroup;
		private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItemDeleteGroup;
		private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItemAddGroup;
		private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItemCancelGroup;
		private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItemChangeName;
		private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItemGroupOrderUp;
		private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItemGroupOrderDown;
		private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItemGroupLevelUp;
		private System.Windows.Forms.ToolStripMenuItem CToolStripMenuItemGroupLevelDown;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripKbd;
		private System.Windows.Forms.ToolStripMenuItem KToolStripMenuItemAddGroup;
		private System.Windows.Forms.ToolStripMenuItem KToolStripMenuItemCancelGroup;
		private System.Windows.Forms.Panel panelHanrei;
		private System.Windows.Forms.SplitContainer splitContainerGroupSet;
		private System.Windows.Forms.Panel panelGroupBase;
		private System.Windows.Forms.TreeListView TLVOpeSetKb;
		private System.Windows.Forms.Panel panelKbdBase;
		private System.Windows.Forms.ColumnHeader columnHeaderGrp;
		private System.Windows.Forms.ColumnHeader columnHeaderRec;
		private System.Windows.Forms.Button buttonDummy;
		private System.Windows.Forms.Panel panelHan;
		private System.Windows.Forms.Label labelHan1;
		private System.Windows.Forms.PictureBox pictureBoxRei1;
		private System.Windows.Forms.Label labelHan0;
		private System.Windows.Forms.PictureBox pictureBoxRei0;
		private System.Windows.Forms.Label labelHan4;
		private System.Windows.Forms.PictureBox pictureBoxRei4;
		private System.Windows.Forms.Label labelHan3;
		private System.Windows.Forms.PictureBox pictureBoxRei3;
		private System.Windows.Forms.Label labelHan2;
		private System.Windows.Forms.PictureBox pictureBoxRei2;
	}
}
