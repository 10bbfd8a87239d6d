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
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {

                s_mutexObject = null;

                // Arguments 1 to 6 are required; a missing or non-numeric one throws and is
                // reported by the catch below, and the editor does not open.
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
                // The jump-position list is always kept in the same folder as the settings file.
                s_strJumpPosListFile = s_strSetDir + @"\JumpPosList.ini";
                // 制御モード
                s_bImeControl = strArgs[6].Equals("1");
                // Only 1 to 5 switches are accepted; other counts stop before any switch data is
                // allocated.
                if (s_iSwCount <= 0 || s_iSwCount > 5)
                {
                    // ｽｲｯﾁ数エラー
                    MessageBox.Show("ｽｲｯﾁ数が異常です。起動を中止します。", TITLE, MessageBoxButtons.OK);
                    return;
                }
                // ｽｲｯﾁ情報構造体
                OpeLib.ComApi.AllocSetSwInfo(ref s_ssiBase);
                // Three copies are loaded from the same file: the base, a working backup and the
                // one being edited, so edits can be discarded by reverting to the other copies.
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
            // iSetSwExecType must be a valid index into the scan type names or this throws.
            strRet += OpeLib.ComStrs.strsScanType[iSetSwExecType];
            strRet += " - ";
            // Indexes are zero-based, so one is added for the label.
            strRet += "SW" + (iSwIndex + 1);                                // 「SW1」
            strRet += " - ";
            // Action 0 is shown as stopped and every other value as moving.
            if (iActionIndex == 0)
            {
                strRet += "停止時";
            }
            else
            {
                strRet += "移動時";
            }
            strRet += " - ";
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

            iSwIndex = 0;
            iActionIndex = 0;
            iFuncIndex = 0;
            try
            {
                // The control name must start with three single digits for switch, action and
                // function, e.g. "102" gives switch 0, action 2, function 0; on failure all three
                // stay 0 and false is returned.
                strSw = strFuncButtonName.Substring(0, 1);
                strAction = strFuncButtonName.Substring(1, 1);
                strFunc = strFuncButtonName.Substring(2, 1);
                iSwIndex = int.Parse(strSw);
                iActionIndex = int.Parse(strAction);
                iFuncIndex = int.Parse(strFunc);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, TITLE, MessageBoxButtons.OK);
                OpeLib.ComApi.OutputEventLog(exc);
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 表示用のイベント内容を得る
        /// </summary>
        /// <param name="strEvent">元のイベント内容</param>
        /// <returns>表示用のイベント内容</returns>
        public static string GetEventString(string strEvent)
        {
            const string strPosFormat   = "({0},{1})";      // ﾏｳｽｶｰｿﾙ移動の時の座標の表示形式
            string strRet = string.Empty;
            string strCommandChar= string.Empty;            // イベント種別を示す先頭文字
            string strCommand = string.Empty;
            string[] strCtrlKey = new string[1000];         // キーイベントの文字列を分割したもの
            string[] strPos;
            string[] strKey;
            bool bMakeCtrl = false;                         // (ﾃﾝｷｰ)を結合したかどうか
            int i, j = 0;
            bool bEwcFlag = false;
            try
            {
                // イベント種別を示す文字を取得
                strCommandChar = strEvent.Substring(0, 1);
                // This first pass only splits K events; the second switch then formats every type,
                // so the two must keep the same case letters.
                switch (strCommandChar)
                {
                    case "K":
                        try
                        {
                            strCtrlKey = strEvent.Split('+');
                            for (i = 0; i < strCtrlKey.Length; i++)
                            {
                                // A trailing "(ﾃﾝｷｰ)" piece or a lone ")" is part of the previous
                                // key, split off only because the key text held a "+"; it is
                                // joined back and its slot emptied. An element at index 0 that
                                // matches makes [i - 1] throw, which the catch below turns into an
                                // empty result.
                                if ("(ﾃﾝｷｰ)" == strCtrlKey[i].Substring(0, strCtrlKey[i].Length - 2) ||
                                    ")" == strCtrlKey[i].Substring(0, strCtrlKey[i].Length))
                                {
                                    // 直前の要素と結合する
                                    strCtrlKey[i - 1] = strCtrlKey[i - 1] + "+" + strCtrlKey[i];
                                    strCtrlKey[i] = string.Empty;
                                    bMakeCtrl = true;
                                }
                            }
                        }
                        catch (System.ArgumentOutOfRangeException ex)
                        {
                            MessageBox.Show(ex.Message, TITLE, MessageBoxButtons.OK);
                            return strRet;
                        }
                        catch (System.ArgumentException ex)
                        {
                            MessageBox.Show(ex.Message, TITLE, MessageBoxButtons.OK);
                            return strRet;
                        }
                        break;
                }

                // イベント種別ごとの表示
                switch (strCommandChar)
                {
                    case "M":       // マウスイベント
                        // The two leading characters and one trailing character are dropped,
                        // leaving comma-separated fields whose first is the mouse event type
                        // index.
                        strCommand = strEvent.Substring(2, strEvent.Length - 3);
                        strKey = strCommand.Split(',');
                        strRet = OpeLib.ComStrs.strsMouseEventType[int.Parse(strKey[0])];
                        // Type 120 is the only type that gets the two coordinate fields appended,
                        // e.g. "(100,200)".
                        if (int.Parse(strKey[0]) == 120)
                        {
                            // マウスイベントのカーソル移動の時は座標値も追加
                            strRet += string.Format(strPosFormat, strKey[1], strKey[2]);
                        }
                        break;

                    case "K":       // キーイベント
                        if (bMakeCtrl)
                        {
                            // After a join, the last array slot is skipped, and the output stops
                            // one element early so no "+" follows the final shown key. Emptied
                            // middle slots still reach Substring(3, Length - 5) and throw, which
                            // the outer catch turns into an empty result.
                            for (i = 0; i < strCtrlKey.Length - 1; i++)
                            {
                                bEwcFlag = false;
                                // The table has two columns, so Length / 2 is its row count.
                                for (j = 0; j < OpeLib.ComStrs.strsKeyCodeExChange.Length / 2; j++)
                                {
                                    // Each key piece is taken as three leading and two trailing
                                    // characters around the name, e.g. a 9-character piece yields
                                    // its 4 middle characters; the name is swapped for its display
                                    // text when the exchange table holds it.
                                    if (OpeLib.ComStrs.strsKeyCodeExChange[j, 0] == strCtrlKey[i].Substring(3, strCtrlKey[i].Length - 5))
                                    {
                                        strRet += OpeLib.ComStrs.strsKeyCodeExChange[j, 1];
                                        bEwcFlag = true;
                                        break;
                                    }
                                }
                                if (bEwcFlag == false)
                                {
                                    strRet += strCtrlKey[i].Substring(3, strCtrlKey[i].Length - 5);
                                }

                                // Stops before appending "+" after the last key that is shown.
                                if (i + 2 == strCtrlKey.Length)
                                {
                                    break;
                                }
                                strRet = strRet + '+';
                            }
                        }
                        else
                        {
                            for (i = 0; i < strCtrlKey.Length; i++)
                            {
                                bEwcFlag = false;
                                for (j = 0; j < OpeLib.ComStrs.strsKeyCodeExChange.Length / 2; j++)
                                {
                                    if (OpeLib.ComStrs.strsKeyCodeExChange[j, 0] == strCtrlKey[i].Substring(3, strCtrlKey[i].Length - 5))
                                    {
                                        strRet += OpeLib.ComStrs.strsKeyCodeExChange[j, 1];
                                        bEwcFlag = true;
                                        break;
                                    }
                                }
                                if (bEwcFlag == false)
                                {
                                    strRet += strCtrlKey[i].Substring(3, strCtrlKey[i].Length - 5);
                                }

                                // Without a join every piece is shown, so the check is against the
                                // full length.
                                if (i + 1 == strCtrlKey.Length)
                                {
                                    break;
                                }
                                strRet = strRet + '+';
                            }
                        }
                        break;

                    case "W":
                        // W and S events strip three leading and two trailing characters, while P
                        // strips two and one, so each prefix length must match its stored event
                        // format.
                        strRet = string.Format(OpeLib.ComStrs.strsMixEventViewType[4], strEvent.Substring(3, strEvent.Length - 5));
                        break;

                    case "P":
                        strRet = string.Format(OpeLib.ComStrs.strsMixEventViewType[1], strEvent.Substring(2, strEvent.Length - 3));
                        break;

                    case "S":
                        strRet = string.Format(OpeLib.ComStrs.strsMixEventViewType[2], strEvent.Substring(3, strEvent.Length - 5));
                        break;

                    case "R":
                        // Three comma-separated values are required; fewer throw and yield an
                        // empty result.
                        strPos = strEvent.Substring(2, strEvent.Length - 3).Split(',');
                        strRet = string.Format(OpeLib.ComStrs.strsMixEventViewType[7], strPos[0], strPos[1], strPos[2]);
                        break;

                    case "C":
                        strRet = OpeLib.ComStrs.strsMixEventViewType[8];
                        break;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, TITLE, MessageBoxButtons.OK);
                OpeLib.ComApi.OutputEventLog(exc);
                // On any parse failure the label built so far is returned, so callers may get an
                // empty or partial string rather than an exception.
                return strRet;
            }

            return strRet;
        }
    }
}
