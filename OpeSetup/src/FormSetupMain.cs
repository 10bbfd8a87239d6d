/*
 * Main window of the settings editor: a tree on the left lists the setting categories, and
 * choosing one docks the matching sub form, created once and reused, into the right pane. The
 * edited set lives in Program.s_siEdit. Program.s_siBack is loaded from the same file, so
 * SaveCheck can detect edits by comparing the two. The new, open, import, history and save
 * commands settle unsaved edits through SaveCheck (save itself only checks keyboard positions) and
 * finish in UpdateSetFile, which reloads both copies and refreshes every sub form. Separate
 * editing windows are tracked by handle in Program.s_stWndMenuInfo slots 1 to 7 and driven with
 * custom window messages, polled until each reports a closed or saved state, while current-user
 * registry values hold history, the normal set file, options, window geometry and tree expansion.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using OpeLib;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;
using Microsoft.VisualBasic.FileIO;
using System.Collections;

namespace OpeSetup
{
	public partial class FormSetupMain : Form
	{
		#region 定数

		// レジストリ
		private const string CUROPENAVIKEYNAME = "SoftWare\\fentato\\OpeNavi\\TT";
		/// <summary>
		/// Registry subkey that holds only this window's position, size and splitter distance; the
		/// other values live under the parent key in CUROPENAVIKEYNAME.
		/// </summary>
		private const string SETUPMGRMAIN_REGKEYNAME = "SoftWare\\fentato\\OpeNavi\\TT\\OpeSetup";
		/// <summary>
		/// Value name under which Load stores this window's handle so other processes can find it;
		/// FormClosed writes zero back.
		/// </summary>
		private const string COPYDATA_REGKEY_SETUPHANDLE = "hSetupWnd";
		/// <summary>
		/// Value name that OpeRerun fills with the set file the restarted main program should load.
		/// </summary>
		private const string COPYDATA_REGKEY_PRIMARYSETFILE = "PrimarySetFile";
		/// <summary>
		/// Key passed to ComApi.InitPosInfo when SaveCheck reads JumpPosList.ini.
		/// </summary>
		private const string COPYDATA_REGKEY_SWKEY = "Sw";
		/// <summary>
		/// Value holding one '0' or '1' per tree item, in table order, written on close and read on
		/// load.
		/// </summary>
		private const string EXPANDNAME = "Expand";
		private const string POSX = "PosX";
		private const string POSY = "PosY";
		private const string SIZEX = "SizeX";
		private const string SIZEY = "SizeY";
		private const string SPLITTERNAME = "Splitter";
		private const string HISTRYKEYNAME = "History";
		private const string NORMALSETFILENAME = "NormalSetFile";
		private const string AUTOIMENAME = "AutoIme";
		private const string AUTOSAVENAME = "AutoSave";
		private const string PORTNAME = "Port";

		// オペレートナビのウィンドウ
		private const string CLASSNAME_OPENAVI = "Operatenavi";
		/// <summary>
		/// Class name and title together are the FindWindow search key for the running main
		/// program; both must match exactly or the window counts as absent.
		/// </summary>
		private const string WINDOWTITLE_OPENAVI = "オペレートナビ";

		// セットフォルダ
		private const string SOUNDDIR = "Sound";
		private const string IMAGEDIR = "Image";
		private const string KEYBOARDDIR = "KeyBoard";
		/// <summary>
		/// Extension of compressed set files, used as the default by export.
		/// </summary>
		private const string OPZ_EXT = ".opz";

		// ツリー項目
		private const string INPUT = "入力方法";
		private const string SCAN = "ｽｷｬﾝ方法";
		private const string SCRKBD = "ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞ";
		private const string KBDPOS = "ｷｰﾎﾞｰﾄﾞ位置";
		private const string KBDCOLOR = "ｷｰﾎﾞｰﾄﾞ配色";
		private const string APP = "ｱﾌﾟﾘｹｰｼｮﾝ登録";
		private const string ASSISTWORD = "語句補完";
		private const string INDICATOR = "ｲﾝｼﾞｹｰﾀ表示";
		private const string VOICE = "音声出力";
		private const string FOCUS = "ﾌｫｰｶｽ強調";
		private const string KBDSWVOICE = "ｽｷｬﾝ操作効果音";
		private const string READ = "読み上げ機能";
		private const string POINTER = "ﾎﾟｲﾝﾀ設定";

		/// <summary>
		/// Image-list indices swapped by BeforeCollapse and BeforeExpand; they address images 1 and
		/// 2 of imageListOpeSetUp.
		/// </summary>
		private const int INPUT_SCAN = 1;
		private const int INPUT_SCAN_FOLDERCLOSED = 2;

		/// <summary>
		/// MAX_OSKBD caps registered screen keyboards, MAX_KBDPOS is the number of keyboard
		/// positions CheckKbdPos scans, MAX_EXEC and MAX_KBDFUNC bound the loops in
		/// FileCopyBeforeSave, and MAX_OPECOUNT is the number of jump positions SaveCheck reloads.
		/// </summary>
		private const int MAX_OSKBD = 64;
		private const int MAX_KBDPOS = 4;
		private const int MAX_EXEC = 2;
		private const int MAX_KBDFUNC = 5;
		private const int MAX_OPECOUNT = 10;

		// ウィンドウメッセージ
		private const int WM_COPYDATA = 74;
		private const uint WM_SYSCOMMAND = 274;
		private const int WM_SUB_WINDOW_SHOW_NOTICE = 7425;
		private const int WM_SUB_SETUP_RERUN_OPENAVI = 7427;
		private const int WM_SUB_SETUP_CLOSE_ALL_WINDOW = 7428;
		private const uint WM_COPY_UPDATE_SCRKBDEDIT_WNDTITLE = 7433;
		private const uint WM_COPY_UPDATE_SCANKBDEDIT_WNDTITLE = 7434;
		private const uint WM_MAIN_SAVE_OPEASSISTWORD_NOTICE = 7436;
		private const int WM_SUB_ASSISTWORDEDIT_WNDTITLE_UPDATE = 7437;

		#endregion

		#region 変数

		/// <summary>
		/// One tree item per entry of Program.m_stsTreeItemInfo, at the same index; the same array
		/// is published as Program.s_clssTLVI so other code can reach the items.
		/// </summary>
		TreeListViewItem[]	m_clssTLVI;
		/// <summary>
		/// The sub form currently docked in the right pane, or null before the first UpdateSubForm;
		/// selection compares against it so the same form is not docked twice.
		/// </summary>
		public Form	m_clsFromCurrent;
		/// <summary>
		/// True only while FormSetupMain_Load restores saved state, which stops AfterCollapse from
		/// collapsing whole subtrees during that restore.
		/// </summary>
		bool		m_bLoading;

		#endregion

		#region コンストラクタ
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormSetupMain()
		{
			// InitializeComponent must run first because InitTLV fills TLVOpeSetUp, which it
			// creates.
			InitializeComponent();
			m_bLoading = false;

			// 99 slots; InitTLV also uses each slot number as the item's image index, matching the
			// 99 images named in the designer, so Program.m_stsTreeItemInfo must not be longer
			// than this.
			m_clssTLVI = new TreeListViewItem[ 99 ];
			// Published before InitTLV fills it; the array is shared by reference, so Program sees
			// the items as they are created.
			Program.s_clssTLVI = m_clssTLVI;
			InitTLV();		// TLVの初期化

			m_clsFromCurrent = null;

			// Each sub form is built once here; UpdateSubForm only moves one of them in or out of
			// the right pane, and later refreshes check each form's m_bLoaded before touching its
			// data and controls.
			Program.s_clsFormInit = new FormInit();
			Program.s_clsFormInput = new FormInput();
			Program.s_clsFormScan = new FormScan();
			Program.s_clsFormScrKbd = new FormScrKbd();
			Program.s_clsFormKbdPos = new FormKbdPos();
			Program.s_clsFormKbdColor = new FormKbdColor();
			Program.s_clsFormApp = new FormApp();
			Program.s_clsFormAssistWord = new FormAssistWordMain();
			Program.s_clsFormIndicator = new FormIndicator();
			Program.s_clsFormVoice = new FormVoice();
			Program.s_clsFormFocus = new FormFocus();
			Program.s_clsFormKbdSwVoice = new FormKbdSwVoice();
			Program.s_clsFormRead = new FormRead();
			Program.s_clsFormMousePointer = new FormMousePointer();
		}
		
		#endregion

		#region メソッド

		/// <summary>
		/// ツリービューコントロールを初期化
		/// </summary>
		private void InitTLV()
		{
			// Every item is created in this first pass, so the second pass can attach children
			// whatever order the table lists parents in; each item also gets an empty
			// second-column cell for the setting value.
			for ( int i = 0; i < Program.m_stsTreeItemInfo.Length; i++ ) {
				this.m_clssTLVI[i] =
					new TreeListViewItem( Program.m_stsTreeItemInfo[i].strText, i, Program.m_stsTreeItemInfo[i].bSubColor );
				this.m_clssTLVI[i].SubItems.Add( "" );
			}
			// Item 0 is the single root; every other entry is hung under the item named by its
			// iParentIndex.
			this.TLVOpeSetUp.Items.Add( this.m_clssTLVI[0] );
			for ( int i = 1; i < Program.m_stsTreeItemInfo.Length; i++ ) {
				this.m_clssTLVI[Program.m_stsTreeItemInfo[i].iParentIndex].Items.Add( this.m_clssTLVI[i] );
			}
			// The tree starts fully expanded; Load then collapses the items recorded as collapsed.
			this.m_clssTLVI[0].ExpandAll();
		}
			
		/// <summary>
		///ウィンドウメッセージの受信メソッド
		/// </summary>
		/// <param name="m">ウィンドウメッセージ</param>
		protected override void WndProc( ref Message m )
		{
			
			// Default processing runs first for every message, so the early returns in the cases
			// below never skip the base call.
			base.WndProc( ref m );

			switch ( m.Msg ) {
				case WM_COPYDATA:
					try {
						CS_COPYDATASTRUCT cp;
						// LParam points to the sender's COPYDATASTRUCT; dwData selects the
						// sub-command, WParam is the slot in Program.s_stWndMenuInfo and lpData
						// the new title string.
						cp = (CS_COPYDATASTRUCT)Marshal.PtrToStructure( m.LParam, typeof( CS_COPYDATASTRUCT ) );
						switch ( (uint)(int)cp.dwData ) {
						
							// Only the slot title changes; UpdateWndMenuInfo then republishes the
							// window menu data.
							case WM_COPY_UPDATE_SCANKBDEDIT_WNDTITLE:
								// スキャンキーボード編集用セットフォルダ名更新通知
								Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)m.WParam].strTitle = 
									Marshal.PtrToStringAuto( cp.lpData );
								Program.UpdateWndMenuInfo();

								break;
							case WM_COPY_UPDATE_SCRKBDEDIT_WNDTITLE:
								// 画面キーボード編集用セットフォルダ名更新通知
								Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)m.WParam].strTitle =
									Marshal.PtrToStringAuto( cp.lpData );
								Program.UpdateWndMenuInfo();

								// 切り替えメニュー用のデータ更新
								if ( Program.s_siEdit.stScrKbdInfo.iEntryKbdNum < MAX_OSKBD ) {
									bool bExist = false;
									String strKbdName = Marshal.PtrToStringAuto( cp.lpData );
									for ( int iKbd = 0; iKbd < Program.s_siEdit.stScrKbdInfo.iEntryKbdNum; iKbd++ ) {
										if ( string.Compare( strKbdName,
												Path.GetFileNameWithoutExtension(
												Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iKbd].strName ) ) == 0 ) {
											bExist = true;
											break;
										}
									}
									if ( !bExist ) {
										Program.s_siEdit.stScrKbdInfo.
											stsEntryKbdInfo[Program.s_siEdit.stScrKbdInfo.iEntryKbdNum].
											strName = strKbdName + ".kbd";
										Program.s_siEdit.stScrKbdInfo.
											stsEntryKbdInfo[Program.s_siEdit.stScrKbdInfo.iEntryKbdNum].
											bView = true;
										Program.s_siEdit.stScrKbdInfo.
											stsEntryKbdInfo[Program.s_siEdit.stScrKbdInfo.iEntryKbdNum].
											bStart = false;
										Program.s_siEdit.stScrKbdInfo.iEntryKbdNum++;
										// The screen keyboard form always rebuilds its tree; data
										// and controls are refreshed only once it has been loaded.
										Program.s_clsFormScrKbd.UpdateTreeAll();
										if ( Program.s_clsFormScrKbd.m_bLoaded ) {
											Program.s_clsFormScrKbd.UpdateDataAll();
											Program.s_clsFormScrKbd.UpdateCtrlAll();
										}
									}
								}
								break;
							default:
								break;
						}
					}
					catch ( Exception e ) {
						ComApi.OutputEventLog( e );
					}
					return;

				// Here the slot index arrives in LParam and the handle in WParam, the reverse of
				// the copy-data case; a zero handle marks the slot free, which AllClose and
				// AllSaveCheck watch for.
				case WM_SUB_WINDOW_SHOW_NOTICE:
					// ウィンドウ表示通知
					Program.s_stWndMenuInfo.
						stsWndMenuItemInfo[(int)m.LParam].hWnd = m.WParam;
					Program.UpdateWndMenuInfo();

					return;

				// WParam 0 restarts with the normal set file; any other value restarts with the
				// set being edited.
				case WM_SUB_SETUP_RERUN_OPENAVI:	// オペレートナビ再起動
					if ( (int)m.WParam == 0 ) {
						OpeRerunNormal();
					}
					else {
						OpeRerunEdit();
					}
					// A nonzero LParam is a window handle that is activated after the restart
					// request.
					if ( m.LParam != IntPtr.Zero ) {
						ComApi.ChangeWindow( m.LParam );	// 再起動失敗時メッセージ表示のため、
															// このウィンドウをアクティベートする
					}
					return;
				case WM_SUB_SETUP_CLOSE_ALL_WINDOW:	// オペレートナビの終了に伴うすべて閉じる
					AllClose();
					return;

				// The word-completion tree is rebuilt every time; the form is told about the file
				// change only once it has been loaded.
				case WM_SUB_ASSISTWORDEDIT_WNDTITLE_UPDATE:	// 語句補完ファイル名変更通知
					Program.s_clsFormAssistWord.UpdateTreeAll();
					if ( Program.s_clsFormAssistWord.m_bLoaded ) {
						Program.s_clsFormAssistWord.NotifyUpdateAssistWordFile();
					}
					break;

				default:
					break;
			}
		}
		
		/// <summary>
		/// 語句補完設定ファイルの保存メッセージ送信
		/// </summary>
		private void SaveOpeAssistWord()
		{
			IntPtr hWndOpeAppDataEdit;
			// Nothing is sent if the main program is not running. SendMessage waits until the
			// target has handled the notice, so its save is finished when this returns.
			hWndOpeAppDataEdit = ComWin32.FindWindow( CLASSNAME_OPENAVI, WINDOWTITLE_OPENAVI );
			if ( hWndOpeAppDataEdit != IntPtr.Zero ) {
				ComWin32.SendMessage( hWndOpeAppDataEdit, WM_MAIN_SAVE_OPEASSISTWORD_NOTICE, IntPtr.Zero, IntPtr.Zero );
			}
		}

		/// <summary>
		/// タイトルを更新
		/// </summary>
		private void UpdateTitle()
		{
			try {
				// The caption becomes "set name - program title", and the root item's own text
				// (SubItems[0]) becomes the table's root text followed by the set name.
				this.Text = 
					String.Format( "{0} - {1}", Program.s_strSetName, Program.TITLE );
				string strTemp = Program.m_stsTreeItemInfo[0].strText + Program.s_strSetName;
				Program.s_clssTLVI[0].SubItems[0].Text = strTemp;
			}
			catch ( Exception e ) {
				ComApi.OutputEventLog( e );
			}
		}

		/// <summary>
		/// セットファイルを更新
		/// </summary>
		/// <param name="strSetFile">ｾｯﾄﾌｧｲﾙ</param>
		private void UpdateSetFile( string strSetFile )
		{
			try {
				// Pending messages are processed before the wait cursor is set, so the screen is
				// repainted before the slow reload below.
				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;

				bool bSameName = false;
				// Case-insensitive path comparison; reloading the same file counts as a refresh,
				// which skips closing the editing windows and notifies them at the end instead.
				if ( string.Compare( strSetFile, Program.s_strSetFile, true ) == 0 ) {
					bSameName = true;
				}

				if ( !bSameName ) {
					// Switching to a different set first closes every editing window; if any
					// refuses, the switch is abandoned and the current set stays loaded.
					if ( !AllClose() ) {	// 子ウィンドウを閉じる
						Cursor.Current = Cursors.Default;
						return;
					}
				}
				// Runs while Program.s_strSetFile still names the old set, so the list files
				// removed are those of the set being left.
				ClearSubFolderList();
				// An empty path keeps the current set and its settings, though the title and forms
				// are still refreshed below. Otherwise both copies are loaded from the same file,
				// so SaveCheck sees no edits right afterwards, and the file moves to the top of
				// the history.
				if ( !string.IsNullOrEmpty( strSetFile ) ) {
					Program.s_strSetFile = strSetFile;
					Program.s_strSetName = Path.GetFileNameWithoutExtension( Program.s_strSetFile );
					ComApi.InitSetupInfo( ref Program.s_siBack, Program.s_strSetFile );
					ComApi.InitSetupInfo( ref Program.s_siEdit, Program.s_strSetFile );
					UpdateHistry( strSetFile );
				}
				UpdateTitle();

				// Each sub form rebuilds its part of the tree unconditionally; UpdateDataAll and
				// UpdateCtrlAll run only on loaded forms, data first so the controls show the new
				// values.
				Program.s_clsFormInput.UpdateTreeAll();
				if ( Program.s_clsFormInput.m_bLoaded ) {
					Program.s_clsFormInput.UpdateDataAll();
					Program.s_clsFormInput.UpdateCtrlAll();
				}
				Program.s_clsFormScan.UpdateTreeAll();
				if ( Program.s_clsFormScan.m_bLoaded ) {
					Program.s_clsFormScan.UpdateDataAll();
					Program.s_clsFormScan.UpdateCtrlAll();
				}
				Program.s_clsFormScrKbd.UpdateTreeAll();
				if ( Program.s_clsFormScrKbd.m_bLoaded ) {
					Program.s_clsFormScrKbd.UpdateDataAll();
					Program.s_clsFormScrKbd.UpdateCtrlAll();
				}
				Program.s_clsFormKbdPos.UpdateTreeAll();
				if ( Program.s_clsFormKbdPos.m_bLoaded ) {
					Program.s_clsFormKbdPos.UpdateDataAll();
					Program.s_clsFormKbdPos.UpdateCtrlAll();
				}
				Program.s_clsFormKbdColor.UpdateTreeAll();
				if ( Program.s_clsFormKbdColor.m_bLoaded ) {
					Program.s_clsFormKbdColor.UpdateDataAll();
					Program.s_clsFormKbdColor.UpdateCtrlAll();
				}
				Program.s_clsFormApp.UpdateTreeAll();
				if ( Program.s_clsFormApp.m_bLoaded ) {
					Program.s_clsFormApp.UpdateDataAll();
					Program.s_clsFormApp.UpdateCtrlAll();
				}
				Program.s_clsFormAssistWord.UpdateTreeAll();
				if ( Program.s_clsFormAssistWord.m_bLoaded ) {
					Program.s_clsFormAssistWord.UpdateDataAll();
					Program.s_clsFormAssistWord.UpdateCtrlAll();
				}
				Program.s_clsFormIndicator.UpdateTreeAll();
				if ( Program.s_clsFormIndicator.m_bLoaded ) {
					Program.s_clsFormIndicator.UpdateDataAll();
					Program.s_clsFormIndicator.UpdateCtrlAll();
				}
				Program.s_clsFormVoice.UpdateTreeAll();
				if ( Program.s_clsFormVoice.m_bLoaded ) {
					Program.s_clsFormVoice.UpdateDataAll();
					Program.s_clsFormVoice.UpdateCtrlAll();
				}
				Program.s_clsFormFocus.UpdateTreeAll();
				if ( Program.s_clsFormFocus.m_bLoaded ) {
					Program.s_clsFormFocus.UpdateDataAll();
					Program.s_clsFormFocus.UpdateCtrlAll();
				}
				Program.s_clsFormKbdSwVoice.UpdateTreeAll();
				if ( Program.s_clsFormKbdSwVoice.m_bLoaded ) {
					Program.s_clsFormKbdSwVoice.UpdateDataAll();
					Program.s_clsFormKbdSwVoice.UpdateCtrlAll();
				}
				Program.s_clsFormRead.UpdateTreeAll();
				if ( Program.s_clsFormRead.m_bLoaded ) {
					Program.s_clsFormRead.UpdateDataAll();
					Program.s_clsFormRead.UpdateCtrlAll();
				}
				Program.s_clsFormMousePointer.UpdateTreeAll();
				if ( Program.s_clsFormMousePointer.m_bLoaded ) {
					Program.s_clsFormMousePointer.UpdateDataAll();
					Program.s_clsFormMousePointer.UpdateCtrlAll();
				}

				// Open editing windows are asked to reload only when the same file was reloaded;
				// for a different file they were closed above.
				if ( bSameName ) {
					SendUpdateSetupInfo();
				}
				Cursor.Current = Cursors.Default;
			}
			catch ( Exception e ) {
				ComApi.OutputEventLog( e );
			}
		}
		
		/// <summary>
		/// コントロールを全て更新
		/// </summary>
		private void UpdateCtrlAll()
		{
			// Refreshes the controls of loaded forms only, without reloading their data; used
			// after the automatic IME option changes.
			if ( Program.s_clsFormInput.m_bLoaded ) {
				Program.s_clsFormInput.UpdateCtrlAll();
			}
			if ( Program.s_clsFormScan.m_bLoaded ) {
				Program.s_clsFormScan.UpdateCtrlAll();
			}
			if ( Program.s_clsFormScrKbd.m_bLoaded ) {
				Program.s_clsFormScrKbd.UpdateCtrlAll();
			}
			if ( Program.s_clsFormKbdPos.m_bLoaded ) {
				Program.s_clsFormKbdPos.UpdateCtrlAll();
			}
			if ( Program.s_clsFormKbdColor.m_bLoaded ) {
				Program.s_clsFormKbdColor.UpdateCtrlAll();
			}
			if ( Program.s_clsFormApp.m_bLoaded ) {
				Program.s_clsFormApp.UpdateCtrlAll();
			}
			if ( Program.s_clsFormAssistWord.m_bLoaded ) {
				Program.s_clsFormAssistWord.UpdateCtrlAll();
			}
			if ( Program.s_clsFormIndicator.m_bLoaded ) {
				Program.s_clsFormIndicator.UpdateCtrlAll();
			}
			if ( Program.s_clsFormVoice.m_bLoaded ) {
				Program.s_clsFormVoice.UpdateCtrlAll();
			}
			if ( Program.s_clsFormFocus.m_bLoaded ) {
				Program.s_clsFormFocus.UpdateCtrlAll();
			}
			if ( Program.s_clsFormKbdSwVoice.m_bLoaded ) {
				Program.s_clsFormKbdSwVoice.UpdateCtrlAll();
			}
			if ( Program.s_clsFormRead.m_bLoaded ) {
				Program.s_clsFormRead.UpdateCtrlAll();
			}
			if ( Program.s_clsFormMousePointer.m_bLoaded ) {
				Program.s_clsFormMousePointer.UpdateCtrlAll();
			}
		}

		/// <summary>
		/// セットヒストリ更新
		/// </summary>
		/// <param name="strSetFile">セットファイル</param>
		private void UpdateHistry( string strSetFile )
		{
			// The history is rebuilt from scratch: the given file first, then the stored entries
			// History1 to MAX_NUM_HISTORY, minus any equal to it when case is ignored.
			ArrayList	ArrylstHistory = new ArrayList();

			if ( !string.IsNullOrEmpty( strSetFile ) ) {
				ArrylstHistory.Add( strSetFile );
			}
			for( int i = 1; i <= ComDefine.MAX_NUM_HISTORY; i++ ) {
				string strTmp = ComApi.GetRegistryString(
					Registry.CurrentUser, CUROPENAVIKEYNAME, HISTRYKEYNAME + i.ToString());
				// Example with three slots holding A, B, C: giving B yields B, A, C; giving D
				// yields D, A, B, C, and C is dropped when writing. An empty argument keeps A, B,
				// C in place.
				if ( !string.IsNullOrEmpty( strSetFile ) ) {
					if ( string.Compare( strTmp, strSetFile, true ) != 0 ) {
						ArrylstHistory.Add( strTmp );
					}
				}
				else {
					ArrylstHistory.Add( strTmp );
				}
			}

			string strNormalSetFile = 
				ComApi.GetRegistryString( Registry.CurrentUser, CUROPENAVIKEYNAME, NORMALSETFILENAME );
			// The normal set file has its own menu entry, so it is taken out of the history;
			// Contains and Remove compare exactly, case included, and remove only the first match.
			// An empty string is appended so the number of entries stays the same.
			if ( ArrylstHistory.Contains( strNormalSetFile ) ) {
				ArrylstHistory.Remove( strNormalSetFile );
				ArrylstHistory.Add( "" );
			}

			// Only the first MAX_NUM_HISTORY entries are written back, overwriting every slot.
			for ( int i = 1; i <= ComDefine.MAX_NUM_HISTORY; i++ ) {
				ComApi.SetRegistryString( Registry.CurrentUser,
					CUROPENAVIKEYNAME, HISTRYKEYNAME + i.ToString(), (string)ArrylstHistory[i-1] );
			}
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// フォームロード
		/// </summary>
        private void FormSetupMain_Load( object sender, EventArgs e)
		{
			// The collapses below fire AfterCollapse; with this flag set, it leaves each item's
			// children as restored.
			m_bLoading = true;		// 起動中に表示を行うためにチェック
			// このウィンドウのウィンドウハンドルを通知
			Program.s_stWndMenuInfo.stsWndMenuItemInfo[0].hWnd = this.Handle;
			// Slot 0 of Program.s_stWndMenuInfo is this window; the right pane shows
			// Program.s_clsFormInit until a category is chosen.
			UpdateTitle();
			UpdateSubForm( Program.s_clsFormInit );

			// セットアップハンドルをレジストリに登録
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, COPYDATA_REGKEY_SETUPHANDLE, (uint)(int)this.Handle );

			// レジストリからツリーの展開状態を取得する
			string strExpand = ComApi.GetRegistryString(
				Registry.CurrentUser, CUROPENAVIKEYNAME, EXPANDNAME );
			// A missing value leaves the tree fully expanded. Each character maps to the item of
			// the same index and only '0' collapses: "101" collapses item 1 and leaves items 0 and
			// 2 open. A string shorter than the table leaves the remaining items expanded, and
			// extra characters are ignored.
			if ( !string.IsNullOrEmpty( strExpand ) ) {
				for ( int i = 0; i < Program.m_stsTreeItemInfo.Length && i < strExpand.Length; i++ ) {
					if ( strExpand.Substring( i, 1 ) == "0" ) {
						this.m_clssTLVI[i].Collapse();
					}
				}

			}

			// Position, size and splitter are read as DWORDs and cast to int; FormClosing never
			// writes negative coordinates.
			Point clsPoint = new Point();
			clsPoint.X = (int)ComApi.GetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, POSX );
			clsPoint.Y = (int)ComApi.GetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, POSY );
			this.Location = clsPoint;

			Size clsSize = new Size();
			clsSize.Width = (int)ComApi.GetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, SIZEX );
			clsSize.Height = (int)ComApi.GetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, SIZEY );
			this.Size = clsSize;

			this.splitContainerMain.SplitterDistance =
				(int)ComApi.GetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, SPLITTERNAME );

			// Cleared only after every restore step, so collapses by the user cascade again.
			m_bLoading = false;
		}
		
		/// <summary>
		/// フォーム終了直前
		/// </summary>
		private void FormSetupMain_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Prompts happen only when the user closes the window; other close reasons skip
			// AllClose and SaveCheck and go straight to storing geometry.
			if ( e.CloseReason == CloseReason.UserClosing ) {
				// ﾕｰｻﾞｰによる、終了時の処理
				if ( AllClose() ) {				// 子ウィンドウを閉じる
					DialogResult ret;
					ret = SaveCheck();
					// Cancel at the save prompt, or a failed save inside SaveCheck, keeps the
					// window open; Yes and No both let it close.
					if ( ret == DialogResult.Cancel ) {
						e.Cancel = true;
					}
				}
				else {
					e.Cancel = true;
				}
			}
			if ( !e.Cancel ) {
				// Geometry is stored only in the normal state, so a minimized or maximized window
				// leaves the last normal bounds in the registry.
				if ( WindowState == FormWindowState.Normal ) {
					int iPosX;
					int iPosY;
					// Negative coordinates are clamped to 0 because they are stored as unsigned
					// DWORDs; a window at (-8, 20) is saved as (0, 20).
					if ( Location.X >= 0 ) {
						iPosX = Location.X;
					}
					else {
						iPosX = 0;
					}

					if ( Location.Y >= 0 ) {
						iPosY = Location.Y;
					}
					else {
						iPosY = 0;
					}
					// 位置とサイズをレジストリに登録
					ComApi.SetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, POSX, (uint)iPosX );
					ComApi.SetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, POSY, (uint)iPosY );
					ComApi.SetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, SIZEX, (uint)Size.Width );
					ComApi.SetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, SIZEY, (uint)Size.Height );
					ComApi.SetRegistryDWord( Registry.CurrentUser, SETUPMGRMAIN_REGKEYNAME, SPLITTERNAME, (uint)splitContainerMain.SplitterDistance );
				}
			}
		}

		/// <summary>
		/// フォーム終了時
		/// </summary>
		private void FormSetupMain_FormClosed( object sender, FormClosedEventArgs e )
		{
			// Runs once closing is certain and clears the list files of the set that was open.
			ClearSubFolderList();

			// ｾｯﾄｱｯﾌﾟﾊﾝﾄﾞﾙをﾚｼﾞｽﾄﾘから消す
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, COPYDATA_REGKEY_SETUPHANDLE, (uint)(int)IntPtr.Zero );

			// オペレートナビが起動していない場合、音声/効果音管理ウィンドウを終了させる
			IntPtr hWndOpeNavi = ComWin32.FindWindow( CLASSNAME_OPENAVI, WINDOWTITLE_OPENAVI );
			// The sound manager is found by the standard dialog class "#32770" and its title, and
			// is sent a close system command only when the main program is not running.
			if ( hWndOpeNavi == IntPtr.Zero ) {
				IntPtr hWnd = ComWin32.FindWindow( "#32770", "音声/効果音管理" );
				if ( hWnd != IntPtr.Zero ) {
					ComWin32.SendMessage( hWnd, WM_SYSCOMMAND, (IntPtr)ComMsg.SC_CLOSE, IntPtr.Zero );
				}
			}

			// One character per table entry in index order, '1' for expanded; FormSetupMain_Load
			// reads the same layout back.
			string strExpand = string.Empty;
			for ( int i = 0; i < Program.m_stsTreeItemInfo.Length; i++ ) {
				strExpand += ( this.m_clssTLVI[i].IsExpanded ? "1" : "0");
			}
			ComApi.SetRegistryString( Registry.CurrentUser,
				CUROPENAVIKEYNAME, EXPANDNAME, strExpand );
		}

		/// <summary>
		/// ツリーTLV折りたたみ完了後
		/// </summary>
		private void TLVOpeSetUp_AfterCollapse( object sender, TreeListViewEventArgs e )
		{
			// Collapsing an item also collapses all its descendants, so expanding it again shows
			// only the next level; skipped during Load so each item keeps its saved state.
			if ( !m_bLoading ) {
				e.Item.CollapseAll();
			}
		}

		/// <summary>
		/// ツリーTLV折りたたみ開始前
		/// </summary>
		private void TLVOpeSetUp_BeforeCollapse( object sender, TreeListViewCancelEventArgs e )
		{
			try {
				// Items showing image 1 switch to image 2 on collapse, and BeforeExpand switches
				// them back; other images are left alone.
				if ( e.Item.ImageIndex == INPUT_SCAN ) {
					e.Item.ImageIndex = INPUT_SCAN_FOLDERCLOSED;
				}
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
		}
		
		/// <summary>
		/// ツリーTLV展開開始前
		/// </summary>
		private void TLVOpeSetUp_BeforeExpand( object sender, TreeListViewCancelEventArgs e )
		{
			try {
				if ( e.Item.ImageIndex == INPUT_SCAN_FOLDERCLOSED )
				{
					e.Item.ImageIndex = INPUT_SCAN;
				}
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
		}

		/// <summary>
		///ツリー選択変更時
		/// </summary>
		private void TLVOpeSetUp_ItemSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e )
		{
			try {
				// The event also fires when an item is deselected; with nothing selected there is
				// nothing to show.
				if ( TLVOpeSetUp.SelectedItems.Count <= 0 ) {
					return;
				}
				Form clsFormNext = null;
				// FullPath joins item texts with backslashes from the root down, and segment 1 is
				// the top-level category, so any item inside a category selects that category's
				// form. The root alone yields one segment, an empty category and no change of
				// pane.
				string[] strPath = TLVOpeSetUp.SelectedItems[0].FullPath.Split( '\\' );
				string strPath1 = string.Empty;
				if ( strPath.Length > 1 ) {
					strPath1 = strPath[1];
				}
				switch ( strPath1 ) {
					case INPUT:
						clsFormNext = Program.s_clsFormInput;
						break;
					case SCAN:
						clsFormNext = Program.s_clsFormScan;
						break;
					case SCRKBD:
						clsFormNext = Program.s_clsFormScrKbd;
						break;
					case KBDPOS:
						clsFormNext = Program.s_clsFormKbdPos;
						break;
					case KBDCOLOR:
						clsFormNext = Program.s_clsFormKbdColor;
						break;
					case APP:
						clsFormNext = Program.s_clsFormApp;
						break;
					case ASSISTWORD:
						clsFormNext = Program.s_clsFormAssistWord;
						break;
					case INDICATOR:
						clsFormNext = Program.s_clsFormIndicator;
						break;
					case VOICE:
						clsFormNext = Program.s_clsFormVoice;
						break;
					case FOCUS:
						clsFormNext = Program.s_clsFormFocus;
						break;
					case KBDSWVOICE:
						clsFormNext = Program.s_clsFormKbdSwVoice;
						break;
					case READ:
						clsFormNext = Program.s_clsFormRead;
						break;
					case POINTER:
						clsFormNext = Program.s_clsFormMousePointer;
						break;
					default:
						return;
				}

				// Moving between items of the same category keeps the form already docked.
				if ( clsFormNext == m_clsFromCurrent ) {
					return;
				}
				// Before the word-completion form is shown, the main program is asked to save its
				// word data, and the call waits for it.
				if ( clsFormNext == Program.s_clsFormAssistWord ) {
					SaveOpeAssistWord();
				}

				UpdateSubForm( clsFormNext );
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
		}

		private void UpdateSubForm( Form clsFormNext )
		{
			try {
				if ( m_clsFromCurrent != null ) {
					// The previous form is only taken out of the pane, not disposed, so it keeps
					// its state for reuse.
					this.splitContainerMain.Panel2.Controls.Remove( m_clsFromCurrent );
				}

				m_clsFromCurrent = clsFormNext;
				// A form must stop being top-level before it can be added to another control's
				// collection; WinForms rejects a top-level form as a child.
				m_clsFromCurrent.TopLevel = false;
				this.splitContainerMain.Panel2.Controls.Add( m_clsFromCurrent );
				m_clsFromCurrent.Dock = DockStyle.Fill;
				m_clsFromCurrent.Show();
				m_clsFromCurrent.BringToFront();
			}
			catch ( Exception e ) {
				ComApi.OutputEventLog( e );
			}
		}

		/// <summary>
		/// ファイルメニュー開き時
		/// </summary>
		private void ToolStripMenuItemFileMenu_DropDownOpening( object sender, EventArgs e )
		{
			// Labels are rebuilt from the registry each time the menu opens, so changes made since
			// the last opening show up; the normal set entry is never disabled, even when its
			// value is empty.
			try {
				// 通常利用するセットファイル(レジストリのみ)
				ToolStripMenuItemHistoryNormalUse.Text = Path.GetFileName(
					ComApi.GetRegistryString( Registry.CurrentUser, CUROPENAVIKEYNAME, NORMALSETFILENAME ) ) + "(&0)";

				// 履歴用セットファイル(3件まで)
				this.ToolStripMenuItemHistorySetFile1.Text =
					Path.GetFileName( ComApi.GetRegistryString(
						Registry.CurrentUser, CUROPENAVIKEYNAME, HISTRYKEYNAME + "1" ) );
				// An empty history slot becomes a disabled placeholder; otherwise the file name
				// gets an access-key suffix, such as "Mine.ope(&1)".
				if ( string.IsNullOrEmpty( ToolStripMenuItemHistorySetFile1.Text ) ) {
					ToolStripMenuItemHistorySetFile1.Enabled = false;
					ToolStripMenuItemHistorySetFile1.Text = "(履歴1)";
				}
				else {
					ToolStripMenuItemHistorySetFile1.Enabled = true;
					ToolStripMenuItemHistorySetFile1.Text += "(&1)";
				}

				ToolStripMenuItemHistorySetFile2.Text =
					Path.GetFileName( ComApi.GetRegistryString(
						Registry.CurrentUser, CUROPENAVIKEYNAME, HISTRYKEYNAME + "2" ) );
				if ( string.IsNullOrEmpty( ToolStripMenuItemHistorySetFile2.Text ) ) {
					ToolStripMenuItemHistorySetFile2.Enabled = false;
					ToolStripMenuItemHistorySetFile2.Text = "(履歴2)";
				}
				else {
					ToolStripMenuItemHistorySetFile2.Enabled = true;
					ToolStripMenuItemHistorySetFile2.Text += "(&2)";
				}

				ToolStripMenuItemHistorySetFile3.Text =
					Path.GetFileName( ComApi.GetRegistryString(
						Registry.CurrentUser, CUROPENAVIKEYNAME, HISTRYKEYNAME + "3" ) );
				if ( string.IsNullOrEmpty( ToolStripMenuItemHistorySetFile3.Text ) ) {
					ToolStripMenuItemHistorySetFile3.Enabled = false;
					ToolStripMenuItemHistorySetFile3.Text = "(履歴3)";
				}
				else {
					ToolStripMenuItemHistorySetFile3.Enabled = true;
					ToolStripMenuItemHistorySetFile3.Text += "(&3)";
				}

			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
		}

		/// <summary>
		/// Returns Cancel when the caller must stop, Yes after a successful save, and No when
		/// nothing changed or the user chose not to save.
		/// </summary>
		private DialogResult SaveCheck()
		{
			int iSw;
			string strTemp;
			bool bRet;

			// Editing windows save first, so the files read below hold their latest state.
			AllSaveCheck();

			DialogResult dRet = DialogResult.No;
			// Switch settings for the three scan types are reloaded into the edited set from "<app
			// data>\<set name>\<scan type name>.ini" where such a file exists; a missing file
			// leaves the current values. Changes saved by editing windows therefore count as edits
			// in the comparison below.
			strTemp = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName
				+ "\\" + ComStrs.strsScanType[(int)(_ScanType.AUTO)] + ".ini";
			if ( File.Exists( strTemp ) ) {
				ComApi.InitSetSwInfo( ref Program.s_siEdit.stScanInfo.stAutoKbdScanSwInfo, strTemp,
					(int)(_ScanType.AUTO), Program.s_siEdit.stScanInfo.iSwNum );
			}
			strTemp = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName
				+ "\\" + ComStrs.strsScanType[(int)(_ScanType.HAND)] + ".ini";
			if ( File.Exists( strTemp ) ) {
				ComApi.InitSetSwInfo( ref Program.s_siEdit.stScanInfo.stHandKbdScanSwInfo, strTemp,
					(int)(_ScanType.HAND), Program.s_siEdit.stScanInfo.iSwNum );
			}
			strTemp = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName
				+ "\\" + ComStrs.strsScanType[(int)(_ScanType.SCR)] + ".ini";
			if ( File.Exists( strTemp ) ) {
				ComApi.InitSetSwInfo( ref Program.s_siEdit.stScanInfo.stScrScanSwInfo, strTemp,
					(int)(_ScanType.SCR), Program.s_siEdit.stScanInfo.iSwNum );
			}

			// All MAX_OPECOUNT jump positions, indexes 0 to 9, are read from the same file under
			// key COPYDATA_REGKEY_SWKEY.
			strTemp = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName + "\\JumpPosList.ini";
			if ( File.Exists( strTemp ) ) {
				for ( iSw = 0; iSw < MAX_OPECOUNT; iSw++ ) {
					ComApi.InitPosInfo( ref Program.s_siEdit.stScanInfo.stsSwJumpPosInfo[iSw],
						strTemp, COPYDATA_REGKEY_SWKEY, iSw );
				}
			}
			// False means the edited set differs from the copy loaded from disk, which triggers
			// the prompt.
			bRet = ComApi.CompSetupInfo( ref Program.s_siBack, ref Program.s_siEdit );

			if ( !bRet ) {

				dRet = MessageBox.Show(
					"ｾｯﾄﾌｧｲﾙが編集されています。保存しますか？",
					Program.TITLE, MessageBoxButtons.YesNoCancel );
				if ( dRet == DialogResult.Yes ) {
					// Save fails when no keyboard position is set; the caller then gets Cancel and
					// stops, so the edits stay in memory.
					if ( !Save() ) {
						return DialogResult.Cancel;
					}
				}
			}
			return dRet;
		}

		private void ToolStripMenuItemMakeStdSet_Click( object sender, EventArgs e )
		{
			try {
				DialogResult iRet;
				// Unsaved edits are settled first; cancelling leaves everything unchanged.
				iRet = SaveCheck();
				if ( iRet == DialogResult.Cancel ) {
					return;
				}
				using ( FormMakeStdSet clsFormMakeStdSet = new FormMakeStdSet() ) {
					iRet = clsFormMakeStdSet.ShowDialog();
					if ( iRet == DialogResult.OK ) {
						string strNewSetFile;
						bool bOverWrite;
						// The name dialog is seeded with the standard set's name; overwrite means
						// the target set folder is deleted entirely before the copy.
						iRet = NewNameCheck( Path.GetFileNameWithoutExtension( clsFormMakeStdSet.m_strOpeFile ),
							out strNewSetFile, out bOverWrite );
						if ( iRet == DialogResult.Cancel ) {
							return;
						}
						if ( bOverWrite ) {
							DeleteSetAll( strNewSetFile );
						}
						// The whole folder of the chosen standard set is copied into the new set's
						// folder, then the copied standard set file is renamed to the new name.
						// Example: standard "Std\Std.ope" and new "Mine\Mine.ope" give
						// "Mine\Std.ope", moved to "Mine\Mine.ope".
						string strStdPath = Path.GetDirectoryName( clsFormMakeStdSet.m_strOpeFile );
						string strNewPath = Path.GetDirectoryName( strNewSetFile );

						FileSystem.CopyDirectory( strStdPath, strNewPath, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing );
						ComApi.CreateSetLinkFile( strNewPath );
						// FileSystem.MoveFile does not overwrite by default, so an existing file
						// with the new name is removed first.
						if ( File.Exists( strNewSetFile ) ) {
							File.Delete( strNewSetFile );
						}
						FileSystem.MoveFile( strNewPath + "\\" + Path.GetFileName( clsFormMakeStdSet.m_strOpeFile ), strNewSetFile,
							UIOption.OnlyErrorDialogs, UICancelOption.DoNothing );
						// Loading the new file switches to it, closing editing windows and
						// resetting the change baseline.
						UpdateSetFile( strNewSetFile );
					}
				}
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
		}

		/// <summary>
		/// Creates a set from scratch: unsaved edits are settled, a name is chosen with no default,
		/// the target folder is removed on overwrite, then the new file is loaded and saved with
		/// the default set contents.
		/// </summary>
		private void ToolStripMenuItemMakeNew_Click( object sender, EventArgs e )
		{
			DialogResult iRet;
			iRet = SaveCheck();
			if ( iRet == DialogResult.Cancel ) {
				return;
			}
			string strNewSetFile;
			bool bOverWrite;
			iRet = NewNameCheck( string.Empty, out strNewSetFile, out bOverWrite );
			if ( iRet == DialogResult.Cancel ) {
				return;
			}
			if ( bOverWrite ) {
				DeleteSetAll( strNewSetFile );
			}
			// UpdateSetFile runs first so Program.s_strSetFile already names the new file;
			// SaveSetAll then sees equal names and skips copying the previous set's folder.
			UpdateSetFile( strNewSetFile );
			SaveSetAll( strNewSetFile );
		}

		private DialogResult NewNameCheck( string strStdSetName, out string strSetFile, out bool bOverWrite )
		{
			DialogResult iRet = DialogResult.Cancel;
			strSetFile = string.Empty;
			bOverWrite = false;

			try {
				// The dialog gets the current set file and is told to check names against it; the
				// chosen path and overwrite flag are read only after OK, and any exception is
				// logged and reported as Cancel with an empty path and no overwrite.
				using ( FormNewName clsFormNewName = new FormNewName( Program.s_strSetFile ) ) {
					clsFormNewName.m_bCheckCurrentName = true;
					clsFormNewName.m_strStdSetName = strStdSetName;
					iRet = clsFormNewName.ShowDialog();
					if ( iRet == DialogResult.OK ) {
						strSetFile = clsFormNewName.m_strSetFile;
						bOverWrite = clsFormNewName.m_bOverWrite;
					}
				}
			}
			catch ( Exception e ) {
				ComApi.OutputEventLog( e );
				return DialogResult.Cancel;
			}
			return iRet;
		}


		/// <summary>
		/// ﾌｧｲﾙを開く
		/// </summary>
		private void ToolStripMenuItemOpen_Click( object sender, EventArgs e )
		{
			try {
				DialogResult iRet;
				iRet = SaveCheck();
				if ( iRet == DialogResult.Cancel ) {
					return;
				}
				// Only .ope set files are offered, starting in the program's application data
				// folder.
				using ( OpenFileDialog clsOpenWindow = new OpenFileDialog() ) {
					clsOpenWindow.Title = "ﾌｧｲﾙを開く - " + Program.TITLE;
					clsOpenWindow.InitialDirectory = ComApi.GetOpeAppDataPath();
					clsOpenWindow.FileName = "";
					clsOpenWindow.Filter = "ｲﾝﾀｰﾌｪｰｽｾｯﾄﾌｧｲﾙ (*.ope)|*.ope";

					if ( clsOpenWindow.ShowDialog() == DialogResult.OK ) {
						UpdateSetFile( clsOpenWindow.FileName );
					}
				}
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
		}

		private bool CheckKbdPos()
		{
			bool bUse = false;
	
			// Succeeds as soon as any of the MAX_KBDPOS positions is in use; with none, the user
			// is told and false blocks the save.
			for( int iNum = 0; iNum < MAX_KBDPOS; iNum++ ) {
				if ( Program.s_siEdit.stKbdPosInfo.bsUse[iNum] ) {
					bUse = true;
					break;
				}
			}
			if ( !bUse ) {
				MessageBox.Show( "ｷｰﾎﾞｰﾄﾞ位置が未設定です。1つ以上設定してください。", Program.TITLE, MessageBoxButtons.OK );
			}
			return bUse;
		}

		/// <summary>
		/// Save
		/// </summary>
		private void ToolStripMenuItemSave_Click( object sender, EventArgs e )
		{
			Save();
		}

		/// <summary>
		/// Only the automatic keyboard scan switch settings are scanned: every switch up to iSwNum,
		/// each of MAX_EXEC action types and MAX_KBDFUNC functions, with each mixed event string
		/// split by ComApi.DivMixEvent.
		/// </summary>
		private void FileCopyBeforeSave()	// 音声ファイルをSoundフォルダにコピー
		{
			string strSndPath;
			// The Sound folder is derived from the current set file, so files land in the folder
			// of the set being edited even when SaveSetAll writes to another path.
			strSndPath = Path.GetDirectoryName( Program.s_strSetFile ) + "\\" + SOUNDDIR;
			for ( int iSw = 0; iSw < Program.s_siEdit.stScanInfo.iSwNum; iSw++ ) {
				for ( int iType = 0; iType < MAX_EXEC; iType++ ) {
					for ( int iFunc = 0; iFunc < MAX_KBDFUNC; iFunc++ ) {
						SubDirListInfo stInfo = new SubDirListInfo();
						string strMix = Program.s_siEdit.stScanInfo.stAutoKbdScanSwInfo.stsSwInfo[iSw].stsActionInfo[iType].stsFuncInfo[iFunc].strMix;
						string[] strsMixEvents = ComApi.DivMixEvent( strMix );
						foreach ( string strMixItem in strsMixEvents ) {
							// Only events starting with "W" name a file. A rooted path is copied
							// into the Sound folder once, under the name ComApi.GetSubDirListInfo
							// chooses, and its bCopy flag is stored back so later functions that
							// use the same file do not copy it again; relative paths are left as
							// they are.
							switch ( strMixItem.Substring( 0, 1 ) ) {
								case "W":
									// フルパス
									string strFile = ComApi.GetEventFileString( strMixItem );
									if ( Path.IsPathRooted( strFile ) ) {
										stInfo.strFile = strFile;
										bool bExist = ComApi.GetSubDirListInfo( strSndPath, ref stInfo );
										if ( bExist ) {
											if ( !stInfo.bCopy ) {
												File.Copy( strFile, strSndPath + "\\" + stInfo.strFileName );
												stInfo.bCopy = true;
												ComApi.SetSubDirListInfo( strSndPath, ref stInfo );
											}
											// The full path in the event string is replaced by the
											// bare file name from stInfo.strFileName, so after
											// saving the event points into the set's own Sound
											// folder.
											strMix = strMix.Replace( strFile, stInfo.strFileName );
										}
									}
									break;
								default:	// その他
									break;
							}
						}
						// Written back for every function, changed or not.
						Program.s_siEdit.stScanInfo.stAutoKbdScanSwInfo.stsSwInfo[iSw].stsActionInfo[iType].stsFuncInfo[iFunc].strMix = strMix;
					}
				}
			}

		}

		/// <summary>
		/// Order: check keyboard positions, copy sounds into the set, write the settings, drop the
		/// Sound list file used during the copy, then reload the same file. The reload resets the
		/// baseline so SaveCheck reports no edits and, since the name is unchanged, tells open
		/// keyboard edit windows to reload.
		/// </summary>
		private bool Save()
		{
			if ( !CheckKbdPos() ) {
				return false;
			}
		
			FileCopyBeforeSave();

			ComApi.SaveSetupInfo( ref Program.s_siEdit, Program.s_strSetFile, false );	// 強制保存は使わないことにしたため
			ComApi.DeleteSubDirListFile( Path.GetDirectoryName( Program.s_strSetFile ) + "\\" + SOUNDDIR );
			UpdateSetFile( Program.s_strSetFile );
			// Save has no catch of its own, so an exception from the calls above reaches the
			// caller instead of returning false.
			return true;
		}

		/// <summary>
		/// SaveAs
		/// </summary>
		private void ToolStripMenuItemSaveAs_Click( object sender, EventArgs e )
		{
			SaveAs();
		}

		private bool SaveAs()
		{
			if ( !CheckKbdPos() ) {
				return false;
			}
			DialogResult iRet;
			string strNewSetFile;
			bool bOverWrite;
			iRet = NewNameCheck( string.Empty, out strNewSetFile, out bOverWrite );
			if ( iRet == DialogResult.Cancel ) {
				return false;
			}
			// Names are compared ignoring case by upper-casing both; saving under the current name
			// is refused with a message and false.
			if ( Program.s_strSetFile.ToUpper() == strNewSetFile.ToUpper() ) {
				MessageBox.Show( "現在編集中のセットファイルと同じ名前は作成できません。", Program.TITLE, MessageBoxButtons.OK );
				return false;
			}
			// Overwrite deletes the target set folder before saving.
			if ( bOverWrite ) {
				DeleteSetAll( strNewSetFile );
			}
			// SaveSetAll must run before UpdateSetFile: while Program.s_strSetFile still names the
			// old set, SaveSetAll copies that set's folder into the new one; afterwards the new
			// file is loaded and becomes current.
			SaveSetAll( strNewSetFile );
			UpdateSetFile( strNewSetFile );
			return true;
		}

		private void DeleteSetAll( string strSetFile )
		{
			try {
				// Deletes the whole folder containing the set file, with all subfolders, not only
				// the file; failures such as a missing folder are logged and ignored.
				string strPath = Path.GetDirectoryName( strSetFile );
				Directory.Delete( strPath, true );
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}

		}

		private void SaveSetAll( string strSetFile )
		{
			try {
				string strSetName = Path.GetFileNameWithoutExtension( strSetFile );
				string strPath = Path.GetDirectoryName( strSetFile );
				// A saved set starts as a copy of the default set under the program files folder,
				// with the edited settings then written over it.
				string strStdPath = ComApi.GetOpeProgramFilesPath() + "\\Set\\Default";

				FileSystem.CopyDirectory( strStdPath, strPath, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing );
				FileCopyBeforeSave();
				ComApi.SaveSetupInfo( ref Program.s_siEdit, strSetFile, false );	// 強制保存は使わないことにしたため
				ComApi.DeleteSubDirListFile( strPath + "\\" + SOUNDDIR );
				// Exact, case-sensitive comparison. When saving to another path, the current set's
				// folder is copied in too and the copied old set file is deleted, leaving only the
				// new set file: current "Old\Old.ope" and target "New\New.ope" copy Old's folder
				// into New and remove "New\Old.ope".
				if ( strSetFile != Program.s_strSetFile ) {
					FileSystem.CopyDirectory( Path.GetDirectoryName( Program.s_strSetFile ), strPath,
						UIOption.OnlyErrorDialogs, UICancelOption.DoNothing );
					string strTemp = strPath + "\\" + Path.GetFileName( Program.s_strSetFile );
					if ( File.Exists( strTemp ) ) {
						File.Delete( strTemp );
					}
				}
				// The link file is created last, once the folder holds all its content.
				ComApi.CreateSetLinkFile( strPath );
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
		}

		/// <summary>
		/// ｲﾝﾎﾟｰﾄ
		/// </summary>
		private void ToolStripMenuItemImport_Click( object sender, EventArgs e )
		{
			FormSplash clsFormSplash = null;
			try {
				DialogResult iRet;
				// Import and export settle unsaved edits first; Cancel stops before any dialog
				// appears.
				iRet = SaveCheck();
				if ( iRet == DialogResult.Cancel ) {
					return;
				}

				using ( OpenFileDialog clsOpenWindow = new OpenFileDialog() ) {
					clsOpenWindow.Title = "ｲﾝﾎﾟｰﾄ - " + Program.TITLE;
					clsOpenWindow.InitialDirectory = ComApi.GetOpeAppDataPath();
					clsOpenWindow.FileName = "";
					clsOpenWindow.Filter = "ｲﾝﾀｰﾌｪｰｽｾｯﾄ圧縮ﾌｧｲﾙ (*.opz)|*.opz";

					if ( clsOpenWindow.ShowDialog() == DialogResult.OK ) {
						// The splash is owned by this window and painted by DoEvents before the
						// import blocks the UI thread.
						clsFormSplash = new FormSplash( "ｾｯﾄﾌｧｲﾙ ｲﾝﾎﾟｰﾄ中" );
						clsFormSplash.Owner = this;
						clsFormSplash.Show();
						Application.DoEvents();
						string strSetFile;
						// ImportSetFile reports through its result and the out path; only OK
						// switches to the imported set.
						iRet = ComApi.ImportSetFile( clsOpenWindow.FileName, out strSetFile );
						if ( iRet == DialogResult.OK ) {
							UpdateSetFile( strSetFile );
						}
					}
				}
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
			finally {
				if ( clsFormSplash != null ) {
					try {
						clsFormSplash.Close();
					}
					catch ( Exception exs ) {
						ComApi.OutputEventLog( exs );
					}
					clsFormSplash = null;
				}
			}
		}

		/// <summary>
		/// ｴｸｽﾎﾟｰﾄ
		/// </summary>
		private void ToolStripMenuItemExport_Click( object sender, EventArgs e )
		{
			FormSplash clsFormSplash = null;
			try {
				DialogResult iRet;
				iRet = SaveCheck();
				if ( iRet == DialogResult.Cancel ) {
					return;
				}

				using ( SaveFileDialog clsSaveWindow = new SaveFileDialog() ) {
					// The suggested file name is the set name plus .opz; AddExtension and
					// DefaultExt append the extension when the user leaves it out.
					string strExportOpzFile = Program.s_strSetName + OPZ_EXT;
					clsSaveWindow.Title = "ｴｸｽﾎﾟｰﾄ - " + Program.TITLE;
					clsSaveWindow.InitialDirectory = ComApi.GetOpeAppDataPath();
					clsSaveWindow.FileName = strExportOpzFile;
					clsSaveWindow.Filter = "ｲﾝﾀｰﾌｪｰｽｾｯﾄ圧縮ﾌｧｲﾙ (*.opz)|*.opz";
					clsSaveWindow.AddExtension = true;
					clsSaveWindow.DefaultExt = OPZ_EXT;
					if ( clsSaveWindow.ShowDialog() == DialogResult.OK ) {
						clsFormSplash = new FormSplash( "ｾｯﾄﾌｧｲﾙ ｴｸｽﾎﾟｰﾄ中" );
						clsFormSplash.Owner = this;
						clsFormSplash.Show();
						Application.DoEvents();
						// Only the set file path is passed, so edits declined at the save prompt
						// are not handed to the export.
						ComApi.ExportSetFile( Program.s_strSetFile, clsSaveWindow.FileName );
					}
				}
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
			finally {
				if ( clsFormSplash != null ) {
					try {
						clsFormSplash.Close();
					}
					catch ( Exception exs ) {
						ComApi.OutputEventLog( exs );
					}
					clsFormSplash = null;
				}
			}
		}

		/// <summary>
		/// 設定情報ﾌｧｲﾙ出力
		/// </summary>
		private void ToolStripMenuItemOutputSetInfo_Click( object sender, EventArgs e )
		{
			try {
				// The text file sits beside the set file; Replace changes every ".ope" in the
				// path, so "Mine.ope" becomes "Mine.txt".
				string strTextFile = Program.s_strSetFile.Replace( ".ope", ".txt" );
				StreamWriter sw = File.CreateText( strTextFile );
				sw.Write( ComApi.GetSetFileOutline( Program.s_strSetFile ) );
				sw.Close();
		
				string strNotePad;
				// Notepad is located per OS: the system folder for XP and Vista, the windir folder
				// for 2000. For any other OS type the text file is still written but not opened.
				switch ( Program.s_osType ) {
					case _OSType.WIN_XP:
					case _OSType.WIN_VISTA:
						strNotePad = Environment.GetFolderPath( Environment.SpecialFolder.System ) + "\\Notepad.exe";
						break;
					case _OSType.WIN_2000:
						strNotePad = Environment.GetEnvironmentVariable( "windir" ) + "\\Notepad.exe";
						break;
					default:
						return;
				}

				ProcessStartInfo psi = new ProcessStartInfo();
				psi.FileName = strNotePad;
				psi.Arguments = string.Format( "{0}", strTextFile );
				Process.Start( psi );
		
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
		}

		/// <summary>
		/// 通常利用するｾｯﾄﾌｧｲﾙに設定
		/// </summary>
		private void ToolStripMenuItemSetNormalUse_Click( object sender, EventArgs e )
		{
			// The current set becomes the normal one. Passing the old normal set to UpdateHistry
			// puts it at the top of the history, and UpdateHistry's normal-file rule removes the
			// current set from it; with no previous normal set the argument is empty and the order
			// is kept.
			string strOld;
			strOld = ComApi.GetRegistryString(
				Registry.CurrentUser, CUROPENAVIKEYNAME, NORMALSETFILENAME );
			ComApi.SetRegistryString(
				Registry.CurrentUser, CUROPENAVIKEYNAME, NORMALSETFILENAME, Program.s_strSetFile );

			UpdateHistry( strOld );
		}
		
		/// <summary>
		/// 通常利用するｾｯﾄﾌｧｲﾙに戻す
		/// </summary>
		private void ToolStripMenuItemHistoryNormalUse_Click( object sender, EventArgs e )
		{
			// UpdateSetFile closes open editing windows when the normal set differs from the
			// current one.
			DialogResult iRet = SaveCheck();
			if ( iRet == DialogResult.Cancel ) {
				return;
			}

			// An empty stored value makes UpdateSetFile keep the current set.
			string strSetFile = ComApi.GetRegistryString(
				Registry.CurrentUser, CUROPENAVIKEYNAME, NORMALSETFILENAME );
			UpdateSetFile( strSetFile );
		}

		/// <summary>
		/// 履歴ﾌｧｲﾙ１
		/// </summary>
		private void ToolStripMenuItemHistorySetFile1_Click( object sender, EventArgs e )
		{
			DialogResult iRet = SaveCheck();
			if ( iRet == DialogResult.Cancel ) {
				return;
			}

			// The menu item is disabled when this slot is empty, so the stored value is normally
			// non-empty here.
			string strSetFile = ComApi.GetRegistryString(
				Registry.CurrentUser, CUROPENAVIKEYNAME, HISTRYKEYNAME + "1" );
			UpdateSetFile( strSetFile );
		}

		/// <summary>
		/// 履歴ﾌｧｲﾙ２
		/// </summary>
		private void ToolStripMenuItemHistorySetFile2_Click( object sender, EventArgs e )
		{
			DialogResult iRet = SaveCheck();
			if ( iRet == DialogResult.Cancel ) {
				return;
			}

			string strSetFile = ComApi.GetRegistryString(
				Registry.CurrentUser, CUROPENAVIKEYNAME, HISTRYKEYNAME + "2" );
			UpdateSetFile( strSetFile );
		}

		/// <summary>
		/// 履歴ﾌｧｲﾙ３
		/// </summary>
		private void ToolStripMenuItemHistorySetFile3_Click( object sender, EventArgs e )
		{
			DialogResult iRet = SaveCheck();
			if ( iRet == DialogResult.Cancel ) {
				return;
			}

			string strSetFile = ComApi.GetRegistryString(
				Registry.CurrentUser, CUROPENAVIKEYNAME, HISTRYKEYNAME + "3" );
			UpdateSetFile( strSetFile );
		}

		/// <summary>
		/// 閉じる
		/// </summary>
		private void ToolStripMenuItemClose_Click( object sender, EventArgs e )
		{
			Close();
		}

		/// <summary>
		/// 通常利用するｾｯﾄﾌｧｲﾙでｵﾍﾟｯﾄﾅﾋﾞを再起動
		/// </summary>
		private void ToolStripMenuItemOpeRerunNormal_Click( object sender, EventArgs e )
		{
			OpeRerunNormal();
		}

		/// <summary>
		/// When the normal set is the one being edited, the edit path is taken so pending edits are
		/// saved or prompted for; the comparison is exact, case included. Otherwise the main
		/// program restarts with the normal set without any save check.
		/// </summary>
		private void OpeRerunNormal()
		{
			string strPrimarySetFile;
			strPrimarySetFile = ComApi.GetRegistryString(
				Registry.CurrentUser, CUROPENAVIKEYNAME, NORMALSETFILENAME );
			if ( strPrimarySetFile == Program.s_strSetFile ) {
				OpeRerunEdit();
				return;
			}
			OpeRerun( strPrimarySetFile );
		}

		/// <summary>
		/// 現在編集中のｾｯﾄﾌｧｲﾙでｵﾍﾟｯﾄﾅﾋﾞを再起動
		/// </summary>
		private void ToolStripMenuItemOpeRerunEdit_Click( object sender, EventArgs e )
		{
			OpeRerunEdit();
		}

		private void OpeRerunEdit()
		{
			// AutoSave 0 means ask; any nonzero value saves without asking. Either way, a cancel
			// or a failed save stops the restart.
			uint iRet;
			iRet = ComApi.GetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, AUTOSAVENAME );
			if ( iRet == 0 ) {
				DialogResult dRet = SaveCheck();
				if ( dRet == DialogResult.Cancel ) {
					return;
				}
			}
			else {
				if ( !Save() ) {
					return;
				}
			}
			// By now the current set file holds the saved edits if the user or AutoSave chose to
			// save.
			OpeRerun( Program.s_strSetFile );
		}

		private void OpeRerun( string strSetFile )
		{
			try {
				// The restart is signalled three ways: Rerun=1 in the option ini under the user's
				// roaming application data folder, the chosen set file in the registry, and
				// OpeRerun.exe started from this program's folder with "OpeSetMgr.exe" as its
				// argument. Failures are only logged.
				string strPath = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData )
					+ "\\fentato\\OpeNavi\\TT\\OpeOption.ini";
				ComWin32.WritePrivateProfileString( "Settings", "Rerun", "1", strPath );
				ComApi.SetRegistryString( Registry.CurrentUser,
					CUROPENAVIKEYNAME, COPYDATA_REGKEY_PRIMARYSETFILE, strSetFile );
				ProcessStartInfo psi = new ProcessStartInfo();
				psi.FileName = Application.StartupPath + "\\OpeRerun.exe";
				psi.Arguments = string.Format( "{0}", "OpeSetMgr.exe" );
				Process.Start( psi );
			}
			catch ( Exception e ) {
				ComApi.OutputEventLog( e );
			}
		}

		private unsafe void ToolStripMenuItemWindowMenu_DropDownOpening( object sender, EventArgs e )
		{
			// Becomes true if any of slots 1 to 7 holds a window, which enables the close-all
			// item.
			bool bEnable = false;

			// Slots 1 to 5 are the keyboard edit windows, 6 the keyboard scan switch window and 7
			// the screen scan switch window; an empty slot shows a disabled placeholder, an open
			// one its title plus a menu suffix.
			if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].hWnd == IntPtr.Zero ) {
				ToolStripMenuItemOpeSetKb1.Enabled = false;
				ToolStripMenuItemOpeSetKb1.Text = ComStrs.OPESETKB1_EMPTYSTRING;
			}
			else {
				ToolStripMenuItemOpeSetKb1.Enabled = true;
				ToolStripMenuItemOpeSetKb1.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].strTitle + ComStrs.OPESETKB1_MENUSTRING;

				bEnable = true;

			}

			if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[2].hWnd == IntPtr.Zero ) {
				ToolStripMenuItemOpeSetKb2.Enabled = false;
				ToolStripMenuItemOpeSetKb2.Text = ComStrs.OPESETKB2_EMPTYSTRING;
			}
			else {
				ToolStripMenuItemOpeSetKb2.Enabled = true;
				ToolStripMenuItemOpeSetKb2.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[2].strTitle + ComStrs.OPESETKB2_MENUSTRING;

				bEnable = true;

			}

			if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[3].hWnd == IntPtr.Zero ) {
				ToolStripMenuItemOpeSetKb3.Enabled = false;
				ToolStripMenuItemOpeSetKb3.Text = ComStrs.OPESETKB3_EMPTYSTRING;
			}
			else {
				ToolStripMenuItemOpeSetKb3.Enabled = true;
				ToolStripMenuItemOpeSetKb3.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[3].strTitle + ComStrs.OPESETKB3_MENUSTRING;

				bEnable = true;

			}

			if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[4].hWnd == IntPtr.Zero ) {
				ToolStripMenuItemOpeSetKb4.Enabled = false;
				ToolStripMenuItemOpeSetKb4.Text = ComStrs.OPESETKB4_EMPTYSTRING;
			}
			else {
				ToolStripMenuItemOpeSetKb4.Enabled = true;
				ToolStripMenuItemOpeSetKb4.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[4].strTitle + ComStrs.OPESETKB4_MENUSTRING;

				bEnable = true;

			}

			if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[5].hWnd == IntPtr.Zero ) {
				ToolStripMenuItemOpeSetKb5.Enabled = false;
				ToolStripMenuItemOpeSetKb5.Text = ComStrs.OPESETKB5_EMPTYSTRING;
			}
			else {
				ToolStripMenuItemOpeSetKb5.Enabled = true;
				ToolStripMenuItemOpeSetKb5.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[5].strTitle + ComStrs.OPESETKB5_MENUSTRING;

				bEnable = true;

			}

			if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[6].hWnd == IntPtr.Zero ) {
				ToolStripMenuItemOpeSetSwKbdScan.Enabled = false;
				ToolStripMenuItemOpeSetSwKbdScan.Text = ComStrs.SWKBDSCOPESETKB_EMPTYSTRING;
			}
			else {
				ToolStripMenuItemOpeSetSwKbdScan.Enabled = true;
				ToolStripMenuItemOpeSetSwKbdScan.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[6].strTitle + ComStrs.SWKBDSCANOPESETKB_MENUSTRING;

				bEnable = true;

			}

			if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[7].hWnd == IntPtr.Zero ) {
				ToolStripMenuItemOpeSetSwScrScan.Enabled = false;
				ToolStripMenuItemOpeSetSwScrScan.Text = ComStrs.SWSCROPESETKB_EMPTYSTRING;
			}
			else {
				ToolStripMenuItemOpeSetSwScrScan.Enabled = true;
				ToolStripMenuItemOpeSetSwScrScan.Text = Program.s_stWndMenuInfo.stsWndMenuItemInfo[7].strTitle + ComStrs.SWSCROPESETKB_MENUSTRING;

				bEnable = true;

			}

			ToolStripMenuItemAllClose.Enabled = bEnable;
		}

		private void ToolStripMenuItemOpeSetKb1_Click( object sender, EventArgs e )
		{
			// Each of these items activates the window in its slot; they can be clicked only when
			// the slot handle was nonzero as the menu opened.
			ComApi.ChangeWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].hWnd );

		}

		private void ToolStripMenuItemOpeSetKb2_Click( object sender, EventArgs e )
		{
			ComApi.ChangeWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[2].hWnd );
		}

		private void ToolStripMenuItemOpeSetKb3_Click( object sender, EventArgs e )
		{
			ComApi.ChangeWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[3].hWnd );
		}

		private void ToolStripMenuItemOpeSetKb4_Click( object sender, EventArgs e )
		{
			ComApi.ChangeWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[4].hWnd );
		}

		private void ToolStripMenuItemOpeSetKb5_Click( object sender, EventArgs e )
		{
			ComApi.ChangeWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[5].hWnd );
		}

		private void ToolStripMenuItemOpeSetSwKbdScan_Click( object sender, EventArgs e )
		{
			ComApi.ChangeWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[6].hWnd );
		}

		private void ToolStripMenuItemOpeSetSwScrScan_Click( object sender, EventArgs e )
		{
			ComApi.ChangeWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[7].hWnd );
		}

		private void ToolStripMenuItemAllClose_Click( object sender, EventArgs e )
		{
			AllClose();
		}

		private unsafe bool AllClose()
		{
			// Stays true unless some window reports CANCEL; a refusal does not end the outer loop,
			// and the remaining windows are still asked to close.
			bool bRetSts = true;

			// This window is disabled during the wait so user input cannot start another command
			// while DoEvents runs messages.
			this.Enabled = false;
			for ( int i = 1; i <= 7; i++ ) {
				if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd == IntPtr.Zero ) {
					continue;
				}
				// Each window is brought to the front so any prompt it shows is visible, then
				// posted the close notice without waiting.
				ComApi.ChangeWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd );
				ComWin32.PostMessage( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd,
					(uint)ComWin32.WM_SUB_CLOSE_ALL_WINDOW_NOTICE, IntPtr.Zero, IntPtr.Zero );

				// Polls every 100 ms until the slot handle is cleared (by the show notice in
				// WndProc, which DoEvents lets run), the handle stops being a window, or the
				// window reports CANCEL; there is no time limit, and only these three conditions
				// end the wait.
				for(;;) {

					if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd == IntPtr.Zero ) {
						break;
					}
					if ( !ComWin32.IsWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd ) ) {
						break;
					}

					_CloseState iRet;
					iRet = (_CloseState)ComWin32.SendMessage( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd,
						ComWin32.WM_SUB_GET_CLOSE_STATE, IntPtr.Zero, IntPtr.Zero ).ToInt32();
					if ( iRet == _CloseState.CANCEL ) {
						bRetSts = false;
						break;
					}
					System.Threading.Thread.Sleep( 100 );
					Application.DoEvents();

				}
			}
			// Re-enabled on every path, since the loop has no early return.
			this.Enabled = true;
			return bRetSts;
		}

		/// <summary>
		/// Same pattern as AllClose with the save notice: each open window is waited for until it
		/// reports COMPLETE, closes, or its slot is cleared, and nothing is returned.
		/// </summary>
		private unsafe void AllSaveCheck()
		{
			this.Enabled = false;
			for ( int i = 1; i <= 7; i++ ) {
				if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd == IntPtr.Zero ) {
					continue;
				}
				ComApi.ChangeWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd );
				ComWin32.PostMessage( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd,
					(uint)ComWin32.WM_SUB_SAVE_CHECK_NOTICE, IntPtr.Zero, IntPtr.Zero );

				for ( ; ; ) {

					if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd == IntPtr.Zero ) {
						break;
					}
					if ( !ComWin32.IsWindow( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd ) ) {
						break;
					}

					_SaveState iRet;
					iRet = (_SaveState)ComWin32.SendMessage( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd,
						ComWin32.WM_SUB_GET_SAVE_STATE, IntPtr.Zero, IntPtr.Zero ).ToInt32();
					if ( iRet == _SaveState.COMPLETE ) {
						break;
					}
					System.Threading.Thread.Sleep( 100 );
					Application.DoEvents();

				}
			}
			this.Enabled = true;
		}

		private unsafe void SendUpdateSetupInfo()
		{
			this.Enabled = false;
			// Only slots 1 to 5, the keyboard edit windows, are notified; the messages are posted
			// and not waited for.
			for ( int i = 1; i <= 5; i++ ) {
				if ( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd == IntPtr.Zero ) {
					continue;
				}
				ComWin32.PostMessage( Program.s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd,
					(uint)ComWin32.WM_SUB_UPDATE_SETINFO_SELF_OPE, IntPtr.Zero, IntPtr.Zero );
			}
			this.Enabled = true;
		}

		private void ToolStripMenuItemToolMenu_DropDownOpening( object sender, EventArgs e )
		{
			uint iRet;
			iRet = ComApi.GetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, AUTOIMENAME );
			// Any nonzero stored value shows the option as checked; 0 leaves it unchecked.
			if ( iRet == 0 ) {
				ToolStripMenuItemAutoIme.Checked = false;
			}
			else {
				ToolStripMenuItemAutoIme.Checked = true;
			}

			iRet = ComApi.GetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, AUTOSAVENAME );
			if ( iRet == 0 ) {
				ToolStripMenuItemAutoSave.Checked = false;
			}
			else {
				ToolStripMenuItemAutoSave.Checked = true;
			}
		}

		private void ToolStripMenuItemSwPort_DropDownOpening( object sender, EventArgs e )
		{
			// All checks are cleared, then at most one is set from the stored port; a value
			// matching no port type leaves none checked.
			ToolStripMenuItemUsb.Checked = false;
			ToolStripMenuItemCom1.Checked = false;
			ToolStripMenuItemCom2.Checked = false;
			ToolStripMenuItemCom3.Checked = false;
			ToolStripMenuItemCom4.Checked = false;
			ToolStripMenuItemCom5.Checked = false;
			ToolStripMenuItemCom6.Checked = false;
			ToolStripMenuItemCom7.Checked = false;
			ToolStripMenuItemCom8.Checked = false;

			uint iRet;
			iRet = ComApi.GetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME );
			switch ( (_PortType)iRet ) {
				case _PortType.PORT_USB:
					ToolStripMenuItemUsb.Checked = true;
					break;
				case _PortType.PORT_COM1:
					ToolStripMenuItemCom1.Checked = true;
					break;
				case _PortType.PORT_COM2:
					ToolStripMenuItemCom2.Checked = true;
					break;
				case _PortType.PORT_COM3:
					ToolStripMenuItemCom3.Checked = true;
					break;
				case _PortType.PORT_COM4:
					ToolStripMenuItemCom4.Checked = true;
					break;
				case _PortType.PORT_COM5:
					ToolStripMenuItemCom5.Checked = true;
					break;
				case _PortType.PORT_COM6:
					ToolStripMenuItemCom6.Checked = true;
					break;
				case _PortType.PORT_COM7:
					ToolStripMenuItemCom7.Checked = true;
					break;
				case _PortType.PORT_COM8:
					ToolStripMenuItemCom8.Checked = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// The port items only store the choice; check marks are refreshed the next time the
		/// submenu opens.
		/// </summary>
		private void ToolStripMenuItemUsb_Click( object sender, EventArgs e )
		{
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME, (uint)_PortType.PORT_USB );
		}

		private void ToolStripMenuItemCom1_Click( object sender, EventArgs e )
		{
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME, (uint)_PortType.PORT_COM1 );
		}

		private void ToolStripMenuItemCom2_Click( object sender, EventArgs e )
		{
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME, (uint)_PortType.PORT_COM2 );
		}

		private void ToolStripMenuItemCom3_Click( object sender, EventArgs e )
		{
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME, (uint)_PortType.PORT_COM3 );
		}

		private void ToolStripMenuItemCom4_Click( object sender, EventArgs e )
		{
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME, (uint)_PortType.PORT_COM4 );
		}

		private void ToolStripMenuItemCom5_Click( object sender, EventArgs e )
		{
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME, (uint)_PortType.PORT_COM5 );
		}

		private void ToolStripMenuItemCom6_Click( object sender, EventArgs e )
		{
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME, (uint)_PortType.PORT_COM6 );
		}

		private void ToolStripMenuItemCom7_Click( object sender, EventArgs e )
		{
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME, (uint)_PortType.PORT_COM7 );
		}

		private void ToolStripMenuItemCom8_Click( object sender, EventArgs e )
		{
			ComApi.SetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, PORTNAME, (uint)_PortType.PORT_COM8 );
		}

		private void ToolStripMenuItemAutoIme_Click( object sender, EventArgs e )
		{
			uint iTemp;
			iTemp = ComApi.GetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, AUTOIMENAME );
			// Toggles the stored value between 0 and 1, any nonzero counting as on and becoming 0,
			// mirrors it in Program.s_bAutoIme, then refreshes the controls of loaded forms.
			if ( iTemp == 0 ) {
				iTemp = 1;
				Program.s_bAutoIme = true;
			}
			else {
				iTemp = 0;
				Program.s_bAutoIme = false;
			}
			ComApi.SetRegistryDWord( Registry.CurrentUser, CUROPENAVIKEYNAME, AUTOIMENAME, iTemp );
			UpdateCtrlAll();
		}

		private void ToolStripMenuItemAutoSave_Click( object sender, EventArgs e )
		{
			uint iTemp;
			iTemp = ComApi.GetRegistryDWord( Registry.CurrentUser,
				CUROPENAVIKEYNAME, AUTOSAVENAME );
			// Only the registry changes; OpeRerunEdit reads this value when a restart is
			// requested.
			if ( iTemp == 0 ) {
				iTemp = 1;
			}
			else {
				iTemp = 0;
			}
			ComApi.SetRegistryDWord( Registry.CurrentUser, CUROPENAVIKEYNAME, AUTOSAVENAME, iTemp );
		}

		private void ToolStripMenuItemDelayStart_Click( object sender, EventArgs e )
		{
			// Shown modally with this window as owner.
			new FormDelayStart().ShowDialog( this );
		}

		private void ToolStripMenuItemVerInfo_Click( object sender, EventArgs e )
		{
			try {
				using ( FormVerInfo clsFormVerInfo = new FormVerInfo() ) {
					clsFormVerInfo.ShowDialog();
				}
			}
			catch ( Exception ex ) {
				ComApi.OutputEventLog( ex );
			}
		}

		private void FormSetupMain_KeyDown( object sender, KeyEventArgs e )
		{
		}

		private void TLVOpeSetUp_KeyDown( object sender, KeyEventArgs e )
		{
			// Ctrl+Tab in the tree moves focus into the docked form, to the control for the
			// selected tree item; SetTreeItemFocus handles the way back.
			if ( ( e.KeyData & Keys.Tab ) == Keys.Tab ) {
				if ( ( ModifierKeys & Keys.Control ) == Keys.Control ) {
					FormEx clsFormEx;
					int iTreeItemIndex;
					GetSelectTLVInfo( out clsFormEx, out iTreeItemIndex );

					clsFormEx.SetCtrlFocus( iTreeItemIndex );
				}
			}
		}

		private void GetSelectTLVInfo( out FormEx clsFormEx, out int iTreeItemIndex )
		{
			// Defaults used when nothing is selected or the category is unknown: the initial form
			// and item 0.
			clsFormEx = Program.s_clsFormInit;
			iTreeItemIndex = 0;

			if ( TLVOpeSetUp.SelectedItems.Count <= 0 ) {
				return;
			}
			string[] strPath = TLVOpeSetUp.SelectedItems[0].FullPath.Split( '\\' );
			string strPath1 = string.Empty;
			if ( strPath.Length > 1 ) {
				strPath1 = strPath[1];
			}
			// Maps the category segment to its form, as TLVOpeSetUp_ItemSelectionChanged does;
			// each number is the table index where that category starts, matching the category
			// images in imageListOpeSetUp.
			switch ( strPath1 )
			{
				case INPUT:
					clsFormEx = Program.s_clsFormInput;
					iTreeItemIndex = GetTreeItemIndex( 1, strPath );
					break;
				case SCAN:
					clsFormEx = Program.s_clsFormScan;
					iTreeItemIndex = GetTreeItemIndex( 10, strPath );
					break;
				case SCRKBD:
					clsFormEx = Program.s_clsFormScrKbd;
					iTreeItemIndex = GetTreeItemIndex( 18, strPath );
					break;
				case KBDPOS:
					clsFormEx = Program.s_clsFormKbdPos;
					iTreeItemIndex = GetTreeItemIndex( 22, strPath );
					break;
				case KBDCOLOR:
					clsFormEx = Program.s_clsFormKbdColor;
					iTreeItemIndex = GetTreeItemIndex( 27, strPath );
					break;
				case APP:
					clsFormEx = Program.s_clsFormApp;
					iTreeItemIndex = GetTreeItemIndex( 41, strPath );
					break;
				case ASSISTWORD:
					clsFormEx = Program.s_clsFormAssistWord;
					iTreeItemIndex = GetTreeItemIndex( 44, strPath );
					break;
				case INDICATOR:
					clsFormEx = Program.s_clsFormIndicator;
					iTreeItemIndex = GetTreeItemIndex( 47, strPath );
					break;
				case VOICE:
					clsFormEx = Program.s_clsFormVoice;
					iTreeItemIndex = GetTreeItemIndex( 55, strPath );
					break;
				case FOCUS:
					clsFormEx = Program.s_clsFormFocus;
					iTreeItemIndex = GetTreeItemIndex( 61, strPath );
					break;
				case KBDSWVOICE:
					clsFormEx = Program.s_clsFormKbdSwVoice;
					iTreeItemIndex = GetTreeItemIndex( 67, strPath );
					break;
				case READ:
					clsFormEx = Program.s_clsFormRead;
					iTreeItemIndex = GetTreeItemIndex( 79, strPath );
					break;
				case POINTER:
					clsFormEx = Program.s_clsFormMousePointer;
					iTreeItemIndex = GetTreeItemIndex( 86, strPath );
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Walks the path segments in order and searches the table for each, starting at the
		/// previous match; the result is the index of the last segment found. Starting at the
		/// category means a child text shared by several categories resolves to the first one at or
		/// after that category. A segment with no match leaves the index unchanged.
		/// </summary>
		private int GetTreeItemIndex( int iFormTreeItemIndex, string[] strsItemText )
		{
			int iStart = 0;
			for ( int i = 0; i < strsItemText.Length; i++ ) {
				for ( int j = iStart; j < Program.m_stsTreeItemInfo.Length; j++ ) {
					if ( strsItemText[i] == Program.m_stsTreeItemInfo[j].strText ) {
						iStart = j;
						break;
					}
				}
			}
			return iStart;
		}

		/// <summary>
		/// Called by docked forms on Ctrl+Tab to return focus to the tree and select the item at
		/// the given table index.
		/// </summary>
		public void SetTreeItemFocus( KeyEventArgs e, int iTreeItemIndex )
		{
			if ( ( e.KeyData & Keys.Tab ) == Keys.Tab ) {
				if ( ( ModifierKeys & Keys.Control ) == Keys.Control ) {
					this.TLVOpeSetUp.Focus();
					// Clearing and selecting happen between BeginUpdate and EndUpdate so the list
					// redraws once; selecting the item also raises ItemSelectionChanged, which
					// docks that category's form if it is not already shown.
					this.TLVOpeSetUp.BeginUpdate();
					this.TLVOpeSetUp.SelectedItems.Clear();
					Program.s_clssTLVI[iTreeItemIndex].EnsureVisible();
					Program.s_clssTLVI[iTreeItemIndex].Focused = true;
					Program.s_clssTLVI[iTreeItemIndex].Selected = true;
					this.TLVOpeSetUp.EndUpdate();
				}
			}

		}

		/// <summary>
		/// Removes the working list files from the Image, KeyBoard and Sound folders of the current
		/// set; UpdateSetFile calls it before switching sets and FormClosed on exit.
		/// </summary>
		private void ClearSubFolderList()
		{
			ComApi.DeleteSubDirListFile( Path.GetDirectoryName( Program.s_strSetFile ) + "\\" + IMAGEDIR );
			ComApi.DeleteSubDirListFile( Path.GetDirectoryName( Program.s_strSetFile ) + "\\" + KEYBOARDDIR );
			ComApi.DeleteSubDirListFile( Path.GetDirectoryName( Program.s_strSetFile ) + "\\" + SOUNDDIR );
		}

		#endregion
	}
}
