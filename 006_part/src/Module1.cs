using System;

partial class Module1
{
    internal static unsafe void Alarm_DebugText(sbyte* lpStr, uint Color)
    {
    }

    internal static unsafe void Finish_AlarmWindowThread()
    {
        if (g_hThreadAlarmWnd != null)
        {
            SendMessage(g_hThreadAlarmWnd, WM_CLOSE, 0, 0/*NULL*/);
        }
        if (g_bInitCmp != 0)
        {
            WaitForSingleObject(g_hThread, INFINITE);
            CloseHandle(g_hThread);
            g_hThread = null;
        }
    }

#region " Library source "

    #region " User32.lib Function "

    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        return SendMessageA(hWnd, Msg, wParam, lParam);
    }
    internal static unsafe int DispatchMessage(tagMSG* lpMsg)
    {
        return DispatchMessageA(lpMsg);
    }
    internal static unsafe int GetMessage(tagMSG* lpMsg, HWND__* hWnd, uint wMsgFilterMin, uint wMsgFilterMax)
    {
        return GetMessageA(lpMsg, hWnd, wMsgFilterMin, wMsgFilterMax);
    }
    internal static unsafe int DrawText(HDC__* hdc, sbyte* lpchText, int cchText, tagRECT* lprc, uint format)
    {
        return DrawTextA(hdc, lpchText, cchText, lprc, format);
    }

    #endregion " User32.lib Function "


    #region " msvcrt.lib Function "

#if !_CHAR_UNSIGNED
    internal static unsafe sbyte* _tcsstr(sbyte* _s1, sbyte* _s2)
    {
        return (sbyte*)_mbsstr((byte*)_s1, (byte*)_s2);
    }
#endif // ! _CHAR_UNSIGNED
    internal static unsafe sbyte* FindString(sbyte* _S, sbyte* _P)
    {
        return (sbyte*)_mbsstr((byte*)_S, (byte*)_P);
    }
    internal static unsafe int GetClassName(HWND__* hWnd, sbyte* lpClassName, int nMaxCount)
    {
        return GetClassNameA(hWnd, lpClassName, nMaxCount);
    }

    #endregion " msvcrt.lib Function "

#endregion " Library source "

    internal static unsafe void InitList(CMyList* list)
    {
        *(int*)((nint)list + 12) = 0;
        *((int*)((nint)list + 8)) = 0;
        *((int*)((nint)list + 4)) = 0;
    }

    internal static unsafe bool IsListEmpty(CMyList* list)
    {
        bool empty = true;
        bool result;
        if (*(int*)((nint)list + 12) == 0)
        {
            result = empty;
        }
        else
        {
            result = false;
        }
        empty = result;
        return empty;
    }

    internal static unsafe int GetListCount(CMyList* list)
    {
        return *(int*)((nint)list + 12);
    }

    internal static unsafe stNode* FindLastNode(CMyList* list, void* newElement)
    {
        if (newElement == null)
        {
            return null;
        }
        int next = *((int*)((nint)newElement + 4));
        if (next == 0)
        {
            return (stNode*)newElement;
        }
        return FindLastNode(list, (void*)next);
    }

    internal static unsafe stNode* FindPreviousNode(CMyList* list, stNode* Element, void* SearchNode)
    {
        if (Element != null && SearchNode != null)
        {
            uint next = (uint)(*((int*)((nint)Element + 4)));
            if ((nint)(nuint)next == (nint)SearchNode)
            {
                return Element;
            }
            return FindPreviousNode(list, (stNode*)next, SearchNode);
        }
        return null;
    }

    internal static unsafe void RemoveListAt(CMyList* list, int nIndex)
    {
        stNode* node = (stNode*)*((int*)((nint)list + 4));
        if (node == null)
        {
            return;
        }
        int index = 0;
        int count = *((int*)((nint)list + 12));
        stNode* next;
        do
        {
            if (index == count)
            {
                return;
            }
            next = (stNode*)*((int*)((nint)node + 4));
            stNode* prev = (stNode*)*((int*)node);
            if (index == nIndex)
            {
                free(node);
                if (prev != null)
                {
                    *((int*)((nint)prev + 4)) = (int)next;
                }
                else
                {
                    *((int*)((nint)list + 4)) = (int)next;
                }
                if (next != null)
                {
                    *((int*)next) = (int)prev;
                }
                *((int*)((nint)list + 12)) = *((int*)((nint)list + 12)) + -1;
                return;
            }
            node = next;
            index = index + 1;
        }
        while (next != null);
    }

    internal static unsafe void RemoveAllNodes(CMyList* list)
    {
        stNode* node = (stNode*)*((int*)((nint)list + 4));
        if (node != null)
        {
            while (true)
            {
                uint next = (uint)*((int*)((nint)node + 4));
                if (next == 0u)
                {
                    break;
                }
                delete(node, 12u);
                node = (stNode*)next;
            }
            delete(node, 12u);
        }
        *((int*)((nint)list + 12)) = 0;
    }

    internal static unsafe stNode* GetNodeAt(CMyList* list, int nIndex)
    {
        stNode* node = (stNode*)*((int*)((nint)list + 4));
        int index = 0;
        while (node != null)
        {
            if (index == nIndex)
            {
                return node;
            }
            index = index + 1;
            node = (stNode*)*((int*)((nint)node + 4));
        }
        return node;
    }

    internal static unsafe void* GetListAt(CMyList* list, int nIndex)
    {
        stNode* node = (stNode*)*((int*)((nint)list + 4));
        int index = 0;
        while (node != null)
        {
            if (index == nIndex)
            {
                return (void*)*((int*)((nint)node + 8));
            }
            index = index + 1;
            node = (stNode*)*((int*)((nint)node + 4));
        }
        return null;
    }

    internal static unsafe int StringCchCopyW(char* pszDest, uint cchDest, char* pszSrc)
    {
        int result = 0;
        if (cchDest == 0u || cchDest > 2147483647u)
        {
            result = SPHR_HRESULT_FROM_WIN32_ERROR_INVALID_PARAMETER;
        }
        int copyResult = result;
        if (result >= S_OK)
        {
            copyResult = StringCopyWorker(pszDest, cchDest, null, pszSrc, 2147483646u);
        }
        else
        {
            if (cchDest > 0u)
            {
                *((short*)pszDest) = 0;
            }
        }
        return copyResult;
    }

    internal static unsafe int StringLengthWorker(char* psz, uint cchMax, uint* pcchLength)
    {
        int result = 0;
        uint cchOriginal = cchMax;
        while (cchMax != 0u && *psz != '\0')
        {
            psz++;
            cchMax -= 1u;
        }
        if (cchMax == 0u)
        {
            result = SPHR_HRESULT_FROM_WIN32_ERROR_INVALID_PARAMETER;
        }
        if (pcchLength != null)
        {
            if (result >= S_OK)
            {
                *((int*)pcchLength) = (int)(cchOriginal - cchMax);
            }
            else
            {
                *((int*)pcchLength) = 0;
            }
        }
        return result;
    }

    internal static unsafe int StringValidateDest(char* pszDest, uint cchDest, uint cchMax)
    {
        int result = 0;
        if (cchDest == 0u || cchDest > cchMax)
        {
            result = SPHR_HRESULT_FROM_WIN32_ERROR_INVALID_PARAMETER;
        }
        return result;
    }

    internal static unsafe int StringValidateDestAndLength(char* pszDest, uint cchDest, uint* pcchDestLength, uint cchMax)
    {
        int validateResult = 0;
        if (cchDest == 0u || cchDest > cchMax)
        {
            validateResult = SPHR_HRESULT_FROM_WIN32_ERROR_INVALID_PARAMETER;
        }
        int result = validateResult;
        if (validateResult >= S_OK)
        {
            uint remaining = cchDest;
            char* current = pszDest;
            int lengthResult = S_OK;
            while (remaining != 0u && *current != '\0')
            {
                current++;
                remaining -= 1u;
            }
            if (remaining == 0u)
            {
                lengthResult = SPHR_HRESULT_FROM_WIN32_ERROR_INVALID_PARAMETER;
            }
            if (pcchDestLength != null)
            {
                if (lengthResult >= S_OK)
                {
                    *((int*)pcchDestLength) = (int)(cchDest - remaining);
                }
                else
                {
                    *((int*)pcchDestLength) = 0;
                }
            }
            result = lengthResult;
        }
        else
        {
            if (pcchDestLength != null)
            {
                *((int*)pcchDestLength) = 0;
            }
        }
        return result;
    }

    internal static unsafe int StringCopyWorker(char* pszDest, uint cchDest, uint* pcchNewDestLength, char* pszSrc, uint cchToCopy)
    {
        int result = 0;
        uint copied = 0u;
        if (cchDest != 0u)
        {
            uint toCopy = cchToCopy;
            while (cchDest != 0u && toCopy != 0u && *pszSrc != '\0')
            {
                *pszDest = *pszSrc;
                pszDest++;
                pszSrc++;
                cchDest -= 1u;
                toCopy -= 1u;
                copied += 1u;
            }
        }
        if (cchDest == 0u)
        {
            pszDest--;
            copied -= 1u;
            result = STRSAFE_E_INSUFFICIENT_BUFFER;
        }
        *((short*)pszDest) = 0;
        if (pcchNewDestLength != null)
        {
            *((int*)pcchNewDestLength) = (int)copied;
        }
        return result;
    }

    internal static unsafe CSpDynamicString* ConstructDynamicString(CSpDynamicString* str)
    {
        *((int*)str) = 0;
        return str;
    }

    internal static unsafe CSpDynamicString* ConstructDynamicString(CSpDynamicString* str, char* pSrc)
    {
        *((int*)str) = 0;
        axa(str, pSrc);
        return str;
    }

    internal static unsafe CSpDynamicString* ConstructDynamicString(CSpDynamicString* str, CSpDynamicString* src)
    {
        *((int*)str) = (int)axg(src);
        return str;
    }

    internal static unsafe void DestroyDynamicString(CSpDynamicString* str)
    {
        CoTaskMemFree((void*)*((int*)str));
    }

    internal static unsafe char* GetDynamicString(CSpDynamicString* str)
    {
        return (char*)*((int*)str);
    }

    internal static unsafe int AppendDynamicString(CSpDynamicString* str, char* pszSrc)
    {
        int result = 0;
        if (pszSrc != null)
        {
            char* end = pszSrc;
            while (*end != '\0')
            {
                end++;
            }
            uint length = (uint)(end - pszSrc);
            result = axe(str, pszSrc, length);
        }
        return result;
    }

    internal static unsafe char* AppendAndGetDynamicString(CSpDynamicString* str, char* pszSrc)
    {
        if (pszSrc != null)
        {
            AppendDynamicString(str, pszSrc);
        }
        return (char*)*((int*)str);
    }

    internal static unsafe char* DetachDynamicString(CSpDynamicString* str)
    {
        int address = *((int*)str);
        *((int*)str) = 0;
        return (char*)address;
    }

    internal static unsafe void ClearDynamicString(CSpDynamicString* str)
    {
        CoTaskMemFree((void*)*((int*)str));
        *((int*)str) = 0;
    }

    internal static unsafe void SpHexFromUlong(char* psz, uint ul)
    {
        if (_ultow_s(ul, psz, 9u, 16) != 0)
        {
            *((short*)psz) = 48;
            *((short*)(psz + 1)) = 0;
        }
    }

    internal static int SpHrFromWin32(uint dwErr)
    {
        uint b;
        if ((int)dwErr <= 0)
        {
            b = dwErr;
        }
        else
        {
            b = (dwErr & 65535u | 2147942400u);
        }
        return (int)b;
    }

    internal static int SpHrFromLastWin32Error()
    {
        int b;
        uint c = GetLastError();
        if ((int)c <= 0)
        {
            b = (int)c;
        }
        else
        {
            b = ((int)c & 65535 | -2147024896);
        }
        int h;
        if (b >= S_OK)
        {
            h = -2147467259;
        }
        else
        {
            h = b;
        }
        return h;
    }

    internal static ushort SpGetUserDefaultUILanguage()
    {
        return GetUserDefaultUILanguage();
    }

    internal static unsafe int GetSentenseCount(CTextParse* parse)
    {
        return GetListCount((CMyList*)((nint)parse + 12));
    }

    internal static unsafe void TextParse_DebugText(sbyte* lpStr, uint Color)
    {
    }

    internal static unsafe void ClearSentenses(CTextParse* parse)
    {
        stOneSentense* sentense;
        int yenIndex;
        int infoIndex;
        int wordIndex;
        int sentenseIndex;
        int yenCount;
        int infoCount;
        int wordCount;
        int sentenseCount = GetListCount((CMyList*)((nint)parse + 12));
        sentenseIndex = 0;
        if (0 != sentenseCount)
        {
            do
            {
                sentense = (stOneSentense*)GetListAt((CMyList*)((nint)parse + 12), sentenseIndex);
                if (sentense != null)
                {
                    wordCount = GetListCount((CMyList*)((nint)sentense + 512));
                    wordIndex = 0;
                    if (0 < wordCount)
                    {
                        do
                        {
                            free(GetListAt((CMyList*)((nint)sentense + 512), wordIndex));
                            wordIndex = wordIndex + 1;
                        }
                        while (wordIndex < wordCount);
                    }
                    if (wordCount != 0)
                    {
                        RemoveAllNodes((CMyList*)((nint)sentense + 512));
                    }
                    infoCount = GetListCount((CMyList*)((nint)sentense + 528));
                    infoIndex = 0;
                    if (0 < infoCount)
                    {
                        do
                        {
                            delete(GetListAt((CMyList*)((nint)sentense + 528), infoIndex), 8u);
                            infoIndex = infoIndex + 1;
                        }
                        while (infoIndex < infoCount);
                    }
                    if (infoCount != 0)
                    {
                        RemoveAllNodes((CMyList*)((nint)sentense + 528));
                    }
                    yenCount = GetListCount((CMyList*)((nint)sentense + 4648));
                    yenIndex = 0;
                    if (0 < yenCount)
                    {
                        do
                        {
                            free(GetListAt((CMyList*)((nint)sentense + 4648), yenIndex));
                            yenIndex = yenIndex + 1;
                        }
                        while (yenIndex < yenCount);

                        if (yenCount > 0)
                        {
                            RemoveAllNodes((CMyList*)((nint)sentense + 4648));
                        }
                    }
                    free(sentense);
                    sentenseIndex = sentenseIndex + 1;
                }
            }
            while (sentenseIndex != sentenseCount);
        }
        RemoveAllNodes((CMyList*)((nint)parse + 12));
    }

    internal static unsafe int SetText(CTextParse* parse, sbyte* pText, uint dwTextSize)
    {
        int result = S_OK;
        sbyte* end = pText;
        while (*end != 0)
        {
            end++;
        }
        int size = (int)(end - pText + 1);
        *(int*)((nint)parse + 8) = size;
        void* buffer = malloc((uint)size);
        *(int*)((nint)parse + 4) = (int)buffer;
        if (buffer == null)
        {
            return S_OK;
        }
        sbyte* source = pText;
        sbyte* destination = (sbyte*)buffer;
        sbyte ch;
        do
        {
            ch = *source;
            *destination = ch;
            source++;
            destination++;
        }
        while (ch != 0);
        aya(parse, (sbyte*)*(int*)((nint)parse + 4));
        CMyList* sentenseList = (CMyList*)((nint)parse + 12);
        int sentenseCount = GetListCount(sentenseList);
        bool copied = true;
        for (int index = 0; index < sentenseCount; index++)
        {
            stOneSentense* sentense = (stOneSentense*)GetListAt(sentenseList, index);
            sbyte* copy = (sbyte*)malloc((uint)(lstrlenA((sbyte*)sentense) + 1));
            if (copy == null)
            {
                copied = false;
                break;
            }
            sbyte* from = (sbyte*)sentense;
            sbyte* to = copy;
            sbyte value;
            do
            {
                value = *from;
                *to = value;
                from++;
                to++;
            }
            while (value != 0);
            awm((CMyList*)((nint)sentense + 512), copy);
            InitList((CMyList*)((nint)sentense + 4648));
        }
        if (copied)
        {
            result = 1;
        }
        free((void*)*(int*)((nint)parse + 4));
        return result;
    }

    internal static unsafe void RemoveWords(CTextParse* parse, CMyList* pWordList, int nStart, int nEnd)
    {
        int index;
        int count = nEnd - nStart + 1;
        index = 0;
        if (0 < count)
        {
            do
            {
                RemoveListAt(pWordList, nStart);
                if (GetListCount(pWordList) <= 0)
                {
                    break;
                }
                index = index + 1;
            }
            while (index < count);
        }
    }

    internal static unsafe void InitSentense(CTextParse* parse, stOneSentense* pSentense, sbyte* pOneData, ushort wStart, ushort wEnd, ushort wParagraph)
    {
        InitList((CMyList*)((nint)pSentense + 512));
        InitList((CMyList*)((nint)pSentense + 528));
        sbyte* source = pOneData;
        sbyte* destination = (sbyte*)pSentense;
        sbyte ch;
        do
        {
            ch = *source;
            *destination = ch;
            source++;
            destination++;
        }
        while (ch != 0);
        *(ushort*)((nint)pSentense + 544) = wStart;
        *(ushort*)((nint)pSentense + 546) = wEnd;
        *(ushort*)((nint)pSentense + 4644) = wParagraph;
    }

    internal static unsafe int MoveNextParagraph(CTextParse* parse)
    {
        CMyList* sentenseList = (CMyList*)((nint)parse + 12);
        int count = GetListCount(sentenseList);
        int current = *((int*)((nint)parse + 28));
        if (current >= count - 1)
        {
            *((int*)((nint)parse + 28)) = count;
            *((int*)((nint)parse + 32)) = -1;
            return S_OK;
        }
        stOneSentense* currentSentense = (stOneSentense*)GetListAt(sentenseList, current);
        if (currentSentense == null)
        {
            return S_OK;
        }
        int result = S_OK;
        for (int index = *(int*)((nint)parse + 28) + 1; index < count; index++)
        {
            stOneSentense* sentense = (stOneSentense*)GetListAt(sentenseList, index);
            if (sentense == null)
            {
                *((int*)((nint)parse + 28)) = count;
                *((int*)((nint)parse + 32)) = -1;
                result = S_OK;
                break;
            }
            if ((uint)(*(ushort*)((nint)currentSentense + 4644)) < (uint)(*(ushort*)((nint)sentense + 4644)))
            {
                *((int*)((nint)parse + 28)) = index;
                *((int*)((nint)parse + 32)) = -1;
                result = 1;
                break;
            }
            if (index == count - 1)
            {
                *((int*)((nint)parse + 28)) = count;
                *((int*)((nint)parse + 32)) = -1;
                result = S_OK;
                break;
            }
        }
        return result;
    }

    internal static unsafe int MoveParagraphTop(CTextParse* parse)
    {
        CMyList* sentenseList = (CMyList*)((nint)parse + 12);
        int count = GetListCount(sentenseList);
        int current = *(int*)((nint)parse + 28);
        if (current > count - 1)
        {
            return S_OK;
        }
        stOneSentense* currentSentense = (stOneSentense*)GetListAt(sentenseList, current);
        if (currentSentense == null)
        {
            return S_OK;
        }
        current = *(int*)((nint)parse + 28);
        for (int index = current - 1; index >= 0; index--)
        {
            stOneSentense* sentense = (stOneSentense*)GetListAt(sentenseList, index);
            if (sentense == null)
            {
                break;
            }
            if ((uint)(*(ushort*)((nint)currentSentense + 4644)) > (uint)(*(ushort*)((nint)sentense + 4644)))
            {
                *(int*)((nint)parse + 28) = index + 1;
                *(int*)((nint)parse + 32) = -1;
                return 1;
            }
        }
        *((int*)((nint)parse + 28)) = 0;
        *((int*)((nint)parse + 32)) = -1;
        return 1;
    }

    internal static unsafe int MovePreviousParagraph(CTextParse* parse)
    {
        CMyList* sentenseList = (CMyList*)((nint)parse + 12);
        int count = GetListCount(sentenseList);
        int current = *(int*)((nint)parse + 28);
        if (current == 0)
        {
            *(int*)((nint)parse + 28) = 0;
            *(int*)((nint)parse + 32) = -1;
            return 1;
        }
        int last = count - 1;
        int paragraph;
        if (current > last)
        {
            stOneSentense* lastSentense = (stOneSentense*)GetListAt(sentenseList, last);
            if (lastSentense == null)
            {
                *(int*)((nint)parse + 28) = 0;
                *(int*)((nint)parse + 32) = -1;
                return S_OK;
            }
            paragraph = *(ushort*)((nint)lastSentense + 4644) + 1;
        }
        else
        {
            stOneSentense* currentSentense = (stOneSentense*)GetListAt(sentenseList, current);
            if (currentSentense == null)
            {
                *(int*)((nint)parse + 28) = 0;
                *(int*)((nint)parse + 32) = -1;
                return S_OK;
            }
            paragraph = (int)*(ushort*)((nint)currentSentense + 4644);
        }
        int target = paragraph - 1;
        bool found = false;
        current = *(int*)((nint)parse + 28);
        for (int index = current - 1; index >= 0; index--)
        {
            stOneSentense* sentense = (stOneSentense*)GetListAt(sentenseList, index);
            if (sentense == null)
            {
                break;
            }
            ushort sentenseParagraph = *(ushort*)((nint)sentense + 4644);
            if (sentenseParagraph < paragraph)
            {
                if (!found)
                {
                    if (sentenseParagraph < target)
                    {
                        target = (int)sentenseParagraph;
                    }
                    found = true;
                }
                if (sentenseParagraph < target)
                {
                    *(int*)((nint)parse + 28) = index + 1;
                    *((int*)((nint)parse + 32)) = -1;
                    return 1;
                }
            }
        }
        *((int*)((nint)parse + 28)) = 0;
        *((int*)((nint)parse + 32)) = -1;
        return 1;
    }

    internal static unsafe int MoveNextSentense(CTextParse* parse, int* nFirst, int* nEnd)
    {
        stOneSentense* sentense;
        int count, result, next, current;
        CMyList* sentenseList = (CMyList*)((nint)parse + 12);
        count = GetListCount(sentenseList);
        current = *((int*)((nint)parse + 28));
        if (current >= 0)
        {
            next = current + 1;
            *((int*)((nint)parse + 28)) = next;
            if (count - 1 < next)
            {
                *((int*)((nint)parse + 28)) = count;
                *nFirst = -1;
                *nEnd = -1;
                return S_OK;
            }
            *((int*)((nint)parse + 32)) = -1;
            result = 1;
        }
        else
        {
            *((int*)((nint)parse + 28)) = count - 1;
            *((int*)((nint)parse + 32)) = -1;
            result = S_OK;
        }
        sentense = (stOneSentense*)GetListAt(sentenseList, *((int*)((nint)parse + 28)));
        if (sentense == null)
        {
            return S_OK;
        }
        *nFirst = *(ushort*)((nint)sentense + 544);
        *nEnd = *(ushort*)((nint)sentense + 546);
        return result;
    }

    internal static unsafe int GetCurrentSentense(CTextParse* parse, int* nFirst, int* nEnd)
    {
        *((int*)((nint)parse + 32)) = -1;
        stOneSentense* sentense;
        int current;
        int count = GetListCount((CMyList*)((nint)parse + 12));
        current = *(int*)((nint)parse + 28);
        if (current > count - 1)
        {
            *nFirst = -1;
            *nEnd = -1;
            return S_OK;
        }
        sentense = (stOneSentense*)GetListAt((CMyList*)((nint)parse + 12), current);
        if (sentense == null)
        {
            *nFirst = -1;
            *nEnd = -1;
            return S_OK;
        }
        *nFirst = *(ushort*)((nint)sentense + 544);
        *nEnd = *(ushort*)((nint)sentense + 546);
        return 1;
    }

    internal static unsafe int MovePreviousSentense(CTextParse* parse, int* nFirst, int* nEnd)
    {
        stOneSentense* sentense;
        int result, current, count;
        CMyList* sentenseList = (CMyList*)((nint)parse + 12);
        count = GetListCount(sentenseList);
        current = *(int*)((nint)parse + 28);
        if (current > 0)
        {
            if (current > count - 1)
            {
                *(int*)((nint)parse + 28) = count;
            }
            *((int*)((nint)parse + 28)) = *(int*)((nint)parse + 28) + -1;
            *((int*)((nint)parse + 32)) = -1;
            result = 1;
        }
        else
        {
            *((int*)((nint)parse + 28)) = S_OK;
            *((int*)((nint)parse + 32)) = -1;
            result = S_OK;
        }
        sentense = (stOneSentense*)GetListAt(sentenseList, *(int*)((nint)parse + 28));
        if (sentense == null)
        {
            *nFirst = -1;
            *nEnd = -1;
            return S_OK;
        }
        *nFirst = *(ushort*)((nint)sentense + 544);
        *nEnd = *(ushort*)((nint)sentense + 546);
        return result;
    }

    internal static unsafe void ResetPosition(CTextParse* parse)
    {
        *(int*)((nint)parse + 28) = S_OK;
        *((int*)((nint)parse + 32)) = -1;
    }

    internal static unsafe int SeekByCharIndex(CTextParse* parse, int lIndex)
    {
        int total = S_OK;
        int sentenseCount = GetListCount((CMyList*)((nint)parse + 12));
        for (int sentenseIndex = 0; sentenseIndex < sentenseCount; sentenseIndex++)
        {
            stOneSentense* sentense = (stOneSentense*)GetListAt((CMyList*)((nint)parse + 12), sentenseIndex);
            if (sentense == null)
            {
                return total;
            }
            int wordCount = GetListCount((CMyList*)((nint)sentense + 512));
            for (int wordIndex = 0; wordIndex < wordCount; wordIndex++)
            {
                sbyte* word = (sbyte*)GetListAt((CMyList*)((nint)sentense + 512), wordIndex);
                sbyte* end = word;
                while (*end != 0)
                {
                    end++;
                }
                int next = (int)(end - word + total);
                if (total <= lIndex && lIndex < next)
                {
                    *((int*)((nint)parse + 28)) = sentenseIndex;
                    *((int*)((nint)parse + 32)) = wordIndex;
                    return total;
                }
                total = next;
            }
            *((int*)((nint)parse + 32)) = wordCount;
        }
        return total;
    }

    internal static unsafe void ReplaceYenMarks(CTextParse* parse, stOneSentense* pSentense, sbyte AfterChar)
    {
        sbyte* text = (sbyte*)pSentense;
        sbyte* end = text;
        while (*end != 0)
        {
            end++;
        }
        uint length = (uint)(end - text);
        if (length != 0u)
        {
            InitList((CMyList*)((nint)pSentense + 4648));
            uint index = 0u;
            do
            {
                if (_ismbblead((uint)(*(text + index))) == 0)
                {
                    if (*(text + index) == 92)
                    {
                        uint* position = (uint*)malloc(4u);
                        if (position == null)
                        {
                            break;
                        }
                        *(int*)position = (int)index;
                        awm((CMyList*)((nint)pSentense + 4648), position);
                        *(text + index) = AfterChar;
                    }
                }
                else
                {
                    index = index + 1u;
                }
                index = index + 1u;
            }
            while (index <= length);
        }
    }

    internal static unsafe void RestoreYenMarks(CTextParse* parse, stOneSentense* pSentense, sbyte cChangeChar)
    {
        int offset = S_OK;
        CMyList* yenList = (CMyList*)((nint)pSentense + 4648);
        int yenCount = GetListCount(yenList);
        for (int yenIndex = 0; yenIndex < yenCount; yenIndex++)
        {
            uint position = (uint)(*(int*)GetListAt(yenList, yenIndex));
            int wordCount = GetListCount((CMyList*)((nint)pSentense + 512));
            for (int wordIndex = 0; wordIndex < wordCount; wordIndex++)
            {
                sbyte* word = (sbyte*)GetListAt((CMyList*)((nint)pSentense + 512), wordIndex);
                sbyte* end = word;
                while (*end != 0)
                {
                    end++;
                }
                int next = (int)(end - word + offset);
                if ((uint)offset <= position && (uint)next > position)
                {
                    *(sbyte*)((nint)word - offset + (int)position) = 92;
                    offset = S_OK;
                    break;
                }
                offset = next;
            }
        }
    }

    internal static unsafe void ResetWordIndex(CTextParse* parse)
    {
        *(int*)((nint)parse + 32) = -1;
    }

    internal static unsafe int IsLastSentense(CTextParse* parse)
    {
        int count = GetListCount((CMyList*)((nint)parse + 12));
        return *((int*)((nint)parse + 28)) == count - 1 ? 1 : 0;
    }

    internal static unsafe int GetParagraphNumber(CTextParse* parse)
    {
        stOneSentense* sentense = (stOneSentense*)GetListAt((CMyList*)((nint)parse + 12), *(int*)((nint)parse + 28));
        if (sentense == null)
        {
            return -1;
        }
        return (int)(*(ushort*)((nint)sentense + 4644));
    }

    internal static unsafe bool IsAccentKugiri(char* pcw)
    {
        ushort c = *((ushort*)pcw);
        return c == '+' || c == '＋';
    }

    internal static unsafe bool IsAccent(char* pcw)
    {
        ushort b = *((ushort*)pcw);
        return b == '\'' || b == '＇' || b == '’';
    }

    internal static unsafe char* ConvertAccent(char* lpPhrase)
    {
        char* destination = lpPhrase;
        char* source = lpPhrase;
        while (*source != '\0')
        {
            char ch = *source;
            switch (ch)
            {
                case '\'':
                case '＇':
                case '’':
                    *destination = '\'';
                    break;
                default:
                    *destination = ch;
                    break;
            }
            destination++;
            source++;
        }
        *destination = '\0';
        return lpPhrase;
    }

    internal static unsafe char* CheckForTTS(char* pszPhone)
    {
        if (pszPhone != null)
        {
            char* start = pszPhone;
            while (*start == 'ッ')
            {
                start++;
            }
            if (pszPhone < start)
            {
                char* end = start;
                while (*end != '\0')
                {
                    end++;
                }
                memmove(pszPhone, start, (uint)((end - start) * 2 + 2));
            }
            char* last = pszPhone;
            while (*last != '\0')
            {
                last++;
            }
            last--;
            while (pszPhone < last)
            {
                char ch = *last;
                if (ch != '\'')
                {
                    if (ch != 'ッ')
                    {
                        break;
                    }
                    *last = '\0';
                }
                last--;
            }
            char* current = pszPhone;
            char* following = pszPhone + 1;
            while (*current != '\0')
            {
                char ch = *current;
                if (ch == 'ヴ')
                {
                    char next = *following;
                    if (next == 'ァ' || next == 'ィ' || next == 'ェ' || next == 'ォ')
                    {
                        current++;
                        following++;
                    }
                }
                else if (ch != 'ー' && ch != '\'')
                {
                    *current = (char)(ch - 96);
                }
                current++;
                following++;
            }
        }
        return pszPhone;
    }
}
