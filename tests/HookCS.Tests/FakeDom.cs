using System.Collections.Generic;
using mshtml;
using SHDocVw;

namespace HookCS.Tests
{
    // テスト用の小さなページ：mshtml のインターフェイスを持つ要素とテキスト
    public class Txt : IHTMLDOMNode
    {
        public El Up;
        public Txt(string s) { nodeValue = s; }
        public string nodeName { get { return "#text"; } }
        public object nodeValue { get; set; }
        public IHTMLDOMNode parentNode { get { return Up; } }
        public IHTMLDOMNode firstChild { get { return null; } }
        public IHTMLDOMNode lastChild { get { return null; } }
        /// <summary>
        /// Up is read without a null check, so a text that was never appended throws here. El
        /// returns null in the same case.
        /// </summary>
        public IHTMLDOMNode previousSibling { get { return Up.Sibling(this, -1); } }
        public IHTMLDOMNode nextSibling { get { return Up.Sibling(this, 1); } }
        /// <summary>
        /// Text nodes take no children: the node passed in is ignored and null is returned.
        /// </summary>
        public IHTMLDOMNode appendChild(IHTMLDOMNode n) { return null; }
    }

    public class Coll : List<object>, IHTMLElementCollection
    {
        public int length { get { return Count; } }
    }

    public class El : IHTMLDOMNode, IHTMLElement, IHTMLElement2, IHTMLStyle, IHTMLRect, IHTMLTable, IHTMLImgElement
    {
        public El Up;
        public List<IHTMLDOMNode> Kids = new List<IHTMLDOMNode>();
        public Dictionary<string, object> Attr = new Dictionary<string, object>();
        public object Doc;

        public El(string tag, params object[] kids)
        {
            tagName = tag;
            foreach (object k in kids)
            {
                // Strings become text nodes. Any other argument must be an IHTMLDOMNode, or the
                // cast throws.
                IHTMLDOMNode n = (k is string) ? new Txt((string)k) : (IHTMLDOMNode)k;
                appendChild(n);
            }
        }

        public IHTMLDOMNode Sibling(IHTMLDOMNode n, int d)
        {
            // A node not among Kids gives IndexOf -1, so with d = 1 the first child comes back
            // rather than null.
            int i = Kids.IndexOf(n) + d;
            return (0 <= i && i < Kids.Count) ? Kids[i] : null;
        }

        public string nodeName { get { return tagName; } }
        public object nodeValue { get; set; }
        public IHTMLDOMNode parentNode { get { return Up; } }
        public IHTMLDOMNode firstChild { get { return Kids.Count == 0 ? null : Kids[0]; } }
        public IHTMLDOMNode lastChild { get { return Kids.Count == 0 ? null : Kids[Kids.Count - 1]; } }
        public IHTMLDOMNode previousSibling { get { return Up == null ? null : Up.Sibling(this, -1); } }
        public IHTMLDOMNode nextSibling { get { return Up == null ? null : Up.Sibling(this, 1); } }
        public IHTMLDOMNode appendChild(IHTMLDOMNode n)
        {
            Kids.Add(n);
            // Only El and Txt can be appended; any other node fails the cast.
            if (n is El) ((El)n).Up = this; else ((Txt)n).Up = this;
            return n;
        }

        public string tagName { get; set; }
        public string innerText
        {
            get
            {
                string s = "";
                // Joins the text of all descendants in order with nothing between them, e.g.
                // P("一行目", A("リンク"), "続き") gives "一行目リンク続き".
                foreach (IHTMLDOMNode n in Kids) s += (n is Txt) ? (string)n.nodeValue : ((El)n).innerText;
                return s;
            }
            // Replaces every child with one text node; the removed children keep their Up.
            set { Kids.Clear(); appendChild(new Txt(value)); }
        }
        public IHTMLElement parentElement { get { return Up; } }
        public object children
        {
            get
            {
                Coll c = new Coll();
                foreach (IHTMLDOMNode n in Kids) if (n is El) c.Add(n);
                return c;
            }
        }
        /// <summary>
        /// The element is its own style and its own rect. So style.left (object) and
        /// getBoundingClientRect().left (int) are separate members.
        /// </summary>
        public IHTMLStyle style { get { return this; } }
        /// <summary>
        /// Walks up to the nearest element whose Doc was set, which is the body handed to a Doc.
        /// </summary>
        public object document { get { return Doc ?? (Up == null ? null : Up.document); } }
        public object getAttribute(string name, int flags = 0)
        {
            object v;
            return Attr.TryGetValue(name, out v) ? v : null;
        }
        public void setAttribute(string name, object value, int flags = 1) { Attr[name] = value; }

        public IHTMLRect getBoundingClientRect() { return this; }
        public int left { get; set; }
        public int top { get; set; }
        public int right { get; set; }
        public int bottom { get; set; }

        public string borderStyle { get; set; }
        public object borderColor { get; set; }
        public object borderWidth { get; set; }
        object IHTMLStyle.left { get; set; }
        object IHTMLStyle.top { get; set; }
        public object width { get; set; }
        public object height { get; set; }
        public string visibility { get; set; }

        public IHTMLElementCollection rows
        {
            get
            {
                Coll c = new Coll();
                // Only direct TR or TBODY children count, compared in upper case.
                foreach (IHTMLDOMNode n in Kids) if (n.nodeName == "TR" || n.nodeName == "TBODY") c.Add(n);
                return c;
            }
        }
        public void deleteRow(int index = -1) { }
        public string alt { get; set; }
    }

    public class Doc : HTMLDocumentClass, IWebBrowser2
    {
        public Doc(El body1) { body = body1; body1.Doc = this; url = "file:///page.htm"; }
        /// <summary>
        /// Always gives a DIV, whatever tag is asked for.
        /// </summary>
        public override IHTMLElement createElement(string eTag) { return new El("DIV"); }
        public int HWND { get { return 0x1234; } }
        public object Document { get { return this; } }
    }
}
