/*
 * Font settings marshalled as a fixed sequential Unicode block; being Serializable lets KeyInfo,
 * which embeds it, be serialized too.
 */
using System;
using System.Runtime.InteropServices;

namespace OpeLib
{
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	[Serializable()]
	public struct FontInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=ComDefine.MAX_LEN_FONT_NAME)]
	public string strName;				// ﾌｫﾝﾄﾌｧﾐﾘｰ名
		public int iSize;					// ﾌｫﾝﾄｻｲｽﾞ
		public bool bBold;					// 太字の有無
		public int iText;					// 文字色
		public int iBack;					// 背景色
	}
}
