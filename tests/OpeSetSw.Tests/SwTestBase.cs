using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using OpeLib;
using OpeSetSw;
using OpeTests;

namespace OpeSetSw.Tests
{
    // テスト用のセットフォルダ（一時フォルダ）と、Program.Main が引数解析の後に行う初期化
    public abstract class SwTestBase : IDisposable
    {
        protected readonly string m_strDir;       // セットフォルダ
        protected readonly string m_strIni;       // 008 が渡す形の設定ファイル名（'\' 区切り）

        protected SwTestBase()
        {
            // The Set folder sits inside a fresh temp folder, so Dispose can delete the parent
            // whole.
            m_strDir = Path.Combine(FormDriver.NewTempDir("OpeSetSwTests"), "Set");
            Directory.CreateDirectory(Path.Combine(m_strDir, "Sound"));
            // Kept with '\' separators in the form 008 passes. WriteIni and the tests swap them
            // back to '/' before touching the file.
            m_strIni = (m_strDir + "/" + ComStrs.strsScanType[0] + ".ini").Replace('/', '\\');
            // 送ったメッセージの記録
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", Path.Combine(m_strDir, "native.log"));
            FormDriver.PrepareShadowInstall();
            FormDriver.CopyNativeStub(typeof(FormSetSwMain).Assembly);
            // OpeSetKb is shadow-copied on its own, so it needs its own stub beside it.
            FormDriver.CopyNativeStub(typeof(OpeSetKb.FormMix).Assembly);
        }

        public void Dispose()
        {
            FormDriver.DisposeOpenForms();
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", null);
            // Removes the whole folder from NewTempDir, not just Set.
            Directory.Delete(Path.GetDirectoryName(m_strDir), true);
        }

        protected void WriteIni(string strText)
        {
            // CRLF line ends, UTF-8.
            File.WriteAllText(m_strIni.Replace('\\', '/'), strText.Replace("\n", "\r\n"), Encoding.UTF8);
        }

        // Program.Main の引数解析以降（設定画面のハンドル 0x2000、ｷｰﾎﾞｰﾄﾞｽｷｬﾝのｽﾛｯﾄ 6）と画面の表示
        protected FormSetSwMain Open(int iScanType, int iSwCount)
        {
            SetP("s_hSetupWnd", (IntPtr)0x2000);
            SetP("s_iSwCount", iSwCount);
            SetP("s_iScanType", iScanType);
            SetP("s_iWndMenuItemType", 6);
            SetP("s_strSSIFile", m_strIni);
            SetP("s_strSetDir", Path.GetDirectoryName(m_strIni));
            SetP("s_strJumpPosListFile", Path.GetDirectoryName(m_strIni) + @"\JumpPosList.ini");
            SetP("s_bImeControl", false);
            // Three separate SetSwInfo are loaded from the same file, so edits to s_ssiEdit leave
            // s_ssiBase and s_ssiBack untouched.
            foreach (string strName in new[] { "s_ssiBase", "s_ssiBack", "s_ssiEdit" })
            {
                SetSwInfo ssi = new SetSwInfo();
                ComApi.AllocSetSwInfo(ref ssi);
                ComApi.InitSetSwInfo(ref ssi, m_strIni, iScanType, iSwCount);
                SetP(strName, ssi);
            }
            FormSetSwMain fm = new FormSetSwMain();
            FormDriver.Run(() => fm.Show(), f => { });
            return fm;
        }

        // Program は internal なので静的フィールドはリフレクションで扱う
        private static readonly Type s_tProgram = typeof(FormSetSwMain).Assembly.GetType("OpeSetSw.Program");

        protected static void SetP(string strName, object value)
        {
            // GetField without binding flags finds only public fields, so each name must be a
            // public static field of Program.
            s_tProgram.GetField(strName).SetValue(null, value);
        }

        protected static SwFuncInfo[] Funcs(int i, int j)
        {
            // Read fresh from s_ssiEdit on every call, so the tests and the screen work on the
            // same data.
            return ((SetSwInfo)s_tProgram.GetField("s_ssiEdit").GetValue(null)).stsSwInfo[i].stsActionInfo[j].stsFuncInfo;
        }

        protected static SwFuncInfo Cell(int i, int j, int k)
        {
            return Funcs(i, j)[k];
        }

        protected static void SetCell(int i, int j, int k, int iType, int iId)
        {
            Funcs(i, j)[k].iEventType = iType;
            Funcs(i, j)[k].iEventId = iId;
        }

        protected static Button FuncButton(FormSetSwMain fm, int i, int j, int k)
        {
            // Each switch's buttons are indexed [action, func].
            return FormDriver.Get<SwitchControl[]>(fm, "m_clsSwCtrl")[i].m_buttonsFunc[j, k];
        }

        // 選択範囲の始点と終点
        protected static string Sel(FormSetSwMain fm)
        {
            return FormDriver.Get<string>(fm, "m_strSelectFuncNameS") + "-" + FormDriver.Get<string>(fm, "m_strSelectFuncNameE");
        }

        protected static void Menu(Form fm, string strItem)
        {
            FormDriver.Get<ToolStripMenuItem>(fm, strItem).PerformClick();
        }
    }
}
