/*
 * Holds a found node with its start and end offsets; -1 in both, as the default constructor and
 * InitPos set, marks no offset range.
 */
using mshtml;
namespace HookCS {
	public class TPosDom {
		public IHTMLDOMNode DomPos;
		public int StartPos;
		public int EndPos;
		public TPosDom () {
			InitPos ();
		}
		public TPosDom (IHTMLDOMNode dom1) : this (dom1, -1, -1) { }
		public TPosDom (IHTMLDOMNode dom1, int st, int ed) {
			DomPos = dom1;
			StartPos = st;
			EndPos = ed;
		}
		public void InitPos () {
			DomPos = null;
			StartPos = -1;
			EndPos = -1;
		}
	}
}
