/*
 * Converts settings read from an older OPE settings file into the current read-aloud, pointer and
 * switch-function structures, choosing a branch from the given source version. TransReadInfo and
 * TransPointerInfo read section/key values from strOldSetFile through ComApi wrappers, each with a
 * default, and write them into the ref struct the caller passes in. If anything throws, they log
 * the exception and hand the struct to a ComApi initializer. SetKbdStopEventInfo and
 * SetKbdMoveEventInfo turn one old numeric event ID string into an event type/ID pair, and
 * sometimes a mixed key string. Both clear those fields first, so IDs they do not recognise come
 * back as type 0, ID 0. The same old ID means different things under different versions, so the
 * caller must pass the version the file was written with.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpeLib;

namespace OpeExport
{
	public partial class FormProgress : System.Windows.Forms.Form
	{
		/// <summary>
		/// 指定するOPE設定のバージョンに合わせた設定情報にコンバートする(読み上げ)
		/// </summary>
		/// <param name="sfv">OPE設定情報のバージョン</param>
		/// <param name="strOldSetDir">OPE設定情報のフォルダパス</param>
		/// <param name="strOldSetFile">OPE設定情報のファイルパス</param>
		/// <param name="ri">読み上げ設定情報</param>
		private void TransReadInfo( _OpeVer sfv, string strOldSetDir, string strOldSetFile, ref ReadInfo ri )
		{
			// Any exception while reading is logged, and then ri is passed to ComApi.InitReadInfo
			// with an empty string instead of being returned as-is.
			try
			{
				// A version other than the four handled here matches no case, so ri keeps whatever
				// values it had on entry.
				switch ( sfv ) {
				// VER2_0 reads nothing from the file: every field gets a fixed value, and
				// strOldSetFile is unused in this branch.
				case _OpeVer.VER2_0: {
						//ri初期値
						ri.iReadType = 2;
						ri.stFontInfo.strName = "ＭＳ Ｐゴシック";
						ri.stFontInfo.iSize = 18;
						ri.stFontInfo.bBold = false;
						// Color.FromArgb(int) followed by ToArgb gives back the same integer, so
						// iText ends up 0 and iBack ends up 0xFFFF80, which is 16777088. That
						// equals the BackColor default the other branches read.
						ri.stFontInfo.iText = System.Drawing.Color.FromArgb( 0x000000 ).ToArgb();			//黒
						ri.stFontInfo.iBack = System.Drawing.Color.FromArgb( 0xFFFF80 ).ToArgb();			//水色
						ri.iViewPosType = 2;
					}
					break;
				case _OpeVer.EX1_0: {
						// IndicateWin is remapped 0→1, 1→2, 2→0. The default 1 therefore yields 2,
						// the same value VER2_0 hard-codes. Any other stored value leaves
						// iReadType unchanged.
						uint uiFunc1 = ComApi.GetPrivateProfileIntWrapper( "VoiceSound", "IndicateWin", 1, strOldSetFile );
						switch ( uiFunc1 ) {
						case 0: ri.iReadType = 1; break;
						case 1: ri.iReadType = 2; break;
						case 2: ri.iReadType = 0; break;
						}
						// The font name, size and colours use the same defaults as the fixed
						// VER2_0 values. Bold is never read from the file.
						ri.stFontInfo.strName = ComApi.GetPrivateProfileStringWrapper( "Speech", "WordFont", "ＭＳ Ｐゴシック", 256, strOldSetFile );
						ri.stFontInfo.iSize = (int)ComApi.GetPrivateProfileIntWrapper( "Speech", "WordSize", 18, strOldSetFile );
						ri.stFontInfo.bBold = false;
						// Colours are stored as the raw integers from the file, with no Color
						// conversion as in the VER2_0 branch.
						ri.stFontInfo.iText = (int)ComApi.GetPrivateProfileIntWrapper( "Speech", "WordColor", 0, strOldSetFile );
						ri.stFontInfo.iBack = (int)ComApi.GetPrivateProfileIntWrapper( "Speech", "BackColor", 16777088, strOldSetFile );
						
						// uIndicatPos swaps 1 and 2 and keeps 0, 3, 4 and 5 as they are. For
						// example, a stored 1 becomes iViewPosType 2, matching VER2_0's fixed
						// value. Values above 5 leave iViewPosType unchanged.
						uint uiFunc2 = ComApi.GetPrivateProfileIntWrapper( "IndicateWindow", "uIndicatPos", 1, strOldSetFile );
						switch ( uiFunc2 ) {
						case 0: ri.iViewPosType = 0; break;
						case 1: ri.iViewPosType = 2; break;
						case 2: ri.iViewPosType = 1; break;
						case 3: ri.iViewPosType = 3; break;
						case 4: ri.iViewPosType = 4; break;
						case 5: ri.iViewPosType = 5; break;
						}
					}
					break;
				case _OpeVer.EX2_0:
				case _OpeVer.EX2_1: {
						// EX2_0 and EX2_1 store ReadFacility and uIndicatPos directly, with no
						// remapping. Their defaults of 2 equal what the EX1_0 mapping produces
						// from its own defaults.
						ri.iReadType = (int)ComApi.GetPrivateProfileIntWrapper( "Speech", "ReadFacility", 2, strOldSetFile );

						ri.stFontInfo.strName = ComApi.GetPrivateProfileStringWrapper( "Speech", "WordFont", "ＭＳ Ｐゴシック", 256, strOldSetFile );
						ri.stFontInfo.iSize = (int)ComApi.GetPrivateProfileIntWrapper( "Speech", "WordSize", 18, strOldSetFile );
						ri.stFontInfo.bBold = false;
						ri.stFontInfo.iText = (int)ComApi.GetPrivateProfileIntWrapper( "Speech", "WordColor", 0, strOldSetFile );
						ri.stFontInfo.iBack = (int)ComApi.GetPrivateProfileIntWrapper( "Speech", "BackColor", 16777088, strOldSetFile );
						ri.iViewPosType = (int)ComApi.GetPrivateProfileIntWrapper( "Speech", "uIndicatPos", 2, strOldSetFile );
					}
					break;
				}

			}
			catch ( Exception e ) {
				// The caught exception is logged before ri is reinitialised.
				ComApi.OutputEventLog( e );
				ComApi.InitReadInfo( ref ri, string.Empty );
			}
		}

		/// <summary>
		/// 指定するOPE設定のバージョンに合わせた設定情報にコンバートする(ポインタ)
		/// </summary>
		/// <param name="sfv">OPE設定情報のバージョン</param>
		/// <param name="strOldSetDir">OPE設定情報のフォルダパス</param>
		/// <param name="strOldSetFile">OPE設定情報のファイルパス</param>
		/// <param name="pi">ポインタ関連設定情報</param>
		private void TransPointerInfo( _OpeVer sfv, string strOldSetDir, string strOldSetFile, ref PointerInfo pi )
		{
			// All three branches read the same ScreenScan keys with the same defaults. The only
			// difference is bFollowKbdScan: it is forced to true for VER2_0 and EX1_0, and read
			// from KbdScanOn only for EX2_0 and EX2_1.
			try {
				switch ( sfv ) {
				case _OpeVer.VER2_0: {
						// The speed and time values are cast from uint to int. For example, the
						// defaults give iSpeedLo 10, iSpeedHigh 70, iSpeedChangeTime 3000 and
						// iAutoStopTime 60000.
						pi.iSpeedLo = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "Speed1", 10, strOldSetFile );
						pi.iSpeedHigh = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "Speed2", 70, strOldSetFile );
						pi.iSpeedChangeTime = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "ChangeTime", 3000, strOldSetFile );
						pi.iAutoStopTime = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "AutoStopTime", 60000, strOldSetFile );
						// Older versions have no KbdScanOn key, so following keyboard scan is
						// always switched on for them.
						pi.bFollowKbdScan = true;

						pi.iDirectionChangeTime = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "SwitchTime", 1000, strOldSetFile );
						pi.iDirectionChangeNum = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "SwitchCnt", 2, strOldSetFile );
						// CsrHighlight is read as a boolean whose default argument is 1.
						pi.bHighlight = ComApi.GetPrivateProfileBoolWrapper( "ScreenScan", "CsrHighlight", 1, strOldSetFile );
						pi.iHighlightColor = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "CsrHighlightColor", 65280, strOldSetFile );

						pi.iScrEdgeType = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "ScreenEdge", 1, strOldSetFile );
					}
					break;
				case _OpeVer.EX1_0: {
						pi.iSpeedLo = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "Speed1", 10, strOldSetFile );
						pi.iSpeedHigh = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "Speed2", 70, strOldSetFile );
						pi.iSpeedChangeTime = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "ChangeTime", 3000, strOldSetFile );
						pi.iAutoStopTime = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "AutoStopTime", 60000, strOldSetFile );
						pi.bFollowKbdScan = true;

						pi.iDirectionChangeTime = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "SwitchTime", 1000, strOldSetFile );
						pi.iDirectionChangeNum = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "SwitchCnt", 2, strOldSetFile );
						pi.bHighlight = ComApi.GetPrivateProfileBoolWrapper( "ScreenScan", "CsrHighlight", 1, strOldSetFile );
						pi.iHighlightColor = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "CsrHighlightColor", 65280, strOldSetFile );

						pi.iScrEdgeType = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "ScreenEdge", 1, strOldSetFile );
					}
					break;
				case _OpeVer.EX2_0:
				case _OpeVer.EX2_1: {
						pi.iSpeedLo = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "Speed1", 10, strOldSetFile );
						pi.iSpeedHigh = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "Speed2", 70, strOldSetFile );
						pi.iSpeedChangeTime = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "ChangeTime", 3000, strOldSetFile );
						pi.iAutoStopTime = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "AutoStopTime", 60000, strOldSetFile );
						// Only the EX2 formats carry KbdScanOn. Its default of 1 keeps the older
						// forced-on behaviour when the key is absent.
						pi.bFollowKbdScan = ComApi.GetPrivateProfileBoolWrapper( "ScreenScan", "KbdScanOn", 1, strOldSetFile );

						pi.iDirectionChangeTime = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "SwitchTime", 1000, strOldSetFile );
						pi.iDirectionChangeNum = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "SwitchCnt", 2, strOldSetFile );
						pi.bHighlight = ComApi.GetPrivateProfileBoolWrapper( "ScreenScan", "CsrHighlight", 1, strOldSetFile );
						pi.iHighlightColor = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "CsrHighlightColor", 65280, strOldSetFile );

						pi.iScrEdgeType = (int)ComApi.GetPrivateProfileIntWrapper( "ScreenScan", "ScreenEdge", 1, strOldSetFile );
					}
					break;
				}


			}
			catch ( Exception e ) {
				// On failure the exception is logged and pi is passed to ComApi.InitPointerInfo
				// with an empty string.
				ComApi.OutputEventLog( e );
				ComApi.InitPointerInfo( ref pi, string.Empty );
			}

		}

		#region キーボード機能 登録系メソッド

		/// <summary>
		/// 指定するOPE設定のバージョンに合わせた設定情報にコンバートする(キーボード機能 登録系メソッド 自動スキャン終了)
		/// </summary>
		/// <param name="sfv">OPE設定情報のバージョン</param>
		/// <param name="bAuto">自動スキャンがOFF → ON or ON → OFF</param>
		/// <param name="sfi">登録情報</param>
		/// <param name="strEventId">OPE設定情報のイベントID</param>
		private void SetKbdStopEventInfo( _OpeVer sfv, bool bAuto, ref SwFuncInfo sfi, string strEventId  )
		{
			// All four outputs are reset before the lookup. An ID with no matching case, or an
			// unknown version, therefore returns type 0, ID 0 and empty strings.
			sfi.iEventType = 0;
			sfi.iEventId = 0;
			sfi.strMixName = string.Empty;
			sfi.strMix = string.Empty;

			// int.Parse throws on empty, non-numeric or out-of-range text. Nothing here catches
			// that, so the exception reaches the caller.
			int iEventId = int.Parse( strEventId );

			switch ( sfv ) {
			// In VER2_0, IDs 0, 1, 2, 13, 14 and 16 all become the same toggle. With bAuto true it
			// is type 14, ID 1; otherwise it is type 14, ID 2.
			case _OpeVer.VER2_0: {
					switch ( iEventId ) {
					case 0:
					case 1:
					case 2:		//一時停止
					case 13:	//↓
					case 14:	//↑
					case 16:	//Win キー
						if ( bAuto ) {
							//自動スキャン切替
							sfi.iEventType = 14;
							sfi.iEventId = 1;
						}
						else {
							//一時停止と再開
							sfi.iEventType = 14;
							sfi.iEventId = 2;
						}
						break;
					// IDs 3 to 11 map to type 14. Most keep their number up to 4, after which they
					// jump: for example, 5→12, 6→13 and 11→18.
					case 3:
						//音声と読み上げオフ
						sfi.iEventType = 14;
						sfi.iEventId = 3;
							break;
					case 4:
						//音声読み上げのみ
						sfi.iEventType = 14;
						sfi.iEventId = 4;
							break;
					case 5:
						//音声・読み上げ・ポインタ・モード優先
						sfi.iEventType = 14;
						sfi.iEventId = 12;
							break;
					case 6:
						//音声・読み上げ・ポインタ・オブジェクト優先
						sfi.iEventType = 14;
						sfi.iEventId = 13;
							break;
					case 7:
						//メモ読み上げ
						sfi.iEventType = 14;
						sfi.iEventId = 14;
							break;
					case 8:
						//メモ読み上げ読返し
						sfi.iEventType = 14;
						sfi.iEventId = 15;
							break;
					case 9:
						//Windows名読み上げ
						sfi.iEventType = 14;
						sfi.iEventId = 16;
							break;
					case 10:
						//読み上げ再開
						sfi.iEventType = 14;
						sfi.iEventId = 17;
							break;
					case 11:
						//読み上げ一時停止
						sfi.iEventType = 14;
						sfi.iEventId = 18;
							break;
					// IDs 12 and 15 are not consecutive in this table and map to 19 and 22.
					case 12://指示ウィンドウ読返し
						sfi.iEventType = 14;
						sfi.iEventId = 19;
							break;
					case 15://指示ウィンドウ確認
						sfi.iEventType = 14;
						sfi.iEventId = 22;
							break;
					// IDs 17 to 20 map to type 5 rather than 14, each with its own target ID:
					// 17→44, 18→30, 19→1 and 20→7.
					case 17:
						//スキャンシート印刷
						sfi.iEventType = 5;
						sfi.iEventId = 44;
							break;
					case 18:
						//メモ登録
						sfi.iEventType = 5;
						sfi.iEventId = 30;
							break;
					case 19:
						//ヘルプ
						sfi.iEventType = 5;
						sfi.iEventId = 1;
							break;
					case 20:
						//スクリーンスケール
						sfi.iEventType = 5;
						sfi.iEventId = 7;
							break;
					}
				}
				break;
			// EX1_0 uses IDs in the 150–167 range. Its targets match VER2_0's, but no EX1_0 case
			// yields type 5, ID 1, the target VER2_0 gives ID 19.
			case _OpeVer.EX1_0: {
					switch ( iEventId ) {
					// IDs 151, 152, 163 and 164 share the bAuto-dependent toggle, mirroring the
					// VER2_0 group.
					case 151:	//一時停止
					case 152:
					case 163:	//Win キー
					case 164:	//Win キー
						if ( bAuto ) {
							//自動スキャン切替
							sfi.iEventType = 14;
							sfi.iEventId = 1;
						}
						else {
							//一時停止と再開
							sfi.iEventType = 14;
							sfi.iEventId = 2;
						}
						break;
					case 153:
						//音声と読み上げオフ
						sfi.iEventType = 14;
						sfi.iEventId = 3;
							break;
					case 154:
						//音声読み上げのみ
						sfi.iEventType = 14;
						sfi.iEventId = 4;
							break;
					case 155:
						//音声・読み上げ・ポインタ・モード優先
						sfi.iEventType = 14;
						sfi.iEventId = 12;
							break;
					case 156:
						//音声・読み上げ・ポインタ・オブジェクト優先
						sfi.iEventType = 14;
						sfi.iEventId = 13;
							break;
					case 157:
						//メモ読み上げ
						sfi.iEventType = 14;
						sfi.iEventId = 14;
							break;
					case 158:
						//メモ読み上げ読返し
						sfi.iEventType = 14;
						sfi.iEventId = 15;
							break;
					case 159:
						//Windows名読み上げ
						sfi.iEventType = 14;
						sfi.iEventId = 16;
							break;
					case 160:
						//読み上げ再開
						sfi.iEventType = 14;
						sfi.iEventId = 17;
							break;
					case 161:
						//読み上げ一時停止
						sfi.iEventType = 14;
						sfi.iEventId = 18;
							break;
					case 162:
						//指示ウィンドウ読返し
						sfi.iEventType = 14;
						sfi.iEventId = 19;
							break;
					// ID 150 sits at the start of the range but maps to the same target as
					// VER2_0's ID 15: type 14, ID 22.
					case 150:
						//指示ウィンドウ確認
						sfi.iEventType = 14;
						sfi.iEventId = 22;
							break;
					case 165:
						//スキャンシート印刷
						sfi.iEventType = 5;
						sfi.iEventId = 44;
							break;
					case 166:
						//メモ登録
						sfi.iEventType = 5;
						sfi.iEventId = 30;
							break;
					case 167:
						//スクリーンスケール
						sfi.iEventType = 5;
						sfi.iEventId = 7;
							break;
					}
				}
				break;
			case _OpeVer.EX2_0:
			case _OpeVer.EX2_1: {
					// In EX2_0 and EX2_1, only IDs 1 and 2 take the bAuto toggle. IDs 20 and 21
					// have no case and stay cleared.
					switch ( iEventId ) {
					case 1:	//一時停止
					case 2:
						if ( bAuto ) {
							//自動スキャン切替
							sfi.iEventType = 14;
							sfi.iEventId = 1;
						}
						else {
							//一時停止と再開
							sfi.iEventType = 14;
							sfi.iEventId = 2;
						}
						break;
					case 3:
						//音声と読み上げオフ
						sfi.iEventType = 14;
						sfi.iEventId = 3;
						break;
					case 4:
						//音声読み上げのみ
						sfi.iEventType = 14;
						sfi.iEventId = 4;
						break;
					case 5:
						//音声・読み上げ・ポインタ・モード優先
						sfi.iEventType = 14;
						sfi.iEventId = 12;
						break;
					case 6:
						//音声・読み上げ・ポインタ・オブジェクト優先
						sfi.iEventType = 14;
						sfi.iEventId = 13;
						break;
					case 7:
						//メモ読み上げ
						sfi.iEventType = 14;
						sfi.iEventId = 14;
						break;
					case 8:
						//メモ読み上げ読返し
						sfi.iEventType = 14;
						sfi.iEventId = 15;
						break;
					case 9:
						//Windows名読み上げ
						sfi.iEventType = 14;
						sfi.iEventId = 16;
						break;
					case 10:
						//読み上げ再開
						sfi.iEventType = 14;
						sfi.iEventId = 17;
						break;
					case 11:
						//読み上げ一時停止
						sfi.iEventType = 14;
						sfi.iEventId = 18;
						break;
					// IDs 12 to 15 map consecutively to type 14, IDs 19 to 22. For example, an old
					// 14 becomes type 14, ID 21.
					case 12:
						//ﾌｫｰｶｽ読み上げ
						sfi.iEventType = 14;
						sfi.iEventId = 19;
						break;
					case 13:
						//ﾌｫｰｶｽ読み上げ停止
						sfi.iEventType = 14;
						sfi.iEventId = 20;
						break;
					case 14:
						//指示ウィンドウ確認
						sfi.iEventType = 14;
						sfi.iEventId = 21;
						break;
					case 15:
						//ﾏｳｽﾎｲｰﾙｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 22;
						break;
					case 16:
						//スキャンシート印刷
						sfi.iEventType = 5;
						sfi.iEventId = 44;
						break;
					case 17:
						//メモ登録
						sfi.iEventType = 5;
						sfi.iEventId = 30;
						break;
					case 18:
						//ヘルプ
						sfi.iEventType = 5;
						sfi.iEventId = 1;
						break;
					case 19:
						//スクリーンスケール
						sfi.iEventType = 5;
						sfi.iEventId = 7;
						break;
					// IDs 22, 23, 24 and 26 become type 1, ID 0. Their strMix is built by
					// formatting the key name into ComStrs.strsMixEventMngType[6]. In this method
					// strMixName stays empty for these key entries.
					case 22:	//キー Enter
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = string.Empty;
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[6], "Enter" );
						break;
					case 23:	//キー Esc
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = string.Empty;
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[6], "Esc" );
						break;
					case 24:	//キー SPACE
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = string.Empty;
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[6], "SPACE" );
						break;
					// ID 25 uses format entry 5 with the arguments 0x36, 0 and 0. It is the only
					// mixed entry in this method that sets a display name.
					case 25:	//マウス左クリック
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = "左ｸﾘｯｸ";
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[5], 0x36, 0, 0 );
						break;
					case 26:	//キー Tab
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = string.Empty;
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[6], "Tab" );
						break;
					}
				}
				break;
			}
		}

		/// <summary>
		/// 指定するOPE設定のバージョンに合わせた設定情報にコンバートする(キーボード機能 登録系メソッド マウス制御)
		/// </summary>
		/// <param name="sfv">OPE設定情報のバージョン</param>
		/// <param name="bAuto">自動スキャンがOFF → ON or ON → OFF</param>
		/// <param name="sfi">登録情報</param>
		/// <param name="strEventId">OPE設定情報のイベントID</param>
		private void SetKbdMoveEventInfo( _OpeVer sfv, bool bAuto, ref SwFuncInfo sfi, string strEventId )
		{
			// Fields are cleared exactly as in SetKbdStopEventInfo. The cases below that set
			// nothing for some bAuto values therefore return type 0, ID 0 for those values.
			sfi.iEventType = 0;
			sfi.iEventId = 0;
			sfi.strMixName = string.Empty;
			sfi.strMix = string.Empty;

			// A non-numeric strEventId throws here, before any mapping, and the exception is not
			// caught in this method.
			int iEventId = int.Parse( strEventId );

			switch ( sfv ) {
			// VER2_0 uses IDs 21 to 31. IDs 25 and 26, and IDs 28 and 29, are pairs that each
			// share one target.
			case _OpeVer.VER2_0: {
					switch ( iEventId ) {
					case 21:		//左ｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 25;
						break;
					case 22:		//右ｸﾘｯｸ
						sfi.iEventId = 5;
						sfi.iEventType = 14;
						break;
					case 23:		//左ﾀﾞﾌﾞﾙｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 4;
						break;
					case 24:		//右ﾀﾞﾌﾞﾙｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 6;
						break;
					case 25:		//ｼﾌﾄ+左ｸﾘｯｸ
					case 26:
						sfi.iEventType = 14;
						sfi.iEventId = 7;
						break;
					case 27:		//ｼﾌﾄ+右ｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 8;
						break;
					case 28:		//ｼﾌﾄ+左ﾀﾞﾌﾞﾙｸﾘｯｸ
					case 29:
						sfi.iEventType = 14;
						sfi.iEventId = 9;
						break;
					case 30:		//マウスボタン左ロック
						// ID 30 is converted only when bAuto is true. With bAuto false it stays
						// unassigned.
						if ( bAuto ) {
							sfi.iEventType = 14;
							sfi.iEventId = 10;
						}
						break;
					// ID 31 is the only VER2_0 pointer entry with type 5. It gives type 5, ID 7,
					// the same target as the screen-scale entries in SetKbdStopEventInfo.
					case 31:		//ｽｸﾘｰﾝｽｹｰﾙ
						sfi.iEventType = 5;
						sfi.iEventId = 7;
						break;
					}
				}
				break;
			// EX1_0 uses IDs 180 to 189 with the same targets in the same order as VER2_0. The one
			// difference is that 184 alone yields ID 7, where VER2_0 had two IDs for it.
			case _OpeVer.EX1_0: {
					switch ( iEventId ) {
					case 180:		//左ｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 25;
						break;
					case 181:		//右ｸﾘｯｸ
						sfi.iEventId = 5;
						sfi.iEventType = 14;
						break;
					case 182:		//左ﾀﾞﾌﾞﾙｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 4;
						break;
					case 183:		//右ﾀﾞﾌﾞﾙｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 6;
						break;
					case 184:		//ｼﾌﾄ+左ｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 7;
						break;
					case 185:		//ｼﾌﾄ+右ｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 8;
						break;
					case 186:		//ｼﾌﾄ+左ﾀﾞﾌﾞﾙｸﾘｯｸ
					case 187:
						sfi.iEventType = 14;
						sfi.iEventId = 9;
						break;
					case 188:		//マウスボタン左ロック
						// As in VER2_0, ID 188 is set only when bAuto is true.
						if ( bAuto ) {
							sfi.iEventType = 14;
							sfi.iEventId = 10;
						}
						break;
					case 189:		//ｽｸﾘｰﾝｽｹｰﾙ
						sfi.iEventType = 5;
						sfi.iEventId = 7;
						break;
					}
				}
				break;
			case _OpeVer.EX2_0:
			// EX2_0 and EX2_1 use their own numbering. For example, old 1 gives type 14, ID 5 and
			// old 2 gives ID 4, while old 12 gives ID 25.
			case _OpeVer.EX2_1: {
					switch ( iEventId ) {
					case 1:		//左ｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 5;
						break;
					case 2:		//右ｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 4;
						break;
					case 3:		//左ﾀﾞﾌﾞﾙｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 6;
						break;
					case 4:		//右ﾀﾞﾌﾞﾙｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 7;
						break;
					case 5:		//ｼﾌﾄ+左ｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 8;
						break;
					case 6:		//ｼﾌﾄ+右ｸﾘｯｸ
						sfi.iEventType = 14;
						sfi.iEventId = 9;
						break;
					case 7:		//ｼﾌﾄ+左ﾀﾞﾌﾞﾙｸﾘｯｸ
						// IDs 7 and 8 produce type 14, IDs 10 and 11 only when bAuto is true. When
						// it is false they stay cleared.
						if ( bAuto ) {
							sfi.iEventType = 14;
							sfi.iEventId = 10;
						}
						break;
					case 8:		//ｼﾌﾄ+右ﾀﾞﾌﾞﾙｸﾘｯｸ
						if ( bAuto ) {
							sfi.iEventType = 14;
							sfi.iEventId = 11;
						}
						break;
					case 9:		//マウスホイールアップ
						// IDs 9 and 10 are the reverse case: they are set only when bAuto is
						// false, mapping to IDs 23 and 24.
						if ( !bAuto ) {
							sfi.iEventType = 14;
							sfi.iEventId = 23;
						}
						break;
					case 10:		//マウスホイールダウン
						if ( !bAuto ) {
							sfi.iEventType = 14;
							sfi.iEventId = 24;
						}
						break;
					case 11:		//スクリーンスケール
						sfi.iEventType = 5;
						sfi.iEventId = 7;
						break;
					case 12:		//左ｸﾘｯｸ 
						sfi.iEventType = 14;
						sfi.iEventId = 25;
						break;
					// IDs 17 to 19 and 21 become type 1 mixed entries. Unlike the stop-event
					// table, strMixName here is the key name itself, and strMix is built from
					// format entry 6.
					case 17:	//Enter
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = "Enter";
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[6], "Enter" );
						break;
					case 18:	//Esc
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = "Esc";
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[6], "Esc" );
						break;
					case 19:	//SPACE
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = "SPACE";
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[6], "SPACE" );
						break;
					// ID 20 produces the same click string as stop-event ID 25, from format entry
					// 5 with 0x36, 0 and 0, under the name 左ｸﾘｯｸ.
					case 20:	//マウス左クリック
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = "左ｸﾘｯｸ";
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[5], 0x36, 0, 0 );
						break;
					case 21:	//Tab
						sfi.iEventType = 1;
						sfi.iEventId = 0;
						sfi.strMixName = "Tab";
						sfi.strMix = string.Format( ComStrs.strsMixEventMngType[6], "Tab" );
						break;
					}
				}
				break;
			}
		}

		#endregion
	}
}
