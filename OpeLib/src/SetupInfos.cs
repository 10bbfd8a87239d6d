using System;
using System.Runtime.InteropServices;

namespace OpeLib
{
	/// <summary>
	/// スイッチ入力設定（[Input]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct InputInfo
	{
		/// <summary>
		/// Each bool in these sequential structs marshals by default as a 4-byte Win32 BOOL, so
		/// changing a field's type or order moves every later field in the native layout.
		/// </summary>
		public bool bUseSw;                                     // スイッチを使用するか？
		public int iSwExecType;                                 // スイッチの実行種別
		public int iSwFuncFixTime;                              // 機能確定時間
		public int iSwInputFixTime;                             // 入力確定時間
		public int iSwFuncValidTime;                            // 機能有効時間
		public bool bUseTenkey;                                 // テンキーを使用するか？
		public int iKeyInputFixTime;                            // キー入力確定時間
		public bool bUseMouse;                                  // マウスを使用するか？
	}

	/// <summary>
	/// スイッチ機能設定（スイッチ5 × 動作2 × 機能5）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct SetSwInfo
	{
		/// <summary>
		/// SizeConst fixes the marshalled array length, so the array must hold exactly MAX_CNT_SW
		/// elements when marshalled. Indexing runs [switch][action][function] through the nested
		/// structs below.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_SW)]
		public SwInfo[] stsSwInfo;                              // スイッチ毎の設定 0～4
	}

	/// <summary>
	/// Settings for one switch, one entry per action.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct SwInfo
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_SW_ACTION)]
		public SwActionInfo[] stsActionInfo;                    // 動作毎の設定 0～1
	}

	/// <summary>
	/// Settings for one action of one switch, one entry per function.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct SwActionInfo
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_SW_FUNC)]
		public SwFuncInfo[] stsFuncInfo;                        // 機能毎の設定 0～4
	}

	/// <summary>
	/// スクリーンキーボード設定（[ScrKbd]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct ScrKbdInfo
	{
		public bool bUseScrKbd;                                 // スクリーンキーボードを使用するか？
		/// <summary>
		/// The array always has MAX_CNT_ENTRY_KBD slots, so its length cannot say how many
		/// keyboards are registered; this count carries that.
		/// </summary>
		public int iEntryKbdNum;                                // 登録キーボード数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_ENTRY_KBD)]
		public EntryKbdInfo[] stsEntryKbdInfo;                  // 登録キーボード 0～63
		public bool bAutoHideKbd;                               // キーボードを自動で隠すか？
		public int iWaitTime;                                   // 待ち時間
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct EntryKbdInfo
	{
		/// <summary>
		/// With ByValTStr and Unicode, SizeConst counts characters including the terminating null,
		/// so at most SizeConst - 1 characters survive and longer names are cut off.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_FILE_NAME)]
		public string strName;                                  // キーボード名
		public bool bView;                                      // 表示するか？
		public bool bStart;                                     // 起動時に表示するか？
	}

	/// <summary>
	/// キーボード表示位置設定（[KbdPos]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct KbdPosInfo
	{
		/// <summary>
		/// The two arrays are parallel: bsUse[i] says whether stsViewPosInfo[i] is used.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_KBD_POS)]
		public bool[] bsUse;                                    // 基準位置を使用するか？ 0～3
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_KBD_POS)]
		public PosInfo[] stsViewPosInfo;                        // 基準位置 0～3
	}

	/// <summary>
	/// アプリケーション設定（[App]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct AppInfo
	{
		/// <summary>
		/// As with the keyboards, the fixed array length says nothing; this count tells how many
		/// entries are in use.
		/// </summary>
		public int iEntryNum;                                   // 登録アプリ数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_ENTRY_APP)]
		public EntryAppNameInfo[] stsEntryAppNameInfo;          // 登録アプリ 0～63
		public bool bAutoIme;                                   // IMEを自動で切り替えるか？
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct EntryAppNameInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_FILE_NAME)]
		public string strName;                                  // アプリ名
	}

	/// <summary>
	/// 補助機能設定（[AssistWord]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct AssistWordInfo
	{
		public bool bUseAssistWord;                             // 補助語を使用するか？
		public bool bAutoIme;                                   // IMEを自動で切り替えるか？
	}

	/// <summary>
	/// インジケータ設定（[Indicator]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct IndicatorInfo
	{
		public bool bUseIndicator;                              // インジケータを使用するか？
		/// <summary>
		/// PosInfo and FontInfo are embedded inline, so a change to their layout shifts iViewTime
		/// as well.
		/// </summary>
		public PosInfo stViewPosInfo;                           // 表示位置
		public FontInfo stFontInfo;                             // フォント情報
		public int iViewTime;                                   // 表示時間
	}

	/// <summary>
	/// 音声設定（[Voice]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct VoiceInfo
	{
		public bool bUseVoice;                                  // 音声を使用するか？
		public int iVoiceType;                                  // 声の種類
		public int iSpeed;                                      // 速さ
		public int iTune;                                       // 高さ
		public int iVolume;                                     // 音量
		public int iAccent;                                     // アクセント
		public bool bInterval;                                  // 間を取るか？
		public bool bDigit;                                     // 数字を読むか？
		public bool bSign;                                      // 記号を読むか？
	}

	/// <summary>
	/// 音声管理へ WM_COPYDATA で渡す読み上げ要求
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct VoiceReadInfo
	{
		public int iProgramId;                                  // 要求元プログラム
		/// <summary>
		/// IntPtr is 4 or 8 bytes depending on process bitness, so sender and receiver of this
		/// WM_COPYDATA block must agree on it for the later fields to line up.
		/// </summary>
		public IntPtr hWnd;                                     // 要求元ウィンドウ
		public int iSeqential;                                  // 音読番号
		public int iPriority;                                   // 優先度
		/// <summary>
		/// The whole VoiceInfo is embedded by value, so each request carries its own voice
		/// settings.
		/// </summary>
		public VoiceInfo stVoiceInfo;                           // 音声設定
		/// <summary>
		/// Kept apart from strRead, whose marshalled length is capped at MAX_LEN_VOICE_READ - 1
		/// characters.
		/// </summary>
		public int iReadLength;                                 // 読み上げ文字数
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_VOICE_READ)]
		public string strRead;                                  // 読み上げ文字列
	}

	/// <summary>
	/// フォーカス設定（[Focus]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct FocusInfo
	{
		public bool bUseFocus;                                  // フォーカス機能を使用するか？
		public bool bMenuHighlight;                             // メニューを強調するか？
		public bool bMenuVoice;                                 // メニューを読み上げるか？
		public bool bWndHighlight;                              // ウィンドウを強調するか？
		public bool bWndVoice;                                  // ウィンドウを読み上げるか？
		public bool bLinkHighlight;                             // リンクを強調するか？
		public bool bLinkVoice;                                 // リンクを読み上げるか？
		public int iColor;                                      // 強調色
		public int iVolume;                                     // 音量
	}

	/// <summary>
	/// 効果音設定（[SoundEffect]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct SoundEffectInfo
	{
		public bool bKbd;                                       // キーボードの効果音を使用するか？
		public int iMoveGrpScanType;                            // [移動時]グループスキャン
		public int iMoveKeyScanType;                            // [移動時]キースキャン
		public int iMoveReadAfterMoveType;                      // [移動時]読み上げ完了後移動
		public int iMoveVolume;                                 // [移動時]音量
		public int iSelectGrpScanType;                          // [選択時]グループスキャン
		public int iSelectKeyScanType;                          // [選択時]キースキャン
		public int iSelectReadAfterMoveType;                    // [選択時]読み上げ完了後移動
		public int iSelectVolume;                               // [選択時]音量
		public bool bSw;                                        // スイッチの効果音を使用するか？
		public int iSwVolume;                                   // スイッチの音量
	}

	/// <summary>
	/// 読み上げ設定（[Read]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct ReadInfo
	{
		public int iReadType;                                   // 読み上げ表示種別
		public FontInfo stFontInfo;                             // フォント情報
		public int iViewPosType;                                // 表示位置種別
	}

	/// <summary>
	/// ポインタ設定（[Pointer]）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct PointerInfo
	{
		public int iSpeedLo;                                    // 速度（低速）
		public int iSpeedHigh;                                  // 速度（高速）
		public int iSpeedChangeTime;                            // 速度切替時間
		public int iAutoStopTime;                               // 自動停止時間
		public bool bFollowKbdScan;                             // キーボードスキャンに従うか？
		public int iDirectionChangeTime;                        // 方向切替時間
		public int iDirectionChangeNum;                         // 方向切替回数
		public bool bHighlight;                                 // ポインタを強調するか？
		public int iHighlightColor;                             // 強調色
		public int iScrEdgeType;                                // 画面端の動作
	}

	/// <summary>
	/// 音声エンジンのユーザー辞書の単語
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct SapiWordInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_WORD)]
		public string strWord;                                  // 単語
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_WORD)]
		public string strRead;                                  // 読み
		public int iPartOfSpeech;                               // 品詞
	}

	/// <summary>
	/// ウィンドウメニュー情報（プログラム間で WM_COPYDATA で渡す）
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct WndMenuInfo
	{
		/// <summary>
		/// The array length comes from the enum's MAX_VALUE, so entries are indexed by
		/// _WndMenuItemType. Inserting a member before MAX_VALUE changes the struct size both sides
		/// must share.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)_WndMenuItemType.MAX_VALUE)]
		public WndMenuItemInfo[] stsWndMenuItemInfo;            // 項目 0～7（_WndMenuItemType）
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct WndMenuItemInfo
	{
		public IntPtr hWnd;                                     // ウィンドウハンドル
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_TITLE)]
		public string strTitle;                                 // タイトル
	}
}
