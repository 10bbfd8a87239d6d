/*
 * Carries setting values from an older release over into the current setting structures while the
 * progress form runs. Three converters each branch on the old version. They fill a sound-effect,
 * read-aloud or pointer structure through the ComApi profile-reading wrappers. On any exception
 * they log it and pass the structure to the matching ComApi Init method. Two event mappers turn an
 * old numeric event definition into an event type, an event id and optional mix strings. Both
 * mappers zero the target first, so an unmatched number leaves empty fields. The caller owns each
 * structure, passed by ref, and must supply a version this code recognises; any other version
 * leaves the structure untouched.
 */
using System;
using System.Windows.Forms;
using OpeLib;
using OpeCtrlLib;

namespace OpeTrans
{
	/// <summary>
	/// プログレスバー + メッセージ表示フォーム
	/// </summary>
	public partial class FormProgress : System.Windows.Forms.Form
	{
		#region ﾕｰﾃｨﾘﾃｨﾒｿｯﾄﾞ

		#region TransSoundEffectInfo

		/// <summary>
		/// 効果音設定の変換
		/// </summary>
		/// <param name="sfv">旧バージョン</param>
		/// <param name="strOldSetDir">旧設定保存ﾌｫﾙﾀﾞ名(変数)</param>
		/// <param name="strOldSetFile">旧設定保存ﾌｧｲﾙ名(ﾌﾙﾊﾟｽ)(変数)</param>
		/// <param name="sei">効果音の設定データ(変更)</param>
		private void TransSoundEffectInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref SoundEffectInfo sei)
		{
			// The whole conversion sits in one try, so a failure on any key abandons the fields
			// not yet read and hands sei to InitSoundEffectInfo instead.
			try
			{
				// Scratch value reused for each raw setting before it is stored into a scan-type
				// field.
				int iTmp;

				// Only VER2_0, EX1_0, EX2_0 and EX2_1 are handled; any other version leaves sei
				// exactly as the caller passed it.
				switch (sfv)
				{
					case _OpeVer.VER2_0:
						{
							// VER2_0 keeps one combined scan setting, defaulting to
							// _PlsScan.GROUP, and the four separate scan-type fields below are all
							// derived from it.
							iTmp = (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "ScanVoice", (int)_PlsScan.GROUP,
								strOldSetFile);
							sei.bKbd = ComApi.GetPrivateProfileBoolWrapper("UseFunction", "EffectSound", 0,
								strOldSetFile);

							// BOTH or GROUP gives 1, anything else 3; for example GROUP gives a
							// group type of 1, while ITEM gives 3.
							if (iTmp == (int)_PlsScan.BOTH || iTmp == (int)_PlsScan.GROUP)
							{
								sei.iMoveGrpScanType = 1;
							}
							else
							{
								sei.iMoveGrpScanType = 3;
							}

							// Key scanning mirrors the group rule: BOTH or ITEM gives 1, anything
							// else 3. With GROUP read above, the move key type becomes 3.
							if (iTmp == (int)_PlsScan.BOTH || iTmp == (int)_PlsScan.ITEM)
							{
								sei.iMoveKeyScanType = 1;
							}
							else
							{
								sei.iMoveKeyScanType = 3;
							}

							// This read-after-move value comes from the VoiceSound section of the
							// old file, with 1 as its default.
							sei.iMoveReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "MoveRead",
								1, strOldSetFile);
							// This read passes an empty file argument, unlike the strOldSetFile
							// reads around it, so ComApi decides which profile it uses.
							sei.iMoveVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "VolumeMove",
								ComConst.FX_MAX_SOUND_VOLUME, "");
							// The select scan types repeat the same derivation as the move scan
							// types, so move and select always come out equal for VER2_0.
							if (iTmp == (int)_PlsScan.BOTH || iTmp == (int)_PlsScan.GROUP)
							{
								sei.iSelectGrpScanType = 1;
							}
							else
							{
								sei.iSelectGrpScanType = 3;
							}

							if (iTmp == (int)_PlsScan.BOTH || iTmp == (int)_PlsScan.ITEM)
							{
								sei.iSelectKeyScanType = 1;
							}
							else
							{
								sei.iSelectKeyScanType = 3;
							}

							// The remaining VER2_0 select and switch-output reads also pass an
							// empty file argument; only the switch volume and earlier keys read
							// strOldSetFile.
							sei.iSelectReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound",
								"MoveAfterReadSelect", 1, "");
							sei.iSelectVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "VolumeSelect",
								ComConst.FX_MAX_SOUND_VOLUME, "");
							sei.bSw = ComApi.GetPrivateProfileBoolWrapper("EffectSound", "SwitchOutputSound", 1, "");
							// Here VER2_0 reads the switch volume under the key SwitchSound, while
							// the EX2 branches use VolumeSwitch.
							sei.iSwVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "SwitchSound",
								ComConst.FX_MAX_SOUND_VOLUME, strOldSetFile);
						}
						break;
					// EX1_0 stores group and key scan types separately for move and select, so
					// each field is read directly rather than derived.
					case _OpeVer.EX1_0:
						{
							sei.bKbd = ComApi.GetPrivateProfileBoolWrapper("UseFunction", "EffectSound", 0,
								strOldSetFile);

							// Group scanning defaults to EFFECT_SCAN_1, and key scanning defaults
							// to EFFECT_SCAN_NONE.
							iTmp = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "GroupScanMove",
								(int)_EffectScanSel.EFFECT_SCAN_1, strOldSetFile);
							// A stored EFFECT_SCAN_GROUP is folded into EFFECT_SCAN_1 before it is
							// kept. Any other value, including NONE, passes through unchanged.
							if (iTmp == (int)_EffectScanSel.EFFECT_SCAN_GROUP)
							{
								iTmp = (int)_EffectScanSel.EFFECT_SCAN_1;
							}
							sei.iMoveGrpScanType = iTmp;

							iTmp = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "KeyScanMove",
								(int)_EffectScanSel.EFFECT_SCAN_NONE, strOldSetFile);
							if (iTmp == (int)_EffectScanSel.EFFECT_SCAN_GROUP)
							{
								iTmp = (int)_EffectScanSel.EFFECT_SCAN_1;
							}
							sei.iMoveKeyScanType = iTmp;

							// The move read-after-move value still comes from the VoiceSound
							// MoveRead key, unlike EX2, which uses EffectSound MoveAfterReadMove.
							sei.iMoveReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "MoveRead",
								1, strOldSetFile);
							sei.iMoveVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "VolumeMove",
								(int)ComConst.FX_MAX_SOUND_VOLUME, strOldSetFile);

							iTmp = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "GroupScanSelect",
								(int)_EffectScanSel.EFFECT_SCAN_1, strOldSetFile);
							if (iTmp == (int)_EffectScanSel.EFFECT_SCAN_GROUP)
							{
								iTmp = (int)_EffectScanSel.EFFECT_SCAN_1;
							}
							sei.iSelectGrpScanType = iTmp;

							iTmp = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "KeyScanSelect",
								(int)_EffectScanSel.EFFECT_SCAN_NONE, strOldSetFile);
							if (iTmp == (int)_EffectScanSel.EFFECT_SCAN_GROUP)
							{
								iTmp = (int)_EffectScanSel.EFFECT_SCAN_1;
							}
							sei.iSelectKeyScanType = iTmp;

							// The select read-after-move value defaults to
							// SELECT_MOVEAFTER_READ_NAME from _SelectMoveAfterReadType.
							sei.iSelectReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound",
								"MoveAfterReadSelect", (int)_SelectMoveAfterReadType.SELECT_MOVEAFTER_READ_NAME, strOldSetFile);
							sei.iSelectVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "VolumeSelect",
								(int)ComConst.FX_MAX_SOUND_VOLUME, strOldSetFile);
							sei.bSw = ComApi.GetPrivateProfileBoolWrapper("EffectSound", "SwitchOutputSound", 1, strOldSetFile);
							sei.iSwVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "SwitchSound",
								(int)ComConst.FX_MAX_SOUND_VOLUME, strOldSetFile);
						}
						break;
					// EX2_0 and EX2_1 share this branch; they differ only in the file argument of
					// a few reads, tested against sfv inside.
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
						{
							sei.bKbd = ComApi.GetPrivateProfileBoolWrapper("UseFunction", "EffectSound", 0,
								strOldSetFile);

							// The same EFFECT_SCAN_GROUP to EFFECT_SCAN_1 folding as in EX1_0 is
							// applied to all four scan-type values in this branch.
							iTmp = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "GroupScanMove",
								(int)_EffectScanSel.EFFECT_SCAN_1, strOldSetFile);
							if (iTmp == (int)_EffectScanSel.EFFECT_SCAN_GROUP)
							{
								iTmp = (int)_EffectScanSel.EFFECT_SCAN_1;
							}
							sei.iMoveGrpScanType = iTmp;

							iTmp = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "KeyScanMove",
								(int)_EffectScanSel.EFFECT_SCAN_NONE, strOldSetFile);
							if (iTmp == (int)_EffectScanSel.EFFECT_SCAN_GROUP)
							{
								iTmp = (int)_EffectScanSel.EFFECT_SCAN_1;
							}
							sei.iMoveKeyScanType = iTmp;

							// For EX2_0 the move read-after-move and move volume are read with an
							// empty file argument; EX2_1 reads them from strOldSetFile.
							if (sfv == _OpeVer.EX2_0)
							{
								sei.iMoveReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound",
									"MoveAfterReadMove", (int)_MoveAfterReadType.MOVEAFTER_READ_NAME, "");
								sei.iMoveVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "VolumeMove",
									(int)ComConst.FX_MAX_SOUND_VOLUME, "");
							}
							else
							{
								sei.iMoveReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound",
									"MoveAfterReadMove", (int)_MoveAfterReadType.MOVEAFTER_READ_NAME, strOldSetFile);
								sei.iMoveVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "VolumeMove",
									(int)ComConst.FX_MAX_SOUND_VOLUME, strOldSetFile);
							}

							iTmp = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "GroupScanSelect",
								(int)_EffectScanSel.EFFECT_SCAN_1, strOldSetFile);
							if (iTmp == (int)_EffectScanSel.EFFECT_SCAN_GROUP)
							{
								iTmp = (int)_EffectScanSel.EFFECT_SCAN_1;
							}
							sei.iSelectGrpScanType = iTmp;

							iTmp = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "KeyScanSelect",
								(int)_EffectScanSel.EFFECT_SCAN_NONE, strOldSetFile);
							if (iTmp == (int)_EffectScanSel.EFFECT_SCAN_GROUP)
							{
								iTmp = (int)_EffectScanSel.EFFECT_SCAN_1;
							}
							sei.iSelectKeyScanType = iTmp;

							// The select read-after-move and select volume follow the same EX2_0
							// versus EX2_1 split of file argument as the move values.
							if (sfv == _OpeVer.EX2_0)
							{
								sei.iSelectReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound",
									"MoveAfterReadSelect", (int)_SelectMoveAfterReadType.SELECT_MOVEAFTER_READ_NAME, "");
								sei.iSelectVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound",
									"VolumeSelect", (int)ComConst.FX_MAX_SOUND_VOLUME, "");
							}
							else
							{
								sei.iSelectReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound",
									"MoveAfterReadSelect", (int)_SelectMoveAfterReadType.SELECT_MOVEAFTER_READ_NAME,
									strOldSetFile);
								sei.iSelectVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound",
									"VolumeSelect", (int)ComConst.FX_MAX_SOUND_VOLUME, strOldSetFile);
							}

							sei.bSw = ComApi.GetPrivateProfileBoolWrapper("EffectSound", "SwitchOutputSound", 1,
								strOldSetFile);

							// The switch volume splits the same way: an empty file argument for
							// EX2_0, strOldSetFile for EX2_1.
							if (sfv == _OpeVer.EX2_0)
							{
								sei.iSwVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "VolumeSwitch",
									(int)ComConst.FX_MAX_SOUND_VOLUME, "");
							}
							else
							{
								sei.iSwVolume = (int)ComApi.GetPrivateProfileIntWrapper("EffectSound", "VolumeSwitch",
									(int)ComConst.FX_MAX_SOUND_VOLUME, strOldSetFile);
							}
						}
						break;
				}
			}
			catch(Exception ex)
			{
				// The exception is only logged and not rethrown, so the caller carries on with
				// whatever the Init call leaves in sei.
				ComApi.OutputEventLog(ex);
				// sei is passed to InitSoundEffectInfo with an empty string, so earlier fields
				// written before the failure are handed over together with it.
				ComApi.InitSoundEffectInfo(ref sei, string.Empty);
			}
		}

		#endregion

		#region TransReadInfo

		/// <summary>
		/// 読み上げ設定の変換
		/// </summary>
		/// <param name="sfv">旧バージョン</param>
		/// <param name="strOldSetDir">旧設定保存ﾌｫﾙﾀﾞ名(変数)</param>
		/// <param name="strOldSetFile">旧設定保存ﾌｧｲﾙ名(ﾌﾙﾊﾟｽ)(変数)</param>
		/// <param name="ri">読み上げの設定データ(変更)</param>
		private void TransReadInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref ReadInfo ri)
		{
			// This has the same structure as the sound converter: a switch on the version inside
			// one try, with ri given to InitReadInfo on failure.
			try
			{
				// An unrecognised version writes nothing into ri.
				switch (sfv)
				{
					case _OpeVer.VER2_0:
						{
							// Every VER2_0 read here passes an empty file argument rather than
							// strOldSetFile, while EX1_0 and EX2 pass strOldSetFile with the same
							// keys and defaults.
							ri.iReadType = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "ReadFacility",
								(int)_TtsType.SOFTALK, "");
							// The font name is read as a string bounded by ComConst.MAX_PATH, with
							// the literal face name as its default.
							ri.stFontInfo.strName = ComApi.GetPrivateProfileStringWrapper("Speech", "WordFont",
								"ＭＳ Ｐゴシック", ComConst.MAX_PATH, "");
							// The font size defaults to 18, bold defaults to 0, and the two colour
							// defaults are the literal integers passed below.
							ri.stFontInfo.iSize = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "WordSize", 18, "");
							ri.stFontInfo.bBold = ComApi.GetPrivateProfileBoolWrapper("Speech", "Bold", 0, "");
							ri.stFontInfo.iText = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "WordColor",
								16777215, "");
							ri.stFontInfo.iBack = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "BackColor",
								8388608, "");
							// The display position defaults to SCR_BOTTOM_HORIZON from
							// _ViewPositionType.
							ri.iViewPosType = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "uIndicatPos",
								(int)_ViewPositionType.SCR_BOTTOM_HORIZON, "");
						}
						break;
					// EX1_0 and the EX2 versions read identical sections, keys and defaults; only
					// the cast of MAX_PATH to uint differs from the VER2_0 call.
					case _OpeVer.EX1_0:
						{
							ri.iReadType = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "ReadFacility",
								(int)_TtsType.SOFTALK, strOldSetFile);
							ri.stFontInfo.strName = ComApi.GetPrivateProfileStringWrapper("Speech", "WordFont",
								"ＭＳ Ｐゴシック", (uint)ComConst.MAX_PATH, strOldSetFile);
							ri.stFontInfo.iSize = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "WordSize", 18, strOldSetFile);
							ri.stFontInfo.bBold = ComApi.GetPrivateProfileBoolWrapper("Speech", "Bold", 0, strOldSetFile);
							ri.stFontInfo.iText = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "WordColor",
								16777215, strOldSetFile);
							ri.stFontInfo.iBack = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "BackColor",
								8388608, strOldSetFile);
							ri.iViewPosType = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "uIndicatPos",
								(int)_ViewPositionType.SCR_BOTTOM_HORIZON, strOldSetFile);
						}
						break;
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
						{
							ri.iReadType = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "ReadFacility",
								(int)_TtsType.SOFTALK, strOldSetFile);
							ri.stFontInfo.strName = ComApi.GetPrivateProfileStringWrapper("Speech", "WordFont",
								"ＭＳ Ｐゴシック", (uint)ComConst.MAX_PATH, strOldSetFile);
							ri.stFontInfo.iSize = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "WordSize", 18, strOldSetFile);
							ri.stFontInfo.bBold = ComApi.GetPrivateProfileBoolWrapper("Speech", "Bold", 0, strOldSetFile);
							ri.stFontInfo.iText = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "WordColor",
								16777215, strOldSetFile);
							ri.stFontInfo.iBack = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "BackColor",
								8388608, strOldSetFile);
							ri.iViewPosType = (int)ComApi.GetPrivateProfileIntWrapper("Speech", "uIndicatPos",
								(int)_ViewPositionType.SCR_BOTTOM_HORIZON, strOldSetFile);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
				// On failure ri goes to InitReadInfo, so a half-read font description is not left
				// to stand alone as the result.
				ComApi.InitReadInfo(ref ri, string.Empty);
			}
		}

		#endregion

		#region TransPointerInfo

		/// <summary>
		/// ﾎﾟｲﾝﾀ設定の変換
		/// </summary>
		/// <param name="sfv">旧バージョン</param>
		/// <param name="strOldSetDir">旧設定保存ﾌｫﾙﾀﾞ名(変数)</param>
		/// <param name="strOldSetFile">旧設定保存ﾌｧｲﾙ名(ﾌﾙﾊﾟｽ)(変数)</param>
		/// <param name="pi">ﾎﾟｲﾝﾀ設定</param>
		private void TransPointerInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref PointerInfo pi)
		{
			// One try covers all pointer reads, with pi given to InitPointerInfo on any exception.
			try
			{
				// All three version groups read the same ScreenScan keys with the same defaults.
				switch (sfv)
				{
					case _OpeVer.VER2_0:
						{
							// The defaults are 10 and 70 for the two speeds, 3000 for the change
							// time, 60000 for the auto stop time, 1000 and 2 for direction change,
							// and 255 for highlight colour.
							pi.iSpeedLo = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "Speed1", 10, strOldSetFile);
							pi.iSpeedHigh = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "Speed2", 70, strOldSetFile);
							pi.iSpeedChangeTime = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "ChangeTime", 3000,
								strOldSetFile);
							pi.iAutoStopTime = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "AutoStopTime", 60000,
								strOldSetFile);
							// In VER2_0 and EX1_0 the KbdScanOn flag is the only pointer read with
							// an empty file argument; EX2 reads it from strOldSetFile.
							pi.bFollowKbdScan = ComApi.GetPrivateProfileBoolWrapper("ScreenScan", "KbdScanOn", 1, "");
							pi.iDirectionChangeTime = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "SwitchTime", 1000,
								strOldSetFile);
							pi.iDirectionChangeNum = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "SwitchCnt", 2,
								strOldSetFile);
							pi.bHighlight = ComApi.GetPrivateProfileBoolWrapper("ScreenScan", "CsrHighlight", 1, strOldSetFile);
							pi.iHighlightColor = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "CsrHighlightColor", 255,
								strOldSetFile);
							// The screen edge behaviour defaults to RETURN from
							// _PointerScreenEdgeType.
							pi.iScrEdgeType = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "ScreenEdge",
								(int)_PointerScreenEdgeType.RETURN, strOldSetFile);
						}
						break;
					case _OpeVer.EX1_0:
						{
							pi.iSpeedLo = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "Speed1", 10, strOldSetFile);
							pi.iSpeedHigh = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "Speed2", 70, strOldSetFile);
							pi.iSpeedChangeTime = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "ChangeTime", 3000,
								strOldSetFile);
							pi.iAutoStopTime = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "AutoStopTime", 60000,
								strOldSetFile);
							pi.bFollowKbdScan = ComApi.GetPrivateProfileBoolWrapper("ScreenScan", "KbdScanOn", 1, "");
							pi.iDirectionChangeTime = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "SwitchTime", 1000,
								strOldSetFile);
							pi.iDirectionChangeNum = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "SwitchCnt", 2,
								strOldSetFile);
							pi.bHighlight = ComApi.GetPrivateProfileBoolWrapper("ScreenScan", "CsrHighlight", 1,
								strOldSetFile);
							pi.iHighlightColor = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "CsrHighlightColor",
								255, strOldSetFile);
							pi.iScrEdgeType = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "ScreenEdge",
								(int)_PointerScreenEdgeType.RETURN, strOldSetFile);
						}
						break;
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
						{
							pi.iSpeedLo = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "Speed1", 10,
								strOldSetFile);
							pi.iSpeedHigh = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "Speed2", 70,
								strOldSetFile);
							pi.iSpeedChangeTime = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "ChangeTime", 3000,
								strOldSetFile);
							pi.iAutoStopTime = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "AutoStopTime", 60000,
								strOldSetFile);
							pi.bFollowKbdScan = ComApi.GetPrivateProfileBoolWrapper("ScreenScan", "KbdScanOn", 1,
								strOldSetFile);
							pi.iDirectionChangeTime = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "SwitchTime", 1000,
								strOldSetFile);
							pi.iDirectionChangeNum = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "SwitchCnt", 2,
								strOldSetFile);
							pi.bHighlight = ComApi.GetPrivateProfileBoolWrapper("ScreenScan", "CsrHighlight", 1,
								strOldSetFile);
							pi.iHighlightColor = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "CsrHighlightColor",
								255, strOldSetFile);
							pi.iScrEdgeType = (int)ComApi.GetPrivateProfileIntWrapper("ScreenScan", "ScreenEdge",
								(int)_PointerScreenEdgeType.RETURN, strOldSetFile);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
				// After logging, pi goes to InitPointerInfo, which also covers any fields already
				// written before the failing read.
				ComApi.InitPointerInfo(ref pi, string.Empty);
			}
		}

		#endregion

		#region SetKbdStopEventInfo

		/// <summary>
		/// ｷｰﾎﾞｰﾄﾞ移行の変換(機能停止)
		/// </summary>
		/// <param name="sfv">バージョン</param>
		/// <param name="bAuto">自動操作有無</param>
		/// <param name="sfi">ｷｰ番号(変更用)</param>
		/// <param name="strEventId">定義番号</param>
		private void SetKbdStopEventInfo(_OpeVer sfv, bool bAuto, ref SwFuncInfo sfi, string strEventId)
		{
			// All four output fields are cleared first, so an old event number with no case below
			// yields type 0, id 0 and empty mix strings.
			sfi.iEventType = 0;
			sfi.iEventId = 0;
			sfi.strMixName = string.Empty;
			sfi.strMix = string.Empty;

			// int.Parse is not guarded, so a non-numeric or out-of-range strEventId throws to the
			// caller after the fields are already cleared.
			int iOldEvent = int.Parse(strEventId);

			// The same old number means different things per version. VER2_0 uses roughly 0 to 20,
			// EX1_0 uses 150 to 167, and EX2 uses 1 to 26.
			switch (sfv)
			{
				case _OpeVer.VER2_0:
					switch (iOldEvent)
					{
						// These six old numbers all map to SCAN_KBD, and bAuto picks the id. For
						// example, old 13 with bAuto true gives id 1, and with bAuto false gives
						// id 2.
						case 0:
						case 1:
						case 2:
						case 13:
						case 14:
						case 16:
							if (bAuto)
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 1;
							}
							else
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 2;
							}
							break;
						// Old numbers 3 to 12 map to SCAN_KBD with ids 3, 4, then 12 to 19, so old
						// 5 becomes id 12 and old 12 becomes id 19.
						case 3:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 3;
							break;
						case 4:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 4;
							break;
						case 5:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 12;
							break;
						case 6:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 13;
							break;
						case 7:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 14;
							break;
						case 8:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 15;
							break;
						case 9:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 16;
							break;
						case 10:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 17;
							break;
						case 11:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 18;
							break;
						case 12:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 19;
							break;
						case 15:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 22;
							break;
						// Old 17 to 20 map to the literal event type 5, with ids 44, 30, 1 and 7
						// in that order.
						case 17:
							sfi.iEventType = 5;
							sfi.iEventId = 44;
							break;
						case 18:
							sfi.iEventType = 5;
							sfi.iEventId = 30;
							break;
						case 19:
							sfi.iEventType = 5;
							sfi.iEventId = 1;
							break;
						case 20:
							sfi.iEventType = 5;
							sfi.iEventId = 7;
							break;
					}

					break;
				// EX1_0 mirrors the VER2_0 table shifted into the 150 range: 153 to 162 give ids
				// 3, 4 and 12 to 19, and 150 gives 22.
				case _OpeVer.EX1_0:
					switch (iOldEvent)
					{
						// Only four EX1_0 numbers, 151, 152, 163 and 164, take the bAuto-dependent
						// id 1 or 2.
						case 151:
						case 152:
						case 163:
						case 164:
							if (bAuto)
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 1;
							}
							else
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 2;
							}
							break;
						case 153:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 3;
							break;
						case 154:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 4;
							break;
						case 155:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 12;
							break;
						case 156:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 13;
							break;
						case 157:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 14;
							break;
						case 158:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 15;
							break;
						case 159:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 16;
							break;
						case 160:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 17;
							break;
						case 161:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 18;
							break;
						case 162:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 19;
							break;
						case 150:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 22;
							break;
						// EX1_0 has three type-5 cases, giving ids 44, 30 and 7; no EX1_0 number
						// maps to type 5 with id 1, unlike VER2_0 old 19.
						case 165:
							sfi.iEventType = 5;
							sfi.iEventId = 44;
							break;
						case 166:
							sfi.iEventType = 5;
							sfi.iEventId = 30;
							break;
						case 167:
							sfi.iEventType = 5;
							sfi.iEventId = 7;
							break;
					}

					break;
				// EX2_0 and EX2_1 share one table. Besides the SCAN_KBD and type-5 ids, it adds
				// key and click events carried in the mix strings.
				case _OpeVer.EX2_0:
				case _OpeVer.EX2_1:
					switch (iOldEvent)
					{
						// Only old 1 and 2 depend on bAuto here, giving id 1 when bAuto is set and
						// id 2 otherwise.
						case 1:
						case 2:
							if (bAuto)
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 1;
							}
							else
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 2;
							}
							break;
						case 3:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 3;
							break;
						case 4:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 4;
							break;
						case 5:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 12;
							break;
						case 6:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 13;
							break;
						case 7:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 14;
							break;
						case 8:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 15;
							break;
						case 9:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 16;
							break;
						case 10:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 17;
							break;
						case 11:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 18;
							break;
						case 12:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 19;
							break;
						// EX2 continues the SCAN_KBD run with 13 and 14 giving ids 20 and 21,
						// which the older tables do not produce.
						case 13:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 20;
							break;
						case 14:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 21;
							break;
						case 15:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 22;
							break;
						case 16:
							sfi.iEventType = 5;
							sfi.iEventId = 44;
							break;
						case 17:
							sfi.iEventType = 5;
							sfi.iEventId = 30;
							break;
						case 18:
							sfi.iEventType = 5;
							sfi.iEventId = 1;
							break;
						case 19:
							sfi.iEventType = 5;
							sfi.iEventId = 7;
							break;
						// Old 22 to 26 become event type 1 with id 0; the action itself is a key
						// name formatted into template 6 of ComStrs.strsMixEventMngType.
						case 22:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							sfi.strMixName = string.Empty;
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[6], "Enter");
							break;
						case 23:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							sfi.strMixName = string.Empty;
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[6], "Esc");
							break;
						case 24:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							sfi.strMixName = string.Empty;
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[6], "SPACE");
							break;
						// Old 25 uses template 5 with the arguments 54, 0 and 0. It is the only
						// Stop mapping that sets a non-empty strMixName.
						case 25:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							sfi.strMixName = "左ｸﾘｯｸ";
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[5], 54, 0, 0);
							break;
						case 26:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							sfi.strMixName = string.Empty;
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[6], "Tab");
							break;
					}

					break;
			}
		}

		#endregion

		#region SetKbdMoveEventInfo

		/// <summary>
		/// ｷｰﾎﾞｰﾄﾞ移行の変換(移動)
		/// </summary>
		/// <param name="sfv">バージョン</param>
		/// <param name="bAuto">自動操作有無</param>
		/// <param name="sfi">ｷｰ番号(変更用)</param>
		/// <param name="strEventId">定義番号</param>
		private void SetKbdMoveEventInfo(_OpeVer sfv, bool bAuto, ref SwFuncInfo sfi, string strEventId)
		{
			// The fields are cleared the same way as in SetKbdStopEventInfo, so unmatched numbers,
			// and bAuto-gated cases whose condition fails, leave zeroed output.
			sfi.iEventType = 0;
			sfi.iEventId = 0;
			sfi.strMixName = string.Empty;
			sfi.strMix = string.Empty;

			// As in the Stop mapper, parsing is not guarded, and a bad string throws after the
			// reset.
			int iOldEvent = int.Parse(strEventId);

			switch (sfv)
			{
				// VER2_0 Move numbers run 21 to 31, overlapping the Stop numbering. Which mapper
				// is called decides how a number is read.
				case _OpeVer.VER2_0:
					switch (iOldEvent)
					{
						case 21:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 25;
							break;
						case 22:
							// Old 22 sets the id before the type; the order has no effect, and the
							// result is SCAN_KBD with id 5.
							sfi.iEventId = 5;
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							break;
						case 23:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 4;
							break;
						case 24:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 6;
							break;
						// Old 25 and 26 both collapse to id 7, and old 28 and 29 both collapse to
						// id 9, so those pairs become indistinguishable after conversion.
						case 25:
						case 26:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 7;
							break;
						case 27:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 8;
							break;
						case 28:
						case 29:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 9;
							break;
						// Old 30 maps to id 10 only when bAuto is set; otherwise the cleared type
						// 0 and id 0 remain.
						case 30:
							if (bAuto)
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 10;
							}
							break;
						// Old 31 maps to type 5 with id 7, the same pair that Stop produces for
						// several old numbers.
						case 31:
							sfi.iEventType = 5;
							sfi.iEventId = 7;
							break;
					}

					break;
				// EX1_0 Move uses 180 to 189, in the same order as VER2_0 21 to 31 except that 184
				// alone gives id 7.
				case _OpeVer.EX1_0:
					switch (iOldEvent)
					{
						case 180:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 25;
							break;
						case 181:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 5;
							break;
						case 182:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 4;
							break;
						case 183:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 6;
							break;
						case 184:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 7;
							break;
						case 185:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 8;
							break;
						case 186:
						case 187:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 9;
							break;
						// As with VER2_0 old 30, EX1_0 old 188 gives id 10 only when bAuto is set.
						case 188:
							if (bAuto)
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 10;
							}
							break;
						case 189:
							sfi.iEventType = 5;
							sfi.iEventId = 7;
							break;
					}

					break;
				// The EX2 Move table maps old 1 to 8 to SCAN_KBD ids 5, 4, 6, 7, 8, 9, 10 and 11,
				// with the last two gated on bAuto.
				case _OpeVer.EX2_0:
				case _OpeVer.EX2_1:
					switch (iOldEvent)
					{
						case 1:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 5;
							break;
						case 2:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 4;
							break;
						case 3:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 6;
							break;
						case 4:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 7;
							break;
						case 5:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 8;
							break;
						case 6:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 9;
							break;
						case 7:
							if (bAuto)
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 10;
							}
							break;
						case 8:
							if (bAuto)
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 11;
							}
							break;
						// Old 9 and 10 are gated the opposite way, producing ids 23 and 24 only
						// when bAuto is false.
						case 9:
							if (!bAuto)
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 23;
							}
							break;
						case 10:
							if (!bAuto)
							{
								sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
								sfi.iEventId = 24;
							}
							break;
						// Old 11 maps to type 5 with id 7, and old 12 to SCAN_KBD id 25; old 13 to
						// 16 have no case and stay zeroed.
						case 11:
							sfi.iEventType = 5;
							sfi.iEventId = 7;
							break;
						case 12:
							sfi.iEventType = (int)_OperationEventType.SCAN_KBD;
							sfi.iEventId = 25;
							break;
						// Old 17 to 21 become type 1 with id 0 plus a formatted mix string. Unlike
						// the Stop mapper, each of these cases also sets strMixName to a display
						// name.
						case 17:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							sfi.strMixName = "Enter";
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[6], "Enter");
							break;
						case 18:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							sfi.strMixName = "Esc";
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[6], "Esc");
							break;
						case 19:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							sfi.strMixName = "SPACE";
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[6], "SPACE");
							break;
						case 20:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							// The click case uses template 5 with the arguments 54, 0 and 0, the
							// same call as Stop old 25.
							sfi.strMixName = "左ｸﾘｯｸ";
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[5], 54, 0, 0);
							break;
						case 21:
							sfi.iEventType = 1;
							sfi.iEventId = 0;
							sfi.strMixName = "Tab";
							sfi.strMix = string.Format(ComStrs.strsMixEventMngType[6], "Tab");
							break;
					}
					break;
			}
		}
		
		#endregion

		#endregion
	}
}
