/*
 * Converts keyboard-scan, screen-keyboard and keyboard-position settings from an older program's
 * ini files into the ScanInfo, ScrKbdInfo and KbdPosInfo structures the caller passes by ref. Each
 * of the three methods switches on the old-format version (VER2_0, EX1_0, EX2_0/EX2_1), reads
 * values through the ComApi profile wrappers, and writes them into the target struct. A version
 * outside those cases leaves the target as it came in. Any exception is caught inside the method,
 * logged with ComApi.OutputEventLog, and the target is passed to the matching ComApi.Init* helper,
 * so callers never see the exception. TransScrKbdInfo also appends every keyboard file name it
 * reads to the form's m_arrayKbdFile list.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using OpeLib;
using OpeCtrlLib;

namespace OpeTrans
{
    /// <summary>Operate Transer のプログレス画面フォーム</summary>
    public partial class FormProgress : Form
    {
        /// <summary>.iniからキーボードスキャン情報を変換する</summary>
        private void TransScanInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref ScanInfo si)
        {
            // Reads the main old settings file plus two switch files whose paths it names (panel
            // and screen), and fills si in place. Fields already written are not rolled back when
            // a later step throws; the catch hands the whole si to InitScanInfo instead.
            try
            {
                string strFileName = string.Empty;
                string strScrKbdFileName = string.Empty;
                // These hold the "Switch" counts of the panel and screen switch files; they are
                // compared later to pick si.iSwNum.
                int iPanelSwSetting = 0;
                int iScrKbdSwSetting = 0;

                // VER2_0 and EX1_0 read scan flags from one "UseScan" string and timing from
                // section PanelScan. EX2_0/EX2_1 read separate bool keys and timing from section
                // ScanInfo.
                switch (sfv)
                {
                    case _OpeVer.VER2_0:
                        #region ２〜６スイッチ
                        // The panel switch file name comes from ScanInfo/PanelSwitchFile in the
                        // main file, with an empty default.
                        strFileName = ComApi.GetPrivateProfileStringWrapper("ScanInfo", "PanelSwitchFile", string.Empty, 256, strOldSetFile);
                        // A relative name is joined to the old settings directory with a
                        // backslash. For example, directory C:\Old and name sw.ini give
                        // C:\Old\sw.ini. A rooted name is used as it is.
                        if (System.IO.Path.IsPathRooted(strFileName) == false)
                        {
                            strFileName = strOldSetDir + "\\" + strFileName;
                            // Kind is read only on the relative-path branch, so a rooted panel
                            // file leaves si.iScanType as it was.
                            si.iScanType = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Kind", 0, strFileName);
                        }
                        iPanelSwSetting = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strFileName);

                        // The screen switch file is resolved the same way as the panel file.
                        strScrKbdFileName = ComApi.GetPrivateProfileStringWrapper("ScanInfo", "ScreenSwitchFile", string.Empty, 256, strOldSetFile);
                        if (System.IO.Path.IsPathRooted(strScrKbdFileName) == false)
                        {
                            strScrKbdFileName = strOldSetDir + "\\" + strScrKbdFileName;
                            // When both paths are relative, this read runs after the panel one, so
                            // the screen file's Kind is the value that stays in si.iScanType.
                            si.iScanType = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Kind", 0, strScrKbdFileName);
                        }
                        iScrKbdSwSetting = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strScrKbdFileName);

                        // si.iSwNum becomes the larger of the two switch counts. With panel 2 and
                        // screen 4, the first test fails and the second sets iSwNum to 4. With
                        // panel 3 and screen 3 it becomes 3.
                        if (iPanelSwSetting >= iScrKbdSwSetting)
                            si.iSwNum = iPanelSwSetting;
                        else
                            if (iPanelSwSetting <= iScrKbdSwSetting)
                                si.iSwNum = iScrKbdSwSetting;

                        // UseScan is read as a string of digit flags. Character 0 switches
                        // keyboard scan and character 1 switches screen scan, so "10" gives
                        // keyboard on and screen off.
                        string strActType = ComApi.GetPrivateProfileStringWrapper("ScanSwitchAction", "UseScan", string.Empty, 256, strOldSetFile);
                        // An empty string makes Substring throw, and a non-digit makes int.Parse
                        // throw. Either one ends in the catch below.
                        si.bUseKbdScan = (int.Parse(strActType.Substring(0, 1)) == 1)? true : false;
                        // Scan timing falls back to 1000 and 400 for the two intervals and 2 for
                        // the repeat count when the keys are absent.
                        si.iScanSpanLo = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Interval1", 1000, strOldSetFile);
                        si.iScanSpanHigh = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Interval2", 400, strOldSetFile);
                        si.iScanRepeatNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Count", 2, strOldSetFile);
                        if (si.bUseKbdScan == true)
                        {
                            // Fills the action table as [switch i][action j][function k]. Action 0
                            // holds Stop entries and action 1 holds Move entries. Any action index
                            // above 1 is left untouched by these loops.
                            for (int i = 0; i < ComDefine.MAX_CNT_SW; i++)
                            {
                                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; j++)
                                {
                                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; k++)
                                    {
                                        string strSwActInfo = string.Empty;
                                        if (j == 0)
                                        {
                                            // The key is 1-based (Stop1 for i = 0). The same line
                                            // is read again for every k, and comma field k of it
                                            // is used. A line with fewer fields than
                                            // MAX_CNT_SW_FUNC makes the index throw, which ends in
                                            // the catch.
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (i + 1), string.Empty, 256, strFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            // Each field is written twice: with true into the
                                            // auto-scan table and with false into the manual-scan
                                            // table. The two tables start from the same source
                                            // text.
                                            SetKbdStopEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                            SetKbdStopEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                        else if (j == 1)
                                        {
                                            // Move entries follow the same pattern as Stop
                                            // entries, using the Move1, Move2 ... keys of the
                                            // panel switch file.
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (i + 1), string.Empty, 256, strFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            SetKbdMoveEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                            SetKbdMoveEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                    }
                                }
                            }
                        }

                        // The second character of the same UseScan string decides screen scan, so
                        // a one-character value throws here even if keyboard scan was filled.
                        si.bUseScrScan = (int.Parse(strActType.Substring(1, 1)) == 1)? true : false;
                        if (si.bUseScrScan == true)
                        {
                            // Screen-scan actions come from the screen switch file and fill a
                            // single table, stScrScanSwInfo, with no auto/manual split.
                            for (int i = 0; i < ComDefine.MAX_CNT_SW; i++)
                            {
                                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; j++)
                                {
                                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; k++)
                                    {
                                        string strSwActInfo = string.Empty;
                                        if (j == 0)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (i + 1), string.Empty, 256, strScrKbdFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            // Comma field k of the Stop line for switch i + 1
                                            // becomes function k of action 0.
                                            SetScrStopEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                        else if (j == 1)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (i + 1), string.Empty, 256, strScrKbdFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            // Comma field k of the Move line becomes function k of
                                            // action 1.
                                            SetScrMoveEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                    }
                                }
                            }
                        }

                        // Every jump slot is read from Jump/Location1, Location2 ... of the main
                        // file. A missing key falls back to five -1 fields, so slots without data
                        // get -1 coordinates.
                        for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; i++)
                        {
                            string strScrPosInfo = ComApi.GetPrivateProfileStringWrapper("Jump", "Location" + (i + 1), "-1,-1,-1,-1,-1", 256, strOldSetFile);
                            string[] strScrTmpPosInfo = strScrPosInfo.Split(new Char[] { ',' });
                            // In this version the base position type is fixed at 0. Fields 0 and 1
                            // are taken as X and Y, unlike the EX cases, where field 0 is the
                            // type.
                            si.stsScrJumpPosInfo[i].iBasePosType = 0;
                            si.stsScrJumpPosInfo[i].iX = int.Parse(strScrTmpPosInfo[0]);
                            si.stsScrJumpPosInfo[i].iY = int.Parse(strScrTmpPosInfo[1]);
                        }
                        #endregion

                        break;

                    // Files, switch count, UseScan flags, timing and action tables are handled
                    // exactly as in VER2_0. Only the jump-position decoding differs.
                    case _OpeVer.EX1_0:
                        #region ４スイッチ（Win95用）
                        strFileName = ComApi.GetPrivateProfileStringWrapper("ScanInfo", "PanelSwitchFile", string.Empty, 256, strOldSetFile);
                        if (System.IO.Path.IsPathRooted(strFileName) == false)
                        {
                            strFileName = strOldSetDir + "\\" + strFileName;
                            si.iScanType = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Kind", 0, strFileName);
                        }
                        iPanelSwSetting = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strFileName);

                        strScrKbdFileName = ComApi.GetPrivateProfileStringWrapper("ScanInfo", "ScreenSwitchFile", string.Empty, 256, strOldSetFile);
                        if (System.IO.Path.IsPathRooted(strScrKbdFileName) == false)
                        {
                            strScrKbdFileName = strOldSetDir + "\\" + strScrKbdFileName;
                            si.iScanType = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Kind", 0, strScrKbdFileName);
                        }
                        iScrKbdSwSetting = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strScrKbdFileName);

                        if (iPanelSwSetting >= iScrKbdSwSetting)
                            si.iSwNum = iPanelSwSetting;
                        else
                            if (iPanelSwSetting <= iScrKbdSwSetting)
                                si.iSwNum = iScrKbdSwSetting;

                        // strActType is the variable declared in the VER2_0 section. It is
                        // assigned again here because the whole switch shares one scope.
                        strActType = ComApi.GetPrivateProfileStringWrapper("ScanSwitchAction", "UseScan", string.Empty, 256, strOldSetFile);
                        si.bUseKbdScan = (int.Parse(strActType.Substring(0, 1)) == 1)? true : false;
                        si.iScanSpanLo = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Interval1", 1000, strOldSetFile);
                        si.iScanSpanHigh = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Interval2", 400, strOldSetFile);
                        si.iScanRepeatNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelScan", "Count", 2, strOldSetFile);
                        if (si.bUseKbdScan == true)
                        {
                            for (int i = 0; i < ComDefine.MAX_CNT_SW; i++)
                            {
                                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; j++)
                                {
                                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; k++)
                                    {
                                        string strSwActInfo = string.Empty;
                                        if (j == 0)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (i + 1), string.Empty, 256, strFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            SetKbdStopEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                            SetKbdStopEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                        else if (j == 1)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (i + 1), string.Empty, 256, strFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            SetKbdMoveEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                            SetKbdMoveEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                    }
                                }
                            }
                        }

                        // Screen scan is enabled by the second UseScan character, the same as in
                        // VER2_0.
                        si.bUseScrScan = (int.Parse(strActType.Substring(1, 1)) == 1)? true : false;
                        if (si.bUseScrScan == true)
                        {
                            for (int i = 0; i < ComDefine.MAX_CNT_SW; i++)
                            {
                                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; j++)
                                {
                                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; k++)
                                    {
                                        string strSwActInfo = string.Empty;
                                        if (j == 0)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (i + 1), string.Empty, 256, strScrKbdFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            SetScrStopEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                        else if (j == 1)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (i + 1), string.Empty, 256, strScrKbdFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            SetScrMoveEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                    }
                                }
                            }
                        }

                        for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; i++)
                        {
                            // Jump lines here carry the position type in field 0, followed by X
                            // and Y in fields 1 and 2.
                            string strScrPosInfo = ComApi.GetPrivateProfileStringWrapper("Jump", "Location" + (i + 1), "-1,-1,-1,-1,-1", 256, strOldSetFile);
                            string[] strScrTmpPosInfo = strScrPosInfo.Split(new Char[] { ',' });
                            int iPosType = int.Parse(strScrTmpPosInfo[0]);
                            // Old type 1 maps to 5 and 0 stays 0. Any other value, including the
                            // default -1, passes through unchanged.
                            switch (iPosType)
                            {
                                case 0:
                                    iPosType = 0;
                                    break;
                                case 1:
                                    iPosType = 5;
                                    break;
                            }
                            si.stsScrJumpPosInfo[i].iBasePosType = iPosType;
                            si.stsScrJumpPosInfo[i].iX = int.Parse(strScrTmpPosInfo[1]);
                            si.stsScrJumpPosInfo[i].iY = int.Parse(strScrTmpPosInfo[2]);
                        }
                        #endregion
                         break;

                    // Unlike the earlier versions, Kind is not read from the switch files. The
                    // scan flags come from two separate bool keys, and timing comes from section
                    // ScanInfo instead of PanelScan.
                    case _OpeVer.EX2_0:
                    case _OpeVer.EX2_1:
                        #region ２〜６スイッチ（Win95用）
                        strFileName = ComApi.GetPrivateProfileStringWrapper("ScanInfo", "PanelSwitchFile", string.Empty, 256, strOldSetFile);
                        // Relative switch file names are still joined to the old directory, but no
                        // Kind is read from them here.
                        if (System.IO.Path.IsPathRooted(strFileName) == false)
                            strFileName = strOldSetDir + "\\" + strFileName;
                        iPanelSwSetting = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strFileName);

                        strScrKbdFileName = ComApi.GetPrivateProfileStringWrapper("ScanInfo", "ScreenSwitchFile", string.Empty, 256, strOldSetFile);
                        if (System.IO.Path.IsPathRooted(strScrKbdFileName) == false)
                            strScrKbdFileName = strOldSetDir + "\\" + strScrKbdFileName;
                        iScrKbdSwSetting = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Switch", 1, strScrKbdFileName);

                        // The switch count is picked as the larger of the two, as in the other
                        // versions.
                        if (iPanelSwSetting >= iScrKbdSwSetting)
                            si.iSwNum = iPanelSwSetting;
                        else
                            if (iPanelSwSetting <= iScrKbdSwSetting)
                                si.iSwNum = iScrKbdSwSetting;

                        // Keyboard scan defaults to enabled (1) when ScanInfo/PanelScan is absent.
                        si.bUseKbdScan = ComApi.GetPrivateProfileBoolWrapper("ScanInfo", "PanelScan", 1, strOldSetFile);
                        // Kind comes from the Set section of the main settings file in this
                        // version.
                        si.iScanType = (int)ComApi.GetPrivateProfileIntWrapper("Set", "Kind", 0, strOldSetFile);
                        si.iScanSpanLo = (int)ComApi.GetPrivateProfileIntWrapper("ScanInfo", "Interval1", 1000, strOldSetFile);
                        si.iScanSpanHigh = (int)ComApi.GetPrivateProfileIntWrapper("ScanInfo", "Interval2", 400, strOldSetFile);
                        si.iScanRepeatNum = (int)ComApi.GetPrivateProfileIntWrapper("ScanInfo", "Count", 2, strOldSetFile);

                        if (si.bUseKbdScan == true)
                        {
                            for (int i = 0; i < ComDefine.MAX_CNT_SW; i++)
                            {
                                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; j++)
                                {
                                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; k++)
                                    {
                                        string strSwActInfo = string.Empty;
                                        if (j == 0)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (i + 1), string.Empty, 256, strFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            SetKbdStopEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                            SetKbdStopEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                        else if (j == 1)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (i + 1), string.Empty, 256, strFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            SetKbdMoveEventInfo(sfv, true, ref si.stAutoKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                            SetKbdMoveEventInfo(sfv, false, ref si.stHandKbdScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                    }
                                }
                            }
                        }

                        // Screen scan also defaults to enabled when ScanInfo/ScreenScan is absent.
                        si.bUseScrScan = ComApi.GetPrivateProfileBoolWrapper("ScanInfo", "ScreenScan", 1, strOldSetFile);
                        if (si.bUseScrScan == true)
                        {
                            for (int i = 0; i < ComDefine.MAX_CNT_SW; i++)
                            {
                                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; j++)
                                {
                                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; k++)
                                    {
                                        string strSwActInfo = string.Empty;
                                        if (j == 0)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Stop" + (i + 1), string.Empty, 256, strScrKbdFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            SetScrStopEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                        else if (j == 1)
                                        {
                                            strSwActInfo = ComApi.GetPrivateProfileStringWrapper("Action", "Move" + (i + 1), string.Empty, 256, strScrKbdFileName);
                                            string[] strSwTmpActInfo = strSwActInfo.Split(new Char[] { ',' });
                                            SetScrMoveEventInfo(sfv, ref si.stScrScanSwInfo.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k], strSwTmpActInfo[k]);
                                        }
                                    }
                                }
                            }
                        }

                        for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; i++)
                        {
                            string strScrPosInfo = ComApi.GetPrivateProfileStringWrapper("Jump", "Location" + (i + 1), "-1,-1,-1,-1,-1", 256, strOldSetFile);
                            string[] strScrTmpPosInfo = strScrPosInfo.Split(new Char[] { ',' });
                            // Field 0 is parsed as the old position type. A non-numeric value
                            // throws and ends in the catch.
                            int iPosType = int.Parse(strScrTmpPosInfo[0]);
                            // Old types 0 to 3 map to 0, 2, 5 and 7. For example, a line
                            // "2,100,50" gives base type 5 with X 100 and Y 50. Values outside 0
                            // to 3 are stored unchanged.
                            switch (iPosType)
                            {
                                case 0:
                                    iPosType = 0;
                                    break;
                                case 1:
                                    iPosType = 2;
                                    break;
                                case 2:
                                    iPosType = 5;
                                    break;
                                case 3:
                                    iPosType = 7;
                                    break;
                            }
                            si.stsScrJumpPosInfo[i].iBasePosType = iPosType;
                            si.stsScrJumpPosInfo[i].iX = int.Parse(strScrTmpPosInfo[1]);
                            si.stsScrJumpPosInfo[i].iY = int.Parse(strScrTmpPosInfo[2]);
                        }
                        #endregion

                        break;
                }

            }
            catch (Exception e)
            {
                // The exception is logged, then si is handed to InitScanInfo with an empty string.
                // Partly converted values from before the failure do not reach the caller as-is.
                ComApi.OutputEventLog(e);
                ComApi.InitScanInfo(ref si, string.Empty);
            }
        }

        /// <summary>.iniからスクリーンキーボード情報を変換する</summary>
        private void TransScrKbdInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref ScrKbdInfo ski, ref SetupInfo si)
        {
            // Fills the screen-keyboard settings from the main old settings file alone. The three
            // version branches read the same keys and defaults.
            try
            {
                string tmp = string.Empty;

                switch (sfv)
                {
                    case _OpeVer.VER2_0:
                        #region 
                        // Use of the screen keyboard defaults to enabled (1) when the key is
                        // absent.
                        ski.bUseScrKbd = ComApi.GetPrivateProfileBoolWrapper("ScrKbd", "UseScrKbd", 1, strOldSetFile);
                        
                        // The entry count defaults to 64 and is capped at MAX_CNT_ENTRY_KBD, so
                        // the loop never indexes past the entry array's intended size. A zero or
                        // negative count reads no entries.
                        ski.iEntryKbdNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "KeyboardFileCount", 64, strOldSetFile);
                        if (ski.iEntryKbdNum > ComDefine.MAX_CNT_ENTRY_KBD)
                            ski.iEntryKbdNum = ComDefine.MAX_CNT_ENTRY_KBD;
                        for (int i = 0; i < ski.iEntryKbdNum; i++) 
                        {
                            // Keyboard file keys are 0-based (KeyboardFile0 for i = 0), while the
                            // Start and View keys below use the same 0-based suffix.
                            tmp = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + i, string.Empty, 256, strOldSetFile);
                            // Each name read is appended to m_arrayKbdFile as well as stored in
                            // the entry. The list is not cleared here, so calling this again adds
                            // the names a second time.
                            m_arrayKbdFile.Add(tmp);
                            ski.stsEntryKbdInfo[i].strName = tmp;

                            // Start defaults to off (0) and View defaults to on (1) for each
                            // entry.
                            ski.stsEntryKbdInfo[i].bStart = ComApi.GetPrivateProfileBoolWrapper("EntryKbd", "Start" + i, 0, strOldSetFile);
                            ski.stsEntryKbdInfo[i].bView = ComApi.GetPrivateProfileBoolWrapper("EntryKbd", "View" + i, 1, strOldSetFile);
                        }

                        // Auto-hide defaults to off, and its wait time defaults to 500.
                        ski.bAutoHideKbd = ComApi.GetPrivateProfileBoolWrapper("MainPanel", "AutoHide", 0, strOldSetFile);
                        ski.iWaitTime = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "AutoHideTime", 500, strOldSetFile);
                        #endregion
                         break;
                    // EX1_0 reads the same keys with the same defaults and count cap as VER2_0.
                    case _OpeVer.EX1_0:
                        #region 
                        ski.bUseScrKbd = ComApi.GetPrivateProfileBoolWrapper("ScrKbd", "UseScrKbd", 1, strOldSetFile);
                        
                        ski.iEntryKbdNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "KeyboardFileCount", 64, strOldSetFile);
                        if (ski.iEntryKbdNum > ComDefine.MAX_CNT_ENTRY_KBD)
                            ski.iEntryKbdNum = ComDefine.MAX_CNT_ENTRY_KBD;
                        
                        for (int i = 0; i < ski.iEntryKbdNum; i++)
                        {
                            tmp = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + i, string.Empty, 256, strOldSetFile);
                            m_arrayKbdFile.Add(tmp);
                            ski.stsEntryKbdInfo[i].strName = tmp;

                            ski.stsEntryKbdInfo[i].bStart = ComApi.GetPrivateProfileBoolWrapper("EntryKbd", "Start" + i, 0, strOldSetFile);
                            ski.stsEntryKbdInfo[i].bView = ComApi.GetPrivateProfileBoolWrapper("EntryKbd", "View" + i, 1, strOldSetFile);
                        }

                        ski.bAutoHideKbd = ComApi.GetPrivateProfileBoolWrapper("MainPanel", "AutoHide", 0, strOldSetFile);
                        ski.iWaitTime = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "AutoHideTime", 500, strOldSetFile);
                        #endregion
                        break;
                    case _OpeVer.EX2_0:
                    case _OpeVer.EX2_1:
                        #region
                        ski.bUseScrKbd = ComApi.GetPrivateProfileBoolWrapper("ScrKbd", "UseScrKbd", 1, strOldSetFile);
                        
                        // The count key is spelled with a lowercase k in this branch. The value is
                        // capped the same way as in the other branches.
                        ski.iEntryKbdNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "keyboardFileCount", 64, strOldSetFile);
                        if (ski.iEntryKbdNum > ComDefine.MAX_CNT_ENTRY_KBD)
                            ski.iEntryKbdNum = ComDefine.MAX_CNT_ENTRY_KBD;
                        
                        for (int i = 0; i < ski.iEntryKbdNum; i++)
                        {
                            tmp = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + i, string.Empty, 256, strOldSetFile);
                            m_arrayKbdFile.Add(tmp);
                            ski.stsEntryKbdInfo[i].strName = tmp;

                            ski.stsEntryKbdInfo[i].bStart = ComApi.GetPrivateProfileBoolWrapper("EntryKbd", "Start" + i, 0, strOldSetFile);
                            ski.stsEntryKbdInfo[i].bView = ComApi.GetPrivateProfileBoolWrapper("EntryKbd", "View" + i, 1, strOldSetFile);
                        }

                        ski.bAutoHideKbd = ComApi.GetPrivateProfileBoolWrapper("MainPanel", "AutoHide", 0, strOldSetFile);
                        ski.iWaitTime = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "AutoHideTime", 500, strOldSetFile);
                        #endregion
                         break;
                }
            }
            catch (Exception e)
            {
                // On failure the exception is logged and ski is handed to InitKbdInfo. Names
                // already appended to m_arrayKbdFile stay in the list.
                ComApi.OutputEventLog(e);
                ComApi.InitKbdInfo(ref ski, string.Empty);
            }
        }

        /// <summary>.iniからキーボード表示位置情報を変換する</summary>
        private void TransKbdPosInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref KbdPosInfo kpi)
        {
            // Converts each keyboard display position (a base position type plus X and Y) from
            // section MainPanel of the main settings file. The versions differ in how many slots
            // are read and in how the old location code is remapped.
            try
            {
                int iPanelNum;
                switch (sfv)
                {
                    case _OpeVer.VER2_0:
                    case _OpeVer.EX1_0:
                        #region
                        // In this branch the loop runs over every MAX_CNT_KBD_POS slot regardless
                        // of Count, and marks each slot as in use.
                        iPanelNum = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Count", 0, strOldSetFile);
                        for (int i = 0; i < ComDefine.MAX_CNT_KBD_POS; i++)
                        {
                            kpi.bsUse[i] = true;
                            // Location, X and Y keys are 1-based (Location1 for slot 0), and each
                            // defaults to 0.
                            int iLocInfo = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Location" + (i + 1), 0, strOldSetFile);
                            // Old codes 0 to 3 map to 1, 3, 0 and 2. A missing key gives 0, which
                            // becomes 1. Codes outside 0 to 3 are stored unchanged.
                            switch (iLocInfo)
                            {
                                case 0:
                                    iLocInfo = 1;
                                    break;
                                case 1:
                                    iLocInfo = 3;
                                    break;
                                case 2:
                                    iLocInfo = 0;
                                    break;
                                case 3:
                                    iLocInfo = 2;
                                    break;
                            }
                            kpi.stsViewPosInfo[i].iBasePosType = iLocInfo;
                            kpi.stsViewPosInfo[i].iX = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "X" + (i + 1), 0, strOldSetFile);
                            kpi.stsViewPosInfo[i].iY = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Y" + (i + 1), 0, strOldSetFile);
                        }
                        #endregion
                        break;

                    case _OpeVer.EX2_0:
                    case _OpeVer.EX2_1:
                        #region
                        // Only the first Count slots are read and marked in use, so later slots
                        // keep whatever kpi already held. A Count larger than the bsUse or
                        // stsViewPosInfo arrays makes the indexing throw, which ends in the catch.
                        iPanelNum = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Count", 0, strOldSetFile);
                        for (int i = 0; i < iPanelNum; i++)
                        {
                            kpi.bsUse[i] = true;
                            int iLocInfo = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Location" + (i + 1), 0, strOldSetFile);
                            // Old codes 1 and 2 swap (to 2 and 1), while 0 and 3 stay the same. A
                            // missing Location therefore yields 0 here, not 1 as in the older
                            // versions.
                            switch (iLocInfo)
                            {
                                case 0:
                                    iLocInfo = 0;
                                    break;
                                case 1:
                                    iLocInfo = 2;
                                    break;
                                case 2:
                                    iLocInfo = 1;
                                    break;
                                case 3:
                                    iLocInfo = 3;
                                    break;
                            }
                            kpi.stsViewPosInfo[i].iBasePosType = iLocInfo;
                            kpi.stsViewPosInfo[i].iX = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "X" + (i + 1), 0, strOldSetFile);
                            kpi.stsViewPosInfo[i].iY = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "Y" + (i + 1), 0, strOldSetFile);
                        }
                        #endregion
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and kpi is handed to InitKbdPosInfo, so slots converted
                // before the failure are not returned as they were.
                ComApi.OutputEventLog(e);
                ComApi.InitKbdPosInfo(ref kpi, string.Empty);
            }
        }

    }

}
