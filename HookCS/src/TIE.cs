using System;
using System.Text;
using mshtml;
using SHDocVw;

namespace HookCS
{
    /// <summary>
    /// IE のページ読み上げ：読み上げ位置を文（テキスト）とブロック（改行・ブロック要素の間）で動かして読む
    /// </summary>
    public class TIE
    {
        // 文として読むもの（テキスト・画像・入力）と、改行になるもの（BR・ブロック要素）
        private const string LineTags = "\t#text\tIMG\tINPUT\tBR\tP\tDIV\tTABLE\tTR\tTD\tTH\tUL\tOL\tLI\tH1\tH2\tH3\tH4\tH5\tH6\t";

        public THook Sys;
        public long hWnd;
        public IWebBrowser2 Web2;
        public HTMLDocumentClass Doc2;
        public EContSpeak ContSpeak = EContSpeak.eSpeakNone;
        public TPosDom CurPos = new TPosDom();

        public TIE(THook sys1, long hwnd1, object web1)
        {
            Sys = sys1;
            hWnd = hwnd1;
            // Web2 is null when web1 is not an IWebBrowser2, and BodyDom then fails.
            Web2 = web1 as IWebBrowser2;
        }

        public void SetCurPos(TPosDom pos1)
        {
            CurPos = pos1;
        }

        //フォーカスした要素の読み（href のないリンクは空）
        public string GetSpeekDom(IHTMLDOMNode dom1)
        {
            IHTMLElement ele1 = dom1 as IHTMLElement;
            if (ele1 == null)
            {
                // Text nodes read their value. A null value becomes an empty string.
                return (dom1.nodeValue as string) ?? "";
            }
            // An anchor without href reads as nothing, so it stays silent.
            if (ele1.tagName == "A" && ele1.getAttribute("href", 0) == null)
            {
                return "";
            }
            if (ele1.tagName == "IMG")
            {
                return ((IHTMLImgElement)ele1).alt ?? "";
            }
            // innerText includes the text of all descendants.
            return ele1.innerText ?? "";
        }

        public IHTMLDOMNode GetIFrameBody(IHTMLFrameBase2 fm1)
        {
            try
            {
                // Reaching into a frame's document can throw, for example across domains. Null
                // then means the frame is not read.
                return (IHTMLDOMNode)fm1.contentWindow.document.body;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private IHTMLDOMNode BodyDom()
        {
            return (IHTMLDOMNode)((IHTMLDocument2)Web2.Document).body;
        }

        //dom1 の次（前）から、f に合う位置を文書の順にさがす
        private IHTMLDOMNode FindDom(TFindDom f, IHTMLDOMNode dom1)
        {
            IHTMLDOMNode root = BodyDom();
            IHTMLDOMNode cur = dom1 ?? root;
            // With no position the search begins inside body. With a position it goes straight to
            // siblings, so the current node's subtree is never revisited.
            IHTMLDOMNode next = (dom1 == null) ? Child(f, root) : null;     // 今の位置の中は読んだもの
            for (;;)
            {
                while (next == null)
                {
                    // Direction decides both the sibling taken here and which end of a child list
                    // is entered.
                    next = f.Forward ? cur.nextSibling : cur.previousSibling;
                    if (next != null)
                    {
                        break;
                    }
                    // Climbing out of an element gives it a SkipOut test, so the end of a block
                    // can count as a match.
                    cur = f.ParentDom(cur);
                    // Reaching body, or a node without a parent, is the end of the document, and
                    // nothing more matches.
                    if (cur == null || cur == root)
                    {
                        return null;
                    }
                    if (f.MatchDom(cur, EDomDir.SkipOut))
                    {
                        // Whatever matched is read from f.Pos, not from cur.
                        return f.Pos.DomPos;
                    }
                }
                cur = next;
                // Each node is tested once on the way down, before its children.
                if (f.MatchDom(cur, EDomDir.eDownDom))
                {
                    return f.Pos.DomPos;
                }
                next = Child(f, cur);
                // A childless element such as IMG or BR is left at once, so it also gets the
                // SkipOut test. Text nodes do not.
                if (next == null && cur.nodeName != "#text" && f.MatchDom(cur, EDomDir.SkipOut))
                {
                    return f.Pos.DomPos;
                }
            }
        }

        private static IHTMLDOMNode Child(TFindDom f, IHTMLDOMNode dom1)
        {
            // Text nodes have no children to enter.
            if (dom1.nodeName == "#text")
            {
                return null;
            }
            // Going backwards enters a node from its last child.
            return f.Forward ? dom1.firstChild : f.LastChildDom(dom1);
        }

        //ブロックの先頭（前へ、改行をまたぐ手前まで）
        private IHTMLDOMNode BlockTop(IHTMLDOMNode dom1)
        {
            TFindLine f = new TFindLine(LineTags, EDomNav.ePrevDom);
            // The same f is reused, so once any step crosses a break the loop stops. dom1 keeps
            // the last node before that break.
            for (IHTMLDOMNode d = FindDom(f, dom1); d != null && !f.FoundBreak; d = FindDom(f, d))
            {
                dom1 = d;
            }
            return dom1;
        }

        //ブロックの文をつなげる
        private string BlockText(IHTMLDOMNode dom1)
        {
            // Pieces are joined with no separator.
            StringBuilder sb = new StringBuilder(GetSpeekDom(dom1));
            TFindLine f = new TFindLine(LineTags, EDomNav.eNextDom);
            for (IHTMLDOMNode d = FindDom(f, dom1); d != null && !f.FoundBreak; d = FindDom(f, d))
            {
                sb.Append(GetSpeekDom(d));
            }
            return sb.ToString();
        }

        //位置を移して読む
        private void SpeakAt(IHTMLDOMNode dom1, string str1)
        {
            // When nothing is found the position stays and nothing is spoken. At the end of the
            // page this also ends continuous reading.
            if (dom1 == null)
            {
                return;
            }
            // The position moves before speaking, so the next command steps from the node just
            // read.
            SetCurPos(new TPosDom(dom1));
            Sys.Speak(hWnd, str1);
        }

        private void SpeakLine(EDomNav nav1)
        {
            IHTMLDOMNode dom1 = CurPos.DomPos;
            // eFirstDom rereads the current node. Only when there is no position yet does it
            // search from the start of the body.
            if (nav1 != EDomNav.eFirstDom || dom1 == null)
            {
                dom1 = FindDom(new TFindLine(LineTags, nav1), dom1);
            }
            SpeakAt(dom1, (dom1 != null) ? GetSpeekDom(dom1) : "");
        }

        private void SpeakBlock(EDomNav nav1)
        {
            IHTMLDOMNode dom1 = CurPos.DomPos;
            if (nav1 != EDomNav.eFirstDom)
            {
                // 改行をまたいだところが次（前）のブロック
                TFindLine f = new TFindLine(LineTags, nav1);
                // Keeps stepping until a break is crossed, so the rest of the current block is
                // skipped.
                do
                {
                    dom1 = FindDom(f, dom1);
                } while (dom1 != null && !f.FoundBreak);
            }
            else if (dom1 == null)
            {
                dom1 = FindDom(new TFindLine(LineTags, EDomNav.eNextDom), null);
            }
            if (dom1 == null)
            {
                return;
            }
            // Whatever node was reached, reading begins at the top of its block.
            dom1 = BlockTop(dom1);
            SpeakAt(dom1, BlockText(dom1));
        }

        public void OnIEReadStart(int event_id, long hwnd1, object web1)
        {
            // eSpeakAll makes each finished speech read the next line.
            ContSpeak = EContSpeak.eSpeakAll;
            SpeakLine(EDomNav.eFirstDom);
        }

        //読み終わったら、続けて読む時は次の文
        public void OnIESpeechFinish(int event_id, long hwnd1, object web1)
        {
            // Line and block commands set eSpeakLine, so they read once and do not chain.
            if (ContSpeak == EContSpeak.eSpeakAll)
            {
                SpeakLine(EDomNav.eNextDom);
            }
        }

        public void OnIEReadPause(int event_id, long hwnd1, object web1)
        {
            // Cleared before stopping, so a finish notice arriving after the stop does not read
            // on.
            ContSpeak = EContSpeak.eSpeakNone;
            // Uses the handle given at construction, not hwnd1.
            THook.StopSpeech(hWnd);
        }

        public void OnIEReadResume(int event_id, long hwnd1, object web1)
        {
            // Resume rereads the current line from its start.
            OnIEReadStart(event_id, hwnd1, web1);
        }

        public void OnIEReadPrevLine(int event_id, long hwnd1, object web1)
        {
            ContSpeak = EContSpeak.eSpeakLine;
            SpeakLine(EDomNav.ePrevDom);
        }

        public void OnIEReadCurrentLine(int event_id, long hwnd1, object web1)
        {
            ContSpeak = EContSpeak.eSpeakLine;
            SpeakLine(EDomNav.eFirstDom);
        }

        public void OnIEReadNextLine(int event_id, long hwnd1, object web1)
        {
            ContSpeak = EContSpeak.eSpeakLine;
            SpeakLine(EDomNav.eNextDom);
        }

        public void OnIEReadPrevBlock(int event_id, long hwnd1, object web1)
        {
            ContSpeak = EContSpeak.eSpeakLine;
            SpeakBlock(EDomNav.ePrevDom);
        }

        public void OnIEReadCurrentBlock(int event_id, long hwnd1, object web1)
        {
            ContSpeak = EContSpeak.eSpeakLine;
            SpeakBlock(EDomNav.eFirstDom);
        }

        public void OnIEReadNextBlock(int event_id, long hwnd1, object web1)
        {
            ContSpeak = EContSpeak.eSpeakLine;
            SpeakBlock(EDomNav.eNextDom);
        }

        public void OnIEBlockUp(int event_id, long hwnd1, object web1)
        {
            OnIEReadPrevBlock(event_id, hwnd1, web1);
        }

        public void OnIEBlockDown(int event_id, long hwnd1, object web1)
        {
            OnIEReadNextBlock(event_id, hwnd1, web1);
        }
    }
}
