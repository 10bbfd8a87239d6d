/*
 * Collects the program's shared fixed values into one class of constants and nested enums. These
 * cover capacity limits and string lengths, default timing, voice, pointer, layout and color
 * settings, executable, window class and title names, file, folder and extension names, and
 * registry key and value names. The enums hold the numeric event codes for converting switch
 * scripts from old sets. No member holds state or runs code, and every value is a compile-time
 * constant, so other assemblies that reference a constant copy its value at their own build and
 * must be rebuilt when it changes. Path and registry pieces carry their own leading backslash, so
 * they join by plain concatenation. Several MAX_LEN and MAX_CNT values also set SizeConst in the
 * interop structs, so changing them changes those structs' marshalled size.
 */
namespace OpeLib
{
    public class ComDefine
    {
     // 固定値
        public const int MAX_CNT_ENTRY_KBD = 64;
        public const int MAX_CNT_KBD_POS = 4;
        public const int MAX_CNT_ENTRY_APP = 64;
        public const int MAX_CNT_JUMP_POS_SCR = 10;
        public const int MAX_CNT_JUMP_POS_KBD = 30;
        public const int MAX_CNT_JUMP_POS_SW = 10;
        /// <summary>
        /// The per-axis key limits multiply to 64 × 64 = 4096, sixteen times MAX_CNT_KEY_ALL, so
        /// for a large grid the total of 256 is the tighter limit. The defaults DEF_CNT_KEY_Y ×
        /// DEF_CNT_KEY_X = 4 × 8 = 32 stay well inside both.
        /// </summary>
        public const int MAX_CNT_KEY_Y = 64;
        public const int MAX_CNT_KEY_X = 64;
        /// <summary>
        /// Also the SizeConst of GrpInfo.isChildKeyId, so raising it grows that marshalled array
        /// and the struct handed to native code.
        /// </summary>
        public const int MAX_CNT_KEY_ALL = 256;
        /// <summary>
        /// A change here does not resize GrpInfo.isChildGrpId, whose length is written as the
        /// literal 256.
        /// </summary>
        public const int MAX_CNT_GRP = 512;
        public const int MAX_CNT_REL_WND = 64;
        public const int MAX_CNT_SW = 5;
        public const int MAX_CNT_SW_ACTION = 2;
        public const int MAX_CNT_SW_FUNC = 5;
        public const int MAX_LEN_CLASS = 256;
        public const int MAX_LEN_TITLE = 256;
        public const int MAX_LEN_SUBJECT = 1024;
        public const int MAX_LEN_FROM = 512;
        /// <summary>
        /// Used as the SizeConst of both strings in DicWordInfo. With Unicode ByValTStr
        /// marshalling, each of those fields holds at most 127 characters plus the terminating
        /// null.
        /// </summary>
        public const int MAX_LEN_WORD = 128;
        public const int MAX_LEN_VERSION = 4;
        /// <summary>
        /// Also the SizeConst of GrpInfo.strWavFilePath. The file name in CS_gtz_file_parameters
        /// uses its own literal 260 instead.
        /// </summary>
        public const int MAX_LEN_FILE_PATH = 256;
        public const int MAX_LEN_FILE_NAME = 256;
        public const int MAX_LEN_FONT_NAME = 256;
        public const int MAX_LEN_KEY_VIEW = 256;
        public const int MAX_LEN_KEY_READ = 256;
        public const int MAX_LEN_MIX_NAME = 256;
        public const int MAX_LEN_MIX = 4096;
        /// <summary>
        /// Sets the SizeConst of GrpInfo.strName, so it changes that struct's size as well.
        /// </summary>
        public const int MAX_LEN_GROUP_NAME = 256;
        public const int MAX_LEN_VOICE_READ = 1024;
        public const int MAX_CNT_BASEDIC_WORD = 3000;
        public const int MAX_CNT_LEARNDIC_WORD = 5000;
        /// <summary>
        /// 32000 stays below 32767, the largest value a signed 16-bit integer can hold.
        /// </summary>
        public const int MAX_CNT_DIC_SCORE = 32000;
        /// <summary>
        /// The switch timing defaults are ordered 800 &lt; 1500 &lt; 2500. DEF_KEY_INPUT_FIX_TIME
        /// below is 0, the only zero among the timing defaults.
        /// </summary>
        public const int DEF_SW_FUNC_FIX_TIME = 800;
        public const int DEF_SW_INPUT_FIX_TIME = 1500;
        public const int DEF_SW_FUNC_VALID_TIME = 2500;
        public const int DEF_KEY_INPUT_FIX_TIME = 0;
        public const int DEF_SW_NUM = 1;
        /// <summary>
        /// The LO scan span is the larger number (1000 against 400). This is the reverse of the
        /// pointer speeds below, where LO 10 is less than HIGH 70.
        /// </summary>
        public const int DEF_SCAN_SPAN_LO = 1000;
        public const int DEF_SCAN_SPAN_HIGH = 400;
        public const int DEF_SCAN_REPEAT_NUM = 2;
        public const int DEF_WAIT_TIME = 500;
        public const int DEF_VIEW_TIME = 2000;
        public const int DEF_VOICE_SPEED = 3;
        public const int DEF_VOICE_TUNE = 5;
        public const int DEF_VOICE_VOLUME = 7;
        /// <summary>
        /// Color defaults are plain int values, not a Color type, and every color in this block
        /// uses the same packed-integer form. A new color must be written in that form.
        /// </summary>
        public const int DEF_COLOR_FOCUS = 255;
        public const int DEF_POINTER_SPEED_LO = 10;
        public const int DEF_POINTER_SPEED_HIGH = 70;
        public const int DEF_POINTER_SPEED_CHANGE_TIME = 3000;
        public const int DEF_POINTER_AUTO_STOP_TIME = 60000;
        public const int DEF_POINTER_DIRECTION_CHANGE_TIME = 1000;
        public const int DEF_POINTER_DIRECTION_CHANGE_NUM = 2;
        public const int DEF_SIZE_KBD_Y = 200;
        public const int DEF_SIZE_KBD_X = 300;
        public const int DEF_CNT_KEY_Y = 4;
        public const int DEF_CNT_KEY_X = 8;
        public const int DEF_COLOR_INDICATOR_TEXT = 0;
        public const int DEF_COLOR_INDICATOR_BACK = 16777088;
        /// <summary>
        /// The font name is written with full-width letters and a full-width space, so a half-width
        /// spelling is a different string and will not match it.
        /// </summary>
        public const string DEF_FONT_NAME = "ＭＳ Ｐゴシック";
        public const int DEF_SIZE_FONT = 18;
        public const int DEF_COLOR_KEY_TEXT = 16777215;
        public const int DEF_COLOR_KEY_BACK = 8388608;
        public const int DEF_COLOR_KEY_EXEC_TEXT = 663552;
        public const int DEF_COLOR_KEY_EXEC_BACK = 255;
        public const int DEF_COLOR_KEY_INVALID_TEXT = 16777215;
        public const int DEF_COLOR_KEY_INVALID_BACK = 663552;
        public const int DEF_COLOR_KEY_LOCK1_TEXT = 16777215;
        public const int DEF_COLOR_KEY_LOCK1_BACK = 8454016;
        public const int DEF_COLOR_KEY_LOCK2_TEXT = 16777215;
        public const int DEF_COLOR_KEY_LOCK2_BACK = 16777088;
        public const int DEF_COLOR_KEY_GRP_TEXT = 16777215;
        public const int DEF_COLOR_KEY_GRP_BACK = 12976128;
        public const int DEF_COLOR_KEY_SCAN_TEXT = 663552;
        public const int DEF_COLOR_KEY_SCAN_BACK = 8454143;
        public const int DEF_COLOR_KEY_CONTINUE_MARK = 16711680;
        public const int DEF_COLOR_KBD_FRAME = 12632256;
        public const int DEF_COLOR_READ_TEXT = 0;
        public const int DEF_COLOR_READ_BACK = 16777088;
        public const int DEF_COLOR_POINTER = 65280;

     // オペレートナビ本体・パネル
        public const string EXE_OPENAVI = "Openavi.exe";
        public const string CLASS_OPENAVI = "Operatenavi";
        /// <summary>
        /// CLASS_OPEPANEL and CLASS_OPEMENU carry a C-style %d placeholder, which string.Format
        /// does not replace. The number must be put in explicitly before the name is used, for
        /// example %d → 2 giving OpeNaviPanel_2.
        /// </summary>
        public const string CLASS_OPEPANEL = "OpeNaviPanel_%d";
        public const string CLASS_OPEMENU = "OpeMenuPanel_%d";
        public const string TITLE_OPENAVI = "オペレートナビ";
        /// <summary>
        /// This is the same text as TITLE_OPENAVI, so a title match alone cannot tell the main
        /// window from a panel. The class name has to be checked too.
        /// </summary>
        public const string TITLE_OPEPANEL = "オペレートナビ";
        public const string TITLE_OPEMENU = "オペナビメニュー";
        public const string EXE_OPENAVI64 = "Openavi_64.exe";
        public const string CLASS_OPENAVI64 = "Operatenavi_64";
        public const string TITLE_OPENAVI64 = "オペレートナビ 64bit";

     // OpeNaviSetup
        public const string EXE_OPESETUP = "OpeSetMgr.exe";
        /// <summary>
        /// A generated Windows Forms class name held as a fixed literal. It matches only while the
        /// running program's window class has exactly this text.
        /// </summary>
        public const string CLASS_OPESETUP = "WindowsForms10.Window.8.app.0.378734a";
        /// <summary>
        /// The setup tool titles use half-width katakana. They equal only a half-width title, not
        /// the full-width spelling used by other titles here.
        /// </summary>
        public const string TITLE_OPESETUP = "ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";

     // OpeNaviSetKB
        public const string EXE_OPESETKB = "OpeSetKb.exe";
        public const string TITLE_OPESETKB = "ｷｰﾎﾞｰﾄﾞ設定";

     // OpeNaviSetSw
        public const string EXE_OPESETSW = "OpeSetSw.exe";
        public const string TITLE_OPESETSW = "ｽｲｯﾁ設定";
        public const string EXE_OPETRANS = "OpeTrans.exe";
        public const string TITLE_OPETRANS = "移行ﾂｰﾙ";
        public const string EXE_OPEEXPORT = "OpeExport.exe";
        public const string EXE_OPEINDIC = "OpeInDic.exe";
        public const string TITLE_OPEINDIC = "オペレートナビ用DCT辞書登録";
        public const string EXE_OPERERUN = "OpeRerun.exe";
        public const string EXE_OPEFOCUS = "OpeFocus.exe";
        public const string CLASS_OPEFOCUS = "OpeFocus";
        public const string TITLE_OPEFOCUS = "フォーカス強調";

     // OpeNaviVoice
        public const string EXE_OPEVOICE = "OpeVoice.exe";
        /// <summary>
        /// #32770 is the standard Windows dialog box class and is shared with CLASS_OPEIEWEB, so
        /// finding either window by class also needs its title.
        /// </summary>
        public const string CLASS_OPEVOICE = "#32770";
        public const string TITLE_OPEVOICE = "音声/効果音管理";

     // OpeNaviRead
        public const string EXE_OPEREAD = "OpeRead.exe";
        public const string CLASS_OPEREAD = "OpeRead";
        public const string TITLE_OPEREAD = "読み上げ";
        public const string EXE_OPEUIA = "OpeUia.exe";
        public const string CLASS_OPEUIA = "OpeUia";
        public const string TITLE_OPEUIA = "UIA管理";

     // IEWebScreen
        public const string DLL_OPEIEWEB = "OpeIeWeb.dll";
        public const string CLASS_OPEIEWEB = "#32770";
        public const string TITLE_OPEIEWEB = "IE読み上げ";
        public const string CLASS_EXPLORER = "ExploreWClass";
        public const string TITLE_EXPLORER = "[W]エクスプローラ";
        public const string CLASS_CABINET = "CabinetWClass";
        public const string TITLE_CABINET = "[W]マイコンピュータ";
        public const string EXE_NOTEPAD = "Notepad.exe";
        public const string CLASS_NOTEPAD = "Notepad";
        public const string CLASS_WORDPAD = "WordPadClass";
        public const string FILE_TAIKEN = "O_p_e_R_e_g_5.dat";
        public const string FILE_TITLE_NONE = "無題";
        public const string FILE_NAME_BASEDIC = "OpnvKW.dic";
        public const string FILE_NAME_SUBDIRLIST = "SubDirList.txt";
        public const string FILE_NAME_JUMPPOSLIST = "JumpPosList.ini";

  //
  // 拡張子
  //
        public const string EXT_OPESETUP = ".ope";
        public const string EXT_OPESETKB = ".kbd";
        public const string EXT_OPESETUPZIP = ".opz";
        public const string EXT_OPESETKBZIP = ".kbz";
        public const string EXT_OPEUSERDIC = ".dct";
        public const string EXT_OPEINI = ".ini";
        public const string EXT_TXT = ".txt";
        public const string EXT_LNK = ".lnk";
        public const string EXT_WAV = ".wav";
        public const string EXT_BMP = ".bmp";
        public const string EXT_JPG = ".jpg";
        public const string EXT_JPEG = ".jpeg";
        /// <summary>
        /// Equals FOLDER_CALTETIX + FOLDER_OPENAVI + FOLDER_EX3 joined; change them together.
        /// </summary>
        public const string PATH_OPENAVI = "\\fentato\\OpeNavi\\TT";
        /// <summary>
        /// Folder names start with a backslash and end without one. They are appended straight to a
        /// base path that has no trailing separator, for example base + FOLDER_BIN gives base\Bin.
        /// </summary>
        public const string FOLDER_CALTETIX = "\\fentato";
        public const string FOLDER_OPENAVI = "\\OpeNavi";
        public const string FOLDER_EX3 = "\\TT";
        public const string FOLDER_BIN = "\\Bin";
        public const string FOLDER_DOC = "\\Doc";
        public const string FOLDER_SET = "\\Set";
        /// <summary>
        /// This value already contains FOLDER_SET, so append it to the base path, not after
        /// FOLDER_SET.
        /// </summary>
        public const string FOLDER_DEFAULTSET = "\\Set\\Default";
        public const string FOLDER_APPLICATION = "\\Application";
        public const string FOLDER_DICTIONALY = "\\Dictionary";
        public const string FOLDER_DOCUMENT = "\\Document";
        public const string FOLDER_IMAGE = "\\Image";
        public const string FOLDER_KEYBOARD = "\\KeyBoard";
        public const string FOLDER_SOUND = "\\Sound";

  //
  // レジストリキー
  //
        public const string REGKEY_APPPATH_5 = "SoftWare\\Microsoft\\Windows\\CurrentVersion\\App Paths\\OpeNavi5.exe";
        public const string REGKEY_APPPATH_5S = "SoftWare\\Microsoft\\Windows\\CurrentVersion\\App Paths\\OpeNavi5(S).exe";
        public const string REGKEY_APPPATH_5T = "SoftWare\\Microsoft\\Windows\\CurrentVersion\\App Paths\\OpeNavi5(T).exe";
        public const string REGSUBKEY_1001 = "1001";
        public const string REGSUBKEY_1002 = "1002";
        public const string REGSUBKEY_PATH = "Path";
        public const string REGSUBKEY_GRADE_DWORD = "GradeDWORD";
        public const string REGSUBKEY_GRADE_SZ = "GradeSZ";
        public const string REGSUBKEY_SWMODE = "SwMode";
        /// <summary>
        /// REGKEY_OPENAVI equals "SoftWare" + PATH_OPENAVI, and the OpeSetup and OpeSetKb keys add
        /// one level below it. If PATH_OPENAVI or its folder parts change, these three literals
        /// have to change with them.
        /// </summary>
        public const string REGKEY_OPENAVI = "SoftWare\\fentato\\OpeNavi\\TT";
        public const string REGKEY_OPESETUP = "SoftWare\\fentato\\OpeNavi\\TT\\OpeSetup";
        public const string REGKEY_OPESETKB = "SoftWare\\fentato\\OpeNavi\\TT\\OpeSetKb";

  //
  // オペレートナビ パラメータ
  //
        public const string REGSUBKEY_USERDIR = "UserDir";
        public const string REGSUBKEY_SETUP = "Setup";
        public const string REGSUBKEY_NORMALSETFILE = "NormalSetFile";
        public const string REGSUBKEY_PRIMARYSETFILE = "PrimarySetFile";
        public const string REGSUBKEY_PORT = "Port";
        public const string REGSUBKEY_CONFIRM_WINDOWS_END = "ConfirmWindowsEnd";
        public const string REGSUBKEY_AUTOIME = "AutoIme";
        public const string REGSUBKEY_AUTOSAVE = "AutoSave";
        /// <summary>
        /// A count, not a registry name, although it sits beside REGSUBKEY_HISTORY.
        /// </summary>
        public const int MAX_NUM_HISTORY = 3;
        public const string REGSUBKEY_HISTORY = "History";
        public const string REGSUBKEY_EXPAND = "Expand";
        public const string REGSUBKEY_POSX = "PosX";
        public const string REGSUBKEY_POSY = "PosY";
        public const string REGSUBKEY_SIZEX = "SizeX";
        public const string REGSUBKEY_SIZEY = "SizeY";
        public const string REGSUBKEY_SPLITTER = "Splitter";
        public const string REGSUBKEY_HWND_SETUP = "hSetupWnd";
        /// <summary>
        /// Kept in the braced GUID form used for CLSID keys in the registry.
        /// </summary>
        public const string REGKEY_IEWEBCLSID = "{0C3FDF06-D006-47a5-9831-154DEE0118A5}";
        public const string KEY_SHIFT = "SHIFT";
        public const string KEY_CTRL = "CTRL";
        public const string KEY_ALT = "ALT";
        public const string KEY_WIN = "WIN";

  //
  // イベントログ情報
  //
        public const string EVENTLOG_SOURCE = "OPENAVI";

  //
  // イベントマネージャ種別・イベントID(旧セットのスイッチスクリプト変換用)
  //
        /// <summary>
        /// イベントマネージャ種別
        /// </summary>
        public enum EMType
        {
            /// <summary>
            /// The values are explicit and gapped (0, 1, 5, 13) because they are codes read from
            /// old set scripts. Renumbering them would map converted scripts to the wrong manager.
            /// </summary>
            ETC = 0,     // その他
            CM = 1,      // 共通(ミックス)イベント
            WE = 5,      // 待機・拡張イベント
            SW = 13,     // スクリプト(SW)イベント
        }
        /// <summary>
        /// イベントマネージャ SWイベント
        /// </summary>
        public enum EMSW
        {
            /// <summary>
            /// Codes are explicit and have gaps, so match them by value, never by position in the
            /// enum.
            /// </summary>
            epBtnClick = 1,                   // ボタンクリック入力
            epMenuClick = 3,                  // メニュー項目クリック入力
            epMouseEv = 4,                    // マウスイベント入力
            epLBoxSelect = 5,                 // リストボックス入力
            epTBoxSet = 6,                    // テキストボックス設定
            epEscSeqWait = 31,                // エスケープシーケンススリープ
            epKeyPress = 32,                  // キーを押すイベント
            epKeyRelease = 33,                // キーを離すイベント
            epIdleWait = 34,                  // 待機イベント
            epSleep = 35,                     // スリープイベント
            epTBoxEdit = 36,                  // テキストボックス編集
            epTBoxPaste = 37,                 // テキストボックス貼り付け
            epMoveLClick = 38,                // 左クリック
            epMoveLDblClick = 39,             // 左ダブルクリック
            epMoveRClick = 40,                // 右クリック
            epMoveRDblClick = 41,             // 右ダブルクリック
            epMoveCtrlLClick = 42,            // Ctrl + 左クリック
            epMoveCtrlLDblClick = 43,         // Ctrl + 左ダブルクリック
            epMoveCtrlRClick = 44,            // Ctrl + 右クリック
            epMoveCtrlRDblClick = 45,         // Ctrl + 右ダブルクリック
            epMoveShiftLClick = 46,           // Shift + 左クリック
            epMoveShiftLDblClick = 47,        // Shift + 左ダブルクリック
            /// <summary>
            /// The modifier click codes do not step regularly: Shift + right double click is 48
            /// while Shift + right click is 50. A converter has to look codes up by name rather
            /// than compute them from the modifier and button.
            /// </summary>
            epMoveShiftRDblClick = 48,        // Shift + 右ダブルクリック
            epMoveCtrlShiftLClick = 49,       // Ctrl + Shift + 左クリック
            epMoveShiftRClick = 50,           // Shift + 右クリック
            epMoveCtrlShiftLDblClick = 51,    // Ctrl + Shift + 左ダブルクリック
            epMoveCtrlShiftRClick = 52,       // Ctrl + Shift + 右クリック
            epMoveCtrlShiftRDblClick = 53,    // Ctrl + Shift + 右ダブルクリック
            epStopRedrawWnd = 54,             // ウインドウの再描画を待つ
            epStopGetText = 55,               // 編集用テキストボックスの値取得
            epStopGetLc = 56,                 // 編集用テキストボックスの行数取得
            epStopClonMouse = 57,             // クローンマウス
            /// <summary>
            /// epStopMouseCalc and epStopMousePos carry the same description but are separate
            /// codes, 58 and 59.
            /// </summary>
            epStopMouseCalc = 58,             // マウスの座標計算
            epStopMousePos = 59,              // マウスの座標計算
            epStopClonWnd = 60,               // クローンウインドウ
            epStopJoinEsq = 63,               // エスケープシーケンスでの結合
            epStopIfStmt = 64,                // IFステートメント条件
            epStopEsqStr = 66,                // エスケープシーケンスに渡されている文字列
            epStopLabel = 67,                 // 行ラベル定義
            epStopEsqXXX = 68,                // エスケープシーケンス代入変数
            epStopGoto = 69,                  // GOTOステートメント
            epStopScrShot = 71,               // スクリーンショット
            epStopSsCmpS = 72,                // スクリーンショット比較開始
            epStopSSrectC = 73,               // 切り取りスクリーンショット比較
            epStopSScmpAll = 74,              // 全体スクリーンショット比較
            epStopLogStp = 75,                // LOGの停止
            /// <summary>
            /// Codes jump from 75 to 106 here. Casting a number in between to EMSW gives a value
            /// with no name, which Enum.IsDefined reports as false.
            /// </summary>
            epStopWttp = 106,                 // コントロールのプロパティ値が変わるまで待機
            epStopHold = 107,                 // 処理を停止する
            epStopFileDel = 108,              // ファイル削除
            epStopDirDel = 109,               // フォルダ削除
            epStopGetCsvLc = 110,             // CSVの行数取得
            epStopOpenDir = 111,              // フォルダを開く
            epStopOpenFile = 112,             // ファイル開く
            epStopFileCopy = 113,             // ファイルコピー
            epStopFileMove = 114,             // ファイル移動
            epStopCsvLineGet = 115,           // 行読み込み
            epStopPathEx = 116,               // パスが存在するか
            epStopRegCmp = 117,               // レジストリ更新
            epStopExecEtry = 118,             // エントリー実行
            epStopMnic = 121,                 // ニーモニック停止
            epStopStrCat = 122,               // 文字列連結
            epStopCsvGet = 123,               // CSVファイル内容取得
        }
        /// <summary>
        /// イベントマネージャ WEイベント
        /// </summary>
        public enum EMWE
        {
            epWaitRedrawWindow = 1,     // ウインドウの再描画を一定時間待つ
            epMCsv = 30,                // ニーモニック指定CSVファイル内容取得
            epEqCtrlPt = 43,            // コントロールのプロパティ値一致確認
        }
        /// <summary>
        /// イベントマネージャ CMイベント
        /// </summary>
        public enum EMCM
        {
            /// <summary>
            /// EMCM and EMETC each have a single member at 0, which is also the default of any enum
            /// field. An uninitialised field of these types therefore reads as epOther or epNone.
            /// </summary>
            epOther = 0,     // その他(キー入力)
        }
        /// <summary>
        /// イベントマネージャ その他イベント
        /// </summary>
        public enum EMETC
        {
            epNone = 0,     // なし
        }
    }
}
