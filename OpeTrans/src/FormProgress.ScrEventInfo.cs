/*
 * Translates the numeric event numbers written in stop scripts and move scripts into the event
 * type and event ID held in a SwFuncInfo record, as part of the FormProgress form. Both methods
 * parse the number text with int.Parse. Each presets the record to event type 13 with empty mix
 * strings, then sets the event ID through a switch table, and unlisted numbers reset the type and
 * ID to 0. The stop-script method picks one of three tables by the OpeVersion value, since the
 * same target events come from different script numbers in each. It also turns Enter and Esc into
 * type 1 entries with a formatted mix string. The move-script method has a single table and lets
 * parse errors reach its caller, while the stop-script method logs them through
 * ComApi.OutputEventLog.
 */
using System;
using System.Windows.Forms;
using OpeLib;
using OpeCtrlLib;
using OpeVersion = OpeLib._OpeVer;

namespace OpeTrans
{
	/// <summary>
	/// FormProgress の概要の説明です。
	/// </summary>
	public partial class FormProgress : System.Windows.Forms.Form
	{
		/// ----------------------------------------------------------------------
		/// <summary>
		///     停止スクリプト中のイベントを解析します。
		/// </summary>
		/// <param name="sfv">
		///     対象となるOperationのバージョンを格納した列挙値。
		///     <para>OpeLib._OpeVer.OpeV3:  Windows XP以前</para>
		///     <para>OpeLib._OpeVer.OpeVN:  Windows Vista以降</para>
		/// </param>
		/// <param name="sfi">
		///     生成されたイベント情報構造体のポインタ。
		/// </param>
		/// <param name="strEventId">
		///     処理対象のイベントID
		///     <para>検索条件：スクリプト文法 デバイス名(イベントID)</para>
		/// </param>
		/// <returns>なし</returns>
		/// ----------------------------------------------------------------------
		private void SetScrStopEventInfo(
			OpeVersion sfv,
			ref SwFuncInfo sfi,
			string strEventId
		)
		{
			int			iId;

			try
			{
				// Parsing comes first, so text that is not an integer, is null or exceeds the int
				// range throws before any field of sfi is written, and the catch at the end
				// returns with the caller's record exactly as it was passed in.
				iId			= int.Parse(strEventId);

				// Type 13 and empty mix strings are the preset for ordinary table hits; only
				// Enter, Esc, the type 5 cases and the default overwrite the type. iEventId is not
				// preset, so a version value matched by none of the case labels returns with type
				// 13 and whatever event ID the record already held.
				sfi.iEventType		= 13;
				sfi.strMixName		= string.Empty;
				sfi.strMix			= string.Empty;
				// Three tables follow, with EX2_0 and EX2_1 sharing the last one. Several script
				// numbers can yield the same event, so the event ID alone does not tell which
				// number the script contained.
				switch (sfv)
				{
					// VER2_0 numbers run from 32 to 76; for example, the text "32" yields type 13
					// with event 31, and "59" yields the Enter entry.
					case OpeVersion.VER2_0:
					{
						switch (iId)
						{
							// F1キー操作
							case 32:
							{
								sfi.iEventId		= 31;
							}
								break;

							// F2キー操作
							case 33:
							{
								sfi.iEventId		= 1;
							}
								break;

							// F3キー操作
							case 34:
							{
								sfi.iEventId		= 3;
							}
								break;

							// F4キー操作
							case 35:
							{
								sfi.iEventId		= 4;
							}
								break;

							// F5キー操作
							case 36:
							{
								sfi.iEventId		= 5;
							}
								break;

							// F6キー操作
							case 37:
							{
								sfi.iEventId		= 6;
							}
								break;


							// F7キー操作
							case 38:
							{
								sfi.iEventId		= 32;
							}
								break;

							// F8キー操作
							case 39:
							{
								sfi.iEventId		= 33;
							}
								break;

							// F9キー操作
							case 40:
							{
								sfi.iEventId		= 34;
							}
								break;

							// F10キー
							case 41:
							{
								sfi.iEventId		= 35;
							}
								break;

							// F11キー
							case 42:
							{
								sfi.iEventId		= 36;
							}
								break;

							// F12キー
							case 43:
							{
								sfi.iEventId		= 37;
							}
								break;

							case 44:
							{
								sfi.iEventId		= 54;
							}
								break;

							// Two script numbers collapse onto one event here and in the pairs
							// below: both 45 and 48 yield event 55, both 46 and 49 yield 56, and
							// 50 and 56 both yield 63.
							case 45:
							case 48:
							{
								sfi.iEventId		= 55;
							}
								break;

							case 46:
							case 49:
							{
								sfi.iEventId		= 56;
							}
								break;

							// VGA
							case 47:
							{
								sfi.iEventId		= 60;
							}
								break;

							// Main画面(x1)※X4でも2列目1行×4列目1行を選択した場合
							case 50:
							// PinP画面(x1)(±3PinP時はPinP8がSub画面)
							case 56:
							{
								sfi.iEventId		= 63;
							}
								break;

							// Main画面(x2)
							case 51:
							// PinP画面(x2)(±3PinP時はPinP7がSub画面)
							case 57:
							{
								sfi.iEventId		= 66;
							}
								break;

							// Main画面(X4)
							case 52:
							// PinP画面(X4)
							case 58:
							{
								sfi.iEventId		= 68;
							}
								break;

							// FullScaleキー
							case 53:
							{
								sfi.iEventId		= 64;
							}
								break;

							case 54:
							{
								sfi.iEventId		= 67;
							}
								break;

							case 55:
							{
								sfi.iEventId		= 69;
							}
								break;

							// Enter
							case 59:
							{
								// Enter and Esc are not table events: they switch the record to
								// type 1 with event ID 0, and the key name is kept in strMixName
								// as well as in the formatted strMix.
								sfi.iEventType		= 1;
								sfi.iEventId		= 0;
								sfi.strMixName		= "Enter";
								// strMix is built by string.Format from entry 6 of
								// ComStrs.strsMixEventMngType with strMixName as argument {0}; the
								// same entry is used for Esc and in the other two tables.
								sfi.strMix			= string.Format(ComStrs.strsMixEventMngType[6], sfi.strMixName);
							}
								break;

							// Esc
							case 60:
							{
								sfi.iEventType		= 1;
								sfi.iEventId		= 0;
								sfi.strMixName		= "Esc";
								sfi.strMix			= string.Format(ComStrs.strsMixEventMngType[6], sfi.strMixName);
							}
								break;
							case 61:
							{
								sfi.iEventId		= 71;
							}
								break;
							case 62:
							{
								sfi.iEventId		= 72;
							}
								break;
							case 63:
							{
								sfi.iEventId		= 73;
							}
								break;
							case 64:
							{
								sfi.iEventId		= 74;
							}
								break;
							case 65:
							{
								sfi.iEventId		= 75;
							}
								break;

							case 66:
							{
								sfi.iEventId		= 106;
							}
								break;
							case 67:
							{
								sfi.iEventId		= 107;
							}
								break;
							case 68:
							{
								sfi.iEventId		= 108;
							}
								break;
							case 69:
							{
								sfi.iEventId		= 109;
							}
								break;
							case 70:
							{
								sfi.iEventId		= 110;
							}
								break;
							case 71:
							{
								sfi.iEventId		= 121;
							}
								break;
							case 72:
							{
								sfi.iEventId		= 122;
							}

								break;

							case 73:
							{
								sfi.iEventId		= 123;
							}
								break;

							case 74:
							{
								// The last three numbers of each table select type 5 instead of
								// 13; here 74 becomes type 5 with event 43, and 76 gives type 5
								// with event 1, which also occurs as a type 13 event, so an event
								// ID is only meaningful together with its type.
								sfi.iEventType		= 5;
								sfi.iEventId		= 43;
							}
								break;

							case 75:
							{
								sfi.iEventType		= 5;
								sfi.iEventId		= 30;
							}
								break;

							case 76:
							{
								sfi.iEventType		= 5;
								sfi.iEventId		= 1;
							}
								break;

							// Any number outside this table, such as 31 or 77, clears both type
							// and ID to 0, while strMixName and strMix stay empty from the preset.
							default:
							{
								sfi.iEventType		= 0;
								sfi.iEventId		= 0;
							}
								break;
						}
					}
						break;

					// EX1_0 uses 200 to 250. Up to 238 each entry is the VER2_0 number plus 168,
					// e.g. 200 gives event 31 as 32 does, and 238 gives 110 as 70 does. Then 239
					// to 244 add events 111 to 116, which VER2_0 has no number for, so from 245
					// the offset becomes 174 (245 gives 121, like 71).
					case OpeVersion.EX1_0:
					{
						switch (iId)
						{
							// F1キー操作
							case 200:
							{
								sfi.iEventId		= 31;
							}
								break;

							// F2キー操作
							case 201:
							{
								sfi.iEventId		= 1;
							}
								break;

							// F3キー操作
							case 202:
							{
								sfi.iEventId		= 3;
							}
								break;

							// F4キー操作
							case 203:
							{
								sfi.iEventId		= 4;
							}
								break;

							// F5キー操作
							case 204:
							{
								sfi.iEventId		= 5;
							}
								break;

							// F6キー操作
							case 205:
							{
								sfi.iEventId		= 6;
							}
								break;


							// F7キー操作
							case 206:
							{
								sfi.iEventId		= 32;
							}
								break;

							// F8キー操作
							case 207:
							{
								sfi.iEventId		= 33;
							}
								break;

							// F9キー操作
							case 208:
							{
								sfi.iEventId		= 34;
							}
								break;

							// F10キー
							case 209:
							{
								sfi.iEventId		= 35;
							}
								break;

							// F11キー
							case 210:
							{
								sfi.iEventId		= 36;
							}
								break;

							// F12キー
							case 211:
							{
								sfi.iEventId		= 37;
							}
								break;

							case 212:
							{
								sfi.iEventId		= 54;
							}
								break;

							case 213:
							case 216:
							{
								sfi.iEventId		= 55;
							}
								break;

							case 214:
							case 217:
							{
								sfi.iEventId		= 56;
							}
								break;

							// VGA
							case 215:
							{
								sfi.iEventId		= 60;
							}
								break;

							// Main画面(x1)※X4でも2列目1行×4列目1行を選択した場合
							case 218:
							// PinP画面(x1)(±3PinP時はPinP8がSub画面)
							case 224:
							{
								sfi.iEventId		= 63;
							}
								break;

							// Main画面(x2)
							case 219:
							// PinP画面(x2)(±3PinP時はPinP7がSub画面)
							case 225:
							{
								sfi.iEventId		= 66;
							}
								break;

							// Main画面(X4)
							case 220:
							// PinP画面(X4)
							case 226:
							{
								sfi.iEventId		= 68;
							}
								break;

							// FullScaleキー
							case 221:
							{
								sfi.iEventId		= 64;
							}
								break;

							case 222:
							{
								sfi.iEventId		= 67;
							}
								break;

							case 223:
							{
								sfi.iEventId		= 69;
							}
								break;

							// Enter
							case 227:
							{
								sfi.iEventType		= 1;
								sfi.iEventId		= 0;
								sfi.strMixName		= "Enter";
								sfi.strMix			= string.Format(ComStrs.strsMixEventMngType[6], sfi.strMixName);
							}
								break;

							// Esc
							case 228:
							{
								sfi.iEventType		= 1;
								sfi.iEventId		= 0;
								sfi.strMixName		= "Esc";
								sfi.strMix			= string.Format(ComStrs.strsMixEventMngType[6], sfi.strMixName);
							}
								break;


							case 229:
							{
								sfi.iEventId		= 71;
							}
								break;
							case 230:
							{
								sfi.iEventId		= 72;
							}
								break;
							case 231:
							{
								sfi.iEventId		= 73;
							}
								break;
							case 232:
							{
								sfi.iEventId		= 74;
							}
								break;
							case 233:
							{
								sfi.iEventId		= 75;
							}
								break;

							case 234:
							{
								sfi.iEventId		= 106;
							}
								break;
							case 235:
							{
								sfi.iEventId		= 107;
							}
								break;
							case 236:
							{
								sfi.iEventId		= 108;
							}
								break;
							case 237:
							{
								sfi.iEventId		= 109;
							}
								break;
							case 238:
							{
								sfi.iEventId		= 110;
							}
								break;
							// These six numbers, 239 to 244, give events 111 to 116 in order and
							// have no counterpart in the VER2_0 table.
							case 239:
							{
								sfi.iEventId		= 111;
							}
								break;
							case 240:
							{
								sfi.iEventId		= 112;
							}
								break;
							case 241:
							{
								sfi.iEventId		= 113;
							}
								break;
							case 242:
							{
								sfi.iEventId		= 114;
							}
								break;
							case 243:
							{
								sfi.iEventId		= 115;
							}
								break;
							case 244:
							{
								sfi.iEventId		= 116;
							}
								break;
							case 245:
							{
								sfi.iEventId		= 121;
							}
								break;
							case 246:
							{
								sfi.iEventId		= 122;
							}	
								break;
							case 247:
							{
								sfi.iEventId		= 123;
							}	
								break;
							case 248:
							{
								sfi.iEventType		= 5;
								sfi.iEventId		= 43;
							}
								break;
							case 249:
							{
								sfi.iEventType		= 5;
								sfi.iEventId		= 30;
							}
								break;
							case 250:
							{
								sfi.iEventType		= 5;
								sfi.iEventId		= 1;
							}
								break;


							default:
							{
								sfi.iEventType		= 0;
								sfi.iEventId		= 0;
							}
								break;
						}
					}
						break;
					// EX2_0 and EX2_1 use 1 to 51 in a different layout: 1 gives event 31, but
					// event 1 comes from 12, while 2 to 11 give 3, 4, 5, 6 and 32 to 37.
					case OpeVersion.EX2_0:
					case OpeVersion.EX2_1:
					{
						switch (iId)
						{
							case 1:
							{
								sfi.iEventId		= 31;
							}
								break;
							// Case labels in this table follow the order of target events, not of
							// script numbers, so 12 appears between 1 and 2 and 19 after 24;
							// search by number when editing.
							case 12:
							{
								sfi.iEventId		= 1;
							}
								break;
							case 2:
							{
								sfi.iEventId		= 3;
							}
								break;
							case 3:
							{
								sfi.iEventId		= 4;
							}
								break;
							case 4:
							{
								sfi.iEventId		= 5;
							}
								break;
							case 5:
							{
								sfi.iEventId		= 6;
							}
								break;
							case 6:
							{
								sfi.iEventId		= 32;
							}
								break;
							case 7:
							{
								sfi.iEventId		= 33;
							}
								break;
							case 8:
							{
								sfi.iEventId		= 34;
							}
								break;
							case 9:
							{
								sfi.iEventId		= 35;
							}
								break;
							case 10:
							{
								sfi.iEventId		= 36;
							}
								break;
							case 11:
							{
								sfi.iEventId		= 37;
							}
								break;
							case 13:
							{
								sfi.iEventId		= 54;
							}
								break;
							case 14:
							{
								sfi.iEventId		= 55;
							}
								break;
							case 15:
							{
								sfi.iEventId		= 56;
							}
								break;
							// Events 57, 58 and 59 (from 16, 20 and 21) are reachable only through
							// this table among the three stop tables, as are 117 and 118 from 44
							// and 45.
							case 16:
							{
								sfi.iEventId		= 57;
							}
								break;
							case 17:
							{
								sfi.iEventId		= 60;
							}
								break;
							case 18:
							{
								sfi.iEventId		= 63;
							}
								break;
							case 20:
							{
								sfi.iEventId		= 58;
							}
								break;
							case 21:
							{
								sfi.iEventId		= 59;
							}
								break;
							case 22:
							{
								sfi.iEventId		= 66;
							}
								break;
							case 24:
							{
								sfi.iEventId		= 68;
							}
								break;
							case 19:
							{
								sfi.iEventId		= 64;
							}
								break;
							case 23:
							{
								sfi.iEventId		= 67;
							}
								break;
							case 25:
							{
								sfi.iEventId		= 69;
							}
								break;
							// Enter
							case 26:
							{
								sfi.iEventType		= 1;
								sfi.iEventId		= 0;
								sfi.strMixName		= "Enter";
								sfi.strMix			= string.Format(ComStrs.strsMixEventMngType[6], sfi.strMixName);
							}
								break;
							// Esc
							case 27:
							{
								sfi.iEventType		= 1;
								sfi.iEventId		= 0;
								sfi.strMixName		= "Esc";
								sfi.strMix			= string.Format(ComStrs.strsMixEventMngType[6], sfi.strMixName);
							}
								break;
							case 28:
							{
								sfi.iEventId		= 71;
							}
								break;
							case 29:
							{
								sfi.iEventId		= 72;
							}
								break;
							case 30:
							{
								sfi.iEventId		= 73;
							}
								break;
							case 31:
							{
								sfi.iEventId		= 74;
							}
								break;
							case 32:
							{
								sfi.iEventId		= 75;
							}
								break;
							case 33:
							{
								sfi.iEventId		= 106;
							}
								break;
							case 34:
							{
								sfi.iEventId		= 107;
							}
								break;
							case 35:
							{
								sfi.iEventId		= 108;
							}
								break;
							case 36:
							{
								sfi.iEventId		= 109;
							}
								break;
							case 37:
							{
								sfi.iEventId		= 110;
							}
								break;
							case 38:
							{
								sfi.iEventId		= 111;
							}
								break;
							case 39:
							{
								sfi.iEventId		= 112;
							}
								break;
							case 40:
							{
								sfi.iEventId		= 113;
							}
								break;
							case 41:
							{
								sfi.iEventId		= 114;
							}	
								break;
							case 42:
							{
								sfi.iEventId		= 115;
							}	
								break;
							case 43:
							{
								sfi.iEventId		= 116;
							}	
								break;
							case 44:
							{
								sfi.iEventId		= 117;
							}	
								break;
							case 45:
							{
								sfi.iEventId		= 118;
							}	
								break;
							case 46:
							{
								sfi.iEventId		= 121;
							}
								break;
							case 47:
							{
								sfi.iEventId		= 122;
							}
								break;
							case 48:
							{
								sfi.iEventId		= 123;
							}
								break;
							case 49:
							{
								sfi.iEventType		= 5;
								sfi.iEventId		= 43;
							}
								break;
							case 50:
							{
								sfi.iEventType		= 5;
								sfi.iEventId		= 30;
							}
								break;
							case 51:
							{
								sfi.iEventType		= 5;
								sfi.iEventId		= 1;
							}
								break;



							// Unlisted numbers, including 0, negatives and anything above 51,
							// reset type and ID to 0.
							default:
							{
								sfi.iEventType		= 0;
								sfi.iEventId		= 0;
							}
								break;
						}
					}
						break;
				}
			}
			catch (Exception ex)
			{
				// Parse errors and any exception raised inside the switch are logged here and not
				// rethrown, so the caller gets no signal; after a parse error sfi keeps its
				// incoming values, since the preset never ran.
				ComApi.OutputEventLog(ex);
			}
		}

		/// ----------------------------------------------------------------------
		/// <summary>
		///     移動スクリプト中のイベントを解析します。
		/// </summary>
		/// <param name="sfv">
		///     対象となるOperationのバージョンを格納した列挙値。
		///     <para>OpeLib._OpeVer.OpeV3:  Windows XP以前</para>
		///     <para>OpeLib._OpeVer.OpeVN:  Windows Vista以降</para>
		/// </param>
		/// <param name="sfi">
		///     生成されたイベント情報構造体のポインタ。
		/// </param>
		/// <param name="strEventId">
		///     処理対象のイベントID
		///     <para>検索条件：スクリプト文法 デバイス名(イベントID) デバイス名は未使用</para>
		/// </param>
		/// <returns>なし</returns>
		/// ----------------------------------------------------------------------
		private void SetScrMoveEventInfo(
			OpeVersion sfv,
			ref SwFuncInfo sfi,
			string strEventId
		)
		{
			int			iId;

			// There is no try/catch in this method, so an exception from int.Parse on null,
			// non-numeric or out-of-range text propagates to the caller, again before sfi is
			// modified.
			iId			= int.Parse(strEventId);

			// Same preset as the stop method; every listed case below overwrites only iEventId, so
			// type 13 stays for all numbers 1 to 29.
			sfi.iEventType		= 13;
			sfi.strMixName		= string.Empty;
			sfi.strMix			= string.Empty;

			// This table has no version branch. Numbers 1 to 29 map into events 38 to 69: 1 to 10
			// are the number plus 37 (1 gives 38, 10 gives 47), while from 11 the targets are
			// reordered, e.g. 11 gives 50 but 12 gives 48 and 13 gives 49.
			switch (iId)
			{
				// Key1Green(38)
				case 1:
				{
					sfi.iEventId		= 38;
				}
					break;

				// Key1Fill(39)
				case 2:
				{
					sfi.iEventId		= 39;
				}
					break;

				// Key1Border(40)
				case 3:
				{
					sfi.iEventId		= 40;
				}
					break;

				// Key2Green(41)
				case 4:
				{
					sfi.iEventId		= 41;
				}
					break;

				// Key2Fill(42)
				case 5:
				{
					sfi.iEventId		= 42;
				}
					break;

				// Key2Border(43)
				case 6:
				{
					sfi.iEventId		= 43;
				}
					break;

				// Key3(44)
				case 7:
				{
					sfi.iEventId		= 44;
				}
					break;

				// Key4(45)
				case 8:
				{
					sfi.iEventId		= 45;
				}
					break;

				// Key5(46)
				case 9:
				{
					sfi.iEventId		= 46;
				}
					break;

				// Key6(47)
				case 10:
				{
					sfi.iEventId		= 47;
				}
					break;

				// Key7(50)
				case 11:
				{
					sfi.iEventId		= 50;
				}
					break;

				// Key8(48)
				case 12:
				{
					sfi.iEventId		= 48;
				}
					break;

				// Key9(49)
				case 13:
				{
					sfi.iEventId		= 49;
				}
					break;

				// Key10(51)
				case 14:
				{
					sfi.iEventId		= 51;
				}
					break;

				// BlackBackground(54)
				case 17:
				{
					// Event IDs from 54 to 69 here coincide with values the stop tables produce
					// (for instance 54, 55, 60 and 63), and both methods set type 13, so the
					// record alone does not show which script kind filled it.
					sfi.iEventId		= 54;
				}
					break;

				// Win1(55)
				case 18:
				{
					sfi.iEventId		= 55;
				}
					break;

				// Win2(56)
				case 19:
				{
					sfi.iEventId		= 56;
				}
					break;

				// Win3(57)
				case 20:
				{
					sfi.iEventId		= 57;
				}
					break;

				// Win4(60)
				case 21:
				{
					sfi.iEventId		= 60;
				}
					break;

				// GhostColor1(63)
				case 22:
				{
					sfi.iEventId		= 63;
				}
					break;

				// GhostColor3(66)
				case 26:
				{
					sfi.iEventId		= 66;
				}
					break;

				// GhostColor4(68)
				case 28:
				{
					sfi.iEventId		= 68;
				}
					break;

				// GhostColor2(64)
				case 23:
				{
					sfi.iEventId		= 64;
				}
					break;

				// GhostColor6(67)
				case 27:
				{
					sfi.iEventId		= 67;
				}
					break;

				// GhostColor5(69)
				case 29:
				{
					sfi.iEventId		= 69;
				}
					break;

				// Input(52)
				case 15:
				{
					// Cases 15 and 16 are placed after 29 in the source; label order has no effect
					// on a switch, so 15 still gives 52 and 16 gives 53.
					sfi.iEventId		= 52;
				}
					break;

				// Output(53)
				case 16:
				{
					sfi.iEventId		= 53;
				}
					break;

				// AspectVert(58)
				case 24:
				{
					sfi.iEventId		= 58;
				}
					break;

				// AspectHorz(59)
				case 25:
				{
					sfi.iEventId		= 59;
				}
					break;

				// Numbers 0, 30 and above, and negatives reset type and ID to 0, leaving the mix
				// strings empty from the preset.
				default:
				{
					sfi.iEventType		= 0;
					sfi.iEventId		= 0;
				}
					break;
			}
		}
	}
}
