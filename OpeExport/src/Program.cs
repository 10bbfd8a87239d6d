/*
 * Starts the export form and offers a switchable log: a first command-line argument of /L, in any
 * letter case, turns on appending timestamped UTF-8 lines to OpeExport.log on the desktop.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace OpeExport {
	static class Program {
		public static bool s_bLog;
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			s_bLog = false;
			string[] strArgs = System.Environment.GetCommandLineArgs();
			if (strArgs.Length >= 2) {
				// strArgs[0] is the program path, so the switch is checked only at index 1.
				if (string.Compare(strArgs[1], "/L", true) == 0) {
					s_bLog = true;
				}
			}
			Application.Run(new FormExportMain());
		}

		public static void OutputLog(string strMsg) {
			if (s_bLog == false) {
				return;
			}
			string strFn = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\OpeExport.log";
			DateTime date = DateTime.Now;
			// D4, D2 and D3 pad with zeros, so 7 milliseconds prints as 007.
			string strFomat = "[{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}.{6:D3}] {7}\r\n";
			string strBuf = string.Format(strFomat,
						date.Year, date.Month, date.Day,
						date.Hour, date.Minute, date.Second, date.Millisecond,
						strMsg);
			System.IO.File.AppendAllText(strFn, strBuf, Encoding.UTF8);
		}

		public static string TITLE = "セットファイル変換";
	}
}
