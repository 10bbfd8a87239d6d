/*
 * Starts the program. After setting up visual styles, it runs FormTrans only when ComApi reports
 * Windows 7 and the per-user setup succeeds; otherwise it shows a message box titled TITLE and
 * returns. Any exception is logged and Main returns.
 */
namespace OpeTrans
{
    using OpeLib;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal static class Program
    {
        public static string TITLE = "移行ツール";

        [STAThread]
        private static void Main()
        {
            try
            {
                // Both calls must come before any window is created, or
                // SetCompatibleTextRenderingDefault throws.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                if (ComApi.GetOSType() != _OSType.WIN_7)
                {
                    MessageBox.Show("対象外のOSです。起動を中止します。", TITLE, MessageBoxButtons.OK);
                }
                else if (!ComApi.CurrentUserSetup())
                {
                    MessageBox.Show("初期設定に失敗しました。起動を中止します。", TITLE, MessageBoxButtons.OK);
                }
                else
                {
                    Application.Run(new FormTrans());
                }
            }
            catch (Exception exception)
            {
                ComApi.OutputEventLog(exception);
            }
        }
    }
}
