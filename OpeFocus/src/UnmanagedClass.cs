using System;
using System.Runtime.InteropServices;

namespace OpeFocus
{
    /// <summary>
    /// アンマネージ関数（強調枠の位置・形状）
    /// </summary>
    public static class UnmanagedClass
    {
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        [DllImport("gdi32.dll")]
        public static extern int CombineRgn(IntPtr hrgnDest, IntPtr hrgnSrc1, IntPtr hrgnSrc2, int fnCombineMode);

        /// <summary>
        /// SetWindowRgn takes ownership of a region when it succeeds. Regions made with
        /// CreateRectRgn or CombineRgn that are not handed over are freed with DeleteObject.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
