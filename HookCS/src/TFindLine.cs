/*
 * Decides where a line search over DOM nodes stops. A node named in neither Tags nor AtomTags
 * never matches, and a non-blank text node matches as a whole node with -1 offsets. BR and other
 * listed non-atom tags set FoundBreak instead of matching, BR only when leaving it, while a listed
 * atom tag matches only on SkipOut.
 */
using System;
using System.Windows.Forms;
using mshtml;

namespace HookCS {
	public class TFindLine : TFindDom {
		public bool FoundBreak;
		public TFindLine (string tags, EDomNav nav1) : base (tags, nav1) { }
		public override bool MatchDom (IHTMLDOMNode dom1, EDomDir dir1) {
			string name = dom1.nodeName;
			if (!FindTabText (Tags, name) &&
				!FindTabText (AtomTags, name)) {
				return false;
			}
			if (name == "#text") {
				string str1 = dom1.nodeValue as String;
				if (str1 != null && str1.Trim ().Length != 0) {
					Pos.DomPos = dom1;
					Pos.StartPos = -1;
					Pos.EndPos = -1;
					return true;
				}
			}
			if (name == "BR") {
				//１行扱い
				if (dir1 == EDomDir.SkipOut) {
					FoundBreak = true;
				}
				return false;
			}
			if (FindTabText (AtomTags, name)) {
				//１子要素のタグ
				if (dir1 == EDomDir.SkipOut && FindTabText (Tags, name)) {
					Pos.DomPos = dom1;
					Pos.StartPos = -1;
					Pos.EndPos = -1;
					return true;
				}
			} else {
				//１ドキュメント扱い
				FoundBreak = true;
			}
			return false;
		}
	}
}
