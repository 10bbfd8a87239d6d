using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using OpeLib;

using Microsoft.VisualBasic;

// このファイルは移行ツール(OpeTrans)でも共用する
#if OPETRANS
namespace OpeTrans
#else
namespace OpeExport
#endif
{
	/// <summary>
	/// FormProgress の概要の説明です。
	/// </summary>
	public partial class FormProgress : System.Windows.Forms.Form
	{

		#region SetParentGrpId(グループの親登録)
		//************************************************************************
		//機　能　：グループデータベースの親グループIDを設定
		//入　力　：ski		：キーボード機能設定情報(IN)
		//　　　　　：iBaseGrpId：親グループId
		//出　力　：ski		：キーボード機能設定情報(OUT)
		//返　り　値：なし
		//補　足　：子グループがあれば再帰的にコールして設定する
		//************************************************************************
		private void SetParentGrpId(ref OpeLib.SetKbdInfo ski, int iBaseGrpId)
		{

			// Walks the group tree depth-first from iBaseGrpId. Each child gets its parent ID
			// before its own children are visited. The base group's own iParentGrpId is never set
			// here.
			for (int j=0 ; j < ski.stsGrpInfo[iBaseGrpId].iChildGrpNum; j++)
			{
				int iCGrpId = ski.stsGrpInfo[iBaseGrpId].isChildGrpId[j];
				ski.stsGrpInfo[iCGrpId].iParentGrpId = iBaseGrpId;
				// Recursing on the child makes every group below iBaseGrpId get its parent link,
				// whatever the depth.
				SetParentGrpId(ref ski, iCGrpId);

			}
		}

		#endregion

		#region ReadOldDicLines / ToWideHiragana(旧辞書の読み込み・読みの変換)
		//************************************************************************
		//機　能　：旧辞書ファイル(Openavi.wrd)の全行を読み込む
		//入　力　：strDicFile	：旧辞書ファイルのパス
		//返　り　値：旧辞書ファイルの各行
		//補　足　：旧辞書は UTF-8 ではなく日本語 ANSI コードページ(932)で書かれている
		//************************************************************************
		private static string[] ReadOldDicLines(string strDicFile)
		{
			return File.ReadAllLines(strDicFile, Encoding.GetEncoding(932));
		}

		//************************************************************************
		//機　能　：旧辞書の読みを全角ひらがなに変換する
		//入　力　：strRead		：旧辞書の読み(半角カナ・カタカナを含み得る)
		//返　り　値：全角ひらがなの読み
		//補　足　：Mono の StrConv は Wide | Hiragana を一度に指定すると半角カナが
		//　　　　　：全角カタカナのままになるため、全角にしてからひらがなにする
		//************************************************************************
		private static string ToWideHiragana(string strRead)
		{
			return Strings.StrConv(Strings.StrConv(strRead, VbStrConv.Wide, 0), VbStrConv.Hiragana, 0);
		}

		#endregion

		#region TransEvent(イベントの変換)
		//************************************************************************
		//機　能　：イベントを変換する。
		//入　力　：sfv				：サポートVer
		//　　　　　：iEventType		：変換するイベントの大元のカテゴリ
		//　　　　　：strEvent			：変換するイベントの値
		//　　　　　：iEventId			：変換するイベントのＩＤ
		//　　　　　：arrayKbdFile		：キーボード登録画面番号と画面名称対応配列
		//　　　　　：arraySoundFile	：イベント音番号と名称対応配列
		//出　力　：iEventType		：変換後のイベントの大元のカテゴリ
		//　　　　　：strEvent			：変換後のイベントの値
		//　　　　　：iEventId			：変換後のイベントのＩＤ
		//返　り　値：なし
		//補　足　：なし
		//************************************************************************
		private void TransEvent(OpeLib._OpeVer sfv,
								   ref int iEventType, ref string strEvent, ref int iEventId,
								   ref ArrayList arrayKbdFile, ref ArrayList arraySoundFile)
		{
			// Any exception below is logged and the event type is set to 0. strEvent and iEventId
			// keep whatever partial values they held when the exception was thrown.
			try
			{
				// The meaning of iEventType depends on sfv. The same number means a different old
				// category in the plain versions and in the Exp versions.
				switch (sfv)
				{
					case _OpeVer.VER2_0:
					case _OpeVer.EX1_0:
						switch (iEventType)
						{
							// Old categories 9, 10 and 14 keep their type, value and ID unchanged.
							case 9:
								break;
							
							case 10:
								break;
							
							case 14:
								break;
							
							// strEvent is passed to TransOpnvEvent before it is cleared, because
							// category 1 is matched there by its text.
							case 1:
								iEventType = 5;
								// A non-numeric value leaves iEventId as it was, so the text can
								// still be matched.
								int iParsedId;
								if (int.TryParse(strEvent, out iParsedId))
								{
									iEventId = iParsedId;
								}
								TransOpnvEvent(sfv, ref iEventId, 1, strEvent);
								strEvent = string.Empty;
								break;
							
							case 2:
								//キー打鍵イベントの場合
								iEventType = 1;
								// Key, string and file events become type 1. Only their long
								// prefix is shortened to the one-letter form used inside composite
								// events, e.g. "KEY..." becomes "K...".
								strEvent = strEvent.Replace("KEY", "K");
								iEventId   = 0;
								break;
							
							case 3:
								//文字列打鍵イベントの場合
								iEventType = 1;
								strEvent = strEvent.Replace("STR", "S");
								iEventId   = 0;
								break;
							
							case 4:
								//ファイル起動イベントの場合
								iEventType = 1;
								strEvent = strEvent.Replace("FILE", "F");
								iEventId   = 0;
								break;
							
							case 5:
								//複合イベントの場合
								iEventType = 1;
								// Composite events keep type 1. Their value is rebuilt element by
								// element.
								TransMixEvent(sfv, ref strEvent, 
									ref arrayKbdFile, ref arraySoundFile);
								iEventId   = 0;
								break;
							
							case 6:
								// Categories 6 and 11 both become system events (type 6). The old
								// category is passed on as iEventDiv so the ID table can be
								// chosen.
								iEventType = 6;
								iEventId   = int.Parse(strEvent);
								TransSysEvent(sfv, ref iEventId, 6);
								strEvent = string.Empty;
								break;
							
							case 7:
								// Categories 7, 8, 12, 13 and 16 to 19 become type 5. The old
								// category picks the ID table in TransOpnvEvent.
								iEventType = 5;
								iEventId   = int.Parse(strEvent);
								TransOpnvEvent(sfv, ref iEventId, 7, "");
								strEvent = string.Empty;
								break;
							
							case 8:
								iEventType = 5;
								iEventId   = int.Parse(strEvent);
								TransOpnvEvent(sfv, ref iEventId, 8, "");
								strEvent = string.Empty;
								break;
							
							case 11:
								iEventType = 6;
								iEventId   = int.Parse(strEvent);
								TransSysEvent(sfv, ref iEventId, 11);
								strEvent = string.Empty;
								break;
							
							case 12:
								iEventType = 5;
								iEventId   = int.Parse(strEvent);
								TransOpnvEvent(sfv, ref iEventId, 12, "");
								strEvent = string.Empty;
								break;
							
							case 13:
								iEventType = 5;
								iEventId   = int.Parse(strEvent);
								TransOpnvEvent(sfv, ref iEventId, 13, "");
								strEvent = string.Empty;
								break;
							
							case 15:
								//音声機能イベントの場合
								iEventType = 4;
								iEventId   = int.Parse(strEvent);
								TransReadEvent(sfv, ref iEventId, strEvent);
								strEvent = string.Empty;
								break;
							
							case 16:
								iEventType = 5;
								iEventId   = int.Parse(strEvent);
								TransOpnvEvent(sfv, ref iEventId, 16, "");
								strEvent = string.Empty;
								break;
							
							case 17:
								iEventType = 5;
								iEventId   = int.Parse(strEvent);
								TransOpnvEvent(sfv, ref iEventId, 17, "");
								strEvent = string.Empty;
								break;
							
							case 18:
								iEventType = 5;
								iEventId   = int.Parse(strEvent);
								TransOpnvEvent(sfv, ref iEventId, 18, "");
								strEvent = string.Empty;
								break;
							
							case 19:
								iEventType = 5;
								iEventId   = int.Parse(strEvent);
								TransOpnvEvent(sfv, ref iEventId, 19, "");
								strEvent = string.Empty;
								break;
						
							default:
								//上記以外の場合
								iEventType = 0;
								strEvent   = string.Empty;
								iEventId   = 0;
								break;
						}
						break;

					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
						switch (iEventType)
						{
							// In the Exp versions the composite category is 1, not 5.
							case 1:
								//複合イベントの場合
								iEventType = 1;
								TransMixEvent(sfv, ref strEvent,
									ref arrayKbdFile, ref arraySoundFile);
								iEventId   = 0;
								break;
							
							case 2:
								// Assist-word IDs become type 3 and are checked against the 1 to 8
								// range.
								iEventType = 3;
								iEventId   = int.Parse(strEvent);
								TransAssistWordEvent(sfv, ref iEventId);
								strEvent = string.Empty;
								break;
							
							case 3:
								iEventType = 4;
								iEventId   = int.Parse(strEvent);
								TransReadEvent(sfv, ref iEventId, string.Empty);
								strEvent = string.Empty;
								break;
							
							case 4:
								iEventType = 5;
								iEventId   = int.Parse(strEvent);
								TransOpnvEvent(sfv, ref iEventId, 0, "");
								strEvent = string.Empty;
								break;
							
							case 5:
								iEventType = 6;
								iEventId   = int.Parse(strEvent);
								TransSysEvent(sfv, ref iEventId, 0);
								strEvent = string.Empty;
								break;

							// Category 6 becomes type 7 and keeps its value as text. The ID is 0.
							case 6:
								iEventType = 7;
								iEventId   = 0;
								break;
							
							// Categories 7 and 9 to 12 keep only their numeric ID. No ID table is
							// applied.
							case 7:
								iEventType = 8;
								iEventId   = int.Parse(strEvent);
								strEvent = string.Empty;
								break;
							
							case 8:
								// Lock-key events become type 2 with IDs limited to 1 to 4.
								iEventType = 2;
								iEventId   = int.Parse(strEvent);
								TransLockKeyEvent(sfv, ref iEventId);
								strEvent = string.Empty;
								break;
							
							case 9:
								iEventType = 9;
								iEventId   = int.Parse(strEvent);
								strEvent = string.Empty;
								break;
							
							case 10:
								iEventType = 10;
								iEventId   = int.Parse(strEvent);
								strEvent = string.Empty;
								break;
							
							case 11:
								iEventType = 11;
								iEventId   = int.Parse(strEvent);
								strEvent = string.Empty;
								break;
							
							case 12:
								iEventType = 12;
								iEventId   = int.Parse(strEvent);
								strEvent = string.Empty;
								break;
							
							default:
								iEventType = 0;
								strEvent   = string.Empty;
								iEventId   = 0;
								break;
						}
						break;
							
					// For any other sfv, nothing is changed.
					default:
						break;
				}
			}
			catch (Exception objE)
			{
				ComApi.OutputEventLog(objE);
				iEventType = 0;
			}

		}
		
		#endregion

		#region TransMixEvent(複合イベント型変換)
		//************************************************************************
		//機　能　：複合イベント型を変換する。
		//入　力　：sfv				：サポートVer
		//　　　　　：strEvent			：変換するイベントの値
		//　　　　　：arrayKbdFile		：キーボード登録画面番号と画面名称対応配列
		//　　　　　：arraySoundFile	：イベント音番号と名称対応配列
		//出　力　：strEvent			：変換後のイベントの値
		//返　り　値：なし
		//補　足　：なし
		//************************************************************************
		private void TransMixEvent(OpeLib._OpeVer sfv, 
									  ref string strEvent, 
									  ref ArrayList arrayKbdFile,
									  ref ArrayList arraySoundFile)
		{
			// An exception anywhere in rebuilding empties the whole composite value and logs the
			// exception.
			try
			{
				// bEnterFlg is set after an "R" element. The next element that is appended is then
				// followed by entry 8 of strsMixEventMngType. If no element follows, entry 8 is
				// appended once at the end.
				bool bEnterFlg = false;
				string strvTemp;
				string[] strTempArray;
				// ComApi.DivMixEvent splits the value into element strings. The first character of
				// each element selects how that element is converted.
				string[] event_array = ComApi.DivMixEvent(strEvent);
				ArrayList arrayTempMixStr = new ArrayList();
				int idx;
				string eventType;
				int tmp;
				int itmp, ixmix, ix_file, ix_sound;
				int mouseevent;
				
				switch (sfv)
				{
					case _OpeVer.VER2_0:
					case _OpeVer.EX1_0:
						for (idx = 0; idx < event_array.Length; idx++)
						{
							// Substring(0, 1) throws on an empty element, which empties the whole
							// result.
							eventType = event_array[idx].Substring(0, 1);
							switch (eventType)
							{
								case "M":
									//マウスイベントの場合
									strvTemp   = GetEventValue(sfv, event_array[idx]);
									tmp        = int.Parse(strvTemp);
									TransMouseEvent(sfv, ref tmp);
									
									// In the plain versions a mouse element carries only its event
									// number. The two extra format arguments are written as 0.
									arrayTempMixStr.Add(string.Format
										(ComStrs.strsMixEventMngType[5],
										tmp,0,0));
								
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
									}
									break;
								
								case "F":
									//ファイル起動イベントの場合
									strvTemp   = GetEventValue(sfv, event_array[idx]);
									// The file name is replaced by column 3 of the first row whose
									// column 0 matches, ignoring case. If no row matches, the
									// value is kept as it was.
									for (ix_file = 0; ix_file < arrayKbdFile.Count; ix_file ++)
									{
										strTempArray = (string[])arrayKbdFile[ix_file];
										if (string.Compare(strvTemp, strTempArray[0], true) == 0)
										{
											strvTemp = strTempArray[3];
											break;
										}
									}
									arrayTempMixStr.Add(string.Format
										(ComStrs.strsMixEventMngType[3],
										strvTemp));
								
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
									}
									break;

								case "W":
									//イベント音イベントの場合
									strvTemp   = GetEventValue(sfv, event_array[idx]);
									// Sound names use the same lookup as file names, against
									// arraySoundFile.
									for (ix_sound = 0; ix_sound < arraySoundFile.Count; ix_sound ++)
									{
										strTempArray = (string[])arraySoundFile[ix_sound];
										if (string.Compare(strvTemp, strTempArray[0], true) == 0)
										{
											strvTemp = strTempArray[3];
											break;
										}
									}
									arrayTempMixStr.Add(string.Format
										(ComStrs.strsMixEventMngType[4],
										strvTemp));
								
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
									}
									break;
								
								case "K":
									//キー打鍵イベントの場合
									arrayTempMixStr.Add(
										event_array[idx].Replace("KEY", "K"));
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
									}
									break;
								
							case "S":
								//文字列打鍵イベントの場合
									strvTemp   = GetEventValue(sfv, event_array[idx]);
							arrayTempMixStr.Add(string.Format
								(ComStrs.strsMixEventMngType[2],
										strvTemp));
											
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
									}
									break;
								
								case "P":
									strvTemp   = GetEventValue(sfv, event_array[idx]);
									
									arrayTempMixStr.Add(string.Format
										(ComStrs.strsMixEventMngType[1],
										strvTemp));
									
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
									}
									break;

						case "R":
						//カーソル終了位置設定の場合
							strvTemp   = GetEventValue(sfv, event_array[idx]);
							// The "R" value needs at least three comma-separated fields. With
							// fewer, indexing throws and the composite is emptied.
							strTempArray = strvTemp.Split(',');
							// The cursor-end entry is inserted before the last element added so
							// far, not appended. If "R" comes first, Insert(-1) throws and the
							// composite becomes empty.
							arrayTempMixStr.Insert(arrayTempMixStr.Count-1,
								string.Format(ComStrs.strsMixEventMngType[7],
								strTempArray[0], strTempArray[1], strTempArray[2]));
							
									bEnterFlg = true;
									break;
							}
						}

						if (bEnterFlg)
						{
							arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
						}

						strEvent = "";
						// Elements are joined with commas. TrimEnd drops the trailing separator,
						// and an empty element list gives "".
						for(itmp=0;itmp < arrayTempMixStr.Count; itmp++)
						{
							strEvent = strEvent + (string)arrayTempMixStr[itmp] +",";
						}
						strEvent = strEvent.TrimEnd(',');

						break;

				case _OpeVer.EX2_0:
				case _OpeVer.EX2_1:
						for (idx=0; idx < event_array.Length; idx ++)
						{
							eventType = event_array[idx].Substring(0, 1);
							switch (eventType)
							{
								case "M":
									//マウスイベントの場合
									strvTemp   = GetEventValue(sfv, event_array[idx]);
									// In the Exp versions a mouse value holds three
									// comma-separated fields. Only the first, the mouse event
									// number, is translated. The other two are copied unchanged.
									strTempArray = strvTemp.Split(',');
									mouseevent = int.Parse(strTempArray[0]);
									TransMouseEvent(sfv, ref mouseevent);
									
									arrayTempMixStr.Add(string.Format
										(ComStrs.strsMixEventMngType[5],
										mouseevent, strTempArray[1], strTempArray[2]));
								
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
									}
									break;
								
								case "F":
									//ファイル起動イベントの場合
									strvTemp   = GetEventValue(sfv, event_array[idx]);
									for (ixmix = 0; ixmix < arrayKbdFile.Count; ixmix ++)
									{
										strTempArray = (string[])arrayKbdFile[ixmix];
										if (string.Compare(strvTemp, strTempArray[0], true) == 0)
										{
											strvTemp = strTempArray[3];
											break;
										}
									}
									arrayTempMixStr.Add(string.Format
										(ComStrs.strsMixEventMngType[3],
										strvTemp));
								
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
									}
									break;

								case "W":
									//イベント音イベントの場合
									strvTemp   = GetEventValue(sfv, event_array[idx]);
									for (ix_sound = 0; ix_sound < arraySoundFile.Count; ix_sound ++)
									{
										strTempArray = (string[])arraySoundFile[ix_sound];
										if (string.Compare(strvTemp, strTempArray[0], true) == 0)
										{
											strvTemp = strTempArray[3];
											break;
										}
									}
									arrayTempMixStr.Add(string.Format
										(ComStrs.strsMixEventMngType[4],
										strvTemp));
								
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
									}
									break;
								
								// In the Exp versions key, string and "P" elements are already in
								// the new form, so they are copied unchanged.
								case "K":
								case "S":
								case "P":
									//キー打鍵イベント、文字列打鍵イベント等の場合
									arrayTempMixStr.Add(event_array[idx]);
									if (bEnterFlg)
									{
										bEnterFlg = false;
										arrayTempMixStr.Add(
											ComStrs.strsMixEventMngType[8]);
									}
									break;

						case "R":
						//カーソル終了位置設定の場合
							arrayTempMixStr.Insert(arrayTempMixStr.Count-1, event_array[idx]);
									bEnterFlg = true;
									break;
							}
						}

						if (bEnterFlg)
						{
							arrayTempMixStr.Add(ComStrs.strsMixEventMngType[8]);
						}

						strEvent = "";
						for(itmp=0;itmp < arrayTempMixStr.Count; itmp++)
						{
							strEvent = strEvent + (string)arrayTempMixStr[itmp] + ",";
						}
					strEvent = strEvent.TrimEnd(',');

						break;
				}
			}
			catch (Exception objE)
			{
				ComApi.OutputEventLog(objE);
				strEvent = string.Empty;
			}
		}
		
		#endregion

		#region TransLockKeyEvent(ロックキーの変換)
		//************************************************************************
		//機　能　：ロックキーを変換する。
		//入　力　：sfv				：サポートVer
		//　　　　　：iEventId			：変換するＩＤ
		//出　力　：iEventId			：変換後の値
		//返　り　値：なし
		//補　足　：なし
		//************************************************************************
		private void TransLockKeyEvent(OpeLib._OpeVer sfv, ref int iEventId)
		{
			try
			{
				switch (sfv)
				{
					case _OpeVer.VER2_0:
					case _OpeVer.EX1_0:
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
							// IDs 1 to 4 keep their value. Every other ID becomes 0, the same for
							// all four versions.
							switch (iEventId)
						{
							case 1:
								iEventId = 1;
								break;
							
							case 2:
								iEventId = 2;
								break;
							
							case 3:
								iEventId = 3;
								break;
							
							case 4:
								iEventId = 4;
								break;
							
							default:
								iEventId = 0;
								break;
						}
						break;
						
						default:
							break;
				}
			}
			catch (Exception objE)
			{
				ComApi.OutputEventLog(objE);
				iEventId = 0;
			}
		}
		
		#endregion

		#region TransAssistWordEvent(補助単語ＩＤイベント変換)
		//************************************************************************
		//機　能　：補助単語ＩＤイベントを変換する。
		//入　力　：sfv				：サポートVer
		//　　　　　：iEventId			：変換するＩＤ
		//出　力　：iEventId			：変換後の値
		//返　り　値：なし
		//補　足　：なし
		//************************************************************************
		private void TransAssistWordEvent(OpeLib._OpeVer sfv, ref int iEventId)
		{
			try
			{
				switch (sfv)
				{
					case _OpeVer.VER2_0:
					case _OpeVer.EX1_0:
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
								// IDs 1 to 8 keep their value. Anything else becomes 0.
								switch (iEventId)
						{
							case 1:
								iEventId = 1;
								break;

							case 2:
								iEventId = 2;
								break;

							case 3:
								iEventId = 3;
								break;

							case 4:
								iEventId = 4;
								break;

							case 5:
								iEventId = 5;
								break;

							case 6:
								iEventId = 6;
								break;

							case 7:
								iEventId = 7;
								break;

							case 8:
								iEventId = 8;
								break;

							default:
								iEventId = 0;
								break;
						}
						break;
						
						default:
							break;
				}
			}
			catch (Exception objE)
			{
				ComApi.OutputEventLog(objE);
				iEventId = 0;
			}
		}
		
		#endregion

		#region TransReadEvent(音声機能変換)
		//************************************************************************
		//機　能　：音声機能変換する。
		//入　力　：sfv				：サポートVer
		//　　　　　：iEventId			：変換後の値
		//　　　　　：strEvent			：変換するイベントの値
		//出　力　：iEventId			：変換後の値
		//返　り　値：なし
		//補　足　：なし
		//************************************************************************
		private void TransReadEvent(OpeLib._OpeVer sfv, ref int iEventId, string strEvent)
		{
			try
			{
					switch (sfv)
				{
						// Only the OPNV version matches by text. For enOpe_Simple_Ver no case
						// applies, so the parsed ID is left as it was.
						case _OpeVer.EX1_0:
							// Text that matches no label leaves iEventId unchanged, not 0.
							switch(strEvent)
							{
								// Two labels can share one new ID. Here, reading a document and
								// reading mail both map to 0x01.
								case ("読み上げ文書取得、読み上げ開始"):
								case ("ﾒｰﾙ内容取得、読み上げ開始"):
									iEventId = 0x01;
									break;
								case ("ｸﾘｯﾌﾟﾎﾞｰﾄﾞ転送、読み上げ開始"):
									iEventId = 0x04;
									break;
								case ("読み上げ開始・読み上げ停止"):
									iEventId = 0x05;
									break;
								case ("読み上げ中断・読み上げ再開"):
									iEventId = 0x07;
									break;
								case ("今の文節"):
									iEventId = 0x19;
									break;
								case ("前の文節"):
									iEventId = 0x1A;
									break;
								case ("次の文節"):
									iEventId = 0x1B;
									break;
								case ("今の文"):
									iEventId = 0x0A;
									break;
								case ("前の文"):
									iEventId = 0x0C;
									break;
								case ("次の文"):
									iEventId = 0x0E;
									break;
								case ("受信ﾒｰﾙ一覧の読み上げ"):
								case ("受信ﾒｰﾙ一覧の自動ｽｷｬﾝ"):
									iEventId = 0x09;
									break;
								case ("次のﾒｰﾙ"):
									iEventId = 0x12;
									break;
								case ("前のﾒｰﾙ"):
									iEventId = 0x11;
									break;
						}
						break;
						
						case _OpeVer.EX2_0:
						case _OpeVer.EX2_1:
							// The Exp numbering is remapped through a table, not kept. For
							// example, old 2 becomes 0x05 and old 21 becomes 0x02. Unlisted IDs
							// become 0.
							switch (iEventId)
						{
							case 1:
								iEventId = 0x01;
								break;
							
							case 2:
								iEventId = 0x05;
								break;
							
							case 3:
								iEventId = 0x06;
								break;
							
							case 4:
								iEventId = 0x07;
								break;
							
							case 5:
								iEventId = 0x08;
								break;
							
							case 6:
								iEventId = 0x04;
								break;
							
							case 7:
								iEventId = 0x09;
								break;
							
							case 8:
								iEventId = 0x18;
								break;
							
							case 9:
								iEventId = 0x19;
								break;
							
							case 10:
								iEventId = 0x0A;
								break;
							
							case 11:
								iEventId = 0x0B;
								break;
							
							case 12:
								iEventId = 0x1A;
								break;
							
							case 13:
								iEventId = 0x0C;
								break;
							
							case 14:
								iEventId = 0x0D;
								break;
							
							case 15:
								iEventId = 0x1B;
								break;
							
							case 16:
								iEventId = 0x0E;
								break;
							
							case 17:
								iEventId = 0x0F;
								break;
							
							case 18:
								iEventId = 0x10;
								break;
							
							case 19:
								iEventId = 0x11;
								break;
							
							case 20:
								iEventId = 0x12;
								break;
							
							case 21:
								iEventId = 0x02;
								break;
							
							case 22:
								iEventId = 0x03;
								break;
							
							default:
								iEventId = 0;
								break;
						}
						break;
						default:
							break;
				}
			}
			catch (Exception objE)
			{
				ComApi.OutputEventLog(objE);
				iEventId = 0;
			}
		}
		
		#endregion

		#region TransOpnvEvent(Opnvイベント変換)
		//************************************************************************
		//機　能　：Opnvイベント変換する。
		//入　力　：sfv				：サポートVer
		//　　　　　：iEventId			：変換する値
		//　　　　　：iEventDiv		：変換する値カテゴリ
		//　　　　　：strEvent			：変換するイベントの値
		//出　力　：iEventId			：変換後の値
		//返　り　値：なし
		//補　足　：なし
		//************************************************************************
		private void TransOpnvEvent(OpeLib._OpeVer sfv, ref int iEventId, 
			int iEventDiv, string strEvent)
		{
			try
			{
			switch (sfv)
			{
				case _OpeVer.VER2_0:
				case _OpeVer.EX1_0:
					// In the plain versions the ID table depends on the old category (iEventDiv),
					// not on sfv alone.
					switch (iEventDiv)
						{
							case 1:
								// Category 1 is matched by text. For the keyboard-top label,
								// iEventId keeps the value it had on entry, and unknown text gives
								// 0.
								switch(strEvent)
								{
									case "ｷｰﾎﾞｰﾄﾞ最上位からｽｷｬﾝ":
										break;
									case "最上位ｸﾞﾙｰﾌﾟからｽｷｬﾝ":
										iEventId=0x22;
										break;
									case "一つ上のｸﾞﾙｰﾌﾟからｽｷｬﾝ":
										iEventId=0x21;
										break;
									default:
										iEventId=0;
										break;
								}
								break;
							case 7:
								// Only the listed old IDs are mapped. For example, 22 to 25 become
								// 39 to 42. Every other ID becomes 0.
								switch (iEventId)
								{
									case 10:
										iEventId = 1;
										break;

									case 11:
										iEventId = 3;
										break;

									case 12:
										iEventId = 2;
										break;

									case 13:
										iEventId = 5;
										break;

									case 20:
										iEventId = 4;
										break;

									case 22:
										iEventId = 39;
										break;

									case 23:
										iEventId = 40;
										break;

									case 24:
										iEventId = 41;
										break;

									case 25:
										iEventId = 42;
										break;

									default:
										iEventId = 0;
										break;
								}
								break;

						case 8:
							switch (iEventId)
						{
							case 0: iEventId = 30; break;
							case 1: iEventId = 31; break;
							case 2: iEventId = 32; break;
							default: iEventId = 0; break;
						}
						break;

					case 12:
							switch (iEventId)
						{
							case 0:
								iEventId = 24;
								break;
							
							case 1:
								iEventId = 25;
								break;
							
							case 2:
								iEventId = 27;
								break;
							
							case 3:
								iEventId = 28;
								break;
							
							case 4:
								iEventId = 15;
								break;
							
							case 5:
								iEventId = 16;
								break;
							
							case 6:
								iEventId = 18;
								break;
							
							case 7:
								iEventId = 19;
								break;
							
							case 8:
								iEventId = 21;
								break;
							
							case 9:
								iEventId = 22;
								break;
							
							default:
								iEventId = 0;
								break;
						}
						break;
						
					// Categories 16 to 19 each map to one fixed ID, whatever ID came in.
					case 16:
						iEventId = 7;
						break;
					
					case 17:
						iEventId = 43;
						break;
					
					case 18:
						iEventId = 9;
						break;
					
					case 19:
						iEventId = 10;
						break;
					
					// An old category with no table, including the 0 that the Exp caller passes on
					// this path, gives ID 0.
					default:
						iEventId = 0;
						break;
				}
				break;
				
				case _OpeVer.EX2_0:
				case _OpeVer.EX2_1:
					// The Exp versions keep IDs 1 to 70 unchanged. Anything outside that range
					// becomes 0.
					switch (iEventId)
						{
							case 1:
								iEventId = 1;
								break;
							
							case 2:
								iEventId = 2;
								break;
							
							case 3:
								iEventId = 3;
								break;
							
							case 4:
								iEventId = 4;
								break;
							
							case 5:
								iEventId = 5;
								break;
							
							case 6:
								iEventId = 6;
								break;
							
							case 7:
								iEventId = 7;
								break;
							
							case 8:
								iEventId = 8;
								break;
							
							case 9:
								iEventId = 9;
								break;
							
							case 10:
								iEventId = 10;
								break;
							
							case 11:
								iEventId = 11;
								break;
							
							case 12:
								iEventId = 12;
								break;
							
							case 13:
								iEventId = 13;
								break;
							
							case 14:
								iEventId = 14;
								break;
							
							case 15:
								iEventId = 15;
								break;
							
							case 16:
								iEventId = 16;
								break;
							
							case 17:
								iEventId = 17;
								break;
							
							case 18:
								iEventId = 18;
								break;
							
							case 19:
								iEventId = 19;
								break;
							
							case 20:
								iEventId = 20;
								break;
							
							case 21:
								iEventId = 21;
								break;
							
							case 22:
								iEventId = 22;
								break;
							
							case 23:
								iEventId = 23;
								break;
							
							case 24:
								iEventId = 24;
								break;
							
							case 25:
								iEventId = 25;
								break;
							
							case 26:
								iEventId = 26;
								break;
							
							case 27:
								iEventId = 27;
								break;
							
							case 28:
								iEventId = 28;
								break;
							
							case 29:
								iEventId = 29;
								break;
							
							case 30:
								iEventId = 30;
								break;
							
							case 31:
								iEventId = 31;
								break;
							
							case 32:
								iEventId = 32;
								break;
							
							case 33:
								iEventId = 33;
								break;
							
							case 34:
								iEventId = 34;
								break;
							
							case 35:
								iEventId = 35;
								break;
							
							case 36:
								iEventId = 36;
								break;
							
							case 37:
								iEventId = 37;
								break;
							
							case 38:
								iEventId = 38;
								break;
							
							case 39:
								iEventId = 39;
								break;
							
							case 40:
								iEventId = 40;
								break;
							
							case 41:
								iEventId = 41;
								break;
							
							case 42:
								iEventId = 42;
								break;
							
							case 43:
								iEventId = 43;
								break;
							
							case 44:
								iEventId = 44;
								break;
							
							case 45:
								iEventId = 45;
								break;
							
							case 46:
								iEventId = 46;
								break;
							
							case 47:
								iEventId = 47;
								break;
							
							case 48:
								iEventId = 48;
								break;
							
							case 49:
								iEventId = 49;
								break;
							
							case 50:
								iEventId = 50;
								break;
							
							case 51:
								iEventId = 51;
								break;
							
							case 52:
								iEventId = 52;
								break;
							
							case 53:
								iEventId = 53;
								break;
							
							case 54:
								iEventId = 54;
								break;
							
							case 55:
								iEventId = 55;
								break;
							
							case 56:
								iEventId = 56;
								break;
							
							case 57:
								iEventId = 57;
								break;

						case 58:
							iEventId = 58;
							break;

						case 59:
							iEventId = 59;
							break;

						case 60:
							iEventId = 60;
							break;

						case 61:
							iEventId = 61;
							break;

						case 62:
							iEventId = 62;
							break;

						case 63:
							iEventId = 63;
							break;

						case 64:
							iEventId = 64;
							break;

						case 65:
							iEventId = 65;
							break;

						case 66:
							iEventId = 66;
							break;

						case 67:
							iEventId = 67;
							break;

						case 68:
							iEventId = 68;
							break;

						case 69:
							iEventId = 69;
							break;

						case 70:
							iEventId = 70;
							break;

						default:
							iEventId = 0;
							break;
					}
					break;
					
					default:
						break;
			}
		}
			catch (Exception objE)
			{
				ComApi.OutputEventLog(objE);
				iEventId = 0;
			}
		}
		
		#endregion

		#region TransSysEvent(システムイベント変換)
		//************************************************************************
		//機　能　：システムイベント変換する。
		//入　力　：sfv				：サポートVer
		//　　　　　：iEventId			：変換する値
		//　　　　　：iEventDiv		：変換する値カテゴリ
		//出　力　：iEventId			：変換後の値
		//返　り　値：なし
		//補　足　：なし
		//************************************************************************
		private void TransSysEvent(OpeLib._OpeVer sfv, 
									  ref int iEventId, int iEventDiv)
		{
			try
			{
				switch (sfv)
				{
					case _OpeVer.VER2_0:
					case _OpeVer.EX1_0:
						// In the plain versions old category 6 and old category 11 use separate
						// tables. Any other category gives 0.
						switch (iEventDiv)
						{
							case 6:
								// For example, old 0 becomes 1 and old 2 becomes 6. Old IDs 4 to
								// 19 are not listed and become 0.
								switch (iEventId)
								{
									case 0:
										iEventId = 1;
										break;

									case 1:
										iEventId = 3;
										break;

									case 2:
										iEventId = 6;
										break;

									case 3:
										iEventId = 2;
										break;

									case 20:
										iEventId = 4;
										break;

									case 21:
										iEventId = 5;
										break;

									case 22:
										iEventId = 10;
										break;

									case 23:
										iEventId = 11;
										break;

									case 24:
										iEventId = 12;
										break;

									case 25:
										iEventId = 13;
										break;
									
									default:
										iEventId = 0;
										break;
								}
								break;
								
							case 11:
								// In this table old IDs 0, 1 and 2 map in reverse order to 9, 8
								// and 7.
								switch (iEventId)
							{
								case 0:
									iEventId = 9;
									break;
								
								case 1:
									iEventId = 8;
									break;

								case 2:
										iEventId = 7;
										break;
									
								default:
										iEventId = 0;
									break;
							}
							break;
							
							default:
								iEventId = 0;
							break;
						}
						break;
						
						case _OpeVer.EX2_0:
						case _OpeVer.EX2_1:
						// The Exp versions keep IDs 1 to 17 and ignore iEventDiv. Any other ID
						// becomes 0.
						switch (iEventId)
						{
							case 1:
								iEventId = 1;
								break;
							
							case 2:
								iEventId = 2;
								break;
							
							case 3:
								iEventId = 3;
								break;
							
							case 4:
								iEventId = 4;
								break;
							
							case 5:
								iEventId = 5;
								break;
							
							case 6:
								iEventId = 6;
								break;
							
							case 7:
								iEventId = 7;
								break;
							
							case 8:
								iEventId = 8;
								break;
							
							case 9:
								iEventId = 9;
								break;
							
							case 10:
								iEventId = 10;
								break;
							
							case 11:
								iEventId = 11;
								break;
							
							case 12:
								iEventId = 12;
								break;
							
							case 13:
								iEventId = 13;
								break;
							
							case 14:
								iEventId = 14;
								break;
							
							case 15:
								iEventId = 15;
								break;
							
							case 16:
								iEventId = 16;
								break;
							
							case 17:
								iEventId = 17;
								break;
							
							default:
								iEventId = 0;
								break;
						}
						break;
						
						default:
							break;
				}
			}
			catch (Exception objE)
			{
				ComApi.OutputEventLog(objE);
				iEventId = 0;
			}
		}
		#endregion

        /// <summary>
        /// イベントから値を取得
        /// </summary>
        /// <param name="sfv">変換種類</param>
        /// <param name="strEvent">イベント</param>
        /// <returns>イベント値</returns>
        private static string GetEventValue(_OpeVer sfv, string strEvent)
        {
            string retStrEvent = string.Empty;
            string strEvType = string.Empty;

            try
            {
                // The first character picks the event type. An empty event throws here and ends up
                // as an empty return value. An unknown prefix, or a _OpeVer not listed in the
                // inner switch, also returns empty.
                strEvType = strEvent.Substring( 0, 1 );
                switch ( strEvType )
                {
                    //アプリケーション
                    case "M":
                        switch ( sfv )
                        {
                            case _OpeVer.VER2_0:
                            case _OpeVer.EX1_0:
                                // "M" event in PRO/FOUR form: skips 6 leading and 1 trailing
                                // characters, so the value is Length - 7 long. For a 10-character
                                // event the result is the 3 characters at index 6. An event
                                // shorter than 7 characters throws, and the catch returns an empty
                                // string.
                                retStrEvent = strEvent.Substring( 6, ( strEvent.Length - 7 ) );
                                break;
                            case _OpeVer.EX2_0:
                            case _OpeVer.EX2_1:
                                // FIVE/SIX form of "M": drops 2 leading and 1 trailing character.
                                // For a 10-character event the result is 7 characters starting at
                                // index 2.
                                retStrEvent = strEvent.Substring( 2, ( strEvent.Length - 3 ) );
                                break;
                        }
                        break;

                    //サウンド
                    case "W":
                        switch ( sfv )
                        {
                            case _OpeVer.VER2_0:
                            case _OpeVer.EX1_0:
                                // Drops 5 leading and 2 trailing characters (Length - 7 kept).
                                // This width is shared by "W", "K" and "S" in PRO/FOUR, so a
                                // change to one prefix layout must be checked against the others.
                                retStrEvent = strEvent.Substring( 5, ( strEvent.Length - 7 ) );
                                break;
                            case _OpeVer.EX2_0:
                            case _OpeVer.EX2_1:
                                // FIVE/SIX "W", "F", "K" and "S" all drop 3 leading and 2 trailing
                                // characters. For a 12-character event the 7 characters at index 3
                                // remain.
                                retStrEvent = strEvent.Substring( 3, ( strEvent.Length - 5 ) );
                                break;
                        }
                        break;

                    //キーボード
                    case "F":
                        switch ( sfv )
                        {
                            case _OpeVer.VER2_0:
                            case _OpeVer.EX1_0:
                                // PRO/FOUR keyboard events drop 6 leading and 2 trailing
                                // characters. For a 20-character event the result is 12 characters
                                // starting at index 6.
                                retStrEvent = strEvent.Substring( 6, ( strEvent.Length - 8 ) );
                                break;
                            case _OpeVer.EX2_0:
                            case _OpeVer.EX2_1:
                                retStrEvent = strEvent.Substring( 3, ( strEvent.Length - 5 ) );
                                break;
                        }
                        break;

                    //キー
                    case "K":
                        switch ( sfv )
                        {
                            case _OpeVer.VER2_0:
                            case _OpeVer.EX1_0:
                                retStrEvent = strEvent.Substring( 5, ( strEvent.Length - 7 ) );
                                break;
                            case _OpeVer.EX2_0:
                            case _OpeVer.EX2_1:
                                retStrEvent = strEvent.Substring( 3, ( strEvent.Length - 5 ) );
                                break;
                        }
                        break;

                    //スキャン
                    case "S":
                        switch ( sfv )
                        {
                            case _OpeVer.VER2_0:
                            case _OpeVer.EX1_0:
                                retStrEvent = strEvent.Substring( 5, ( strEvent.Length - 7 ) );
                                break;
                            case _OpeVer.EX2_0:
                            case _OpeVer.EX2_1:
                                retStrEvent = strEvent.Substring( 3, ( strEvent.Length - 5 ) );
                                break;
                        }
                        break;

                    //テンキー
                    case "P":
                        switch ( sfv )
                        {
                            case _OpeVer.VER2_0:
                            case _OpeVer.EX1_0:
                                retStrEvent = strEvent.Substring( 6, ( strEvent.Length - 7 ) );
                                break;
                            case _OpeVer.EX2_0:
                            case _OpeVer.EX2_1:
                                retStrEvent = strEvent.Substring( 2, ( strEvent.Length - 3 ) );
                                break;
                        }
                        break;

                    case "R":
                        switch ( sfv )
                        {
                            case _OpeVer.VER2_0:
                            case _OpeVer.EX1_0:
                                // PRO/FOUR "R" drops 7 leading and 1 trailing character. The
                                // bounds differ from every other prefix, so it needs its own check
                                // when the format changes.
                                retStrEvent = strEvent.Substring( 7, ( strEvent.Length - 8 ) ); 
                                break;
                            case _OpeVer.EX2_0:
                            case _OpeVer.EX2_1:
                                retStrEvent = strEvent.Substring( 2, ( strEvent.Length - 3 ) );
                                break;
                        }
                        
                        break;
                }
            }
            catch (System.Exception ex)
            {
                ComApi.OutputEventLog( ex );
                // Any Substring overrun is logged and turned into an empty string. Callers test
                // IsNullOrEmpty, so a malformed event is skipped rather than stopping the walk.
                retStrEvent = string.Empty;
            }
            return retStrEvent;
        }
	}
}
