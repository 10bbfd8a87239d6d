/*
 * Declares shared data types for the keyboard: two sequential-layout structs holding marshalled
 * system and focus state, a key-code list entry, and enums for key-code modes, button and scan
 * states, scan modes, DPI awareness, short message ids, how the program was started, action kinds
 * and numeric-keypad modes. Field order and field sizes of the two structs fix their native
 * layout.
 */
using OpeLib;
using System.Runtime.InteropServices;

namespace OSK
{
    /// <summary>
    /// Fields are laid out in declaration order with 4-byte packing and Unicode strings, so
    /// reordering, inserting or resizing a field changes the marshalled layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    public struct TSys
    {
		/// <summary>
		/// ByValTStr with SizeConst 128 reserves 128 UTF-16 characters inline, including the
		/// terminator, so at most 127 characters come through; the same holds for the next two
		/// strings.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string IMEReadStr;                    //  (02) 変換前文字列 [READONLY]
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string IMEConvStr;                    //  (03) 変換後文字列 [READONLY]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string AdvInsStr;                    // 高度な挿入文字列
		public int UseTenkey;
		/// <summary>
		/// A bool field is marshalled by default as a 4-byte Win32 BOOL, so each bool here takes 4
		/// bytes.
		/// </summary>
		public bool UACRunning;
		public bool Roman;
		public bool IMEOpen;
		public int TimeSlice; // Windowsに制御を渡さない時間。1m秒まで分解能を上げる。超過分はファンクションキー押下時等で対応する。
		public int DesktopMark;
		public bool OpeKbdHidden; // openaviからOpeKBを隠す指示を受ける
		public int OpeKbdLeft;
		public int OpeKbdTop;
		public int OpeKbdRight;
		public int OpeKbdBottom;
		public CP_FocusInfo g_FI;
    }
    /// <summary>
    /// The Ansi character set has no effect because the struct has no strings; each bool and each
    /// int is marshalled as 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)] // 4W
    public struct CP_FocusInfo
    {
        public bool bUseFocus;
        public bool bMenuHighlight;
        public bool bMenuVoice;
        public bool bWndHighlight;
        public bool bWndVoice;
        public bool bLinkHighlight;
        public bool bLinkVoice;
        public int iColor;
        public int iVolume;
    }

    /// <summary>
    /// Values run from 0 to 9 in declaration order; KEYCODELIST.iMode stores one of them.
    /// </summary>
    public enum _KeyCodeMode
    {
        KEYCODE_NORMAL = 0,		// 通常のキーコード（打鍵）
        KEYCODE_SHIFT,			// シフトキーORキー（打鍵または、ShiftModeがtrue）
        KEYCODE_KANA,			// カナキーORキー（打鍵または、KanaModeがtrue）
        KEYCODE_SKANA,			// シフトキー＋カナキーORキー（打鍵または、ShiftModeおよびKanaModeが共にtrue）
        KEYCODE_CAPS,			// CapsLockキー
        KEYCODE_NOCAPS,			// CapsLockを外す
        KEYCODE_SPECIAL,		// 特殊キー（操作対象切替キー・入力モード切替キーなど）
        KEYCODE_TENKEY,			// テンキー（ただしViewMode == TENKEYでなければ発生しない）
        KEYCODE_TWOMODE,        // 二重テンキー
        KEYCODE_NONE 	        // 未割当（何もしない）
    }
    /// <summary>
    /// キーコードリストの1項目（TCns.KeyCodeList）
    /// </summary>
    public struct KEYCODELIST
    {
        public string strKeyName;       // キー名（K("…")の中の文字列）
        public _KeyCodeMode iMode;      // キーコードのモード
        public int iKeyCode;            // キーコード
        public int iKeyCode2;           // 二重モードの2つ目のキーコード
        public int iKbdType;            // 0:共通 1:PC-98表記 2:Windows表記

        /// <summary>
        /// Copies the five values as given; code2 only has meaning for two-mode entries.
        /// </summary>
        public KEYCODELIST(string name, _KeyCodeMode mode, int code, int code2, int kbd_type)
        {
            strKeyName = name;
            iMode = mode;
            iKeyCode = code;
            iKeyCode2 = code2;
            iKbdType = kbd_type;
        }
    }
    public enum EBtnSts
    {
        eNormalBtn = 0,
        eScanBtn
    }
    /// <summary>
    /// TKey.Paint switches to scan colouring while the state is eScanMove.
    /// </summary>
    public enum EScanSts
    {
        eScanStop = 0
        , eScanMove
    }
    public enum EScanMode
    {
        eNoScan = 0,    // スキャンしていない
        eOSKScan,       // OSKスキャン
        eGamenScan,     // 画面スキャン
    }
    /// <summary>
    /// Values 0 to 2 match the numeric values Windows uses for process DPI awareness; Unknown at -1
    /// is an extra value.
    /// </summary>
    public enum ProcessDpiAwareness
    {
        DPI_Unaware = 0,
        System_DPI_Aware = 1,
        Per_Monitor_DPI_Aware = 2,
        Unknown = -1 // 不定値をUnknown:-1とする
    }
    /// <summary>
    /// Implicit numbering makes eOPNV_FIN 16 and eVolumeMove 39, so the explicit 40 equals the next
    /// implicit value; adding a member before it would give two members the value 40.
    /// </summary>
    public enum EShortMsg
    {
        //---------
        // 1.4ﾄﾞﾗｲﾊﾞへ
        eMoveFocusFrame = 0,	//イベントの種類 Params[0]: iMode Params[1]: ptStart.x Params[2]: ptStart.y Params[3]: ptEnd.x   Params[4]: ptEnd.y
        eHideFocusFrame,	//イベントの種類 Params[0]: iMode Params[1]: ptStart.x Params[2]: ptStart.y Params[3]: ptEnd.x   Params[4]: ptEnd.y
        eStartReadIE,
        eSpeechFinish,
        eReadEnd,			// (04) 
        eReadPause,			// (05) 
        eReadResume,		// (06) 
        eReadPrevLine,		// (07) 
        eReadCurrentLine,	// (08) 
        eReadNextLine,		// (09) 
        eReadPrevBlock,		// (10) 
        eReadCurrentBlock,	// (11) 
        eReadNextBlock,		// (12) 
        eBlockUp,			// (13) 
        eBlockDown,			// (14) 
        eReadOpeOption,		// (15) 
        //---------
        eOPNV_FIN,			// (16)
        eSwitchDown,		// (17)
        eSwitchUp,			// (18) 
        eTenkeyDown,		// (19)
        eTenkeyUp,			// (20)
        eCandList,			// (21)
        eAccTree,			// (22)
        eAccTreeEnd,			
        eHookKeyUp,
        eIMEOnOff,
        eIMEReadStr,
        eIMEConvStr,
        eAdvIns,
        eInsertStr,
        eChgKbdScan,
        eChgScrScan,
        eChgKbdOpe,
        eChgMouseEmu,
        eSoundValid,
        eSoundInvalid,
        eScanSpan,
        ePointerSpeed,
        eVolumeSwitch,
        eVolumeMove,
        eActionOpnvOpeEvent = 40,
    }

    /// <summary>
    /// Numbering starts at 1, so default(EInvoker), which is 0, is not a named member.
    /// </summary>
    public enum EInvoker
    {
	    ByOpenavi = 1,		// openaviに置いて来たmain_window経由で起動された
	    ByOpenaviTT,		// openaviに置いて来たmain_window経由で起動された
	    ByOpeKB,			// 自分でファイルを辿って起動された
	    ByUAC,				// OpeKB側の管理者権限ユーザでOpeKBが起動されている状態で、openaviから起動された
	    ByInvalid,			// 不定
    }

    /// <summary>
    /// eDoWhile is the wrapper TKey builds for keys with continuous input.
    /// </summary>
    public enum EAct
    {
        eOpeAct = 0,	// 通常OpenAviへの通知
		eScrAct,	// 画面スキャン方式
        eNoAct,
	    eGetAct,	//Glb.s_siEdit.stFuncKeyActInfo
		eSwitchApp,	//タスク切り替え
		eSetMouseDirection,	//マウス方向
		eMoveMouse,	//マウス移動
		eMouseButton, //マウスボタン
		eSendKey,	// キー送信
		eSetKbd,    //キーボード切替
        eDoUntil,   // trueになるまでターゲットにキーを押し続けるアクション
        eDoWhile,   // trueの間だけターゲットにキーを押し続けるアクション
        eWaitSwitch, // 待ち型(upでアクションが実行されるタイミングまで溜める) 押したとき待ち時間を過ぎるとfalse
        eBlock,		// かたまり型(キーのdownでは何もせずupでアクションが実行される)
   		eAddPoint, //ポイントの保存
		eSelectPoint, //ポイントの選択
		eDeletePoint, //ポイントの削除
		eJump,		//指定ポイントにジャンプ
		eSleep,		//スリープ
		eExit,      // 自身を終了するアクション
		eScreenScan,    //画面スキャン
	}

    public enum ETenkeyMode
    {
        eOSKTenkey,
        eMouseTenkey,
    }

}
