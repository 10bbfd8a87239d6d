using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using OpeLib;
using OpeSetup;
using OpeTests;
using Xunit;

namespace OpeSetMgr.Tests
{
    // 設定ﾌｧｲﾙﾏﾈｰｼﾞｬｰのﾃｽﾄ共通: ﾃｽﾄ用のｾｯﾄを作り、Main がﾗｲｾﾝｽﾁｪｯｸの後に行うことをして主画面を開く
    public abstract class SetMgrFixture : IDisposable
    {
        /// <summary>
        /// Same key under HKCU and HKLM that the program reads; tests check its values directly.
        /// </summary>
        protected const string REG = @"SoftWare\fentato\OpeNavi\TT";
        protected readonly string m_strDir;
        protected readonly string m_strAppData;
        protected readonly string m_strStdDir;
        private protected FormSetupMain m_fm;

        // Mono の HKLM (最初のﾚｼﾞｽﾄﾘ参照の前に決める): ｲﾝｽﾄｰﾙが置く既定値
        private static readonly string s_strMachineReg = Path.Combine(Path.GetTempPath(), "OpeSetMgrTests.registry");

        /// <summary>
        /// Runs once before any registry access. Both 0s are the install defaults that
        /// CurrentUserSetup copies to the user, which the tool-menu test relies on.
        /// </summary>
        static SetMgrFixture()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", s_strMachineReg);
            ComApi.SetRegistryDWord(Registry.LocalMachine, REG, "AutoSave", 0);
            ComApi.SetRegistryDWord(Registry.LocalMachine, REG, "AutoIme", 0);
        }

        protected SetMgrFixture()
        {
            // Fresh temporary folder per test, removed in Dispose.
            m_strDir = FormDriver.NewTempDir("OpeSetMgrTests");
            FormDriver.PrepareShadowInstall();
            // Must precede GetOpeAppDataPath, which is read on the next line.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_strDir, "config"));
            m_strAppData = ComApi.GetOpeAppDataPath();
            // 標準ｾｯﾄ (ｲﾝｽﾄｰﾙ先 TT\Set): 空の Default と Sample
            m_strStdDir = ComApi.GetOpeProgramFilesPath() + "\\Set";
            // Default gets only subfolders and no .ope file.
            MakeSetDir(m_strStdDir + "\\Default");
            File.WriteAllText(MakeSetDir(m_strStdDir + "\\Sample") + "\\Sample.ope", "[Scan]\r\nSwNum=4\r\n");
            // Main と同じく最初にﾕｰｻﾞｰ初期設定 (ﾕｰｻﾞｰﾌｫﾙﾀﾞ、履歴、画面位置、HKLM からの既定値)
            Assert.True(ComApi.CurrentUserSetup());
            ComApi.SetRegistryString(Registry.CurrentUser, REG, "Expand", "");
        }

        public virtual void Dispose()
        {
            // Null when the test never opened the main window.
            if (m_fm != null)
            {
                m_fm.Dispose();
            }
            Directory.Delete(m_strDir, true);
            // The standard sets are under the install path, not m_strDir, so they are deleted
            // separately.
            Directory.Delete(m_strStdDir, true);
        }

        protected static string MakeSetDir(string strSetDir)
        {
            // Subfolders every set folder is given.
            foreach (string strSub in new[] { "KeyBoard", "Sound", "Image", "Application", "Dictionary", "Document" })
            {
                Directory.CreateDirectory(strSetDir + "\\" + strSub);
            }
            return strSetDir;
        }

        // AppData\<名前>\<名前>.ope
        protected string MakeSet(string strName, string strIni)
        {
            string strSetFile = MakeSetDir(m_strAppData + "\\" + strName) + "\\" + strName + ".ope";
            File.WriteAllText(strSetFile, strIni);
            return strSetFile;
        }

        // Program.Main のﾗｲｾﾝｽﾁｪｯｸより後の処理
        private protected FormSetupMain Open(string strSetFile)
        {
            Program.s_strSetFile = strSetFile;
            Program.s_strSetName = Path.GetFileNameWithoutExtension(strSetFile);
            // Alloc must come before Init for both copies. s_siBack is what later edits are
            // compared against.
            ComApi.AllocSetupInfo(ref Program.s_siBack);
            ComApi.AllocSetupInfo(ref Program.s_siEdit);
            ComApi.InitSetupInfo(ref Program.s_siBack, Program.s_strSetFile);
            ComApi.InitSetupInfo(ref Program.s_siEdit, Program.s_strSetFile);
            ComApi.AllocWndMenuInfo(ref Program.s_stWndMenuInfo);
            Program.s_bAutoIme = ComApi.GetRegistryDWord(Registry.CurrentUser, REG, "AutoIme") != 0;
            m_fm = new FormSetupMain();
            // Assigned before Show, so handlers run during load can reach the main form.
            Program.s_clsFormSetupMain = m_fm;
            m_fm.Show();
            // Lets the load and first-selection events run before the test acts.
            Application.DoEvents();
            return m_fm;
        }

        protected void Menu(string strItem)
        {
            FormDriver.Get<ToolStripMenuItem>(m_fm, strItem).PerformClick();
        }

        private protected static string Tree(Program._TreeItemIndex index)
        {
            // Column 1 holds the value shown next to each item.
            return Program.s_clssTLVI[(int)index].SubItems[1].Text;
        }

        protected static string Ini(string strFile, string strSection, string strKey)
        {
            // A missing key reads as the "" default.
            return ComApi.GetPrivateProfileStringWrapper(strSection, strKey, "", 256, strFile);
        }

        // ﾌｧｲﾙを開く/保存ﾀﾞｲｱﾛｸﾞにﾊﾟｽを入れて確定する (Mono のﾌｧｲﾙﾀﾞｲｱﾛｸﾞ)、それ以外は strButton を押す
        protected static Action<Form> Answer(string strPath, params string[] strsButtons)
        {
            // Captured, so the count runs across all dialogs one delegate answers.
            int iButton = 0;
            return delegate(Form f)
            {
                // Left alone; these forms close by themselves.
                if (f is FormSplash || f is FormProgress)
                {
                    // 進捗表示はﾎﾞﾀﾝがなく、自分で閉じる
                }
                else if (FormDriver.IsFileDialog(f) && strPath != null)
                {
                    FormDriver.AnswerFileDialog(f, strPath);
                }
                else if (strsButtons.Length > 0)
                {
                    // 足りなければ最後のﾎﾞﾀﾝを繰り返す
                    FormDriver.Click(f, strsButtons[Math.Min(iButton++, strsButtons.Length - 1)]);
                }
            };
        }
    }
}
