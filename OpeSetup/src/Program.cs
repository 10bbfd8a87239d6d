/*
 * Holds the static state shared by the settings editor's forms and starts the editor as a single
 * instance. Main takes a named mutex and checks the OS and per-user setup. It then picks a
 * settings file from the registry, its history or the command line, and loads it into two
 * SetupInfo buffers before running FormSetupMain. The forms then read and change the static
 * fields, including the item table that the _TreeItemIndex values index into. UpdateWndMenuInfo
 * later pushes s_stWndMenuInfo to other windows by WM_COPYDATA.
 */
using System;
using System.Windows.Forms;
using System.IO;
using OpeLib;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace OpeSetup
{
    /// <summary>
    /// オペレートナビ 設定ファイルマネージャー
    /// </summary>
    internal static class Program
    {
        #region 定数定義

        /// <summary>タイトル</summary>
        public static string TITLE = "ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";

        /// <summary>IME文字</summary>
        public const string NOUSE = "使用しない";	// ※"×"ではほぼ同時に入力した英数時に問題が生じる可能性があるので
        /// <summary>
        /// Shared mark strings for on, off and checked states, plus the labels for highlight and
        /// voice.
        /// </summary>
        public const string ON    = "○";
        public const string OFF   = "×";
        public const string CHECK = "●";
        public const string HIGHLIGHT = "強調";
        public const string VOICE = "音声";
        #endregion
        #region 変数宣言

        /// <summary>相互接続するアプリケーションの多重起動を防止するMutexクラスのインスタンスを管理</summary>
        private static System.Threading.Mutex s_mutexObject;

        /// <summary>OSの種類</summary>
        public static _OSType s_osType;

        /// <summary>設定ファイル名</summary>
        public static string s_strSetFile;

        /// <summary>設定ファイルの拡張子なしフルパス</summary>
        public static string s_strSetName;

        /// <summary>認識終了後の設定にするか</summary>
        public static bool s_bAutoIme = false;

        /// <summary>編集中キーボード</summary>
        public static int s_iSetKb = 0;

        /// <summary>編集用変数</summary>
        public static SetupInfo s_siEdit;

        /// <summary>バックアップ</summary>
        public static SetupInfo s_siBack;

        /// <summary>ツリー用</summary>
        public static TreeListViewItem[] s_clssTLVI;

        /// <summary>ｵﾍﾟﾚｰﾄﾅﾋﾞに通知する情報</summary>
        public static WndMenuInfo s_stWndMenuInfo;

        /// <summary>アイテム情報</summary>
        public static TreeItemInfo[] m_stsTreeItemInfo = {
				new TreeItemInfo(0,  0,"ｾｯﾄ名：",false),
				new TreeItemInfo(0,  0,"入力方法",false),
					new TreeItemInfo(0,  1,"ｽｷｬﾝ入力",false),
						new TreeItemInfo(0,  2,"操作方法",false),
						new TreeItemInfo(0,  2,"機能確定時間",false),
						new TreeItemInfo(0,  2,"入力確定時間",false),
						new TreeItemInfo(0,  2,"機能有効時間",false),
					new TreeItemInfo(0,  1,"ﾃﾝｷｰ入力",false),
						new TreeItemInfo(0,  7,"入力確定時間",false),
					new TreeItemInfo(0,  1,"ﾏｳｽ入力",false),
				new TreeItemInfo(0,  0,"ｽｷｬﾝ方法",false),
					new TreeItemInfo(0, 10,"利用ｽｲｯﾁ数",false),
					new TreeItemInfo(0, 10,"ｷｰﾎﾞｰﾄﾞｽｷｬﾝ",false),
						new TreeItemInfo(0, 12,"ｽｷｬﾝ種類",false),
						new TreeItemInfo(0, 12,"ｽｷｬﾝ間隔",false),
						new TreeItemInfo(0, 12,"ｽｷｬﾝ間隔[高速]",false),
						new TreeItemInfo(0, 12,"ｽｷｬﾝ反復回数",false),
					new TreeItemInfo(0, 10,"画面ｽｷｬﾝ",false),
				new TreeItemInfo(0,  0,"ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞ",false),
					new TreeItemInfo(0, 18,"ｷｰﾎﾞｰﾄﾞ登録数",false),
					new TreeItemInfo(0, 18,"ｷｰﾎﾞｰﾄﾞを隠す",false),
						new TreeItemInfo(0, 20,"待ち時間",false),
				new TreeItemInfo(0,  0,"ｷｰﾎﾞｰﾄﾞ位置",false),
					new TreeItemInfo(0, 22,"表示位置Ａ",false),
					new TreeItemInfo(0, 22,"表示位置Ｂ",false),
					new TreeItemInfo(0, 22,"表示位置Ｃ",false),
					new TreeItemInfo(0, 22,"表示位置Ｄ",false),
				new TreeItemInfo(0,  0,"ｷｰﾎﾞｰﾄﾞ配色",false),
					new TreeItemInfo(0, 27,"ﾌｫﾝﾄ",false),
					new TreeItemInfo(0, 27,"ﾌｫﾝﾄｻｲｽﾞ",false),
					new TreeItemInfo(0, 27,"太字で表示",false),
					new TreeItemInfo(0, 27,"通常状態",true),
					new TreeItemInfo(0, 27,"選択実行状態",true),
					new TreeItemInfo(0, 27,"無効状態",true),
					new TreeItemInfo(0, 27,"ﾛｯｸ1状態",true),
					new TreeItemInfo(0, 27,"ﾛｯｸ2状態",true),
					new TreeItemInfo(0, 27,"ｸﾞﾙｰﾌﾟ範囲",true),
					new TreeItemInfo(0, 27,"ｽｷｬﾝｶｰｿﾙ",true),
					new TreeItemInfo(0, 27,"連続入力",true),
					new TreeItemInfo(0, 27,"ｷｰﾎﾞｰﾄﾞ枠",true),
					new TreeItemInfo(0, 27,"文字色共通利用",false),
				new TreeItemInfo(0,  0,"ｱﾌﾟﾘｹｰｼｮﾝ登録",false),
					new TreeItemInfo(0, 41,"登録数",false),
					new TreeItemInfo(0, 41,"IME自動設定",false),
				new TreeItemInfo(0,  0,"語句補完",false),
					new TreeItemInfo(0, 44,"語句数",false),
					new TreeItemInfo(0, 44,"IME変換情報",false),
				new TreeItemInfo(0,  0,"ｲﾝｼﾞｹｰﾀ表示",false),
					new TreeItemInfo(0, 47,"表示位置",false),
					new TreeItemInfo(0, 47,"ﾌｫﾝﾄ",false),
					new TreeItemInfo(0, 47,"ﾌｫﾝﾄｻｲｽﾞ",false),
					new TreeItemInfo(0, 47,"太字で表示",false),
					new TreeItemInfo(0, 47,"文字色",true),
					new TreeItemInfo(0, 47,"背景色",true),
					new TreeItemInfo(0, 47,"表示時間",false),
				new TreeItemInfo(0,  0,"音声出力",false),
					new TreeItemInfo(0, 55,"声の種類",false),
					new TreeItemInfo(0, 55,"速度",false),
					new TreeItemInfo(0, 55,"音程",false),
					new TreeItemInfo(0, 55,"音量",false),
					new TreeItemInfo(0, 55,"桁読み",false),
				new TreeItemInfo(0,  0,"ﾌｫｰｶｽ強調",false),
					new TreeItemInfo(0, 61,"ﾒﾆｭｰﾌｫｰｶｽ",false),
					new TreeItemInfo(0, 61,"ｳｨﾝﾄﾞｳﾌｫｰｶｽ",false),
					new TreeItemInfo(0, 61,"IEﾘﾝｸﾌｫｰｶｽ",false),
					new TreeItemInfo(0, 61,"強調色",true),
					new TreeItemInfo(0, 61,"音声の音量",false),
				new TreeItemInfo(0,  0,"ｽｷｬﾝ操作効果音",false),
					new TreeItemInfo(0, 67,"ｷｰﾎﾞｰﾄﾞ操作時",false),
						new TreeItemInfo(0, 68,"[移動時]ｸﾞﾙｰﾌﾟｽｷｬﾝ",false),
						new TreeItemInfo(0, 68,"[移動時]ｷｰｽｷｬﾝ",false),
						new TreeItemInfo(0, 68,"[移動時]読み上げ完了後移動",false),
						new TreeItemInfo(0, 68,"[移動時]効果音音量",false),
						new TreeItemInfo(0, 68,"[選択時]ｸﾞﾙｰﾌﾟｽｷｬﾝ",false),
						new TreeItemInfo(0, 68,"[選択時]ｷｰｽｷｬﾝ",false),
						new TreeItemInfo(0, 68,"[選択時]読み上げ完了後移動",false),
						new TreeItemInfo(0, 68,"[選択時]効果音音量",false),
					new TreeItemInfo(0, 67,"ｽｲｯﾁ操作時",false),
						new TreeItemInfo(0, 77,"効果音音量",false),
				new TreeItemInfo(0,  0,"読み上げ機能",false),
					new TreeItemInfo(0, 79,"表示位置",false),
					new TreeItemInfo(0, 79,"ﾌｫﾝﾄ",false),
					new TreeItemInfo(0, 79,"ﾌｫﾝﾄｻｲｽﾞ",false),
					new TreeItemInfo(0, 79,"太字で表示",false),
					new TreeItemInfo(0, 79,"文字色",true),
					new TreeItemInfo(0, 79,"背景色",true),
				new TreeItemInfo(0,  0,"ﾎﾟｲﾝﾀ設定",false),
					new TreeItemInfo(0, 86,"移動",false),
						new TreeItemInfo(0, 87,"移動速度[低速]",false),
						new TreeItemInfo(0, 87,"移動速度[高速]",false),
						new TreeItemInfo(0, 87,"移動速度変化時間",false),
						new TreeItemInfo(0, 87,"自動停止時間",false),
					new TreeItemInfo(0, 86,"方向",false),
						new TreeItemInfo(0, 92,"ｷｰﾎﾞｰﾄﾞｽｷｬﾝ設定",false),
						new TreeItemInfo(0, 92,"方向切替間隔",false),
						new TreeItemInfo(0, 92,"方向切替回数",false),
					new TreeItemInfo(0, 86,"ﾏｳｽﾎﾟｲﾝﾀ強調",false),
						new TreeItemInfo(0, 96,"強調色",true),
					new TreeItemInfo(0, 86,"画面の端",false)
            };

        #endregion
        #region 列挙型

        /// <summary>
        /// アイテムインデックス
        /// </summary>
        public enum _TreeItemIndex
        {
            /// <summary>
            /// Each value is the position of its row in m_stsTreeItemInfo, and those rows name
            /// their parent by the same numbers. For example, INPUT_SCAN is 2, and rows 3 to 6 give
            /// 2 as their parent. The enum and the array must be reordered together, or parent
            /// links and lookups will point at the wrong rows.
            /// </summary>
            ROOT,
            INPUT,
            INPUT_SCAN,
            INPUT_SCAN_EXECTYPE,
            INPUT_SCAN_FUNCFIXTIME,
            INPUT_SCAN_INPUTFIXTIME,
            INPUT_SCAN_FUNCVALIDTIME,
            INPUT_TENKEY,
            INPUT_TENKEY_INPUTFIXTIME,
            INPUT_MOUSE,
            SCAN,
            SCAN_SWNUM,
            SCAN_KBD,
            SCAN_KBD_TYPE,
            SCAN_KBD_SPANLO,
            SCAN_KBD_SPANHIGH,
            SCAN_KBD_REPEATNUM,
            SCAN_SCR,
            OSKBD,
            OSKBD_ENTRYNUM,
            OSKBD_HIDE,
            OSKBD_HIDE_WAIT,
            KBDPOS,
            KBDPOS_A,
            KBDPOS_B,
            KBDPOS_C,
            KBDPOS_D,
            KBDCOL,
            KBDCOL_FONTNAME,
            KBDCOL_FONTSIZE,
            KBDCOL_BOLD,
            KBDCOL_NORMAL,
            KBDCOL_EXEC,
            KBDCOL_INVALID,
            KBDCOL_LOCK1,
            KBDCOL_LOCK2,
            KBDCOL_GRP,
            KBDCOL_SCAN,
            KBDCOL_MARK,
            KBDCOL_FRAME,
            KBDCOL_SHARE,
            APP,
            APP_ENTRYNUM,
            APP_AUTOIME,
            ASSISTWORD,
            ASSISTWORD_ENTRYNUM,
            ASSISTWORD_AUTOIME,
            INDICATOR,
            INDICATOR_POS,
            INDICATOR_FONTNAME,
            INDICATOR_FONTSIZE,
            INDICATOR_BOLD,
            INDICATOR_TEXT,
            INDICATOR_BACK,
            INDICATOR_TIME,
            VOICE,
            VOICE_TYPE,
            VOICE_SPEED,
            VOICE_TUNE,
            VOICE_VOLUME,
            VOICE_DIGIT,
            FOCUS,
            FOCUS_MENU,
            FOCUS_WND,
            FOCUS_LINK,
            FOCUS_COLOR,
            FOCUS_VOLUME,
            EFFECT,
            EFFECT_KBD,
            EFFECT_KBD_MG,
            EFFECT_KBD_MK,
            EFFECT_KBD_MA,
            EFFECT_KBD_MV,
            EFFECT_KBD_SG,
            EFFECT_KBD_SK,
            EFFECT_KBD_SA,
            EFFECT_KBD_SV,
            EFFECT_SW,
            EFFECT_SW_VOLUME,
            READ,
            READ_POS,
            READ_FONTNAME,
            READ_FONTSIZE,
            READ_BOLD,
            READ_TEXT,
            READ_BACK,
            POINTER,
            POINTER_MOVE,
            POINTER_MOVE_SL,
            POINTER_MOVE_SH,
            POINTER_MOVE_SC,
            POINTER_MOVE_SS,
            POINTER_DIRECTION,
            POINTER_DIRECTION_KS,
            POINTER_DIRECTION_CT,
            POINTER_DIRECTION_CN,
            POINTER_HIGHLIGHT,
            POINTER_HIGHLIGHT_COL,
            POINTER_EDGE,
            /// <summary>
            /// MAX_VALUE comes to 99, the number of rows in m_stsTreeItemInfo, so it can serve as
            /// the item count and loop bound.
            /// </summary>
            MAX_VALUE,
            /// <summary>設定値の列(SubItems の添字)。ｱｲﾃﾑではない</summary>
            _VALINFO = 1
        }

        /// <summary>
        /// OpeSetSw に渡す IME 自動設定(OpeSetSw は "1" で ON)
        /// </summary>
        public enum _OPE_SW_AUTO_IME
        {
            /// <summary>
            /// Casting to int gives 0 or 1.
            /// </summary>
            AUTO_IME_OFF = 0,
            AUTO_IME_ON = 1
        }

        #endregion
        #region 構造体

        /// <summary>
        /// アイテム情報
        /// </summary>
        public struct TreeItemInfo
        {
            /// <summary>アイテムスタイル（0:通常 1:ｺﾝﾎﾞ 2:ﾁｪｯｸ）</summary>
            public int iStyleType;

            /// <summary>親アイテムのインデックス</summary>
            public int iParentIndex;

            /// <summary>アイテムのテキスト</summary>
            public string strText;

            /// <summary>サブアイテムが存在するか</summary>
            public bool bSubColor;

            /// <summary>
            /// Every row in the table passes style 0. bSubColorValue is true only on the colour
            /// rows, such as the keyboard state colours and the highlight colours.
            /// </summary>
            public TreeItemInfo(int iTypeValue, int iIndexValue, string strTextValue, bool bSubColorValue)
            {
                iStyleType = iTypeValue;
                iParentIndex = iIndexValue;
                strText = strTextValue;
                bSubColor = bSubColorValue;
            }
        }
        #endregion

        #region 共通画面

        /// <summary>設定メイン画面</summary>
        public static FormSetupMain s_clsFormSetupMain = null;

        /// <summary>初期画面</summary>
        public static FormInit s_clsFormInit = null;

        /// <summary>入力方法設定画面</summary>
        public static FormInput s_clsFormInput = null;

        /// <summary>ｽｷｬﾝ方法設定画面</summary>
        public static FormScan s_clsFormScan = null;

        /// <summary>ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞ機能設定画面</summary>
        public static FormScrKbd s_clsFormScrKbd = null;

        /// <summary>ｷｰﾎﾞｰﾄﾞ配置設定画面</summary>
        public static FormKbdPos s_clsFormKbdPos = null;

        /// <summary>ｷｰﾎﾞｰﾄﾞ配色設定画面</summary>
        public static FormKbdColor s_clsFormKbdColor = null;

        /// <summary>特定ｱﾌﾟﾘ設定画面</summary>
        public static FormApp s_clsFormApp = null;

        /// <summary>語句補完機能設定画面</summary>
        public static FormAssistWordMain s_clsFormAssistWord = null;

        /// <summary>ｲﾝｼﾞｹｰﾀ表示設定画面</summary>
        public static FormIndicator s_clsFormIndicator = null;

        /// <summary>この機能の音声設定</summary>
        public static FormVoice s_clsFormVoice = null;

        /// <summary>ﾌｫｰｶｽ強調機能設定画面</summary>
        public static FormFocus s_clsFormFocus = null;

        /// <summary>ｽｲｯﾁ操作時効果音設定画面</summary>
        public static FormKbdSwVoice s_clsFormKbdSwVoice = null;

        /// <summary>読み上げ機能設定画面</summary>
        public static FormRead s_clsFormRead = null;

        /// <summary>ﾏｳｽﾎﾟｲﾝﾀ設定画面</summary>
        public static FormMousePointer s_clsFormMousePointer = null;

        #endregion
        #region ﾒｲﾝ処理

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool bMutex = false;

            try
            {
                // The name makes the mutex visible to other processes. Passing false means it is
                // not owned on creation, so ownership comes only from the WaitOne below.
                s_mutexObject = new Mutex(false, "OpeSetMgr.exe");

                // 多重起動防止
                if (s_mutexObject.WaitOne(0, false)){
                    // This records that this process owns the mutex, so the finally block releases
                    // it only in that case. WaitOne(0) returns at once, so a second instance skips
                    // the whole block and exits with no message.
                    bMutex = true;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Startup continues only on the three accepted OS types. On any other OS, it
                    // continues only if the Windows8 entry in OpeNavi.ini, found beside the
                    // executable, holds that exact number.
                    s_osType = ComApi.GetOSType();
                    if (s_osType != _OSType.WIN8_X86 &&
                        s_osType != _OSType.WIN8_X64 &&
                        s_osType != _OSType.WIN7_X86 &&
                        ComApi.GetPrivateProfileIntWrapper("Settings", "Windows8", 0, Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\OpeNavi.ini") != 0xee62c)
                    {
                        MessageBox.Show("対象外のOSです。起動を中止します。", TITLE, MessageBoxButtons.OK);
                        // Returning here still runs the finally block, so the mutex taken above is
                        // released.
                        return;
                    }

                    // If the per-user preparation in ComApi reports failure, the editor stops
                    // before any settings are read.
                    if (!ComApi.CurrentUserSetup())
                    {
                        MessageBox.Show("初期設定に失敗しました。起動を中止します。", TITLE, MessageBoxButtons.OK);
                        return;
                    }

                    uint now = 0, ver = 0;
                    // The values written into now and ver are not used here. Only the boolean
                    // result decides whether startup continues, and on false the editor returns
                    // silently.
                    if (!ComApi.CheckTryExec(ref now, ref ver)) return;

                    // The file last used as the normal settings file is read first from the
                    // per-user registry key.
                    s_strSetFile = ComApi.GetRegistryString
                    (Registry.CurrentUser, @"SoftWare\fentato\OpeNavi\TT", "NormalSetFile");
                    // 存在しなかったら履歴から補う
                    if (!File.Exists(s_strSetFile))
                    {
                        // History1 up to History MAX_NUM_HISTORY are tried in order, and the first
                        // one that exists wins. If none exists, s_strSetFile keeps the last
                        // history value read, and the steps below decide what to do with it.
                        for (int i = 1; i <= ComDefine.MAX_NUM_HISTORY; i++)
                        {
                            s_strSetFile = ComApi.GetRegistryString
                            (Registry.CurrentUser, @"SoftWare\fentato\OpeNavi\TT", "History" + i);
                            if (File.Exists(s_strSetFile)) break;
                        }
                    }

                    // Element 0 is the program path, so args[1] is the first real argument, such
                    // as a file opened from Explorer.
                    string[] args = Environment.GetCommandLineArgs();
                    if (args.Length >= 2){
                        // The case-insensitive compare accepts names like "A.OPE". The argument
                        // replaces the registry choice without any existence check.
                        if (string.Compare(Path.GetExtension(args[1]), ".ope", true) == 0) 
                            s_strSetFile = args[1];
                    }
                    
                    // For example, "C:\x\work.ope" gives "work". A null or empty path gives no
                    // name, and the editor then starts untitled with no file.
                    s_strSetName = Path.GetFileNameWithoutExtension(s_strSetFile);
                    if (string.IsNullOrEmpty(s_strSetName))
                    {
                        s_strSetFile = string.Empty;
                        s_strSetName = "無題";
                    }
                    // 設定情報初期化
                    ComApi.AllocSetupInfo( ref s_siBack);
                    // Two separate SetupInfo buffers are allocated and both loaded from the same
                    // path. s_siEdit is the one the forms change, and s_siBack holds the backup.
                    ComApi.AllocSetupInfo( ref s_siEdit);
                    ComApi.InitSetupInfo(  ref s_siBack, s_strSetFile);
                    ComApi.InitSetupInfo(  ref s_siEdit, s_strSetFile);
                    // This prepares the structure that UpdateWndMenuInfo later marshals and sends.
                    ComApi.AllocWndMenuInfo(ref s_stWndMenuInfo);

                    // 認識終了後の設定
                    uint uiIME = ComApi.GetRegistryDWord(
                        Registry.CurrentUser, @"SoftWare\fentato\OpeNavi\TT", "AutoIme");
                    // Any nonzero DWORD, not just 1, turns the automatic IME setting on.
                    s_bAutoIme = (uiIME != 0);

                    s_clsFormSetupMain = new FormSetupMain();
                    // The form is kept in a static field so other code can reach it. Run blocks
                    // until it closes, and the finally block then releases the mutex.
                    Application.Run(s_clsFormSetupMain);
                }
            }
            catch (Exception ex)
            {
                // Unhandled startup errors are only written to the event log, so the user sees no
                // message and the process ends.
                OpeLib.ComApi.OutputEventLog(ex);
            }
            finally
            {
                if (s_mutexObject != null)
                {
                    if (bMutex == true)
                    {
                        // ReleaseMutex may only be called by the owner, which is why bMutex guards
                        // it. Close is called in either case to free the handle.
                        s_mutexObject.ReleaseMutex();
                    }
                    s_mutexObject.Close();
                }
            }
        }
        #endregion
        
        #region IME選択処理
		/// <summary>
		/// IMEの既定モードを取得
		/// </summary>
		/// <returns>IMEモード</returns>
		public static ImeMode GetImeMode()
		{
			// The value reflects the AutoIme registry setting read once at startup, unless other
			// code changes s_bAutoIme later.
			if ( s_bAutoIme == true )
			{
				// With the automatic setting on, controls given this mode open with the IME
				// switched on.
				return ImeMode.On;
			}
			else
			{
				// Otherwise the controls leave the IME state as they find it.
				return ImeMode.NoControl;
			}
		}
		#endregion

        #region オペレートナビに通知情報
        /// <summary>
        /// オペレートナビに通知
        /// </summary>
        public static void UpdateWndMenuInfo()
        {
            try
            {
                // The structure is copied into unmanaged memory, because WM_COPYDATA has to pass a
                // raw pointer and byte count.
                IntPtr hInfo = Marshal.AllocHGlobal(
                    Marshal.SizeOf(s_stWndMenuInfo));
                Marshal.StructureToPtr(s_stWndMenuInfo, hInfo, true);

                CS_COPYDATASTRUCT cds = new CS_COPYDATASTRUCT();
                cds.cbData = (uint)Marshal.SizeOf(s_stWndMenuInfo);
                // dwData carries the message code, so a receiver can tell this payload apart from
                // other WM_COPYDATA traffic.
                cds.dwData = (IntPtr)ComMsg.MSG_SET_CHG_WNDMENUINFO;
                cds.lpData = hInfo;

                IntPtr hCDS = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                // The COPYDATASTRUCT itself also goes into unmanaged memory, because its address
                // is passed as the message's lParam.
                Marshal.StructureToPtr(cds, hCDS, true);

                // Only slots 1 to 7 are sent to, so slot 0 never gets a notice. Slots whose window
                // handle is zero are skipped.
                for (int i = 1; i < 8; i++)
                {
                    if (s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd != IntPtr.Zero)
                    {
                        // SendMessage waits until the target window has handled the message, so
                        // the buffers stay valid for the whole time the receiver reads them.
                        ComWin32.SendMessage(
                            s_stWndMenuInfo.stsWndMenuItemInfo[i].hWnd,
                            (uint)ComMsg.WM_COPYDATA, IntPtr.Zero, hCDS);
                    }
                }
                // The buffers are freed only after every send has returned, because WM_COPYDATA
                // data is valid only during the call.
                Marshal.FreeHGlobal(hCDS);
                Marshal.FreeHGlobal(hInfo);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers cannot tell whether the notice
                // was sent.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion
    }
}
