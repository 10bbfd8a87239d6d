/*
 * Compares DicWordInfo objects by iScore so that non-generic sorts place higher scores first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OpeLib;

using ComApi = OpeLib.ComApi;

namespace OpeExport {
	// ソート用コンペアクラス
	// IComparer型を継承して定義
	class DicWordInfoComparer : System.Collections.IComparer {
		public DicWordInfoComparer() : base() {
		}

		public int Compare(object x , object y)
		{
			int iResult = 0;
			try {
				// With x.iScore 3 and y.iScore 5 this gives 2, placing x after y; a failed cast
				// logs and returns 0.
				iResult = ((DicWordInfo)y).iScore - ((DicWordInfo)x).iScore;
			} catch (Exception exc) {
                ComApi.OutputEventLog(exc);
			}
			return iResult;
		}
	}
}
