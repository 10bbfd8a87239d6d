/*
 * Declares native graphics, window, memory, file and C runtime functions as static imports, and
 * adds helpers for an on-screen keyboard drawn from a keyboard table and a setup table. The layout
 * helpers compute each button's rectangle from the grid's size and gap arrays, then place a bitmap
 * and caption text inside it, and pick a background color from the button's state bits with
 * keyboard-level and button-level overrides. The free helpers release the global-memory tables and
 * button bitmaps in dependency order. The profile helpers keep loaded section, key and value
 * strings in the shared lpReadData array with readdata_cnt as its count, and replay them through
 * RegistSection and RegistKey. Because that array persists between calls, each load must be paired
 * with the matching free helper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Every import sets SetLastError, so the runtime records the Win32 error code after each call
    /// for Marshal.GetLastWin32Error. Win32 API imports use StdCall, while the C runtime imports
    /// below (_wsplitpath, free, fgetws, fflush, fclose, _wfopen, _wcsdup) use Cdecl. A mismatched
    /// convention would unbalance the stack on return.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteObject(void* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StretchBlt(Module1.HDC__* p0, int p1, int p2, int p3, int p4, Module1.HDC__* p5, int p6, int p7, int p8, int p9, uint p10);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int BitBlt(Module1.HDC__* p0, int p1, int p2, int p3, int p4, Module1.HDC__* p5, int p6, int p7, uint p8);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1.HBITMAP__* CreateBitmap(int p0, int p1, uint p2, uint p3, void* p4);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetPixel(Module1.HDC__* p0, int p1, int p2);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SetTextColor(Module1.HDC__* p0, uint p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint SetBkColor(Module1.HDC__* p0, uint p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetObjectW(void* p0, int p1, void* p2);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CopyImage(void* p0, uint p1, int p2, int p3, uint p4);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* LoadImageW(Module1.HINSTANCE__* p0, char* p1, uint p2, int p3, int p4, uint p5);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lstrcmpW(char* p0, char* p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* CharUpperW(char* p0);
    /// <summary>
    /// Cdecl is required here because this is a C runtime function, not a Win32 API export.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _wsplitpath(char* p0, char* p1, char* p2, char* p3, char* p4);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReleaseDC(Module1.HWND__* p0, Module1.HDC__* p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DeleteDC(Module1.HDC__* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1.HWND__* GetDesktopWindow();
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetClientRect(Module1.HWND__* p0, Module1.tagRECT* p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* SelectObject(Module1.HDC__* p0, void* p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1.HBITMAP__* CreateCompatibleBitmap(Module1.HDC__* p0, int p1, int p2);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetDeviceCaps(Module1.HDC__* p0, int p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int MulDiv(int p0, int p1, int p2);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1.HDC__* CreateCompatibleDC(Module1.HDC__* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1.HDC__* GetDC(Module1.HWND__* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int OleLoadPicture(Module1.IStream* p0, int p1, int p2, Module1._GUID* p3, void** p4);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CreateStreamOnHGlobal(void* p0, int p1, Module1.IStream** p2);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CloseHandle(void* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GlobalUnlock(void* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReadFile(void* p0, void* p1, uint p2, uint* p3, Module1._OVERLAPPED* p4);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GlobalLock(void* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GlobalAlloc(uint p0, uint p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetFileSize(void* p0, uint* p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* CreateFileW(char* p0, uint p1, uint p2, Module1._SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PathIsRelativeW(char* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1.HDC__* CreateDCW(char* p0, char* p1, char* p2, Module1._devicemodeW* p3);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GlobalFree(void* p0);
    /// <summary>
    /// GlobalHandle maps a locked global-memory pointer back to its handle. FreeSetupFileTable and
    /// FreeKbdFileTable keep only the pointers, so they use it to unlock and free each table.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GlobalHandle(void* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CopyRect(Module1.tagRECT* p0, Module1.tagRECT* p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DrawTextW(Module1.HDC__* p0, char* p1, int p2, Module1.tagRECT* p3, uint p4);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetBkMode(Module1.HDC__* p0, int p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetTextExtentPoint32W(Module1.HDC__* p0, char* p1, int p2, Module1.tagSIZE* p3);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lstrlenW(char* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1.HFONT__* CreateFontW(int p0, int p1, int p2, int p3, int p4, uint p5, uint p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, char* p13);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InflateRect(Module1.tagRECT* p0, int p1, int p2);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* GetStockObject(int p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Polygon(Module1.HDC__* p0, Module1.tagPOINT* p1, int p2);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int Rectangle(Module1.HDC__* p0, int p1, int p2, int p3, int p4);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IsWindowVisible(Module1.HWND__* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IsWindow(Module1.HWND__* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1.HPEN__* CreatePen(int p0, int p1, uint p2);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1.HBRUSH__* CreateSolidBrush(uint p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetRect(Module1.tagRECT* p0, int p1, int p2, int p3, int p4);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetSystemMetrics(int p0);
    /// <summary>
    /// Memory passed here must come from the same C runtime heap; FreeTString uses it for its
    /// string buffer.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* fgetws(char* p0, int p1, Module1._iobuf* p2);
    /// <summary>
    /// The release helpers call this with size 0 and free type 32768, which releases a whole region
    /// reserved by VirtualAlloc; the region's base pointer is required.
    /// </summary>
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VirtualFree(void* p0, uint p1, uint p2);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* VirtualAlloc(void* p0, uint p1, uint p2, uint p3);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fflush(Module1._iobuf* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fclose(Module1._iobuf* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetLastError();
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Module1._iobuf* _wfopen(char* p0, char* p1);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe char* _wcsdup(char* p0);
    [DllImport("", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// Fits a bitmap inside a button rectangle, keeping the bitmap's aspect ratio, and centers it.
    /// Each branch below ends up scaling by the smaller of the two ratios, button/bitmap width or
    /// height, so the bitmap grows or shrinks until one side touches the button edge. The result
    /// goes to pPasteRect and the function returns 1; if any pointer is null it returns 0 and
    /// leaves pPasteRect unchanged.
    /// </summary>
    internal static unsafe int GetPasteRect(Module1.tagRECT* pPasteRect, Module1.tagRECT* pBtnRect, Module1.tagBITMAP* pBmp)
    {
        // The bitmap width and height must be nonzero. The integer divisions that compute the
        // pasted size would otherwise throw DivideByZeroException.
        if (pPasteRect != null && pBtnRect != null && pBmp != null)
        {
            // The RECT is read as four ints at offsets 0, 4, 8 and 12 (left, top, right, bottom),
            // and the BITMAP width and height are read at offsets 4 and 8.
            int btnLeft = *(int*)pBtnRect;
            int btnWidth = *(int*)((nint)pBtnRect + 8) - btnLeft;
            int btnHeight = *(int*)((nint)pBtnRect + 12) - *(int*)((nint)pBtnRect + 4);
            int bmpWidth = *(int*)((nint)pBmp + 4);
            int bmpHeight = *(int*)((nint)pBmp + 8);
            int diffX = btnWidth - bmpWidth;
            int diffY = btnHeight - bmpHeight;
            // The smaller ratio is the side that limits the scale. For a 100x50 button and a 40x40
            // bitmap, the ratios are 2.5 and 1.25, so this is false and the height is fitted.
            bool widthRatioSmaller = (double)btnWidth / (double)bmpWidth < (double)btnHeight / (double)bmpHeight;
            bool fitHeight;
            // The bitmap is wider than the button here. The height is fitted only when the bitmap
            // is also taller and the height ratio is the smaller one; otherwise the width is
            // fitted to shrink it.
            if (diffX < 0)
            {
                fitHeight = diffY < 0 && !widthRatioSmaller;
            }
            else
            {
                // The width fits here. A bitmap that is too tall always fits by height; a bitmap
                // that is smaller in both directions is scaled up by the smaller ratio.
                fitHeight = diffY < 0 || !widthRatioSmaller;
            }

            int pasteWidth;
            int pasteHeight;
            if (fitHeight)
            {
                pasteHeight = btnHeight;
                // Continuing the 100x50 and 40x40 example, pasteHeight is 50 and pasteWidth is
                // 40*50/40 = 50. The integer division truncates, so the aspect ratio is kept only
                // to the nearest lower pixel.
                pasteWidth = bmpWidth * btnHeight / bmpHeight;
            }
            else
            {
                pasteWidth = btnWidth;
                pasteHeight = bmpHeight * btnWidth / bmpWidth;
            }

            *(int*)pPasteRect = btnWidth / 2 - pasteWidth / 2 + btnLeft;
            *(int*)((nint)pPasteRect + 4) = btnHeight / 2 - pasteHeight / 2 + *(int*)((nint)pBtnRect + 4);
            *(int*)((nint)pPasteRect + 8) = *(int*)pPasteRect + pasteWidth;
            *(int*)((nint)pPasteRect + 12) = *(int*)((nint)pPasteRect + 4) + pasteHeight;
            return 1;
        }

        return 0;
    }
    /// <summary>
    /// Releases the buffer stored in the TString's first pointer field with the C runtime free. The
    /// field itself is not cleared, so the TString must not be freed again or read afterward.
    /// </summary>
    internal static unsafe void FreeTString(Module1.TString* str)
    {
        void* buffer = *(void**)str;
        if (buffer != null)
        {
            Module1.free(buffer);
        }
    }
    /// <summary>
    /// Lays out every button of a keyboard table on a grid, writing each button's rectangle in
    /// place. The table supplies the row count (offset 1064), column count (1060), total width and
    /// height (1044, 1048), the row and column gap arrays of ushort (1428, 1432), and the row-major
    /// button array (1440) of 10888-byte entries. Cells are sized so that the cells plus the gaps
    /// between them fill the total width and height exactly.
    /// </summary>
    internal static unsafe void CalcPanelButtonSize(Module1._KbdFileTable* lpKbdTbl)
    {
        int rowCount = *(int*)((nint)lpKbdTbl + 1064);
        int colCount = *(int*)((nint)lpKbdTbl + 1060);
        ushort* colGaps = *(ushort**)((nint)lpKbdTbl + 1432);
        ushort* rowGaps = *(ushort**)((nint)lpKbdTbl + 1428);

        int colGapTotal = 0;
        // Only the colCount - 1 gaps between columns count toward the total, not a gap after the
        // last column.
        for (int i = 0; i < colCount - 1; i++)
        {
            colGapTotal = colGaps[i] + colGapTotal;
        }

        // For example, a width of 300 with three columns and gaps of 5 and 10 gives (300 - 15) / 3
        // = 95 per column. Double arithmetic keeps the fractions so that rounding error doesn't
        // add up across a row.
        double colWidth = (double)(*(int*)((nint)lpKbdTbl + 1044) - colGapTotal) / (double)colCount;

        int rowGapTotal = 0;
        for (int i = 0; i < rowCount - 1; i++)
        {
            rowGapTotal = rowGaps[i] + rowGapTotal;
        }

        double rowHeight = (double)(*(int*)((nint)lpKbdTbl + 1048) - rowGapTotal) / (double)rowCount;

        Module1._KbdButtonTable* button = *(Module1._KbdButtonTable**)((nint)lpKbdTbl + 1440);
        ushort* rowGap = rowGaps;
        double bottom = 0.0;
        double top = 0.0;
        // When g_bByOpenavi is set, the first row starts lower, by GetSystemMetrics(4) plus 3
        // minus GetSystemMetrics(51), rather than at 0.
        if (Module1.g_bByOpenavi != 0)
        {
            int border = 3 - Module1.GetSystemMetrics(51);
            bottom = (double)(Module1.GetSystemMetrics(4) + border);
            top = bottom;
        }

        for (int row = 0; row < *(int*)((nint)lpKbdTbl + 1064); row++)
        {
            bottom = bottom + rowHeight;
            // The column gap pointer restarts at every row, while the button pointer keeps moving
            // through the array. The array therefore has to hold rowCount * colCount entries in
            // row order.
            ushort* colGap = *(ushort**)((nint)lpKbdTbl + 1432);
            double right = 0.0;
            double left = 0.0;
            for (int col = 0; col < *(int*)((nint)lpKbdTbl + 1060); col++)
            {
                right = right + colWidth;
                // The button type at offset 10836 selects the layout: 0 is a single cell and 1
                // spans several cells. Buttons of any other type keep whatever rectangle they
                // already hold at offset 10860.
                uint buttonType = *(uint*)((nint)button + 10836);
                Module1.tagRECT* buttonRect = (Module1.tagRECT*)((nint)button + 10860);
                if (buttonType == 0)
                {
                    // Scaling by 10, truncating to int and dividing by 10 in integer arithmetic
                    // gives the integer part of each coordinate; for example, 95.67 becomes 956
                    // and then 95.
                    Module1.SetRect(buttonRect, (int)(left * 10.0) / 10, (int)(top * 10.0) / 10, (int)(right * 10.0) / 10, (int)(bottom * 10.0) / 10);
                }
                else if (buttonType == 1)
                {
                    // A spanning button extends down over rowSpan rows (offset 10844), adding each
                    // row gap it crosses plus another row height. With a row height of 20, a gap
                    // of 4 and a span of 2 starting at top 0, the bottom becomes 20 + 4 + 20 = 44.
                    double spanBottom = bottom;
                    ushort* spanRowGap = rowGap;
                    int rowSpan = *(int*)((nint)button + 10844);
                    for (int i = 1; i < rowSpan; i++)
                    {
                        spanBottom = (double)(*spanRowGap) + spanBottom + rowHeight;
                        spanRowGap++;
                    }

                    // The column span (offset 10840) extends the right edge in the same way,
                    // starting from this column's gap pointer. The covered cells are still visited
                    // and laid out by their own type.
                    double spanRight = right;
                    ushort* spanColGap = colGap;
                    int colSpan = *(int*)((nint)button + 10840);
                    for (int i = 1; i < colSpan; i++)
                    {
                        spanRight = (double)(*spanColGap) + spanRight + colWidth;
                        spanColGap++;
                    }

                    Module1.SetRect(buttonRect, (int)(left * 10.0) / 10, (int)(top * 10.0) / 10, (int)(spanRight * 10.0) / 10, (int)(spanBottom * 10.0) / 10);
                }

                // The next cell starts after this column's gap. The gap pointer moves once per
                // column, including the last one.
                right = (double)(*colGap) + right;
                left = right;
                colGap++;
                button = (Module1._KbdButtonTable*)((nint)button + 10888);
            }

            // After each row, the next row's top is the current bottom plus this row's gap.
            bottom = (double)(*rowGap) + bottom;
            top = bottom;
            rowGap++;
        }
    }
    /// <summary>
    /// Places a bitmap and a text block inside a caption rectangle and writes both rectangles.
    /// Title mode 3 stacks the bitmap, centered horizontally, above text that sits on the caption's
    /// bottom edge. Any other mode puts the bitmap at the left edge, vertically centered, with the
    /// text after it. A bitmap or text of non-positive size gets an empty rectangle at the
    /// caption's top-left corner.
    /// </summary>
    internal static unsafe void GetTextBmpPastRect(Module1.tagRECT* pCapRect, uint uType, int nTitleMode, Module1.tagSIZE* pTextSize, Module1.tagSIZE* pBmpSize, Module1.tagRECT* pTextRect, Module1.tagRECT* pBmpRect)
    {
        int capLeft = *(int*)pCapRect;
        int capTop = *(int*)((nint)pCapRect + 4);
        int capRight = *(int*)((nint)pCapRect + 8);
        int capBottom = *(int*)((nint)pCapRect + 12);
        int bmpWidth = *(int*)pBmpSize;
        int bmpHeight = *(int*)((nint)pBmpSize + 4);
        int textWidth = *(int*)pTextSize;
        int textHeight = *(int*)((nint)pTextSize + 4);

        if (bmpWidth > 0 && bmpHeight > 0)
        {
            int bmpLeft;
            int bmpTop;
            if (nTitleMode != 3)
            {
                bmpLeft = capLeft;
                // For a caption of (0,0,100,30) and a 16x16 bitmap, the top is (30 - 16 - 0) / 2 +
                // 0 = 7, which gives the rectangle (0,7,16,23).
                bmpTop = (capBottom - bmpHeight - capTop) / 2 + capTop;
            }
            else
            {
                bmpLeft = (capRight - capLeft - bmpWidth) / 2 + capLeft;
                // The bitmap and text are centered together as one vertical block. For a 60-high
                // caption, a 32-high bitmap and 12-high text, the bitmap top is (60 - 12 - 32) / 2
                // = 8.
                bmpTop = (capBottom - textHeight - bmpHeight - capTop) / 2 + capTop;
            }

            Module1.SetRect(pBmpRect, bmpLeft, bmpTop, bmpWidth + bmpLeft, bmpHeight + bmpTop);
        }
        else
        {
            Module1.SetRect(pBmpRect, capLeft, capTop, capLeft, capTop);
        }

        if (textWidth > 0 && textHeight > 0)
        {
            int capWidth = capRight - capLeft;
            int textLeft;
            int textTop;
            if (nTitleMode != 3)
            {
                // When the text and bitmap together don't fit, the text starts at the caption's
                // left edge and is shifted only by the bitmap width. The bitmap width is used even
                // when the bitmap rectangle was left empty above.
                if (capWidth <= textWidth + bmpWidth)
                {
                    textLeft = capLeft;
                }
                else
                {
                    // For a 100-wide caption, 40-wide text and a 16-wide bitmap, this gives (100 -
                    // 40 - 16) / 2 = 22, and adding the bitmap width then makes it 38.
                    textLeft = (capWidth - textWidth - bmpWidth) / 2 + capLeft;
                }

                textLeft = textLeft + bmpWidth;
                textTop = (capBottom - textHeight - capTop) / 2 + capTop;
            }
            else
            {
                if (capWidth <= textWidth)
                {
                    textLeft = capLeft;
                }
                else
                {
                    textLeft = (capWidth - textWidth) / 2 + capLeft;
                }

                textTop = capBottom - textHeight;
            }

            // The text rectangle always runs to the caption's right edge, not just to the measured
            // text width.
            Module1.SetRect(pTextRect, textLeft, textTop, capRight, textHeight + textTop);
        }
        else
        {
            Module1.SetRect(pTextRect, capLeft, capTop, capLeft, capTop);
        }
    }
    /// <summary>
    /// Chooses a button's background color in three layers, each able to replace the one before it.
    /// The setup table gives the default (offset 1744932) with state colors. The keyboard table
    /// replaces it when its flag at offset 1468 is 1. The button's own color at offset 2632
    /// replaces it when the button's flag at offset 2104 is 1 and none of the state bits is set.
    /// The button's state bits at offset 10876 are tested in priority order: 2, then 4, then 128.
    /// </summary>
    internal static unsafe uint GetBackColor(Module1._InterfaceSet* lpINT, Module1._KbdFileTable* lpKBF, Module1._KbdButtonTable* lpKBT)
    {
        uint color = (uint)(*(int*)((nint)lpINT + 1744932));
        int state = *(int*)((nint)lpKBT + 10876);
        int selected = state & 2;
        if (selected != 0)
        {
            // A nonzero flag at offset 1744992 means the state color is the inverted base color
            // rather than a stored one.
            if (*(int*)((nint)lpINT + 1744992) == 0)
            {
                color = (uint)(*(int*)((nint)lpINT + 1744940));
            }
            else
            {
                // The inversion flips the 24 RGB bits and drops the high byte. For example,
                // 0x00C0C0C0 becomes 0x003F3F3F.
                color = ~color & 16777215;
            }
        }
        else if ((state & 4) != 0)
        {
            if (*(int*)((nint)lpINT + 1744992) == 0)
            {
                color = (uint)(*(int*)((nint)lpINT + 1744980));
            }
            else
            {
                color = ~color & 16777215;
            }
        }
        else if ((state & 128) != 0)
        {
            // For state bit 128, the flag only decides whether the stored color is used; when the
            // flag is set, no inversion is done and the base color is kept.
            if (*(int*)((nint)lpINT + 1744992) == 0)
            {
                color = (uint)(*(int*)((nint)lpINT + 1744948));
            }
        }

        if (*(int*)((nint)lpKBF + 1468) == 1)
        {
            // The keyboard layer starts again from its own base color (offset 2008), so any
            // inversion below inverts that color, not the setup default.
            color = (uint)(*(int*)((nint)lpKBF + 2008));
            if (selected != 0)
            {
                if (*(int*)((nint)lpKBF + 2068) == 0)
                {
                    color = (uint)(*(int*)((nint)lpKBF + 2016));
                }
                else
                {
                    color = ~color & 16777215;
                }
            }
            else if ((state & 4) != 0)
            {
                if (*(int*)((nint)lpKBF + 2068) == 0)
                {
                    color = (uint)(*(int*)((nint)lpKBF + 2056));
                }
                else
                {
                    color = ~color & 16777215;
                }
            }
            else if ((state & 128) != 0)
            {
                if (*(int*)((nint)lpKBF + 2068) == 0)
                {
                    color = (uint)(*(int*)((nint)lpKBF + 2024));
                }
            }
        }

        if (*(int*)((nint)lpKBT + 2104) == 1)
        {
            // 134 is bits 2, 4 and 128 together, so the button's own color applies only in the
            // normal state.
            if ((state & 134) == 0)
            {
                color = (uint)(*(int*)((nint)lpKBT + 2632));
            }
        }

        return color;
    }
    /// <summary>
    /// Unlocks and frees the global-memory block behind a setup table pointer, using GlobalHandle
    /// to get its handle back. A null pointer is ignored; the caller's pointer is invalid
    /// afterward.
    /// </summary>
    internal static unsafe void FreeSetupFileTable(Module1._InterfaceSet* lpINT)
    {
        if (lpINT != null)
        {
            Module1.GlobalUnlock(Module1.GlobalHandle((void*)lpINT));
            Module1.GlobalFree(Module1.GlobalHandle((void*)lpINT));
        }
    }
    /// <summary>
    /// Releases a keyboard table and everything it owns. Each button's bitmap (offset 10856) is
    /// deleted before the button array is freed, because it is read from the array. The table
    /// itself is freed last, because every other field is read from it. lpKBF must not be null,
    /// since it is dereferenced without a check.
    /// </summary>
    internal static unsafe void FreeKbdFileTable(Module1._KbdFileTable* lpKBF)
    {
        Module1._KbdButtonTable* buttons = *(Module1._KbdButtonTable**)((nint)lpKBF + 1440);
        if (buttons != null)
        {
            Module1._KbdButtonTable* button = buttons;
            // The row and column counts must still match the array, because the loop steps through
            // rowCount * colCount entries of 10888 bytes each.
            for (int row = 0; row < *(int*)((nint)lpKBF + 1064); row++)
            {
                for (int col = 0; col < *(int*)((nint)lpKBF + 1060); col++)
                {
                    void* buttonBitmap = *(void**)((nint)button + 10856);
                    if (buttonBitmap != null)
                    {
                        Module1.DeleteObject(buttonBitmap);
                    }

                    button = (Module1._KbdButtonTable*)((nint)button + 10888);
                }
            }

            Module1.GlobalUnlock(Module1.GlobalHandle(*(void**)((nint)lpKBF + 1440)));
            Module1.GlobalFree(Module1.GlobalHandle(*(void**)((nint)lpKBF + 1440)));
        }

        // The arrays at offsets 1452, 1428 (row gaps), 1432 (column gaps) and 1460 are each freed
        // only if their pointer is set, which lets a partly built table be released.
        void* table1452 = *(void**)((nint)lpKBF + 1452);
        if (table1452 != null)
        {
            Module1.GlobalUnlock(Module1.GlobalHandle(table1452));
            Module1.GlobalFree(Module1.GlobalHandle(*(void**)((nint)lpKBF + 1452)));
        }

        void* rowGaps = *(void**)((nint)lpKBF + 1428);
        if (rowGaps != null)
        {
            Module1.GlobalUnlock(Module1.GlobalHandle(rowGaps));
            Module1.GlobalFree(Module1.GlobalHandle(*(void**)((nint)lpKBF + 1428)));
        }

        void* colGaps = *(void**)((nint)lpKBF + 1432);
        if (colGaps != null)
        {
            Module1.GlobalUnlock(Module1.GlobalHandle(colGaps));
            Module1.GlobalFree(Module1.GlobalHandle(*(void**)((nint)lpKBF + 1432)));
        }

        void* table1460 = *(void**)((nint)lpKBF + 1460);
        if (table1460 != null)
        {
            Module1.GlobalUnlock(Module1.GlobalHandle(table1460));
            Module1.GlobalFree(Module1.GlobalHandle(*(void**)((nint)lpKBF + 1460)));
        }

        Module1.GlobalUnlock(Module1.GlobalHandle((void*)lpKBF));
        Module1.GlobalFree(Module1.GlobalHandle((void*)lpKBF));
    }
    /// <summary>
    /// Calls DrawScreenButtonHandle with -1 for both of its integer arguments. DeleteScreenHandle
    /// in this class deletes the returned bitmap with DeleteObject and ignores null.
    /// </summary>
    internal static unsafe Module1.HBITMAP__* DrawScreenKeyboadHandle(char* szKeyboadFilePath, char* szSetupFilePath, Module1._Opnv_Option_Info* lpOption)
    {
        return Module1.DrawScreenButtonHandle(szKeyboadFilePath, szSetupFilePath, -1, -1, lpOption);
    }
    internal static unsafe void DeleteScreenHandle(Module1.HBITMAP__* hBitmap)
    {
        if (hBitmap != null)
        {
            Module1.DeleteObject((void*)hBitmap);
        }
    }
    /// <summary>
    /// Returns 1 only when both RegistSection and RegistKey return nonzero. RegistKey is not called
    /// when RegistSection returns 0. lpPath is not read here.
    /// </summary>
    internal static unsafe int OpeWritePrivateProfileString(char* lpSection, char* lpKey, char* lpValue, char* lpPath)
    {
        if (Module1.RegistSection(lpSection) == 0)
        {
            return 0;
        }

        int result;
        if (Module1.RegistKey(lpSection, lpKey, lpValue) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }
    /// <summary>
    /// Loads a file into the shared lpReadData array, then replays every section, key and value
    /// entry so that its contents are present before edits are written back. Returns 1 when all
    /// entries are replayed and 0 otherwise.
    /// </summary>
    internal static unsafe int OpeLoadKbdFileForOverwrite(char* lpPath)
    {
        if (Module1.OpeLoadKeyboardFile(lpPath) == 0)
        {
            // When the load fails, any partly read entries are released before returning.
            Module1.OpeGetPrivateProfileStringFree();
            return 0;
        }

        for (int i = 0; i < Module1.readdata_cnt; i++)
        {
            // Each entry is 12 bytes and holds three 4-byte pointers: section at offset 0, key at
            // 4 and value at 8.
            Module1.readdata* entry = (Module1.readdata*)((nint)Module1.lpReadData + i * 12);
            char* value = *(char**)((nint)entry + 8);
            char* key = *(char**)((nint)entry + 4);
            char* section = *(char**)entry;
            if (Module1.RegistSection(section) == 0 || Module1.RegistKey(section, key, value) == 0)
            {
                // On this path, the write-side state is freed, but the read array stays until
                // OpeGetPrivateProfileStringFree next runs, for example at the start of
                // OpeGetLoadIniFile.
                Module1.OpeWritePrivateProfileStringFree();
                return 0;
            }
        }

        Module1.OpeGetPrivateProfileStringFree();
        return 1;
    }
    /// <summary>
    /// Releases every string of every entry and then the array itself, and resets the pointer and
    /// count so that a second call does nothing. When the count is 0, nothing is released, so
    /// lpReadData must hold no allocation in that case.
    /// </summary>
    internal static unsafe void OpeGetPrivateProfileStringFree()
    {
        if (Module1.readdata_cnt != 0)
        {
            int offset = 0;
            for (int i = 0; i < Module1.readdata_cnt; i++)
            {
                Module1.VirtualFree(*(void**)((nint)Module1.lpReadData + offset), 0, 32768);
                Module1.VirtualFree(*(void**)((nint)Module1.lpReadData + offset + 4), 0, 32768);
                Module1.VirtualFree(*(void**)((nint)Module1.lpReadData + offset + 8), 0, 32768);
                offset = offset + 12;
            }

            Module1.VirtualFree((void*)Module1.lpReadData, 0, 32768);
            Module1.lpReadData = null;
            Module1.readdata_cnt = 0;
        }
    }
    internal static unsafe int OpeGetLoadIniFile(char* lpPath)
    {
        // Entries from an earlier load are released first, so a new load never mixes with old
        // data.
        Module1.OpeGetPrivateProfileStringFree();
        return Module1.OpeLoadKeyboardFile(lpPath);
    }
    internal static void OpeGetUnLoadIniFile()
    {
        // This is the closing pair of OpeGetLoadIniFile.
        Module1.OpeGetPrivateProfileStringFree();
    }
    internal static unsafe int OpeWriteLoadIniFile(char* lpPath)
    {
        // Clearing the write-side state first means the replay of the file's entries starts from
        // nothing.
        Module1.OpeWritePrivateProfileStringFree();
        return Module1.OpeLoadKbdFileForOverwrite(lpPath);
    }
    internal static unsafe int OpeWriteIniFile(char* lpPath)
    {
        // The write-side state is freed whether or not the write succeeded, so further edits need
        // a new OpeWriteLoadIniFile call.
        int result = Module1.OpeWriteKeyboardFile(lpPath);
        Module1.OpeWritePrivateProfileStringFree();
        return result;
    }
    internal static unsafe void _SETT(char* lpStr, ref string str)
    {
        // The constructor copies UTF-16 characters from lpStr up to the first null character into
        // a new managed string, so the native buffer can be released afterward.
        str = new string(lpStr);
    }
}
