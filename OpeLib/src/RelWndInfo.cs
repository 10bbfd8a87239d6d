/*
 * Holds one fixed-length Unicode name buffer; SetKbdInfo embeds a fixed array of these as
 * stsRelWndInfo.
 */
using System.Runtime.InteropServices;

namespace OpeLib
{
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct RelWndInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=ComDefine.MAX_LEN_KEY_VIEW)]
		public string strName;				// ｷｰﾄｯﾌﾟﾀｲﾄﾙ
	}
}
