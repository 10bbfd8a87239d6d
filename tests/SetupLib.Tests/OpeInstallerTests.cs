using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using OpeTests;
using SetupLib;
using Xunit;

namespace SetupLib.Tests
{
    // Mono のレジストリ（HKLM）はプロセスで最初に開いたときの MONO_REGISTRY_PATH に固定される
    public class MachineRegistry : IDisposable
    {
        /// <summary>
        /// A unique folder per fixture, removed in Dispose.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SetupLibTests" + Guid.NewGuid().ToString("N"));

        public MachineRegistry()
        {
            // Must be set before anything in the process opens Registry.LocalMachine. The class
            // fixture is built before any test of the class runs.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path);
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }

    // インストーラ：installutil と同じ順に Install / Rollback / Uninstall を呼ぶ。
    // レジストリ（MONO_REGISTRY_PATH）と AppData（XDG_CONFIG_HOME）はテストが作る。
    public class OpeInstallerTests : IClassFixture<MachineRegistry>, IDisposable
    {
        private readonly string m_strRoot;
        private readonly string m_strConfig;
        private readonly string m_strInstallDir;
        private readonly string[] m_strsShared;
        private readonly Dictionary<string, string> m_dicEnv = new Dictionary<string, string>();

        public OpeInstallerTests(MachineRegistry reg)
        {
            m_strRoot = FormDriver.NewTempDir("SetupLibTests");
            m_strConfig = Path.Combine(m_strRoot, "config");
            m_strInstallDir = Path.Combine(m_strRoot, "pf");
            // SetEnv keeps the previous values so that Dispose can restore them.
            SetEnv("XDG_CONFIG_HOME", m_strConfig);
            SetEnv("OPE_NATIVE_LOG", Path.Combine(m_strRoot, "native.log"));
            // CommonApplicationData は Mono では /usr/share 固定：テストが作った分は後で消す
            m_strsShared = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));

            // 配布元 bin と、MSI が置く既定セットのアプリケーションフォルダ
            string strSrc = Path.Combine(m_strRoot, "src");
            Directory.CreateDirectory(Path.Combine(strSrc, "bin", "Sub"));
            File.WriteAllText(Path.Combine(strSrc, "bin", "OpeSetMgr.exe"), "exe");
            File.WriteAllText(Path.Combine(strSrc, "bin", "Sub", "a.txt"), "a");
            // The default set's Application folder, whose shortcut the install is expected to copy
            // to the other sets.
            Directory.CreateDirectory(Path.Combine(m_strInstallDir, "TT", "Set", "Default", "Application"));

            // The installer reads the source bin and the target folder from these values.
            RegistryKey rk = Registry.LocalMachine.CreateSubKey(TSetup.mUserReg);
            rk.SetValue("SourceDir", strSrc);
            rk.SetValue("InstallDir", m_strInstallDir);
            rk.Close();
        }

        public void Dispose()
        {
            foreach (string strDir in Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)).Except(m_strsShared))
            {
                Directory.Delete(strDir, true);
            }
            foreach (KeyValuePair<string, string> kv in m_dicEnv)
            {
                // Restoring null removes a variable that was unset before.
                Environment.SetEnvironmentVariable(kv.Key, kv.Value);
            }
            Directory.Delete(m_strRoot, true);
            // Temporary copy of bin made during the install.
            if (Directory.Exists(Path.Combine(Path.GetTempPath(), "OpeTTCopy")))
            {
                Directory.Delete(Path.Combine(Path.GetTempPath(), "OpeTTCopy"), true);
            }
        }

        private void SetEnv(string strName, string strValue)
        {
            m_dicEnv[strName] = Environment.GetEnvironmentVariable(strName);
            Environment.SetEnvironmentVariable(strName, strValue);
        }

        // installutil の Install 段：失敗したら Rollback。メッセージボックスはすべて OK で閉じる。
        private List<string> Install(Hashtable state, out Exception exInstall)
        {
            OpeInstaller inst = new OpeInstaller();
            Exception ex = null;
            List<string> texts = FormDriver.Run(delegate
            {
                try
                {
                    inst.Install(state);
                }
                catch (Exception e)
                {
                    ex = e;
                    // Rollback gets the same state that the failed Install used, as installutil
                    // does.
                    inst.Rollback(state);
                }
            }, f => f.DialogResult = DialogResult.OK);
            exInstall = ex;
            return texts;
        }

        private static string ReadAT(string strName)
        {
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Accessibility\ATs\OpeKB");
            // Null when the key is missing; a missing value reads as "".
            return (rk == null) ? null : Convert.ToString(rk.GetValue(strName));
        }

        [Fact]
        public void InstallCopiesProgramRegistersKeyboardAndMakesShortcuts()
        {
            // 既定セットの横に標準セットがもう一つ
            string strStd1 = Path.Combine(m_strInstallDir, "TT", "Set", "Std1", "Application");
            Directory.CreateDirectory(strStd1);
            Exception ex;
            List<string> texts = Install(new Hashtable(), out ex);

            // フォルダの ACL は Mono にない（2 回のエラー表示の後も続行）、スタートアップ登録の起動プログラムはこのプロジェクトにない
            Assert.Null(ex);
            Assert.Equal(3, texts.Count);
            // Two ACL errors and then the startup message, and the install still goes on.
            Assert.All(texts.Take(2), s => Assert.StartsWith("Add Full Access Error", s));
            Assert.StartsWith("スタートアップに登録できません。", texts[2]);
            Assert.Single(Directory.GetDirectories(m_strConfig));
            // スクリーンキーボードの登録と、一時フォルダ経由の bin コピー
            Assert.Equal(m_strInstallDir + @"\TT\Bin\OpeKB.exe", ReadAT("StartExe"));
            Assert.Equal("OpeKB.exe", ReadAT("ATExe"));
            Assert.Equal("1", ReadAT("CopySettingsToLockedDesktop"));
            Assert.Equal("exe", File.ReadAllText(Path.Combine(m_strInstallDir, "TT", "Bin", "OpeSetMgr.exe")));
            Assert.Equal("a", File.ReadAllText(Path.Combine(m_strInstallDir, "TT", "Bin", "Sub", "a.txt")));
            Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "OpeTTCopy", "OpeSetMgr.exe")));
            // 既定セットのショートカットは他のセットへ写る、スタートメニューにも
            Assert.Equal(new[] { "ｵﾍﾟﾚｰﾄﾅﾋﾞ設定.lnk" }, Directory.GetFiles(strStd1).Select(Path.GetFileName));
            Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Microsoft", "Windows", "Start Menu", "Programs", "オペレートナビTT", "オペレートナビ設定.lnk")));
        }

        [Fact]
        public void CopyOfALockedFileWaitsForReboot()
        {
            string strSrc = Path.Combine(m_strRoot, "src", "bin");
            string strDst = Path.Combine(m_strRoot, "dst");
            // 上書きできないコピー先（行き先のないリンク）
            Directory.CreateDirectory(strDst);
            // A dangling symlink; needs ln on PATH.
            Process.Start("ln", "-s " + Path.Combine(m_strRoot, "none", "x") + " " + Path.Combine(strDst, "OpeSetMgr.exe")).WaitForExit();
            bool bReboot = false;

            // With overwrite on, the failing file sets bReboot and is queued through MoveFileEx,
            // which the stub logs. Sub is still copied.
            TSetup.CopyDirectory(strSrc, strDst, true, ref bReboot);

            Assert.True(bReboot);
            Assert.Equal("a", File.ReadAllText(Path.Combine(strDst, "Sub", "a.txt")));
            Assert.Contains("MoveFileEx from=" + Path.Combine(strSrc, "OpeSetMgr.exe"), File.ReadAllText(Path.Combine(m_strRoot, "native.log")));
        }

        [Fact]
        public void UninstallRemovesInstallFolderAndKeyboardKeepsUserSettingsOnNo()
        {
            Exception ex;
            Hashtable state = new Hashtable();
            Install(state, out ex);
            // Uninstall が消すのは製品フォルダ名（Install が AppData に作った <会社>\<製品>）を含むインストール先だけ
            string strVendor = Directory.GetDirectories(m_strConfig).Single();
            string strProduct = Directory.GetDirectories(strVendor).Single();
            // The '\' form as stored in the registry; it is turned into '/' for the file system.
            string strInstallDir = m_strRoot + "\\" + Path.GetFileName(strVendor) + "\\" + Path.GetFileName(strProduct);
            Directory.CreateDirectory(Path.Combine(strInstallDir.Replace('\\', '/'), "TT", "Bin"));
            Registry.LocalMachine.CreateSubKey(TSetup.mUserReg).SetValue("InstallDir", strInstallDir);

            // "No" to deleting the user settings.
            List<string> texts = FormDriver.Run(() => new OpeInstaller().Uninstall(state), f => f.DialogResult = DialogResult.No);

            Assert.False(Directory.Exists(strInstallDir.Replace('\\', '/')));
            Assert.Null(ReadAT("StartExe"));
            // ユーザー設定の削除は「いいえ」：AppData は残る
            Assert.Single(texts);
            Assert.True(Directory.Exists(strProduct));
        }
    }
}
