namespace OpeTrans
{
	/// <summary>
	/// 旧バージョン設定値の定数(移行用)
	/// 値は OpeExport の同じ変換処理が数値で書く値に合わせる
	/// </summary>
	internal static class ComConst
	{
		public const int MAX_PATH = 260;							// パス最大長
		public const int FX_MAX_SOUND_VOLUME = 7;					// 効果音最大音量
	}

	/// <summary>
	/// 旧スキャン音声種別(ScanVoice)
	/// </summary>
	internal enum _PlsScan
	{
		BOTH = 0,													// グループ・項目
		ITEM = 1,													// 項目のみ
		GROUP = 2,													// グループのみ
	}

	/// <summary>
	/// 旧スキャン効果音選択
	/// </summary>
	internal enum _EffectScanSel
	{
		EFFECT_SCAN_NONE = 0,										// なし
		EFFECT_SCAN_1 = 2,											// 効果音1
		EFFECT_SCAN_GROUP = 3,										// グループ効果音
	}

	/// <summary>
	/// 旧移動後読み上げ種別
	/// </summary>
	internal enum _MoveAfterReadType
	{
		MOVEAFTER_READ_NAME = 3,									// 名前を読み上げ
	}

	/// <summary>
	/// 旧選択移動後読み上げ種別
	/// </summary>
	internal enum _SelectMoveAfterReadType
	{
		SELECT_MOVEAFTER_READ_NAME = 1,								// 名前を読み上げ
	}

	/// <summary>
	/// 旧読み上げ方式
	/// </summary>
	internal enum _TtsType
	{
		SOFTALK = 2,												// 音声合成
	}

	/// <summary>
	/// 旧キートップ種別
	/// </summary>
	internal enum KeyTopType
	{
		enNormal = 0,												// 通常
		enCaption = 1,												// キャプション
		enTransparent = 2,											// 透過
		enCaptionFront = 3,											// キャプション前面
	}

	/// <summary>
	/// 旧キートップ朗読種別
	/// </summary>
	internal enum KeyReadType
	{
		enArbitrarily = 1,											// 任意
	}

	/// <summary>
	/// 旧ジャンプ位置基準
	/// </summary>
	internal enum BasePos
	{
		enWindow = 0,												// ウィンドウ
		enPage = 2,													// ページ
		enDialog = 5,												// ダイアログ
		enFixed = 7,												// 固定
	}

	/// <summary>
	/// キーボード既定色
	/// </summary>
	internal enum ColorPalette
	{
		RED = OpeLib.ComDefine.DEF_COLOR_KEY_EXEC_BACK,				// 赤
		LAYARED = OpeLib.ComDefine.DEF_COLOR_KEY_EXEC_TEXT,			// 実行中・無効キー
		DARKBLUE = OpeLib.ComDefine.DEF_COLOR_KEY_BACK,				// 紺
		GREEN = OpeLib.ComDefine.DEF_COLOR_KEY_LOCK1_BACK,			// 緑
		SCANMODEKEY = OpeLib.ComDefine.DEF_COLOR_KEY_SCAN_BACK,		// 走査モード中キー
		DARKGRAY = OpeLib.ComDefine.DEF_COLOR_KBD_FRAME,			// 灰
		LIGHTGREEN = OpeLib.ComDefine.DEF_COLOR_KEY_GRP_BACK,		// 薄緑
		PURPLE = OpeLib.ComDefine.DEF_COLOR_KEY_CONTINUE_MARK,		// 紫
		YELLOW = OpeLib.ComDefine.DEF_COLOR_KEY_LOCK2_BACK,			// 黄
		WHITE = OpeLib.ComDefine.DEF_COLOR_KEY_TEXT,				// 白
	}
}
