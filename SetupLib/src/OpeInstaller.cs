/*
 * Runs as an installer component. Install gives Modify rights on two data folders and reads the
 * source and target folders from the machine registry. It then registers an on-screen keyboard as
 * an accessibility tool and copies the bin tree into TT\Bin through a temp folder. Last, it
 * creates link files, a startup entry, and Start menu and desktop shortcuts. Uninstall removes the
 * install folder, optionally the per-user settings, the startup link, the accessibility key and
 * the shortcuts. Copying and recursive deletion go through TSetup, and link creation goes through
 * ComApi.
 */
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using OpeLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace SetupLib
{
    /// <summary>
    /// RunInstaller(true) lets the installer tooling, such as InstallUtil or a setup project's
    /// custom action, find this class and call Install and Uninstall.
    /// </summary>
    [RunInstaller(true)]
    public class OpeInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Also used as the message box caption by TSetup.CopyDirectory.
        /// </summary>
        public static string AppTitle = "オペレートナビ インストール";
        /// <summary>
        /// Install writes InstallDir under this HKLM key, and Uninstall reads it back to find the
        /// folder to delete.
        /// </summary>
        private static string RegOpe = @"SOFTWARE\fentato\OpeNavi";

        public OpeInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 変更アクセス許可
        /// </summary>
        /// <param name="path"></param>
        private void AddAccess(string path)
        {
            // Creates the folder if it is missing, then grants each listed account Modify rights
            // that inherit to subfolders and files. Any failure only shows a message box, so
            // Install carries on even when the ACL could not be set.
            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                //複数のユーザー名を変数に入れておくと繰り返しで処理できるので追加しておいた
                List<string> arrUserName = new List<string>() {
                    "everyone",
                    "SYSTEM",
                };

                // The ACL is read and written again on each pass, so the second account's rule is
                // applied on top of the first. SetAccessRule replaces an existing Allow rule for
                // the same account instead of adding a duplicate.
                foreach (string strUserName in arrUserName)
                {
                    // ContainerInherit plus ObjectInherit with PropagationFlags.None makes the
                    // rule apply to the folder itself, its subfolders and its files.
                    FileSystemAccessRule rule = new FileSystemAccessRule(
                    new NTAccount(strUserName),      //ここに許可したいユーザー名を入れる
                    FileSystemRights.Modify, //ここにアクセス権を入れる。権限の種類は以下で定義している
                    InheritanceFlags.ContainerInherit |
                    InheritanceFlags.ObjectInherit,              //このあたりがコンテナ継承、オブジェクト継承の設定項目
                    PropagationFlags.None,
                    AccessControlType.Allow);                    //ここは"Allow"か"Deny"の"許可"と"拒否"が選べる

                    // セキュリティ情報を取得する
                    DirectorySecurity sec = System.IO.Directory.GetAccessControl(path);
                    // ルールを追加する                                    
                    sec.SetAccessRule(rule);      
                    // 指定したファイルまたはディレクトリにアクセス制御リスト (ACL) エントリを適用する
                    System.IO.Directory.SetAccessControl(path, sec);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Add Full Access Error\r\n"+path + "\r\n"+ ex.Message);
            }

        }

        /// <summary>
        /// Steps run in order: folder rights, registry, accessibility key, file copy, link files,
        /// startup, then Start menu. The copy must finish before the link steps, because those
        /// point at files under TT\Bin and TT\Doc.
        /// </summary>
        public override void Install(IDictionary stateSaver)
        {
            // A null stateSaver ends the install before anything on disk or in the registry is
            // changed.
            if (stateSaver == null)
            {
                return;
            }

            // The second folder comes from the roaming profile of the account running the
            // installer, so only that account's folder is prepared here.
            AddAccess(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\ttools\OpeNavi"); // "C:\ProgramData\fentato\OpeNavi"
            AddAccess(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ttools\OpeNavi"); // "C:\Users\(user)\AppData\Roaming\fentato\OpeNavi"

            if (stateSaver == null)
            {
                return;
            }

            // base.Install runs any nested installers and records state before this class makes
            // its own changes.
            base.Install(stateSaver);
            RegistryKey rk;
            // Both values come from HKLM and are null when the key or value is absent; nothing in
            // this method writes SourceDir.
            string strSourceDir = ReadRegValue(@"SOFTWARE\fentato\OpeNavi", "SourceDir");
            string strInstallDir = ReadRegValue(@"SOFTWARE\fentato\OpeNavi", "InstallDir");

            // InstallDir is written back under RegOpe, which is the same path it was read from;
            // Uninstall relies on this value.
            rk = Registry.LocalMachine.CreateSubKey(RegOpe);
            rk.SetValue("InstallDir", strInstallDir);
            rk.Close();

            //AT
            setACRegistry(true, strInstallDir);

            //bin以下を先にコピー
            string tmp_path = System.IO.Path.GetTempPath() + "OpeTTCopy";
            // The temp folder is cleared so files left from an earlier run are not copied into
            // TT\Bin.
            if (System.IO.Directory.Exists(tmp_path))
            {
                TSetup.DeleteAll(tmp_path);
            }
            bool bReboot = false;
            // First pass: with copy_on_reboot false, a failed file only shows a message. Second
            // pass: a locked target file is scheduled by MoveFileEx to be replaced at reboot. That
            // delayed move takes the file from the temp folder, not from the source folder.
            TSetup.CopyDirectory(strSourceDir + "\\bin", tmp_path,false, ref bReboot);//まず一時ディレクトリへ

            // Reset so that only the second pass decides whether a reboot is needed.
            bReboot = false;
            TSetup.CopyDirectory( tmp_path, strInstallDir + "\\TT\\Bin", true, ref bReboot);//一時ディレクトリから正式に

            if (bReboot)
            {
                // Stores Reboot=1 under the per-user key in TSetup.mUserReg (HKCU, because
                // all_user is false).
                TSetup.WriteRegValue(false, TSetup.mUserReg, "Reboot", "1");
            }

            string strSetDir = strInstallDir + @"\TT\Set";

            // This step rethrows as InstallException on error, so a failure here aborts Install.
            // The startup and Start menu steps below only show a message.
            InstallDefaultLinkFile(strInstallDir, strSetDir);

            InstallStartup(strInstallDir + @"\TT\Bin");

            InstallStartMenu(strInstallDir + @"\TT\Bin", strInstallDir + @"\TT\Doc");

        }

        /// <summary>
        /// スクリーンキーボードへの登録
        /// </summary>
        /// <param name="bInstall"></param>
        public void setACRegistry(bool bInstall, string dst_dir)
        {
            RegistryKey rk;
            string

            subKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Accessibility\ATs\OpeKB";

            // On 64-bit Windows the key is opened through the 64-bit registry view explicitly. A
            // 32-bit installer process then writes the real key rather than the WOW6432Node copy.
            if (Environment.Is64BitOperatingSystem)
            {
                using (RegistryKey view64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    if (bInstall)
                    {
                        // Registers the keyboard under Accessibility\ATs. StartExe must match
                        // where Install copies OpeKB.exe, which is dst_dir\TT\Bin.
                        rk = view64.CreateSubKey(subKey);
                        rk.SetValue("ApplicationName", "オペレートナビ", RegistryValueKind.ExpandString);
                        rk.SetValue("ATExe", "OpeKB.exe", RegistryValueKind.String);
                        rk.SetValue("Description", "On-screen Keyboard", RegistryValueKind.String);
                        rk.SetValue("Profile", "<HCIModel><Accommodation type=\"severe dexterity\" /><Accommodation type=\"mild dexterity\" /></HCIModel>", RegistryValueKind.String);
                        rk.SetValue("SimpleProfile", "On-screen Keyboard", RegistryValueKind.String);
                        rk.SetValue("StartExe", dst_dir + "\\TT\\Bin\\OpeKB.exe", RegistryValueKind.ExpandString);
                        rk.SetValue("CopySettingsToLockedDesktop", 1, RegistryValueKind.DWord);
                        rk.Close();
                    }
                    else
                    {
                        // throwOnMissingSubKey is false, so a key that is already gone is ignored.
                        view64.DeleteSubKey(subKey, false);
                    }

                }
            }
            else
            {

                if (bInstall)
                {
                    rk = Registry.LocalMachine.CreateSubKey(subKey);
                    rk.SetValue("ApplicationName", "オペレートナビ", RegistryValueKind.ExpandString);
                    rk.SetValue("ATExe", "OpeKB.exe", RegistryValueKind.String);
                    rk.SetValue("Description", "On-screen Keyboard", RegistryValueKind.String);
                    rk.SetValue("Profile", "<HCIModel><Accommodation type=\"severe dexterity\" /><Accommodation type=\"mild dexterity\" /></HCIModel>", RegistryValueKind.String);
                    rk.SetValue("SimpleProfile", "On-screen Keyboard", RegistryValueKind.String);
                    rk.SetValue("StartExe", dst_dir + "\\TT\\Bin\\OpeKB.exe", RegistryValueKind.ExpandString);
                    rk.SetValue("CopySettingsToLockedDesktop", 1, RegistryValueKind.DWord);
                    rk.Close();
                }
                else
                {
                    // This overload throws when the key does not exist, and there is no catch in
                    // this method.
                    Registry.LocalMachine.DeleteSubKey(subKey);
                }
            }
        }

        /// <summary>
        /// ReadRegValue
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="name1"></param>
        /// <returns></returns>
        private string ReadRegValue(string path1, string name1)
        {
            RegistryKey rk;
            String ret = null;

            try
            {
                // Returns null when the key or value is missing. A non-string value makes the cast
                // throw, and the empty catch turns that into null as well.
                rk = Registry.LocalMachine.OpenSubKey(path1);
                if (rk != null)
                {
                    ret = (string)rk.GetValue(name1);
                    rk.Close();
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }

        /// <summary>
        /// デフォルト条件のショートカットを作成
        /// 1-TT,1-PC
        /// </summary>
        /// <param name="strInstallDir"></param>
        /// <param name="strSetDir"></param>
        private void InstallDefaultLinkFile(string strInstallDir, string strSetDir)
        {
            // Builds the default link files in Set\Default\Application, then copies that folder
            // into the Application subfolder of every other set folder and creates set links
            // there. Example: if TT\Set holds Default and Home, Default\Application equals strDir
            // and is skipped, and Home\Application receives the copy.
            try
            {
                string strDir = strInstallDir + @"\TT\Set\Default\Application";
                OpeLib.ComApi.CreateDefaultLinkFile(strDir, strInstallDir);

                string[] strDirs = Directory.GetDirectories(strSetDir);
                for (int i = 0; i < strDirs.Length; i++)
                {
                    // Full paths are compared ignoring case, so the Default folder is not copied
                    // onto itself.
                    if (String.Compare(Path.GetFullPath(strDir), Path.GetFullPath(strDirs[i] + @"\Application"), true) != 0)
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(
                            strDir,
                            strDirs[i] + @"\Application",
                            Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
                            Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing
                        );

                        OpeLib.ComApi.CreateSetLinkFile(strDirs[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                string strMsg = "ショートカット作成エラー:" + ex.Message;
                MessageBox.Show(strMsg, AppTitle);

                // Rethrown as InstallException so the installer framework treats the install as
                // failed.
                throw new InstallException(strMsg);
            }
        }
        /// <summary>
        /// TTスタートアップ登録
        /// All User
        /// C://..." CommonStartup=C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Startup
        /// </summary>
        /// <param name="strBinDir"></param>
        private void InstallStartup(string strBinDir)
        {
            try
            {
                //C:\ProgramData
                string strAllUserStartupDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                // Builds the All Users Startup folder under CommonApplicationData. The link name
                // used below must match the one Uninstall deletes.
                string strStartup = strAllUserStartupDir + @"\Microsoft\Windows\Start Menu\Programs\Startup";

                //バックグラウンド起動
                ProcessStartInfo ps1 = new ProcessStartInfo();
                ps1.FileName = strBinDir + @"\OpeStartup.exe";
                // Both arguments are quoted so that paths containing spaces reach OpeStartup.exe
                // as two single arguments: the target exe and the link to create.
                ps1.Arguments = "\"" + strBinDir + "\\Openavi.exe\" \"" + strStartup + "\\ｵﾍﾟﾚｰﾄﾅﾋﾞ.lnk\"";
                Process p = Process.Start(ps1);
                p.EnableRaisingEvents = false;
                // Waits for the helper to exit so Install does not go on while the startup link is
                // still being written.
                p.WaitForExit();
                p.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("スタートアップに登録できません。\r\n" + e.Message);
            }
        }
        /// <summary>
        /// スタートメニュー＆デスクトップへの登録
        /// アプリケーションのみ全ユーザーに登録
        /// </summary>
        /// <param name="strBinDir"></param>
        /// <param name="strDocDir"></param>
        private void InstallStartMenu(string strBinDir, string strDocDir)
        {
            // The Start menu folder sits under CommonApplicationData, so it is shared by all
            // users. DesktopDirectory belongs to the account running the installer, so the desktop
            // links go only to that account's desktop. Errors only show a message.
            try
            {
                //アプリケーションは全ユーザーに登録
                //C:\ProgramData
                string strSharedStart = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                //C:\Users\(user)\Desktop
                string strSharedDesk = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                //C:\ProgramData\Microsoft\Windows\Start Menu\Programs\オペレートナビTT		
                string strStart = strSharedStart + @"\Microsoft\Windows\Start Menu\Programs\オペレートナビTT";
                if (!Directory.Exists(strStart))
                {
                    Directory.CreateDirectory(strStart);
                }

                ComApi.MakeShortcut(strBinDir + @"\Openavi.exe", strStart + @"\オペレートナビ.lnk");
                ComApi.MakeShortcut(strBinDir + @"\OpeSetMgr.exe", strStart + @"\オペレートナビ設定.lnk");
                ComApi.MakeShortcut(strBinDir + @"\OpeExport.exe", strStart + @"\セットファイル変換.lnk");
                ComApi.MakeShortcut(strDocDir + @"\ガイド.htm", strStart + @"\ガイド.lnk");

                // These three desktop link names must match the deletes list in
                // UninstallStartMenu. The guide link is named differently here than in the Start
                // menu folder.
                ComApi.FindAndCreateLinkFile("Openavi.exe", strBinDir, strSharedDesk + @"\オペレートナビ.lnk");
                ComApi.FindAndCreateLinkFile("OpeSetMgr.exe", strBinDir, strSharedDesk + @"\オペレートナビ設定.lnk");
                ComApi.FindAndCreateLinkFile("ガイド.htm", strDocDir, strSharedDesk + @"\オペナビガイド.lnk");
            }
            catch (Exception e)
            {
                MessageBox.Show("スタートメニューとデスクトップに登録できません。\r\n" + e.Message);
            }
        }

        private void UninstallStartMenu()
        {
            // Deletes the files in the shared Start menu folder, then the folder itself, then the
            // three desktop links by their fixed names. Any error stops the rest and only shows a
            // message.
            try
            {
                string strSharedStart = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string strSharedDesk = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                string strStart = string.Empty;

                string[] files;
                string[] deletes = { strSharedDesk + @"\オペレートナビ.lnk"
                                    , strSharedDesk + @"\オペレートナビ設定.lnk"
                                    , strSharedDesk + @"\オペナビガイド.lnk" };

                strStart = strSharedStart + @"\Microsoft\Windows\Start Menu\Programs\オペレートナビTT";

                if (Directory.Exists(strStart))
                {
                    files = Directory.GetFiles(strStart);
                    foreach (string file in files)
                    {
                        if (File.Exists(file))
                        {
                            File.Delete(file);
                        }
                    }

                    // The recursive flag also removes any subfolders that the file loop above did
                    // not touch.
                    Directory.Delete(strStart, true);
                }

                foreach (string file in deletes)
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }


            }
            catch (Exception e)
            {
                MessageBox.Show("スタートメニューとデスクトップから削除できません。\r\n" + e.Message);
            }
        }
        public override void Uninstall(IDictionary savedState)
        {
            // base.Uninstall runs first, so nested installers are uninstalled even when savedState
            // is null.
            base.Uninstall(savedState);

            if (savedState == null)
            {
                return;
            }

            RegistryKey rk;
            string strInstallDir;
            string strFolder;

            try
            {
                // If the key or value is missing, rk is null and the exception is caught below.
                // That skips the folder deletion and both prompts, while the startup,
                // accessibility and shortcut cleanup after the catch still runs.
                rk = Registry.LocalMachine.OpenSubKey(RegOpe);
                strInstallDir = (string)rk.GetValue("InstallDir");
                rk.Close();

                //インストールフォルダ削除
                if (strInstallDir != null && strInstallDir.IndexOf(@"\ttools\OpeNavi") != -1)
                {
                    TSetup.DeleteAll(strInstallDir);
                }

                // DefaultDesktopOnly shows the prompts on the active desktop, even when Uninstall
                // runs in a process without its own window. Both prompts need Yes before anything
                // is deleted.
                if (MessageBox.Show("オペナビのユーザー設定を削除しますか?", "オペレートナビ アンインストール",
                    MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                {
                    if (MessageBox.Show("削除しますと、削除した設定は復元できません。\r\nよろしいですか？", "オペレートナビ アンインストール",
                            MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                    {
                        //ユーザー設定削除
                        strFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ttools\OpeNavi";
                        // Removes the roaming folder and the HKCU tree of the account running the
                        // uninstall. DeleteSubKeyTree throws if the tree is absent, which the
                        // catch below swallows.
                        TSetup.DeleteAll(strFolder);

                        Registry.CurrentUser.DeleteSubKeyTree(@"Software\fentato\OpeNavi");
                    }
                }
            }
            catch (Exception)
            {
            }
            //スタートアップ
            string strAllUserStartupFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Microsoft\Windows\Start Menu\Programs\Startup\ｵﾍﾟﾚｰﾄﾅﾋﾞ.lnk";
            // Kept in its own try so a failure here does not stop the accessibility and shortcut
            // cleanup that follows.
            try
            {
                if (File.Exists(strAllUserStartupFile))
                {
                    File.Delete(strAllUserStartupFile);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("スタートアップを削除できませんでした。\r\n" + e.Message);
            }

            setACRegistry(false, "");

            //スタートメニュー＆デスクトップ削除
            UninstallStartMenu();
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
