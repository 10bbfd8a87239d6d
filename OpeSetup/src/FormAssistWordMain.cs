/*
 * Shows and edits the settings page for the word-completion dictionary, a comma-separated text
 * file in the Dictionary folder beside the settings file. The file is read into an in-memory list
 * and a sortable list view. New, Edit and Delete each follow the same order: show a dialog, take a
 * named cross-process mutex, change the list and the view, rewrite the whole file, refresh the
 * tree summary, then send each change to another window with WM_COPYDATA. The flags m_bSetting and
 * m_bUpdate work together so that an outside change to the file while a dialog is open discards
 * the user's change and reloads the page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpeLib;
using Microsoft.Win32;
using OpeCtrlLib;

namespace OpeSetup
{
	public class FormAssistWordMain : FormEx
	{
		#region private メンバー
		private CheckBox checkBoxAssistWord;
		#endregion

		#region データメンバ
		/// <summary>
		/// Set true when the Load handler runs; nothing in this form reads it.
		/// </summary>
		public bool m_bLoaded;
		/// <summary>
		/// Entries in file order, with new entries appended. The list view holds the same entries
		/// in sorted order, so an array index and a row index for one entry usually differ and are
		/// matched by word and reading.
		/// </summary>
		private ArrayList m_arrayDicWordInfo;
		private ListViewItemComparer m_lic;
		/// <summary>
		/// True while a New, Edit or Delete dialog is open or its save step runs.
		/// NotifyUpdateAssistWordFile checks it to decide whether to reload now or later.
		/// </summary>
		private bool m_bSetting;
		/// <summary>
		/// Set when the file changed from outside while m_bSetting was true. The pending save is
		/// then skipped and the page is reloaded once the dialog work ends.
		/// </summary>
		private bool m_bUpdate;
		#endregion
		private GroupBox groupBoxAssistWord;
		private GroupBox groupBoxEntryWord;
		private ListViewEx listViewExEntryWord;
		private ColumnHeader columnHeaderWord;
		private ColumnHeader columnHeaderRead;
		private ColumnHeader columnHeaderScore;
		private Button buttonSortWord;
		private Button buttonDelete;
		private Button buttonEdit;
		private Button buttonNew;
		private Button buttonSortScore;
		private Button buttonSortRead;
		private CheckBox checkBoxAutoIme;

		#region コンストラクタ, デストラクタ

		/// <summary>
		/// デフォルトのコンストラクタ
		/// </summary>
		public FormAssistWordMain()
		{
			InitializeComponent();

			#region 追加部分
			// Runs before the list and comparer are created; this works because the tree updates
			// read only the settings and the file itself.
			UpdateTreeAll();
			#endregion

			m_arrayDicWordInfo = new ArrayList();
			m_lic = new ListViewItemComparer();
			// Each comparer list holds one entry per column, in column order: word, reading,
			// score. Word and reading compare as strings, ascending; score compares as an integer,
			// descending.
			ArrayList arraySortOrder = new ArrayList();
			arraySortOrder.Add(SortOrder.Ascending);
			arraySortOrder.Add(SortOrder.Ascending);
			arraySortOrder.Add(SortOrder.Descending);
			m_lic.DefaultSortOrder = arraySortOrder;
			ArrayList arrayListCompMode = new ArrayList();
			arrayListCompMode.Add(ListViewItemComparer.CompMode.String);
			arrayListCompMode.Add(ListViewItemComparer.CompMode.String);
			arrayListCompMode.Add(ListViewItemComparer.CompMode.Integer);
			m_lic.DefaultCompMode = arrayListCompMode;
			// The list first sorts by the score column, so the highest scores come first.
			m_lic.Column = 2;
			listViewExEntryWord.ListViewItemSorter = m_lic;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region SetCtrlFocus

		public override void SetCtrlFocus(int iTreeItemIndex)
		{
			switch((Program._TreeItemIndex)iTreeItemIndex)
			{
				case Program._TreeItemIndex.ASSISTWORD:
					checkBoxAssistWord.Focus();
					break;
				case Program._TreeItemIndex.ASSISTWORD_ENTRYNUM:
					listViewExEntryWord.Focus();
					break;
				case Program._TreeItemIndex.ASSISTWORD_AUTOIME:
					checkBoxAutoIme.Focus();
					break;
			}
		}

		#endregion

		#region イベントハンドラ

		private void FormAssistWordMain_Load(object sender, EventArgs e)
		{
			m_bLoaded = true;

			// Data must be loaded first, because UpdateCtrlNew checks the entry count against its
			// limit.
			UpdateDataAll();
			UpdateCtrlAll();
		}
		#endregion

		#region Updateメソッド

		/// <summary>
		/// Rebuilds the in-memory list from the file, then refills the list view from that list. If
		/// the file is missing, the old list is kept and only redisplayed.
		/// </summary>
		private void ReadDicFile()
		{
			try
			{
				// オペレートナビの補完用辞書ファイルの存在チェック
				string strDicFile = Path.GetDirectoryName(Program.s_strSetFile) + @"\Dictionary\OpnvKW.dic";
				if(File.Exists(strDicFile))
				{
					m_arrayDicWordInfo.Clear();
					DicWordInfo stDicWordInfo = new DicWordInfo();

					// 先頭から読み込み、配列に格納
					string[] strDicWordInfos = File.ReadAllLines(strDicFile);
					foreach(string strDicWordInfo in strDicWordInfos)
					{
						// Empty lines and comment lines, which start with '#', are skipped.
						if(strDicWordInfo != string.Empty && strDicWordInfo.Substring(0, 1) != "#")
						{
							string[] strInfos = strDicWordInfo.Split(',');
							// Only lines with exactly four fields are kept, for example
							// "word,reading,10,0". A number that fails to parse throws into the
							// catch below and is logged, which ends the whole load.
							if(strInfos.Length == 4)
							{
								stDicWordInfo.strWord = strInfos[0];
								stDicWordInfo.strRead = strInfos[1];
								stDicWordInfo.iScore = int.Parse(strInfos[2]);
								stDicWordInfo.iDicType = int.Parse(strInfos[3]);
								m_arrayDicWordInfo.Add(stDicWordInfo);
							}
						}
					}
				}

				// リストビューに表示
				listViewExEntryWord.BeginUpdate();
				// The sorter is detached so that each Add does not re-sort the view; it is
				// attached again and one Sort runs at the end.
				listViewExEntryWord.ListViewItemSorter = null;
				listViewExEntryWord.Items.Clear();
				foreach(DicWordInfo stDicWordInfo in m_arrayDicWordInfo)
				{
					ListViewItem lvi = new ListViewItem();
					lvi.Text = stDicWordInfo.strWord;
					lvi.SubItems.Add(stDicWordInfo.strRead);
					lvi.SubItems.Add(stDicWordInfo.iScore.ToString());
					listViewExEntryWord.Items.Add(lvi);
				}
				listViewExEntryWord.ListViewItemSorter = m_lic;
				listViewExEntryWord.Sort();
				listViewExEntryWord.EndUpdate();
			}
			catch( Exception e)
			{
				ComApi.OutputEventLog(e);
			}
		}

		/// <summary>
		/// Rewrites the whole file from the in-memory list, in array order, as word, reading, score
		/// and type. Comment lines and lines skipped by ReadDicFile are not written back, and any
		/// existing file is overwritten.
		/// </summary>
		private void WriteDicFile()
		{
			try
			{
				// オペレートナビの補完用辞書ファイルへの書き込み
				string strDicFile = Path.GetDirectoryName(Program.s_strSetFile) + @"\Dictionary\OpnvKW.dic";
				StreamWriter swDic = File.CreateText(strDicFile);
                foreach (DicWordInfo stDic in m_arrayDicWordInfo)
                {
                    string strline = string.Format("{0},{1},{2},{3}",
                                    stDic.strWord, stDic.strRead, stDic.iScore.ToString(), stDic.iDicType.ToString());
                    swDic.WriteLine(strline);
                }
				swDic.Close();
			}
			catch(Exception e)
			{
				ComApi.OutputEventLog(e);
			}
		}

		/// <summary>
		/// Counts entries straight from the file rather than from the array. Any non-empty line not
		/// starting with '#' counts, whatever its field count, so the result can differ from the
		/// number of loaded entries. A missing file gives 0.
		/// </summary>
		private int GetAssistWordNum()
		{
			int iRet = 0;
			try
			{
				// オペレートナビの補完用辞書ファイルの存在チェック
				string strDicFile = Path.GetDirectoryName(Program.s_strSetFile) + @"\Dictionary\OpnvKW.dic";
				if(File.Exists(strDicFile))
				{
					// 先頭から読み込み、個数カウント
					string[] strDicWordInfos = File.ReadAllLines(strDicFile);
					foreach(string strDicWordInfo in strDicWordInfos)
					{
						if(strDicWordInfo != string.Empty && strDicWordInfo.Substring(0, 1) != "#")
						{
							iRet++;
						}
					}
				}
			}
			catch(Exception e)
			{
				ComApi.OutputEventLog(e);
			}
			return iRet;
		}

		public void UpdateDataAll()
		{
			// 登録語句機能を利用するかのチェック
			checkBoxAssistWord.Checked = Program.s_siEdit.stAssistWordInfo.bUseAssistWord;

			// オペレートナビの補完用辞書ファイルの存在チェック
			ReadDicFile();

			// IME変換情報を自動的に登録するかのチェック
			checkBoxAutoIme.Checked = Program.s_siEdit.stAssistWordInfo.bAutoIme;
		}

		public void UpdateTreeAll()
		{
			UpdateTreeUseAssistWord();
		}
		private void UpdateTreeUseAssistWord()
		{
			string strUseAssistWord = string.Empty;
			
			// 登録語句機能を利用するかのチェック
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true)
			{
				strUseAssistWord = "○";
			}
			else
			{
				strUseAssistWord = "×";
			}
			// Column 1 of the row in the setup tree shows the value for this item; rows are
			// indexed by the tree item enum.
			Program.s_clssTLVI[(int)Program._TreeItemIndex.ASSISTWORD].SubItems[1].Text = strUseAssistWord;

			// 登録語句数
			UpdateTreeEntryNum();

			// IME変換情報を自動的に登録するか
			UpdateTreeAutoIme();


		}
		private void UpdateTreeEntryNum()
		{
			try
			{
				string strEntryNum = string.Empty;
				// 登録語句機能を利用するかのチェック
				if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true)
				{
					// The count is shown only while the feature is on; otherwise the row shows the
					// not-used text.
					strEntryNum = string.Format("{0}個", GetAssistWordNum());
				}
				else
				{
					strEntryNum = "使用しない";
				}

				Program.s_clssTLVI[(int)Program._TreeItemIndex.ASSISTWORD_ENTRYNUM].SubItems[1].Text = strEntryNum;
			}
			catch( Exception e)
			{
				ComApi.OutputEventLog(e);
			}
		}

		private void UpdateTreeAutoIme()
		{
			string strAutoIme = string.Empty;

			// 登録語句機能を利用するかのチェック
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true)
			{
				if(Program.s_siEdit.stAssistWordInfo.bAutoIme == true)
				{
					strAutoIme = "自動登録する";
				}
				else
				{
					strAutoIme = "自動登録しない";
				}
			}
			else
			{
				strAutoIme = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.ASSISTWORD_AUTOIME].SubItems[1].Text = strAutoIme;
		}
		#endregion

		#region UpdateCtrlメソッド
		private void UpdateCtrlButton()
		{
			UpdateCtrlNew();
			UpdateCtrlEdit();
			UpdateCtrlDelete();

		}

		public void UpdateCtrlAll()
		{
			UpdateCtrlUseAssistWord();
		}

		/// <summary>
		/// Every control on the page follows the feature check box; New, Edit and Delete also
		/// depend on the entry count or the selection.
		/// </summary>
		private void UpdateCtrlUseAssistWord()
		{
			UpdateCtrlEntryWord();		// 登録語句一覧
			UpdateCtrlSortWord();		// 語句でソート
			UpdateCtrlSortRead();		// 読みでソート
			UpdateCtrlSortScore();		// スコアでソート
			UpdateCtrlNew();			// 新規登録
			UpdateCtrlEdit();			// 編集
			UpdateCtrlDelete();			// 削除
			UpdateCtrlAutoIme();		// IME変換情報を自動的に登録する
		}

		private void UpdateCtrlEntryWord()
		{
			bool bEnabled = false;
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true)
			{
				bEnabled = true;
			}
			listViewExEntryWord.Enabled = bEnabled;

		}
		private void UpdateCtrlSortWord()
		{
			bool bEnabled = false;
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true)
			{
				bEnabled = true;
			}
			buttonSortWord.Enabled = bEnabled;
		}
		private void UpdateCtrlSortRead()
		{
			bool bEnabled = false;
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true)
			{
				bEnabled = true;
			}
			buttonSortRead.Enabled = bEnabled;
		}
		private void UpdateCtrlSortScore()
		{
			bool bEnabled = false;
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true)
			{
				bEnabled = true;
			}
			buttonSortScore.Enabled = bEnabled;
		}

		private void UpdateCtrlNew()
		{
			bool bEnabled = false;
			// New stays disabled once the loaded entries reach the ComDefine limit.
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true
				&& m_arrayDicWordInfo.Count < ComDefine.MAX_CNT_BASEDIC_WORD)
			{
				bEnabled = true;
			}
			buttonNew.Enabled = bEnabled;

		}

		private void UpdateCtrlEdit()
		{
			bool bEnabled = false;
			// Edit needs exactly one selected row, because buttonEdit_Click reads only
			// SelectedIndices[0].
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true
				&& listViewExEntryWord.SelectedIndices.Count == 1)
			{
				bEnabled = true;
			}
			buttonEdit.Enabled = bEnabled;
		}

		private void UpdateCtrlDelete()
		{
			bool bEnabled = false;
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true
				&& listViewExEntryWord.SelectedIndices.Count > 0)
			{
				bEnabled = true;
			}
			buttonDelete.Enabled = bEnabled;
		}

		private void UpdateCtrlAutoIme()
		{
			bool bEnabled = false;
			if(Program.s_siEdit.stAssistWordInfo.bUseAssistWord == true)
			{
				bEnabled = true;
			}
			checkBoxAutoIme.Enabled = bEnabled;
		}
		#endregion

		#region コントロールのイベントハンドラ
		private void checkBoxAssistWord_CheckedChanged(object sender, EventArgs e)
		{
			// The setting is written first, because every refresh below reads it back from the
			// shared settings.
			Program.s_siEdit.stAssistWordInfo.bUseAssistWord = checkBoxAssistWord.Checked;
			UpdateTreeUseAssistWord();
			UpdateCtrlUseAssistWord();
		}

		private void listViewExEntryWord_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateCtrlButton();
		}

		private void listViewExEntryWord_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The column index from the header click becomes the sort key: 0 for word, 1 for
			// reading, 2 for score.
			m_lic.Column = e.Column;
			listViewExEntryWord.Sort();
			FocuseItemCenterView();

		}

		private void buttonSortWord_Click(object sender, EventArgs e)
		{
			const int SORT_WORD = 0;
			m_lic.Column = SORT_WORD;
			listViewExEntryWord.Sort();
			FocuseItemCenterView();
		}

		private void buttonSortRead_Click(object sender, EventArgs e)
		{
			const int SORT_READ = 1;
			m_lic.Column = SORT_READ;
			listViewExEntryWord.Sort();
			FocuseItemCenterView();
		}

		private void buttonSortScore_Click(object sender, EventArgs e)
		{
			const int SORT_SCORE = 2;
			m_lic.Column = SORT_SCORE;
			listViewExEntryWord.Sort();
			FocuseItemCenterView();
		}
		/// <summary>
		/// After a sort, scrolls so the focused row sits two rows below the top. For example,
		/// focused index 7 makes row 5 the top item, and focused index 1 clamps to row 0.
		/// </summary>
		private void FocuseItemCenterView()
		{
			try
			{
				if(listViewExEntryWord.FocusedItem != null)
				{
					// SortしたらFocuseItemを画面のセンターに移動
					int iIndex = listViewExEntryWord.FocusedItem.Index - 2;
					if(iIndex < 0)
					{
						iIndex = 0;
					}
					listViewExEntryWord.TopItem = listViewExEntryWord.Items[iIndex];
				}
			}
			catch( Exception e)
			{
				ComApi.OutputEventLog(e);
			}
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			DicWordInfo stDicWordInfo = new DicWordInfo();
			using(FormAssistWordEdit dlg = new FormAssistWordEdit())
			{
				bool bCancel = false;
				m_bSetting = true;
				DialogResult dr = dlg.ShowDialog();
				if(dr == DialogResult.OK)
				{
					// The named mutex is shared with other processes that use the same name.
					// WaitOne with an infinite timeout blocks the UI thread until the lock is
					// free.
					System.Threading.Mutex loMutex = new System.Threading.Mutex(false, "OpnvKW.dic");
					if(loMutex.WaitOne(Timeout.Infinite, false))
					{
						// m_bUpdate is true when the file was changed from outside while the
						// dialog was open. The new entry is then discarded and reported as
						// cancelled.
						if(m_bUpdate == false)
						{
							// 新規登録
							stDicWordInfo = dlg.m_stDicWordInfo;
							// Word plus reading is the entry key; an existing match is updated
							// instead of added, so the list never gains a duplicate key.
							int iIndex = GetSameDicWordInfoFromArray(stDicWordInfo);
							if(iIndex == -1)
							{
								// 同一情報がない場合は新規登録
								stDicWordInfo.iScore = GetMaxScore();
								stDicWordInfo.iDicType = 0;
								m_arrayDicWordInfo.Add(stDicWordInfo);
								// リスト表示に追加
								ListViewItem lvi = new ListViewItem();
								lvi.Text = stDicWordInfo.strWord;
								lvi.SubItems.Add(stDicWordInfo.strRead);
								lvi.SubItems.Add(stDicWordInfo.iScore.ToString());
								listViewExEntryWord.Items.Add(lvi);
							}
							else
							{
								// 同一情報がある場合は、登録語句をコピーして語句を上書き
								stDicWordInfo = (DicWordInfo)m_arrayDicWordInfo[iIndex];
								stDicWordInfo.iScore = GetMaxScore();	// 最大スコアに更新
								stDicWordInfo.iDicType = 0;	// ユーザー登録
								m_arrayDicWordInfo[iIndex] = stDicWordInfo;	
								// リスト表示を上書き
								int iListIndex = GetSameDicWordInfoFromListView(stDicWordInfo);
								listViewExEntryWord.Items[iListIndex].SubItems[0].Text = stDicWordInfo.strWord;
								listViewExEntryWord.Items[iListIndex].SubItems[1].Text = stDicWordInfo.strRead;
								listViewExEntryWord.Items[iListIndex].SubItems[2].Text 
									= stDicWordInfo.iScore.ToString();
							}

							// ファイル更新
							WriteDicFile();

							UpdateTreeEntryNum();
							UpdateCtrlButton();

							// オペレートナビに通知
							DicWordUpdateInfo stDWUI = new DicWordUpdateInfo();
							stDWUI.dwiSrc.strWord =  stDicWordInfo.strWord;
							stDWUI.dwiSrc.strRead =  stDicWordInfo.strRead;
							stDWUI.dwiSrc.iScore =  stDicWordInfo.iScore;
							stDWUI.dwiSrc.iDicType =  stDicWordInfo.iDicType;
							stDWUI.dwiDst.strWord =  stDicWordInfo.strWord;
							stDWUI.dwiDst.strRead =  stDicWordInfo.strRead;
							stDWUI.dwiDst.iScore =  stDicWordInfo.iScore;
							stDWUI.dwiDst.iDicType =  stDicWordInfo.iDicType;
							UpdateOpeAssistWord(ref stDWUI);

						}
						else
						{
							// オペレートナビ終了にて、キャンセル
							bCancel = true;
						}
						loMutex.ReleaseMutex(); 
					}
					loMutex.Close();
				}

				m_bSetting = false;

				// This also runs when the dialog was dismissed without OK; then bCancel is false
				// and the page reloads without the message.
				if(m_bUpdate == true)
				{
					UpdateAssistWordInfo(bCancel);
				}

			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			// This is a row index in sorted view order, so the array index is looked up separately
			// by key.
			int iIndex = listViewExEntryWord.SelectedIndices[0];
			int iArrayIndex;
			DicWordInfo stDicWordInfo = new DicWordInfo();
			stDicWordInfo.strWord = listViewExEntryWord.Items[iIndex].SubItems[0].Text;
			stDicWordInfo.strRead = listViewExEntryWord.Items[iIndex].SubItems[1].Text;
			// The list is sorted, so the array entry is looked up by word and reading.
			iArrayIndex = GetSameDicWordInfoFromArray(stDicWordInfo);

			using(FormAssistWordEdit dlg = new FormAssistWordEdit(stDicWordInfo))
			{
				bool bCancel = false;
				m_bSetting = true;
				DialogResult dr = dlg.ShowDialog();
				if(dr == DialogResult.OK)
				{
					System.Threading.Mutex loMutex = new System.Threading.Mutex(false, "OpnvKW.dic");
					if(loMutex.WaitOne(Timeout.Infinite, false))
					{
						if(m_bUpdate == false)
						{
							// 編集
							DicWordInfo stDWI = dlg.m_stDicWordInfo;
							// If the edited word and reading match an existing entry, that entry
							// and its row are overwritten. When the match is a different entry,
							// the originally selected entry stays as it was.
							int iTmp = GetSameDicWordInfoFromArray(stDWI);
							if(iTmp != -1)
							{
								// 同一情報がある場合は、その情報を上書き
								iArrayIndex = iTmp;
								iIndex = GetSameDicWordInfoFromListView(stDWI);
							}
							stDWI.iScore = GetMaxScore();
							stDWI.iDicType = 0;
							m_arrayDicWordInfo[iArrayIndex] = stDWI;
							// リスト表示を上書き
							listViewExEntryWord.Items[iIndex].SubItems[0].Text = stDWI.strWord;
							listViewExEntryWord.Items[iIndex].SubItems[1].Text = stDWI.strRead;
							listViewExEntryWord.Items[iIndex].SubItems[2].Text = stDWI.iScore.ToString();
							// ファイル更新
							WriteDicFile();

							UpdateTreeEntryNum();
							UpdateCtrlButton();

							// オペレートナビに通知
							DicWordUpdateInfo stDWUI = new DicWordUpdateInfo();
							// The source carries only the word and reading read from the selected
							// row; its score and type keep the values stDicWordInfo was created
							// with.
							stDWUI.dwiSrc.strWord =  stDicWordInfo.strWord;
							stDWUI.dwiSrc.strRead =  stDicWordInfo.strRead;
							stDWUI.dwiSrc.iScore =  stDicWordInfo.iScore;
							stDWUI.dwiSrc.iDicType =  stDicWordInfo.iDicType;
							stDWUI.dwiDst.strWord =  stDWI.strWord;
							stDWUI.dwiDst.strRead =  stDWI.strRead;
							stDWUI.dwiDst.iScore =  stDWI.iScore;
							stDWUI.dwiDst.iDicType =  stDWI.iDicType;
							UpdateOpeAssistWord(ref stDWUI);
						}
						else
						{
							// オペレートナビ終了にて、キャンセル
							bCancel = true;
						}
						loMutex.ReleaseMutex(); 
					}
					loMutex.Close();
				}

				m_bSetting = false;

				if(m_bUpdate == true)
				{
					UpdateAssistWordInfo(bCancel);
				}

			}
		}

		/// <summary>
		/// Returns the first row whose word and reading match, or -1 if none does. The loop bound
		/// is the array count, which relies on the view having the same number of rows as the
		/// array.
		/// </summary>
		private int GetSameDicWordInfoFromListView(DicWordInfo stDicWordInfo)
		{
			int iIndex = -1;
			for(int iLp = 0; iLp < m_arrayDicWordInfo.Count;iLp++)
			{
				if(listViewExEntryWord.Items[iLp].SubItems[0].Text == stDicWordInfo.strWord
					&& listViewExEntryWord.Items[iLp].SubItems[1].Text == stDicWordInfo.strRead)
				{
					iIndex = iLp;
					break;
				}
			}
			return iIndex;
		}
		/// <summary>
		/// Linear search by word and reading; returns the first matching index, or -1 if none
		/// matches.
		/// </summary>
		private int GetSameDicWordInfoFromArray(DicWordInfo stDicWordInfo)
		{
			int iIndex = -1;
			for(int iLp = 0; iLp < m_arrayDicWordInfo.Count;iLp++)
			{
				if(((DicWordInfo)m_arrayDicWordInfo[iLp]).strWord == stDicWordInfo.strWord
					&& ((DicWordInfo)m_arrayDicWordInfo[iLp]).strRead == stDicWordInfo.strRead)
				{
					iIndex = iLp;
					break;
				}
			}
			return iIndex;
		}

		/// <summary>
		/// Returns the largest score in the list, starting from 0, so an empty list or a list of
		/// only negative scores gives 0.
		/// </summary>
		private int GetMaxScore()
		{
			int iRet = 0;
			for(int iLp = 0; iLp < m_arrayDicWordInfo.Count;iLp++)
			{
				if(iRet < ((DicWordInfo)m_arrayDicWordInfo[iLp]).iScore)
				{
					iRet = ((DicWordInfo)m_arrayDicWordInfo[iLp]).iScore;
				}
			}
			return iRet; 
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			try
			{
				// The selected rows are copied before the dialog opens, so later work does not
				// depend on the selection. The type field is not on the list view and keeps its
				// default.
				DicWordInfo[] stDWI = new DicWordInfo[listViewExEntryWord.SelectedIndices.Count];
				for(int iLp = 0;iLp < listViewExEntryWord.SelectedIndices.Count;iLp++)
				{
					int iIndex = listViewExEntryWord.SelectedIndices[iLp];
					stDWI[iLp].strWord = listViewExEntryWord.Items[iIndex].SubItems[0].Text;
					stDWI[iLp].strRead = listViewExEntryWord.Items[iIndex].SubItems[1].Text;
					stDWI[iLp].iScore = int.Parse(listViewExEntryWord.Items[iIndex].SubItems[2].Text);
				}

				using(FormAssistWordDel dlg = new FormAssistWordDel(stDWI))
				{
					bool bCancel = false;
					m_bSetting = true;
					DialogResult dr = dlg.ShowDialog();
					if(dr == DialogResult.OK)
					{
						System.Threading.Mutex loMutex = new System.Threading.Mutex(false, "OpnvKW.dic");
						if(loMutex.WaitOne(Timeout.Infinite, false))
						{
							if(m_bUpdate == false)
							{

								// 配列から削除する添え字情報を生成
								ArrayList arrayDelIndex = new ArrayList();
								for(int iLp = 0;iLp < stDWI.Length;iLp++)
								{
									int iTmp = GetSameDicWordInfoFromArray(stDWI[iLp]);
									if(iTmp != -1)
									{
										arrayDelIndex.Add(iTmp);
									}
								}
								// Indices are sorted and then removed from the highest down, so
								// earlier indices stay valid. For example, matches [4, 1, 7]
								// become [1, 4, 7] and are removed in the order 7, 4, 1.
								arrayDelIndex.Sort();
								// 配列の最後から削除
								for(int iLp = arrayDelIndex.Count-1;iLp >= 0;iLp--)
								{
									m_arrayDicWordInfo.RemoveAt((int)arrayDelIndex[iLp]);
								}

								// リストビューから削除
								for(int iLp = listViewExEntryWord.SelectedIndices.Count-1;iLp >= 0;iLp--)
								{
									listViewExEntryWord.Items.RemoveAt(listViewExEntryWord.SelectedIndices[iLp]);
								}

								// ファイル更新
								WriteDicFile();

								UpdateTreeEntryNum();
								UpdateCtrlButton();

								// オペレートナビに通知
								DicWordUpdateInfo stDWUI = new DicWordUpdateInfo();
								// One message is sent per deleted entry. Only the source half of
								// the struct is filled; the destination keeps its default from
								// construction.
								for(int iLp = 0;iLp < stDWI.Length;iLp++ )
								{
									stDWUI.dwiSrc.strWord =  stDWI[iLp].strWord;
									stDWUI.dwiSrc.strRead =  stDWI[iLp].strRead;
									stDWUI.dwiSrc.iScore = stDWI[iLp].iScore;
									stDWUI.dwiSrc.iDicType =  stDWI[iLp].iDicType;
									UpdateOpeAssistWord(ref stDWUI);
								}
							}
							else
							{
								// オペレートナビ終了にて、キャンセル
								bCancel = true;
							}
							loMutex.ReleaseMutex(); 
						}
						loMutex.Close();
					}

					m_bSetting = false;

					if(m_bUpdate == true)
					{
						UpdateAssistWordInfo(bCancel);
					}
				}
			}
			catch( Exception ex)
			{
				ComApi.OutputEventLog( ex);
			}
		}

		private void checkBoxAutoIme_CheckedChanged(object sender, EventArgs e)
		{
			Program.s_siEdit.stAssistWordInfo.bAutoIme = checkBoxAutoIme.Checked;
			UpdateTreeAutoIme();
		}
		#endregion


		#region オペレートナビにDicWordUpdateInfo通知
		/// <summary>
		/// Copies the struct into unmanaged memory and wraps it in a COPYDATASTRUCT tagged with the
		/// update message id. It then sends WM_COPYDATA to the target window.
		/// </summary>
		private void UpdateOpeAssistWord(ref DicWordUpdateInfo stDWUI)
		{
			IntPtr hWnd;
			
			// The window is found by class name and title; if none is found, nothing is sent and
			// the change only reaches the file.
			hWnd = ComWin32.FindWindow("Operatenavi", "オペレートナビ");

			// 起動中の場合は、DataCopyにて通知
			if(hWnd != IntPtr.Zero)
			{
				IntPtr ipData_UU = Marshal.AllocHGlobal(Marshal.SizeOf(stDWUI));
				Marshal.StructureToPtr(stDWUI, ipData_UU, true);
				CS_COPYDATASTRUCT cdsDC;
				cdsDC = new CS_COPYDATASTRUCT();
				cdsDC.cbData = (uint)Marshal.SizeOf(stDWUI);
				cdsDC.dwData = (IntPtr)ComMsg.MSG_SET_UPDATE_ASSISTWORD;
				cdsDC.lpData = ipData_UU;
				IntPtr ipData_DC = Marshal.AllocHGlobal(Marshal.SizeOf(cdsDC));
				Marshal.StructureToPtr(cdsDC, ipData_DC, true);
				// SendMessage returns only after the receiver has handled the message, which is
				// why both buffers can be freed right after it.
				ComWin32.SendMessage(hWnd, (uint)ComMsg.WM_COPYDATA, IntPtr.Zero , ipData_DC);
				Marshal.FreeHGlobal(ipData_DC);
				Marshal.FreeHGlobal(ipData_UU);

			}
		}
		#endregion

		#region キーダウン
		/// <summary>
		/// Each key handler passes its key event and its own tree item index to the main setup
		/// form, which handles moving between the page and the tree.
		/// </summary>
		private void checkBoxAssistWord_KeyDown(object sender, KeyEventArgs e)
		{
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.ASSISTWORD);
		}

		private void listViewExEntryWord_KeyDown(object sender, KeyEventArgs e)
		{
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.ASSISTWORD_ENTRYNUM);
		}

		private void checkBoxAutoIme_KeyDown(object sender, KeyEventArgs e)
		{
			Program.s_clsFormSetupMain.SetTreeItemFocus(e,(int)Program._TreeItemIndex.ASSISTWORD_AUTOIME);
		}
		#endregion

		#region 設定変更通知メソッド 

		/// <summary>
		/// Called when the dictionary file has changed. With no dialog in progress, the page
		/// reloads at once; otherwise the reload waits until the current New, Edit or Delete step
		/// finishes.
		/// </summary>
		public void NotifyUpdateAssistWordFile()
		{
			if(m_bSetting == false)
			{
				UpdateAssistWordInfo(false);
			}
			else
			{
				m_bUpdate = true;
			}
		}

		/// <summary>
		/// Reloads the data and control states from the settings and the file. The message is shown
		/// only when a save was skipped, and the pending flag is cleared last.
		/// </summary>
		private void UpdateAssistWordInfo(bool bCancel)
		{
			UpdateDataAll();
			UpdateCtrlAll();
			if(bCancel == true)
			{
				MessageBox.Show("ｵﾍﾟﾚｰﾄﾅﾋﾞ終了時、登録語句情報が更新されたため、操作がｷｬﾝｾﾙされました。\r\n再度設定して下さい。", Program.TITLE);
			}
			m_bUpdate = false;
		}
		#endregion
		#region 設計部分
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.checkBoxAssistWord = new System.Windows.Forms.CheckBox();
			this.groupBoxAssistWord = new System.Windows.Forms.GroupBox();
			this.checkBoxAutoIme = new System.Windows.Forms.CheckBox();
			this.groupBoxEntryWord = new System.Windows.Forms.GroupBox();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonNew = new System.Windows.Forms.Button();
			this.buttonSortScore = new System.Windows.Forms.Button();
			this.buttonSortRead = new System.Windows.Forms.Button();
			this.buttonSortWord = new System.Windows.Forms.Button();
			this.listViewExEntryWord = new OpeCtrlLib.ListViewEx();
			this.columnHeaderWord = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderRead = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderScore = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.groupBoxAssistWord.SuspendLayout();
			this.groupBoxEntryWord.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxAssistWord
			// 
			this.checkBoxAssistWord.AutoSize = true;
			this.checkBoxAssistWord.Location = new System.Drawing.Point(12, 12);
			this.checkBoxAssistWord.Name = "checkBoxAssistWord";
			this.checkBoxAssistWord.Size = new System.Drawing.Size(163, 16);
			this.checkBoxAssistWord.TabIndex = 0;
			this.checkBoxAssistWord.Text = "語句補完機能を利用する(&X)";
			this.checkBoxAssistWord.UseVisualStyleBackColor = true;
			this.checkBoxAssistWord.CheckedChanged += new System.EventHandler(this.checkBoxAssistWord_CheckedChanged);
			this.checkBoxAssistWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxAssistWord_KeyDown);
			// 
			// groupBoxAssistWord
			// 
			this.groupBoxAssistWord.Controls.Add(this.checkBoxAutoIme);
			this.groupBoxAssistWord.Controls.Add(this.groupBoxEntryWord);
			this.groupBoxAssistWord.Location = new System.Drawing.Point(12, 27);
			this.groupBoxAssistWord.Name = "groupBoxAssistWord";
			this.groupBoxAssistWord.Size = new System.Drawing.Size(391, 350);
			this.groupBoxAssistWord.TabIndex = 1;
			this.groupBoxAssistWord.TabStop = false;
			// 
			// checkBoxAutoIme
			// 
			this.checkBoxAutoIme.AutoSize = true;
			this.checkBoxAutoIme.Location = new System.Drawing.Point(15, 325);
			this.checkBoxAutoIme.Name = "checkBoxAutoIme";
			this.checkBoxAutoIme.Size = new System.Drawing.Size(204, 16);
			this.checkBoxAutoIme.TabIndex = 1;
			this.checkBoxAutoIme.Text = "IME変換情報を自動的に登録する(&C)";
			this.checkBoxAutoIme.UseVisualStyleBackColor = true;
			this.checkBoxAutoIme.CheckedChanged += new System.EventHandler(this.checkBoxAutoIme_CheckedChanged);
			this.checkBoxAutoIme.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxAutoIme_KeyDown);
			// 
			// groupBoxEntryWord
			// 
			this.groupBoxEntryWord.Controls.Add(this.buttonDelete);
			this.groupBoxEntryWord.Controls.Add(this.buttonEdit);
			this.groupBoxEntryWord.Controls.Add(this.buttonNew);
			this.groupBoxEntryWord.Controls.Add(this.buttonSortScore);
			this.groupBoxEntryWord.Controls.Add(this.buttonSortRead);
			this.groupBoxEntryWord.Controls.Add(this.buttonSortWord);
			this.groupBoxEntryWord.Controls.Add(this.listViewExEntryWord);
			this.groupBoxEntryWord.Location = new System.Drawing.Point(15, 18);
			this.groupBoxEntryWord.Name = "groupBoxEntryWord";
			this.groupBoxEntryWord.Size = new System.Drawing.Size(361, 292);
			this.groupBoxEntryWord.TabIndex = 0;
			this.groupBoxEntryWord.TabStop = false;
			this.groupBoxEntryWord.Text = "登録語句(&L)";
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(236, 254);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(100, 24);
			this.buttonDelete.TabIndex = 6;
			this.buttonDelete.Text = "削除(&D)";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Location = new System.Drawing.Point(130, 254);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(100, 24);
			this.buttonEdit.TabIndex = 5;
			this.buttonEdit.Text = "編集(&M)";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonNew
			// 
			this.buttonNew.Location = new System.Drawing.Point(24, 254);
			this.buttonNew.Name = "buttonNew";
			this.buttonNew.Size = new System.Drawing.Size(100, 24);
			this.buttonNew.TabIndex = 4;
			this.buttonNew.Text = "新規登録(&N)";
			this.buttonNew.UseVisualStyleBackColor = true;
			this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// buttonSortScore
			// 
			this.buttonSortScore.Location = new System.Drawing.Point(236, 224);
			this.buttonSortScore.Name = "buttonSortScore";
			this.buttonSortScore.Size = new System.Drawing.Size(100, 24);
			this.buttonSortScore.TabIndex = 3;
			this.buttonSortScore.Text = "ｽｺｱでｿｰﾄ(&S)";
			this.buttonSortScore.UseVisualStyleBackColor = true;
			this.buttonSortScore.Click += new System.EventHandler(this.buttonSortScore_Click);
			// 
			// buttonSortRead
			// 
			this.buttonSortRead.Location = new System.Drawing.Point(130, 224);
			this.buttonSortRead.Name = "buttonSortRead";
			this.buttonSortRead.Size = new System.Drawing.Size(100, 24);
			this.buttonSortRead.TabIndex = 2;
			this.buttonSortRead.Text = "読みでｿｰﾄ(&R)";
			this.buttonSortRead.UseVisualStyleBackColor = true;
			this.buttonSortRead.Click += new System.EventHandler(this.buttonSortRead_Click);
			// 
			// buttonSortWord
			// 
			this.buttonSortWord.Location = new System.Drawing.Point(24, 224);
			this.buttonSortWord.Name = "buttonSortWord";
			this.buttonSortWord.Size = new System.Drawing.Size(100, 24);
			this.buttonSortWord.TabIndex = 1;
			this.buttonSortWord.Text = "語句でｿｰﾄ(&P)";
			this.buttonSortWord.UseVisualStyleBackColor = true;
			this.buttonSortWord.Click += new System.EventHandler(this.buttonSortWord_Click);
			// 
			// listViewExEntryWord
			// 
			this.listViewExEntryWord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderWord,
            this.columnHeaderRead,
            this.columnHeaderScore});
			this.listViewExEntryWord.FullRowSelect = true;
			this.listViewExEntryWord.HideSelection = false;
			this.listViewExEntryWord.Location = new System.Drawing.Point(15, 18);
			this.listViewExEntryWord.Name = "listViewExEntryWord";
			this.listViewExEntryWord.Size = new System.Drawing.Size(331, 200);
			this.listViewExEntryWord.TabIndex = 0;
			this.listViewExEntryWord.UseCompatibleStateImageBehavior = false;
			this.listViewExEntryWord.View = System.Windows.Forms.View.Details;
			this.listViewExEntryWord.SelectedIndexChanged += new System.EventHandler(this.listViewExEntryWord_SelectedIndexChanged);
			this.listViewExEntryWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewExEntryWord_KeyDown);
			this.listViewExEntryWord.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewExEntryWord_ColumnClick);
			// 
			// columnHeaderWord
			// 
			this.columnHeaderWord.Text = "語句";
			this.columnHeaderWord.Width = 130;
			// 
			// columnHeaderRead
			// 
			this.columnHeaderRead.Text = "読み";
			this.columnHeaderRead.Width = 130;
			// 
			// columnHeaderScore
			// 
			this.columnHeaderScore.Text = "ｽｺｱ";
			// 
			// FormAssistWordMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(416, 392);
			this.Controls.Add(this.groupBoxAssistWord);
			this.Controls.Add(this.checkBoxAssistWord);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAssistWordMain";
			this.Text = "FormAssistWordMain";
			this.Load += new System.EventHandler(this.FormAssistWordMain_Load);
			this.groupBoxAssistWord.ResumeLayout(false);
			this.groupBoxAssistWord.PerformLayout();
			this.groupBoxEntryWord.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
