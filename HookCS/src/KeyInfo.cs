using System;
using System.Runtime.InteropServices;

namespace HookCS
{
	/// <summary>
	/// Settings for one key cell. The strings are fixed-length buffers once marshalled, so longer
	/// text gets truncated.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	[Serializable()]
	public struct KeyInfo
	{
		public int iKeyTopType;			// ｷｰﾄｯﾌﾟﾀｲﾌﾟ 表示文字/BMP
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=TComDefine.MAX_LEN_KEY_VIEW)]
		public string strViewText;			// 表示文字
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=TComDefine.MAX_LEN_FILE_PATH)]
		public string strImgFilePath;		// 画像ﾌｧｲﾙのﾊﾟｽ
		public bool bEdging;			// 縁取線
		public int iReadType;			// 読み上げﾀｲﾌﾟ 表示文字/特別文字/WAV
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=TComDefine.MAX_LEN_KEY_READ)]
		public string strReadText;			// 読み上げ文字
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=TComDefine.MAX_LEN_FILE_PATH)]
		public string strWavFilePath;		// WAVﾌｧｲﾙのﾊﾟｽ
		public bool bContinue;			// 続行読み上げ
		public bool bFont;				// ﾌｫﾝﾄ情報
		public FontInfo stFontInfo;			// ﾌｫﾝﾄ情報
		public int iEventType;			// 動作指定ﾀｲﾌﾟ
		public int iEventId;			// 動作指定ID
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=TComDefine.MAX_LEN_MIX)]
		public string strEvent;				// 動作指定文字列
		/// <summary>
		/// A combined key spans 2 cells; the other cells point back to it through the parent
		/// position, which is -1 when not combined.
		/// </summary>
		public int iCombineType;		// キー連結タイプ 非連結/上/下/左/右
		public int iCombineNumY;		// キー連結数Y 非連結(1)/上下(2)
		public int iCombineNumX;		// キー連結数X 非連結(1)/左右(2)
		public int iParentPosY;			// 親キーの座標Y 非連結(-1)
		public int iParentPosX;			// 親キーの座標X 非連結(-1)	
	}
}
