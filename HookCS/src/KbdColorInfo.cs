using System.Runtime.InteropServices;

namespace HookCS
{
	// キーボード色情報構造体
	[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
	public struct KbdColorInfo
	{
		/// <summary>
		/// Font and per-state colours; the colours are COLORREF values in BGR byte order.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=TComDefine.MAX_LEN_FONT_NAME)]
	public string strFontName;				// フォント名
		public int iFontSize;					// ﾌｫﾝﾄｻｲｽﾞ
		public bool bBold;						// 太字
		public int iNormalText;					// 通常時文字色
		public int iNormalBack;					// 通常時背景色
		public int iExecText;					// 実行時文字色
		public int iExecBack;					// 実行時背景色
		public int iInvalidText;				// 無効時文字色
		public int iInvalidBack;				// 無効時背景色
		public int iLock1Text;					// ロック1文字色
		public int iLock1Back;					// ロック1背景色
		public int iLock2Text;					// ロック2文字色
		public int iLock2Back;					// ロック2背景色
		public int iGrpText;					// グループ文字色
		public int iGrpBack;					// グループ背景色
		public int iScanText;					// 走査キー文字色
		public int iScanBack;					// 走査キー背景色
		public int iContinueMark;				// 読上げ含みマーク
		public int iKbdFrame;					// キーボードフレーム色
		public bool bNormalTextShare;			// 通常時文字色共通指定
	}
}
