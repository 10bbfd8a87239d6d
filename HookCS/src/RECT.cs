/*
 * Win32 RECT layout; field order left, top, right, bottom must stay.
 */
using System.Runtime.InteropServices;

namespace HookCS
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
