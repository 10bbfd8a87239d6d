/*
 * Converts an event number, read as text from a script trace file, into an event-manager entry
 * written into the OpeLib.SwFuncInfo the caller passes by reference. SetScrStopEventInfo handles
 * stop events, whose numbering depends on the OpeLib._OpeVer value, while SetScrMoveEventInfo
 * handles move events with one fixed numbering. Both parse the number first, reset the event type
 * to SW and clear strMixName and strMix, then let a switch choose iEventId and, for some numbers,
 * a different event type. Numbers with no matching case become ETC/epNone. The stop method catches
 * and logs any exception; the move method lets exceptions reach its caller.
 */
using System;
using System.Windows.Forms;

namespace OpeExport
{
	/// <summary>
	/// ForlmProgress の概要の説明です。
	/// </summary>
	public partial class FormProgress : System.Windows.Forms.Form
	{
		/// <summary>
		/// スクリプトトレースファイルからイベントマネージャ情報を取得する(画面停止イベント)
		/// </summary>
		private void SetScrStopEventInfo( OpeLib._OpeVer sfv, ref OpeLib.SwFuncInfo sfi, string strEventId )
		{
			// Every step sits inside this try, so a parse failure, or an index failure in the
			// shared string table, is only logged by OpeLib.ComApi.OutputEventLog. The method then
			// returns normally, and the caller has no return value or flag to show that the
			// conversion failed.
			try
			{
				// int.Parse throws on null, empty, non-numeric or out-of-range text. Because it
				// runs before any field of sfi is written, a failed parse leaves sfi exactly as
				// the caller passed it.
				int iEventId = int.Parse( strEventId );

				// SW is the default category. Only the Enter/Esc cases (CM), the three WE cases
				// and the default case (ETC) replace it below.
				sfi.iEventType = (int)OpeLib.ComDefine.EMType.SW;
				// Both strings are cleared on every call so that text from an earlier call cannot
				// carry over. Only the Enter and Esc cases fill them again.
				sfi.strMixName = string.Empty;
				sfi.strMix = string.Empty;

				//ShadowWriterのバージョンによる分岐
				switch ( sfv )
				{
					//ShadowWriter Lite
					case OpeLib._OpeVer.VER2_0:
					{
						// VER2_0 stop events use numbers 32 to 76. Five pairs share one target:
						// 45/48, 46/49, 50/56, 51/57 and 52/58.
						switch ( iEventId )
						{
							case 32:	//エスケープシーケンススリープ
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epEscSeqWait;
								break;
							}
							case 33:	//ボタンクリック入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epBtnClick;
								break;
							}
							case 34:	//メニュー項目クリック入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMenuClick;
								break;
							}
							case 35:	//マウスイベント入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMouseEv;
								break;
							}
							case 36:	//リストボックス入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epLBoxSelect;
								break;
							}
							case 37:	//テキストボックス設定
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epTBoxSet;
								break;
							}
							case 38:	//キーを押すイベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epKeyPress;
								break;
							}
							case 39:	//キーを離すイベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epKeyRelease;
								break;
							}
							case 40:	//待機イベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epIdleWait;
								break;
							}
							case 41:	//スリープイベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epSleep;
								break;
							}
							case 42:	//テキストボックス編集
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epTBoxEdit;
								break;
							}
							case 43:	//テキストボックス貼り付け
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epTBoxPaste;
								break;
							}
							case 44:	//ウインドウの再描画を待つ
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopRedrawWnd;
								break;
							}
							// Both 45 and 48 give epStopGetText, so for this version the reverse
							// lookup from target to number is not unique.
							case 45:
							case 48:	//編集用テキストボックスの値取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetText;
								break;
							}
							case 46:
							case 49:	//編集用テキストボックスの行数取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetLc;
								break;
							}
							case 47:	//クローンウインドウ
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopClonWnd;
								break;
							}
							case 50:
							case 56:	//エスケープシーケンスでの結合
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopJoinEsq;
								break;
							}
							case 51:
							case 57:	//エスケープシーケンスに渡されている文字列
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopEsqStr;
								break;
							}
							case 52:
							case 58:	//エスケープシーケンス代入変数
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopEsqXXX;
								break;
							}
							case 53:	//IFステートメント条件
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopIfStmt;
								break;
							}
							case 54:	//行ラベル定義
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopLabel;
								break;
							}
							case 55:	//GOTOステートメント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGoto;
								break;
							}
							case 59:	//Enterキー
							{
								// A key event is stored as a CM-type epOther entry instead of an
								// SW entry. For example, "59" under VER2_0 yields type CM, id
								// epOther, strMixName "Enter", and strMix built by String.Format
								// from entry 6 of strsMixEventMngType with "Enter".
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.CM;
								sfi.iEventId = (int)OpeLib.ComDefine.EMCM.epOther;
								sfi.strMixName = "Enter";
								// If strsMixEventMngType has fewer than seven entries, this index
								// throws, the catch block logs it, and sfi is left with type CM
								// and strMixName already set.
								sfi.strMix = String.Format( OpeLib.ComStrs.strsMixEventMngType[6], "Enter" );
								break;
							}
							case 60:	//Escキー
							{
								// Esc follows the same pattern as Enter, with only the key name
								// changed. Both strMixName and the formatted strMix carry "Esc".
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.CM;
								sfi.iEventId = (int)OpeLib.ComDefine.EMCM.epOther;
								sfi.strMixName = "Esc";
								sfi.strMix = String.Format( OpeLib.ComStrs.strsMixEventMngType[6], "Esc" );
								break;
							}
							case 61:	//スクリーンショット
							{
								// Numbers 61 to 73 map one to one onto consecutive SW stop values,
								// from screenshot through CSV content retrieval.
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopScrShot;
								break;
							}
							case 62:	//スクリーンショット比較開始
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopSsCmpS;
								break;
							}
							case 63:	//切り取りスクリーンショット比較
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopSSrectC;
								break;
							}
							case 64:	//全体スクリーンショット比較
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopSScmpAll;
								break;
							}
							case 65:	//LOGの停止
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopLogStp;
								break;
							}
							case 66:	//コントロールのプロパティ値が変わるまで待機
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopWttp;
								break;
							}
							case 67:	//処理を停止する
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopHold;
								break;
							}
							case 68:	//ファイル削除
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopFileDel;
								break;
							}
							case 69:	//フォルダ削除
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopDirDel;
								break;
							}
							case 70:	//CSVの行数取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetCsvLc;
								break;
							}
							case 71:	//ニーモニック停止
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopMnic;
								break;
							}
							case 72:	//文字列連結
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopStrCat;
								break;
							}
							case 73:	//CSVファイル内容取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopCsvGet;
								break;
							}
							case 74:	//コントロールのプロパティ値一致確認
							{
								// Numbers 74 to 76 switch the category to WE, and their ids come
								// from EMWE rather than EMSW. The same three events are WE in
								// every version.
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.WE;
								sfi.iEventId = (int)OpeLib.ComDefine.EMWE.epEqCtrlPt;
								break;
							}
							case 75:	//ニーモニック指定CSVファイル内容取得
							{
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.WE;
								sfi.iEventId = (int)OpeLib.ComDefine.EMWE.epMCsv;
								break;
							}
							case 76:	//ウインドウの再描画を一定時間待つ
							{
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.WE;
								sfi.iEventId = (int)OpeLib.ComDefine.EMWE.epWaitRedrawWindow;
								break;
							}
							default:
							{
								// Any other number, such as 31 or 77 under VER2_0, becomes
								// ETC/epNone instead of raising an error.
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.ETC;
								sfi.iEventId = (int)OpeLib.ComDefine.EMETC.epNone;
								break;
							}
						}
						// This ends the outer version switch; the inner break only leaves the
						// event-number switch.
						break;
					}
					//ShadowWriter ProfessionalEdition
					case OpeLib._OpeVer.EX1_0:
					{
						// EX1_0 numbers start at 200. Up to CSV row count the order matches VER2_0
						// shifted by 168, so VER2_0 "41" (sleep) corresponds to EX1_0 "209" (41 +
						// 168).
						switch ( iEventId )
						{
							case 200:	//エスケープシーケンススリープ
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epEscSeqWait;
								break;
							}
							case 201:	//ボタンクリック入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epBtnClick;
								break;
							}
							case 202:	//メニュー項目クリック入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMenuClick;
								break;
							}
							case 203:	//マウスイベント入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMouseEv;
								break;
							}
							case 204:	//リストボックス入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epLBoxSelect;
								break;
							}
							case 205:	//テキストボックス設定
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epTBoxSet;
								break;
							}
							case 206:	//キーを押すイベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epKeyPress;
								break;
							}
							case 207:	//キーを離すイベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epKeyRelease;
								break;
							}
							case 208:	//待機イベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epIdleWait;
								break;
							}
							case 209:	//スリープイベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epSleep;
								break;
							}
							case 210:	//テキストボックス編集
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epTBoxEdit;
								break;
							}
							case 211:	//テキストボックス貼り付け
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epTBoxPaste;
								break;
							}
							case 212:	//ウインドウの再描画を待つ
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopRedrawWnd;
								break;
							}
							// As in VER2_0, the duplicated pairs (213/216, 214/217, 218/224,
							// 219/225, 220/226) collapse onto one target each.
							case 213:
							case 216:	//編集用テキストボックスの値取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetText;
								break;
							}
							case 214:
							case 217:	//編集用テキストボックスの行数取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetLc;
								break;
							}
							case 215:	//クローンウインドウ
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopClonWnd;
								break;
							}
							case 218:
							case 224:	//エスケープシーケンスでの結合
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopJoinEsq;
								break;
							}
							case 219:
							case 225:	//エスケープシーケンスに渡されている文字列
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopEsqStr;
								break;
							}
							case 220:
							case 226:	//エスケープシーケンス代入変数
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopEsqXXX;
								break;
							}
							case 221:	//IFステートメント条件
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopIfStmt;
								break;
							}
							case 222:	//行ラベル定義
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopLabel;
								break;
							}
							case 223:	//GOTOステートメント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGoto;
								break;
							}
							case 227:	//Enterキー
							{
								// Number 227 here plays the role of 59 in VER2_0. The key name and
								// the table entry used are the same.
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.CM;
								sfi.iEventId = (int)OpeLib.ComDefine.EMCM.epOther;
								sfi.strMixName = "Enter";
								sfi.strMix = String.Format( OpeLib.ComStrs.strsMixEventMngType[6], "Enter" );
								break;
							}
							case 228:	//Escキー
							{
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.CM;
								sfi.iEventId = (int)OpeLib.ComDefine.EMCM.epOther;
								sfi.strMixName = "Esc";
								sfi.strMix = String.Format( OpeLib.ComStrs.strsMixEventMngType[6], "Esc" );
								break;
							}
							case 229:	//スクリーンショット
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopScrShot;
								break;
							}
							case 230:	//スクリーンショット比較開始
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopSsCmpS;
								break;
							}
							case 231:	//切り取りスクリーンショット比較
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopSSrectC;
								break;
							}
							case 232:	//全体スクリーンショット比較
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopSScmpAll;
								break;
							}
							case 233:	//LOGの停止
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopLogStp;
								break;
							}
							case 234:	//コントロールのプロパティ値が変わるまで待機
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopWttp;
								break;
							}
							case 235:	//処理を停止する
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopHold;
								break;
							}
							case 236:	//ファイル削除
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopFileDel;
								break;
							}
							case 237:	//フォルダ削除
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopDirDel;
								break;
							}
							case 238:	//CSVの行数取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetCsvLc;
								break;
							}
							case 239:	//フォルダを開く
							{
								// Numbers 239 to 244 (open folder, open file, copy, move, line
								// read, path existence) have no VER2_0 counterpart. They push
								// mnemonic stop to 245, which is 174 above its VER2_0 number 71.
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopOpenDir;
								break;
							}
							case 240:	//ファイル開く
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopOpenFile;
								break;
							}
							case 241: //ファイルコピー
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopFileCopy;
								break;
							}
							case 242: //ファイル移動
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopFileMove;
								break;
							}
							case 243:	//行読み込み
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopCsvLineGet;
								break;
							}
							case 244:	//パスが存在するか
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopPathEx;
								break;
							}
							case 245:	//ニーモニック停止
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopMnic;
								break;
							}
							case 246:	//文字列連結
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopStrCat;
								break;
							}
							case 247:	//CSVファイル内容取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopCsvGet;
								break;
							}
							case 248:	//コントロールのプロパティ値一致確認
							{
								// 248 to 250 correspond to VER2_0's 74 to 76 and likewise produce
								// WE entries.
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.WE;
								sfi.iEventId = (int)OpeLib.ComDefine.EMWE.epEqCtrlPt;
								break;
							}
							case 249:	//ニーモニック指定CSVファイル内容取得
							{
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.WE;
								sfi.iEventId = (int)OpeLib.ComDefine.EMWE.epMCsv;
								break;
							}
							case 250:	//ウインドウの再描画を一定時間待つ
							{
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.WE;
								sfi.iEventId = (int)OpeLib.ComDefine.EMWE.epWaitRedrawWindow;
								break;
							}
							default:
							{
								// Unknown numbers, including anything below 200 under EX1_0, fall
								// back to ETC/epNone.
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.ETC;
								sfi.iEventId = (int)OpeLib.ComDefine.EMETC.epNone;
								break;
							}
						}
						break;
					}
					//ShadowWriter Professional
					case OpeLib._OpeVer.EX2_0:
					//ShadowWriter Enterprise
					case OpeLib._OpeVer.EX2_1:
					{
						// EX2_0 and EX2_1 share one numbering from 1 to 51, with no duplicated
						// pairs. It adds clone mouse (16), mouse coordinate calculation (20),
						// mouse position (21), registry update (44) and entry execution (45).
						switch ( iEventId )
						{
							// The case labels are not in numeric order (12 appears before 2, and
							// 19 after 24). A switch matches by value, so order has no effect. The
							// compiler rejects a duplicate label, which protects against reusing a
							// number.
							case 1:		//エスケープシーケンススリープ
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epEscSeqWait;
								break;
							}
							case 12:	//ボタンクリック入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epBtnClick;
								break;
							}
							case 2:		//メニュー項目クリック入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMenuClick;
								break;
							}
							case 3:		//マウスイベント入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMouseEv;
								break;
							}
							case 4:		//リストボックス入力
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epLBoxSelect;
								break;
							}
							case 5:		//テキストボックス設定
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epTBoxSet;
								break;
							}
							case 6:		//キーを押すイベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epKeyPress;
								break;
							}
							case 7:		//キーを離すイベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epKeyRelease;
								break;
							}
							case 8:		//待機イベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epIdleWait;
								break;
							}
							case 9:		//スリープイベント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epSleep;
								break;
							}
							case 10:	//テキストボックス編集
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epTBoxEdit;
								break;
							}
							case 11:	//テキストボックス貼り付け
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epTBoxPaste;
								break;
							}
							case 13:	//ウインドウの再描画を待つ
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopRedrawWnd;
								break;
							}
							case 14:	//編集用テキストボックスの値取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetText;
								break;
							}
							case 15:	//編集用テキストボックスの行数取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetLc;
								break;
							}
							case 16:	//クローンマウス
							{
								// epStopClonMouse is reachable only through this version group and
								// the move method. VER2_0 and EX1_0 have no number for it.
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopClonMouse;
								break;
							}
							case 17:	//クローンウインドウ
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopClonWnd;
								break;
							}
							case 18:	//エスケープシーケンスでの結合
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopJoinEsq;
								break;
							}
							case 20:	//マウスの座標計算
							{
								// 20 and 21 are the mouse coordinate entries. 21 has no label text
								// in the source, and its target name is its only description.
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopMouseCalc;
								break;
							}
							case 21:
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopMousePos;
								break;
							}
							case 22:	//エスケープシーケンスに渡されている文字列
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopEsqStr;
								break;
							}
							case 24:	//エスケープシーケンス代入変数
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopEsqXXX;
								break;
							}
							case 19:	//IFステートメント条件
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopIfStmt;
								break;
							}
							case 23:	//行ラベル定義
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopLabel;
								break;
							}
							case 25:	//GOTOステートメント
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGoto;
								break;
							}
							case 26:	//Enterキー
							{
								// In this group the Enter key is number 26 and Esc is 27. Both
								// produce the same CM/epOther entries as in the older versions.
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.CM;
								sfi.iEventId = (int)OpeLib.ComDefine.EMCM.epOther;
								sfi.strMixName = "Enter";
								sfi.strMix = String.Format( OpeLib.ComStrs.strsMixEventMngType[6], "Enter" );
								break;
							}
							case 27:	//Escキー
							{
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.CM;
								sfi.iEventId = (int)OpeLib.ComDefine.EMCM.epOther;
								sfi.strMixName = "Esc";
								sfi.strMix = String.Format( OpeLib.ComStrs.strsMixEventMngType[6], "Esc" );
								break;
							}
							case 28:	//スクリーンショット
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopScrShot;
								break;
							}
							case 29:	//スクリーンショット比較開始
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopSsCmpS;
								break;
							}
							case 30:	//切り取りスクリーンショット比較
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopSSrectC;
								break;
							}
							case 31:	//全体スクリーンショット比較
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopSScmpAll;
								break;
							}
							case 32:	//LOGの停止
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopLogStp;
								break;
							}
							case 33:	//コントロールのプロパティ値が変わるまで待機
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopWttp;
								break;
							}
							case 34:	//処理を停止する
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopHold;
								break;
							}
							case 35:	//ファイル削除
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopFileDel;
								break;
							}
							case 36:	//フォルダ削除
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopDirDel;
								break;
							}
							case 37:	//CSVの行数取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetCsvLc;
								break;
							}
							case 38:	//フォルダを開く
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopOpenDir;
								break;
							}
							case 39:	//ファイル開く
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopOpenFile;
								break;
							}
							case 40: //ファイルコピー
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopFileCopy;
								break;
							}
							case 41: //ファイル移動
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopFileMove;
								break;
							}
							case 42:	//CSVの行取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopCsvLineGet;
								break;
							}
							case 43:	//パスが存在するか
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopPathEx;
								break;
							}
							case 44:	//レジストリ更新
							{
								// 44 and 45 give epStopRegCmp and epStopExecEtry, which no other
								// version maps.
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopRegCmp;
								break;
							}
							case 45:	//エントリー実行
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopExecEtry;
								break;
							}
							case 46:	//ニーモニック停止
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopMnic;
								break;
							}
							case 47:	//文字列接続
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopStrCat;
								break;
							}
							case 48:	//CSVファイル内容取得
							{
								sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopCsvGet;
								break;
							}
							case 49:	//コントロールのプロパティ値一致確認
							{
								// 49 to 51 are the WE entries for this version group, matching 74
								// to 76 in VER2_0.
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.WE;
								sfi.iEventId = (int)OpeLib.ComDefine.EMWE.epEqCtrlPt;
								break;
							}
							case 50:	//ニーモニック指定CSVファイル内容取得
							{
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.WE;
								sfi.iEventId = (int)OpeLib.ComDefine.EMWE.epMCsv;
								break;
							}
							case 51:	//ウインドウの再描画を一定時間待つ
							{
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.WE;
								sfi.iEventId = (int)OpeLib.ComDefine.EMWE.epWaitRedrawWindow;
								break;
							}
							default:
							{
								// With this numbering, values 0 and 52 upward land here as
								// ETC/epNone.
								sfi.iEventType = (int)OpeLib.ComDefine.EMType.ETC;
								sfi.iEventId = (int)OpeLib.ComDefine.EMETC.epNone;
								break;
							}
						}
						break;
					}
				}
			}
			catch ( Exception e )
			{
				//エラーログ出力
				OpeLib.ComApi.OutputEventLog( e );
			}
		}

		/// <summary>
		/// スクリプトトレースファイルからイベントマネージャ情報を取得する(画面移動イベント)
		/// </summary>
		private void SetScrMoveEventInfo( OpeLib._OpeVer sfv, ref OpeLib.SwFuncInfo sfi, string strEventId )
		{
			// Unlike the stop method, this method has no try/catch, so a null or non-numeric
			// strEventId throws straight to the caller. The sfv parameter is never read, so every
			// version shares the numbering below.
			int iEventId = int.Parse( strEventId );

			// The same reset as in the stop method: type SW and cleared strings. No case here sets
			// strMixName or strMix again, so they are always empty on return.
			sfi.iEventType = (int)OpeLib.ComDefine.EMType.SW;
			sfi.strMixName = string.Empty;
			sfi.strMix = string.Empty;

			// Numbers 1 to 16 combine a modifier group with a button action as 1 + 4 × modifier +
			// action. Modifiers are none, Ctrl, Shift, Ctrl+Shift (0 to 3); actions are left
			// click, left double, right click, right double (0 to 3). For example, Shift (2) with
			// left double (1) gives 1 + 8 + 1 = 10.
			switch ( iEventId )
			{
				case 1:	//左クリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveLClick;
					break;
				}
				case 2:	//左ダブルクリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveLDblClick;
					break;
				}
				case 3:	//右クリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveRClick;
					break;
				}
				case 4:	//右ダブルクリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveRDblClick;
					break;
				}
				case 5:	//Ctrl + 左クリック
				{
					// 5 to 8 are the Ctrl group: 1 + 4 × 1 + action.
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveCtrlLClick;
					break;
				}
				case 6:	//Ctrl + 左ダブルクリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveCtrlLDblClick;
					break;
				}
				case 7:	//Ctrl + 右クリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveCtrlRClick;
					break;
				}
				case 8:	//Ctrl + 右ダブルクリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveCtrlRDblClick;
					break;
				}
				case 9:	//Shift + 左クリック
				{
					// 9 to 12 are the Shift group: 1 + 4 × 2 + action.
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveShiftLClick;
					break;
				}
				case 10:	//Shift + 左ダブルクリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveShiftLDblClick;
					break;
				}
				case 11:	//Shift + 右クリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveShiftRClick;
					break;
				}
				case 12:	//Shift + 右ダブルクリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveShiftRDblClick;
					break;
				}
				case 13:	//Ctrl + Shift + 左クリック
				{
					// 13 to 16 are the Ctrl+Shift group: 1 + 4 × 3 + action.
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveCtrlShiftLClick;
					break;
				}
				case 14:	//Ctrl + Shift + 左ダブルクリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveCtrlShiftLDblClick;
					break;
				}
				case 15:	//Ctrl + Shift + 右クリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveCtrlShiftRClick;
					break;
				}
				case 16:	//Ctrl + Shift + 右ダブルクリック
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epMoveCtrlShiftRDblClick;
					break;
				}
				case 17:	//ウインドウの再描画を待つ
				{
					// From 17 onward, move numbers reuse the SW stop values the stop method
					// produces, under a separate numbering. IF statement, for example, is 23 here
					// but 19 in the EX2_0 stop numbering.
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopRedrawWnd;
					break;
				}
				case 18:	//編集用テキストボックスの値取得
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetText;
					break;
				}
				case 19:	//編集用テキストボックスの行数取得
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGetLc;
					break;
				}
				case 20:	//クローンマウス
				{
					// 20 and 21 (clone mouse, clone window) follow each other here, as 16 and 17
					// do in the EX2_0 stop numbering.
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopClonMouse;
					break;
				}
				case 21:	//クローンウインドウ
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopClonWnd;
					break;
				}
				case 22:	//エスケープシーケンスでの結合
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopJoinEsq;
					break;
				}
				case 23:	//IFステートメント条件
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopIfStmt;
					break;
				}
				case 24:	//マウスの座標計算
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopMouseCalc;
					break;
				}
				case 25:
				{
					// 25 gives epStopMousePos. Like its stop-method counterpart 21, it carries no
					// label text in the source.
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopMousePos;
					break;
				}
				case 26:	//エスケープシーケンスに渡されている文字列
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopEsqStr;
					break;
				}
				case 27:	//行ラベル定義
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopLabel;
					break;
				}
				case 28:	//エスケープシーケンス代入変数
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopEsqXXX;
					break;
				}
				// 29 is the highest mapped move number; GOTO is 25 in the EX2_0 stop numbering.
				case 29:	//GOTOステートメント
				{
					sfi.iEventId = (int)OpeLib.ComDefine.EMSW.epStopGoto;
					break;
				}
				default:
				{
					// 0, negative numbers and anything above 29 become ETC/epNone, matching the
					// stop method's fallback.
					sfi.iEventType = (int)OpeLib.ComDefine.EMType.ETC;
					sfi.iEventId = (int)OpeLib.ComDefine.EMETC.epNone;
					break;
				}
			}
		}

	}
}
