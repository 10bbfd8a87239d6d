/*
 * Converts one keyboard definition from an older INI-style layout into the newer keyboard
 * structure and saves it to a new file. TransSetKbdInfo allocates and initializes a SetKbdInfo,
 * then reads the old keyboard file and the old settings file through the ComApi profile wrappers.
 * It picks one of three conversion paths by the _OpeVer value: VER2_0, EX1_0, or EX2_0 and EX2_1
 * together. Image and sound paths are rewritten through the caller's lookup lists, and each key's
 * event passes through TransEvent. The result is saved by a create, load, save, write sequence,
 * and if conversion throws, a freshly initialized structure is saved the same way instead.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using OpeLib;

namespace OpeExport
{
    /// -------------------------------------------------------------
    ///	<summary>
    ///       キーボード情報移行処理クラス</summary>
    /// -------------------------------------------------------------
    public partial class FormProgress : System.Windows.Forms.Form
    {


        /// ----------------------------------------------------------
        ///	<summary>
        ///       キーボード情報を新バージョン形式に移行
        /// </summary>
        /// <param name="sfv">         バージョン</param>
        /// <param name="strOldSetFile">旧バージョンの動作設定ファイル</param>
        /// <param name="strOldKbdFile">旧バージョンのキーボードファイル</param>
        /// <param name="strOldKbdName">旧バージョンのキーボードファイル名</param>
        /// <param name="strNewKbdFile">新バージョンのキーボードファイル</param>
        /// ----------------------------------------------------------
        private void TransSetKbdInfo(_OpeVer sfv, string strOldSetFile, string strOldKbdFile, string strOldKbdName, string strNewKbdFile, ref ArrayList arrayKbdFile, ref ArrayList arrayAppFile, ref ArrayList arrayImgFile, ref ArrayList arraySoundFile)
        {
            // The matching end message comes from one of two places: the early return when the old
            // file is missing, or the final log after the try block.
            Program.OutputLog(string.Format("キーボードファイル移行開始 [{0}]", strOldKbdFile));
            ////////////////////////////////////////////////////////////
            // ファイルの存在確認
            if (File.Exists(strOldKbdFile) == false)
            {
                // When the old keyboard file is absent, the method returns before the structure is
                // allocated, so no new keyboard file is created or saved for this keyboard.
                Program.OutputLog(string.Format("キーボードファイル移行終了（ファイルなし） [{0}]", strOldKbdFile));
                return;
            }

            // キーボード情報構造体の確保
            SetKbdInfo stsSetKbdInfo = new SetKbdInfo();
            // Allocation comes first and initialization second. Every later step writes into the
            // structure's arrays by index, including key, group, jump-position, related-window and
            // spacing arrays, so both calls must run before anything else touches the structure.
            ComApi.AllocSetKbdInfo(ref stsSetKbdInfo);

            // キーボード情報初期化
            ComApi.InitSetKbdInfo(ref stsSetKbdInfo, string.Empty);

            // Everything from here to the save sits in one try. A parse or index failure in any
            // version branch ends in the catch block, which saves a reset structure rather than a
            // half-converted one.
            try
            {
                //////////////////////////////////////////////
                // バージョン情報
                Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "バージョン情報"));
                // The output version string is "5.0" whatever the source version. A source value
                // that matches no case in the switch leaves all other fields at their initialized
                // values, and that structure is still saved.
                stsSetKbdInfo.strVersion = "5.0";

                //////////////////////////////////////////////
                //バージョン情報別の移行
                string strTempBuf = string.Empty;
                // These scratch variables are shared by all three version branches and reused for
                // unrelated purposes. For example, iGetEvent holds an event id, then a combine
                // code, then a group id, and strGetKeytopBmp holds image paths, sound paths, comma
                // lists and, in the window step, nothing in particular.
                int iTempBuf;
                int iRowLoop;
                int iColLoop;
                int iGetKeytopDiv;
                int iGetKeytopCaptionDiv;
                string strGetKeytopBmp;
                int iSearchLoop;
                string[] arrayGetKeytopBmpInfo;
                int iGetEventDiv;
                string strGetEvent;
                // iGetEvent must be reset before each TransEvent call, because that call receives
                // it by reference and the variable may still hold a group id or combine code from
                // an earlier step.
                int iGetEvent;
                string[] arrayGetCombineSize;
                string[] arrayGetParentPos;

                // VER2_0 reads the oldest layout and fixes many fields to defaults. EX1_0 adds
                // jump positions, edging, combine size and parent position. EX2_0 and EX2_1 use a
                // different section and key naming and carry explicit group data.
                switch (sfv)
                {
                    // VER2_0 has no spacing, jump-position, edging, read-out or combine data, so
                    // those fields get fixed values. Groups are rebuilt from a flat
                    // "parent,id,name" list.
                    case _OpeVer.VER2_0:
                        //////////////////////////////////////////////
                        // キーボード基本情報
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キーボードサイズ（縦）"));
                        // MATRIX values fall back when a key is missing: panel height 200, width
                        // 300, and 64 keys on each axis. The two key counts bound every per-key
                        // loop below, as well as the row and column spacing loops.
                        stsSetKbdInfo.iKbdSizeY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeY", 200, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キーボードサイズ（横）"));
                        stsSetKbdInfo.iKbdSizeX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeX", 300, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キー数（縦）"));
                        stsSetKbdInfo.iKeyNumY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "Y", 64, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キー数（横）"));
                        stsSetKbdInfo.iKeyNumX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "X", 64, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "行間隔"));
                        // Each row and column gap is set to 0, but only up to the key counts just
                        // read. Entries beyond those counts keep their initialized values.
                        for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iKeyNumY; iRowLoop++) stsSetKbdInfo.isRowSpase[iRowLoop] = 0;
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "列間隔"));
                        for (iColLoop = 0; iColLoop < stsSetKbdInfo.iKeyNumX; iColLoop++) stsSetKbdInfo.isColSpase[iColLoop] = 0;
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "ジャンプ位置情報"));
                        // Every one of the MAX_CNT_JUMP_POS_KBD jump slots is cleared to base type
                        // 0 at (0,0), because this version stores no jump positions.
                        for (iRowLoop = 0; iRowLoop < ComDefine.MAX_CNT_JUMP_POS_KBD; iRowLoop++)
                        {
                            stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iBasePosType = 0;
                            stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iX = 0;
                            stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iY = 0;
                        }

                        //////////////////////////////////////////////
                        // キー情報
                        strTempBuf = string.Empty;
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キー情報"));
                        // Keys are walked row by row, with the column varying inside each row. The
                        // later group-membership step numbers keys in the same order, so the key
                        // at row r, column c gets id r * iKeyNumX + c. For example, with iKeyNumX
                        // 4, row 1 column 2 is key 6.
                        for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iKeyNumY; iRowLoop++)
                        {
                            for (iColLoop = 0; iColLoop < stsSetKbdInfo.iKeyNumX; iColLoop++)
                            {
                                // キートップ表示ON/OFFを変換
                                iGetKeytopDiv = (int)ComApi.GetPrivateProfileIntWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".KeytopDiv", 0, strOldKbdFile);
                                iGetKeytopCaptionDiv = (int)ComApi.GetPrivateProfileIntWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".KeytopCaptionDiv", 0, strOldKbdFile);

                                // A KeytopDiv of 0 gives key-top type 0 whatever the caption code.
                                // Otherwise KeytopCaptionDiv 0, 1 and 2 map to types 1, 2 and 3. A
                                // caption code outside 0 to 2 assigns nothing and keeps the
                                // initialized type.
                                if (iGetKeytopDiv == 0)
                                {
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 0;
                                }
                                else
                                {
                                    switch (iGetKeytopCaptionDiv)
                                    {
                                        case 0:
                                            stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 1;
                                            break;
                                        case 1:
                                            stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 2;
                                            break;
                                        case 2:
                                            stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 3;
                                            break;
                                    }
                                }

                                // The key caption text is read with a 256-character buffer and an
                                // empty default.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strViewText = ComApi.GetPrivateProfileStringWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".Keytop", "", 256, strOldKbdFile);

                                // The old key-top bitmap path is read here and then translated
                                // through the image lookup list.
                                strGetKeytopBmp = ComApi.GetPrivateProfileStringWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".KeytopBmp", "", 256, strOldKbdFile);
                                // Each arrayImgFile entry is a string array. Element 0 is compared
                                // with the old path ignoring case, and on the first match element
                                // 3 replaces it. With no match the path is kept exactly as read,
                                // including an empty one.
                                for (iSearchLoop = 0; iSearchLoop < arrayImgFile.Count; iSearchLoop++)
                                {
                                    arrayGetKeytopBmpInfo = (string[])arrayImgFile[iSearchLoop];
                                    if (string.Compare(strGetKeytopBmp, arrayGetKeytopBmpInfo[0], true) == 0)
                                    {
                                        strGetKeytopBmp = arrayGetKeytopBmpInfo[3];
                                        break;
                                    }
                                }
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strImgFilePath = strGetKeytopBmp;
                                // This version has no edging setting, so edging is switched on for
                                // every key.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].bEdging = true;

                                // Read-out settings are fixed for this version: type 1, empty read
                                // text and no sound file.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iReadType = 1;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strReadText = "";
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strWavFilePath = "";

                                // RepeatDiv, defaulting to 0 when missing, becomes the key's
                                // continue flag.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].bContinue = ComApi.GetPrivateProfileBoolWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".RepeatDiv", 0, strOldKbdFile);

                                // The per-key font override is off. The key's font fields still
                                // receive the fixed default name, size 18, not bold, and the fixed
                                // text and back colour values used in every branch.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].bFont = false;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.strName = "ＭＳ Ｐゴシック";
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.iSize = 18;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.bBold = false;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.iText = 16777215;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.iBack = 8388608;

                                // The event code and event string are read raw here. Their meaning
                                // in the new format is decided by TransEvent, not by this method.
                                iGetEventDiv = (int)ComApi.GetPrivateProfileIntWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".EventDiv", 0, strOldKbdFile);
                                strGetEvent = ComApi.GetPrivateProfileStringWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".Event", "", 256, strOldKbdFile);
                                iGetEvent = 0;
                                // TransEvent receives the code, string and iGetEvent (starting at
                                // 0 for each key) by reference, along with the keyboard and sound
                                // lists. Whatever it leaves in those three variables becomes the
                                // key's event type, id and text.
                                TransEvent(sfv, ref iGetEventDiv, ref strGetEvent, ref iGetEvent, ref arrayKbdFile, ref arraySoundFile);
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iEventType = iGetEventDiv;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iEventId = iGetEvent;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strEvent = strGetEvent;
                                // VER2_0 keys are never combined: combine type and both sizes are
                                // 0, and the parent position is (-1,-1).
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineType = 0;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineNumX = 0;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineNumY = 0;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iParentPosX = -1;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iParentPosY = -1;
                            }
                        }

                        /////////////////////////////////////
                        // グループ情報
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ数"));
                        // Raw group entries are cached as strings so the later loops can re-split
                        // them. The array has MAX_CNT_GRP slots, one per possible entry.
                        string[] arrayGroupInfo = new string[ComDefine.MAX_CNT_GRP];
                        int iKeyGrpNum = 0;
                        // GroupCnt gives the number of GroupN entries. Each entry is a comma list
                        // of parent id, own id and name, where id 0 stands for the root.
                        iKeyGrpNum = (int)ComApi.GetPrivateProfileIntWrapper("通常", "GroupCnt", 0, strOldKbdFile);
                        for (iRowLoop = 0; iRowLoop < iKeyGrpNum; iRowLoop++)
                        {
                            // A missing GroupN entry falls back to "0,0,自動生成", which carries the
                            // marker and therefore ends the list in the check below.
                            arrayGroupInfo[iRowLoop] = ComApi.GetPrivateProfileStringWrapper("通常", "Group" + iRowLoop.ToString(), "0,0,自動生成", 256, strOldKbdFile);
                            try
                            {
                                arrayGetCombineSize = arrayGroupInfo[iRowLoop].Split(new Char[] { ',' });
                                // The first entry whose name contains "自動生成" ends the list. The
                                // count becomes that entry's index, so the entry and all later
                                // ones are dropped. For example, GroupCnt 4 with entry 2 marked
                                // leaves 2 groups, entries 0 and 1.
                                if (arrayGetCombineSize[2].Contains("自動生成"))
                                {
                                    iKeyGrpNum = iRowLoop;
                                    break;
                                }
                            }
                            catch
                            {
                                // An entry with fewer than three fields throws on index 2. The
                                // count then drops to 0, so no groups beyond the root are
                                // converted at all.
                                iKeyGrpNum = 0;
                                break;
                            }
                        }
                        // Verによっては存在しないケースがあるので考慮する
                        // ルートグループ＋グループ数を算出する
                        if ((iKeyGrpNum + 1) > ComDefine.MAX_CNT_GRP)
                        {
                            // ルートグループのみ
                            stsSetKbdInfo.iGrpNum = 1;
                        }
                        else
                        {
                            // ルートグループ＋取得した数(ﾙｰﾄｸﾞﾙｰﾌﾟ，自動生成は除いているので＋１)
                            stsSetKbdInfo.iGrpNum = iKeyGrpNum + 1;
                        }

                        // ルートグループは固定
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ情報(ルートグループ)"));
                        // Slot 0 is reserved for the root group, which gets a fixed name, no
                        // sound, parent -1, and a child count reset to 0 before its child list is
                        // rebuilt below.
                        stsSetKbdInfo.stsGrpInfo[0].strName = "ﾙｰﾄｸﾞﾙｰﾌﾟ";
                        stsSetKbdInfo.stsGrpInfo[0].bWavFile = false;
                        stsSetKbdInfo.stsGrpInfo[0].strWavFilePath = string.Empty;
                        stsSetKbdInfo.stsGrpInfo[0].iParentGrpId = -1;
                        stsSetKbdInfo.stsGrpInfo[0].iChildGrpNum = 0;
                        for (iRowLoop = 0; iRowLoop < iKeyGrpNum; iRowLoop++)
                        {
                            arrayGetParentPos = arrayGroupInfo[iRowLoop].Split(new Char[] { ',' });
                            // Root children are the kept entries whose parent field is exactly the
                            // text "0". Their own-id field is appended in entry order. Because the
                            // test is string equality, a field written as "00" or " 0" does not
                            // count as the root here.
                            if (arrayGetParentPos[0] == "0")
                            {
                                iTempBuf = stsSetKbdInfo.stsGrpInfo[0].iChildGrpNum;
                                stsSetKbdInfo.stsGrpInfo[0].isChildGrpId[iTempBuf] = int.Parse(arrayGetParentPos[1]);
                                stsSetKbdInfo.stsGrpInfo[0].iChildGrpNum++;
                            }
                        }
                        // Root key count starts at 0 here so the key-assignment loop below fills
                        // the root's key list from the beginning.
                        stsSetKbdInfo.stsGrpInfo[0].iChildKeyNum = 0;

                        // ルートグループ以外
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ情報(子グループ)"));
                        for (iRowLoop = 0; iRowLoop < iKeyGrpNum; iRowLoop++)
                        {
                            arrayGetParentPos = arrayGroupInfo[iRowLoop].Split(new Char[] { ',' });
                            // Each kept entry is stored in the group slot named by its own-id
                            // field, not by its position in the list, so those ids index
                            // stsGrpInfo directly. A non-numeric id throws to the outer catch.
                            iGetEvent = int.Parse(arrayGetParentPos[1]);
                            stsSetKbdInfo.stsGrpInfo[iGetEvent].strName = arrayGetParentPos[2];
                            stsSetKbdInfo.stsGrpInfo[iGetEvent].bWavFile = false;
                            stsSetKbdInfo.stsGrpInfo[iGetEvent].strWavFilePath = string.Empty;
                            stsSetKbdInfo.stsGrpInfo[iGetEvent].iParentGrpId = int.Parse(arrayGetParentPos[0]);
                            // The inner loop rescans every kept entry and appends those whose
                            // parent equals this group's id. The child counter is not reset first,
                            // so it continues from its initialized value. For example, entries
                            // "0,1,A" and "1,2,B" give group 1 the child list {2}.
                            for (iColLoop = 0; iColLoop < iKeyGrpNum; iColLoop++)
                            {
                                arrayGetCombineSize = arrayGroupInfo[iColLoop].Split(new Char[] { ',' });
                                if (int.Parse(arrayGetCombineSize[0]) == iGetEvent)
                                {
                                    iTempBuf = stsSetKbdInfo.stsGrpInfo[iGetEvent].iChildGrpNum;
                                    stsSetKbdInfo.stsGrpInfo[iGetEvent].isChildGrpId[iTempBuf] = int.Parse(arrayGetCombineSize[1]);
                                    stsSetKbdInfo.stsGrpInfo[iGetEvent].iChildGrpNum++;
                                }
                            }
                        }

                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ情報(全グループ：子キー)"));
                        // This running key id follows the same row-major order as the key loop
                        // above, so ids match key positions.
                        int iAllKeyIdCount = 0;
                        for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iKeyNumY; iRowLoop++)
                        {
                            for (iColLoop = 0; iColLoop < stsSetKbdInfo.iKeyNumX; iColLoop++)
                            {
                                // Each key's Group value, defaulting to the root 0, names the
                                // group it belongs to in the old file.
                                iGetEvent = (int)ComApi.GetPrivateProfileIntWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".Group", 0, strOldKbdFile);
                                // GroupCnt is read again because iKeyGrpNum may have been
                                // truncated at a marker. The climb below has to search every raw
                                // entry, including the dropped ones.
                                iSearchLoop = (int)ComApi.GetPrivateProfileIntWrapper("通常", "GroupCnt", 0, strOldKbdFile);
                                // A group id at or above iGrpNum belongs to a dropped group, so
                                // the key climbs parent links in the raw entries until it reaches
                                // a kept group. For example, with iGrpNum 3, key Group 5 and entry
                                // "2,5,x", the id becomes 2, which is kept. If no entry has the
                                // id, the climb stops.
                                while (iGetEvent >= stsSetKbdInfo.iGrpNum)
                                {
                                    bool bFindParent = false;
                                    for (iGetEventDiv = 0; iGetEventDiv < iSearchLoop; iGetEventDiv++)
                                    {
                                        strTempBuf = ComApi.GetPrivateProfileStringWrapper("通常", "Group" + iGetEventDiv.ToString(), "0,0,自動生成", 256, strOldKbdFile);
                                        arrayGetParentPos = strTempBuf.Split(new Char[] { ',' });
                                        if (int.Parse(arrayGetParentPos[1]) == iGetEvent)
                                        {
                                            iGetEvent = int.Parse(arrayGetParentPos[0]);
                                            bFindParent = true;
                                            break;
                                        }
                                    }
                                    if (bFindParent == false)
                                    {
                                        break;
                                    }
                                }

                                // An id still out of range after the climb, including one whose
                                // parent could not be found, is assigned to the root.
                                if (iGetEvent >= stsSetKbdInfo.iGrpNum)
                                {
                                    iGetEvent = 0;
                                }

                                // The key id is appended to the chosen group's child key list. The
                                // root's count was reset to 0 above; other groups continue from
                                // their initialized counts.
                                iKeyGrpNum = stsSetKbdInfo.stsGrpInfo[iGetEvent].iChildKeyNum;
                                stsSetKbdInfo.stsGrpInfo[iGetEvent].isChildKeyId[iKeyGrpNum] = iAllKeyIdCount;
                                stsSetKbdInfo.stsGrpInfo[iGetEvent].iChildKeyNum++;
                                iAllKeyIdCount++;
                            }
                        }
                        ///////////////////////////////////////
                        // 対応ウインドウ情報
                        // 対応ウィンドウ数
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "対応ウィンドウ数"));
                        // Related windows come from the old settings file, not the keyboard file.
                        // Zero remains the count when no registered keyboard matches.
                        stsSetKbdInfo.iRelWndNum = 0;
                        // 登録されているキーボードファイルの数
                        iTempBuf = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "keyboardFileCount", 64, strOldSetFile);

                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "登録キーボード情報"));
                        strGetKeytopBmp = string.Empty;
                        for (iGetKeytopDiv = 0; iGetKeytopDiv < iTempBuf; iGetKeytopDiv++)
                        {
                            strTempBuf = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + iGetKeytopDiv.ToString(), string.Empty, 256, strOldSetFile);
                            // A registration matches by exact, case-sensitive string equality with
                            // strOldKbdName. Only the first match is used; the loop then breaks.
                            if (strTempBuf == strOldKbdName)
                            {
                                // 対応ウィンドウ数
                                stsSetKbdInfo.iRelWndNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "AppCount" + iGetKeytopDiv.ToString(), 0, strOldSetFile);
                                for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iRelWndNum; iRowLoop++)
                                {
                                    stsSetKbdInfo.stsRelWndInfo[iRowLoop].strName = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "AppTitleName" + iGetKeytopDiv.ToString() + "-" + iRowLoop.ToString(), "", 256, strOldSetFile);
                                }

                                break;
                            }
                        }

                        //////////////////////////////////////////////
                        // 配色決定
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "旧版情報なしのためデフォルト"));
                        // The old versions carry no keyboard-wide colour or font settings. The
                        // font and colour overrides are therefore off, and the colour table gets
                        // fixed default values, identical in all three branches.
                        stsSetKbdInfo.bFont = false;
                        stsSetKbdInfo.bColor = false;
                        stsSetKbdInfo.stKbdColorInfo.strFontName = "ＭＳ Ｐゴシック";
                        stsSetKbdInfo.stKbdColorInfo.iFontSize = 18;
                        stsSetKbdInfo.stKbdColorInfo.bBold = false;
                        stsSetKbdInfo.stKbdColorInfo.iNormalText = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iNormalBack = 8388608;
                        stsSetKbdInfo.stKbdColorInfo.iExecText = 663552;
                        stsSetKbdInfo.stKbdColorInfo.iExecBack = 255;
                        stsSetKbdInfo.stKbdColorInfo.iInvalidText = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iInvalidBack = 663552;
                        stsSetKbdInfo.stKbdColorInfo.iLock1Text = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iLock1Back = 8454016;
                        stsSetKbdInfo.stKbdColorInfo.iLock2Text = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iLock2Back = 16777088;
                        stsSetKbdInfo.stKbdColorInfo.iGrpText = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iGrpBack = 12976128;
                        stsSetKbdInfo.stKbdColorInfo.iScanText = 663552;
                        stsSetKbdInfo.stKbdColorInfo.iScanBack = 8454143;
                        stsSetKbdInfo.stKbdColorInfo.iKbdFrame = 12632256;
                        stsSetKbdInfo.stKbdColorInfo.iContinueMark = 16711680;
                        stsSetKbdInfo.stKbdColorInfo.bNormalTextShare = false;

                        break;

                    // EX1_0 differs from VER2_0 in four ways: it reads jump positions, per-key
                    // edging, combine type and size, and parent position. It also sends keys of
                    // dropped groups straight to the root instead of climbing parents.
                    case _OpeVer.EX1_0:
                        //////////////////////////////////////////////
                        // キーボード基本情報
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キーボードサイズ（縦）"));
                        stsSetKbdInfo.iKbdSizeY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeY", 200, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キーボードサイズ（横）"));
                        stsSetKbdInfo.iKbdSizeX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeX", 300, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キー数（縦）"));
                        stsSetKbdInfo.iKeyNumY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "Y", 64, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キー数（横）"));
                        stsSetKbdInfo.iKeyNumX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "X", 64, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "行間隔"));
                        // As in VER2_0, this version stores no spacing, so only gaps up to the key
                        // counts are cleared.
                        for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iKeyNumY; iRowLoop++) stsSetKbdInfo.isRowSpase[iRowLoop] = 0;
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "列間隔"));
                        for (iColLoop = 0; iColLoop < stsSetKbdInfo.iKeyNumX; iColLoop++) stsSetKbdInfo.isColSpase[iColLoop] = 0;
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "ジャンプ位置情報"));
                        for (iRowLoop = 0; iRowLoop < ComDefine.MAX_CNT_JUMP_POS_KBD; iRowLoop++)
                        {
                            // EX1 jump positions are "base,x,y" entries under JUMPPOS with 1-based
                            // keys. Slot n reads Location(n+1), so slot 0 reads Location1. A
                            // missing entry defaults to "0,0,0".
                            strTempBuf = ComApi.GetPrivateProfileStringWrapper("JUMPPOS", "Location" + (iRowLoop + 1).ToString(), "0,0,0", 256, strOldKbdFile);
                            try
                            {
                                arrayGetCombineSize = strTempBuf.Split(new Char[] { ',' });
                                iTempBuf = int.Parse(arrayGetCombineSize[0]);
                                // Base code 0 stays 0 and code 1 becomes 5. Any other code passes
                                // through unchanged as the new base type.
                                switch (iTempBuf)
                                {
                                    case 0: iTempBuf = 0; break;
                                    case 1: iTempBuf = 5; break;
                                }
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iBasePosType = iTempBuf;
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iX = int.Parse(arrayGetCombineSize[1]);
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iY = int.Parse(arrayGetCombineSize[2]);
                            }
                            catch
                            {
                                // A malformed entry resets only that slot to base 0 at (0,0).
                                // Other slots are unaffected and the conversion continues.
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iBasePosType = 0;
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iX = 0;
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iY = 0;
                            }
                        }

                        //////////////////////////////////////////////
                        // キー情報
                        strTempBuf = string.Empty;
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キー情報"));
                        // Keys use the same column-row naming in section 通常 as VER2_0, and the
                        // same row-major walk.
                        for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iKeyNumY; iRowLoop++)
                        {
                            for (iColLoop = 0; iColLoop < stsSetKbdInfo.iKeyNumX; iColLoop++)
                            {
                                // キートップ表示ON/OFFを変換
                                iGetKeytopDiv = (int)ComApi.GetPrivateProfileIntWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".KeytopDiv", 0, strOldKbdFile);
                                iGetKeytopCaptionDiv = (int)ComApi.GetPrivateProfileIntWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".KeytopCaptionDiv", 0, strOldKbdFile);

                                if (iGetKeytopDiv == 0)
                                {
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 0;
                                }
                                else
                                {
                                    switch (iGetKeytopCaptionDiv)
                                    {
                                        case 0:
                                            stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 1;
                                            break;
                                        case 1:
                                            stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 2;
                                            break;
                                        case 2:
                                            stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 3;
                                            break;
                                    }
                                }

                                // Caption text and bitmap handling match VER2_0, including the
                                // case-insensitive image lookup with the path kept unchanged on no
                                // match.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strViewText = ComApi.GetPrivateProfileStringWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".Keytop", "", 256, strOldKbdFile);
                                strGetKeytopBmp = ComApi.GetPrivateProfileStringWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".KeytopBmp", "", 256, strOldKbdFile);
                                for (iSearchLoop = 0; iSearchLoop < arrayImgFile.Count; iSearchLoop++)
                                {
                                    arrayGetKeytopBmpInfo = (string[])arrayImgFile[iSearchLoop];
                                    if (string.Compare(strGetKeytopBmp, arrayGetKeytopBmpInfo[0], true) == 0)
                                    {
                                        strGetKeytopBmp = arrayGetKeytopBmpInfo[3];
                                        break;
                                    }
                                }
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strImgFilePath = strGetKeytopBmp;
                                // Edging is read per key from KeytopBmpEdging in this version,
                                // defaulting to off.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].bEdging = ComApi.GetPrivateProfileBoolWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".KeytopBmpEdging", 0, strOldKbdFile);

                                // Read-out settings are still fixed here: type 1, empty text, no
                                // sound file.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iReadType = 1;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strReadText = "";
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strWavFilePath = "";
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].bContinue = ComApi.GetPrivateProfileBoolWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".RepeatDiv", 0, strOldKbdFile);

                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].bFont = false;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.strName = "ＭＳ Ｐゴシック";
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.iSize = 18;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.bBold = false;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.iText = 16777215;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.iBack = 8388608;

                                iGetEventDiv = (int)ComApi.GetPrivateProfileIntWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".EventDiv", 0, strOldKbdFile);
                                strGetEvent = ComApi.GetPrivateProfileStringWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".Event", "", 256, strOldKbdFile);
                                iGetEvent = 0;
                                TransEvent(sfv, ref iGetEventDiv, ref strGetEvent, ref iGetEvent, ref arrayKbdFile, ref arraySoundFile);
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iEventType = iGetEventDiv;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iEventId = iGetEvent;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strEvent = strGetEvent;

                                // iGetEvent is reused for the combine code after its event id has
                                // already been stored.
                                iGetEvent = (int)ComApi.GetPrivateProfileIntWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".CombineDiv", 0, strOldKbdFile);
                                // CombineDiv codes 1 and 2 swap to types 2 and 1, while 0 stays 0.
                                // Any other code assigns nothing and keeps the initialized combine
                                // type.
                                switch (iGetEvent)
                                {
                                    case 0: stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineType = 0; break;
                                    case 1: stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineType = 2; break;
                                    case 2: stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineType = 1; break;
                                }
                                // CombineSize is "x,y" with default "0,0": the first field is X
                                // and the second Y. A malformed value sets both to 0 without
                                // affecting other keys.
                                strTempBuf = ComApi.GetPrivateProfileStringWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".CombineSize", "0,0", 256, strOldKbdFile);
                                try
                                {
                                    arrayGetCombineSize = strTempBuf.Split(new Char[] { ',' });
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineNumX = int.Parse(arrayGetCombineSize[0]);
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineNumY = int.Parse(arrayGetCombineSize[1]);
                                }
                                catch
                                {
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineNumX = 0;
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineNumY = 0;
                                }
                                // ParentPos is "x,y" with default "-1,-1". A malformed value sets
                                // both coordinates to -1.
                                strTempBuf = ComApi.GetPrivateProfileStringWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".ParentPos", "-1,-1", 256, strOldKbdFile);
                                try
                                {
                                    arrayGetParentPos = strTempBuf.Split(new Char[] { ',' });
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iParentPosX = int.Parse(arrayGetParentPos[0]);
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iParentPosY = int.Parse(arrayGetParentPos[1]);
                                }
                                catch
                                {
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iParentPosX = -1;
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iParentPosY = -1;
                                }
                            }
                        }

                        /////////////////////////////////////
                        // グループ情報
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ数"));
                        // The group list is read the same way as in VER2_0, reusing the array and
                        // count variables declared in that case, which share the switch block's
                        // scope.
                        arrayGroupInfo = new string[ComDefine.MAX_CNT_GRP];
                        iKeyGrpNum = (int)ComApi.GetPrivateProfileIntWrapper("通常", "GroupCnt", 0, strOldKbdFile);
                        for (iRowLoop = 0; iRowLoop < iKeyGrpNum; iRowLoop++)
                        {
                            arrayGroupInfo[iRowLoop] = ComApi.GetPrivateProfileStringWrapper("通常", "Group" + iRowLoop.ToString(), "0,0,自動生成", 256, strOldKbdFile);
                            try
                            {
                                arrayGetCombineSize = arrayGroupInfo[iRowLoop].Split(new Char[] { ',' });
                                if (arrayGetCombineSize[2].Contains("自動生成"))
                                {
                                    iKeyGrpNum = iRowLoop;
                                    break;
                                }
                            }
                            catch
                            {
                                iKeyGrpNum = 0;
                                break;
                            }
                        }
                        // ルートグループ＋グループ数を算出する
                        if ((iKeyGrpNum + 1) > ComDefine.MAX_CNT_GRP)
                        {
                            // ルートグループのみ
                            stsSetKbdInfo.iGrpNum = 1;
                        }
                        else
                        {
                            // The count includes the root, which is why one is added to the kept
                            // entries. It falls back to the root alone when the total would exceed
                            // MAX_CNT_GRP.
                            stsSetKbdInfo.iGrpNum = iKeyGrpNum + 1;
                        }

                        // ルートグループは固定
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ情報(ルートグループ)"));
                        stsSetKbdInfo.stsGrpInfo[0].strName = "ﾙｰﾄｸﾞﾙｰﾌﾟ";
                        stsSetKbdInfo.stsGrpInfo[0].bWavFile = false;
                        stsSetKbdInfo.stsGrpInfo[0].strWavFilePath = string.Empty;
                        stsSetKbdInfo.stsGrpInfo[0].iParentGrpId = -1;
                        stsSetKbdInfo.stsGrpInfo[0].iChildGrpNum = 0;
                        for (iRowLoop = 0; iRowLoop < iKeyGrpNum; iRowLoop++)
                        {
                            arrayGetParentPos = arrayGroupInfo[iRowLoop].Split(new Char[] { ',' });
                            if (arrayGetParentPos[0] == "0")
                            {
                                iTempBuf = stsSetKbdInfo.stsGrpInfo[0].iChildGrpNum;
                                stsSetKbdInfo.stsGrpInfo[0].isChildGrpId[iTempBuf] = int.Parse(arrayGetParentPos[1]);
                                stsSetKbdInfo.stsGrpInfo[0].iChildGrpNum++;
                            }
                        }
                        stsSetKbdInfo.stsGrpInfo[0].iChildKeyNum = 0;

                        // ルートグループ以外
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ情報(子グループ)"));
                        // Non-root groups are filled from their own-id slots exactly as in VER2_0.
                        for (iRowLoop = 0; iRowLoop < iKeyGrpNum; iRowLoop++)
                        {
                            arrayGetParentPos = arrayGroupInfo[iRowLoop].Split(new Char[] { ',' });
                            iGetEvent = int.Parse(arrayGetParentPos[1]);
                            stsSetKbdInfo.stsGrpInfo[iGetEvent].strName = arrayGetParentPos[2];
                            stsSetKbdInfo.stsGrpInfo[iGetEvent].bWavFile = false;
                            stsSetKbdInfo.stsGrpInfo[iGetEvent].strWavFilePath = string.Empty;
                            stsSetKbdInfo.stsGrpInfo[iGetEvent].iParentGrpId = int.Parse(arrayGetParentPos[0]);
                            for (iColLoop = 0; iColLoop < iKeyGrpNum; iColLoop++)
                            {
                                arrayGetCombineSize = arrayGroupInfo[iColLoop].Split(new Char[] { ',' });
                                if (int.Parse(arrayGetCombineSize[0]) == iGetEvent)
                                {
                                    iTempBuf = stsSetKbdInfo.stsGrpInfo[iGetEvent].iChildGrpNum;
                                    stsSetKbdInfo.stsGrpInfo[iGetEvent].isChildGrpId[iTempBuf] = int.Parse(arrayGetCombineSize[1]);
                                    stsSetKbdInfo.stsGrpInfo[iGetEvent].iChildGrpNum++;
                                }
                            }
                        }

                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ情報(全グループ：子キー)"));
                        // The key id counter is reset because it was last used by the same
                        // counting loop in another case's scope.
                        iAllKeyIdCount = 0;
                        for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iKeyNumY; iRowLoop++)
                        {
                            for (iColLoop = 0; iColLoop < stsSetKbdInfo.iKeyNumX; iColLoop++)
                            {
                                iGetEvent = (int)ComApi.GetPrivateProfileIntWrapper("通常", iColLoop.ToString() + "-" + iRowLoop.ToString() + ".Group", 0, strOldKbdFile);
                                // Unlike VER2_0, there is no parent climb here. A key naming a
                                // dropped or unknown group goes straight to the root.
                                if (iGetEvent >= stsSetKbdInfo.iGrpNum)
                                {
                                    iGetEvent = 0;
                                }

                                iKeyGrpNum = stsSetKbdInfo.stsGrpInfo[iGetEvent].iChildKeyNum;
                                stsSetKbdInfo.stsGrpInfo[iGetEvent].isChildKeyId[iKeyGrpNum] = iAllKeyIdCount;
                                stsSetKbdInfo.stsGrpInfo[iGetEvent].iChildKeyNum++;
                                iAllKeyIdCount++;
                            }
                        }

                        ///////////////////////////////////////
                        // 対応ウインドウ情報
                        // 対応ウィンドウ数
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "対応ウィンドウ数"));
                        // Related windows are looked up in the old settings file exactly as in
                        // VER2_0.
                        stsSetKbdInfo.iRelWndNum = 0;
                        // 登録されているキーボードファイルの数
                        iTempBuf = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "keyboardFileCount", 64, strOldSetFile);

                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "登録キーボード情報"));
                        strGetKeytopBmp = string.Empty;
                        for (iGetKeytopDiv = 0; iGetKeytopDiv < iTempBuf; iGetKeytopDiv++)
                        {
                            strTempBuf = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + iGetKeytopDiv.ToString(), string.Empty, 256, strOldSetFile);
                            // 対応ウィンドウ数
                            if (strTempBuf == strOldKbdName)
                            {
                                stsSetKbdInfo.iRelWndNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "AppCount" + iGetKeytopDiv.ToString(), 0, strOldSetFile);
                                for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iRelWndNum; iRowLoop++)
                                {
                                    stsSetKbdInfo.stsRelWndInfo[iRowLoop].strName = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "AppTitleName" + iGetKeytopDiv.ToString() + "-" + iRowLoop.ToString(), "", 256, strOldSetFile);
                                }

                                break;
                            }
                        }

                        //////////////////////////////////////////////
                        // 配色決定
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "旧版情報なしのためデフォルト"));
                        // Keyboard-wide colours and fonts use the same fixed defaults as the other
                        // branches.
                        stsSetKbdInfo.bFont = false;
                        stsSetKbdInfo.bColor = false;
                        stsSetKbdInfo.stKbdColorInfo.strFontName = "ＭＳ Ｐゴシック";
                        stsSetKbdInfo.stKbdColorInfo.iFontSize = 18;
                        stsSetKbdInfo.stKbdColorInfo.bBold = false;
                        stsSetKbdInfo.stKbdColorInfo.iNormalText = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iNormalBack = 8388608;
                        stsSetKbdInfo.stKbdColorInfo.iExecText = 663552;
                        stsSetKbdInfo.stKbdColorInfo.iExecBack = 255;
                        stsSetKbdInfo.stKbdColorInfo.iInvalidText = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iInvalidBack = 663552;
                        stsSetKbdInfo.stKbdColorInfo.iLock1Text = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iLock1Back = 8454016;
                        stsSetKbdInfo.stKbdColorInfo.iLock2Text = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iLock2Back = 16777088;
                        stsSetKbdInfo.stKbdColorInfo.iGrpText = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iGrpBack = 12976128;
                        stsSetKbdInfo.stKbdColorInfo.iScanText = 663552;
                        stsSetKbdInfo.stKbdColorInfo.iScanBack = 8454143;
                        stsSetKbdInfo.stKbdColorInfo.iKbdFrame = 12632256;
                        stsSetKbdInfo.stKbdColorInfo.iContinueMark = 16711680;
                        stsSetKbdInfo.stKbdColorInfo.bNormalTextShare = false;
                        break;

                    // EX2_0 and EX2_1 share one path. This path reads row and column spacing,
                    // zero-based jump positions, read-out settings and explicit group lists.
                    case _OpeVer.EX2_0:
                    case _OpeVer.EX2_1:
                        //////////////////////////////////////////////
                        // キーボード基本情報
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キーボードサイズ（縦）"));
                        stsSetKbdInfo.iKbdSizeY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeY", 200, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キーボードサイズ（横）"));
                        stsSetKbdInfo.iKbdSizeX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeX", 300, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キー数（縦）"));
                        stsSetKbdInfo.iKeyNumY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "Y", 64, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キー数（横）"));
                        stsSetKbdInfo.iKeyNumX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "X", 64, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "行間隔"));
                        // Row gaps come from RowSpaceN and column gaps from ColumnSpaceN in
                        // MATRIX, each defaulting to 0 and read only up to the key counts.
                        for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iKeyNumY; iRowLoop++) stsSetKbdInfo.isRowSpase[iRowLoop] = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "RowSpace" + iRowLoop.ToString(), 0, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "列間隔"));
                        for (iColLoop = 0; iColLoop < stsSetKbdInfo.iKeyNumX; iColLoop++) stsSetKbdInfo.isColSpase[iColLoop] = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "ColumnSpace" + iColLoop.ToString(), 0, strOldKbdFile);
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "ジャンプ位置情報"));
                        for (iRowLoop = 0; iRowLoop < ComDefine.MAX_CNT_JUMP_POS_KBD; iRowLoop++)
                        {
                            // Location keys start from 0 here, so slot 0 reads Location0, unlike
                            // the 1-based keys in EX1.
                            strTempBuf = ComApi.GetPrivateProfileStringWrapper("JUMPPOS", "Location" + iRowLoop.ToString(), "0,0,0", 256, strOldKbdFile);
                            try
                            {
                                arrayGetCombineSize = strTempBuf.Split(new Char[] { ',' });
                                iTempBuf = int.Parse(arrayGetCombineSize[0]);
                                // Base codes 0, 1, 2 and 3 map to 0, 2, 5 and 7. Other codes pass
                                // through unchanged, and a malformed entry resets only its own
                                // slot.
                                switch (iTempBuf)
                                {
                                    case 0: iTempBuf = 0; break;
                                    case 1: iTempBuf = 2; break;
                                    case 2: iTempBuf = 5; break;
                                    case 3: iTempBuf = 7; break;
                                }
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iBasePosType = iTempBuf;
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iX = int.Parse(arrayGetCombineSize[1]);
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iY = int.Parse(arrayGetCombineSize[2]);
                            }
                            catch
                            {
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iBasePosType = 0;
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iX = 0;
                                stsSetKbdInfo.stsJumpPosInfo[iRowLoop].iY = 0;
                            }
                        }

                        //////////////////////////////////////////////
                        // キー情報
                        strTempBuf = string.Empty;
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キー情報"));
                        for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iKeyNumY; iRowLoop++)
                        {
                            for (iColLoop = 0; iColLoop < stsSetKbdInfo.iKeyNumX; iColLoop++)
                            {
                                // Logging each key's row and column means the last such line
                                // before an exception-handler log points to the key whose data
                                // failed.
                                Program.OutputLog(string.Format("キーボードファイル移行中 [{0}] 行[{1}] 列[{2}]", "キー情報", iRowLoop, iColLoop));

                                // キートップ表示ON/OFFを変換
                                iGetKeytopDiv = (int)ComApi.GetPrivateProfileIntWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".KeytopDiv", 0, strOldKbdFile);
                                iGetKeytopCaptionDiv = (int)ComApi.GetPrivateProfileIntWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".KeytopCaptionDiv", 0, strOldKbdFile);

                                if (iGetKeytopDiv == 0)
                                {
                                    stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 0;
                                }
                                else
                                {
                                    switch (iGetKeytopCaptionDiv)
                                    {
                                        case 0:
                                            stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 1;
                                            break;
                                        case 1:
                                            stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 2;
                                            break;
                                        case 2:
                                            stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iKeyTopType = 3;
                                            break;
                                    }
                                }

                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strViewText = ComApi.GetPrivateProfileStringWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".Keytop", "", 256, strOldKbdFile);
                                strGetKeytopBmp = ComApi.GetPrivateProfileStringWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".KeytopBmp", "", 256, strOldKbdFile);
                                for (iSearchLoop = 0; iSearchLoop < arrayImgFile.Count; iSearchLoop++)
                                {
                                    arrayGetKeytopBmpInfo = (string[])arrayImgFile[iSearchLoop];
                                    if (string.Compare(strGetKeytopBmp, arrayGetKeytopBmpInfo[0], true) == 0)
                                    {
                                        strGetKeytopBmp = arrayGetKeytopBmpInfo[3];
                                        break;
                                    }
                                }
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strImgFilePath = strGetKeytopBmp;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].bEdging = ComApi.GetPrivateProfileBoolWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".KeytopBmpEdging", 0, strOldKbdFile);

                                // Read-out type and text come from the file here, with
                                // KeytopReadDiv defaulting to 0 rather than the fixed 1 used by
                                // older versions.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iReadType = (int)ComApi.GetPrivateProfileIntWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".KeytopReadDiv", 0, strOldKbdFile);
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strReadText = ComApi.GetPrivateProfileStringWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".KeytopRead", "", 256, strOldKbdFile);
                                // The read-out sound path is translated through arraySoundFile in
                                // the same way as images: element 0 is matched ignoring case and
                                // replaced by element 3. An unmatched path is kept as read.
                                strGetKeytopBmp = ComApi.GetPrivateProfileStringWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".KeytopWav", "", 256, strOldKbdFile);
                                for (iSearchLoop = 0; iSearchLoop < arraySoundFile.Count; iSearchLoop++)
                                {
                                    arrayGetParentPos = (string[])arraySoundFile[iSearchLoop];
                                    if (string.Compare(strGetKeytopBmp, arrayGetParentPos[0], true) == 0)
                                    {
                                        strGetKeytopBmp = arrayGetParentPos[3];
                                        break;
                                    }
                                }
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strWavFilePath = strGetKeytopBmp;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].bContinue = ComApi.GetPrivateProfileBoolWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".RepeatDiv", 0, strOldKbdFile);

                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].bFont = false;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.strName = "ＭＳ Ｐゴシック";
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.iSize = 18;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.bBold = false;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.iText = 16777215;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].stFontInfo.iBack = 8388608;

                                // Event data is read from the KEY section and translated by
                                // TransEvent as in the older branches.
                                iGetEventDiv = (int)ComApi.GetPrivateProfileIntWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".EventDiv", 0, strOldKbdFile);
                                strGetEvent = ComApi.GetPrivateProfileStringWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".Event", "", 256, strOldKbdFile);
                                iGetEvent = 0;
                                TransEvent(sfv, ref iGetEventDiv, ref strGetEvent, ref iGetEvent, ref arrayKbdFile, ref arraySoundFile);
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iEventType = iGetEventDiv;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iEventId = iGetEvent;
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].strEvent = strGetEvent;

                                iGetEvent = (int)ComApi.GetPrivateProfileIntWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".CombineDiv", 0, strOldKbdFile);
                                // The same combine-code swap applies: 1 becomes 2 and 2 becomes 1,
                                // with other codes keeping the initialized type.
                                switch (iGetEvent)
                                {
                                    case 0: stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineType = 0; break;
                                    case 1: stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineType = 2; break;
                                    case 2: stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineType = 1; break;
                                }
                                // CombineSize is parsed without a local try. A value lacking a
                                // second field, or holding non-numbers, throws to the outer catch,
                                // which discards the whole conversion.
                                strTempBuf = ComApi.GetPrivateProfileStringWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".CombineSize", "0,0", 256, strOldKbdFile);
                                arrayGetCombineSize = strTempBuf.Split(new Char[] { ',' });
                                // Fields are in Y,X order here: the second field is X and the
                                // first is Y. For example, "2,3" gives CombineNumY 2 and
                                // CombineNumX 3.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineNumX = int.Parse(arrayGetCombineSize[1]);
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iCombineNumY = int.Parse(arrayGetCombineSize[0]);
                                strTempBuf = ComApi.GetPrivateProfileStringWrapper("KEY", iRowLoop.ToString() + "-" + iColLoop.ToString() + ".ParentPos", "-1,-1", 256, strOldKbdFile);
                                arrayGetParentPos = strTempBuf.Split(new Char[] { ',' });
                                // ParentPos is also Y,X order and unguarded. For example, "1,4"
                                // gives ParentPosY 1 and ParentPosX 4, and the default "-1,-1"
                                // gives -1 for both.
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iParentPosX = int.Parse(arrayGetParentPos[1]);
                                stsSetKbdInfo.stsKeyInfo[iRowLoop, iColLoop].iParentPosY = int.Parse(arrayGetParentPos[0]);
                            }
                        }

                        /////////////////////////////////////
                        // グループ情報
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ数"));
                        // The group count is read directly, root included. No marker filtering
                        // applies, and every group index below is a direct slot number.
                        stsSetKbdInfo.iGrpNum = (int)ComApi.GetPrivateProfileIntWrapper("GROUP", "GroupCnt", 0, strOldKbdFile);

                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "グループ情報"));
                        for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iGrpNum; iRowLoop++)
                        {
                            Program.OutputLog(string.Format("キーボードファイル移行中 [{0}] グループ識別番号[{1}]", "グループ情報", iRowLoop));
                            // Group N's name is read from GroupN.Name in section GROUP, defaulting
                            // to empty.
                            stsSetKbdInfo.stsGrpInfo[iRowLoop].strName = ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + iRowLoop.ToString() + ".Name", "", 256, strOldKbdFile);
                            // The group's sound path is translated through arraySoundFile as for
                            // keys, and kept unchanged on no match.
                            strGetKeytopBmp = ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + iRowLoop.ToString() + ".Wav", "", 256, strOldKbdFile);
                            for (iSearchLoop = 0; iSearchLoop < arraySoundFile.Count; iSearchLoop++)
                            {
                                arrayGetParentPos = (string[])arraySoundFile[iSearchLoop];
                                if (string.Compare(strGetKeytopBmp, arrayGetParentPos[0], true) == 0)
                                {
                                    strGetKeytopBmp = arrayGetParentPos[3];
                                    break;
                                }
                            }
                            stsSetKbdInfo.stsGrpInfo[iRowLoop].strWavFilePath = strGetKeytopBmp;

                            // ChildCnt says how many ids to take from the comma list in
                            // GroupN.Child.
                            stsSetKbdInfo.stsGrpInfo[iRowLoop].iChildGrpNum = (int)ComApi.GetPrivateProfileIntWrapper("GROUP", "Group" + iRowLoop.ToString() + ".ChildCnt", 0, strOldKbdFile);
                            strGetKeytopBmp = ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + iRowLoop.ToString() + ".Child", "", 256, strOldKbdFile);
                            arrayGetKeytopBmpInfo = strGetKeytopBmp.Split(new Char[] { ',' });
                            // Only the first ChildCnt fields are parsed. Fewer fields than the
                            // count, or a non-numeric field, throws to the outer catch. An empty
                            // list with count 0 works because the loop body never runs.
                            for (iGetKeytopDiv = 0; iGetKeytopDiv < stsSetKbdInfo.stsGrpInfo[iRowLoop].iChildGrpNum; iGetKeytopDiv++)
                            {
                                stsSetKbdInfo.stsGrpInfo[iRowLoop].isChildGrpId[iGetKeytopDiv] = int.Parse(arrayGetKeytopBmpInfo[iGetKeytopDiv]);
                            }

                            // KeyCnt and the GroupN.Key list are handled the same way, filling the
                            // group's key-id list.
                            stsSetKbdInfo.stsGrpInfo[iRowLoop].iChildKeyNum = (int)ComApi.GetPrivateProfileIntWrapper("GROUP", "Group" + iRowLoop.ToString() + ".KeyCnt", 0, strOldKbdFile);
                            strGetKeytopBmp = ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + iRowLoop.ToString() + ".Key", "", 256, strOldKbdFile);
                            arrayGetKeytopBmpInfo = strGetKeytopBmp.Split(new Char[] { ',' });
                            for (iGetKeytopDiv = 0; iGetKeytopDiv < stsSetKbdInfo.stsGrpInfo[iRowLoop].iChildKeyNum; iGetKeytopDiv++)
                            {
                                stsSetKbdInfo.stsGrpInfo[iRowLoop].isChildKeyId[iGetKeytopDiv] = int.Parse(arrayGetKeytopBmpInfo[iGetKeytopDiv]);
                            }
                        }

                        // ルートグループのみチェック
                        stsSetKbdInfo.stsGrpInfo[0].iParentGrpId = -1;
                        // EX2 group entries store no parent ids, so the root's parent is set to -1
                        // and SetParentGrpId is called with the root index 0 only after every
                        // child list is complete. Nothing else in this branch assigns iParentGrpId
                        // for non-root groups.
                        SetParentGrpId(ref stsSetKbdInfo, 0);

                        ///////////////////////////////////////
                        // 対応ウインドウ情報
                        // 対応ウィンドウ数
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "対応ウィンドウ数"));
                        // Related windows come from the old settings file here as well, with the
                        // same first-match rule.
                        stsSetKbdInfo.iRelWndNum = 0;
                        // 登録されているキーボードファイルの数
                        iTempBuf = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "keyboardFileCount", 64, strOldSetFile);

                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "登録キーボード情報"));
                        strGetKeytopBmp = string.Empty;
                        for (iGetKeytopDiv = 0; iGetKeytopDiv < iTempBuf; iGetKeytopDiv++)
                        {
                            // Each checked registration index is logged, so a failure while
                            // reading the settings file can be traced to a registration.
                            Program.OutputLog(string.Format("キーボードファイル移行中 [{0}] 登録キーボード識別番号[{1}]", "登録キーボード情報", iGetKeytopDiv));
                            strTempBuf = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + iGetKeytopDiv.ToString(), string.Empty, 256, strOldSetFile);
                            // 対応ウィンドウ数
                            if (strTempBuf == strOldKbdName)
                            {
                                stsSetKbdInfo.iRelWndNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "AppCount" + iGetKeytopDiv.ToString(), 0, strOldSetFile);
                                for (iRowLoop = 0; iRowLoop < stsSetKbdInfo.iRelWndNum; iRowLoop++)
                                {
                                    stsSetKbdInfo.stsRelWndInfo[iRowLoop].strName = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "AppTitleName" + iGetKeytopDiv.ToString() + "-" + iRowLoop.ToString(), "", 256, strOldSetFile);
                                }

                                break;
                            }
                        }

                        //////////////////////////////////////////////
                        // 配色決定
                        Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "旧版情報なしのためデフォルト"));
                        // Keyboard-wide colours and fonts use the same fixed defaults as the other
                        // branches.
                        stsSetKbdInfo.bFont = false;
                        stsSetKbdInfo.bColor = false;
                        stsSetKbdInfo.stKbdColorInfo.strFontName = "ＭＳ Ｐゴシック";
                        stsSetKbdInfo.stKbdColorInfo.iFontSize = 18;
                        stsSetKbdInfo.stKbdColorInfo.bBold = false;
                        stsSetKbdInfo.stKbdColorInfo.iNormalText = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iNormalBack = 8388608;
                        stsSetKbdInfo.stKbdColorInfo.iExecText = 663552;
                        stsSetKbdInfo.stKbdColorInfo.iExecBack = 255;
                        stsSetKbdInfo.stKbdColorInfo.iInvalidText = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iInvalidBack = 663552;
                        stsSetKbdInfo.stKbdColorInfo.iLock1Text = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iLock1Back = 8454016;
                        stsSetKbdInfo.stKbdColorInfo.iLock2Text = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iLock2Back = 16777088;
                        stsSetKbdInfo.stKbdColorInfo.iGrpText = 16777215;
                        stsSetKbdInfo.stKbdColorInfo.iGrpBack = 12976128;
                        stsSetKbdInfo.stKbdColorInfo.iScanText = 663552;
                        stsSetKbdInfo.stKbdColorInfo.iScanBack = 8454143;
                        stsSetKbdInfo.stKbdColorInfo.iKbdFrame = 12632256;
                        stsSetKbdInfo.stKbdColorInfo.iContinueMark = 16711680;
                        stsSetKbdInfo.stKbdColorInfo.bNormalTextShare = false;
                        break;
                }

                // キーボード情報保存
                Program.OutputLog(string.Format("キーボードファイル移行中 [{0}]", "キーボード情報保存"));
                // The save sequence is shared by all branches. The new file is created empty when
                // it is absent, before the load call runs on it.
                if (File.Exists(strNewKbdFile) == false)
                {
                    ComApi.CreateEmptyFile(strNewKbdFile);
                }
                // Load, save and write run in this order on the new file path. SaveSetKbdInfo
                // receives the converted structure by reference together with the flag true.
                ComApi.OpeWriteLoadIniFile(strNewKbdFile);
                ComApi.SaveSetKbdInfo(ref stsSetKbdInfo, strNewKbdFile, true);
                ComApi.OpeWriteIniFile(strNewKbdFile);
            }
            catch (Exception e)
            {
                // The exception message and stack trace go to the program log, and the exception
                // itself goes to the event log.
                Program.OutputLog(string.Format("キーボードファイル移行中 [{0}][{1}][{2}]", "例外発生", e.Message, e.StackTrace));
                ComApi.OutputEventLog(e);
                // Reinitializing discards any partly converted data. The reset structure is then
                // saved through the same create, load, save, write sequence, so a new keyboard
                // file is still produced. An exception thrown by these calls is not caught here
                // and reaches the caller.
                ComApi.InitSetKbdInfo(ref stsSetKbdInfo, string.Empty);
                if (File.Exists(strNewKbdFile) == false)
                {
                    ComApi.CreateEmptyFile(strNewKbdFile);
                }
                ComApi.OpeWriteLoadIniFile(strNewKbdFile);
                ComApi.SaveSetKbdInfo(ref stsSetKbdInfo, strNewKbdFile, true);
                ComApi.OpeWriteIniFile(strNewKbdFile);
            }

            // This end message is reached after a successful save and after a handled exception,
            // but not after the early return for a missing file.
            Program.OutputLog(string.Format("キーボードファイル移行終了 [{0}]", strOldKbdFile));

        }
    }
}
