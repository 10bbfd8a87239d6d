/*
 * Starts a keyboard-editing window from command-line arguments: a hex window handle, a menu item
 * type that must lie between KBD1 and KBD5, a keyboard file path, and an optional IME flag. Main
 * parses these and uses AnalFilePath to split the path into the set root folder, the set name and
 * the current file name, all kept in static fields. It then builds the .ope settings path,
 * allocates the shared info structures through ComApi and runs the main form. Any parse or path
 * failure is logged and the program exits without a window.
 */
using OpeLib;
using System;
using System.Windows.Forms;

using System.IO;
using System.Globalization;

namespace OpeSetKb
{
    static class Program
    {
        #region パブリック変数
        static public IntPtr s_hSetupWnd = IntPtr.Zero;

        public static string TITLE = "ｷｰﾎﾞｰﾄﾞ編集";
        public static string s_strKbdFilePath;
        public static SetKbdInfo s_ssiBase;
        public static SetKbdInfo s_ssiBack;
        public static SetKbdInfo s_ssiOrg;
        public static KbdColorInfo s_DefKbdColorInfo;
        public static _WndMenuItemType s_WndMenuItemType;
        public static WndMenuInfo s_stWndMenuInfo;
        public static bool s_bImeControl = false;

        public static string s_SetRootPath;
        public static string s_CurrKbdFile;

        public static string s_SetName;

        public static string s_strAdd = "<追加>";

        public static string s_strSetFile;

        #endregion //パブリック変数

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string[] args = Environment.GetCommandLineArgs();
            try
            {
                // args[1] is read as hex, so "1A2B" gives 6699; missing arguments throw here and
                // are logged by the catch below.
                s_hSetupWnd = (System.IntPtr)int.Parse(args[1], NumberStyles.HexNumber);
                s_WndMenuItemType = (_WndMenuItemType)int.Parse(args[2]);
                if (s_WndMenuItemType < _WndMenuItemType.KBD1 || s_WndMenuItemType > _WndMenuItemType.KBD5)
                {
                    // The throw sends a bad menu type to the catch, which logs it and ends the
                    // program.
                    throw new Exception();
                }
                s_strKbdFilePath = args[3];

                if (AnalFilePath(s_strKbdFilePath) == false)
                {
                    throw new Exception();
                }

                if (args.Length >= 5)
                {
                    // Any value other than exactly "1" leaves the flag false.
                    s_bImeControl = (args[4].Equals("1")) ? true : false;
                }

            }
            catch (Exception e)
            {
                ComApi.OutputEventLog(e);
                return;
            }

            // For root C:\OPE_SYS\SetName1 and name SetName1, this gives
            // C:\OPE_SYS\SetName1\SetName1.ope.
            s_strSetFile = s_SetRootPath + "\\" + s_SetName + ".ope";

            ComApi.AllocKbdColorInfo(ref s_DefKbdColorInfo);
            // The color info must be allocated on the line above before it is initialised from the
            // settings file.
            ComApi.InitKbdColorInfo(ref s_DefKbdColorInfo, s_strSetFile);
            ComApi.AllocWndMenuInfo(ref s_stWndMenuInfo);

            ComApi.AllocSetKbdInfo(ref s_ssiBase);
            ComApi.AllocSetKbdInfo(ref s_ssiBack);
            ComApi.AllocSetKbdInfo(ref s_ssiOrg);

            Application.Run(new FormSetKbMain());
        }

        // "C:\\OPE_SYS\\SetName1\\KeyBoard\\KbdName1.kbd"の形式でファイルパスが渡される。
        public static bool AnalFilePath(string strFilePath)
        {
            try
            {
                int nLastPos;
                string strFileName = Path.GetFileName(strFilePath);
                // A path that ends at the KeyBoard folder gets a trailing backslash, so the
                // \KeyBoard\ search below still matches and s_CurrKbdFile becomes empty; this
                // check ignores case.
                if (String.Compare(@"\" + strFileName, @"\KeyBoard", true) == 0)
                {
                    strFilePath += @"\";
                }

                nLastPos = strFilePath.LastIndexOf(@"\");
                if (nLastPos < 0)
                {
                    return false;
                }
                // For the sample path, s_CurrKbdFile becomes KbdName1.kbd.
                s_CurrKbdFile = strFilePath.Substring(nLastPos + 1);

                // Unlike the check above, this search is case-sensitive.
                nLastPos = strFilePath.LastIndexOf(@"\KeyBoard\");
                if (nLastPos < 0)
                {
                    return false;
                }
                // For the sample path, the root is C:\OPE_SYS\SetName1 and s_SetName below becomes
                // SetName1.
                s_SetRootPath = strFilePath.Substring(0, nLastPos);
                nLastPos = s_SetRootPath.LastIndexOf(@"\");
                if (nLastPos < 0)
                {
                    return false;
                }
                s_SetName = s_SetRootPath.Substring(nLastPos + 1);
            }
            catch (Exception e)
            {
                ComApi.OutputEventLog(e);
                return false;
            }
            return true;
        }
    }
}
