/*
 * Win32 MONITORINFO layout; cbSize must hold the struct size before use.
 */
using System.Runtime.InteropServices;

namespace HookCS
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct MONITORINFO
	{
		public uint cbSize;
		public RECT rcMonitor;
		public RECT rcWork;
		public uint dwFlags;
	}
}
