//------------------------------------------------------------------------------
// 汎用変数クラス
//------------------------------------------------------------------------------
namespace HookCS
{
	/// <summary>
	/// Holds only const values, which C# copies into each assembly that reads them at compile time,
	/// so a changed value takes effect only after those assemblies are rebuilt. Several also serve
	/// as SizeConst in GrpInfo, KeyInfo, SetKbdInfo and KbdColorInfo, so altering one changes those
	/// structs' byte layout.
	/// </summary>
	public class TComDefine
	{
		/////// キーボード関連 ///////
		public const int MAX_CNT_ENTRY_KBD = 64;			// 最大キーボード登録数
		public const int MAX_CNT_KBD_POS = 4;				// キーボード配置最大数
		public const int MAX_CNT_ENTRY_APP = 64;			// アプリケーション名リスト最大登録数
		public const int MAX_CNT_JUMP_POS_SCR = 10;			// 行き来位置リストの最大数
		/// <summary>
		/// Sizes SetKbdInfo.stsJumpPosInfo: 30 PosInfo entries of three ints each.
		/// </summary>
		public const int MAX_CNT_JUMP_POS_KBD = 30;			// 同上
		public const int MAX_CNT_JUMP_POS_SW = 10;			// 同上
		/// <summary>
		/// Multiplied with MAX_CNT_KEY_X to size SetKbdInfo.stsKeyInfo: 64 × 64 = 4096 KeyInfo
		/// entries. Each KeyInfo carries strings of 256, 256, 256, 256 and 4096 characters, 5120 in
		/// all or 10240 bytes as Unicode, so the key array alone passes 40 MB; raising either count
		/// grows that in proportion.
		/// </summary>
		public const int MAX_CNT_KEY_Y = 64;				// キー最大登録数Y(行)
		public const int MAX_CNT_KEY_X = 64;				// キー最大登録数X(列)
		/// <summary>
		/// Sizes GrpInfo.isChildKeyId.
		/// </summary>
		public const int MAX_CNT_KEY_ALL = 256;				// キーの最大設定登録数(区切り含む)16384 - 4096
		/// <summary>
		/// Sizes SetKbdInfo.stsGrpInfo; each GrpInfo holds two 256-character strings and 512 ints,
		/// about 3 KB, so all 512 groups take roughly 1.5 MB.
		/// </summary>
		public const int MAX_CNT_GRP = 512;					// ﾀﾞｲｱﾛｸﾞBOX最大数 (子ｷｰのBMP増大に伴う対策で512へ拡張)2010.10.1
		/// <summary>
		/// Sizes SetKbdInfo.stsRelWndInfo at 64 entries.
		/// </summary>
		public const int MAX_CNT_REL_WND = 64;

		public const int MAX_CNT_SW		    = 5;	// スイッチ種類の最大数 通常/ｺﾏﾝﾄﾞ/↓/↑/↓↑ 
		public const int MAX_CNT_SW_ACTION	= 2;	// スイッチアクション最大数
		public const int MAX_CNT_SW_FUNC	= 5;	// 機能の登録数			位置/SentKey/回数/方向/マウスボタン

		/////// 文字列最大長 ///////
		public const int MAX_LEN_CLASS = 256;				// クラス名最大長 260
		public const int MAX_LEN_TITLE = 256;				// タイトル名最大長 260
		public const int MAX_LEN_SUBJECT = 1024;			// メール件名最大長 終端のNULLを含まない
		public const int MAX_LEN_FROM = 512;				// 送信者名最大長 終端のNULLを含まない
		public const int MAX_LEN_WORD = 128;				// 文字列最大長 終端のNULLを含まない
		/// <summary>
		/// Sizes SetKbdInfo.strVersion at 4 characters, 8 bytes.
		/// </summary>
		public const int MAX_LEN_VERSION = 4;				// バージョン最大長
		/// <summary>
		/// ByValTStr size for the wav and image paths in GrpInfo and KeyInfo; these sizes count
		/// characters, and with CharSet.Unicode 256 of them take 512 bytes.
		/// </summary>
		public const int MAX_LEN_FILE_PATH = 256;			// ファイルパス用文字数 260
		public const int MAX_LEN_FILE_NAME = 256;			// ﾌｧｲﾙ名最大長 ﾊﾟｽや拡張子は含まない 260
		/// <summary>
		/// Sizes KbdColorInfo.strFontName; FontInfo uses OpeLib's own MAX_LEN_FONT_NAME instead.
		/// </summary>
		public const int MAX_LEN_FONT_NAME = 256;			// ﾌｫﾝﾄ文字列最大長 終端のNULLを含まない
		/// <summary>
		/// Sizes KeyInfo.strViewText, the text TOSK2 draws on each key and whose first character it
		/// sends.
		/// </summary>
		public const int MAX_LEN_KEY_VIEW = 256;			// キー表示文字最大長 終端のNULLを含まない
		public const int MAX_LEN_KEY_READ = 256;			// キー読み上げ文字最大長 終端のNULLを含まない
		public const int MAX_LEN_MIX_NAME = 256;			// ミックス符号装飾最大数 終端のNULLを含まない
		/// <summary>
		/// Sizes KeyInfo.strEvent, the largest per-key field at 8192 bytes; over 4096 keys it alone
		/// takes 32 MiB of SetKbdInfo.
		/// </summary>
		public const int MAX_LEN_MIX = 4096;				// ミックス符号最大長 終端のNULLを含まない
		public const int MAX_LEN_GROUP_NAME = 256;			// ダイアログ名前最大長 終端のNULLを含まない

		public const int MAX_LEN_VOICE_READ = 1024;			// ｷｰ読み上げ最大長

		/////// 辞書関連 ///////
		public const int MAX_CNT_BASEDIC_WORD = 3000;		// 基本辞書登録数
		public const int MAX_CNT_LEARNDIC_WORD = 5000;		// 学習辞書登録数

		public const int MAX_CNT_DIC_SCORE = 32000;			// 優先度の最大

		/////// デフォルト定義 ///////
		//　機能実行待ち時間
		public const int DEF_SW_FUNC_FIX_TIME		= 800;	// スイッチ機能実行決定待ち時間
		public const int DEF_SW_INPUT_FIX_TIME		= 1500;	// スイッチON/OFF入力決定待ち時間
		public const int DEF_SW_FUNC_VALID_TIME		= 2500;	// スイッチ機能有効タイムアウト時間
		public const int DEF_KEY_INPUT_FIX_TIME		= 0;	// スイッチキー入力決定待ち時間

		// スキャンキー同時押し数
		public const int DEF_SW_NUM = 1;				// スイッチキー同時押し数
		// キースキャン速度(ms)
		public const int DEF_SCAN_SPAN_LO = 1000;
		/// <summary>
		/// The HIGH span is the shorter one, 400 against 1000, so if each span is the time per scan
		/// step, high speed moves 2.5 keys a second instead of 1.
		/// </summary>
		public const int DEF_SCAN_SPAN_HIGH = 400;
		// キースキャン繰返し回数
		public const int DEF_SCAN_REPEAT_NUM = 2;

		// その他
		public const int DEF_WAIT_TIME = 500;			// 登録を待つ時間
		public const int DEF_VIEW_TIME = 2000;			// 表示時間

		public const int DEF_VOICE_SPEED = 3;
		public const int DEF_VOICE_TUNE = 5;
		public const int DEF_VOICE_VOLUME = 7;

		public const int DEF_COLOR_FOCUS = 255;
		public const int DEF_POINTER_SPEED_LO = 10;
		/// <summary>
		/// Unlike the scan spans, the HIGH pointer value is the larger, 70 against 10.
		/// </summary>
		public const int DEF_POINTER_SPEED_HIGH = 70;
		public const int DEF_POINTER_SPEED_CHANGE_TIME = 3000;
		public const int DEF_POINTER_AUTO_STOP_TIME = 60000;
		public const int DEF_POINTER_DIRECTION_CHANGE_TIME = 1000;
		public const int DEF_POINTER_DIRECTION_CHANGE_NUM = 2;

		// キーパネルのサイズ
		public const int DEF_SIZE_KBD_Y = 200;
		public const int DEF_SIZE_KBD_X = 300;
		// キーの数
		public const int DEF_CNT_KEY_Y = 4;
		/// <summary>
		/// Default panel of 300 by 200 with 4 rows and 8 columns gives 32 keys, each 37.5 wide and
		/// 50 high if the size is shared evenly, well inside the 64 by 64 maximum.
		/// </summary>
		public const int DEF_CNT_KEY_X = 8;

		// インジケータの文字色・背景色
		public const int DEF_COLOR_INDICATOR_TEXT = 0x000000;
		public const int DEF_COLOR_INDICATOR_BACK = 0xFFFF80;

		// キーパネル文字
		public const string DEF_FONT_NAME = "ＭＳ Ｐゴシック";	// フォント名
		public const int DEF_SIZE_FONT = 18;				// フォントサイズ 

		// キーの色（アング版）
		public const int DEF_COLOR_KEY_TEXT = 0xFFFFFF;
		public const int DEF_COLOR_KEY_BACK = 0x800000;
		public const int DEF_COLOR_KEY_EXEC_TEXT = 0x0A2000;
		public const int DEF_COLOR_KEY_EXEC_BACK = 0x0000FF;
		public const int DEF_COLOR_KEY_INVALID_TEXT = 0xFFFFFF;
		public const int DEF_COLOR_KEY_INVALID_BACK = 0x0A2000;
		public const int DEF_COLOR_KEY_LOCK1_TEXT = 0xFFFFFF;
		public const int DEF_COLOR_KEY_LOCK1_BACK = 0x80FF80;
		public const int DEF_COLOR_KEY_LOCK2_TEXT = 0xFFFFFF;
		public const int DEF_COLOR_KEY_LOCK2_BACK = 0xFFFF80;
		public const int DEF_COLOR_KEY_GRP_TEXT = 0xFFFFFF;
		public const int DEF_COLOR_KEY_GRP_BACK = 0xC60000;
		public const int DEF_COLOR_KEY_SCAN_TEXT = 0x0A2000;
		public const int DEF_COLOR_KEY_SCAN_BACK = 0x80FFFF;
		public const int DEF_COLOR_KEY_CONTINUE_MARK = 0xFF0000;

		// BMP枠の色
		public const int DEF_COLOR_KBD_FRAME = 0xC0C0C0;

		// 読み上げ表示文字色を窓ズームに与える
		public const int DEF_COLOR_READ_TEXT = 0x000000;
		public const int DEF_COLOR_READ_BACK = 0xFFFF80;

		public const int DEF_COLOR_POINTER = 0xFF00;

		/////// 起動対象となる実行ファイル(アプリケーション)名定義 ///////
		public const string EXE_OPENAVI = @"Openavi.exe";
		public const string CLASS_OPENAVI = @"Operatenavi";
		/// <summary>
		/// A printf-style pattern: %d must be replaced with a number before it names a class, and
		/// String.Format leaves %d untouched, so C# code needs an explicit replace; the same holds
		/// for CLASS_OPEMENU.
		/// </summary>
		public const string CLASS_OPEPANEL = @"OpeNaviPanel_%d";
		public const string CLASS_OPEMENU = @"OpeMenuPanel_%d";
		public const string TITLE_OPENAVI = @"オペレートナビ";
		public const string TITLE_OPEPANEL = @"オペレートナビ";
		public const string TITLE_OPEMENU = @"オペナビメニュー";

		public const string EXE_OPENAVI64 = @"Openavi_64.exe";
		public const string CLASS_OPENAVI64 = @"Operatenavi_64";
		public const string TITLE_OPENAVI64 = @"オペレートナビ 64bit";

		public const string EXE_OPESETUP = @"OpeSetMgr.exe";
		public const string CLASS_OPESETUP = @"WindowsForms10.Window.8.app.0.378734a";
		public const string TITLE_OPESETUP = @"ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";

		public const string EXE_OPESETKB = @"OpeSetKb.exe";
    public const string TITLE_OPESETKB = @"ｷｰﾎﾞｰﾄﾞ設定";

		public const string EXE_OPESETSW  = @"OpeSetSw.exe";
    public const string TITLE_OPESETSW = @"ｽｲｯﾁ設定";

		public const string EXE_OPETRANS = @"OpeTrans.exe";
    public const string TITLE_OPETRANS = @"移行ﾂｰﾙ";

		public const string EXE_OPEEXPORT = @"OpeExport.exe";

		public const string EXE_OPEINDIC = @"OpeInDic.exe";
    public const string TITLE_OPEINDIC = @"オペレートナビ用DCT辞書登録";

		public const string EXE_OPERERUN = @"OpeRerun.exe";

		public const string EXE_OPEFOCUS = @"OpeFocus.exe";
		public const string CLASS_OPEFOCUS = @"OpeFocus";
		public const string TITLE_OPEFOCUS = @"フォーカス強調";

		public const string EXE_OPEVOICE = @"OpeVoice.exe";
		/// <summary>
		/// #32770 is the class Windows gives standard dialog boxes and is shared with
		/// CLASS_OPEIEWEB, so a lookup by this class alone can match any dialog; the title tells
		/// them apart.
		/// </summary>
		public const string CLASS_OPEVOICE = @"#32770";
		public const string TITLE_OPEVOICE = @"音声/効果音管理";

		public const string EXE_OPEREAD = @"OpeRead.exe";
		public const string CLASS_OPEREAD = @"OpeRead";
		public const string TITLE_OPEREAD = @"読み上げ";

		public const string EXE_OPEUIA = @"OpeUia.exe";
		public const string CLASS_OPEUIA = @"OpeUia";
		public const string TITLE_OPEUIA = @"UIA管理";

		public const string DLL_OPEIEWEB = @"OpeIeWeb.dll";
		public const string CLASS_OPEIEWEB = @"#32770";
		public const string TITLE_OPEIEWEB = @"IE読み上げ";

		/// <summary>
		/// ExploreWClass and CabinetWClass are both Explorer folder-window classes, so each gets
		/// its own class and title pair.
		/// </summary>
		public const string CLASS_EXPLORER = @"ExploreWClass";
		public const string TITLE_EXPLORER = @"[W]エクスプローラ";

		public const string CLASS_CABINET  = @"CabinetWClass";
		public const string TITLE_CABINET = @"[W]マイコンピュータ";

		public const string EXE_NOTEPAD	  = @"Notepad.exe";
		public const string CLASS_NOTEPAD = @"Notepad";
    		   
		public const string CLASS_WORDPAD = @"WordPadClass";

		/////// ファイル名定義 ///////
		public const string FILE_TAIKEN = @"O_p_e_R_e_g_5.dat";	

		public const string FILE_TITLE_NONE = "無題";
		
		public const string FILE_NAME_BASEDIC = "OpnvKW.dic";
		public const string FILE_NAME_SUBDIRLIST = "SubDirList.txt";
		public const string FILE_NAME_JUMPPOSLIST = "JumpPosList.ini";

		/// <summary>
		/// Extensions keep their leading dot, as Path.GetExtension returns them, so they append
		/// straight to a base name; comparing against real file names needs a case-insensitive
		/// compare for forms like .BMP.
		/// </summary>
		public const string EXT_OPESETUP = ".ope";
		public const string EXT_OPESETKB = ".kbd";
		public const string EXT_OPESETUPZIP = ".opz";
		public const string EXT_OPESETKBZIP = ".kbz";
		public const string EXT_OPEUSERDIC = ".dct";
		 public const string EXT_OPEINI = ".ini";
		public const string EXT_TXT	= ".txt";
		public const string EXT_LNK	= ".lnk";
		public const string EXT_WAV = ".wav";
		public const string EXT_BMP	= ".bmp";
		public const string EXT_JPG	= ".jpg";
		public const string EXT_JPEG = ".jpeg";

		/////// パス定義 ///////
		public const string PATH_OPENAVI = "\\fentato\\OpeNavi\\TT";
		public const string FOLDER_CALTETIX = "\\fentato";
		public const string FOLDER_OPENAVI = "\\OpeNavi";
		public const string FOLDER_EX3 = "\\TT";
		public const string FOLDER_BIN = "\\Bin";
		public const string FOLDER_DOC = "\\Doc";
		public const string FOLDER_SET = "\\Set";
		/// <summary>
		/// Already contains FOLDER_SET's text, so append it to the base folder, not to FOLDER_SET.
		/// </summary>
		public const string FOLDER_DEFAULTSET = "\\Set\\Default";
		public const string FOLDER_APPLICATION = "\\Application";
		public const string FOLDER_DICTIONALY = "\\Dictionary";
		public const string FOLDER_DOCUMENT = "\\Document";
		public const string FOLDER_IMAGE = "\\Image";
		public const string FOLDER_KEYBOARD = "\\KeyBoard";
		public const string FOLDER_SOUND = "\\Sound";

		/////// レジストリ関連 ///////
		public const string REGKEY_APPPATH_5 = @"SoftWare\Microsoft\Windows\CurrentVersion\App Paths\OpeNavi5.exe";
		public const string REGKEY_APPPATH_5S = @"SoftWare\Microsoft\Windows\CurrentVersion\App Paths\OpeNavi5(S).exe";
		public const string REGKEY_APPPATH_5T = @"SoftWare\Microsoft\Windows\CurrentVersion\App Paths\OpeNavi5(T).exe";

		public const string REGSUBKEY_1001 = @"1001";	// OPENAVI,OPESETUP共通
		public const string REGSUBKEY_1002 = @"1002";	// OPENAVI,OPESETUP共通
		public const string REGSUBKEY_PATH = @"Path";
		public const string REGSUBKEY_GRADE_DWORD = @"GradeDWORD";
		public const string REGSUBKEY_GRADE_SZ = @"GradeSZ";
		public const string REGSUBKEY_SWMODE = @"SwMode";

		/// <summary>
		/// REGKEY_OPESETUP and REGKEY_OPESETKB repeat this path as their prefix rather than
		/// building on it, so a change here must be copied to both.
		/// </summary>
		public const string REGKEY_OPENAVI = @"SoftWare\fentato\OpeNavi\TT";

		public const string REGKEY_OPESETUP = @"SoftWare\fentato\OpeNavi\TT\OpeSetup";
		public const string REGKEY_OPESETKB = @"SoftWare\fentato\OpeNavi\TT\OpeSetKb";

		public const string REGSUBKEY_USERDIR = @"UserDir";
		public const string REGSUBKEY_SETUP = @"Setup";
		public const string REGSUBKEY_NORMALSETFILE = @"NormalSetFile";
		public const string REGSUBKEY_PRIMARYSETFILE = @"PrimarySetFile";
		public const string REGSUBKEY_PORT = @"Port";
		public const string REGSUBKEY_CONFIRM_WINDOWS_END = @"ConfirmWindowsEnd";
		public const string REGSUBKEY_AUTOIME = @"AutoIme";
		public const string REGSUBKEY_AUTOSAVE = @"AutoSave";
		public const int MAX_NUM_HISTORY = 3;	//設定ファイル履歴の最大数
		public const string REGSUBKEY_HISTORY = @"History";
		public const string REGSUBKEY_EXPAND = @"Expand";
		public const string REGSUBKEY_POSX = @"PosX";
		public const string REGSUBKEY_POSY = @"PosY";
		public const string REGSUBKEY_SIZEX = @"SizeX";
		public const string REGSUBKEY_SIZEY = @"SizeY";
		public const string REGSUBKEY_SPLITTER = @"Splitter";
		public const string REGSUBKEY_HWND_SETUP = @"hSetupWnd";

		// 「ｵﾍﾟﾚｰﾄﾅﾋﾞV5-IEWEB」URL表示用コントロールのCLSID
		public const string REGKEY_IEWEBCLSID = @"{0C3FDF06-D006-47a5-9831-154DEE0118A5}";

		/////// その他の定義 ///////
		// 特殊入力キーの変換 
		public const string KEY_SHIFT  = @"SHIFT";	
		public const string KEY_CTRL   = @"CTRL";	
		public const string KEY_ALT    = @"ALT";		
		public const string KEY_WIN    = @"WIN";
		public  const string EVENTLOG_SOURCE = @"OPENAVI";

	}
}
