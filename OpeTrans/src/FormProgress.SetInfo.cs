/*
 * Migrates settings from an older configuration into the current focus, indicator, voice,
 * application, assist-word and keyboard-colour structs. The source version is chosen by the
 * _OpeVer value. Each Trans method switches on that version, reads section and key pairs through
 * the ComApi profile wrappers with a fallback default, and writes the results into a struct passed
 * by ref. Sections, keys and the file argument differ between VER2_0, EX1_0 and the EX2 family,
 * and some reads pass an empty file name instead of strOldSetFile. Every method logs any exception
 * and then hands its struct to the matching ComApi Init method, so callers never see the
 * exception. TransAppInfo also appends shortcut paths to the shared m_arrayAppFile list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using OpeLib;

namespace OpeTrans
{
	public partial class FormProgress : System.Windows.Forms.Form
	{
		// フォーカス機能情報を書き換える
        private void TransFocusInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref FocusInfo fi)
		{
			// The try wraps the whole switch, so a failure on any single read skips every later
			// read for this struct and goes straight to the catch below.
			try{
				// A version outside the listed cases matches nothing, and fi is left exactly as
				// the caller passed it.
				switch(sfv){
					case _OpeVer.VER2_0:
						// VER2_0 always reports focus as unused, whatever the highlight flags read
						// below turn out to be.
						fi.bUseFocus = false;

						// Ope2共通
						fi.bMenuHighlight	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "MenuHighlight", 1, "");		// メニューハイライト
						// Like the menu flag above, the window and link highlight flags pass an
						// empty file name in the VER2_0 branch, not strOldSetFile.
						fi.bWndHighlight	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "DialogHighlight", 1, "");		// ウィンドウハイライト
						fi.bLinkHighlight	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "IEHighlight", 1, "");			// リンクハイライト
													// メニュー
						if(fi.bMenuHighlight == true){
							// Each item's voice flag depends on its highlight flag. When
							// highlighting is on, the shared VoiceSound/OpeVoice key decides, so
							// every highlighted item gets the same value. Otherwise the item's own
							// FocusHighlight key is read from strOldSetFile. Example:
							// MenuHighlight=1 and OpeVoice=1 give bMenuVoice true even if
							// MenuVoice=0.
							fi.bMenuVoice	= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "OpeVoice", 0, "");				// メニュー音声（Macとリンク）
						}
						else{
							fi.bMenuVoice	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "MenuVoice", 0, strOldSetFile);	// メニュー音声
						}
													// ウィンドウ
						if(fi.bWndHighlight == true){
							fi.bWndVoice	= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "OpeVoice", 0, "");				// ウィンドウ音声（Macとリンク）
						}
						else{
							fi.bWndVoice	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "DialogVoice", 0, strOldSetFile);// ウィンドウ音声
						}
													// リンク
						if(fi.bLinkHighlight == true){
							fi.bLinkVoice	= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "OpeVoice", 0, "");				// リンク音声（Macとリンク）
						}
						else{
							fi.bLinkVoice	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "IEVoice", 0, strOldSetFile);// リンク音声
						}

						// Colour and volume also pass an empty file name here, with defaults
						// 0x000000ff and 7.
						fi.iColor			= (int)ComApi.GetPrivateProfileIntWrapper("FocusHighlight", "CsrHighlightColor", 0x000000ff, "");	// 色
						fi.iVolume			= (int)ComApi.GetPrivateProfileIntWrapper("FocusHighlight", "Volume", 7, "");			// 音量
						break;
					case _OpeVer.EX1_0:
						// EX1_0 reads the highlight flags from strOldSetFile.
						fi.bMenuHighlight	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "MenuHighlight", 1, strOldSetFile);	// メニューハイライト
						fi.bWndHighlight	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "DialogHighlight", 1, strOldSetFile); // ウィンドウハイライト
						fi.bLinkHighlight	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "IEHighlight", 1, strOldSetFile);		// リンクハイライト
						// bUseFocus is derived rather than read: it is true when at least one
						// highlight flag is on. Example: menu off, window on and link off give
						// true. Only all three off gives false.
						if((fi.bMenuHighlight || fi.bWndHighlight || fi.bLinkHighlight) == true){
							fi.bUseFocus = true;
						}
						else{
							fi.bUseFocus = false;
						}
															// メニュー
						if(fi.bMenuHighlight == true){
							// Same choice as in VER2_0, but OpeVoice is read from strOldSetFile in
							// this branch.
							fi.bMenuVoice	= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "OpeVoice", 0, strOldSetFile);	// メニュー音声（Macとリンク）
						}
						else{
							fi.bMenuVoice	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "MenuVoice", 0, strOldSetFile);// メニュー音声
						}
															// ウィンドウ
						if(fi.bWndHighlight == true){
							fi.bWndVoice	= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "OpeVoice", 0, strOldSetFile);	// ウィンドウ音声（Macとリンク）
						}
						else{
							fi.bWndVoice	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "DialogVoice", 0, strOldSetFile);// ウィンドウ音声
						}
															// リンク
						if(fi.bLinkHighlight == true){
							fi.bLinkVoice	= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "OpeVoice", 0, strOldSetFile);	// リンク音声（Macとリンク）
						}
						else{
							fi.bLinkVoice	= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "IEVoice", 0, strOldSetFile);// リンク音声
						}

						fi.iColor			= (int)ComApi.GetPrivateProfileIntWrapper("FocusHighlight", "CsrHighlightColor", 0x000000ff, strOldSetFile);	// 色
						// Unlike the colour above, the volume is still read with an empty file
						// name in EX1_0.
						fi.iVolume			= (int)ComApi.GetPrivateProfileIntWrapper("FocusHighlight", "Volume", 7, "");			// 音量
						break;
					// EX2_0 and EX2_1 share one branch.
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
						// The EX2 family stores the on/off switch under
						// UseFunction/FocusHighlight, so it is read directly instead of being
						// derived from the highlight flags.
						fi.bUseFocus			= ComApi.GetPrivateProfileBoolWrapper("UseFunction", "FocusHighlight", 0, strOldSetFile);		// 使用有無

						fi.bMenuHighlight		= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "MenuHighlight", 1, strOldSetFile);		// メニューハイライト
						// In this branch the voice flags are independent of the highlight flags,
						// and every key comes from strOldSetFile.
						fi.bMenuVoice			= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "MenuVoice", 0, strOldSetFile);			// メニュー音声
						fi.bWndHighlight		= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "DialogHighlight", 1, strOldSetFile);	// ウィンドウハイライト
						fi.bWndVoice			= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "DialogVoice", 0, strOldSetFile);		// ウィンドウ音声
						fi.bLinkHighlight		= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "IEHighlight", 1, strOldSetFile);			// リンクハイライト
						fi.bLinkVoice			= ComApi.GetPrivateProfileBoolWrapper("FocusHighlight", "IEVoice", 0, strOldSetFile);			// リンク音声
						fi.iColor				= (int)ComApi.GetPrivateProfileIntWrapper("FocusHighlight", "CsrHighlightColor", 0x000000ff, strOldSetFile);	// 色
						fi.iVolume				= (int)ComApi.GetPrivateProfileIntWrapper("FocusHighlight", "Volume", 7, strOldSetFile);			// 音量
						break;

				}
			}
			catch(Exception ex){
				// The exception is logged and then swallowed, so the caller carries on with the
				// next struct.
				ComApi.OutputEventLog(ex);
				// fi is passed to ComApi.InitFocusInfo with an empty string. The same
				// log-then-Init pattern ends every method in this file.
				ComApi.InitFocusInfo(ref fi, string.Empty);
			}
		}

		// インジケータ情報を書き換える
		private void TransIndicatorInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref IndicatorInfo ii)
		{
			// The try covers parsing as well as profile reads, so a malformed UseFunction value
			// also ends in the catch below.
			try{
				// Declared outside the switch so both older-version branches can reuse it.
				string	strUseFunction		= String.Empty;

				switch(sfv){
					case _OpeVer.VER2_0:
						// 使用有無
						strUseFunction = ComApi.GetPrivateProfileStringWrapper("UseFunction", "UseFunction", String.Empty, 256, strOldSetFile);
						// In VER2_0 and EX1_0 the on/off state is one character of the packed
						// UseFunction string, and index 0 holds the indicator flag. Example:
						// "100000" gives '1', so the flag is true. Any other digit gives false. An
						// empty string makes Substring throw and a non-digit makes int.Parse
						// throw, and both end in the catch.
						ii.bUseIndicator = (int.Parse(strUseFunction.Substring(0,1)) == 1)	? (true):(false);

						// 表示位置
						int iPos = (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "uIndicatPos", 1, "");
						// Old position codes are renumbered 0→1, 1→3, 2→0, 3→2, so the default 1
						// becomes 3. Any other value is kept unchanged because this switch has no
						// default.
						switch(iPos){
							case 0:	iPos = 1;		break;
							case 1:	iPos = 3;		break;
							case 2:	iPos = 0;		break;
							case 3:	iPos = 2;		break;
						}
						// The X and Y offsets are reset to 0 for every version; only the base
						// position type is carried over.
						ii.stViewPosInfo.iBasePosType	= iPos;
						ii.stViewPosInfo.iX				= 0;
						ii.stViewPosInfo.iY				= 0;

						// In VER2_0 the font name, size, bold flag and both colours pass an empty
						// file name, not strOldSetFile.
						ii.stFontInfo.strName		= ComApi.GetPrivateProfileStringWrapper("IndicateWindow", "WordFont", "ＭＳ Ｐゴシック", 256, "");			// フォント名
						ii.stFontInfo.iSize			= (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "WordSize", 18, "");						// フォントサイズ
						ii.stFontInfo.bBold			= ComApi.GetPrivateProfileBoolWrapper("IndicateWindow", "Bold", 0, "");								// 太字
						ii.stFontInfo.iText			= (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "WordColor", 0, "");						// 文字色
						ii.stFontInfo.iBack			= (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "BackColor", 0x00ffff80, "");				// 背景色

						// The display time falls back to 2000 when the key is absent.
						ii.iViewTime = (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "DispTime", 2000, "");
						break;
					case _OpeVer.EX1_0:
						// 使用有無
						strUseFunction = ComApi.GetPrivateProfileStringWrapper("UseFunction", "UseFunction", String.Empty, 256, strOldSetFile);
						// Same packed-string rule as in VER2_0: character 0 must be the digit 1
						// for the flag to be true.
						ii.bUseIndicator = (int.Parse(strUseFunction.Substring(0,1)) == 1)	? (true):(false);

						// 表示位置
						iPos = (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "uIndicatPos", 1, strOldSetFile);
						// Same renumbering table as in VER2_0.
						switch(iPos){
							case 0:	iPos = 1;		break;
							case 1:	iPos = 3;		break;
							case 2:	iPos = 0;		break;
							case 3:	iPos = 2;		break;
						}
						ii.stViewPosInfo.iBasePosType	= iPos;
						ii.stViewPosInfo.iX				= 0;
						ii.stViewPosInfo.iY				= 0;

						// EX1_0 reads the font and colours from strOldSetFile rather than with an
						// empty file name.
						ii.stFontInfo.strName		= ComApi.GetPrivateProfileStringWrapper("IndicateWindow", "WordFont", "ＭＳ Ｐゴシック", 256, strOldSetFile);	// フォント名
						ii.stFontInfo.iSize			= (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "WordSize", 18, strOldSetFile);					// フォントサイズ
						ii.stFontInfo.bBold			= ComApi.GetPrivateProfileBoolWrapper("IndicateWindow", "Bold", 0, strOldSetFile);						// 太字
						ii.stFontInfo.iText			= (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "WordColor", 0, strOldSetFile);					// 文字色
						ii.stFontInfo.iBack			= (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "BackColor", 0x00ffff80, strOldSetFile);			// 背景色

						ii.iViewTime = (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "DispTime", 2000, strOldSetFile);
						break;
					case _OpeVer.EX2_0:
					// The EX2 family keeps a separate UseFunction/Indicator boolean, so no string
					// parsing is needed in this branch.
					case _OpeVer.EX2_1:
						// 使用有無
						ii.bUseIndicator = ComApi.GetPrivateProfileBoolWrapper("UseFunction", "Indicator", 0, strOldSetFile);

						// 表示位置
						iPos = (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "uIndicatPos", 3, strOldSetFile);
						// EX2 codes use a different table: 1 and 2 swap, while 0 and 3 stay. The
						// default here is 3, which stays 3 and matches the mapped default of the
						// older branches.
						switch(iPos){
							case 0:	iPos = 0;		break;
							case 1:	iPos = 2;		break;
							case 2:	iPos = 1;		break;
							case 3:	iPos = 3;		break;
						}
						ii.stViewPosInfo.iBasePosType	= iPos;
						ii.stViewPosInfo.iX				= 0;
						ii.stViewPosInfo.iY				= 0;

						// Font and colour defaults are the same as in the older branches, but the
						// values come from strOldSetFile.
						ii.stFontInfo.strName = ComApi.GetPrivateProfileStringWrapper("IndicateWindow", "WordFont", "ＭＳ Ｐゴシック", 256, strOldSetFile);			// フォント名
						ii.stFontInfo.iSize	= (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "WordSize", 18, strOldSetFile);						// フォントサイズ
						ii.stFontInfo.bBold	= ComApi.GetPrivateProfileBoolWrapper("IndicateWindow", "Bold", 0, strOldSetFile);							// 太字
						ii.stFontInfo.iText	= (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "WordColor", 0, strOldSetFile);						// 文字色
						ii.stFontInfo.iBack	= (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "BackColor", 0x00ffff80, strOldSetFile);				// 背景色

						ii.iViewTime = (int)ComApi.GetPrivateProfileIntWrapper("IndicateWindow", "DispTime", 2000, strOldSetFile);
						break;

				}
			}
			catch(Exception ex){
				// Logged and swallowed, as in TransFocusInfo.
				ComApi.OutputEventLog(ex);
				// ii goes to ComApi.InitIndicatorInfo, including when the packed-string parse
				// failed.
				ComApi.InitIndicatorInfo(ref ii, string.Empty);
			}
		}


		// ボイス情報を書き換える
		private void TransVoiceInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref VoiceInfo vi)
		{
			// Parsing the packed string is inside the try, so a short or non-numeric UseFunction
			// value reaches the catch.
			try{
				string	strUseFunction	= String.Empty;
				switch(sfv){
					case _OpeVer.VER2_0:
						// 使用有無
						strUseFunction = ComApi.GetPrivateProfileStringWrapper("UseFunction", "UseFunction", String.Empty, 256, strOldSetFile);
						// The voice flag is the character at index 5 of the packed UseFunction
						// string, so the string needs at least six characters. Example: "000001"
						// gives true, while a five-character string makes Substring throw.
						vi.bUseVoice = (int.Parse(strUseFunction.Substring(5,1)) == 1)	? (true):(false);

						// Unlike the focus and indicator branches, every VER2_0 voice value comes
						// from strOldSetFile.
						vi.iVoiceType	= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoType", 0, strOldSetFile);			// ボイスタイプ
						vi.iSpeed		= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoSpeed", 3, strOldSetFile);			// スピード
						vi.iTune		= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoPitch", 5, strOldSetFile);			// ピッチ
						vi.iVolume		= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoVolume", 7, strOldSetFile);			// 音量
						vi.iAccent		= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoAccent", 0, strOldSetFile);			// アクセント
						vi.bInterval	= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "Interval", 1, strOldSetFile);			// ｲﾝﾀｰﾊﾞﾙ
						vi.bDigit		= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "Digit_Speech", 1, strOldSetFile);		// 数字読み上げ
						vi.bSign		= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "Sign_Speech", 1, strOldSetFile);			// 記号読み上げ
						break;
					case _OpeVer.EX1_0:
						// 使用有無
						strUseFunction = ComApi.GetPrivateProfileStringWrapper("UseFunction", "UseFunction", String.Empty, 256, strOldSetFile);
						// EX1_0 uses the same packed-string position and the same keys as VER2_0.
						vi.bUseVoice = (int.Parse(strUseFunction.Substring(5,1)) == 1)	? (true):(false);

						vi.iVoiceType	= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoType", 0, strOldSetFile);			// ボイスタイプ
						vi.iSpeed		= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoSpeed", 3, strOldSetFile);			// スピード
						vi.iTune		= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoPitch", 5, strOldSetFile);			// ピッチ
						vi.iVolume		= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoVolume", 7, strOldSetFile);			// 音量
						vi.iAccent		= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoAccent", 0, strOldSetFile);			// アクセント
						vi.bInterval	= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "Interval", 1, strOldSetFile);			// ｲﾝﾀｰﾊﾞﾙ
						vi.bDigit		= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "Digit_Speech", 1, strOldSetFile);		// 数字読み上げ
						vi.bSign		= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "Sign_Speech", 1, strOldSetFile);			// 記号読み上げ
						break;
					case _OpeVer.EX2_0:
					// The EX2 family reads a dedicated UseFunction/VoiceSound boolean instead of
					// slicing a string.
					case _OpeVer.EX2_1:
						// 使用有無
						vi.bUseVoice = ComApi.GetPrivateProfileBoolWrapper("UseFunction", "VoiceSound", 0, strOldSetFile);
						vi.iVoiceType		= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoType", 0, strOldSetFile);			// ボイスタイプ
						vi.iSpeed			= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoSpeed", 3, strOldSetFile);			// スピード
						vi.iTune			= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoPitch", 5, strOldSetFile);			// ピッチ
						vi.iVolume			= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "EchoVolume", 7, strOldSetFile);			// 音量
						// Accent is the exception in EX2: it reads key Accent rather than
						// EchoAccent, and passes an empty file name instead of strOldSetFile.
						vi.iAccent			= (int)ComApi.GetPrivateProfileIntWrapper("VoiceSound", "Accent", 0, "");							// アクセント
						vi.bInterval		= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "Interval", 1, strOldSetFile);				// ｲﾝﾀｰﾊﾞﾙ
						vi.bDigit			= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "Digit_Speech", 1, strOldSetFile);			// 数字読み上げ
						vi.bSign			= ComApi.GetPrivateProfileBoolWrapper("VoiceSound", "Sign_Speech", 1, strOldSetFile);			// 記号読み上げ
						break;
				}
			}
			catch(Exception ex){
				// Logged and swallowed like the other conversions.
				ComApi.OutputEventLog(ex);
				// vi goes to ComApi.InitVoiceInfo with an empty string.
				ComApi.InitVoiceInfo(ref vi, string.Empty);
			}
		}

		// アプリケーションファイル情報を書き換える
		private void TransAppInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref AppInfo ai)
		{
			// The try also covers the directory listing, so a missing folder is handled by the
			// catch.
			try{
				switch(sfv){
					case _OpeVer.VER2_0:
						// VER2_0 stores no count. The entries are the files inside a folder whose
						// name is stored under StartAPFolder, resolved relative to strOldSetDir.
						string strAPFolder = ComApi.GetPrivateProfileStringWrapper("StartAPFolder","StartAPFolder", "", 256, strOldSetFile);
						// GetFiles throws if the folder does not exist, which ends in the catch.
						// With an empty folder name the path is strOldSetDir plus a backslash, so
						// strOldSetDir itself is listed.
						string[] strAllFiles = System.IO.Directory.GetFiles(strOldSetDir + @"\"+strAPFolder);
						// The entry count equals the number of files found, taken in the order
						// GetFiles returns them.
						ai.iEntryNum = strAllFiles.Length;
						for(int i=0; i<ai.iEntryNum; i++){
							// Each stored shortcut is the file's full path without its extension.
							// Example: dir\Start\Memo.lnk becomes dir\Start\Memo, while the
							// display name below is just Memo.
							string strShortCut = Path.GetDirectoryName(strAllFiles[i]) + @"\" + Path.GetFileNameWithoutExtension(strAllFiles[i]);
							// Paths are appended to the shared m_arrayAppFile. This method does
							// not clear that list, so anything it already holds stays ahead of
							// them.
							m_arrayAppFile.Add(strShortCut);
							// stsEntryAppNameInfo needs at least iEntryNum slots. An index past
							// its end throws, and the catch runs after earlier paths have already
							// been added to m_arrayAppFile.
							ai.stsEntryAppNameInfo[i].strName = Path.GetFileNameWithoutExtension(strAllFiles[i]);
						}
						// AutoIME passes an empty file name in VER2_0 and EX1_0.
						ai.bAutoIme = ComApi.GetPrivateProfileBoolWrapper("PanelKeyboard", "AutoIME", 0, "");				// 文字AutoIME
						break;
					case _OpeVer.EX1_0:
						// EX1_0 stores an explicit count, which defaults to 64 when the key is
						// missing.
						ai.iEntryNum = (int)ComApi.GetPrivateProfileIntWrapper("StartAPFolder", "APCount", 64, strOldSetFile);
						for(int i=0; i<ai.iEntryNum; i++){
							// Keys are numbered from 1, so i = 0 reads ShortCut1 and i = 63 reads
							// ShortCut64. A missing key yields an empty string, which is still
							// added and counted.
							string strShortCut = ComApi.GetPrivateProfileStringWrapper("StartAPFolder", "ShortCut" + (i+1), "", 256, strOldSetFile);
							m_arrayAppFile.Add(strShortCut);
							// Here the display name is the whole stored string, not a file name
							// stripped of its extension as in VER2_0.
							ai.stsEntryAppNameInfo[i].strName = strShortCut;
						}
						ai.bAutoIme = ComApi.GetPrivateProfileBoolWrapper("PanelKeyboard", "AutoIME", 0, "");				// 文字AutoIME
						break;
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
						// Same count default and ShortCut numbering as in EX1_0.
						ai.iEntryNum = (int)ComApi.GetPrivateProfileIntWrapper("StartAPFolder", "APCount", 64, strOldSetFile);
						for(int i=0; i<ai.iEntryNum; i++){
							string strShortCut = ComApi.GetPrivateProfileStringWrapper("StartAPFolder", "ShortCut" + (i+1), "", 256, strOldSetFile);
							m_arrayAppFile.Add(strShortCut);
							ai.stsEntryAppNameInfo[i].strName = strShortCut;
						}

						// ver3.0.5.7
						if(sfv == _OpeVer.EX2_0){
							// EX2_0 reads AutoIME with an empty file name, while EX2_1 in the else
							// branch reads it from strOldSetFile.
							ai.bAutoIme			= ComApi.GetPrivateProfileBoolWrapper("PanelKeyboard", "AutoIME", 0, "");				// 文字AutoIME
						}
						else{
							ai.bAutoIme			= ComApi.GetPrivateProfileBoolWrapper("PanelKeyboard", "AutoIME", 0, strOldSetFile);				// 文字AutoIME
						}
						break;
				}
			}
			catch(Exception ex){
				// Logged and swallowed like the other conversions.
				ComApi.OutputEventLog(ex);
				// ai goes to ComApi.InitAppInfo; m_arrayAppFile is not touched by the catch.
				ComApi.InitAppInfo(ref ai, string.Empty);
			}
		}

		// アシストワード情報を書き換える
		private void TransAdvInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref AssistWordInfo awi)
		{
			try{
				switch(sfv){
					// All four versions read the same two AssistWord keys with an empty file name,
					// so both case groups produce the same result.
					case _OpeVer.VER2_0:
					case _OpeVer.EX1_0:
						awi.bUseAssistWord = ComApi.GetPrivateProfileBoolWrapper("AssistWord", "UseAssistWord", 0, "");		// 使用有無
						awi.bAutoIme = ComApi.GetPrivateProfileBoolWrapper("AssistWord", "AutoIme", 0, "");					// AutoIme
						break;
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
						awi.bUseAssistWord = ComApi.GetPrivateProfileBoolWrapper("AssistWord", "UseAssistWord", 0, "");		// 使用有無
						awi.bAutoIme = ComApi.GetPrivateProfileBoolWrapper("AssistWord", "AutoIme", 0, "");					// AutoIme
						break;
				}
			}
			catch(Exception ex){
				// Logged and swallowed like the other conversions.
				ComApi.OutputEventLog(ex);
				// awi goes to ComApi.InitAssistWordInfo with an empty string.
				ComApi.InitAssistWordInfo(ref awi, string.Empty);
			}
		}

		// ＯＳＫ表示キーボードカラー情報を書き換える
		private void TransKbdColorInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref KbdColorInfo kci)
		{
			try{
				switch(sfv){
					// VER2_0 and EX1_0 keep the keyboard colours in the MainPanel section, while
					// the EX2 family reads them from KeyboardColor.
					case _OpeVer.VER2_0:
					case _OpeVer.EX1_0:
						kci.strFontName	= ComApi.GetPrivateProfileStringWrapper("MainPanel", "WordFont", "", 256, strOldSetFile);	// フォント名
						kci.iFontSize	= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "WordSize", 18, strOldSetFile);		// フォントサイズ
						kci.bBold		= ComApi.GetPrivateProfileBoolWrapper("MainPanel", "Bold", 0, strOldSetFile);		// 太字

						// There is a single text colour, WordColor, which is reused for the
						// normal, disabled, lock and group states.
						kci.iNormalText		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "WordColor", 0x00FFFFFF, strOldSetFile);	// 文字色（通常）
						kci.iNormalBack		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "BtnBackColor", 0x00800000, strOldSetFile);		// 文字背景色（通常）
						// The pressed-state text colour is the bitwise complement of WordColor.
						// With the default 0x00FFFFFF, ~0x00FFFFFF gives 0xFF000000, which is
						// -16777216 as an int. The scan-state text below uses the same rule.
						kci.iExecText		= ~(int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "WordColor", 0x00FFFFFF, strOldSetFile);	// 文字色（押下）
						kci.iExecBack		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "BtnExecColor", 0x000000FF, strOldSetFile);	// 文字背景色（押下）
						kci.iInvalidText	= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "WordColor", 0x00FFFFFF, strOldSetFile);	// 文字色（使用不可）
						kci.iInvalidBack	= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "BtnDisableColor", 0x000A2000, strOldSetFile);	// 文字背景色（使用不可）
						kci.iLock1Text		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "WordColor", 0x00FFFFFF, strOldSetFile);	// 文字色（ロック中）
						// Lock colours come from LockColor1 and LockColor2 here, but from
						// BtnRockColor1 and BtnRockColor2 in the EX2 branch.
						kci.iLock1Back		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "LockColor1", 0x0080FF80, strOldSetFile);	// 文字背景色（ロック中）
						kci.iLock2Text		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "WordColor", 0x00FFFFFF, strOldSetFile);	// 文字色（ロック中２）
						kci.iLock2Back		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "LockColor2", 0x00FFFF80, strOldSetFile);	// 文字背景色（ロック中２）
						kci.iGrpText		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "WordColor", 0x00FFFFFF, strOldSetFile);	// 文字色（グループ内）
						kci.iGrpBack		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "GroupColor", 0x00C60000, strOldSetFile);	// 文字背景色（グループ内）
						kci.iScanText		= ~(int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "WordColor", 0x00FFFFFF, strOldSetFile);	// 文字色（スキャン中）
						kci.iScanBack		= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "CursorColor", 0x0080FFFF, strOldSetFile);	// 文字背景色（スキャン中）
						// The key is spelled MackColor in both branches.
						kci.iContinueMark	= (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "MackColor", 0x00ff0000, strOldSetFile);	// 継続入力表示マークの背景色

						// For the older versions NormalTextShare is read from the KeyboardColor
						// section with an empty file name, not from strOldSetFile.
						kci.bNormalTextShare = ComApi.GetPrivateProfileBoolWrapper("KeyboardColor", "NormalTextShare", 0, "");	// 文字色共通化

						// The frame colour comes from MainBackColor, with a default of 0x00C0C0C0.
						kci.iKbdFrame = (int)ComApi.GetPrivateProfileIntWrapper("MainPanel", "MainBackColor", 0x00C0C0C0, strOldSetFile);	// キーボードフレーム
						break;
					case _OpeVer.EX2_0:
					case _OpeVer.EX2_1:
						// EX2 reads every value, including NormalTextShare, from the KeyboardColor
						// section of strOldSetFile.
						kci.strFontName	= ComApi.GetPrivateProfileStringWrapper("KeyboardColor", "WordFont", "", 256, strOldSetFile);			// フォント名
						kci.iFontSize	= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "WordSize", 18, strOldSetFile);				// フォントサイズ
						kci.bBold		= ComApi.GetPrivateProfileBoolWrapper("KeyboardColor", "Bold", 0, strOldSetFile);					// 太字

						kci.iNormalText		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "WordColor", 0x00FFFFFF, strOldSetFile);	// 文字色（通常）
						kci.iNormalBack		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "BtnBackColor", 0x00800000, strOldSetFile);	// 文字背景色（通常）
						// Same complement rule as in the older branch for the pressed and scanning
						// text colours.
						kci.iExecText		= ~(int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "WordColor", 0x00FFFFFF, strOldSetFile);		// 文字色（押下）
						kci.iExecBack		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "BtnExecColor", 0x000000FF, strOldSetFile);	// 文字背景色（押下）
						kci.iInvalidText	= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "WordColor", 0x00FFFFFF, strOldSetFile);		// 文字色（使用不可）
						kci.iInvalidBack	= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "BtnDisableColor", 0x000A2000, strOldSetFile);// 文字背景色（使用不可）
						kci.iLock1Text		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "WordColor", 0x00FFFFFF, strOldSetFile);		// 文字色（ロック中）
						kci.iLock1Back		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "BtnRockColor1", 0x0080FF80, strOldSetFile);	// 文字背景色（ロック中）
						kci.iLock2Text		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "WordColor", 0x00FFFFFF, strOldSetFile);		// 文字色（ロック中２）
						kci.iLock2Back		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "BtnRockColor2", 0x00FFFF80, strOldSetFile);	// 文字背景色（ロック中２）
						kci.iGrpText		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "WordColor", 0x00FFFFFF, strOldSetFile);		// 文字色（グループ内）
						kci.iGrpBack		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "GroupColor", 0x00C60000, strOldSetFile);	// 文字背景色（グループ内）
						kci.iScanText		= ~(int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "WordColor", 0x00FFFFFF, strOldSetFile);		// 文字色（スキャン中）
						kci.iScanBack		= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "CursorColor", 0x0080FFFF, strOldSetFile);	// 文字背景色（スキャン中）
						kci.iContinueMark	= (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "MackColor", 0x00ff0000, strOldSetFile);		// 継続入力表示マークの背景色

						kci.bNormalTextShare = ComApi.GetPrivateProfileBoolWrapper("KeyboardColor", "NormalTextShare", 0, strOldSetFile);	// 文字色共通化

						kci.iKbdFrame = (int)ComApi.GetPrivateProfileIntWrapper("KeyboardColor", "MainBackColor", 0x00C0C0C0, strOldSetFile);	// キーボードフレーム
						break;
				}
			}
			catch(Exception ex){
				// Logged and swallowed like the other conversions.
				ComApi.OutputEventLog(ex);
				// kci goes to ComApi.InitKbdColorInfo with an empty string.
				ComApi.InitKbdColorInfo(ref kci, string.Empty);
			}
		}
	}
}
