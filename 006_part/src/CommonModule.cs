internal static partial class CommonModule
{

    /// <summary>
    /// Reports the bounds of the sentence picked by the index at offset 28, read from the list at
    /// offset 12. An index greater than awi's result minus one makes both outputs -1. For example,
    /// with awi returning 3 and an index of 3, the test 3 &gt; 2 holds and the caller gets -1 and
    /// -1.
    /// </summary>
    internal static unsafe void TextParse_GetSentenceRange(CTextParse* b, int* nStart, int* nEnd)
    {
        stOneSentense* c;
        int h;
        int l = awi((CMyList*)((nint)b + 12));
        // The same index is read again by TextParse_GetSentence, so both methods work on the same
        // entry.
        h = *(int*)((nint)b + 28);
        if (h > l - 1)
        {
            *nStart = -1;
            *nEnd = -1;
        }
        else
        {
            // The entry can still be null after the bounds check, so that case also gives -1 and
            // -1 rather than reading through a null pointer.
            c = (stOneSentense*)awu((CMyList*)((nint)b + 12), h);
            if (c == null)
            {
                *nStart = -1;
                *nEnd = -1;
            }
            else
            {
                *nStart = *(ushort*)((nint)c + 544);
                *nEnd = *(ushort*)((nint)c + 546);
            }
        }
    }

    /// <summary>
    /// Copies the text of the entry chosen by the index at offset 28 into pszSentence and returns
    /// 1. It returns 0 and writes nothing when awi reports no entries or the lookup yields null.
    /// The caller's buffer must hold the whole NUL-terminated string.
    /// </summary>
    internal static unsafe int TextParse_GetSentence(CTextParse* b, sbyte* pszSentence)
    {
        stOneSentense* c, h;
        sbyte l;
        CTextParse* n = (CTextParse*)((nint)b + 12);

        if (awi((CMyList*)n) <= 0)
        {
            return 0;
        }
        h = (stOneSentense*)awu((CMyList*)n, *(int*)((nint)b + 28));
        if (h == null)
        {
            return 0;
        }
        c = h;
        // p is the distance from source to destination, so writing at p + c puts each byte at the
        // same offset in pszSentence while only c advances.
        int p = (int)((nint)pszSentence - (nint)h);
        do
        {
            l = *(sbyte*)c;
            *(sbyte*)(p + (nint)c) = l;
            c = (stOneSentense*)((nint)c + 1);
        }
        while (l != 0);
        return 1;
    }

    /// <summary>
    /// The ComPtr helpers below treat each holder as one 32-bit interface-pointer slot. Construct
    /// zeroes it, GetPointer reads it, and GetAddress exposes the slot so a creation call can fill
    /// it as an out parameter.
    /// </summary>
    internal static unsafe ATL.cf* ComPtr_GetPointer(ATL.ce* b) => (ATL.cf*)*(int*)b;
    /// <summary>
    /// Zeroing the slot first matters: a later GetAddress hand-off or release would otherwise see
    /// stack garbage as a live pointer.
    /// </summary>
    internal static unsafe ATL.cd* ComPtr_Construct(ATL.cd* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.cj* ComPtr_GetPointer(ATL.ci* b) => (ATL.cj*)*(int*)b;
    internal static unsafe ISpPhoneConverter** ComPtr_GetAddress(ATL.ci* b) => (ISpPhoneConverter**)b;
    internal static unsafe ATL.cb* ComPtr_Construct(ATL.cb* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.cl* ComPtr_GetPointer(ATL.ck* b) => (ATL.cl*)*(int*)b;
    internal static unsafe ISpDataKey** ComPtr_GetAddress(ATL.ck* b) => (ISpDataKey**)b;
    internal static unsafe ATL.ca* ComPtr_Construct(ATL.ca* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.cn* ComPtr_GetPointer(ATL.cm* b) => (ATL.cn*)*(int*)b;
    internal static unsafe IEnumSpObjectTokens** ComPtr_GetAddress(ATL.cm* b) => (IEnumSpObjectTokens**)b;
    internal static unsafe ATL.bz* ComPtr_Construct(ATL.bz* b)
    {
        *(int*)b = 0;
        return b;
    }

    /// <summary>
    /// Returns the held pointer and clears the slot in the same step, so the holder no longer
    /// refers to the object and the reference now belongs to the caller.
    /// </summary>
    internal static unsafe ISpObjectTokenCategory* ComPtr_Detach(ATL.co* b)
    {
        int c = *(int*)b;
        *(int*)b = 0;
        return (ISpObjectTokenCategory*)c;
    }

    internal static unsafe ATL.cq* ComPtr_GetPointer(ATL.co* b) => (ATL.cq*)*(int*)b;
    internal static unsafe ISpObjectTokenCategory** ComPtr_GetAddress(ATL.co* b) => (ISpObjectTokenCategory**)b;
    internal static unsafe ATL.bx* ComPtr_Construct(ATL.bx* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.bw* ComPtr_Construct(ATL.bw* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.ce* ComPtr_Construct(ATL.ce* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.ci* ComPtr_Construct(ATL.ci* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.ck* ComPtr_Construct(ATL.ck* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.cm* ComPtr_Construct(ATL.cm* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.co* ComPtr_Construct(ATL.co* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ATL.cr* ComPtr_Construct(ATL.cr* b)
    {
        *(int*)b = 0;
        return b;
    }

    internal static unsafe ISpObjectToken** ComPtr_GetAddress(ATL.cr* b) => (ISpObjectToken**)b;
    internal static unsafe ISpObjectToken* ComPtr_GetPointer(ATL.cr* b) => (ISpObjectToken*)*(int*)b;

    //ファイルを削除します
    internal static unsafe int DeleteFile(sbyte* lpFileName) => DeleteFileA(lpFileName);
    internal static void NoOperation()
    {
    }

    /// <summary>
    /// Thin pass-throughs to the ANSI Win32 file calls; paths are byte strings in the current ANSI
    /// code page.
    /// </summary>
    internal static unsafe int MoveFile(sbyte* lpExistingFileName, sbyte* lpNewFileName) => MoveFileA(lpExistingFileName, lpNewFileName);
    internal static unsafe uint GetTempFileName(sbyte* lpPathName, sbyte* lpPrefixString, uint uUnique, sbyte* lpTempFileName) => GetTempFileNameA(lpPathName, lpPrefixString, uUnique, lpTempFileName);
    /// <summary>
    /// The lock, unlock and term wrappers always return 0; only CriticalSection_Init can report a
    /// failure.
    /// </summary>
    internal static unsafe int CriticalSection_Unlock(ATL.CComCriticalSection* b)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)b);
        return 0;
    }

    internal static unsafe int CriticalSection_Lock(ATL.CComCriticalSection* b)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)b);
        return 0;
    }

    /// <summary>
    /// Returns the same pointer with no conversion, since strings here are already ANSI byte
    /// strings.
    /// </summary>
    internal static unsafe sbyte* T2CA(sbyte* lp) => lp;
    /// <summary>
    /// 3 is the Win32 code-page value that selects the current thread's ANSI code page.
    /// </summary>
    internal static uint GetConversionCodePage() => 3u;
    internal static unsafe int CriticalSection_Term(ATL.CComCriticalSection* b)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)b);
        return 0;
    }

    internal static unsafe void CriticalSection_Destruct(ATL.CComCriticalSection* b)
    {
    }

    /// <summary>
    /// Returns 0 when bwz reports success (nonzero). On failure it turns GetLastError into an
    /// HRESULT with the same rule as HRESULT_FROM_WIN32.
    /// </summary>
    internal static unsafe int CriticalSection_Init(ATL.CComCriticalSection* b)
    {
        uint c;
        int h = 0;
        if (bwz((_RTL_CRITICAL_SECTION*)b, 0u, 0u) == 0)
        {
            c = GetLastError();
            uint l;
            if ((int)c <= 0)
            {
                l = c;
            }
            else
            {
                l = c & 65535u | 2147942400u;
            }
            h = (int)l;
        }
        return h;
    }

    /// <summary>
    /// The one value compared here is routed to AfxThrowMemoryException; every other value is
    /// passed to AfxThrowOleException.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    internal static void NoOperation2()
    {
    }

    internal static unsafe char* wcstok(char* _String, char* _Delimiter) => wcstok(_String, _Delimiter, 0);
    internal static unsafe sbyte* strstr(sbyte* _String, sbyte* _SubString) => cbf(_String, _SubString);
    /// <summary>
    /// Adds two unsigned 32-bit values and detects wraparound by checking that the sum is not below
    /// the augend. For example, 0xFFFFFFFF + 2 wraps to 1, which is below 0xFFFFFFFF: the result is
    /// set to 0xFFFFFFFF and the negative error code is returned. Otherwise the sum is stored and 0
    /// is returned.
    /// </summary>
    internal static unsafe int ULongAdd(uint ulAugend, uint ulAddend, uint* pulResult)
    {
        uint b = ulAddend + ulAugend;
        int c;
        if (b >= ulAugend)
        {
            *(int*)pulResult = (int)b;
            c = 0;
        }
        else
        {
            *(int*)pulResult = -1;
            c = -2147024362;
        }
        return c;
    }

    /// <summary>
    /// Builds an HRESULT from a Win32 error code. Values that are zero or negative as an int pass
    /// through unchanged, so success and existing HRESULTs are kept. For example, error 5 becomes
    /// 0x80070005: the low 16 bits are kept and the failure and Win32 facility bits are ORed in.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint b;
        if ((int)x <= 0)
        {
            b = x;
        }
        else
        {
            b = x & 65535u | 2147942400u;
        }
        return (int)b;
    }

    internal static unsafe AFX_MSGMAP* EditCtrlEx_GetMessageMap(CEditCtrlEx* b) => bbk();
    /// <summary>
    /// Left empty, so this handler does nothing with the character.
    /// </summary>
    internal static unsafe void EditCtrlEx_OnChar(CEditCtrlEx* b, uint nChar, uint nRepCnt, uint nFlags)
    {
    }

    /// <summary>
    /// Collapses the selection to the position at offset 144 (EM_SETSEL with equal start and end)
    /// and scrolls the caret into view (EM_SCROLLCARET). It then copies that position to offset
    /// 140, so a later EditCtrlEx_SelectCurrent starts from an empty range at the same spot.
    /// </summary>
    internal static unsafe void EditCtrlEx_MoveCaretToCurrent(CEditCtrlEx* b)
    {
        int c = *(int*)((nint)b + 144);
        SendMessageA(*(int*)((nint)b + 32), 177u, (uint)c, c);
        SendMessageA(*(int*)((nint)b + 32), 183u, 0u, 0);
        *(int*)((nint)b + 140) = *(int*)((nint)b + 144);
    }

    /// <summary>
    /// Selects the range from offset 140 to offset 144 and scrolls it into view. The order of the
    /// two fields sets the anchor and active end of the selection.
    /// </summary>
    internal static unsafe void EditCtrlEx_SelectCurrent(CEditCtrlEx* b)
    {
        SendMessageA(*(int*)((nint)b + 32), 177u, (uint)(*(int*)((nint)b + 140)), *(int*)((nint)b + 144));
        SendMessageA(*(int*)((nint)b + 32), 183u, 0u, 0);
    }

    internal static unsafe void EditCtrlEx_MoveCaretToTop(CEditCtrlEx* b)
    {
        SendMessageA(*(int*)((nint)b + 32), 177u, 0u, 0);
        SendMessageA(*(int*)((nint)b + 32), 183u, 0u, 0);
    }

    /// <summary>
    /// The message id sits at offset 4 of MSG, after the window handle. Ids 512 to 521 are the
    /// Win32 mouse message range; returning 1 marks them as handled so the edit control never
    /// receives mouse input. Every other message goes to bye.
    /// </summary>
    internal static unsafe int EditCtrlEx_PreTranslateMessage(CEditCtrlEx* b, tagMSG* pMsg)
    {
        uint c = (uint)(*(int*)((nint)pMsg + 4));
        if (512u <= c && c <= 521u)
        {
            return 1;
        }
        return bye((CWnd*)b, pMsg);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CString_Equals(ATL.ef* str1, sbyte* psz2) => (byte)(bxi(str1, psz2) == 0 ? 1 : 0) != 0;

    /// <summary>
    /// A null object yields a null handle instead of a read through a null pointer; otherwise the
    /// handle stored at offset 4 is returned.
    /// </summary>
    internal static unsafe void* GdiObject_GetSafeHandle(CGdiObject* b)
    {
        int c;
        if (b == null)
        {
            c = 0;
        }
        else
        {
            c = *(int*)((nint)b + 4);
        }
        return (void*)c;
    }

    /// <summary>
    /// Sends WM_SETFONT (48) with the font's handle at offset 4, or with a null handle when pFont
    /// is null. bRedraw is passed on as the message's redraw flag.
    /// </summary>
    internal static unsafe void Wnd_SetFont(CWnd* b, CFont* pFont, int bRedraw)
    {
        void* c;
        if (pFont == null)
        {
            c = null;
        }
        else
        {
            c = (void*)*(int*)((nint)pFont + 4);
        }
        SendMessageA(*(int*)((nint)b + 32), 48u, c, bRedraw);
    }

    internal static unsafe int Font_CreateFontIndirect(CFont* b, tagLOGFONTA* lpLogFont) => bxm((CGdiObject*)b, (void*)CreateFontIndirectA(lpLogFont));
    internal static unsafe CDC* Wnd_GetDC(CWnd* b) => bxn(GetDC(*(int*)((nint)b + 32)));
    internal static unsafe CWnd* Wnd_GetParent(CWnd* b) => bxo(GetParent(*(int*)((nint)b + 32)));
    internal static unsafe CFont* Font_FromHandle(HFONT__* hFont) => (CFont*)bxp((void*)hFont);
    /// <summary>
    /// WM_GETFONT (49) returns the window's font handle, which bxp turns into a CFont pointer.
    /// </summary>
    internal static unsafe CFont* Wnd_GetFont(CWnd* b) => (CFont*)bxp(SendMessageA(*(int*)((nint)b + 32), 49u, 0u, 0));
    internal static unsafe int GetObject(void* h, int c, void* pv) => GetObjectA(h, c, pv);
    /// <summary>
    /// 60 is the size in bytes of LOGFONTA, so GetObjectA fills the caller's whole structure from
    /// the font handle at offset 4.
    /// </summary>
    internal static unsafe int Font_GetLogFont(CFont* b, tagLOGFONTA* pLogFont) => GetObjectA(*(int*)((nint)b + 4), 60, (void*)pLogFont);
    /// <summary>
    /// Reads the element count at offset 8 before bxq runs and returns it, so the result is the
    /// index the new element was written to. For example, an array of 3 returns 3.
    /// </summary>
    internal static unsafe int StringArray_Add(CStringArray* b, ATL.ef* newElement)
    {
        int c = *(int*)((nint)b + 8);
        bxq(b, c, newElement);
        return c;
    }

    /// <summary>
    /// Sets the selection with EM_SETSEL (177). EM_SCROLLCARET (183) is sent only when bNoScroll is
    /// 0, so a nonzero bNoScroll leaves the scroll position as it was.
    /// </summary>
    internal static unsafe void Edit_SetSel(CEdit* b, int nStartChar, int nEndChar, int bNoScroll)
    {
        SendMessageA(*(int*)((nint)b + 32), 177u, (uint)nStartChar, nEndChar);
        if (bNoScroll == 0)
        {
            SendMessageA(*(int*)((nint)b + 32), 183u, 0u, 0);
        }
    }

    internal static unsafe CObject* Object_Construct(CObject* b) => b;
    internal static unsafe void Object_Destruct(CObject* b)
    {
    }

    internal static unsafe void Object_Serialize(CObject* b, CArchive* ar)
    {
    }

    internal static unsafe void Object_AssertValid(CObject* b)
    {
    }

    internal static unsafe void Object_Dump(CObject* b, CDumpContext* dc)
    {
    }

    internal static unsafe void Wnd_DoDataExchange(CWnd* b, CDataExchange* pDX)
    {
    }

    internal static unsafe void Wnd_DisableWindow(CWnd* b)
    {
        EnableWindow(*(int*)((nint)b + 32), 0);
    }

    internal static unsafe void Wnd_EnableWindow(CWnd* b)
    {
        EnableWindow(*(int*)((nint)b + 32), 1);
    }

    /// <summary>
    /// EM_GETSEL (176) writes the selection start and end directly into the two int pointers.
    /// </summary>
    internal static unsafe void Edit_GetSel(CEdit* b, int* nStartChar, int* nEndChar)
    {
        SendMessageA(*(int*)((nint)b + 32), 176u, nStartChar, nEndChar);
    }

    internal static unsafe void OperatorDelete(void* p) => delete(p);
    /// <summary>
    /// Copies the rectangle stored at offset 2852 of the application object into rc.
    /// </summary>
    internal static unsafe void App_GetSavedWindowRect(COpeReadApp* b, CRect* rc)
    {
        CopyRect((tagRECT*)rc, (tagRECT*)((nint)b + 2852));
    }

    internal static unsafe int App_GetFrameMode(COpeReadApp* b) => *(int*)((nint)b + 2844);
    internal static unsafe int App_GetDisplayOption(COpeReadApp* b) => *(int*)((nint)b + 2312);
    internal static unsafe int App_GetFontHeight(COpeReadApp* b) => *(int*)((nint)b + 2868);
    /// <summary>
    /// Writes the same field that App_GetFontHeight reads.
    /// </summary>
    internal static unsafe void App_SetFontHeight(COpeReadApp* b, int nHeight)
    {
        *(int*)((nint)b + 2868) = nHeight;
    }

    internal static unsafe int Doc_GetPlayState(COpeReadDoc* b) => *(int*)((nint)b + 3412);
    internal static unsafe int Doc_GetPlayMode(COpeReadDoc* b) => *(int*)((nint)b + 3416);
    /// <summary>
    /// Blocks mouse messages (512 to 521) only while the flag at offset 264 is 1. With any other
    /// value, all messages go through bye as usual.
    /// </summary>
    internal static unsafe int SplitterWnd_PreTranslateMessage(CMySplitterWnd* b, tagMSG* pMsg)
    {
        if (*(int*)((nint)b + 264) == 1)
        {
            uint c = (uint)(*(int*)((nint)pMsg + 4));
            if (512u <= c && c <= 521u)
            {
                return 1;
            }
        }
        return bye((CWnd*)b, pMsg);
    }

    /// <summary>
    /// Allocates 1136 bytes and runs bdy on them. If bdy throws, h stays false and the finally
    /// block frees the block through OperatorDelete, so a failed construction does not leak. A null
    /// allocation skips construction and returns null.
    /// </summary>
    internal static unsafe CObject* MainFrame_CreateObject()
    {
        CMainFrame* b = (CMainFrame*)@new(1136u);
        bool h = false;
        CMainFrame* c;
        try
        {
            if (b != null)
            {
                c = bdy(b);
            }
            else
            {
                c = null;
            }
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)b);
            }
        }
        return (CObject*)c;
    }

    internal static unsafe CRuntimeClass* MainFrame_GetRuntimeClass() => byy();
    internal static unsafe AFX_MSGMAP* MainFrame_GetMessageMap(CMainFrame* b) => bdx();
    /// <summary>
    /// Starts at -1 and flips it with ~ to 0 when byr succeeds. A byr result of -1 is passed back
    /// as -1, so window creation fails in both places.
    /// </summary>
    internal static unsafe int MainFrame_OnCreate(CMainFrame* b, tagCREATESTRUCTA* lpCreateStruct)
    {
        int c = -1;
        if (byr((CFrameWnd*)b, lpCreateStruct) != -1)
        {
            c = ~c;
        }
        return c;
    }

    internal static unsafe void MainFrame_OnRestore(CMainFrame* b)
    {
        bee(b);
    }

    /// <summary>
    /// The same three-step sequence is used by frame mode 2 in MainFrame_ApplyFrameMode.
    /// </summary>
    internal static unsafe void MainFrame_OnDefaultLayout(CMainFrame* b)
    {
        bel(b);
        bek(b, 2);
        beh(b);
    }

    /// <summary>
    /// Runs one layout routine chosen by the mode at offset 1100: 0 to ber, 1 to bep, 2 to the
    /// default layout sequence, 3 to beq, 4 to ben and 5 to beo. Any other value leaves the frame
    /// as it is.
    /// </summary>
    internal static unsafe void MainFrame_ApplyFrameMode(CMainFrame* b)
    {
        int c = *(int*)((nint)b + 1100);
        if (c == 0)
        {
            ber(b);
        }
        else
        {
            if (c == 1)
            {
                bep(b);
            }
            else
            {
                if (c == 2)
                {
                    bel(b);
                    bek(b, 2);
                    beh(b);
                }
                else
                {
                    if (c == 3)
                    {
                        beq(b);
                    }
                    else
                    {
                        if (c == 4)
                        {
                            ben(b);
                        }
                        else
                        {
                            if (c == 5)
                            {
                                beo(b);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// bey runs first. The mode is then copied from offset 2844 of the current application object
    /// (the field App_GetFrameMode reads) into offset 1100, and only after that is it applied,
    /// because ApplyFrameMode reads offset 1100.
    /// </summary>
    internal static unsafe void MainFrame_RestoreFrameMode(CMainFrame* b)
    {
        bey(b);
        CWinApp* c = (CWinApp*)*(int*)((nint)AfxGetModuleState() + 4);
        *(int*)((nint)b + 1100) = *(int*)((nint)c + 2844);
        MainFrame_ApplyFrameMode(b);
    }

    /// <summary>
    /// Calls byg first, then records the new client-area origin at offsets 1036 and 1040 and the
    /// full window rectangle at offset 1068.
    /// </summary>
    internal static unsafe void MainFrame_OnMove(CMainFrame* b, int x, int y)
    {
        byg((CWnd*)b);
        *(int*)((nint)b + 1036) = x;
        *(int*)((nint)b + 1040) = y;
        GetWindowRect(*(int*)((nint)b + 32), (tagRECT*)((nint)b + 1068));
    }

    /// <summary>
    /// After byf handles the resize, the window rectangle is saved at offset 1108 only when the
    /// window is neither minimized nor maximized and the flag at offset 1008 is not 1. This keeps
    /// the saved rectangle at the normal-state bounds.
    /// </summary>
    internal static unsafe void MainFrame_OnSize(CMainFrame* b, uint nType, int cx, int cy)
    {
        byf((CFrameWnd*)b, nType, cx, cy);
        if (IsIconic(*(int*)((nint)b + 32)) != 1)
        {
            if (IsZoomed(*(int*)((nint)b + 32)) != 1)
            {
                if (*(int*)((nint)b + 1008) != 1)
                {
                    GetWindowRect(*(int*)((nint)b + 32), (tagRECT*)((nint)b + 1108));
                }
            }
        }
    }

    internal static unsafe int MainFrame_OnNotifyIgnored(CMainFrame* b, uint wParam, int lParam) => 0;
    internal static unsafe int MainFrame_OnNotifyIgnored2(CMainFrame* b, uint wParam, int lParam) => 0;
    /// <summary>
    /// bee runs only when wParam is 0; nonzero requests are ignored, and the result is always 0.
    /// </summary>
    internal static unsafe int MainFrame_OnRestoreRequest(CMainFrame* b, uint wParam, int lParam)
    {
        if (wParam == 0u)
        {
            bee(b);
        }
        return 0;
    }

    /// <summary>
    /// Posts short message 14 only for a nonzero wParam.
    /// </summary>
    internal static unsafe int MainFrame_OnNotifyShortMessage(CMainFrame* b, uint wParam, int lParam)
    {
        if (wParam != 0u)
        {
            PostIEMsg((EShortMsg)14);
        }
        return 0;
    }

    /// <summary>
    /// Posts short message 13 only for a nonzero wParam.
    /// </summary>
    internal static unsafe int MainFrame_OnNotifyShortMessage2(CMainFrame* b, uint wParam, int lParam)
    {
        if (wParam != 0u)
        {
            PostIEMsg((EShortMsg)13);
        }
        return 0;
    }

    internal static unsafe uint FrameWnd_GetFlags(CFrameWnd* b) => (uint)(*(int*)((nint)b + 212));
    internal static unsafe void Wnd_OnMove(CWnd* b, int x, int y)
    {
        byg(b);
    }

    internal static unsafe CMenu* Menu_GetSubMenu(CMenu* b, int nPos) => byi(GetSubMenu(*(int*)((nint)b + 4), nPos));
    /// <summary>
    /// The resource id is cut to 16 bits. It is used both to find the module that holds a menu
    /// resource (type 4) and as the integer resource name passed to LoadMenuW.
    /// </summary>
    internal static unsafe int Menu_LoadMenu(CMenu* b, uint nIDResource)
    {
        ushort c = (ushort)nIDResource;
        return byk(b, LoadMenuW(AfxFindResourceHandle(c, 4), c));
    }

    internal static unsafe int Wnd_IsZoomed(CWnd* b) => IsZoomed(*(int*)((nint)b + 32));
    internal static unsafe int Wnd_IsIconic(CWnd* b) => IsIconic(*(int*)((nint)b + 32));
    internal static unsafe void Rect_SetRect(CRect* b, int x1, int y1, int x2, int y2)
    {
        SetRect((tagRECT*)b, x1, y1, x2, y2);
    }

    internal static unsafe void Rect_SetRectEmpty(CRect* b)
    {
        SetRectEmpty((tagRECT*)b);
    }

    /// <summary>
    /// Gives a null region handle for a null object, otherwise the handle at offset 4.
    /// </summary>
    internal static unsafe HRGN__* Rgn_GetSafeHandle(CRgn* b)
    {
        int c;
        if (b == null)
        {
            c = 0;
        }
        else
        {
            c = *(int*)((nint)b + 4);
        }
        return (HRGN__*)c;
    }

    internal static unsafe int Wnd_SetWindowRgn(CWnd* b, HRGN__* hRgn, int bRedraw) => SetWindowRgn(*(int*)((nint)b + 32), hRgn, bRedraw);
    internal static unsafe int Rgn_CreateRectRgnIndirect(CRgn* b, tagRECT* lpRect) => bxm((CGdiObject*)b, (void*)CreateRectRgnIndirect(lpRect));
    /// <summary>
    /// Returns null for a null window object, so callers can pass a possibly missing window without
    /// checking it first.
    /// </summary>
    internal static unsafe HWND__* Wnd_GetSafeHwnd(CWnd* b)
    {
        int c;
        if (b == null)
        {
            c = 0;
        }
        else
        {
            c = *(int*)((nint)b + 32);
        }
        return (HWND__*)c;
    }

    internal static unsafe void Wnd_GetWindowRect(CWnd* b, tagRECT* lpRect)
    {
        GetWindowRect(*(int*)((nint)b + 32), lpRect);
    }

    internal static unsafe void Wnd_GetClientRect(CWnd* b, tagRECT* lpRect)
    {
        GetClientRect(*(int*)((nint)b + 32), lpRect);
    }

    internal static unsafe CSize* Size_Construct(CSize* b, int initCX, int initCY)
    {
        *(int*)b = initCX;
        *(int*)((nint)b + 4) = initCY;
        return b;
    }

    /// <summary>
    /// A zero instance handle makes LoadCursorA load one of the system's predefined cursors rather
    /// than one from a module.
    /// </summary>
    internal static unsafe HICON__* WinApp_LoadStandardCursor(CWinApp* b, sbyte* lpszCursorName) => LoadCursorA(0, lpszCursorName);
    /// <summary>
    /// Resource type 14 is the icon-group type, so the module that holds the icon is found before
    /// LoadIconW loads it by its 16-bit id.
    /// </summary>
    internal static unsafe HICON__* WinApp_LoadIcon(CWinApp* b, uint nIDResource)
    {
        ushort c = (ushort)nIDResource;
        return LoadIconW(AfxFindResourceHandle(c, 14), c);
    }

    internal static unsafe HINSTANCE__* AfxGetInstanceHandle() => (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
    internal static unsafe int Rect_IsRectEmpty(CRect* b) => IsRectEmpty((tagRECT*)b);
    /// <summary>
    /// Bottom (offset 12) minus top (offset 4); for example, top 10 and bottom 50 give 40. An
    /// inverted rectangle gives a negative result.
    /// </summary>
    internal static unsafe int Rect_Height(CRect* b) => *(int*)((nint)b + 12) - *(int*)((nint)b + 4);
    /// <summary>
    /// Right (offset 8) minus left (offset 0); for example, left 5 and right 25 give 20.
    /// </summary>
    internal static unsafe int Rect_Width(CRect* b) => *(int*)((nint)b + 8) - *(int*)b;
    internal static unsafe CWinApp* AfxGetApp() => (CWinApp*)*(int*)((nint)AfxGetModuleState() + 4);
    internal static unsafe CSize* Size_Construct(CSize* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        return b;
    }

    internal static unsafe CRect* Rect_Construct(CRect* b)
    {
        *(int*)b = 0;
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 0;
        *(int*)((nint)b + 12) = 0;
        return b;
    }

    internal static unsafe void* OperatorNew(uint nSize) => @new(nSize);
    internal static unsafe CPoint* Point_Construct(CPoint* b, int initX, int initY)
    {
        *(int*)b = initX;
        *(int*)((nint)b + 4) = initY;
        return b;
    }

    internal static unsafe CRect* Rect_Construct(CRect* c, int l, int t, int r, int b)
    {
        *(int*)c = l;
        *(int*)((nint)c + 4) = t;
        *(int*)((nint)c + 8) = r;
        *(int*)((nint)c + 12) = b;
        return c;
    }

    internal static unsafe tagRECT* Rect_ToRect(CRect* b) => (tagRECT*)b;
    internal static unsafe void Rect_CopyRect(CRect* b, tagRECT* lpSrcRect)
    {
        CopyRect((tagRECT*)b, lpSrcRect);
    }

    internal static unsafe AFX_MSGMAP* App_GetMessageMap(COpeReadApp* b) => bhi();
    internal static unsafe void App_OnFileNew(COpeReadApp* b)
    {
        bzn((CWinApp*)b);
    }

    internal static unsafe void AboutDlg_OnOK(CAboutDlg* b)
    {
        bzd((CDialog*)b);
    }

    internal static unsafe void AboutDlg_DoDataExchange(CAboutDlg* b, CDataExchange* pDX)
    {
    }

    internal static unsafe void App_OutputMessage(COpeReadApp* b, sbyte* lpStr, uint Color)
    {
    }

    /// <summary>
    /// Cuts the template id to 16 bits and forwards it to the ushort overload.
    /// </summary>
    internal static unsafe int Dialog_Construct(CDialog* b, uint nIDTemplate, CWnd* pParentWnd) => Dialog_Construct(b, (ushort)nIDTemplate, pParentWnd);

    internal static unsafe uint WinApp_GetTimeout(CWinApp* b) => 5000u;
    internal static unsafe void* WinApp_GetHandle(CWinApp* b) => null;
    internal static unsafe uint WinApp_GetCount(CWinApp* b) => 0u;
    /// <summary>
    /// The WinApp_GetFlagBit getters return the masked bit itself, not 0 or 1. For example, bit 5
    /// set gives 32, so callers should test for nonzero.
    /// </summary>
    internal static unsafe int WinApp_GetFlagBit5(CWinApp* b) => *(int*)((nint)b + 172) & 32;
    internal static unsafe int WinApp_GetFlagBit4(CWinApp* b) => *(int*)((nint)b + 172) & 16;
    internal static unsafe int WinApp_GetFlagBit3(CWinApp* b) => *(int*)((nint)b + 172) & 8;
    internal static unsafe int WinApp_GetFlagBit2(CWinApp* b) => *(int*)((nint)b + 172) & 4;
    internal static unsafe int WinApp_GetFlagBit1(CWinApp* b) => *(int*)((nint)b + 172) & 2;
    internal static unsafe int WinApp_GetFlagBit0(CWinApp* b) => *(int*)((nint)b + 172) & 1;
    internal static unsafe sbyte* strrchr(sbyte* _String, int _Ch) => cbg(_String, _Ch);
    internal static unsafe uint GetPrivateProfileString(sbyte* lpAppName, sbyte* lpKeyName, sbyte* lpDefault, sbyte* lpReturnedString, uint nSize, sbyte* lpFileName) => GetPrivateProfileStringA(lpAppName, lpKeyName, lpDefault, lpReturnedString, nSize, lpFileName);
    internal static unsafe uint GetPrivateProfileInt(sbyte* lpAppName, sbyte* lpKeyName, int nDefault, sbyte* lpFileName) => GetPrivateProfileIntA(lpAppName, lpKeyName, nDefault, lpFileName);
    internal static unsafe int WinApp_IsEnabled(CWinApp* b) => 1;

    internal static unsafe int App_GetVoiceOption(COpeReadApp* b) => *(int*)((nint)b + 256);
    /// <summary>
    /// Speed, volume and pitch are kept as ints but returned as their low 16 bits only.
    /// </summary>
    internal static unsafe ushort App_GetSpeed(COpeReadApp* b) => (ushort)(*(int*)((nint)b + 216));
    internal static unsafe ushort App_GetVolume(COpeReadApp* b) => (ushort)(*(int*)((nint)b + 224));
    internal static unsafe ushort App_GetPitch(COpeReadApp* b) => (ushort)(*(int*)((nint)b + 220));
    internal static unsafe int App_GetVoiceType(COpeReadApp* b) => *(int*)((nint)b + 212);
    internal static unsafe int App_GetAccent(COpeReadApp* b) => *(int*)((nint)b + 232);
    internal static unsafe int App_GetLength(COpeReadApp* b) => *(int*)((nint)b + 240);
    internal static unsafe int App_GetPriority(COpeReadApp* b) => *(int*)((nint)b + 236);
    internal static unsafe void Voice_SetId(CTransOpeVoice* b, int nID)
    {
        *(int*)((nint)b + 40) = nID;
    }

    internal static unsafe void Voice_SetWindow(CTransOpeVoice* b, HWND__* hWnd)
    {
        *(int*)((nint)b + 44) = (int)hWnd;
    }

    /// <summary>
    /// Converts the ANSI word with the default ANSI code page (0) into the wide buffer at offset
    /// 60. The -1 length makes the conversion include the terminator, and at most 1024 wide
    /// characters are written.
    /// </summary>
    internal static unsafe void Voice_SetWord(CTransOpeVoice* b, sbyte* strWord)
    {
        MultiByteToWideChar(0u, 0u, strWord, -1, (char*)((nint)b + 60), 1024);
    }

    internal static unsafe void Voice_SetPriority(CTransOpeVoice* b, int nPri)
    {
        *(int*)((nint)b + 52) = nPri;
    }

    internal static unsafe void Voice_SetLength(CTransOpeVoice* b, int nLength)
    {
        *(int*)((nint)b + 56) = nLength;
    }

    internal static unsafe void Voice_SetSpeed(CTransOpeVoice* b, int nSpeed)
    {
        *(int*)((nint)b + 12) = nSpeed;
    }

    internal static unsafe void Voice_SetPitch(CTransOpeVoice* b, int nPitch)
    {
        *(int*)((nint)b + 16) = nPitch;
    }

    internal static unsafe void Voice_SetVolume(CTransOpeVoice* b, int nVolume)
    {
        *(int*)((nint)b + 20) = nVolume;
    }

    internal static unsafe void Voice_SetAccent(CTransOpeVoice* b, int nAccent)
    {
        *(int*)((nint)b + 24) = nAccent;
    }

    /// <summary>
    /// Returns the byte size of the clipboard's text block (format 1), or 0 when no text is offered
    /// or the clipboard cannot be opened. The block size can exceed the string length, so it is an
    /// upper bound for a buffer passed to Doc_GetClipboardText.
    /// </summary>
    internal static unsafe uint GetClipboardTextSize()
    {
        uint b = 0u;
        if (IsClipboardFormatAvailable(1u) != 0)
        {
            if (OpenClipboard(0) != 0)
            {
                b = GlobalSize(GetClipboardData(1u));
                CloseClipboard();
            }
        }
        return b;
    }

    /// <summary>
    /// Same allocate-then-construct pattern as MainFrame_CreateObject, with 3420 bytes and bjj as
    /// the constructor. If bjj throws, the memory is freed.
    /// </summary>
    internal static unsafe CObject* Doc_CreateObject()
    {
        COpeReadDoc* b = (COpeReadDoc*)@new(3420u);
        bool h = false;
        COpeReadDoc* c;
        try
        {
            if (b != null)
            {
                c = bjj(b);
            }
            else
            {
                c = null;
            }
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)b);
            }
        }
        return (CObject*)c;
    }

    internal static unsafe CRuntimeClass* Doc_GetRuntimeClass() => bzv();
    internal static unsafe AFX_MSGMAP* Doc_GetMessageMap(COpeReadDoc* b) => bji();
    /// <summary>
    /// Turns any nonzero result from bzs into exactly 1.
    /// </summary>
    internal static unsafe int Doc_OnNewDocument(COpeReadDoc* b)
    {
        int c;
        if (bzs((CDocument*)b) != 0)
        {
            c = 1;
        }
        else
        {
            c = 0;
        }
        return c;
    }

    internal static unsafe void Doc_Serialize(COpeReadDoc* b, CArchive* ar)
    {
    }

    internal static unsafe void Doc_Reset(COpeReadDoc* b)
    {
        Doc_Initialize(b);
    }

    /// <summary>
    /// Sets the play state at offset 3412 to 0 and the play mode at offset 3416 to 1. It stores the
    /// main window's handle at offset 260, then calls buf on the voice object embedded at offset
    /// 216. The main window must already exist when this runs.
    /// </summary>
    internal static unsafe void Doc_Initialize(COpeReadDoc* b)
    {
        *(int*)((nint)b + 3412) = 0;
        *(int*)((nint)b + 3416) = 1;
        *(int*)((nint)b + 260) = *(int*)((nint)AfxGetMainWnd() + 32);
        buf((CTransOpeVoice*)((nint)b + 216));
    }

    /// <summary>
    /// bjx is skipped while the play state is 1.
    /// </summary>
    internal static unsafe void Doc_OnPlay(COpeReadDoc* b)
    {
        if (*(int*)((nint)b + 3412) != 1)
        {
            bjx(b);
        }
    }

    internal static unsafe void Doc_OnCommand1(COpeReadDoc* b)
    {
        bjz(b);
    }

    internal static unsafe void Doc_OnCommand2(COpeReadDoc* b)
    {
        bkb(b);
    }

    internal static unsafe void Doc_OnCommand3(COpeReadDoc* b)
    {
        bkd(b);
    }

    internal static unsafe void Doc_OnCommand4(COpeReadDoc* b)
    {
        bkf(b);
    }

    internal static unsafe void Doc_OnCommand5(COpeReadDoc* b)
    {
        bkh(b);
    }

    internal static unsafe void Doc_OnCommand6(COpeReadDoc* b)
    {
        bkj(b);
    }

    internal static unsafe void Doc_OnCommand7(COpeReadDoc* b)
    {
        bkl(b);
    }

    internal static unsafe void Doc_OnCommand8(COpeReadDoc* b)
    {
        bkn(b);
    }

    internal static unsafe void Doc_OnCommand9(COpeReadDoc* b)
    {
        bkp(b);
    }

    internal static unsafe void Doc_OnCommand10(COpeReadDoc* b)
    {
        bkr(b);
    }

    internal static unsafe void Doc_OnCommand11(COpeReadDoc* b)
    {
        bkt(b);
    }

    /// <summary>
    /// Copies the clipboard's text, including its terminating zero, into szText. The text block is
    /// locked only for the copy, then unlocked, and the clipboard is closed. When no text is
    /// available or the clipboard cannot be opened, szText is left unchanged.
    /// </summary>
    internal static unsafe void Doc_GetClipboardText(COpeReadDoc* b, sbyte* szText)
    {
        if (IsClipboardFormatAvailable(1u) != 0)
        {
            if (OpenClipboard(0) != 0)
            {
                void* c;
                sbyte h;
                void* l = GetClipboardData(1u);
                c = GlobalLock(l);
                // n is the distance from the locked source to szText, so n + c writes each byte at
                // the same offset in the destination.
                int n = (int)((nint)szText - (nint)c);
                do
                {
                    h = *(sbyte*)c;
                    *(sbyte*)(n + (nint)c) = h;
                    c = (void*)((nint)c + 1);
                }
                while (h != 0);
                GlobalUnlock(l);
                CloseClipboard();
            }
        }
    }

    internal static unsafe void Doc_SetSelection(COpeReadDoc* b, int nFirst, int nEnd)
    {
    }

    /// <summary>
    /// These document offsets land inside the voice object embedded at offset 216. 228 is 216 + 12,
    /// the field Voice_SetSpeed writes; 236 is 216 + 20, the volume field; and 232 is 216 + 16, the
    /// pitch field. Setting them here updates the same values the Voice_Set methods write.
    /// </summary>
    internal static unsafe void Doc_SetVoiceParams(COpeReadDoc* b, ushort wSpeed, ushort wVolume, ushort wPitch)
    {
        *(int*)((nint)b + 228) = wSpeed;
        *(int*)((nint)b + 236) = wVolume;
        *(int*)((nint)b + 232) = wPitch;
    }

    internal static unsafe void Document_NoOp1(CDocument* b)
    {
    }

    internal static unsafe void Document_NoOp2(CDocument* b)
    {
    }

    internal static unsafe void Document_NoOp3(CDocument* b)
    {
    }

    internal static unsafe void Document_NoOp4(CDocument* b)
    {
    }

    internal static unsafe void Document_NoOp5(CDocument* b)
    {
    }

    internal static unsafe void Document_SetModifiedFlag(CDocument* b, int bModified)
    {
        *(int*)((nint)b + 72) = bModified;
    }

    internal static unsafe int Document_IsModified(CDocument* b) => *(int*)((nint)b + 72);
    internal static unsafe void Document_NoOp6(CDocument* b)
    {
    }

    internal static unsafe void* DocumentAdapter_GetHandle(CDocument.CDocumentAdapter* b) => (void*)*(int*)((nint)b + 8);
    internal static unsafe void Wnd_UpdateWindow(CWnd* b)
    {
        UpdateWindow(*(int*)((nint)b + 32));
    }

    internal static unsafe void Wnd_Invalidate(CWnd* b, int bErase)
    {
        InvalidateRect(*(int*)((nint)b + 32), 0, bErase);
    }

    /// <summary>
    /// Returns 1 when bit 0 of the flags at offset 24 is clear and 0 when it is set. For example,
    /// flags of 1 give ~1 &amp; 1 = 0.
    /// </summary>
    internal static unsafe int Archive_IsStoring(CArchive* b) => ~*(int*)((nint)b + 24) & 1;
    internal static unsafe int App_GetFontOption(COpeReadApp* b) => *(int*)((nint)b + 2828);
    /// <summary>
    /// Copies the NUL-terminated font name stored at offset 2316 of the application object into
    /// szFontType, which must be large enough for it.
    /// </summary>
    internal static unsafe void App_GetFontType(COpeReadApp* b, sbyte* szFontType)
    {
        COpeReadApp* c;
        sbyte h;
        COpeReadApp* l = (COpeReadApp*)((nint)b + 2316);
        c = l;
        // Same offset trick as the other copy loops: n + c points into szFontType at the position
        // c has reached in the source.
        int n = (int)((nint)szFontType - (nint)l);
        do
        {
            h = *(sbyte*)c;
            *(sbyte*)(n + (nint)c) = h;
            c = (COpeReadApp*)((nint)c + 1);
        }
        while (h != 0);
    }

    internal static unsafe uint App_GetTextColor(COpeReadApp* b) => (uint)(*(int*)((nint)b + 2836));
    internal static unsafe uint App_GetBackColor(COpeReadApp* b) => (uint)(*(int*)((nint)b + 2840));
    internal static unsafe COpeReadDoc* View_GetDocument(COpeReadView* b) => (COpeReadDoc*)*(int*)((nint)b + 128);
    internal static unsafe int MainFrame_GetState(CMainFrame* b) => *(int*)((nint)b + 1028);
    /// <summary>
    /// Same allocate-then-construct pattern as the other CreateObject methods, with 232 bytes and
    /// bmt. A throwing constructor frees the block.
    /// </summary>
    internal static unsafe CObject* View_CreateObject()
    {
        COpeReadView* b = (COpeReadView*)@new(232u);
        bool h = false;
        COpeReadView* c;
        try
        {
            if (b != null)
            {
                c = bmt(b);
            }
            else
            {
                c = null;
            }
            h = true;
        }
        finally
        {
            if (!h)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)b);
            }
        }
        return (CObject*)c;
    }

    internal static unsafe CRuntimeClass* View_GetRuntimeClass() => cah();
    internal static unsafe AFX_MSGMAP* View_GetMessageMap(COpeReadView* b) => bms();
    internal static unsafe int View_PreCreateWindow(COpeReadView* b, tagCREATESTRUCTA* cs) => cad((CView*)b, cs);
    internal static unsafe int View_OnPreparePrinting(COpeReadView* b, CPrintInfo* pInfo) => bzy((CView*)b, pInfo);
}
