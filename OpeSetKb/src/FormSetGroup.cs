/*
 * Edits how keys are grouped: the left pane is a TreeListView of groups and the right pane is a
 * KeyMatrixGrp keyboard control hosted in panelKbdBase. On load the form builds the keyboard
 * control, builds a GrpTreeProc from it to own the group tree, and then restores its saved window
 * geometry. Menu, context-menu and drag-drop actions go through Command* methods, which pass the
 * selected item's integer Tag to GrpTreeProc and then call SetEnableMenuItem to recompute which
 * items are enabled. Saving, returning to the keyboard editor and confirming a close are handed to
 * the owner through events. Window-menu items switch to other editor windows by handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OpeSetKb
{
	public partial class FormSetGroup : Form
	{
		#region 定数
		/// <summary>
		/// SaveEnvironment and LoadEnvironment build registry paths under LocalMachine from these
		/// pieces as BASE + set name + TRAIL_SET + LOC, SIZE or SPLIT. For a set named "A", the
		/// size key is BASE + "A" + TRAIL_SET + "Size".
		/// </summary>
		private			const	string	REGST_SUBKEY_BASE		= (@"SOFTWARE\fentato\Openavi\TT\");
		private			const	string	REGST_SUBKEY_TRAIL_SET	= (@"\OpeSetKb\Grp\");
		private			const	string	REGST_SUBKEY_HISTRY		= (@"History");
		private			const	string	REGST_SUBKEY_LOC		= (@"Location");
		private			const	string	REGST_SUBKEY_SIZE		= (@"Size");
		private			const	string	REGST_SUBKEY_SPLIT		= (@"SplitterDistance");
		private			const	int		HISTRY_MAX_COUNT		= 3;
		/// <summary>
		/// Milliseconds a collapsed tree item must stay selected under the drag cursor before
		/// m_ExpandTimer_Tick expands it.
		/// </summary>
		private			const	int		EXPAND_TIME				= 1000;
		/// <summary>
		/// Inset in pixels that panelGroupBase_Resize keeps between the tree and each edge of its
		/// panel.
		/// </summary>
		private			const	int		MARGIN_TOP				= 5;
		private			const	int		MARGIN_LEFT				= 5;
		private			const	int		MARGIN_RIGHT			= 5;
		private			const	int		MARGIN_BOTOM			= 5;
		/// <summary>
		/// Custom message IDs sent to Program.s_hSetupWnd. What they do is decided by the window
		/// that receives them.
		/// </summary>
		private			const	uint	WM_OPESETKB_RERUN		= 7427;
		private			const	uint	WM_OPESETKB_ALL_CLOSE	= 7428;
		#endregion

		#region 変数
		/// <summary>
		/// Recreated by MatrixReconstruct. TreeReconstruct passes it to the GrpTreeProc
		/// constructor, so it must exist before the tree is built.
		/// </summary>
		private			KeyMatrixGrp			m_KeyMatrix;
		/// <summary>
		/// Holds the group tree and the undo and reset checks. It stays null until TreeReconstruct
		/// runs, which is why SetEnableMenuItem returns early on null.
		/// </summary>
		private			GrpTreeProc				m_GrpTreeProc;
		/// <summary>
		/// Together with m_ExpandItem, tracks at most one pending delayed expansion during a drag.
		/// </summary>
		private			System.Windows.Forms.Timer	m_ExpandTimer;
		private			TreeListViewItem		m_ExpandItem;
		/// <summary>
		/// True only while TLVOpeSetKb_DragOver selects the hovered item.
		/// TLVOpeSetKb_ItemSelectionChanged passes it as the second argument of SetImageIndex.
		/// </summary>
		private			bool					m_ScrollDisable;
		#endregion

		#region プロパティ

		#endregion

		#region メソッド
		public FormSetGroup()
		{
			InitializeComponent();

			// Starts as Cancel so FormSetGroup_FormClosing treats a close as user-initiated and
			// asks CloseRequest. CommandBackSetKb switches it to OK to skip that question.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void FormSetGroup_Load(object sender, EventArgs e)
		{
			// The order matters: the matrix must exist before TreeReconstruct hands it to
			// GrpTreeProc. Geometry is loaded last, so saved sizes replace the designer sizes
			// after every control exists.
			SetWinTitle();
			MatrixReconstruct();
			TreeReconstruct();
			LoadEnvironment(Program.s_SetName);
		}
		
		private void TLVOpeSetKb_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetEnableMenuItem();
		}

		private void SetWinTitle()
		{
			try
			{
				// An empty s_CurrKbdFile means there is no file yet, so the title says 無題.
				// Otherwise only the bare file name is used, so "C:\x\abc.kbd" gives "abc -
				// ｷｰﾎﾞｰﾄﾞｸﾞﾙｰﾌﾟ編集". Any exception, such as a null path, is logged and the old
				// title stays.
				if (Program.s_CurrKbdFile.Equals(""))
				{
					this.Text = "無題 - ｷｰﾎﾞｰﾄﾞｸﾞﾙｰﾌﾟ編集";
				}
				else
				{
					this.Text = System.IO.Path.GetFileNameWithoutExtension(Program.s_CurrKbdFile) + " - ｷｰﾎﾞｰﾄﾞｸﾞﾙｰﾌﾟ編集";
				}
			}
			catch(Exception err)
			{
				OpeLib.ComApi.OutputEventLog(err);
			}
		}
		
		public void MatrixReconstruct()
		{
			//鍵盤コントロールの再作成
			if (m_KeyMatrix != null)
			{
				// The previous control is disposed before a new one is built from
				// Program.s_ssiBase.
				m_KeyMatrix.Dispose();
				m_KeyMatrix = null;
			}
			m_KeyMatrix = new KeyMatrixGrp(ref Program.s_ssiBase);
			// A right-click popup on the keys opens contextMenuStripKbd. A click moves focus to
			// the dummy button so that keyboard navigation reaches the matrix.
			m_KeyMatrix.MenuPopup  += new MouseEventHandler(m_KeyMatrix_MenuPopup);
			m_KeyMatrix.MouseClick += new MouseEventHandler(m_KeyMatrix_MouseClick);

			m_KeyMatrix.Show(panelKbdBase);
		}

		private void TreeReconstruct()
		{
			//ツリービューの再作成
			m_GrpTreeProc = new GrpTreeProc(m_KeyMatrix);
			CreateNewTree();
		}
		
		private void CreateNewTree()
		{
			//新しいツリーの作成と鍵盤設定の適用
			TreeListViewItem tlviRoot = m_GrpTreeProc.CreateNewTree(ref Program.s_ssiBase);
			TLVOpeSetKb.Items.Clear();
			TLVOpeSetKb.Items.Add(tlviRoot);
			tlviRoot.Expand();
			SetTreeItemFocus(tlviRoot);
		}

		private void m_KeyMatrix_MouseClick(object sender, MouseEventArgs e)
		{
			//鍵盤クリック時はﾀﾞﾐｰﾎﾞﾀﾝにﾌｫｰｶｽを移し入力を安定させる
			buttonDummy.Focus();
		}

		private void m_KeyMatrix_MenuPopup(object sender, MouseEventArgs e)
		{
			// The popup coordinates from the matrix are used as client coordinates of
			// panelKbdBase.
			contextMenuStripKbd.Show(panelKbdBase, e.X, e.Y);
		}

		private void buttonDummy_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Only arrow, Home and End keys are forwarded to the matrix. Menus are refreshed
			// afterwards because moving the key cursor can change what Add or Cancel group allows.
			switch(e.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
				case Keys.Home:
				case Keys.End:
					m_KeyMatrix.KeyDownProc(e.KeyCode);
					SetEnableMenuItem();
					break;
			}
		}

		private void panelKbdBase_Resize(object sender, EventArgs e)
		{
			// The null check matters because Resize can fire during InitializeComponent, before
			// Load creates the matrix.
			if (m_KeyMatrix != null)
				m_KeyMatrix.ChangeParentSize(panelKbdBase.ClientRectangle.Width, panelKbdBase.ClientRectangle.Height);
		}

		private void ToolStripMenuItemWindow_DropDownOpening(object sender, EventArgs e)
		{
			//login名 鍵盤設定1
			if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].hWnd == IntPtr.Zero)
			{
				ToolStripMenuItemOpeSetKb1.Enabled = false;
				ToolStripMenuItemOpeSetKb1.Text = "(ｷｰﾎﾞｰﾄﾞ編集1)";
			}
			else
			{
				if (Program.s_WndMenuItemType == OpeLib._WndMenuItemType.KBD1)
					ToolStripMenuItemOpeSetKb1.Enabled = false;
				else
					ToolStripMenuItemOpeSetKb1.Enabled = true;
				ToolStripMenuItemOpeSetKb1.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].strTitle + "(&1)";
			}

			//login名 鍵盤設定2
			if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[2].hWnd == IntPtr.Zero)
			{
				ToolStripMenuItemOpeSetKb2.Enabled = false;
				ToolStripMenuItemOpeSetKb2.Text = "(ｷｰﾎﾞｰﾄﾞ編集2)";
			}
			else
			{
				if (Program.s_WndMenuItemType == OpeLib._WndMenuItemType.KBD2)
					ToolStripMenuItemOpeSetKb2.Enabled = false;
				else
					ToolStripMenuItemOpeSetKb2.Enabled = true;
				ToolStripMenuItemOpeSetKb2.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[2].strTitle + "(&2)";
			}

			//login名 鍵盤設定3
			if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[3].hWnd == IntPtr.Zero)
			{
				ToolStripMenuItemOpeSetKb3.Enabled = false;
				ToolStripMenuItemOpeSetKb3.Text = "(ｷｰﾎﾞｰﾄﾞ編集3)";
			}
			else
			{
				if (Program.s_WndMenuItemType == OpeLib._WndMenuItemType.KBD3)
					ToolStripMenuItemOpeSetKb3.Enabled = false;
				else
					ToolStripMenuItemOpeSetKb3.Enabled = true;
				ToolStripMenuItemOpeSetKb3.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[3].strTitle + "(&3)";
			}

			//login名 鍵盤設定4
			if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[4].hWnd == IntPtr.Zero)
			{
				ToolStripMenuItemOpeSetKb4.Enabled = false;
				ToolStripMenuItemOpeSetKb4.Text = "(ｷｰﾎﾞｰﾄﾞ編集4)";
			}
			else
			{
				if (Program.s_WndMenuItemType == OpeLib._WndMenuItemType.KBD4)
					ToolStripMenuItemOpeSetKb4.Enabled = false;
				else
					ToolStripMenuItemOpeSetKb4.Enabled = true;
				ToolStripMenuItemOpeSetKb4.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[4].strTitle + "(&4)";
			}

			//login名 鍵盤設定5
			if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[5].hWnd == IntPtr.Zero)
			{
				ToolStripMenuItemOpeSetKb5.Enabled = false;
				ToolStripMenuItemOpeSetKb5.Text = "(ｷｰﾎﾞｰﾄﾞ編集5)";
			}
			else
			{
				if (Program.s_WndMenuItemType == OpeLib._WndMenuItemType.KBD5)
					ToolStripMenuItemOpeSetKb5.Enabled = false;
				else
					ToolStripMenuItemOpeSetKb5.Enabled = true;
				ToolStripMenuItemOpeSetKb5.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[5].strTitle + "(&5)";
			}

			//login名 鍵盤ｽｷｬﾝｽｲｯﾁ編集
			if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[6].hWnd == IntPtr.Zero)
			{
				ToolStripMenuItemOpeSetSwKbdScan.Enabled = false;
				ToolStripMenuItemOpeSetSwKbdScan.Text = "(ｷｰﾎﾞｰﾄﾞｽｷｬﾝ)";
			}
			else
			{
				ToolStripMenuItemOpeSetSwKbdScan.Enabled = true;
				ToolStripMenuItemOpeSetSwKbdScan.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[6].strTitle + "(&K)";
			}

			//login名 画面ｽｷｬﾝｽｲｯﾁ編集
			if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[7].hWnd == IntPtr.Zero)
			{
				ToolStripMenuItemOpeSetSwScrScan.Enabled = false;
				ToolStripMenuItemOpeSetSwScrScan.Text = "(画面ｽｷｬﾝ)";
			}
			else
			{
				ToolStripMenuItemOpeSetSwScrScan.Enabled = true;
				ToolStripMenuItemOpeSetSwScrScan.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[7].strTitle + "(&G)";
			}
		}

		private void ToolStripMenuItemEdit_DropDownOpening(object sender, EventArgs e)
		{
			SetEnableMenuItem();
		}

		private void contextMenuStripGroup_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SetEnableMenuItem();
		}

		private void contextMenuStripKbd_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SetEnableMenuItem();
		}

		private void SetEnableMenuItem()
		{
			if (m_GrpTreeProc == null) return;

			// With nothing selected, every selection-based command is disabled. Cancel group is
			// decided after this branch either way.
			if (TLVOpeSetKb.SelectedItems.Count <= 0)
			{
				ToolStripMenuItemMakeGroup.Enabled = false;
				ToolStripMenuItemDeleteGroup.Enabled = false;
				ToolStripMenuItemAddGroup.Enabled = false;
				ToolStripMenuItemChangeName.Enabled = false;
				ToolStripMenuItemGroupOrderUp.Enabled = false;
				ToolStripMenuItemGroupOrderDown.Enabled = false;
				ToolStripMenuItemGroupLevelUp.Enabled = false;
				ToolStripMenuItemGroupLevelDown.Enabled = false;
			}
			else
			{
				TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
				// The Tag is the integer index that GrpTreeProc assigned to the item. The cast
				// throws if a Tag holds anything else.
				int iKbdTgt = (int)tlviSelect.Tag;

				ToolStripMenuItemMakeGroup.Enabled = m_GrpTreeProc.IsMakeGroupEnable();
				ToolStripMenuItemDeleteGroup.Enabled = m_GrpTreeProc.IsDeleteGroupEnable();
				ToolStripMenuItemAddGroup.Enabled = m_GrpTreeProc.IsAddGroupEnable();

				// Renaming is disabled for an item whose Index is 0, as the root added by
				// CreateNewTree is.
				if (TLVOpeSetKb.SelectedItems[0].Index == 0)
					ToolStripMenuItemChangeName.Enabled = false;
				else
					ToolStripMenuItemChangeName.Enabled = true;

				ToolStripMenuItemGroupOrderUp.Enabled = m_GrpTreeProc.IsGroupOrderUpEnable(iKbdTgt);
				ToolStripMenuItemGroupOrderDown.Enabled = m_GrpTreeProc.IsGroupOrderDownEnable(iKbdTgt);
				ToolStripMenuItemGroupLevelUp.Enabled = m_GrpTreeProc.IsGroupLevelUpEnable(iKbdTgt);
				ToolStripMenuItemGroupLevelDown.Enabled = m_GrpTreeProc.IsGroupLevelDownEnable(iKbdTgt);
			}
			
			// Cancel group does not depend on a selection, matching CommandCancelGroup, which
			// falls back to index 0.
			ToolStripMenuItemCancelGroup.Enabled = m_GrpTreeProc.IsCancelGroupEnable();

			// The context-menu copies (C and K items) simply mirror the main Edit menu, so both
			// stay in step from one computation.
			CToolStripMenuItemMakeGroup.Enabled = ToolStripMenuItemMakeGroup.Enabled;
			CToolStripMenuItemDeleteGroup.Enabled = ToolStripMenuItemDeleteGroup.Enabled;
			CToolStripMenuItemAddGroup.Enabled = ToolStripMenuItemAddGroup.Enabled;
			KToolStripMenuItemAddGroup.Enabled = ToolStripMenuItemAddGroup.Enabled;
			CToolStripMenuItemCancelGroup.Enabled = ToolStripMenuItemCancelGroup.Enabled;
			KToolStripMenuItemCancelGroup.Enabled = ToolStripMenuItemCancelGroup.Enabled;
			CToolStripMenuItemChangeName.Enabled = ToolStripMenuItemChangeName.Enabled;
			CToolStripMenuItemGroupOrderUp.Enabled = ToolStripMenuItemGroupOrderUp.Enabled;
			CToolStripMenuItemGroupOrderDown.Enabled = ToolStripMenuItemGroupOrderDown.Enabled;
			CToolStripMenuItemGroupLevelUp.Enabled = ToolStripMenuItemGroupLevelUp.Enabled;
			CToolStripMenuItemGroupLevelDown.Enabled = ToolStripMenuItemGroupLevelDown.Enabled;

			ToolStripMenuItemUndo.Enabled = m_GrpTreeProc.IsUndoEnable();
			ToolStripMenuItemReset.Enabled = m_GrpTreeProc.IsResetEnable(ref Program.s_ssiBase);
		}
		
		/// <summary>
		/// The owner supplies saving, returning to the keyboard editor and close confirmation. Each
		/// event is raised only when someone has subscribed to it.
		/// </summary>
		public delegate void EvExitGrpSet(object sender);
		public delegate bool EvCloseRequest(object sender);
		public delegate bool EvSaveKbdInfoEvent(object sender, bool bSaveAs);

		public event EvSaveKbdInfoEvent SaveKbdInfoEvent;
		public event EvExitGrpSet ExitGrpSet;
		public event EvCloseRequest CloseRequest;

		private void FormSetGroup_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Geometry is saved before the confirmation, so it is written even when the close is
			// then cancelled. With no CloseRequest subscriber the form simply closes.
			SaveEnvironment(Program.s_SetName);
			if (DialogResult == System.Windows.Forms.DialogResult.Cancel)
			{
				if (CloseRequest != null)//終了の確認
				{
					bool bClose = CloseRequest(this);
					if (bClose == false) e.Cancel = true; 
				}
			}
		}

		private void SaveEnvironment(string strSetName)
		{
			try
			{
				string strSubKey;
				Microsoft.Win32.RegistryKey hive;

				strSubKey = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_LOC;
				// CreateSubKey opens the key or creates it if missing. Any exception, such as
				// denied access to LocalMachine, is logged and the values after it are skipped.
				hive = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(strSubKey);
				hive.SetValue("Left", this.Left);
				hive.SetValue("Top", this.Top);

				strSubKey = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_SIZE;
				hive = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(strSubKey);
				hive.SetValue("Width", this.Width);
				hive.SetValue("Height", this.Height);

				strSubKey = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_SPLIT;
				hive = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(strSubKey);
				hive.SetValue("Value", splitContainerGroupSet.SplitterDistance);
			}
			catch(Exception err)
			{
				OpeLib.ComApi.OutputEventLog(err);
			}
		}

		private void LoadEnvironment(string strSetName)
		{
			try
			{
				string strSubKey;
				Microsoft.Win32.RegistryKey hive;
				int iVal;

				strSubKey = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_LOC;
				// A missing key returns null and is skipped. A missing value yields -1, and any
				// negative stored value is ignored, so a saved Left of -8 leaves the designer
				// position. A stored value that is not an int makes the cast throw, which is
				// logged and ends the restore.
				hive = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strSubKey, false);
				if (hive != null)
				{
					iVal = (int)hive.GetValue("Left", -1); if (iVal >= 0) this.Left = iVal;
					iVal = (int)hive.GetValue("Top" , -1); if (iVal >= 0) this.Top  = iVal;
				}

				strSubKey = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_SIZE;
				hive = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strSubKey, false);
				if (hive != null)
				{
					iVal = (int)hive.GetValue("Width" , -1); if (iVal >= 0) this.Width  = iVal;
					iVal = (int)hive.GetValue("Height", -1); if (iVal >= 0) this.Height = iVal;
				}

				strSubKey = REGST_SUBKEY_BASE + strSetName + REGST_SUBKEY_TRAIL_SET + REGST_SUBKEY_SPLIT;
				hive = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strSubKey, false);
				if (hive != null)
				{
					iVal = (int)hive.GetValue("Value", -1); if (iVal >= 0) splitContainerGroupSet.SplitterDistance = iVal;
				}
			}
			catch (Exception err)
			{
				OpeLib.ComApi.OutputEventLog(err);
			}
		}

		private void TLVOpeSetKb_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			//ｸﾞﾙｰﾌﾟを移動したときの変更画像をｸﾞﾙｰﾌﾟ描画色に合わせて表示する
			//選択状態の時に同じｸﾞﾙｰﾌﾟを選択できるようにe.IsSelectedをANDにした
			if(TLVOpeSetKb.SelectedItems.Count > 0 && e.IsSelected)
			{
				TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
				m_GrpTreeProc.SetImageIndex((int)tlviSelect.Tag, m_ScrollDisable);
			}
		}

		#region 編集系
		private bool CommandSave()
		{
			//上書き保存
			bool bRet = false;
			// Returns false when no handler is attached. The title is re-read from
			// Program.s_CurrKbdFile after the handler returns.
			if (SaveKbdInfoEvent != null)
			{
				bRet = SaveKbdInfoEvent(this, false);
				SetWinTitle();
			}
			return bRet;
		}

		private bool CommandSaveAs()
		{
			//名前をつけて保存
			bool bRet = false;
			if (SaveKbdInfoEvent != null)
			{
				// Same as CommandSave, but passes true so the handler treats the request as a
				// save-as.
				bRet = SaveKbdInfoEvent(this, true);
				SetWinTitle();
			}
			return bRet;
		}

		private void CommandBackSetKb()
		{
			//かな編集画面に戻る
			if (ExitGrpSet != null)
			{
				ExitGrpSet(this);
			}
			// OK lets FormSetGroup_FormClosing skip the close confirmation.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void CommandClose()
		{
			//閉じる
			Close();
		}

		private void CommandUndo()
		{
			//1つ戻す
			TreeListViewItem tlviRoot = m_GrpTreeProc.CommandUndo();
			TLVOpeSetKb.Items.Clear();
			TLVOpeSetKb.Items.Add(tlviRoot);
			SetTreeItemFocus(tlviRoot);
		}

		private void CommandReset()
		{
			//編集前の状態に戻す
			CreateNewTree();
		}

		private void CommandMakeGroup()
		{
			//ｸﾞﾙｰﾌﾟ作成
			if (TLVOpeSetKb.SelectedItems.Count <= 0) return;
			TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
			m_GrpTreeProc.CommandMakeGroup((int)tlviSelect.Tag);
			SetEnableMenuItem();
			SetTreeItemFocus(tlviSelect);
		}

		private void CommandDeleteGroup()
		{
			//ｸﾞﾙｰﾌﾟ削除
			if (TLVOpeSetKb.SelectedItems.Count <= 0) return;
			TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
			m_GrpTreeProc.CommandDeleteGroup((int)tlviSelect.Tag);
			SetEnableMenuItem();
		}

		private void CommandAddGroup()
		{
			//ｸﾞﾙｰﾌﾟ登録
			if (TLVOpeSetKb.SelectedItems.Count <= 0) return;
			TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
			m_GrpTreeProc.CommandAddGroup((int)tlviSelect.Tag);
			SetEnableMenuItem();
		}

		private void CommandCancelGroup()
		{
			//ｸﾞﾙｰﾌﾟ解除
			int iSlctIdx = 0;
			// With nothing selected it falls back to 0, the root.
			if (TLVOpeSetKb.SelectedItems.Count > 0)
				iSlctIdx = (int)TLVOpeSetKb.SelectedItems[0].Tag;
			m_GrpTreeProc.CommandCancelGroup(iSlctIdx);
			SetEnableMenuItem();
		}

		private void CommandChangeName()
		{
			//名変更
			if (TLVOpeSetKb.SelectedItems.Count <= 0) return;
			TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
			m_GrpTreeProc.CommandChangeName((int)tlviSelect.Tag);
			SetEnableMenuItem();
		}

		private void CommandGroupOrderUp()
		{
			//ｸﾞﾙｰﾌﾟ順序上
			if (TLVOpeSetKb.SelectedItems.Count <= 0) return;
			TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
			m_GrpTreeProc.CommandGroupOrderUp((int)tlviSelect.Tag);
			SetEnableMenuItem();
		}

		private void CommandGroupOrderDown()
		{
			//ｸﾞﾙｰﾌﾟ順序下
			if (TLVOpeSetKb.SelectedItems.Count <= 0) return;
			TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
			m_GrpTreeProc.CommandGroupOrderDown((int)tlviSelect.Tag);
			SetEnableMenuItem();
		}

		private void CommandGroupLevelUp()
		{
			//ｸﾞﾙｰﾌﾟ階層上
			if (TLVOpeSetKb.SelectedItems.Count <= 0) return;
			TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
			m_GrpTreeProc.CommandGroupLevelUp((int)tlviSelect.Tag);
			SetEnableMenuItem();
		}

		private void CommandGroupLevelDown()
		{
			//ｸﾞﾙｰﾌﾟ階層下
			if (TLVOpeSetKb.SelectedItems.Count <= 0) return;
			TreeListViewItem tlviSelect = TLVOpeSetKb.SelectedItems[0];
			m_GrpTreeProc.CommandGroupLevelDown((int)tlviSelect.Tag);
			SetEnableMenuItem();
		}
		#endregion

		#region ウィンドウ系
		private void CommandOpeRerunNormal()
		{
			//通常利用するセットファイルでナビを起動する
			OpeLib.ComApi.ChangeWindow(Program.s_hSetupWnd);
			OpeLib.ComWin32.PostMessage(Program.s_hSetupWnd, WM_OPESETKB_RERUN, (IntPtr)0, this.Handle);
		}

		private void CommandOpeRerunEdit()
		{
			//現在編集中のセットファイルでナビを起動する
			OpeLib.ComApi.ChangeWindow(Program.s_hSetupWnd);
			OpeLib.ComWin32.PostMessage(Program.s_hSetupWnd, WM_OPESETKB_RERUN, (IntPtr)1, this.Handle);
		}

		private void CommandOpeSetup()
		{
			//ナビ設定
			OpeLib.ComApi.ChangeWindow(Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)OpeLib._WndMenuItemType.SETUP].hWnd);
		}
		
		private void CommandOpeSetKb(OpeLib._WndMenuItemType eKbNo)
		{
			//鍵盤設定n
			OpeLib.ComApi.ChangeWindow(Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)eKbNo].hWnd);
		}

		private void CommandOpeSetSwKbdScan()
		{
			//鍵盤ｽｷｬﾝｽｲｯﾁ編集
			OpeLib.ComApi.ChangeWindow(Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)OpeLib._WndMenuItemType.KBDSCAN].hWnd);
		}

		private void CommandOpeSetSwScrScan()
		{
			//画面ｽｷｬﾝｽｲｯﾁ編集
			OpeLib.ComApi.ChangeWindow(Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)OpeLib._WndMenuItemType.SCRSCAN].hWnd);
		}

		private void CommandAllClose()
		{
			//すべて閉じる
			OpeLib.ComWin32.SendMessage(Program.s_hSetupWnd, WM_OPESETKB_ALL_CLOSE, (IntPtr)0, (IntPtr)0);
		}
		#endregion
		
		//ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ 編集系

		private void ToolStripMenuItemSave_Click(object sender, EventArgs e)
		{
			CommandSave();
		}

		private void ToolStripMenuItemSaveAs_Click(object sender, EventArgs e)
		{
			CommandSaveAs();
		}

		private void ToolStripMenuItemBackSetKb_Click(object sender, EventArgs e)
		{
			CommandBackSetKb();
		}

		private void ToolStripMenuItemClose_Click(object sender, EventArgs e)
		{
			CommandClose();
		}

		private void ToolStripMenuItemUndo_Click(object sender, EventArgs e)
		{
			CommandUndo();
		}

		private void ToolStripMenuItemReset_Click(object sender, EventArgs e)
		{
			CommandReset();
		}

		private void ToolStripMenuItemMakeGroup_Click(object sender, EventArgs e)
		{
			CommandMakeGroup();
		}

		private void ToolStripMenuItemDeleteGroup_Click(object sender, EventArgs e)
		{
			CommandDeleteGroup();
		}

		private void ToolStripMenuItemAddGroup_Click(object sender, EventArgs e)
		{
			CommandAddGroup();
		}

		private void ToolStripMenuItemCancelGroup_Click(object sender, EventArgs e)
		{
			CommandCancelGroup();
		}

		private void ToolStripMenuItemChangeName_Click(object sender, EventArgs e)
		{
			CommandChangeName();
		}

		private void ToolStripMenuItemGroupOrderUp_Click(object sender, EventArgs e)
		{
			CommandGroupOrderUp();
		}

		private void ToolStripMenuItemGroupOrderDown_Click(object sender, EventArgs e)
		{
			CommandGroupOrderDown();
		}

		private void ToolStripMenuItemGroupLevelUp_Click(object sender, EventArgs e)
		{
			CommandGroupLevelUp();
		}

		private void ToolStripMenuItemGroupLevelDown_Click(object sender, EventArgs e)
		{
			CommandGroupLevelDown();
		}

		private void ToolStripMenuItemOpeRerunNormal_Click(object sender, EventArgs e)
		{
			CommandOpeRerunNormal();
		}

		private void ToolStripMenuItemOpeRerunEdit_Click(object sender, EventArgs e)
		{
			CommandOpeRerunEdit();
		}

		private void ToolStripMenuItemOpeSetup_Click(object sender, EventArgs e)
		{
			CommandOpeSetup();
		}

		private void ToolStripMenuItemOpeSetKb1_Click(object sender, EventArgs e)
		{
			CommandOpeSetKb(OpeLib._WndMenuItemType.KBD1);
		}

		private void ToolStripMenuItemOpeSetKb2_Click(object sender, EventArgs e)
		{
			CommandOpeSetKb(OpeLib._WndMenuItemType.KBD2);
		}

		private void ToolStripMenuItemOpeSetKb3_Click(object sender, EventArgs e)
		{
			CommandOpeSetKb(OpeLib._WndMenuItemType.KBD3);
		}

		private void ToolStripMenuItemOpeSetKb4_Click(object sender, EventArgs e)
		{
			CommandOpeSetKb(OpeLib._WndMenuItemType.KBD4);
		}

		private void ToolStripMenuItemOpeSetKb5_Click(object sender, EventArgs e)
		{
			CommandOpeSetKb(OpeLib._WndMenuItemType.KBD5);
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

		public void GetGroupInfo(ref OpeLib.SetKbdInfo ski)
		{
			//ｸﾞﾙｰﾌﾟ定義情報の取得
			m_GrpTreeProc.GetGroupInfo(ref ski);
		}

		private void TLVOpeSetKb_DragEnter(object sender, DragEventArgs e)
		{
			//ドラッグ操作に応じたエフェクトを決定する
			if (m_GrpTreeProc.IsAddGroupEnable())
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void TLVOpeSetKb_DragOver(object sender, DragEventArgs e)
		{
			//ドラッグ操作に応じたエフェクトを決定する
			if (m_GrpTreeProc.IsDragEnable())
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;

			//ｶｰｿﾙ座標からｱｲﾃﾑを特定=>選択,展開   
			Point pt = new Point(e.X, e.Y);	//スクリーン座標
			// The drag event's X and Y are screen coordinates, so they are converted before
			// hit-testing.
			pt = TLVOpeSetKb.PointToClient(pt);
			TreeListViewItem tlviAt = TLVOpeSetKb.GetItemAt(pt);
			// Dropping on the item with Index 0 is refused, and the method returns before any
			// selection or timer work.
			if (tlviAt != null && tlviAt.Index == 0)	//Allの上では押せない
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			if (e.Effect == DragDropEffects.Copy && tlviAt != null)
			{
				if (tlviAt.Selected == false)
				{
					// The flag is raised around the selection so that SetImageIndex, called from
					// ItemSelectionChanged, receives true.
					m_ScrollDisable = true;
					tlviAt.Selected = true;
					m_ScrollDisable = false;
				}
				if (tlviAt.IsExpanded == false)
				{
					// A new timer starts only for a different collapsed item. Staying over the
					// same item keeps the running countdown. For example, hovering A for 600 ms
					// and then moving to B disposes A's timer and starts a fresh 1000 ms one for
					// B.
					bool bSet = false;
					if (m_ExpandTimer != null)
					{
						if (m_ExpandItem.Equals(tlviAt) == false)
						{
							m_ExpandTimer.Dispose();
							bSet = true;
						}
					}
					else
						bSet = true;

					if (bSet == true)
					{
						m_ExpandItem = tlviAt;
						m_ExpandTimer = new Timer();
						m_ExpandTimer.Interval = EXPAND_TIME;
						m_ExpandTimer.Tick += new EventHandler(m_ExpandTimer_Tick);
						m_ExpandTimer.Start();
					}
				}
			}
		}

		private void m_ExpandTimer_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the timer fire only once. The item expands only if it is still
			// selected, meaning the cursor stayed on it.
			m_ExpandTimer.Stop();
			if (m_ExpandItem.Selected == true)	//ｶｰｿﾙが乗っていたら展開
				m_ExpandItem.Expand();
			m_ExpandTimer.Dispose();
		}

		private void TLVOpeSetKb_DragDrop(object sender, DragEventArgs e)
		{
			//ドロップされたら登録やで
			CommandAddGroup();
		}

		private void panelHanrei_Resize(object sender, EventArgs e)
		{
			// Keeps equal margins on both sides. With panelHan.Left at 3, the width becomes client
			// width minus 6.
			panelHan.Width = panelHanrei.ClientRectangle.Width - panelHan.Left * 2;
		}

		private void panelGroupBase_Resize(object sender, EventArgs e)
		{
			// For a 400 by 505 client area, the tree is placed at (5, 5) with size 390 by 495.
			TLVOpeSetKb.Left	= MARGIN_LEFT;
			TLVOpeSetKb.Top		= MARGIN_TOP;
			TLVOpeSetKb.Width	= panelGroupBase.ClientRectangle.Width	- MARGIN_LEFT - MARGIN_RIGHT;
			TLVOpeSetKb.Height	= panelGroupBase.ClientRectangle.Height - MARGIN_TOP - MARGIN_BOTOM;
		}

		private void buttonDummy_Enter(object sender, EventArgs e)
		{
			// The dummy button's focus state drives the matrix's focused appearance.
			m_KeyMatrix.SetFocus(true);
		}

		private void buttonDummy_Leave(object sender, EventArgs e)
		{
			m_KeyMatrix.SetFocus(false);
		}

		public void SetTreeItemFocus(TreeListViewItem tlvi)
		{
			// Focus goes to the tree, and BeginUpdate batches the changes so it repaints once.
			// Clearing the selection leaves exactly this item selected, and selecting it raises
			// ItemSelectionChanged, which updates the group image.
			TLVOpeSetKb.Focus();
			TLVOpeSetKb.BeginUpdate();
			TLVOpeSetKb.SelectedItems.Clear();
			tlvi.EnsureVisible();
			tlvi.Focused = true;
			tlvi.Selected = true;
			TLVOpeSetKb.EndUpdate();
		}
		#endregion
	}
}
