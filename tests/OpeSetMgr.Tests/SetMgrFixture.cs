using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using OpeLib;
using OpeSetup;
using OpeTests;

namespace OpeSetMgr.Tests
{
    // 設定ﾌｧｲﾙﾏﾈｰｼﾞｬｰのﾃｽﾄ共通: ﾃｽﾄ用のｾｯﾄを作り、Main がﾗｲｾﾝｽﾁｪｯｸの後に行うことをして主画面を開く
    public abstract class SetMgrFixture : IDisposable
    {
        protected const string REG = @"SoftWare\fentato\OpeNavi\TT";
        protected readonly string m_strDir;
        protected readonly string m_strAppData;
        protected readonly string m_strStdDir;
        private protected FormSetupMain m_fm;

        protected SetMgrFixture()
        {
            m_strDir = FormDriver.NewTempDir("OpeSetMgrTests");
            FormDriver.PrepareShadowInstall();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_strDir, "config"));
            m_strAppData = ComApi.GetOpeAppDataPath();
            // 標準ｾｯﾄ (ｲﾝｽﾄｰﾙ先 TT\Set): 空の Default と Sample
            m_strStdDir = ComApi.GetOpeProgramFilesPath() + "\\Set";
            MakeSetDir(m_strStdDir + "\\Default");
            File.WriteAllText(MakeSetDir(m_strStdDir + "\\Sample") + "\\Sample.ope", "[Scan]\r\nSwNum=4\r\n");
            // CurrentUserSetup が作る画面位置と、ﾃｽﾄが読む値
            string strKey = REG + @"\OpeSetup";
            ComApi.SetRegistryDWord(Registry.CurrentUser, strKey, "PosX", 0);
            ComApi.SetRegistryDWord(Registry.CurrentUser, strKey, "PosY", 0);
            ComApi.SetRegistryDWord(Registry.CurrentUser, strKey, "SizeX", 800);
            ComApi.SetRegistryDWord(Registry.CurrentUser, strKey, "SizeY", 600);
            ComApi.SetRegistryDWord(Registry.CurrentUser, strKey, "Splitter", 345);
            foreach (string strName in new[] { "NormalSetFile", "History1", "History2", "History3", "Expand" })
            {
                ComApi.SetRegistryString(Registry.CurrentUser, REG, strName, "");
            }
            ComApi.SetRegistryDWord(Registry.CurrentUser, REG, "AutoSave", 0);
            ComApi.SetRegistryDWord(Registry.CurrentUser, REG, "AutoIme", 0);
        }

        public virtual void Dispose()
        {
            if (m_fm != null)
            {
                m_fm.Dispose();
            }
            Directory.Delete(m_strDir, true);
            Directory.Delete(m_strStdDir, true);
        }

        protected static string MakeSetDir(string strSetDir)
        {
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
            ComApi.AllocSetupInfo(ref Program.s_siBack);
            ComApi.AllocSetupInfo(ref Program.s_siEdit);
            ComApi.InitSetupInfo(ref Program.s_siBack, Program.s_strSetFile);
            ComApi.InitSetupInfo(ref Program.s_siEdit, Program.s_strSetFile);
            ComApi.AllocWndMenuInfo(ref Program.s_stWndMenuInfo);
            Program.s_bAutoIme = ComApi.GetRegistryDWord(Registry.CurrentUser, REG, "AutoIme") != 0;
            m_fm = new FormSetupMain();
            Program.s_clsFormSetupMain = m_fm;
            m_fm.Show();
            Application.DoEvents();
            return m_fm;
        }

        protected void Menu(string strItem)
        {
            FormDriver.Get<ToolStripMenuItem>(m_fm, strItem).PerformClick();
        }

        private protected static string Tree(Program._TreeItemIndex index)
        {
            return Program.s_clssTLVI[(int)index].SubItems[1].Text;
        }

        protected static string Ini(string strFile, string strSection, string strKey)
        {
            return ComApi.GetPrivateProfileStringWrapper(strSection, strKey, "", 256, strFile);
        }

        // ﾌｧｲﾙを開く/保存ﾀﾞｲｱﾛｸﾞにﾊﾟｽを入れて確定する (Mono のﾌｧｲﾙﾀﾞｲｱﾛｸﾞ)、それ以外は strButton を押す
        protected static Action<Form> Answer(string strPath, params string[] strsButtons)
        {
            int iButton = 0;
            return delegate(Form f)
            {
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
