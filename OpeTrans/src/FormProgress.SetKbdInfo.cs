/*
 * Converts one keyboard layout file from an older version of the program into a SetKbdInfo
 * structure and saves it as a new layout file. TransSetKbdInfo picks a branch by the source
 * version. VER2_0 and EX1_0 read column-row keys from the 通常 section and rebuild groups around a
 * root. EX2_0 and EX2_1 read row-column keys from a KEY section and copy a full GROUP section. In
 * each branch, image and sound names are mapped through the caller's file lists, key events pass
 * through TransEvent, related window names come from the user settings file, and fonts and colors
 * get fixed values. Each branch then reaches the same write sequence; if anything throws, the
 * structure is reset with InitSetKbdInfo and written by that sequence instead.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using OpeLib;

namespace OpeTrans
{
    public partial class FormProgress : System.Windows.Forms.Form
    {
#region "操作盤語作成"
        /// <summary>
        /// Each entry of arrayImgFile and arraySoundFile is a string array: element 0 holds a name
        /// as it appears in the old file and element 3 the name to store in the new one.
        /// strOldKbdFile is the layout being read and strNewKbdFile the one written. strOldSetFile
        /// is the user settings file, which is searched for strOldKbdName.
        /// </summary>
        private void TransSetKbdInfo(_OpeVer sfv, string strOldSetFile, string strOldKbdFile, string strOldKbdName, string strNewKbdFile,
													ref System.Collections.ArrayList arrayKbdFile, ref System.Collections.ArrayList arrayAppFile,
													ref System.Collections.ArrayList arrayImgFile, ref System.Collections.ArrayList arraySoundFile)
        {
            //キー配置設定情報構造体初期化
            SetKbdInfo stsInfoSetKbd = new SetKbdInfo();

            // Called before any branch indexes the structure's arrays. A version with no case in
            // the switch below fills nothing, so the structure is saved as this call leaves it.
            ComApi.AllocSetKbdInfo(ref stsInfoSetKbd);
			// Any exception inside skips the rest of the conversion and runs the catch block.
			// Examples are int.Parse on an empty or non-numeric field, indexing past the end of a
			// split string, or a count larger than a target array.
			try
			{
				// The cases fill the same structure from different old layouts. They differ in
				// section names, in the order of row and column in key names, and in which values
				// are read rather than fixed.
				switch (sfv) {
					// VER2_0 files give no jump positions, image edging, read type or key
					// combining, so those fields get fixed values in this case.
					case _OpeVer.VER2_0:
						//バージョンにバージョン5.0を設定
						stsInfoSetKbd.strVersion = "5.0";     //バージョン

						//キー設定---

						//キー配置情報---
						//キー配置サイズ
						stsInfoSetKbd.iKbdSizeY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeY", 200, strOldKbdFile);
						// When the file lacks them, the panel size falls back to 200 for height
						// and 300 for width.
						stsInfoSetKbd.iKbdSizeX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeX", 300, strOldKbdFile);

						//キー設定キー数
						stsInfoSetKbd.iKeyNumY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "Y", 64, strOldKbdFile);
						// Row and column counts default to 64 each. They bound every spacing loop
						// and key loop that follows, so a count beyond the structure's array sizes
						// throws into the catch block.
						stsInfoSetKbd.iKeyNumX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "X", 64, strOldKbdFile);

						//キー設定キー間隔
						for (int i = 0; i < stsInfoSetKbd.iKeyNumY; i++) {
							// One spacing value per row, read from RowSpace0 up to
							// RowSpace(count-1), each defaulting to 0; the column loop below does
							// the same with ColumnSpace.
							stsInfoSetKbd.isRowSpase[i] = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "RowSpace" + i, 0, strOldKbdFile);
						}
						for (int i = 0; i < stsInfoSetKbd.iKeyNumX; i++) {
							stsInfoSetKbd.isColSpase[i] = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "ColumnSpace" + i, 0, strOldKbdFile);
						}

						//ジャンプ要求位置情報---
						{
							//ﾊﾟﾈﾙ ｽｷｬﾝﾍﾟｰｼﾞ
							for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_KBD; i++) {
								// With no jump data in this format, each of the
								// MAX_CNT_JUMP_POS_KBD slots gets the window base at position 0,0.
								stsInfoSetKbd.stsJumpPosInfo[i].iBasePosType = (int)BasePos.enWindow;
								stsInfoSetKbd.stsJumpPosInfo[i].iX = 0;
								stsInfoSetKbd.stsJumpPosInfo[i].iY = 0;
							}

						}

						//キー情報---
						{
							string[] strTmpBuf;

							strTmpBuf = new string[16];
							string str;
							str = string.Empty;
							int iTopType;//キートップタイプ
							int iTransparentCaptionDiv = 0;//キートップキャプション透過設定

							// Keys are named column first, as x-y, but stored at stsKeyInfo[y, x].
							// For example, column 2, row 5 reads 2-5.Keytop and its other fields
							// into stsKeyInfo[5, 2].
							for (int x = 0; x < stsInfoSetKbd.iKeyNumX; x++) {
								for (int y = 0; y < stsInfoSetKbd.iKeyNumY; y++) {
									//キートップタイプ
									iTopType = (int)ComApi.GetPrivateProfileIntWrapper("通常", x + "-" + y + ".KeytopDiv", 0, strOldKbdFile);

									//キートップキャプション透過設定
									iTransparentCaptionDiv = (int)ComApi.GetPrivateProfileIntWrapper("通常", x + "-" + y + ".KeytopCaptionDiv", 0, strOldKbdFile);
									// A KeytopDiv of 0 always gives a normal key top. Otherwise
									// KeytopCaptionDiv picks the type, and a value other than 0, 1
									// or 2 leaves the type unchanged.
									if (iTopType == 0) {
										stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enNormal;
									} else {
										switch (iTransparentCaptionDiv) {
											case 0:
												stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enCaption;
												break;
											case 1:
												stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enTransparent;
												break;
											case 2:
												stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enCaptionFront;
												break;
										}
									}

									//キートップテキスト
									stsInfoSetKbd.stsKeyInfo[y, x].strViewText = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".Keytop", string.Empty, 256u, strOldKbdFile);

									//キートップイメージ
									str = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".KeytopBmp", string.Empty, 256u, strOldKbdFile);
									//ファイルリスト内から該当ファイルの設定名を検索
									for (int i = 0; i < arrayImgFile.Count; i++) {
										// Linear search of the image list, compared without regard
										// to case. At the first entry whose element 0 equals the
										// name read, element 3 replaces that name. With no match,
										// the name from the old file is stored unchanged.
										strTmpBuf = (String[])arrayImgFile[i];
										if (string.Compare(str, strTmpBuf[0], true) == 0) {
											//設定ファイル名を代入
											str = strTmpBuf[3];
											break;
										}
									}
									stsInfoSetKbd.stsKeyInfo[y, x].strImgFilePath = str;

									//キートップ透過
									stsInfoSetKbd.stsKeyInfo[y, x].bEdging = true;

									//キートップ朗読
									stsInfoSetKbd.stsKeyInfo[y, x].iReadType = (int)KeyReadType.enArbitrarily;
									// In this format the read type is always enArbitrarily, and
									// the spoken text comes from KeytopRead.
									stsInfoSetKbd.stsKeyInfo[y, x].strReadText = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".KeytopRead", string.Empty, 256u, strOldKbdFile);
									str = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".KeytopWav", string.Empty, 256u, strOldKbdFile);

									//WAVファイル
									//ファイルリスト内から該当ファイルの設定名を検索
									for (int i = 0; i < arraySoundFile.Count; i++) {
										// Same lookup as for images, now against the sound list,
										// for the name read from KeytopWav.
										strTmpBuf = (String[])arraySoundFile[i];
										if (string.Compare(str, strTmpBuf[0], true) == 0) {
											//設定ファイル名を代入
											str = strTmpBuf[3];
											break;
										}
									}
									stsInfoSetKbd.stsKeyInfo[y, x].strWavFilePath = str;

									//押下中動作
									stsInfoSetKbd.stsKeyInfo[y, x].bContinue = ComApi.GetPrivateProfileBoolWrapper("通常", x + "-" + y + ".RepeatDiv", 0, strOldKbdFile);

									//文字フォント情報
									stsInfoSetKbd.stsKeyInfo[y, x].bFont = false;
									// Per-key font is switched off. Its fields still get the same
									// font, size and colors that the keyboard-wide normal key
									// settings receive at the end of the case.
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.strName = "ＭＳ Ｐゴシック";
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.iSize = 18;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.bBold = false;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.iText = (int)ColorPalette.WHITE;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.iBack = (int)ColorPalette.DARKBLUE;

									//キーイベント
									int iKeyEvent;
									string strKeyEvent;
									iKeyEvent = (int)ComApi.GetPrivateProfileIntWrapper("通常", x + "-" + y + ".EventDiv", 0, strOldKbdFile);
									strKeyEvent = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".Event", string.Empty, 256u, strOldKbdFile);
									int iEventId = 0;
									// TransEvent gets the version and the raw EventDiv and Event
									// values. The event type, text and ID it leaves in its ref
									// arguments are what the key stores. The ID starts at 0 for
									// each key.
									TransEvent(sfv, ref iKeyEvent, ref strKeyEvent, ref iEventId, ref arrayKbdFile, ref arraySoundFile);

									stsInfoSetKbd.stsKeyInfo[y, x].iEventType = iKeyEvent;
									stsInfoSetKbd.stsKeyInfo[y, x].iEventId = iEventId;
									stsInfoSetKbd.stsKeyInfo[y, x].strEvent = strKeyEvent;

									//キー結合情報
									stsInfoSetKbd.stsKeyInfo[y, x].iCombineType = (int)_KeyCombineType.NONE;
									// In this format every key is a standalone key: combine sizes
									// are 0 and the parent position is -1,-1.
									stsInfoSetKbd.stsKeyInfo[y, x].iCombineNumX = 0;
									stsInfoSetKbd.stsKeyInfo[y, x].iCombineNumY = 0;
									stsInfoSetKbd.stsKeyInfo[y, x].iParentPosX = -1;
									stsInfoSetKbd.stsKeyInfo[y, x].iParentPosY = -1;

								}
							}
						}
						//キーグループ情報---
						{
							//グループ数
							stsInfoSetKbd.iGrpNum = (int)ComApi.GetPrivateProfileIntWrapper("通常", "GroupCnt", 512, strOldKbdFile);
							// Here GroupCnt defaults to 512, unlike 0 in EX1_0. If the key is
							// missing, Group0 reads as empty, so the root loop stops at once. The
							// second loop then reads Group0's 自動生成 default and stops, so iGrpNum
							// ends as 1, the root alone.
							string[] strTmpBuf;
							string strTmp;
							ArrayList arrayGroupList = new ArrayList();

							//グループ数が1以上だったらルートグループ処理
							if (stsInfoSetKbd.iGrpNum != 0) {
								// The root is filled only when the count is non-zero. Its children
								// are the leading old entries whose first field is 0, taking each
								// entry's second field as a child ID. The first entry with another
								// first field ends the list. For example, Group0 = 0,3,A, Group1 =
								// 0,4,B, Group2 = 1,... give root children 3 and 4 and
								// iChildGrpNum 2.
								stsInfoSetKbd.stsGrpInfo[0].strName = "ﾙｰﾄｸﾞﾙｰﾌﾟ";
								for (int i = 0; i < stsInfoSetKbd.iGrpNum; i++) {
									//グループ位置
									strTmp = ComApi.GetPrivateProfileStringWrapper("通常", "Group" + i, string.Empty, 256u, strOldKbdFile);
									strTmpBuf = strTmp.Split(',');
									if (strTmpBuf[0] != "0") {
										break;
									}

									// The root keeps the old second field as written. Groups
									// copied below get these IDs shifted up by one.
									stsInfoSetKbd.stsGrpInfo[0].isChildGrpId[i] = int.Parse(strTmpBuf[1]);
									stsInfoSetKbd.stsGrpInfo[0].iChildGrpNum = i + 1;
									stsInfoSetKbd.stsGrpInfo[0].iChildKeyNum = 0;
									stsInfoSetKbd.stsGrpInfo[0].iParentGrpId = 0;
									stsInfoSetKbd.stsGrpInfo[0].bWavFile = false;
									stsInfoSetKbd.stsGrpInfo[0].strWavFilePath = string.Empty;
								}
							}

							//ルートグループ以降の処理
							int iGrpCnt = 1;	//ルートグループ＋読み込んだグループ数
							// i runs from 1 to iGrpNum. iGrpCnt starts at 1 for the root and gains
							// one for each group that passes the 自動生成 check, so it ends as the
							// number of filled slots.
							for (int i = 1; i < stsInfoSetKbd.iGrpNum + 1; i++) {

								//グループ位置
								strTmp = ComApi.GetPrivateProfileStringWrapper("通常", "Group" + (i - 1), "0,0,自動生成", 256u, strOldKbdFile);
								// ScanGroup is read for every group but used only when the group's
								// first field is not 0.
								string strScanTmp = ComApi.GetPrivateProfileStringWrapper("通常", "ScanGroup" + (i - 1), string.Empty, 256u, strOldKbdFile);
								strTmpBuf = strTmp.Split(',');
								string[] strScanTmpBuf = strScanTmp.Split(',');
								// Slot i of the new group array comes from old entry i-1, because
								// slot 0 is the root. The first entry whose name field contains
								// 自動生成 stops all later groups from being read; a missing entry
								// reads as the 自動生成 default and stops them too. The name is
								// taken from the third field.
								if (strTmpBuf[2].Contains("自動生成")) {
									break;
								}

								stsInfoSetKbd.stsGrpInfo[i].strName = strTmpBuf[2];
								iGrpCnt++;

								//グループ位置がルートのグループだったら
								if (strTmpBuf[0] == "0") {
									//グループ特性も考慮して登録
									int iIndex;
									// A group that sat under the root gets, as its child groups,
									// every ID in the root's list plus one. With root children 3
									// and 4 it gets 4 and 5.
									for (iIndex = 0; stsInfoSetKbd.stsGrpInfo[0].iChildGrpNum > iIndex; ) {
										stsInfoSetKbd.stsGrpInfo[i].isChildGrpId[iIndex] = stsInfoSetKbd.stsGrpInfo[0].isChildGrpId[iIndex] + 1;
										stsInfoSetKbd.stsGrpInfo[i].iChildGrpNum = iIndex + 1;
										iIndex++;
										stsInfoSetKbd.stsGrpInfo[i].iChildKeyNum = 0;
									}
								} else if (strTmpBuf[0] != "0") {
									//グループ走査を参照して登録

									//KEY_ID取得
									for (int j = 0; j < strScanTmpBuf.Length; j++) {
										// In the other case, the ScanGroup list holds one value
										// per key position, and each position whose value is not 0
										// is appended as a key ID. For example, 0,1,1,0 adds IDs 1
										// and 2. A missing ScanGroup splits into one empty field,
										// which is not 0, so key 0 is added. Appending starts at
										// the slot's current iChildKeyNum.
										if (strScanTmpBuf[j] != "0") {
											stsInfoSetKbd.stsGrpInfo[i].isChildKeyId[stsInfoSetKbd.stsGrpInfo[i].iChildKeyNum] = j;
											stsInfoSetKbd.stsGrpInfo[i].iChildKeyNum++;
										}
									}
									stsInfoSetKbd.stsGrpInfo[i].iChildGrpNum = 0;
								}
								// Every group filled here gets the root, 0, as its parent and no
								// group sound.
								stsInfoSetKbd.stsGrpInfo[i].iParentGrpId = 0;
								stsInfoSetKbd.stsGrpInfo[i].bWavFile = false;
								stsInfoSetKbd.stsGrpInfo[i].strWavFilePath = string.Empty;
							}
							// A count of 0 stays 0. Otherwise it becomes the root-plus-groups
							// total, which is smaller than GroupCnt+1 when a 自動生成 entry stopped
							// the reading.
							if (stsInfoSetKbd.iGrpNum != 0)
								stsInfoSetKbd.iGrpNum = iGrpCnt;
						}

						//関連ウィンドウ設定
						{
							//ユーザ設定ファイルから対象キーボードの関連設定ファイルを取得できるか
							stsInfoSetKbd.iRelWndNum = 0;
							// Related windows come from strOldSetFile, not the layout file. The
							// first KeyboardFileN whose text exactly equals strOldKbdName, case
							// included, supplies AppCountN and the names AppTitleNameN-0 onward.
							// keyboardFileCount defaults to 64 entries to scan, and with no match
							// iRelWndNum stays 0.
							Int32 iCnt = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "keyboardFileCount", 64, strOldSetFile);
							string str = string.Empty;
							for (int i = 0; i < iCnt; i++) {
								//ユーザ設定ファイルからキーボード配置設定ファイルを取得できるか
								str = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + i, string.Empty, 256u, strOldSetFile);
								if (str == strOldKbdName) {
									//関連設定ファイルから対象キーボード配置設定ファイルで使用する関連設定ファイル名を取得
									stsInfoSetKbd.iRelWndNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "AppCount" + i, 0, strOldSetFile);
									for (int j = 0; j < stsInfoSetKbd.iRelWndNum; j++) {
										stsInfoSetKbd.stsRelWndInfo[j].strName = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "AppTitleName" + i + "-" + j, string.Empty, 256u, strOldSetFile);
									}
									break;
								}
							}
						}

						//詳細情報---
						//設定変更色
						stsInfoSetKbd.bFont = false;
						// No font or color change is flagged for the keyboard. The color block
						// that follows holds the same values in every branch.
						stsInfoSetKbd.bColor = false;

						//詳細情報初期化
						stsInfoSetKbd.stKbdColorInfo.strFontName = "ＭＳ Ｐゴシック";	//基準フォント
						stsInfoSetKbd.stKbdColorInfo.iFontSize = 18;					//基準フォントサイズ
						stsInfoSetKbd.stKbdColorInfo.bBold = false;						//基準フォントスタイル
						stsInfoSetKbd.stKbdColorInfo.iExecText = (int)ColorPalette.LAYARED;			//実行中キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iExecBack = (int)ColorPalette.RED;			//実行中キー背景
						stsInfoSetKbd.stKbdColorInfo.iGrpText = (int)ColorPalette.WHITE;			//グループキーテキスト
						stsInfoSetKbd.stKbdColorInfo.iGrpBack = (int)ColorPalette.LIGHTGREEN;		//グループキー背景
						stsInfoSetKbd.stKbdColorInfo.iInvalidText = (int)ColorPalette.WHITE;		//無効キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iInvalidBack = (int)ColorPalette.LAYARED;		//無効キー背景
						stsInfoSetKbd.stKbdColorInfo.iLock1Text = (int)ColorPalette.WHITE;			//ロックキー第1状態テキスト
						stsInfoSetKbd.stKbdColorInfo.iLock1Back = (int)ColorPalette.GREEN;			//ロックキー第1状態背景
						stsInfoSetKbd.stKbdColorInfo.iLock2Text = (int)ColorPalette.WHITE;			//ロックキー第2状態テキスト
						stsInfoSetKbd.stKbdColorInfo.iLock2Back = (int)ColorPalette.YELLOW;			//ロックキー第2状態背景
						stsInfoSetKbd.stKbdColorInfo.iNormalText = (int)ColorPalette.WHITE;			//通常キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iNormalBack = (int)ColorPalette.DARKBLUE;		//通常キー背景
						stsInfoSetKbd.stKbdColorInfo.iScanText = (int)ColorPalette.LAYARED;			//走査モード中キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iScanBack = (int)ColorPalette.SCANMODEKEY;		//走査モード中キー背景
						stsInfoSetKbd.stKbdColorInfo.iKbdFrame = (int)ColorPalette.DARKGRAY;		//キー枠
						stsInfoSetKbd.stKbdColorInfo.iContinueMark = (int)ColorPalette.PURPLE;		//押下中動作中キーマーク
						stsInfoSetKbd.stKbdColorInfo.bNormalTextShare= false;							//通常キーキャプションを無効にする

						// Leaving the switch leads to the write sequence that all cases share.
						break;

					// EX1_0 keeps the VER2_0 key naming and root-based grouping. It also reads
					// jump positions, image edging and key combining, and a missing GroupCnt gives
					// 0 groups.
					case _OpeVer.EX1_0:
						//バージョンにバージョン5.0を設定
						stsInfoSetKbd.strVersion = "5.0";     //バージョン

						//キー設定---

						//キー配置情報---
						//キー配置サイズ
						stsInfoSetKbd.iKbdSizeY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeY", 200, strOldKbdFile);
						stsInfoSetKbd.iKbdSizeX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeX", 300, strOldKbdFile);

						//キー設定キー数
						stsInfoSetKbd.iKeyNumY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "Y", 64, strOldKbdFile);
						stsInfoSetKbd.iKeyNumX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "X", 64, strOldKbdFile);

						//キー設定キー間隔
						for (int i = 0; i < stsInfoSetKbd.iKeyNumY; i++) {
							stsInfoSetKbd.isRowSpase[i] = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "RowSpace" + i, 0, strOldKbdFile);
						}
						for (int i = 0; i < stsInfoSetKbd.iKeyNumX; i++) {
							stsInfoSetKbd.isColSpase[i] = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "ColumnSpace" + i, 0, strOldKbdFile);
						}

						//ジャンプ要求位置情報---
						{
							//開始位置設定文字列
							string strPosTmp;

							//ﾊﾟﾈﾙ ｽｷｬﾝﾍﾟｰｼﾞ
							for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_KBD; i++) {
								// Jump entries in this format start at Location1, so slot i reads
								// Location(i+1). Each value is base,x,y. A missing entry reads as
								// empty and int.Parse throws, so every slot up to
								// MAX_CNT_JUMP_POS_KBD must be present and numeric for the
								// conversion to finish.
								strPosTmp = ComApi.GetPrivateProfileStringWrapper("JUMPPOS", "Location" + (i + 1), string.Empty, 256u, strOldKbdFile);
								string[] stsBufJumpPos = strPosTmp.Split(',');

								int iBasePos = int.Parse(stsBufJumpPos[0]);
								// Old base 0 maps to window and 1 to dialog; any other number is
								// stored as read. For example, 1,10,20 stores the dialog base with
								// X 10 and Y 20.
								switch (iBasePos) {
									case 0:
										iBasePos = (int)BasePos.enWindow;
										break;
									case 1:
										iBasePos = (int)BasePos.enDialog;
										break;
									default:
										break;
								}

								stsInfoSetKbd.stsJumpPosInfo[i].iBasePosType = iBasePos;
								stsInfoSetKbd.stsJumpPosInfo[i].iX = int.Parse(stsBufJumpPos[1]);
								stsInfoSetKbd.stsJumpPosInfo[i].iY = int.Parse(stsBufJumpPos[2]);
							}
						}

						//キー情報---
						{
							string[] strTmpBuf;
							strTmpBuf = new string[16];
							string str = string.Empty;
							int iTopType = 0;
							int iTransparentCaptionDiv = 0;


							// Same column-first key names and [y, x] storage as VER2_0.
							for (int x = 0; x < stsInfoSetKbd.iKeyNumX; x++) {
								for (int y = 0; y < stsInfoSetKbd.iKeyNumY; y++) {
									//キートップタイプ
									iTopType = (int)ComApi.GetPrivateProfileIntWrapper("通常", x + "-" + y + ".KeytopDiv", 0, strOldKbdFile);
									iTransparentCaptionDiv = (int)ComApi.GetPrivateProfileIntWrapper("通常", x + "-" + y + ".KeytopCaptionDiv", 0, strOldKbdFile);
									if (iTopType == 0) {
										stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enNormal;
									} else {
										switch (iTransparentCaptionDiv) {
											case 0:
												stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enCaption;
												break;
											case 1:
												stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enTransparent;
												break;
											case 2:
												stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enCaptionFront;
												break;
										}
									}

									//キートップテキスト
									stsInfoSetKbd.stsKeyInfo[y, x].strViewText = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".Keytop", string.Empty, 256u, strOldKbdFile);

									//キートップイメージ
									str = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".KeytopBmp", string.Empty, 256u, strOldKbdFile);
									//ファイルリスト内から該当ファイルの設定名を検索
									for (int i = 0; i < arrayImgFile.Count; i++) {
										// Same image lookup as in VER2_0. Below it, edging is read
										// from KeytopBmpEdging instead of being forced on.
										strTmpBuf = (String[])arrayImgFile[i];
										if (string.Compare(str, strTmpBuf[0], true) == 0) {
											//設定ファイル名を代入
											str = strTmpBuf[3];
											break;
										}
									}
									stsInfoSetKbd.stsKeyInfo[y, x].strImgFilePath = str;

									//キートップ透過
									stsInfoSetKbd.stsKeyInfo[y, x].bEdging = ComApi.GetPrivateProfileBoolWrapper("通常", x + "-" + y + ".KeytopBmpEdging", 0, strOldKbdFile);

									//キートップ朗読
									stsInfoSetKbd.stsKeyInfo[y, x].iReadType = (int)KeyReadType.enArbitrarily;
									// The read type is still fixed to enArbitrarily in this
									// format.
									stsInfoSetKbd.stsKeyInfo[y, x].strReadText = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".KeytopRead", string.Empty, 256u, strOldKbdFile);
									str = string.Empty;


									//WAVファイル
									str = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".KeytopWav", string.Empty, 256u, strOldKbdFile);
									//ファイルリスト内から該当ファイルの設定名を検索
									for (int i = 0; i < arraySoundFile.Count; i++) {
										// Same sound lookup as in VER2_0.
										strTmpBuf = (String[])arraySoundFile[i];
										if (string.Compare(str, strTmpBuf[0], true) == 0) {
											//設定ファイル名を代入
											str = strTmpBuf[3];
											break;
										}
									}
									stsInfoSetKbd.stsKeyInfo[y, x].strWavFilePath = str;

									//押下中動作
									stsInfoSetKbd.stsKeyInfo[y, x].bContinue = ComApi.GetPrivateProfileBoolWrapper("通常", x + "-" + y + ".RepeatDiv", 0, strOldKbdFile);

									//文字フォント情報
									stsInfoSetKbd.stsKeyInfo[y, x].bFont = false;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.strName = "ＭＳ Ｐゴシック";
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.iSize = 18;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.bBold = false;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.iText = (int)ColorPalette.WHITE;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.iBack = (int)ColorPalette.DARKBLUE;

									//キーイベント
									int iKeyEvent;
									string strKeyEvent;
									iKeyEvent = (int)ComApi.GetPrivateProfileIntWrapper("通常", x + "-" + y + ".EventDiv", 0, strOldKbdFile);
									strKeyEvent = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".Event", string.Empty, 256u, strOldKbdFile);
									int iEventId = 0;
									// Same event conversion as in VER2_0.
									TransEvent(sfv, ref iKeyEvent, ref strKeyEvent, ref iEventId, ref arrayKbdFile, ref arraySoundFile);

									stsInfoSetKbd.stsKeyInfo[y, x].iEventType = iKeyEvent;
									stsInfoSetKbd.stsKeyInfo[y, x].iEventId = iEventId;
									stsInfoSetKbd.stsKeyInfo[y, x].strEvent = strKeyEvent;

									//キー結合情報
									int iIndex = (int)ComApi.GetPrivateProfileIntWrapper("通常", x + "-" + y + ".CombineDiv", 0, strOldKbdFile);
									// CombineDiv values 0, 1 and 2 map to NONE, CHILD and PARENT.
									// Any other value leaves the type unchanged.
									switch (iIndex) {
										case 0:
											stsInfoSetKbd.stsKeyInfo[y, x].iCombineType = (int)_KeyCombineType.NONE;
											break;
										case 1:
											stsInfoSetKbd.stsKeyInfo[y, x].iCombineType = (int)_KeyCombineType.CHILD;
											break;
										case 2:
											stsInfoSetKbd.stsKeyInfo[y, x].iCombineType = (int)_KeyCombineType.PARENT;
											break;
									}

									//結合元キーの大きさを取得
									string strCombine;
									string[] sSplitList;
									// CombineSize holds the row count first and the column count
									// second, so 2,3 gives iCombineNumY 2 and iCombineNumX 3. Each
									// key needs this entry with two numbers: an empty value splits
									// into one field, and indexing [1] throws.
									strCombine = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".CombineSize", string.Empty, 256u, strOldKbdFile);
									sSplitList = strCombine.Split(',');
									stsInfoSetKbd.stsKeyInfo[y, x].iCombineNumX = int.Parse(sSplitList[1]);
									stsInfoSetKbd.stsKeyInfo[y, x].iCombineNumY = int.Parse(sSplitList[0]);

									//結合子キーの位置を取得
									strCombine = ComApi.GetPrivateProfileStringWrapper("通常", x + "-" + y + ".ParentPos", string.Empty, 256u, strOldKbdFile);
									// ParentPos uses the same row,column order for the parent
									// key's position and has the same two-field requirement.
									sSplitList = strCombine.Split(',');
									stsInfoSetKbd.stsKeyInfo[y, x].iParentPosX = int.Parse(sSplitList[1]);
									stsInfoSetKbd.stsKeyInfo[y, x].iParentPosY = int.Parse(sSplitList[0]);
								}
							}
						}
						//キーグループ情報---
						{
							//グループ数
							stsInfoSetKbd.iGrpNum = (int)ComApi.GetPrivateProfileIntWrapper("通常", "GroupCnt", 0, strOldKbdFile);
							// From here, group reading matches VER2_0, except that a missing
							// GroupCnt gives 0. With a count of 0, both loops are skipped, the
							// root is not filled and iGrpNum stays 0.
							string[] strTmpBuf;
							string strTmp;
							ArrayList arrayGroupList = new ArrayList();

							//グループ数が1以上だったらルートグループ処理
							if (stsInfoSetKbd.iGrpNum != 0) {
								stsInfoSetKbd.stsGrpInfo[0].strName = "ﾙｰﾄｸﾞﾙｰﾌﾟ";
								for (int i = 0; i < stsInfoSetKbd.iGrpNum; i++) {
									//グループ位置
									strTmp = ComApi.GetPrivateProfileStringWrapper("通常", "Group" + i, string.Empty, 256u, strOldKbdFile);
									strTmpBuf = strTmp.Split(',');
									if (strTmpBuf[0] != "0") {
										break;
									}

									stsInfoSetKbd.stsGrpInfo[0].isChildGrpId[i] = int.Parse(strTmpBuf[1]);
									stsInfoSetKbd.stsGrpInfo[0].iChildGrpNum = i + 1;
									stsInfoSetKbd.stsGrpInfo[0].iChildKeyNum = 0;
									stsInfoSetKbd.stsGrpInfo[0].iParentGrpId = 0;
									stsInfoSetKbd.stsGrpInfo[0].bWavFile = false;
									stsInfoSetKbd.stsGrpInfo[0].strWavFilePath = string.Empty;

								}
							}

							//ルートグループ以降の処理
							int iGrpCnt = 1;	//ルートグループ＋読み込んだグループ数
							for (int i = 1; i < stsInfoSetKbd.iGrpNum + 1; i++) {

								//グループ位置
								strTmp = ComApi.GetPrivateProfileStringWrapper("通常", "Group" + (i - 1), "0,0,自動生成", 256u, strOldKbdFile);
								string strScanTmp = ComApi.GetPrivateProfileStringWrapper("通常", "ScanGroup" + (i - 1), string.Empty, 256u, strOldKbdFile);
								strTmpBuf = strTmp.Split(',');
								string[] strScanTmpBuf = strScanTmp.Split(',');

								// As in VER2_0, the first 自動生成 entry, or a missing entry read as
								// that default, ends the group list.
								if (strTmpBuf[2].Contains("自動生成")) {
									break;
								}

								stsInfoSetKbd.stsGrpInfo[i].strName = strTmpBuf[2];
								iGrpCnt++;

								//グループ位置がルートのグループだったら
								if (strTmpBuf[0] == "0") {
									//グループ特性も考慮して登録
									int iIndex;
									// Groups under the root get the root's child IDs plus one, as
									// in VER2_0.
									for (iIndex = 0; stsInfoSetKbd.stsGrpInfo[0].iChildGrpNum > iIndex; ) {
										stsInfoSetKbd.stsGrpInfo[i].isChildGrpId[iIndex] = stsInfoSetKbd.stsGrpInfo[0].isChildGrpId[iIndex] + 1;
										stsInfoSetKbd.stsGrpInfo[i].iChildGrpNum = iIndex + 1;
										iIndex++;
										stsInfoSetKbd.stsGrpInfo[i].iChildKeyNum = 0;
									}
								} else if (strTmpBuf[0] != "0") {
									//グループ走査を参照して登録

									//KEY_ID取得
									for (int j = 0; j < strScanTmpBuf.Length; j++) {
										// Nonzero ScanGroup positions become key IDs, as in
										// VER2_0.
										if (strScanTmpBuf[j] != "0") {
											stsInfoSetKbd.stsGrpInfo[i].isChildKeyId[stsInfoSetKbd.stsGrpInfo[i].iChildKeyNum] = j;
											stsInfoSetKbd.stsGrpInfo[i].iChildKeyNum++;
										}
									}
									stsInfoSetKbd.stsGrpInfo[i].iChildGrpNum = 0;
								}
								stsInfoSetKbd.stsGrpInfo[i].iParentGrpId = 0;
								stsInfoSetKbd.stsGrpInfo[i].bWavFile = false;
								stsInfoSetKbd.stsGrpInfo[i].strWavFilePath = string.Empty;
							}
							if (stsInfoSetKbd.iGrpNum != 0)
								stsInfoSetKbd.iGrpNum = iGrpCnt;
						}

						//関連ウィンドウ設定
						{
							//ユーザ設定ファイルから対象キーボードの関連設定ファイルを取得できるか
							stsInfoSetKbd.iRelWndNum = 0;
							// Same related-window lookup in the user settings file as in VER2_0.
							Int32 iCnt = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "keyboardFileCount", 64, strOldSetFile);
							string str = string.Empty;
							for (int i = 0; i < iCnt; i++) {
								//ユーザ設定ファイルからキーボード配置設定ファイルを取得できるか
								str = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + i, string.Empty, 256u, strOldSetFile);
								if (str == strOldKbdName) {
									//関連設定ファイルから対象キーボード配置設定ファイルで使用する関連設定ファイル名を取得
									stsInfoSetKbd.iRelWndNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "AppCount" + i, 0, strOldSetFile);
									for (int j = 0; j < stsInfoSetKbd.iRelWndNum; j++) {
										stsInfoSetKbd.stsRelWndInfo[j].strName = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "AppTitleName" + i + "-" + j, string.Empty, 256u, strOldSetFile);
									}
									break;
								}
							}
						}

						//詳細情報---
						//設定変更色
						stsInfoSetKbd.bFont = false;
						stsInfoSetKbd.bColor = false;

						//詳細情報初期化
						stsInfoSetKbd.stKbdColorInfo.strFontName = "ＭＳ Ｐゴシック";	//基準フォント
						stsInfoSetKbd.stKbdColorInfo.iFontSize = 18;					//基準フォントサイズ
						stsInfoSetKbd.stKbdColorInfo.bBold = false;						//基準フォントスタイル
						stsInfoSetKbd.stKbdColorInfo.iExecText = (int)ColorPalette.LAYARED;			//実行中キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iExecBack = (int)ColorPalette.RED;			//実行中キー背景
						stsInfoSetKbd.stKbdColorInfo.iGrpText = (int)ColorPalette.WHITE;			//グループキーテキスト
						stsInfoSetKbd.stKbdColorInfo.iGrpBack = (int)ColorPalette.LIGHTGREEN;		//グループキー背景
						stsInfoSetKbd.stKbdColorInfo.iInvalidText = (int)ColorPalette.WHITE;		//無効キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iInvalidBack = (int)ColorPalette.LAYARED;		//無効キー背景
						stsInfoSetKbd.stKbdColorInfo.iLock1Text = (int)ColorPalette.WHITE;			//ロックキー第1状態テキスト
						stsInfoSetKbd.stKbdColorInfo.iLock1Back = (int)ColorPalette.GREEN;			//ロックキー第1状態背景
						stsInfoSetKbd.stKbdColorInfo.iLock2Text = (int)ColorPalette.WHITE;			//ロックキー第2状態テキスト
						stsInfoSetKbd.stKbdColorInfo.iLock2Back = (int)ColorPalette.YELLOW;			//ロックキー第2状態背景
						stsInfoSetKbd.stKbdColorInfo.iNormalText = (int)ColorPalette.WHITE;			//通常キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iNormalBack = (int)ColorPalette.DARKBLUE;		//通常キー背景
						stsInfoSetKbd.stKbdColorInfo.iScanText = (int)ColorPalette.LAYARED;			//走査モード中キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iScanBack = (int)ColorPalette.SCANMODEKEY;		//走査モード中キー背景
						stsInfoSetKbd.stKbdColorInfo.iKbdFrame = (int)ColorPalette.DARKGRAY;		//キー枠
						stsInfoSetKbd.stKbdColorInfo.iContinueMark = (int)ColorPalette.PURPLE;		//押下中動作中キーマーク
						stsInfoSetKbd.stKbdColorInfo.bNormalTextShare = false;							//通常キーキャプションを無効にする
						break;

					// EX2_0 and EX2_1 share one path. Their files name keys row first in a KEY
					// section and carry a complete GROUP section, so groups are copied as written
					// rather than rebuilt around a root.
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
						//バージョンにバージョン5.0を設定
						stsInfoSetKbd.strVersion = "5.0";     //バージョン

						//　キー設定---

						//キー配置設定
						//キー配置サイズ
						stsInfoSetKbd.iKbdSizeY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeY", 200, strOldKbdFile);
						stsInfoSetKbd.iKbdSizeX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "PnlSizeX", 300, strOldKbdFile);

						//キー設定キー数
						stsInfoSetKbd.iKeyNumY = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "Y", 64, strOldKbdFile);
						stsInfoSetKbd.iKeyNumX = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "X", 64, strOldKbdFile);

						//キー設定キー間隔
						for (int i = 0; i < stsInfoSetKbd.iKeyNumY; i++) {
							stsInfoSetKbd.isRowSpase[i] = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "RowSpace" + i, 0, strOldKbdFile);
						}
						for (int i = 0; i < stsInfoSetKbd.iKeyNumX; i++) {
							stsInfoSetKbd.isColSpase[i] = (int)ComApi.GetPrivateProfileIntWrapper("MATRIX", "ColumnSpace" + i, 0, strOldKbdFile);
						}

						//ジャンプ要求位置情報---
						{
							string strPosTmp;       //開始位置設定文字列

							//ﾊﾟﾈﾙ ｽｷｬﾝﾍﾟｰｼﾞ
							for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_KBD; i++) {
								// In this format, slots read Location0 onward, one per slot.
								// Missing or non-numeric fields throw as in EX1_0.
								strPosTmp = ComApi.GetPrivateProfileStringWrapper("JUMPPOS", "Location" + i, string.Empty, 256u, strOldKbdFile);
								string[] stsBufJumpPos = strPosTmp.Split(',');

								//ジャンプ位置の種類を数値化
								int iBasePos = int.Parse(stsBufJumpPos[0]);
								// Bases 0 to 3 map to window, page, dialog and fixed. Other
								// numbers pass through unchanged.
								switch (iBasePos) {
									case 0:
										iBasePos = (int)BasePos.enWindow;
										break;
									case 1:
										iBasePos = (int)BasePos.enPage;
										break;
									case 2:
										iBasePos = (int)BasePos.enDialog;
										break;
									case 3:
										iBasePos = (int)BasePos.enFixed;
										break;
								}

								//ジャンプ構造体にジャンプ位置を登録
								stsInfoSetKbd.stsJumpPosInfo[i].iBasePosType = iBasePos;
								stsInfoSetKbd.stsJumpPosInfo[i].iX = int.Parse(stsBufJumpPos[1]);
								stsInfoSetKbd.stsJumpPosInfo[i].iY = int.Parse(stsBufJumpPos[2]);
							}
						}

						////キー情報//////////////////////////////////////////////////////////////////////////////////////////////////////
						{
							string[] strTmpBuf;
							strTmpBuf = new string[16];
							string str = string.Empty;
							//スペース分割用リスト
							string[] sSplitList;
							Int32 iKeyTopType;//テキストボタンかイメージボタンかを見るテンプレート
							Int32 iTransparentCaptionDiv;//戦闘の文字とイメージボタンのどちらをだすか
							// Loops run row first and key names are row-column, y-x, so names and
							// indexes agree. For example, row 5, column 2 reads 5-2.Keytop into
							// stsKeyInfo[5, 2].
							for (int y = 0; y < stsInfoSetKbd.iKeyNumY; y++) {
								for (int x = 0; x < stsInfoSetKbd.iKeyNumX; x++) {
									//キートップタイプ
									iKeyTopType = (Int32)ComApi.GetPrivateProfileIntWrapper("KEY", y + "-" + x + ".KeytopDiv", 0, strOldKbdFile);

									//キートップキャプション透過設定
									iTransparentCaptionDiv = (Int32)ComApi.GetPrivateProfileIntWrapper("KEY", y + "-" + x + ".KeytopCaptionDiv", 0, strOldKbdFile);

									if (iKeyTopType == 0) {
										stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enNormal;
									} else {
										switch (iTransparentCaptionDiv) {
											case 0:
												stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enCaption;
												break;
											case 1:
												stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enTransparent;
												break;
											case 2:
												stsInfoSetKbd.stsKeyInfo[y, x].iKeyTopType = (int)KeyTopType.enCaptionFront;
												break;
										}
									}

									//キートップテキスト
									stsInfoSetKbd.stsKeyInfo[y, x].strViewText = ComApi.GetPrivateProfileStringWrapper("KEY", y + "-" + x + ".Keytop", string.Empty, 256u, strOldKbdFile);

									//キートップイメージ
									str = ComApi.GetPrivateProfileStringWrapper("KEY", y + "-" + x + ".KeytopBmp", string.Empty, 256u, strOldKbdFile);
									//ファイルリスト内から該当ファイルの設定名を検索
									for (int i = 0; i < arrayImgFile.Count; i++) {
										// Same image lookup as in the other branches.
										strTmpBuf = (String[])arrayImgFile[i];
										if (string.Compare(str, strTmpBuf[0], true) == 0) {
											//設定ファイル名を代入
											str = strTmpBuf[3];
											break;
										}
									}
									stsInfoSetKbd.stsKeyInfo[y, x].strImgFilePath = str;

									//キートップ透過
									stsInfoSetKbd.stsKeyInfo[y, x].bEdging = ComApi.GetPrivateProfileBoolWrapper("KEY", y + "-" + x + ".KeytopBmpEdging", 0, strOldKbdFile);


									//キートップ朗読
									stsInfoSetKbd.stsKeyInfo[y, x].iReadType = (int)ComApi.GetPrivateProfileIntWrapper("KEY", y + "-" + x + ".KeytopReadDiv", 0, strOldKbdFile);
									// In this format, the read type above is KeytopReadDiv stored
									// as read, with no conversion.
									stsInfoSetKbd.stsKeyInfo[y, x].strReadText = ComApi.GetPrivateProfileStringWrapper("KEY", y + "-" + x + ".KeytopRead", string.Empty, 256u, strOldKbdFile);

									//WAVファイル
									str = ComApi.GetPrivateProfileStringWrapper("KEY", y + "-" + x + ".KeytopWav", string.Empty, 256u, strOldKbdFile);
									//ファイルリスト内から該当ファイルの設定名を検索
									for (int i = 0; i < arraySoundFile.Count; i++) {
										// Same sound lookup as in the other branches.
										strTmpBuf = (String[])arraySoundFile[i];
										if (string.Compare(str, strTmpBuf[0], true) == 0) {
											//設定ファイル名を代入
											str = strTmpBuf[3];
											break;
										}
									}

									stsInfoSetKbd.stsKeyInfo[y, x].strWavFilePath = str;

									//押下動作
									stsInfoSetKbd.stsKeyInfo[y, x].bContinue = ComApi.GetPrivateProfileBoolWrapper("KEY", y + "-" + x + ".RepeatDiv", 0, strOldKbdFile);

									//文字フォント情報
									stsInfoSetKbd.stsKeyInfo[y, x].bFont = false;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.strName = "ＭＳ Ｐゴシック";
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.iSize = 18;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.bBold = false;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.iText = (int)ColorPalette.WHITE;
									stsInfoSetKbd.stsKeyInfo[y, x].stFontInfo.iBack = (int)ColorPalette.DARKBLUE;

									//キーイベント

									//キーイベントタイプ
									int iKeyEvent = (int)ComApi.GetPrivateProfileIntWrapper("KEY", y + "-" + x + ".EventDiv", 0, strOldKbdFile);

									//キーイベントテキスト
									string strKeyEvent = ComApi.GetPrivateProfileStringWrapper("KEY", y + "-" + x + ".Event", string.Empty, 256u, strOldKbdFile);
									int iEventId = 0;
									// As in the other branches, the ref results of TransEvent are
									// what the key stores.
									TransEvent(sfv, ref iKeyEvent, ref strKeyEvent, ref iEventId, ref arrayKbdFile, ref arraySoundFile);

									//キートップの情報をキー情報構造に代入
									stsInfoSetKbd.stsKeyInfo[y, x].iEventType = iKeyEvent;
									stsInfoSetKbd.stsKeyInfo[y, x].iEventId = iEventId;
									stsInfoSetKbd.stsKeyInfo[y, x].strEvent = strKeyEvent;

									//キー結合情報
									int iIndex = (int)ComApi.GetPrivateProfileIntWrapper("KEY", y + "-" + x + ".CombineDiv", 0, strOldKbdFile);
									// Same CombineDiv mapping as in EX1_0; values other than 0, 1
									// or 2 leave the type unchanged.
									switch (iIndex) {
										case 0:
											stsInfoSetKbd.stsKeyInfo[y, x].iCombineType = (int)_KeyCombineType.NONE;
											break;
										case 1:
											stsInfoSetKbd.stsKeyInfo[y, x].iCombineType = (int)_KeyCombineType.CHILD;
											break;
										case 2:
											stsInfoSetKbd.stsKeyInfo[y, x].iCombineType = (int)_KeyCombineType.PARENT;
											break;
									}

									//結合元キーの大きさを取得
									string strCombine;
									// CombineSize and ParentPos use the same row-first order, and
									// each must have two fields, as in EX1_0.
									strCombine = ComApi.GetPrivateProfileStringWrapper("KEY", y + "-" + x + ".CombineSize", string.Empty, 256u, strOldKbdFile);
									sSplitList = strCombine.Split(',');
									stsInfoSetKbd.stsKeyInfo[y, x].iCombineNumX = int.Parse(sSplitList[1]);
									stsInfoSetKbd.stsKeyInfo[y, x].iCombineNumY = int.Parse(sSplitList[0]);

									//結合子キーの位置を取得
									strCombine = ComApi.GetPrivateProfileStringWrapper("KEY", y + "-" + x + ".ParentPos", string.Empty, 256u, strOldKbdFile);
									sSplitList = strCombine.Split(',');
									stsInfoSetKbd.stsKeyInfo[y, x].iParentPosX = int.Parse(sSplitList[1]);
									stsInfoSetKbd.stsKeyInfo[y, x].iParentPosY = int.Parse(sSplitList[0]);
								}
							}
						}


						//キーグループ情報---
						{
							string str;
							string[] strTmpBuf;
							string[] sSplitList;

							//グループ数
							stsInfoSetKbd.iGrpNum = (int)ComApi.GetPrivateProfileIntWrapper("GROUP", "GroupCnt", 0, strOldKbdFile);

							//グループ情報
							for (int i = 0; i < stsInfoSetKbd.iGrpNum; i++) {
								// Slot i is filled straight from GroupN with N equal to i, so slot
								// 0 is whatever Group0 holds. GroupCnt defaults to 0. Only the
								// root's parent is set in this branch, to -1, and SetParentGrpId
								// is then called with group 0.
								stsInfoSetKbd.stsGrpInfo[i].strName = ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + i + ".Name", string.Empty, 256u, strOldKbdFile);
								//グループの音声ファイル
								str = ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + i + ".Wav", string.Empty, 256u, strOldKbdFile);
								//ファイルリスト内から該当ファイルの設定名を検索
								for (int j = 0; j < arraySoundFile.Count; j++) {
									// Group sound names go through the same sound-list lookup as
									// key sounds.
									strTmpBuf = (String[])arraySoundFile[j];
									if (string.Compare(str, strTmpBuf[0], true) == 0) {
										//設定ファイル名を代入
										str = strTmpBuf[3];
										break;
									}
								}
								stsInfoSetKbd.stsGrpInfo[i].strWavFilePath = str;
								//子グループ設定数
								stsInfoSetKbd.stsGrpInfo[i].iChildGrpNum = (int)ComApi.GetPrivateProfileIntWrapper("GROUP", "Group" + i + ".ChildCnt", 0, strOldKbdFile);
								//レートグループの子グループ
								str = ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + i + ".Child", string.Empty, 256u, strOldKbdFile);
								// ChildCnt says how many comma-separated IDs to parse from Child.
								// For example, ChildCnt 2 with Child 3,5 gives IDs 3 and 5. A
								// count above the list length throws, and items past the count are
								// ignored.
								sSplitList = str.Split(',');
								for (int j = 0; j < stsInfoSetKbd.stsGrpInfo[i].iChildGrpNum; j++) {
									stsInfoSetKbd.stsGrpInfo[i].isChildGrpId[j] = int.Parse(sSplitList[j]);
								}

								//子グループのキーの設定数
								stsInfoSetKbd.stsGrpInfo[i].iChildKeyNum = (int)ComApi.GetPrivateProfileIntWrapper("GROUP", "Group" + i + ".KeyCnt", 0, strOldKbdFile);
								//グループのキー
								str = ComApi.GetPrivateProfileStringWrapper("GROUP", "Group" + i + ".Key", string.Empty, 256u, strOldKbdFile);
								// Key IDs follow the same pattern, using KeyCnt and Key.
								sSplitList = str.Split(',');
								for (int j = 0; j < stsInfoSetKbd.stsGrpInfo[i].iChildKeyNum; j++) {
									stsInfoSetKbd.stsGrpInfo[i].isChildKeyId[j] = int.Parse(sSplitList[j]);
								}
							}

							//ルートグループの親ID設定
							stsInfoSetKbd.stsGrpInfo[0].iParentGrpId = -1;

							//ルートグループから子グループを辿ってグループ情報設定
							SetParentGrpId(ref stsInfoSetKbd, 0);
						}

						//関連ウィンドウ設定
						{
							//ユーザ設定ファイルから対象キーボードの関連設定ファイルを取得できるか
							stsInfoSetKbd.iRelWndNum = 0;
							// Same related-window lookup in the user settings file as in the other
							// branches.
							Int32 iCnt = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "keyboardFileCount", 64, strOldSetFile);
							string str = string.Empty;
							for (int i = 0; i < iCnt; i++) {
								//ユーザ設定ファイルからキーボード配置設定ファイルを取得できるか
								str = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "KeyboardFile" + i, string.Empty, 256u, strOldSetFile);
								if (str == strOldKbdName) {
									//関連設定ファイルから対象キーボード配置設定ファイルで使用する関連設定ファイル名を取得
									stsInfoSetKbd.iRelWndNum = (int)ComApi.GetPrivateProfileIntWrapper("PanelKeyboard", "AppCount" + i, 0, strOldSetFile);
									for (int j = 0; j < stsInfoSetKbd.iRelWndNum; j++) {
										stsInfoSetKbd.stsRelWndInfo[j].strName = ComApi.GetPrivateProfileStringWrapper("PanelKeyboard", "AppTitleName" + i + "-" + j, string.Empty, 256u, strOldSetFile);
									}
									break;
								}
							}
						}

						//設定変更色
						stsInfoSetKbd.bFont = false;
						// The keyboard-wide font and color defaults that follow match those of the
						// other two branches.
						stsInfoSetKbd.bColor = false;

						//詳細情報初期化
						stsInfoSetKbd.stKbdColorInfo.strFontName = "ＭＳ Ｐゴシック";	//基準フォント
						stsInfoSetKbd.stKbdColorInfo.iFontSize = 18;					//基準フォントサイズ
						stsInfoSetKbd.stKbdColorInfo.bBold = false;						//基準フォントスタイル
						stsInfoSetKbd.stKbdColorInfo.iExecText = (int)ColorPalette.LAYARED;			//実行中キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iExecBack = (int)ColorPalette.RED;			//実行中キー背景
						stsInfoSetKbd.stKbdColorInfo.iGrpText = (int)ColorPalette.WHITE;			//グループキーテキスト
						stsInfoSetKbd.stKbdColorInfo.iGrpBack = (int)ColorPalette.LIGHTGREEN;		//グループキー背景
						stsInfoSetKbd.stKbdColorInfo.iInvalidText = (int)ColorPalette.WHITE;		//無効キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iInvalidBack = (int)ColorPalette.LAYARED;		//無効キー背景
						stsInfoSetKbd.stKbdColorInfo.iLock1Text = (int)ColorPalette.WHITE;			//ロックキー第1状態テキスト
						stsInfoSetKbd.stKbdColorInfo.iLock1Back = (int)ColorPalette.GREEN;			//ロックキー第1状態背景
						stsInfoSetKbd.stKbdColorInfo.iLock2Text = (int)ColorPalette.WHITE;			//ロックキー第2状態テキスト
						stsInfoSetKbd.stKbdColorInfo.iLock2Back = (int)ColorPalette.YELLOW;			//ロックキー第2状態背景
						stsInfoSetKbd.stKbdColorInfo.iNormalText = (int)ColorPalette.WHITE;			//通常キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iNormalBack = (int)ColorPalette.DARKBLUE;		//通常キー背景
						stsInfoSetKbd.stKbdColorInfo.iScanText = (int)ColorPalette.LAYARED;			//走査モード中キーテキスト
						stsInfoSetKbd.stKbdColorInfo.iScanBack = (int)ColorPalette.SCANMODEKEY;		//走査モード中キー背景
						stsInfoSetKbd.stKbdColorInfo.iKbdFrame = (int)ColorPalette.DARKGRAY;		//キー枠
						stsInfoSetKbd.stKbdColorInfo.iContinueMark = (int)ColorPalette.PURPLE;		//押下中動作中キーマーク
						stsInfoSetKbd.stKbdColorInfo.bNormalTextShare = false;							//通常キーキャプションを無効にする
						// After the switch, the write sequence creates strNewKbdFile if it does
						// not exist, then calls OpeWriteLoadIniFile, SaveSetKbdInfo and
						// OpeWriteIniFile on it in that order.
						break;
				}

                //新ファイルが存在しない時、ファイル作成
                if (!System.IO.File.Exists(strNewKbdFile))
                    ComApi.CreateEmptyFile(strNewKbdFile);

                //新ファイルを設定ファイル形式に
                ComApi.OpeWriteLoadIniFile(strNewKbdFile);

                //キー配置設定情報構造体の情報を新設定ファイルに保存
                ComApi.SaveSetKbdInfo(ref stsInfoSetKbd, strNewKbdFile, true);

                //新設定ファイルをiniファイル形式に変更
                ComApi.OpeWriteIniFile(strNewKbdFile);
            }
            catch (Exception ex)
            {
                // A failure anywhere in the conversion is logged. InitSetKbdInfo then resets the
                // structure, and the same write sequence runs, so the new file is still written
                // from whatever the reset leaves. An exception thrown during this second write is
                // not caught here.
                ComApi.OutputEventLog(ex);

                //キー配置設定情報初期化
                //変換失敗の際は代入できるだけ代入して残り初期値代入
                ComApi.InitSetKbdInfo(ref stsInfoSetKbd, string.Empty);

                //新ファイルが存在しない時、ファイル作成
                if (!System.IO.File.Exists(strNewKbdFile))
                    ComApi.CreateEmptyFile(strNewKbdFile);

                //新ファイルを設定ファイル形式に
                ComApi.OpeWriteLoadIniFile(strNewKbdFile);

                //キー配置設定情報構造体の情報を新設定ファイルに保存
                ComApi.SaveSetKbdInfo(ref stsInfoSetKbd, strNewKbdFile, true);

                //新設定ファイルをiniファイル形式に変更
                ComApi.OpeWriteIniFile(strNewKbdFile);
            }
        }
#endregion
    }
}
