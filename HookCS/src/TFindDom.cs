/*
 * Supplies flag bits and tree helpers for searches over an mshtml document, plus the base search
 * state that subclasses extend. An element can redirect ParentDom and LastChildDom by holding a
 * node in its SbrParent or SbrLastChild attribute. TFindDom keeps the flags, target tags,
 * direction and result in Pos, and MatchDom is the hook a derived search overrides; here it never
 * matches.
 */
using System;
using System.Windows.Forms;
using mshtml;

namespace HookCS {
	public class TConst {
		public const int NullAltImg = 0x01;
		public const int EmptyAltImg = 0x02;
		public const int NullHrefA = 0x04;
		public const int InvisibleDom = 0x08;
		public const int BreakOnUp = 0x10;
		public const int NoRB = 0x20;
		public const int NoRT = 0x40;
		/// <summary>
		/// Covers both alt cases at once, since NullAltImg | EmptyAltImg gives 0x03.
		/// </summary>
		public const int NoAltImg = 0x03;
		public char[] SepLine = new [] { '。' };
		public const string SepS = "。";
		public bool IsPeriod (char ch1) {
			return !( SepS.IndexOf (ch1) == -1);
		}
		public IHTMLDOMNode ParentDom (IHTMLDOMNode dom1) {
			try {
				if (dom1.nodeName != "#text") {
					IHTMLElement ele1 = (IHTMLElement)dom1;
					Object dom2 = ele1.getAttribute ("SbrParent", 1);
					if (dom2 != null && dom2 is IHTMLDOMNode) {
						return (IHTMLDOMNode)dom2;
					}
				}
			} catch (System.Exception) {
			}
			// Text nodes, a missing or non-node attribute, and a thrown error all fall back to the
			// DOM's own link.
			return dom1.parentNode;
		}
		public IHTMLDOMNode LastChildDom (IHTMLDOMNode dom1) {
			try {
				if (dom1.nodeName != "#text") {
					IHTMLElement ele1 = (IHTMLElement)dom1;
					Object dom2 = ele1.getAttribute ("SbrLastChild", 1);
					if (dom2 != null && dom2 is IHTMLDOMNode) {
						return (IHTMLDOMNode)dom2;
					}
				}
			} catch (System.Exception) {
			}
			return dom1.lastChild;
		}
	}
	public class TFindDom : TConst {
		public long FindFlags;
		public TPosDom Pos = new TPosDom ();
		public EDomNav NavFind;
		public bool Forward;
		public string Tags;

		public int RootNest = -9999;

		public string AtomTags =
			"\t#text\tINPUT\tOBJECT\tIMG\tEMBED\tAPPLET\tHR\tTEXTAREA\tSELECT\t";

		public char[] Sep = new [] { '。' };

		public TFindDom (string tags, EDomNav nav1) {
			Tags = tags;
			NavFind = nav1;
			// Only eFirstDom and eNextDom walk forward.
			Forward = (nav1 == EDomNav.eFirstDom || nav1 == EDomNav.eNextDom);
		}

		public virtual bool MatchDom (IHTMLDOMNode dom1, EDomDir dir1) {
			return false;
		}

		/// <summary>
		/// A hit needs tabs on both sides: in "\t#text\tINPUT\t", INPUT sits at 7 between tabs at 6
		/// and 12, so true; PUT is found at 9 after N, the scan resumes at 13 and returns false.
		/// </summary>
		public bool FindTabText (String tbl1, String str1) {
			int schP, schEndP;

			int tblLen = tbl1.Length;
			int strLen = str1.Length;

			for (int chkPos = 0; chkPos < tblLen;) {
				schP = tbl1.IndexOf (str1, chkPos);
				if (schP == -1) {
					return false;
				}
				schEndP = schP + strLen;
				if (0 <= schP - 1 && schEndP < tblLen) {
					if (tbl1[schP - 1] == '\t' && tbl1[schEndP] == '\t') {
						return true;
					}
				}
				chkPos = schEndP + 1;
			}
			return false;
		}
		/// <summary>
		/// Judges by the parent whether a node counts as text: children of RUBY and RT count unless
		/// NoRB or NoRT is set in FindFlags, children of RP never count, and anything else always
		/// does.
		/// </summary>
		public bool CheckRuby (IHTMLDOMNode dom1) {
			IHTMLDOMNode dom2;
			dom2 = ParentDom (dom1);
			if (dom2 != null) {
				switch (dom2.nodeName) {
				case "RUBY":
					return ((FindFlags & TConst.NoRB) == 0);
				case "RT":
					return ((FindFlags & TConst.NoRT) == 0);
				case "RP":
					//ルビのカッコはテキスト扱いにしない
					return false;
				}
			}
			return true;
		}
	}
}
