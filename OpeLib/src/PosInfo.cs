/*
 * A position as a base-type code, then Y before X; this field order fixes the marshalled layout.
 */
using System.Runtime.InteropServices;

namespace OpeLib
{
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct PosInfo
	{
		public int iBasePosType;		// すべてﾃﾞｽｸﾄｯﾌﾟ原点
		public int iY;
		public int iX;
	}
}
