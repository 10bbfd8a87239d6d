/*
 * A Windows Forms dialog that takes an old-format .ope set file, an output .opz path and a source
 * version, then hands all three to FormProgress for conversion. On load it walks m_stsRegVerInfo
 * in order. For each installed App Paths key it reads OpeNavi.ini under that install's EXE folder,
 * and where the ini points to an existing set file it fills the set-file box, checks the matching
 * version button and sets the open dialog's start folder. The loop never breaks, so the last
 * matching table entry wins: if both an EX2_1 and a VER2_0 entry match, VER2_0 is shown. Each
 * handler catches its own exceptions and writes them only to debug output.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

using Api = OpeLib.ComApi;
using Ope = OpeLib;

namespace OpeExport
{
	public partial class FormExportMain : Form
	{
		// [Win 64 On 32対応]レジストリについて
		struct RegVerInfo
		{
			/// <summary>
			/// Version to select when this entry's install is found; it also picks which ini
			/// sections are read.
			/// </summary>
			public Ope._OpeVer sfv;
			/// <summary>
			/// Subkey under HKEY_LOCAL_MACHINE whose "Path" value gives the install folder.
			/// </summary>
			public string strKey;
			public RegVerInfo(Ope._OpeVer p_sfv, string p_strKey)
			{
				sfv = p_sfv;
				strKey = p_strKey;
			}
		}
		/// <summary>
		/// Scan table for the Load handler. Row order sets priority, because a later match
		/// overwrites an earlier one.
		/// </summary>
		private static RegVerInfo[] m_stsRegVerInfo = new RegVerInfo[]
		{
			new RegVerInfo(Ope._OpeVer.EX2_1, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4b.exe"),
			new RegVerInfo(Ope._OpeVer.EX2_1, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4b(S).exe"),
			new RegVerInfo(Ope._OpeVer.EX2_1, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4b(T).exe"),
			new RegVerInfo(Ope._OpeVer.EX2_0, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4a.exe"),
			new RegVerInfo(Ope._OpeVer.EX2_0, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4a(S).exe"),
			new RegVerInfo(Ope._OpeVer.EX2_0, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4a(T).exe"),
			new RegVerInfo(Ope._OpeVer.EX1_0, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi3.exe"),
			new RegVerInfo(Ope._OpeVer.EX1_0, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi3(S).exe"),
			new RegVerInfo(Ope._OpeVer.EX1_0, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi3(T).exe"),
			new RegVerInfo(Ope._OpeVer.VER2_0, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi2.exe"),
			new RegVerInfo(Ope._OpeVer.VER2_0, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi2(S).exe"),
			new RegVerInfo(Ope._OpeVer.VER2_0, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi2(T).exe"),
		};

		// [Win 64 On 32対応]レジストリについて
		private const string REGKEY_4b	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4b.exe";
		private const string REGKEY_4bS	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4b(S).exe";
		private const string REGKEY_4bT	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4b(T).exe";
		private const string REGKEY_4	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4a.exe";
		private const string REGKEY_4S	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4a(S).exe";
		private const string REGKEY_4T	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi4a(T).exe";
		private const string REGKEY_3	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi3.exe";
		private const string REGKEY_3S	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi3(S).exe";
		private const string REGKEY_3T	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi3(T).exe";
		private const string REGKEY_2	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi2.exe";
		private const string REGKEY_2S	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi2(S).exe";
		private const string REGKEY_2T	= @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\openavi2(T).exe";

		/// <summary>
		/// Start folder for the set-file open dialog. It begins as the Desktop and is replaced by
		/// the set directory found on load.
		/// </summary>
		private string m_strDefSetDir;
		/// <summary>
		/// Start folder for the output save dialog; in this class it is only ever set to the
		/// Desktop.
		/// </summary>
		private string m_strDefOutDir;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormExportMain()
		{
			InitializeComponent();

			m_strDefSetDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			m_strDefOutDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		}

		/// <summary>
		/// フォーム Load イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormExportMain_Load(object sender, EventArgs e)
		{
			try
			{
				// Checked before the scan so that one version is selected even when no install is
				// found.
				radioButtonExVer2_1.Checked = true;

				for (int i = 0; i < m_stsRegVerInfo.Length; i++)
				{
					if (IsExistRegKey(m_stsRegVerInfo[i].strKey) == true)
					{
						// A missing or empty "Path" value skips this entry.
						string strOpePath = Api.GetRegistryString(Registry.LocalMachine, m_stsRegVerInfo[i].strKey, "Path");
						if (string.IsNullOrEmpty(strOpePath) == false)
						{
							// Built by concatenation, so a Path of C:\X gives
							// C:\X\EXE\OpeNavi.ini.
							String strOpeIni = strOpePath + @"\EXE\OpeNavi.ini";

							if (File.Exists(strOpeIni) == true)
							{
								string strSetDir = string.Empty;
								string strSetFilePath = string.Empty;

								// EX versions keep the set folder and file name under PATH/SETPATH
								// and SYSTEM/SET. VER2_0 and EX1_0 use Folders/OpeNavi and
								// InterfaceSet/InterfaceSetFile.
								switch (m_stsRegVerInfo[i].sfv)
								{
								case Ope._OpeVer.EX2_0:
								case Ope._OpeVer.EX2_1:
									strSetDir = Api.GetPrivateProfileStringWrapper("PATH", "SETPATH", string.Empty, 260, strOpeIni);
									strSetFilePath = Api.GetPrivateProfileStringWrapper("SYSTEM", "SET", string.Empty, 260, strOpeIni);
									break;
								case Ope._OpeVer.VER2_0:
								case Ope._OpeVer.EX1_0:
									strSetDir = Api.GetPrivateProfileStringWrapper("Folders", "OpeNavi", string.Empty, 260, strOpeIni);
									strSetFilePath = Api.GetPrivateProfileStringWrapper("InterfaceSet", "InterfaceSetFile", string.Empty, 260, strOpeIni);
									break;
								default:
									break;
								}

								// If the file value is rooted, Path.Combine returns it alone and
								// the folder is ignored. If both values are empty the result is
								// "", File.Exists is false, and the entry is skipped.
								string strSetPath = Path.Combine(strSetDir, strSetFilePath);
								if (File.Exists(strSetPath) == true)
								{
									// バージョン選択
									switch (m_stsRegVerInfo[i].sfv)
									{
									case Ope._OpeVer.EX2_1:
										radioButtonExVer2_1.Checked = true;
										break;
									case Ope._OpeVer.EX2_0:
										radioButtonExVer2_0.Checked = true;
										break;
									case Ope._OpeVer.EX1_0:
										radioButtonExVer1_0.Checked = true;
										break;
									case Ope._OpeVer.VER2_0:
										radioButtonVer2_0.Checked = true;
										break;
									default:
										break;
									}

									// セットファイル
									textBoxSetFile.Text = strSetPath;

									// セットファイル初期ディレクトリ
									m_strDefSetDir = strSetDir;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// An exception stops the scan, so later table entries are not checked. Whatever
				// was already filled in stays on the form.
				System.Diagnostics.Debug.WriteLine("O10 [Ex:" + ex.Message + "]");
			}
		}

		/// <summary>
		/// 「参照」ボタン(セットファイル) クリックイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonRefSetFile_Click(object sender, EventArgs e)
		{
			try
			{
				// ダイアログの選択結果
				using (System.Windows.Forms.OpenFileDialog od = new OpenFileDialog())
				{
					od.Title = "ﾌｧｲﾙを開く - " + Program.TITLE;
					// Opens in the folder found on load, or the Desktop if none was found.
					od.InitialDirectory = m_strDefSetDir;
					od.FileName = "";
					od.Filter = "ｲﾝﾀｰﾌｪｰｽｾｯﾄﾌｧｲﾙ (*.ope)|*.ope";
					if (od.ShowDialog() == DialogResult.OK)
					{
						// ファイル名取得
						textBoxSetFile.Text = od.FileName;
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine("O11 [Ex:" + ex.Message + "]");
			}
		}

		private void buttonRefOutputFile_Click(object sender, EventArgs e)
		{
			try
			{
				// ダイアログの選択結果
				using (System.Windows.Forms.SaveFileDialog fd = new SaveFileDialog())
				{
					fd.Title = "ﾌｧｲﾙを保存 - " + Program.TITLE;
					fd.InitialDirectory = m_strDefOutDir;
					fd.FileName = "";
					fd.Filter = "ｲﾝﾀｰﾌｪｰｽｾｯﾄ圧縮ﾌｧｲﾙ (*.opz)|*.opz";

					// デフォルトのファイルタイプ
					fd.AddExtension = true;
					// With AddExtension on, a typed name "out" is saved as "out.opz".
					fd.DefaultExt = ".opz";

					if (fd.ShowDialog() == DialogResult.OK)
					{
						// ファイル名取得
						textBoxOpzFile.Text = fd.FileName;
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine("O12 [Ex:" + ex.Message + "]");
			}
		}

		private void buttonExec_Click(object sender, EventArgs e)
		{
			try
			{
				string strSetFile = textBoxSetFile.Text;
				string strOutputFile = textBoxOpzFile.Text;

				// The checks run in order and the first failure shows a message and returns. The
				// input must be non-empty, end in .ope and exist; the output must be non-empty and
				// end in .opz.
				if (string.IsNullOrEmpty(strSetFile) == true)
				{
					MessageBox.Show("ｾｯﾄﾌｧｲﾙが入力されていません。", Program.TITLE);
					return;
				}
				// The comparison ignores case, so ".OPE" is accepted.
				if (string.Compare(Path.GetExtension(strSetFile), ".ope", true) != 0)
				{
					MessageBox.Show("ｾｯﾄﾌｧｲﾙが正しく指定されていません。\r\n拡張子が「.ope」のﾌｧｲﾙを指定して下さい。"
						, Program.TITLE);
					return;
				}
				if (File.Exists(strSetFile) == false)
				{
					MessageBox.Show("ｾｯﾄﾌｧｲﾙが存在しません。", Program.TITLE);
					return;
				}

				// Reads the set file as an ini file. Only a VersionNo of exactly "5.0" is
				// rejected; an empty or missing value passes.
				string strVersionNo = Api.GetPrivateProfileStringWrapper("VERSION", "VersionNo", "", 4, strSetFile);
				if (string.Compare(strVersionNo, "5.0") == 0)
				{
					MessageBox.Show("ｵﾍﾟﾚｰﾄﾅﾋﾞEX(Ver3.0)用のｾｯﾄﾌｧｲﾙが指定されています。\r\n旧ﾊﾞｰｼﾞｮﾝのｾｯﾄﾌｧｲﾙを指定して下さい。"
						, Program.TITLE);
					return;
				}

				// The output path is checked only for text and extension; its folder is not
				// checked here.
				if (string.IsNullOrEmpty(strOutputFile) == true)
				{
					MessageBox.Show("出力ﾌｧｲﾙが入力されていません。", Program.TITLE);
					return;
				}
				if (string.Compare(Path.GetExtension(strOutputFile), ".opz", true) != 0)
				{
					MessageBox.Show("出力ﾌｧｲﾙが正しく指定されていません。\r\n拡張子が「.opz」のﾌｧｲﾙを指定して下さい。"
						, Program.TITLE);
					return;
				}

				// Maps the checked radio button to a version. If none is checked, EX2_1 is used.
				Ope._OpeVer sfv;
				if (radioButtonExVer2_1.Checked == true)
				{
					sfv = Ope._OpeVer.EX2_1;
				}
				else if (radioButtonExVer2_0.Checked == true)
				{
					sfv = Ope._OpeVer.EX2_0;
				}
				else if (radioButtonExVer1_0.Checked == true)
				{
					sfv = Ope._OpeVer.EX1_0;
				}
				else if (radioButtonVer2_0.Checked == true)
				{
					sfv = Ope._OpeVer.VER2_0;
				}
				else
				{
					sfv = Ope._OpeVer.EX2_1;
				}

				Program.OutputLog(string.Format("変換開始 [{0}][{1}][{2}]", sfv, strSetFile, strOutputFile));

				this.Enabled = false;

				// 実行
				using (FormProgress wd = new FormProgress(sfv, strSetFile, strOutputFile))
				{
					wd.ShowDialog();
					// Only OK is reported as finished; any other result is reported as cancelled.
					if (wd.DialogResult == DialogResult.OK)
					{
						MessageBox.Show("変換が終了しました。", Program.TITLE);
					}
					else
					{
						MessageBox.Show("変換がキャンセルされました。", Program.TITLE);
					}
				}

				this.Enabled = true;

				Program.OutputLog("変換終了");
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine("O13 [Ex:" + ex.Message + "]");
				// Needed because an exception skips the re-enable at 538 and would otherwise leave
				// the form disabled.
				this.Enabled = true;
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		// [Win 64 On 32対応]レジストリについて
		#region サブキー存在確認
		/// <summary>
		/// サブキー存在確認
		/// </summary>
		/// <param name="p_strSubKey">(in) サブキー</param>
		/// <returns>判定結果(true:存在する/false:存在しない)</returns>
		private bool IsExistRegKey(string p_strSubKey)
		{
			// Reports only whether the key exists under HKEY_LOCAL_MACHINE. OpenSubKey returns
			// null for a missing key.
			bool blRet = false;

			RegistryKey subKey = null;
			// Exceptions on open, such as denied access, are swallowed, so the key counts as
			// absent.
			try
			{
				subKey = Registry.LocalMachine.OpenSubKey(p_strSubKey);
			}
			catch (Exception)
			{
				// 例外は破棄する
			}
			finally
			{
				if (subKey != null)
				{
					blRet = true;
					// The key is closed at once because callers read values through
					// Api.GetRegistryString, not through this handle.
					subKey.Close();
				}
			}

			return blRet;
		}
		#endregion


	}
}
