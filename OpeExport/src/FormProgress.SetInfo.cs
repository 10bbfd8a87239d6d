/*
 * Converts settings read from an older-format settings file into the structs the current program
 * uses, one feature area per method: keyboard colours, start-up applications, assist words, the
 * indicator, voice, focus highlighting and sound effects. Each Trans method takes the source
 * format version, the old settings directory and file path, and a struct passed by ref. It picks
 * the section and key names and the fallback values that fit that version, then fills the fields.
 * On any exception it logs the error and passes the struct to the matching ComApi initializer. The
 * methods do not depend on each other; the one piece of form state touched here is m_arrayAppFile,
 * which TransAppInfo appends to. Older formats pack on/off flags as digits in a single UseFunction
 * string, while the EX2 formats keep each flag under its own key.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using OpeLib;

namespace OpeExport
{
	public partial class FormProgress : Form
	{
    /// <summary>
    /// Fills the keyboard colour and font settings. VER2_0 and EX1_0 read the MainPanel section,
    /// and EX2_0 and EX2_1 read KeyboardColor. Any other version value matches no case, so kci is
    /// returned unchanged.
    /// </summary>
    private void TransKbdColorInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref  KbdColorInfo kci)
    {
      try
      {
        // There is no default branch: a version not listed here leaves every field as the caller
        // passed it.
        switch (sfv) {
          case _OpeVer.VER2_0:
          case _OpeVer.EX1_0:
            // The font name falls back to a fixed default string when the key is absent, and the
            // buffer length passed is 256.
            kci.strFontName = ComApi.GetPrivateProfileStringWrapper ("MainPanel", "WordFont", "ＭＳ Ｐゴシック", 256, strOldSetFile);
            kci.iFontSize = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "WordSize", 18, strOldSetFile);
            kci.bBold = false;
            // 'ÿ' is the char with value 255, so this fallback is 255<<16 | 255<<8 | 255 =
            // 0xFFFFFF. Every text colour except Exec and Scan reads this same WordColor key.
            kci.iNormalText = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iNormalBack = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "BtnBackColor", 128<<16 | 0, strOldSetFile);
            // Exec text is the bitwise complement of WordColor. For example, WordColor 0xFFFFFF
            // gives ~0x00FFFFFF = 0xFF000000 (int -16777216), whose low 24 bits are all zero.
            // WordColor 0 gives -1.
            kci.iExecText = ~(int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iExecBack = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "BtnExecColor", 0<<16 | 0<<8 | 255, strOldSetFile);
            kci.iInvalidText = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iInvalidBack = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "BtnDisableColor", 10<<16 | 32<<8 | 0, strOldSetFile);
            kci.iLock1Text = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iLock1Back = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "LockColor1", 128<<16 | 255<<8 | 128, strOldSetFile);
            kci.iLock2Text = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iLock2Back = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "LockColor2", 255<<16 | 255<<8 | 128, strOldSetFile);
            kci.iGrpText = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iGrpBack = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "GroupColor", 198<<16 | 0<<8 | 0, strOldSetFile);
            kci.iScanText = ~(int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iScanBack = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "CursorColor", 128<<16 | 255<<8 | 255, strOldSetFile);
            // In these older formats the continue-mark colour is a fixed value and is not read
            // from the file.
            kci.iContinueMark = 'ÿ'<<16 | 0<<8 | 0;
            kci.iKbdFrame = (int)ComApi.GetPrivateProfileIntWrapper ("MainPanel", "MainBackColor", 192<<16 | 192<<8 | 192, strOldSetFile);
            kci.bNormalTextShare = false;
            break;
          // The EX2 formats use the KeyboardColor section. Here the lock colours come from
          // BtnRockColor1/2 instead of LockColor1/2, and the continue mark is read from MackColor.
          // All other keys and fallbacks match the older branch.
          case _OpeVer.EX2_0:
          case _OpeVer.EX2_1:
            kci.strFontName = ComApi.GetPrivateProfileStringWrapper ("KeyboardColor", "WordFont", "ＭＳ Ｐゴシック", 256, strOldSetFile);
            kci.iFontSize = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "WordSize", 18, strOldSetFile);
            kci.bBold = false;
            kci.iNormalText = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iNormalBack = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "BtnBackColor", 128<<16 | 0, strOldSetFile);
            kci.iExecText = ~(int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iExecBack = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "BtnExecColor", 0<<16 | 0<<8 | 255, strOldSetFile);
            kci.iInvalidText = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iInvalidBack = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "BtnDisableColor", 10<<16 | 32<<8 | 0, strOldSetFile);
            kci.iLock1Text = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iLock1Back = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "BtnRockColor1", 128<<16 | 255<<8 | 128, strOldSetFile);
            kci.iLock2Text = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iLock2Back = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "BtnRockColor2", 255<<16 | 255<<8 | 128, strOldSetFile);
            kci.iGrpText = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iGrpBack = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "GroupColor", 198<<16 | 0<<8 | 0, strOldSetFile);
            kci.iScanText = ~(int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "WordColor", 'ÿ'<<16 | 'ÿ'<<8 | 'ÿ', strOldSetFile);
            kci.iScanBack = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "CursorColor", 128<<16 | 255<<8 | 255, strOldSetFile);
            // Unlike the older branch, this reads the continue-mark colour, falling back to the
            // same constant that VER2_0 and EX1_0 hard-code.
            kci.iContinueMark = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "MackColor", 'ÿ'<<16 | 0<<8 | 0, strOldSetFile);
            kci.iKbdFrame = (int)ComApi.GetPrivateProfileIntWrapper ("KeyboardColor", "MainBackColor", 192<<16 | 192<<8 | 192, strOldSetFile);
            kci.bNormalTextShare = false;
            break;
        }
      }
      catch (Exception e)
      {
        // Any exception, from a read or a cast, ends up here after earlier fields may already have
        // been assigned. The struct is then handed to InitKbdColorInfo with an empty string.
        ComApi.OutputEventLog(e);
        ComApi.InitKbdColorInfo(ref kci, string.Empty);
      }
    }
    /// <summary>
    /// Builds the start-up application list. VER2_0 lists the files in a folder named in the
    /// settings file, and later versions read a count and numbered ShortCut keys. Each entry is
    /// appended to m_arrayAppFile and also written into ai.stsEntryAppNameInfo at the same index.
    /// </summary>
    private void TransAppInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref AppInfo  ai)
    {
        try
        {
          string strStartApFile;
          string[] sStartApArr;
          int i;
          string strData;
          int j;
          string strShotCut;
          int k;
          string strName;
          switch (sfv) {
              case _OpeVer.   VER2_0:
                strStartApFile = ComApi.GetPrivateProfileStringWrapper ("StartAPFolder", "StartAPFolder", "", 256, strOldSetFile);
                // This one-element placeholder keeps the variable assigned. When GetFiles fails,
                // iEntryNum is set to 0, so the loop never reads the placeholder.
                sStartApArr = new string[1]{""};
                try {
                  // The folder path is the old settings directory plus the folder name read above.
                  // If it cannot be listed, for example because it does not exist, the inner catch
                  // sets the entry count to 0 instead of failing the whole method.
                  sStartApArr = Directory.GetFiles (strOldSetDir + "\\" + strStartApFile);
                  ai.iEntryNum = sStartApArr.Length;
                }
                catch (Exception) {
                  ai.iEntryNum = 0;
                }

                for (i = 0; i < ai.iEntryNum; i++) {
                    // The list entry keeps the directory but drops the extension, while the
                    // displayed name is just the bare file name. For example, a file
                    // "D:\old\ap\Editor.lnk" adds "D:\old\ap\Editor" to m_arrayAppFile and sets
                    // strName to "Editor".
                    strData = Path.GetDirectoryName(sStartApArr[i]) + @"\" + Path.GetFileNameWithoutExtension (sStartApArr[i]);
                    // m_arrayAppFile is appended to, not cleared, so entries accumulate across
                    // calls.
                    this.m_arrayAppFile.Add (strData);
                    ai.stsEntryAppNameInfo[i].strName = Path.GetFileNameWithoutExtension (sStartApArr[i]);
                }

                ai.bAutoIme = false;
                break;
              case _OpeVer.   EX1_0:
                // The count comes from APCount, with 0 when it is absent. The keys are 1-based, so
                // entries are read from ShortCut1 to ShortCutN.
                ai.iEntryNum = (int)ComApi.GetPrivateProfileIntWrapper ("StartAPFolder", "APCount", 0, strOldSetFile);
                for (j = 0; j < ai.iEntryNum; j++) {
                    // The stored value is the raw string read from the key. An absent key yields
                    // the empty-string fallback, which is still added to the list.
                    strShotCut = ComApi.GetPrivateProfileStringWrapper ("StartAPFolder", "ShortCut" + (j + 1), "", 256, strOldSetFile);
                    this.m_arrayAppFile.Add (strShotCut);
                    ai.stsEntryAppNameInfo[j].strName = strShotCut;
                }

                ai.bAutoIme = false;
                break;
              case _OpeVer.   EX2_0:
              case _OpeVer.  EX2_1:
                ai.iEntryNum = (int)ComApi.GetPrivateProfileIntWrapper ("StartAPFolder", "APCount", 0, strOldSetFile);
                for (k = 0; k < ai.iEntryNum; k++) {
                    strName = ComApi.GetPrivateProfileStringWrapper ("StartAPFolder", "ShortCut" + (k + 1), "", 256, strOldSetFile);
                    this.m_arrayAppFile.Add (strName);
                    ai.stsEntryAppNameInfo[k].strName = strName;
                }

                // Only EX2_1 reads the AutoIME flag from the PanelKeyboard section; EX2_0 forces
                // it off.
                if (sfv == _OpeVer.EX2_0) {
                  ai.bAutoIme = false;
                }
                else {
                  ai.bAutoIme = (ComApi.GetPrivateProfileBoolWrapper ("PanelKeyboard", "AutoIME", 0, strOldSetFile));
                }
                break;
          }
        }
        catch (Exception e)
        {
          ComApi.OutputEventLog(e);
          ComApi.InitAppInfo(ref ai, string.Empty);
        }
    }
    /// <summary>
    /// Sets the assist-word options. Only the EX2 formats read a value, PhraseSuppli under
    /// PanelKeyboard. bAutoIme is set to false in every listed branch.
    /// </summary>
    private void TransAdvInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref AssistWordInfo awi)
    {
      try
      {
        switch (sfv) {
            case _OpeVer.   VER2_0:
            case _OpeVer.   EX1_0:
              awi.bUseAssistWord = false;
              awi.bAutoIme = false;
              break;
            case _OpeVer.   EX2_0:
            case _OpeVer.   EX2_1:
              awi.bUseAssistWord = (ComApi.GetPrivateProfileBoolWrapper ("PanelKeyboard","PhraseSuppli",0, strOldSetFile));
              awi.bAutoIme = false;
              break;
        }
      }
      catch (Exception e)
      {
        ComApi.OutputEventLog(e);
        ComApi.InitAssistWordInfo(ref awi, string.Empty);
      }
    }
    /// <summary>
    /// Fills the indicator settings. VER2_0 and EX1_0 read only the on/off flag and set fixed
    /// position, font, colours and display time. The EX2 formats read all of these from the
    /// IndicateWindow section.
    /// </summary>
    private void TransIndicatorInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref IndicatorInfo  ii)
    {
      try
      {
        string strUseFunction = string.Empty;
        int iPlace;
        switch (sfv) {
          case _OpeVer.VER2_0:
            // The older formats store feature flags as one digit string. The fallback "0101111"
            // has a '0' at index 0, so with no key the indicator is off.
            strUseFunction = ComApi.GetPrivateProfileStringWrapper ("UseFunction", "UseFunction", "0101111", 256, strOldSetFile);
            try {
                // This tests the first character. If the stored string is empty, Substring throws,
                // and a non-digit makes int.Parse throw; both cases land in the inner catch and
                // turn the indicator off.
                ii.bUseIndicator = (int.Parse (strUseFunction.Substring (0, 1)) == 1) ? true : false;
            }
            catch (Exception) {
                ii.bUseIndicator = false;
            }

            // These are the fixed values for VER2_0: base position type 3 with zero offsets, and a
            // back colour of 255<<16 | 255<<8 | 128 = 0xFFFF80. The display time is 2000, matching
            // the EX2 DispTime fallback.
            ii.stViewPosInfo.iBasePosType = 3;
            ii.stViewPosInfo.iX = 0;
            ii.stViewPosInfo.iY = 0;
            ii.stFontInfo.strName = "ＭＳ Ｐゴシック";
            ii.stFontInfo.iSize = 18;
            ii.stFontInfo.bBold = false;
            ii.stFontInfo.iText = 0;
            ii.stFontInfo.iBack = 255<<16 | 255<<8 | 128;
            ii.iViewTime = 2000;
            break;
          case _OpeVer.EX1_0:
            // EX1_0 follows the same steps as VER2_0 above.
            strUseFunction = ComApi.GetPrivateProfileStringWrapper ("UseFunction", "UseFunction", "0101111", 256, strOldSetFile);
            try {
                ii.bUseIndicator = (int.Parse (strUseFunction.Substring (0, 1)) == 1) ? true : false;
            }
            catch (Exception) {
                ii.bUseIndicator = false;
            }

            ii.stViewPosInfo.iBasePosType = 3;
            ii.stViewPosInfo.iX = 0;
            ii.stViewPosInfo.iY = 0;
            ii.stFontInfo.strName = "ＭＳ Ｐゴシック";
            ii.stFontInfo.iSize = 18;
            ii.stFontInfo.bBold = false;
            ii.stFontInfo.iText = 0;
            ii.stFontInfo.iBack = 255<<16 | 255<<8 | 128;
            ii.iViewTime = 2000;
            break;
          case _OpeVer.EX2_0:
          case _OpeVer.EX2_1:
            ii.bUseIndicator = (ComApi.GetPrivateProfileBoolWrapper ("UseFunction", "Indicator", 0, strOldSetFile));
            // The stored position code is remapped before use.
            iPlace = (int)ComApi.GetPrivateProfileIntWrapper ("IndicateWindow", "uIndicatPos", 0, strOldSetFile);
            // Codes 1 and 2 swap, and codes 0 and 3 keep their values. Any other value, such as 5,
            // matches no case and passes through unchanged.
            switch (iPlace) {
              case 0: iPlace = 0; break;
              case 1: iPlace = 2; break;
              case 2: iPlace = 1; break;
              case 3: iPlace = 3; break;
            }
            ii.stViewPosInfo.iBasePosType = iPlace;
            ii.stViewPosInfo.iX = 0;
            ii.stViewPosInfo.iY = 0;
            ii.stFontInfo.strName = ComApi.GetPrivateProfileStringWrapper ("IndicateWindow", "WordFont", "ＭＳ Ｐゴシック", 256, strOldSetFile);
            ii.stFontInfo.iSize = (int)ComApi.GetPrivateProfileIntWrapper ("IndicateWindow", "WordSize", 18, strOldSetFile);
            ii.stFontInfo.bBold = false;
            ii.stFontInfo.iText = (int)ComApi.GetPrivateProfileIntWrapper ("IndicateWindow", "WordColor", 0<<16 | 0<<8 | 0, strOldSetFile);
            ii.stFontInfo.iBack = (int)ComApi.GetPrivateProfileIntWrapper ("IndicateWindow", "BackColor", 255<<16 | 255<<8 | 128, strOldSetFile);
            ii.iViewTime = (int)ComApi.GetPrivateProfileIntWrapper ("IndicateWindow", "DispTime", 2000, strOldSetFile);
            break;
        }
      }
      catch (Exception e)
      {
        ComApi.OutputEventLog(e);
        ComApi.InitIndicatorInfo(ref ii, string.Empty);
      }
    }
    /// <summary>
    /// Fills the voice settings. All versions read the same VoiceSound keys with the same
    /// fallbacks; only the source of the on/off flag differs, and iAccent is always 0.
    /// </summary>
    private void TransVoiceInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref VoiceInfo  vi)
    {
      try
      {
        string strUseFunction = string.Empty;
        switch (sfv) {
            case _OpeVer.   VER2_0:
              // Voice is the digit at index 5 of the flag string. With the fallback "0101111" that
              // digit is '1', so voice defaults to on.
              strUseFunction = ComApi.GetPrivateProfileStringWrapper ("UseFunction", "UseFunction", "0101111", 256, strOldSetFile);
              try {
                  // A stored string shorter than six characters makes Substring throw, and a
                  // non-digit at that position makes int.Parse throw. Both cases set voice off.
                  vi.bUseVoice = (int.Parse (strUseFunction.Substring (5, 1)) == 1) ? true : false;
              }
              catch (Exception) {
                  vi.bUseVoice = false;
              }

              vi.iVoiceType = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoType", 0, strOldSetFile);
              vi.iSpeed     = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoSpeed", 3, strOldSetFile);
              vi.iTune      = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoPitch", 5, strOldSetFile);
              vi.iVolume    = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoVolume", 7, strOldSetFile);
              vi.iAccent    = 0;
              vi.bInterval  = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "Interval", 1, strOldSetFile);
              vi.bDigit     = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "Digit_Speech", 1, strOldSetFile);
              vi.bSign      = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "Sign_Speech", 1, strOldSetFile);
              break;
            case _OpeVer.   EX1_0:
              // EX1_0 repeats the VER2_0 steps exactly.
              strUseFunction = ComApi.GetPrivateProfileStringWrapper ("UseFunction", "UseFunction", "0101111", 256, strOldSetFile);
              try {
                  vi.bUseVoice = (int.Parse (strUseFunction.Substring (5, 1)) == 1) ? true : false;
              }
              catch (Exception) {
                  vi.bUseVoice = false;
              }

              vi.iVoiceType = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoType", 0, strOldSetFile);
              vi.iSpeed     = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoSpeed", 3, strOldSetFile);
              vi.iTune      = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoPitch", 5, strOldSetFile);
              vi.iVolume    = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoVolume", 7, strOldSetFile);
              vi.iAccent    = 0;
              vi.bInterval  = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "Interval", 1, strOldSetFile);
              vi.bDigit     = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "Digit_Speech", 1, strOldSetFile);
              vi.bSign      = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "Sign_Speech", 1, strOldSetFile);
              break;
            case _OpeVer.   EX2_0:
            case _OpeVer.  EX2_1:
              // The EX2 formats keep the voice flag as its own key under UseFunction, with a
              // fallback of 0.
              vi.bUseVoice     = (ComApi.GetPrivateProfileBoolWrapper ("UseFunction", "VoiceSound", 0, strOldSetFile));
              vi.iVoiceType     = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoType", 0, strOldSetFile);
              vi.iSpeed        = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoSpeed", 3, strOldSetFile);
              vi.iTune         = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoPitch", 5, strOldSetFile);
              vi.iVolume        = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "EchoVolume", 7, strOldSetFile);
              vi.iAccent        = 0;
              vi.bInterval     = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "Interval", 1, strOldSetFile);
              vi.bDigit        = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "Digit_Speech", 1, strOldSetFile);
              vi.bSign         = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "Sign_Speech", 1, strOldSetFile);
              break;
        }
      }
      catch (Exception e)
      {
        ComApi.OutputEventLog(e);
        ComApi.InitVoiceInfo(ref vi, string.Empty);
      }
    }
		/// <summary>
		/// Fills the focus-highlight settings. In VER2_0 and EX1_0, each per-area voice flag is
		/// derived from one shared OpeVoice value, while the EX2 formats read each flag directly
		/// with a fallback of 0.
		/// </summary>
		private void TransFocusInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref FocusInfo fi)
		{
		  try
			{
        bool bTmp;
			  switch (sfv) {
		    case _OpeVer.VER2_0:
		      // OpeVoice is read once and copied into each voice flag whose highlight is on.
		      bTmp = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "OpeVoice", 0, strOldSetFile);
		      // VER2_0 turns all three highlights on but leaves the overall focus feature off. The
		      // volume is fixed at 7, and the colour constant is the same one used as the fallback
		      // elsewhere.
		      fi.bUseFocus        = false;
		      fi.bMenuHighlight   = true;
		      // A voice flag can be true only when its highlight is true. For example, if
		      // MenuHighlight is off, bMenuVoice is false even when OpeVoice is on.
		      fi.bMenuVoice       = (fi.bMenuHighlight?bTmp:false);
		      fi.bWndHighlight    = true;
		      fi.bWndVoice        = (fi.bWndHighlight?bTmp:false);
		      fi.bLinkHighlight   = true;
		      fi.bLinkVoice       = (fi.bLinkHighlight?bTmp:false);
		      fi.iColor           = 0<<16 | 0<<8 | 255;
		      fi.iVolume          = 7;
		      break;
		    case _OpeVer.EX1_0:
		      bTmp = ComApi.GetPrivateProfileBoolWrapper ("VoiceSound", "OpeVoice", 0, strOldSetFile);
		      fi.bMenuHighlight   = ComApi.GetPrivateProfileBoolWrapper ("FocusHighlight", "MenuHighlight", 1, strOldSetFile);
		      fi.bMenuVoice       = (fi.bMenuHighlight?bTmp:false);
		      fi.bWndHighlight    = ComApi.GetPrivateProfileBoolWrapper ("FocusHighlight", "DialogHighlight", 1, strOldSetFile);
		      fi.bWndVoice        = (fi.bWndHighlight?bTmp:false);
		      fi.bLinkHighlight   = ComApi.GetPrivateProfileBoolWrapper ("FocusHighlight", "IEHighlight", 1, strOldSetFile);
		      fi.bLinkVoice       = (fi.bLinkHighlight?bTmp:false);
		      // EX1_0 has no separate master flag, so the feature counts as on when any of the
		      // three highlights is on. It is off only when all three are off.
		      fi.bUseFocus        = (fi.bMenuHighlight || fi.bWndHighlight || fi.bLinkHighlight ? true : false);
		      fi.iColor           = (int)ComApi.GetPrivateProfileIntWrapper ("FocusHighlight", "CsrHighlightColor", 0<<16 | 0<<8 | 255, strOldSetFile);
		      fi.iVolume          = 7;
		      break;
		    case _OpeVer.EX2_0:
		    case _OpeVer.EX2_1:
		      // The EX2 formats read the master flag and each highlight and voice flag
		      // independently. Their fallbacks are 0, unlike the fallback of 1 used for the
		      // highlight keys in EX1_0.
		      fi.bUseFocus        = ComApi.GetPrivateProfileBoolWrapper ("UseFunction", "FocusHighlight", 0, strOldSetFile);
		      fi.bMenuHighlight   = ComApi.GetPrivateProfileBoolWrapper ("FocusHighlight", "MenuHighlight", 0, strOldSetFile);
		      fi.bMenuVoice       = ComApi.GetPrivateProfileBoolWrapper ("FocusHighlight", "MenuVoice", 0, strOldSetFile);
		      fi.bWndHighlight    = ComApi.GetPrivateProfileBoolWrapper ("FocusHighlight", "DialogHighlight", 0, strOldSetFile);
		      fi.bWndVoice        = ComApi.GetPrivateProfileBoolWrapper ("FocusHighlight", "DialogVoice", 0, strOldSetFile);
		      fi.bLinkHighlight   = ComApi.GetPrivateProfileBoolWrapper ("FocusHighlight", "IEHighlight", 0, strOldSetFile);
		      fi.bLinkVoice       = ComApi.GetPrivateProfileBoolWrapper ("FocusHighlight", "IEVoice", 0, strOldSetFile);
		      fi.iColor           = (int)ComApi.GetPrivateProfileIntWrapper ("FocusHighlight", "CsrHighlightColor", 0<<16 | 0<<8 | 255, strOldSetFile);
		      fi.iVolume          = (int)ComApi.GetPrivateProfileIntWrapper ("FocusHighlight", "Volume", 7, strOldSetFile);
		      break;
			  }
			}
			catch (Exception e)
			{
        ComApi.OutputEventLog(e);
				ComApi.InitFocusInfo(ref fi, string.Empty);
			}
		}
		/// <summary>
		/// Fills the sound-effect settings. Each version maps its own stored codes onto the grouped
		/// scan types for move and select, and only EX2_1 reads the read-after-move settings and
		/// volumes, which are otherwise fixed.
		/// </summary>
		private void TransSoundEffectInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, ref SoundEffectInfo sei)
		{
		  try
			{
			  string strUseFunction = string.Empty;
			  int tmp_Scan_Voice;
			  int tmp_Volume_Mode;
			  int tmp_Volume_Mode1;
			  int tmp_Volume_Mode2;
			  int tmp;
			  switch(sfv){
		    case _OpeVer.VER2_0:
		      // VER2_0 always enables keyboard sounds and the switch sound, and fixes every volume
		      // at 7.
		      sei.bKbd                  = true;
		      // A single ScanVoice code drives both scan types. The group type is 2 when bit 0 is
		      // set and 1 otherwise; the key type is 1 below 2 and 2 from there up. For example, 2
		      // gives group 1 and key 2, 1 gives group 2 and key 1, and 3 gives 2 and 2.
		      tmp_Scan_Voice = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "ScanVoice", 2, strOldSetFile);
		      sei.iMoveGrpScanType      = (tmp_Scan_Voice & 0x01) != 0x01 ? 1 : 2;
		      sei.iMoveKeyScanType      = tmp_Scan_Voice < 2 ? 1 : 2;
		      sei.iMoveReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "MoveRead", 3, strOldSetFile);
		      sei.iMoveVolume           = 7;
		      sei.iSelectGrpScanType    = (tmp_Scan_Voice & 0x01) != 0x01 ? 1 : 2;
		      sei.iSelectKeyScanType    = tmp_Scan_Voice < 2 ? 1 : 2;
		      sei.iSelectReadAfterMoveType = 1;
		      sei.iSelectVolume         = 7;
		      sei.bSw                   = true;
		      sei.iSwVolume             = 7;
		      break;
		    case _OpeVer.EX1_0:
		      // Keyboard sound is the digit at index 6 of the flag string, which is '1' in the
		      // fallback.
		      strUseFunction = ComApi.GetPrivateProfileStringWrapper ("UseFunction", "UseFunction", "0101111", 256, strOldSetFile);
		      try {
		          sei.bKbd              = (int.Parse (strUseFunction.Substring (6, 1)) == 1) ? true : false;
		      }
		      catch (Exception) {
		          // Unlike the indicator and voice flags, a parse or length failure here leaves
		          // keyboard sound on.
		          sei.bKbd              = true;
		      }

		      tmp_Scan_Voice = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "ScanVoice", 2, strOldSetFile);
		      tmp_Volume_Mode1          = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "BtnSelectSound", 2, strOldSetFile);
		      tmp_Volume_Mode2          = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "ScanSound", 2, strOldSetFile);
		      // The move type is ScanSound itself when it is 0 or 1, and 2 when it is above 1; the
		      // value 3 is an intermediate mark folded to 2 just below. Negative values pass
		      // through.
		      tmp_Volume_Mode           = tmp_Volume_Mode2 > 1 ? 3 : tmp_Volume_Mode2;
		      // The select type is 2 when ScanSound is odd; otherwise it is BtnSelectSound, with 3
		      // folded to 2. For example, ScanSound 2 with BtnSelectSound 0 gives move 2 and
		      // select 0, while ScanSound 1 gives move 1 and select 2 whatever BtnSelectSound
		      // holds.
		      tmp                       = ((tmp_Volume_Mode2&1) == 1 ? 3 : tmp_Volume_Mode1);
		      tmp_Volume_Mode           = (tmp_Volume_Mode == 3 ? 2 : tmp_Volume_Mode);
		      tmp                       = (tmp == 3 ? 2 : tmp);
		      sei.iMoveGrpScanType      = tmp_Volume_Mode;
		      sei.iMoveKeyScanType      = tmp_Volume_Mode;
		      sei.iMoveReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper ("VoiceSound", "MoveRead", 3, strOldSetFile);
		      sei.iMoveVolume           = 7;
		      sei.iSelectGrpScanType    = tmp;
		      sei.iSelectKeyScanType    = tmp;
		      sei.iSelectReadAfterMoveType = 1;
		      sei.iSelectVolume         = 7;
		      // In EX1_0 only keyboard sound, the switch sound and read-after-move come from the
		      // file; the select read type and all volumes are fixed.
		      sei.bSw                   = ComApi.GetPrivateProfileBoolWrapper ("EffectSound", "SwitchOutputSound", 1, strOldSetFile);
		      sei.iSwVolume             = 7;
		      break;
		    case _OpeVer.EX2_0:
		    case _OpeVer.EX2_1:
		      sei.bKbd                  = ComApi.GetPrivateProfileBoolWrapper ("UseFunction", "EffectSound", 1, strOldSetFile);
		      // Each of the four scan codes is read separately, and a stored 3 becomes 2; every
		      // other value, including 0, is kept as it is.
		      tmp = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "GroupScanMove", 1, strOldSetFile);
		      tmp = (tmp == 3 ? 2 : tmp);
		      sei.iMoveGrpScanType      = tmp;
		      tmp = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "KeyScanMove", 1, strOldSetFile);
		      tmp = (tmp == 3 ? 2 : tmp);
		      sei.iMoveKeyScanType      = tmp;
		      // EX2_0 has no read-after-move or volume keys, so it uses fixed values equal to the
		      // EX2_1 fallbacks.
		      if (sfv == _OpeVer.EX2_0) {
		        sei.iMoveReadAfterMoveType = 3;
		        sei.iMoveVolume           = 7;
		      }
		      else {
		        sei.iMoveReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "MoveAfterReadMove", 3, strOldSetFile);
		        sei.iMoveVolume           = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "VolumeMove", 7, strOldSetFile);
		      }
		      tmp = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "GroupScanSelect", 0, strOldSetFile);
		      tmp = (tmp == 3 ? 2 : tmp);
		      sei.iSelectGrpScanType    = tmp;
		      tmp = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "KeyScanSelect", 2, strOldSetFile);
		      tmp = (tmp == 3 ? 2 : tmp);
		      sei.iSelectKeyScanType    = tmp;
		      if (sfv == _OpeVer.EX2_0) {
		        sei.iSelectReadAfterMoveType = 1;
		        sei.iSelectVolume         = 7;
		      }
		      else {
		        sei.iSelectReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "MoveAfterReadSelect", 1, strOldSetFile);
		        sei.iSelectVolume         = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "VolumeSelect", 7, strOldSetFile);
		      }
		      sei.bSw                   = ComApi.GetPrivateProfileBoolWrapper ("EffectSound", "SwitchOutputSound", 1, strOldSetFile);
		      // The switch-sound volume follows the same rule: fixed at 7 for EX2_0, and read from
		      // VolumeSwitch with a fallback of 7 for EX2_1.
		      if (sfv == _OpeVer.EX2_0) {
		        sei.iSwVolume             = 7;
		      }
		      else {
		        sei.iSwVolume             = (int)ComApi.GetPrivateProfileIntWrapper ("EffectSound", "VolumeSwitch", 7, strOldSetFile);
		      }
		      break;
		  }
		}
		catch (Exception e)
		{
		  // As in the other methods, a failure part-way through logs the exception and resets sei
		  // through InitSoundEffectInfo.
		  ComApi.OutputEventLog(e);
			ComApi.InitSoundEffectInfo(ref sei, string.Empty);
		}
		}
	}
}
