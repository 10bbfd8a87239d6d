using System;
using System.Collections.Generic;
using System.Windows.Automation;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Serialization;
using mshtml;
using SHDocVw;
using Accessibility;
using HookSys;

namespace HookCS {
    /// <summary>
    /// Receives the browser events and hands them to one TIE, which is kept across events so
    /// reading position and document state carry over.
    /// </summary>
    public class THook : THookSys {
        //フォーカス位置情報キャストタイプ
        public const int	eCastAccessible				= 0;	// Accessible帯域
        public const int	eCastHTMLElement			= 1;	// HTMLElement帯域
        public const int	eCastHTMLWindow2			= 2;	// IHTMLWindow2帯域
        public const int	eCastWebBrowser2			= 3;	// IWebBrowser2帯域 wdc.pos:collection
        public const int	eCastHTMLDOMNode			= 4;	// IHTMLDOMNode帯域

        public const int	CHILDID_SELF				= 0;
        public const int	NAVDIR_FIRSTCHILD			= 7;

        /// <summary>
        /// The array passed in must hold at least cChildren slots; pcObtained tells how many were
        /// actually filled.
        /// </summary>
        [DllImport("oleacc.dll")]
        public static extern UInt32 AccessibleChildren(IAccessible paccContainer, int iChildStart, int cChildren, [Out] object[] rgvarChildren, out int pcObtained);

        /// <summary>
        /// C# long is always 64 bits, so the native side must take 64-bit values for these
        /// arguments to line up.
        /// </summary>
        [DllImport("HookLib.dll")]
        public static extern void StopSpeech(long hwnd1);
        [DllImport("HookLib.dll", CharSet = CharSet.Auto)]
        public static extern long GetSysInf(string name);
        [DllImport("HookLib.dll", CharSet = CharSet.Auto)]
        public static extern void SetSysInf(string name, long val);

        //--------------通知用
        private static Dictionary<int, THook> vHook = new Dictionary<int, THook>();

        private TIE		g_IE;

        //戻り値
        public const int S_OK = 0;

        public THook() { }
        public int OnIEFocusBack(long ev_id, long hwnd1, string mod_name) {
            Log("On IE Focus Back");
            return S_OK;
        }

        public void Speak(long hwnd1, string str1) {
            SendCopyDataMessage(hwnd1, cMSG_VOICE_SPEECH, QUE_NO_CLEAR, str1);
        }
        /// <summary>
        /// The first call on a thread creates and registers that thread's instance; later calls on
        /// the same thread return it.
        /// </summary>
        public static THook GetHook() {
            int ndx1;
            THook hk1;

            ndx1 = System.Threading.Thread.CurrentThread.ManagedThreadId;
            if (!vHook.TryGetValue(ndx1, out hk1)) {
                hk1 = new THook();
                vHook.Add(ndx1, hk1);
            }

            return hk1;
        }

        public int Sum(int a, int b) {
            Log("こんにちは");
            return(a + b);
        }

        /// <summary>
        /// Rebuilds the TIE when there is none yet, when the browser reports a different window
        /// handle, or when an Internet Explorer_Server window other than the stored one sends the
        /// event. Otherwise the current TIE is reused. An event without a browser object keeps it;
        /// a TIE made without one is rebuilt by the first event that brings one.
        /// </summary>
        private void IEInit(int event_id, long hwnd1, object web1) {
            string cls1 = GetClassName(hwnd1);
            // This log reads g_IE, so it can only run once a TIE exists.
            if (g_IE != null) {
                long web2;
                web2 = web1 != null ? ((IWebBrowser2)web1).HWND : 0;
                Log($"IEInit hwn1:{hwnd1:X}:{GetClassName(hwnd1)} web1:{web2:X}:{GetClassName(web2)} hWnd:{g_IE.hWnd:X}:{GetClassName(g_IE.hWnd)} Web2:{g_IE.Web2?.HWND:X}:{GetClassName(g_IE.Web2 != null ? g_IE.Web2.HWND : 0)}");
            }
            if (
                g_IE == null
                ||
                (web1 != null && (g_IE.Web2 == null || g_IE.Web2.HWND != ((IWebBrowser2)web1).HWND))
                ||
                (
                cls1 == "Internet Explorer_Server"
                &&
                hwnd1 != g_IE.hWnd
                ) 
            ) {
                Log($"new TIE");
                g_IE = new TIE(this,hwnd1,web1);
            }
        }

        public void OnIEReadStart(int event_id, long hwnd1, object web1) {
            Log($"IE読み上げ");
            // Every handler calls IEInit first, so g_IE is set and matches the sending window
            // before the call is passed on.
            IEInit(event_id, hwnd1, web1);
            g_IE.OnIEReadStart(event_id, hwnd1, web1);
        }

        public void OnIESpeechFinish(int event_id, long hwnd1, object web1) {
            Log("IE Speech Finish");
            IEInit(event_id, hwnd1, web1);
            g_IE.OnIESpeechFinish(event_id, hwnd1, web1);
        }

        public void OnIEReadEnd(int event_id, long hwnd1, object web1) {
        }
        public void OnIEReadPause(int event_id, long hwnd1, object web1) {
            Log("IE休止");
            IEInit(event_id, hwnd1, web1);
            g_IE.OnIEReadPause(event_id, hwnd1, web1);
        }

        public void OnIEReadResume(int event_id, long hwnd1, object web1) {
            Log("IE再開");
            IEInit(event_id, hwnd1, web1);
            g_IE.OnIEReadResume(event_id, hwnd1, web1);
        }
        public void OnIEReadPrevLine(int event_id, long hwnd1, object web1) {
            Log("IE前の文");
            IEInit(event_id, hwnd1, web1);
            g_IE.OnIEReadPrevLine(event_id,hwnd1, web1);
        }
        public void OnIEReadCurrentLine(int event_id, long hwnd1, object web1) {
            Log("IE今の文");
            IEInit(event_id,hwnd1, web1);
            g_IE.OnIEReadCurrentLine(event_id,hwnd1, web1);
        }
        public void OnIEReadNextLine(int event_id, long hwnd1, object web1) {
            Log("IE次の文");
            IEInit(event_id,hwnd1, web1);
            g_IE.OnIEReadNextLine(event_id,hwnd1, web1);
        }
        public void OnIEReadPrevBlock(int event_id, long hwnd1, object web1) {
            Log("IE前のブロック");
            IEInit(event_id,hwnd1, web1);
            g_IE.OnIEReadPrevBlock(event_id,hwnd1, web1);
        }
        public void OnIEReadCurrentBlock(int event_id, long hwnd1, object web1) {
            Log("IE今のブロック");
            IEInit(event_id,hwnd1, web1);
            g_IE.OnIEReadCurrentBlock(event_id,hwnd1, web1);
        }
        public void OnIEReadNextBlock(int event_id, long hwnd1, object web1) {
            Log("IE次のブロック");
            IEInit(event_id, hwnd1, web1);
            g_IE.OnIEReadNextBlock(event_id, hwnd1, web1);
        }

        public void OnIEBlockUp(int event_id, long hwnd1, object web1) {
            Log("IE block up");
            IEInit(event_id,hwnd1, web1);
            g_IE.OnIEBlockUp(event_id,hwnd1, web1);
        }

        public void OnIEBlockDown(int event_id, long hwnd1, object web1) {
            Log("IE block down");
            IEInit(event_id,hwnd1, web1);
            g_IE.OnIEBlockDown(event_id,hwnd1, web1);
        }

        //フォーカスイベント
        public void OnIEFocus(int event_id, long hwnd1, object web1, object ele1, bool focus_by_code, bool link_voice) {
            mshtml.IHTMLElement html1;		//tagNameを見たいのでIHTMLElementとしてキャストしてる
            mshtml.IHTMLDOMNode html3;		//隣接関係を調べたいのでIHTMLDOMNodeとしてキャストしてる
            mshtml.HTMLDocumentClass doc1;	//DocにIFRAMEで取得した値が入ることを調べるためにdocのキャスト型を代入しておく
            string speek_str;

            Log($"On IE Focus:CS {hwnd1:X}");

            try {
                IEInit(event_id, hwnd1, web1);
                if (web1 != null) {								// web2が未定義は例外
                    SHDocVw.IWebBrowser2 web2 = web1 as SHDocVw.IWebBrowser2;	//初めの一覧でのリスト読み上げや通常テキストボックスへのフォーカス移動時はweb1が帰ってこない
                    object doc2 = web2.Document;
                    if (doc2 == null) {		//doc2が未定義はdoc1への変換で例外
                        Log($"On IE Focus:doc is null");
                    } else {
                        doc1 = (mshtml.HTMLDocumentClass)doc2;		//通常テキストボックスへのフォーカス移動時はdocのキャストでエラー
                    }
                }
                html1 = ele1 as mshtml.IHTMLElement;
                html3 = ele1 as mshtml.IHTMLDOMNode;

                // The document is taken from the focused element, so the check at the end compares
                // the document that element lives in.
                doc1 = (mshtml.HTMLDocumentClass)html1.document;

                // Only focus that was not set by code stops speech, ends continuous reading and
                // moves the reading position.
                if (!focus_by_code) {
                    StopSpeech(hwnd1);		//前の音声を止める
                    g_IE.ContSpeak = EContSpeak.eSpeakNone;	//連続読み上げを止める
                    // Focus landing on BODY leaves the reading position where it was.
                    if (html1.tagName != "BODY") {
                        if (link_voice)	{	//リンクへのフォーカス移動時の場合
                            speek_str = g_IE.GetSpeekDom(html3);
                            Log($"On IE Focus: {html1.tagName} {focus_by_code} {speek_str}");
                            // An empty string means there is nothing to say for this link, so
                            // nothing is spoken.
                            if (speek_str != "") {		//hrefがなかったらいかない
                                g_IE.Sys.Speak(g_IE.hWnd, speek_str);
                            }
                        }
                        g_IE.SetCurPos(new TPosDom(html3));		//見出し移動等でも待機場所にする
                    }
                }
                // Runs once per new document: the dump numbers every element in SbrDomIdx and the
                // tree walk records parent and last-child corrections for the whole body.
                if (doc1 != g_IE.Doc2) {
                    Log("docが変わった:" + doc1.url);
                    g_IE.Doc2 = doc1;
                    FileDmpDom(g_IE, doc1);
                    Log("File Dmp Dom 終わり");
                    SetDomTree((IHTMLDOMNode)doc1.body);
                    Log("Set Dom Tree 終わり");
                }
            } catch (Exception err1) {
                // Any failure ends here with a log entry, so a focus event never throws back to
                // the caller.
                Log("On IE Focus err:" + err1.Message);
            }
        }

        /// <summary>
        /// Returns the number DmpDom stored in SbrDomIdx, or -1 for null, for nodes it never
        /// numbered (text, IMG, frame elements) and when the attribute is missing or not a number.
        /// </summary>
        private int GetDomIdx(IHTMLDOMNode dom1) {
            Object obj;
            IHTMLElement ele1;
            int idx = -1;

            if (dom1 != null) {
                try {
                    obj = dom1;
                    ele1 = (IHTMLElement)obj;
                    idx = (int)ele1.getAttribute("SbrDomIdx", 1);
                } catch (Exception) {
                    //何もしない
                }
            }
            return idx;
        }

        //親子関係セット
        private void SetDomTree(IHTMLDOMNode dom1) {
            Object obj;
            IHTMLElement ele1;
            IHTMLDOMNode ch1;

            //親子関係の設定
            try {
                ch1 = dom1.firstChild;
            } catch (Exception err1) {
                Log("SetDomTree:" + err1.Message);
                // A failing firstChild read is treated as having no children.
                ch1 = null;
            }
            if (ch1 == null) {
                if (dom1.lastChild != null) {
                    //子がいないのに最後の子がいる場合はおかしいので設定。
                    obj = dom1;
                    ele1 = (IHTMLElement)obj;
                    ele1.setAttribute("SbrLastChild", 0, 1);
                }
            } else {
                for (; ; ) {
                    IHTMLDOMNode next1;

                    // Text nodes get no attributes and are not descended into.
                    if (ch1.nodeName != "#text") {
                        if (ch1.parentNode != dom1) {
                            //親が未定義なら設定
                            obj = ch1;
                            ele1 = (IHTMLElement)obj;
                            ele1.setAttribute("SbrParent", dom1, 1);
                        }
                        //子のDOM木を調べる
                        SetDomTree(ch1);
                    }

                    next1 = ch1.nextSibling;
                    if (next1 == null) {
                        if (dom1.lastChild == ch1) {
                            //自分が最後ならセットしなくてよい
                        } else {
                            //最後の子がおかしいので補正
                            obj = dom1;
                            ele1 = (IHTMLElement)obj;
                            ele1.setAttribute("SbrLastChild", ch1, 1);
                        }
                        break;
                    }
                    ch1 = next1;
                }
            }
        }

        private int		DmpDomIdx;
        private bool	DmpDomErr;

        /// <summary>
        /// Writes one line per node, with one tab of indent per level. Elements are numbered in
        /// visit order and the number is stored in SbrDomIdx, so the error lines and GetDomIdx
        /// refer to the same numbers. Any broken link sets DmpDomErr, but the walk goes on.
        /// </summary>
        private void DmpDom(TIE ie1, StringWriter sw, IHTMLDOMNode dom1, string tab1) {
            Object obj;
            IHTMLElement ele1;
            IHTMLDOMNode ch1;
            IHTMLDOMNode prev1;
            IHTMLDOMNode next1;

            if (dom1.nodeName == "#text") {
                sw.WriteLine("{0}#text:{1}", tab1, dom1.nodeValue);
                return;
            }
            if (dom1.nodeName == "IMG") {
                obj = dom1;
                IHTMLImgElement img1 = (IHTMLImgElement)obj;
                sw.WriteLine("{0}IMG:{1}", tab1, img1.alt);
                return;
            }

            // A frame gets no number of its own; its body is dumped one level deeper, and an
            // unreadable body ends the branch.
            if (dom1.nodeName == "IFRAME" || dom1.nodeName == "FRAME") {
                sw.WriteLine("{0}フレーム ----------------------------------------------------------------------------------------------------", tab1);
                obj = dom1;
                IHTMLFrameBase2 fm1 = (IHTMLFrameBase2)obj;
                ch1 = ie1.GetIFrameBody(fm1);
                if (ch1 == null) {
                    return;
                }
                DmpDom(ie1, sw, ch1, tab1 + "\t");
                return;
            }

            obj = dom1;
            ele1 = (IHTMLElement)obj;
            ele1.setAttribute("SbrDomIdx", DmpDomIdx, 1);
            sw.WriteLine("{0}{1} {2}", tab1, DmpDomIdx, dom1.nodeName);
            // The number is taken before the children are visited, so a parent always numbers
            // lower than its descendants: body 0, its first element child 1.
            ++DmpDomIdx;

            //子のDOM木を調べる
            ch1 = null;
            try {
                ch1 = dom1.firstChild;
                if (ch1 == null) {
                    ch1 = dom1.lastChild;
                    if (ch1 != null) {
                        DmpDomErr = true;
                        sw.WriteLine("{0}\t:{1} first/last err", tab1, GetDomIdx(ch1));
                    }
                } else {
                    //最後の子かどうかの確認用
                    prev1 = null;
                    for (; ; ) {
                        try {
                            next1 = ch1.parentNode;
                        } catch (Exception) {
                            next1 = null;
                        }
                        // Checks the child's parentNode, then that the first child has no
                        // previousSibling and that every later child's previousSibling is the
                        // child visited just before it.
                        if (next1 != dom1) {
                            DmpDomErr = true;
                            sw.WriteLine("{0}\t:{1} parent err", tab1, GetDomIdx(next1));
                        }
                        try {
                            next1 = ch1.previousSibling;
                        } catch (Exception) {
                            next1 = null;
                        }
                        if (prev1 == null) {
                            if (next1 != null) {
                                DmpDomErr = true;
                                sw.WriteLine("{0}\t:{1} first err", tab1, GetDomIdx(ch1.previousSibling));
                            }
                        } else if (next1 == null || next1 != prev1) {
                            DmpDomErr = true;
                            sw.WriteLine("{0}\t:{1} prev err", tab1, GetDomIdx(ch1.previousSibling));
                        }
                        DmpDom(ie1, sw, ch1, tab1 + "\t");
                        try {
                            next1 = ch1.nextSibling;
                        } catch (Exception) {
                            next1 = null;
                        }
                        // The sibling chain must end exactly at lastChild.
                        if (next1 == null) {
                            if (ch1 == dom1.lastChild) {
                                //最後ならOK
                            } else {
                                //最後の子がおかしいのでエラー。
                                DmpDomErr = true;
                                sw.WriteLine("{0}\t:{1} last err", tab1, GetDomIdx(dom1.lastChild));
                            }
                            break;
                        }
                        prev1 = ch1;
                        ch1 = next1;
                    }
                }
            } catch (Exception) {
                //何もしない
            }
        }
        
        public void FileDmpDom(TIE ie1, mshtml.HTMLDocumentClass doc1) {
            string path1;
            // Reset on every dump, so numbering starts at 0 and errors from an earlier page are
            // not reported again.
            DmpDomErr = false;
            DmpDomIdx = 0;
            StringWriter sw = new StringWriter();

            DmpDom(ie1, sw, (IHTMLDOMNode)doc1.body, "");

            //ファイルの書き込み先
            path1 = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "Low" + "\\a.txt";
            // Overwrites the previous dump each time.
            File.WriteAllText(path1, sw.ToString());
            if (DmpDomErr) {
                Log("DOMが異常です。");
            }
        }

        //読み/書き(XML用)
        public static object ReadXML(Type tp1, string path2)
        {
            // Returns null on any failure, such as a missing file or XML that does not match tp1,
            // so callers must check for it.
            try
            {
                XmlSerializer ser = new XmlSerializer(tp1);
                FileStream fs = new FileStream(path2, FileMode.Open);
                object ret1 = ser.Deserialize(fs);
                fs.Close();
                return (ret1);
            } catch (System.Exception)
            {
                Log("read options NG");
                return (null);
            }
        }

        /// <summary>
        /// Serializes using the runtime type of data1; a null data1 throws inside the try and gives
        /// false, the same as a write failure.
        /// </summary>
        public static bool WriteXML(object data1, string path1) {
            StreamWriter sw;
            XmlSerializer ser;
            try {
                data1.GetType();
                ser = new XmlSerializer(data1.GetType());
                sw = new StreamWriter(path1);
                ser.Serialize(sw, data1);
                sw.Close();
            } catch (System.Exception) {
                return (false);
            }
            return (true);
        }
    }
}
