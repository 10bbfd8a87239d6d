/*
 * Reads the launch settings from the command line into static fields, checks the switch count,
 * builds three switch-information structures from one settings file, and then runs the main form.
 * The static fields are shared state that other code reads after Main has filled them. Two helpers
 * convert between zero-based switch, action and function indices and the texts built from them:
 * one builds a display label, and one parses a control name. Any exception during startup is shown
 * in a message box and logged, and the program then ends.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace OpeSetSw
{
    static class Program
    {
        /// <summary>
        /// タイトル
        /// </summary>
        public static string TITLE = "ｽｲｯﾁ設定";
        // 追加文字列
        public static string s_strAdd = "<追加>";
        /// <summary>アプリケーションのメイン エントリ ポイントです。</summary>
        [STAThread]
        static void Main()
        {

            Application.EnableVisualStyles();
            // This call must come before the first window is created, so it is kept ahead of every
            // MessageBox and form.
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {

                s_mutexObject = null;

                // Index 0 holds the executable path, so the six launch values are read from
                // indices 1 to 6. With fewer values, an IndexOutOfRangeException is thrown and
                // handled by the catch below. The window handle is read as hexadecimal, so "1A2B"
                // becomes 6699. Only an exact "1" at index 6 turns IME control on.
                string[] strArgs = Environment.GetCommandLineArgs();
                // 本体のHWND
                s_hSetupWnd = (IntPtr)int.Parse(strArgs[1], System.Globalization.NumberStyles.HexNumber);
                // SW数
                s_iSwCount = int.Parse(strArgs[2]);
                // 走査形式
                s_iScanType = int.Parse(strArgs[3]);
                // WindowsのMenuItem
                s_iWndMenuItemType = int.Parse(strArgs[4]);
                // SSIファイル
                s_strSSIFile = strArgs[5];
                s_strSetDir = Path.GetDirectoryName(s_strSSIFile);
                // For example, "C:\work\a.ssi" gives "C:\work\JumpPosList.ini", so the jump list
                // sits beside the settings file.
                s_strJumpPosListFile = s_strSetDir + @"\JumpPosList.ini";
                // 制御モード
                s_bImeControl = strArgs[6].Equals("1");
                // Only counts from 1 to 5 are accepted. Returning here skips the allocation and
                // the form.
                if (s_iSwCount <= 0 || s_iSwCount > 5)
                {
                    // ｽｲｯﾁ数エラー
                    MessageBox.Show("ｽｲｯﾁ数が異常です。起動を中止します。", TITLE, MessageBoxButtons.OK);
                    return;
                }
                // ｽｲｯﾁ情報構造体
                OpeLib.ComApi.AllocSetSwInfo(ref s_ssiBase);
                OpeLib.ComApi.AllocSetSwInfo(ref s_ssiBack);
                OpeLib.ComApi.AllocSetSwInfo(ref s_ssiEdit);
                OpeLib.ComApi.InitSetSwInfo(ref s_ssiBase, s_strSSIFile, s_iScanType, s_iSwCount);
                OpeLib.ComApi.InitSetSwInfo(ref s_ssiBack, s_strSSIFile, s_iScanType, s_iSwCount);
                OpeLib.ComApi.InitSetSwInfo(ref s_ssiEdit, s_strSSIFile, s_iScanType, s_iSwCount);

                // アプリケーションを実行します
                Application.Run(new FormSetSwMain());
            }
            catch (Exception exc)
            {
                // This reports argument parse errors and initialization errors alike. Main then
                // returns, so the main form never opens.
                MessageBox.Show(exc.Message, TITLE, MessageBoxButtons.OK);
                OpeLib.ComApi.OutputEventLog(exc);
            }

        }

        /// <summary>
        /// 本体のHWND
        /// </summary>
        public static IntPtr s_hSetupWnd;
        /// <summary>
        /// ｽｲｯﾁ数
        /// </summary>
        public static int s_iSwCount;
        /// <summary>
        /// 走査形式
        /// </summary>
        public static int s_iScanType;
        public static string s_strSSIFile;          // ｽｲｯﾁ設定ﾌｧｲﾙ
        /// <summary>
        /// Windowsのメニューアイテム
        /// </summary>
        public static int s_iWndMenuItemType;
        /// <summary>
        /// IMEの制御モード
        /// </summary>
        public static bool s_bImeControl;           // true:制御あり false:制御なし
        /// <summary>
        /// ｽｲｯﾁ情報(原本)
        /// </summary>
        public static OpeLib.SetSwInfo s_ssiBase;
        /// <summary>
        /// ｽｲｯﾁ情報(原本の作業ｺﾋﾟｰ)
        /// </summary>
        public static OpeLib.SetSwInfo s_ssiBack;
        /// <summary>
        /// ｽｲｯﾁ情報(編集用)
        /// </summary>
        public static OpeLib.SetSwInfo s_ssiEdit;
        /// <summary>
        /// 作業ﾃﾞｨﾚｸﾄﾘ
        /// </summary>
        public static string s_strSetDir;
        /// <summary>
        /// 飛び先位置管理ﾌｧｲﾙ名
        /// </summary>
        public static string s_strJumpPosListFile;
        /// <summary>
        /// Mutexｵﾌﾞｼﾞｪｸﾄ
        /// </summary>
        public static System.Threading.Mutex s_mutexObject;

        /// <summary>
        /// ｶﾚﾝﾄ編集対象を示すｶﾞｲﾄﾞ名を取得する
        /// </summary>
        /// <param name="iSetSwExecType">(IN)走査形式</param>
        /// <param name="iSwIndex">(IN)SWのｲﾝﾃﾞｯｸｽ</param>
        /// <param name="iActionIndex">(IN)操作ｲﾝﾃﾞｯｸｽ</param>
        /// <param name="iFuncIndex">(IN)機能のｲﾝﾃﾞｯｸｽ</param>
        /// <returns>対象を示すｶﾞｲﾄﾞ名</returns>
        public static string GetGuide(int iSetSwExecType, int iSwIndex, int iActionIndex, int iFuncIndex)
        {
            string strRet = string.Empty;
            // iSetSwExecType must be a valid index into strsScanType. Otherwise the indexer
            // throws.
            strRet += OpeLib.ComStrs.strsScanType[iSetSwExecType];
            strRet += " - ";
            strRet += "SW" + (iSwIndex + 1);                                // 「SW1」
            strRet += " - ";
            // Any nonzero action index produces the moving label, not only 1.
            if (iActionIndex == 0)
            {
                strRet += "停止時";
            }
            else
            {
                strRet += "移動時";
            }
            strRet += " - ";
            // Indices are shown one-based. Scan type 0, switch 1, action 1 and function 2 give the
            // scan text followed by " - SW2 - 移動時 - 機能3".
            strRet += "機能" + (iFuncIndex + 1);                            // 「機能1」

            return strRet;
        }
        /// <summary>
        /// 機能のコントロールｺﾝﾎﾟｰﾈﾝﾄ名を解析する
        /// </summary>
        /// <param name="strFuncButtonName">(IN)機能のｺﾝﾎﾟｰﾈﾝﾄ名</param>
        /// <param name="iSwIndex">(OUT)SWのｲﾝﾃﾞｯｸｽ</param>
        /// <param name="iActionIndex">(OUT)操作のｲﾝﾃﾞｯｸｽ</param>
        /// <param name="iFuncIndex">(OUT)機能のｲﾝﾃﾞｯｸｽ</param>
        /// <returns>処理結果</returns>
        public static bool analyzeFunc(string strFuncButtonName, out int iSwIndex, out int iActionIndex, out int iFuncIndex)
        {
            string strSw = string.Empty;
            string strAction = string.Empty;
            string strFunc = string.Empty;
            bool bRet = true;

            // The out parameters are set first because C# requires them to be assigned on the
            // failure path too.
            iSwIndex = 0;
            iActionIndex = 0;
            iFuncIndex = 0;
            try
            {
                // Each of the first three characters must be one digit, and later characters are
                // ignored. "102" gives switch 1, action 0 and function 2. A name shorter than
                // three characters throws ArgumentOutOfRangeException.
                strSw = strFuncButtonName.Substring(0, 1);
                strAction = strFuncButtonName.Substring(1, 1);
                strFunc = strFuncButtonName.Substring(2, 1);
                // Values are assigned one by one, so "1x2" leaves iSwIndex at 1 when parsing "x"
                // fails.
                iSwIndex = int.Parse(strSw);
                iActionIndex = int.Parse(strAction);
                iFuncIndex = int.Parse(strFunc);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, TITLE, MessageBoxButtons.OK);
                OpeLib.ComApi.OutputEventLog(exc);
                // Callers should check the result, because the out values may be partly set.
                bRet = false;
            }

            return bRet;
        }
    }
}
