// Stands in for the Internet Explorer DOM interop (Microsoft.mshtml.dll, namespace mshtml), which Mono
// does not have: only the interfaces and members HookCS (001) uses. A page is any set of objects that
// implement them (a test hands in its own); HTMLDocumentClass is a plain class to derive from.
using System.Collections;

namespace mshtml
{
    public interface IHTMLDOMNode
    {
        string nodeName { get; }
        object nodeValue { get; }
        IHTMLDOMNode parentNode { get; }
        IHTMLDOMNode firstChild { get; }
        IHTMLDOMNode lastChild { get; }
        IHTMLDOMNode previousSibling { get; }
        IHTMLDOMNode nextSibling { get; }
        IHTMLDOMNode appendChild(IHTMLDOMNode newChild);
    }

    public interface IHTMLElement
    {
        string tagName { get; }
        string innerText { get; }
        IHTMLElement parentElement { get; }
        object children { get; }
        IHTMLStyle style { get; }
        object document { get; }
        object getAttribute(string strAttributeName, int lFlags = 0);
        void setAttribute(string strAttributeName, object AttributeValue, int lFlags = 1);
    }

    public interface IHTMLElement2
    {
        IHTMLRect getBoundingClientRect();
    }

    public interface IHTMLRect
    {
        int left { get; }
        int top { get; }
        int right { get; set; }
        int bottom { get; }
    }

    public interface IHTMLStyle
    {
        string borderStyle { get; set; }
        object borderColor { get; set; }
        object borderWidth { get; set; }
        object left { get; set; }
        object top { get; set; }
        object width { get; set; }
        object height { get; set; }
        string visibility { get; set; }
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
    }

    public interface IHTMLTable
    {
        IHTMLElementCollection rows { get; }
        void deleteRow(int index = -1);
    }

    public interface IHTMLImgElement
    {
        string alt { get; }
    }

    public interface IHTMLDocument2
    {
        IHTMLElement body { get; }
        string url { get; }
        IHTMLElement createElement(string eTag);
    }

    public interface IHTMLWindow2
    {
        IHTMLDocument2 document { get; }
    }

    public interface IHTMLFrameBase2
    {
        IHTMLWindow2 contentWindow { get; }
    }

    /// <summary>
    /// 文書（IE の HTMLDocument コクラス）
    /// </summary>
    public class HTMLDocumentClass : IHTMLDocument2
    {
        public virtual IHTMLElement body { get; set; }
        public virtual string url { get; set; }

        public virtual IHTMLElement createElement(string eTag)
        {
            return null;
        }
    }
}
