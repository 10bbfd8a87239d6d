/*
 * Loads, saves, copies and compares the set (.ope) and keyboard (.kbd) INI files field by field,
 * and packs and unpacks them as zip archives together with their image, sound and shortcut files.
 * Each settings struct goes through the same steps: Alloc sizes its arrays to ComDefine maxima,
 * Init reads the file (or yields defaults for an empty path), and only then can Save, Copy or Comp
 * run, because they index those arrays. Every write is routed either straight to the file through
 * Win32 or, with bMemory set, through OpeUtil.dll's writer. The remaining helpers cover registry
 * access, window activation, shortcut creation, event-string parsing, native bitmap and licensing
 * calls, and event-log output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;

namespace OpeLib
{
    public partial class ComApi
    {
        #region OpeReg.dll用unmanaged API

        /// <summary>
        /// Wrapped one-to-one by ClearInstallInfo and ViewInstallInfo near the end of the class;
        /// every OpeReg.dll import marshals strings as Unicode.
        /// </summary>
        [DllImport("OpeReg.dll", CharSet = CharSet.Unicode)]
        private static extern void OpeReg_ClearInstallInfo();

        [DllImport("OpeReg.dll", CharSet = CharSet.Unicode)]
        private static extern void OpeReg_ViewInstallInfo();

        /// <summary>
        /// Year, month and day are passed by reference so the native side can write values back;
        /// SetInstallInfo passes those values straight on to OpeReg_SetVoiceLimit.
        /// </summary>
        [DllImport("OpeReg.dll", CharSet = CharSet.Unicode)]
        private static extern void OpeReg_SetInstallInfo(UInt16 usType,
                                                            ref int iYear, ref int iMonth, ref int iDay,
                                                            bool bInit);

        [DllImport("OpeReg.dll", CharSet = CharSet.Unicode)]
        private static extern void OpeReg_SetVoiceLimit(int iYear, int iMonth, int iDay);

        [DllImport("OpeReg.dll", CharSet = CharSet.Unicode)]
        private static extern bool OpeReg_GetOpnvInstPath(ref StringBuilder strOpnvInstPath);

        /// <summary>
        /// Both values are passed by reference and handed back unchanged to the caller of
        /// CheckTryExec.
        /// </summary>
        [DllImport("OpeReg.dll", CharSet = CharSet.Unicode)]
        private static extern bool OpeReg_CheckTryExec(ref uint uiModuleType, ref uint uiSwMode);

        #endregion


        #region OpeSapi.dll用unmanaged API

        /// <summary>
        /// GetWordNum and the three list functions below are exposed to other code through the
        /// public GetSapiWordNum, GetSapiWordList, AddSapiWordList and DelSapiWordList wrappers.
        /// </summary>
        [DllImport("OpeSapi.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWordNum();

        /// <summary>
        /// [In, Out] makes the marshaller copy the SapiWordInfo elements to native memory and back
        /// again, so the native side can fill entries in an array the caller allocated; iWordNum
        /// tells it how many elements to use.
        /// </summary>
        [DllImport("OpeSapi.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWordList(int iWordNum, [In, Out] SapiWordInfo[] stsSapiWordInfo);

        [DllImport("OpeSapi.dll", CharSet = CharSet.Unicode)]
        private static extern int AddWordList(int iWordNum, [In, Out] SapiWordInfo[] stsSapiWordInfo);

        [DllImport("OpeSapi.dll", CharSet = CharSet.Unicode)]
        private static extern int DelWordList(int iWordNum, [In, Out] SapiWordInfo[] stsSapiWordInfo);

        #endregion


        #region OpeUtil.dll用unmanaged API

        /// <summary>
        /// Returns a raw native handle; the public bitmap getters further down forward to this
        /// import and its neighbours.
        /// </summary>
        [DllImport("OpeUtil.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetKbdBmpHandle(ref SetKbdInfo ski,
                                                        ref KbdColorInfo kci,
                                                        IntPtr ipOption);
        [DllImport("OpeUtil.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetKeyBmpHandle(String strSetDir,
                                                        ref KbdColorInfo kciSet,
                                                        bool bFont, bool bColor, ref KbdColorInfo kciKbd,
                                                        ref KeyInfo ki,
                                                        int iSizeX, int iSizeY);

        /// <summary>
        /// DrawScreenButtonHandle and DrawScreenKeyboadHandle are reached through
        /// GetKeyImageBmpHandleFromFile and GetKbdImageBmpHandle, which pass IntPtr.Zero as the
        /// option pointer.
        /// </summary>
        [DllImport("OpeUtil.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawScreenButtonHandle(String strKbdFile, String strSetFile,
                                                            int iX, int iY, IntPtr ipOption);

        [DllImport("OpeUtil.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawScreenKeyboadHandle(String strKbdFile, String strSetFile,
                                                            IntPtr ipOption);

        /// <summary>
        /// ReleaseBmpHandle hands handles from the drawing calls back through this import.
        /// </summary>
        [DllImport("OpeUtil.dll", CharSet = CharSet.Unicode)]
        private static extern void DeleteScreenHandle(IntPtr hImageHandle);

        [DllImport("OpeUtil.dll", CharSet = CharSet.Unicode)]
        public static extern bool OpeWriteLoadIniFile(string strIniFile);

        [DllImport("OpeUtil.dll", CharSet = CharSet.Unicode)]
        public static extern bool OpeWriteIniFile(string strIniFile);

        /// <summary>
        /// WritePrivateProfileStringWrapper sends writes here when bMemory is true, in place of the
        /// Win32 WritePrivateProfileString; the argument order matches the Win32 call.
        /// </summary>
        [DllImport("OpeUtil.dll", CharSet = CharSet.Unicode)]
        public static extern bool OpeWritePrivateProfileString(String strSection, String strKey,
                                                            String strValue, String strIniFile);

        #endregion
        

        /// <summary>
        /// File.Create creates the file or truncates an existing one to zero bytes; the using block
        /// disposes the stream, so the file is left closed and empty.
        /// </summary>
        public static void CreateEmptyFile(String strFile)
        {
            using (FileStream fsEmpty = File.Create(strFile))
            {
                if (fsEmpty != null)
                {
                    fsEmpty.Close();
                }
            }
        }

        /// <summary>
        /// Returns iDefault cast to uint without touching the disk when no file is given, which is
        /// why every Init method called with a null or empty path yields pure defaults. Otherwise
        /// the Win32 lookup returns the stored integer, or iDefault when the key is absent. Callers
        /// cast the result back to int, so a default such as -1 would travel as 4294967295 and come
        /// back as -1.
        /// </summary>
        public static uint GetPrivateProfileIntWrapper(string strAppName, string strKeyName, int iDefault, string strFileName)
        {
            uint uiRet;

            if (String.IsNullOrEmpty(strFileName))
            {
                uiRet = (uint)iDefault;
            }
            else
            {
                // GetPrivateProfileInt also accepts a 0x prefix, which is how the colour values
                // written as hex strings by the Save methods are read back as integers.
                uiRet = ComWin32.GetPrivateProfileInt(strAppName, strKeyName, iDefault, strFileName);
            }

            return uiRet;
        }

        /// <summary>
        /// With no file, strDefault is returned as given; with a file, the Win32 call returns the
        /// stored text, or strDefault when the key is missing.
        /// </summary>
        public static string GetPrivateProfileStringWrapper(string strAppName, string strKeyName, string strDefault, uint uiSize, string strFileName)
        {
            string strRet;

            if (String.IsNullOrEmpty(strFileName))
            {
                strRet = strDefault;
            }
            else
            {
                // The buffer capacity limits the value length; the Win32 call truncates longer
                // values and counts the terminating null, so a uiSize of 16 yields at most 15
                // characters.
                StringBuilder strBuilderRet = new StringBuilder((int)uiSize);
                ComWin32.GetPrivateProfileString(strAppName, strKeyName, strDefault, strBuilderRet, uiSize, strFileName);

                strRet = strBuilderRet.ToString();
            }

            return strRet;
        }

        /// <summary>
        /// Collapses any nonzero integer to true: a stored 2 and a default of 1 both give true, and
        /// only 0 gives false. Without a file path, iDefault alone decides.
        /// </summary>
        public static bool GetPrivateProfileBoolWrapper(string strAppName, string strKeyName, int iDefault, string strFileName)
        {
            bool bRet;

            if (String.IsNullOrEmpty(strFileName))
            {
                if (iDefault == 0)
                {
                    bRet = false;
                }
                else
                {
                    bRet = true;
                }
            }
            else
            {
                // Reads the value as an integer, so text such as "yes" in the file is not
                // recognised as true.
                uint uiRet = ComWin32.GetPrivateProfileInt(strAppName, strKeyName, iDefault, strFileName);
                if (uiRet == 0)
                {
                    bRet = false;
                }
                else
                {
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Booleans are stored as the strings "1" and "0", which GetPrivateProfileBoolWrapper reads
        /// back as nonzero and zero.
        /// </summary>
        private static void WritePrivateProfileBool(string strAppName, string strKeyName, bool bValue, string strFileName, bool bMemory)
        {
            if (bValue == false)
            {
                WritePrivateProfileStringWrapper(strAppName, strKeyName, "0", strFileName, bMemory);
            }
            else
            {
                WritePrivateProfileStringWrapper(strAppName, strKeyName, "1", strFileName, bMemory);
            }
        }

        /// <summary>
        /// Routes every save in this class: bMemory false writes into the INI file through Win32,
        /// bMemory true hands the same section, key, value and path to OpeUtil.dll. Each Save
        /// method passes its bMemory argument down to here unchanged.
        /// </summary>
        private static void WritePrivateProfileStringWrapper(string strAppName, string strKeyName, string strString, string strFileName, bool bMemory)
        {
            if (bMemory == false)
            {
                ComWin32.WritePrivateProfileString(strAppName, strKeyName, strString, strFileName);
            }
            else
            {
                OpeWritePrivateProfileString(strAppName, strKeyName, strString, strFileName);
            }
        }


        #region レジストリ操作wrapper

        /// <summary>
        /// Returns uint.MaxValue as the not-found marker when the key or value is missing or the
        /// read fails; otherwise the stored value is converted to uint.
        /// </summary>
        public static uint GetRegistryDWord(RegistryKey rKey, string strKey, string strSubKey)
        {
            uint ret = uint.MaxValue;

            object val = GetRegistryValue(rKey, strKey, strSubKey);
            if (val != null)
            {
                ret = Convert.ToUInt32(val);
            }

            return ret;
        }

        /// <summary>
        /// Yields null when the key or value is absent, which callers such as CurrentUserSetup and
        /// CreateDefaultLinkFile test with String.IsNullOrEmpty. An empty strSubKey reads the key's
        /// default value, which GetDefaultMailCmd relies on.
        /// </summary>
        public static string GetRegistryString(RegistryKey rKey, string strKey, string strSubKey)
        {
            return (string)GetRegistryValue(rKey, strKey, strSubKey);
        }

        /// <summary>
        /// Opens strKey below rKey read-only and reads strSubKey. When the key does not exist
        /// OpenSubKey yields null and the GetValue call throws; the empty catch turns that, and any
        /// access error, into a null result.
        /// </summary>
        private static object GetRegistryValue(RegistryKey rKey, string strKey, string strSubKey)
        {
            object val = null;

            try
            {
                // The parameter is reused for the subkey, so after a successful open the finally
                // block closes the opened subkey, not the caller's root key.
                rKey = rKey.OpenSubKey(strKey);
                val = rKey.GetValue(strSubKey);
            }
            catch (Exception)
            {
            }
            finally
            {
                // When OpenSubKey returned null there is nothing to close, and the null check
                // skips the Close call.
                if (rKey != null)
                {
                    rKey.Close();
                }
            }

            return val;
        }

        /// <summary>
        /// Stores uiValue with DWord kind through the shared SetRegistryValue path.
        /// </summary>
        public static void SetRegistryDWord(RegistryKey rKey, String strKey, String strSubKey, uint uiValue)
        {
            SetRegistryValue(rKey, strKey, strSubKey, uiValue, RegistryValueKind.DWord);
        }

        /// <summary>
        /// Stores the text with String kind through the shared SetRegistryValue path.
        /// </summary>
        public static void SetRegistryString(RegistryKey rKey, String strKey, String strSubKey, String strValue)
        {
            SetRegistryValue(rKey, strKey, strSubKey, strValue, RegistryValueKind.String);
        }

        /// <summary>
        /// CreateSubKey opens strKey for writing, creating it and any missing parents first. Errors
        /// such as missing write access are swallowed, so the caller gets no signal that the value
        /// was not written.
        /// </summary>
        private static void SetRegistryValue(RegistryKey rKey, String strKey, String strSubKey, Object objValue, RegistryValueKind rvk)
        {
            try
            {
                rKey = rKey.CreateSubKey(strKey);
                rKey.SetValue(strSubKey, objValue, rvk);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (rKey != null)
                {
                    rKey.Close();
                }
            }
        }
        #endregion


        #region csv<=>配列
        /// <summary>
        /// Fills isValue in place from a comma-separated list, parsing at most iMaxValue entries
        /// and never more than the list holds; slots beyond either bound keep their old values. For
        /// "3,1,4" with iMaxValue 2 the array starts 3, 1. A null or empty string leaves the array
        /// untouched.
        /// </summary>
        private static void CsvToArray(String strCsv, ref int[] isValue, int iMaxValue)
        {
            if (!String.IsNullOrEmpty(strCsv))
            {
                String[] strs;

                strs = strCsv.Split(',');
                if (strs.Length > 0)
                {
                    try
                    {
                        //codeanalysis CA1806
                        //必要な型の変換なのでコードを修正したくない
                        for (int i = 0; i < iMaxValue && i < strs.Length; ++i)
                        {
                            // A non-integer entry makes Int32.Parse throw; the catch logs it and
                            // stops, so entries before the bad one stay parsed while the rest keep
                            // their previous values. isValue must be at least as long as the
                            // smaller of iMaxValue and the entry count.
                            isValue[i] = Int32.Parse(strs[i]);
                        }
                    }
                    catch (Exception ex)
                    {
                        ComApi.OutputEventLog(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of CsvToArray: joins the first iMaxValue elements, or fewer if the array is
        /// shorter, with commas. For [5,2,9] and iMaxValue 2 the loop builds "5,2," and the trim
        /// yields "5,2"; an iMaxValue of 0 yields an empty string.
        /// </summary>
        private static String ArrayToCsv(int[] isValue, int iMaxValue)
        {
            String strRets;

            // Csv文字列生成
            strRets = String.Empty;
            for (int i = 0; i < isValue.Length && i < iMaxValue; ++i)
            {
                strRets += isValue[i].ToString() + ",";
            }

            // Drops the separator appended after the last element; the numbers themselves never
            // end in a comma, so nothing else is lost.
            strRets = strRets.TrimEnd(',');

            return strRets;
        }
        #endregion



        /// <summary>
        /// Must run before InitSetupInfo, CopySetupInfo or CompSetupInfo on a new SetupInfo,
        /// because those index into the arrays created here. Sections without arrays have empty
        /// Alloc methods that are still called, so every section goes through the same steps.
        /// </summary>
        public static void AllocSetupInfo(ref SetupInfo si)
        {
            AllocInputInfo(ref si.stInputInfo);

            AllocScanInfo(ref si.stScanInfo);

            AllocKbdInfo(ref si.stScrKbdInfo);

            AllocKbdPosInfo(ref si.stKbdPosInfo);

            AllocKbdColorInfo(ref si.stKbdColorInfo);

            AllocAppInfo(ref si.stAppInfo);

            AllocAssistWordInfo(ref si.stAssistWordInfo);

            AllocIndicatorInfo(ref si.stIndicatorInfo);

            AllocVoiceInfo(ref si.stVoiceInfo);

            AllocFocusInfo(ref si.stFocusInfo);

            AllocSoundEffectInfo(ref si.stSoundEffectInfo);

            AllocReadInfo(ref si.stReadInfo);

            AllocPointerInfo(ref si.stPointerInfo);
        }

        /// <summary>
        /// Reads each section of a set file into si, one sub-struct per call. A null or empty
        /// strPath gives the built-in defaults, since every getter then returns its default; a
        /// missing file gives the same defaults, and InitKbdPosInfo additionally applies its fixed
        /// start-up positions in that case.
        /// </summary>
        public static void InitSetupInfo(ref SetupInfo si, string strPath)
        {
            // The version falls back to "5.0" when the file has no VersionNo entry in [VERSION].
            si.strVersion = GetPrivateProfileStringWrapper("VERSION", "VersionNo", "5.0", ComDefine.MAX_LEN_VERSION, strPath);

            InitInputInfo(ref si.stInputInfo, strPath);

            InitScanInfo(ref si.stScanInfo, strPath);

            InitKbdInfo(ref si.stScrKbdInfo, strPath);

            InitKbdPosInfo(ref si.stKbdPosInfo, strPath);

            InitKbdColorInfo(ref si.stKbdColorInfo, strPath);

            InitAppInfo(ref si.stAppInfo, strPath);

            InitAssistWordInfo(ref si.stAssistWordInfo, strPath);

            InitIndicatorInfo(ref si.stIndicatorInfo, strPath);

            InitVoiceInfo(ref si.stVoiceInfo, strPath);

            InitFocusInfo(ref si.stFocusInfo, strPath);

            InitSoundEffectInfo(ref si.stSoundEffectInfo, strPath);

            InitReadInfo(ref si.stReadInfo, strPath);

            InitPointerInfo(ref si.stPointerInfo, strPath);
        }

        /// <summary>
        /// Writes the version and then each section in the same order InitSetupInfo reads them;
        /// every sub-saver receives the same path and the same bMemory routing flag.
        /// </summary>
        public static void SaveSetupInfo(ref SetupInfo si, string strPath, bool bMemory)
        {
            // The version is written first so a file saved through either route starts with its
            // [VERSION] section.
            WritePrivateProfileStringWrapper("VERSION", "VersionNo", si.strVersion, strPath, bMemory);

            SaveInputInfo(ref si.stInputInfo, strPath, bMemory);

            SaveScanInfo(ref si.stScanInfo, strPath, bMemory);

            SaveKbdInfo(ref si.stScrKbdInfo, strPath, bMemory);

            SaveKbdPosInfo(ref si.stKbdPosInfo, strPath, bMemory);

            SaveKbdColorInfo(ref si.stKbdColorInfo, strPath, bMemory);

            SaveAppInfo(ref si.stAppInfo, strPath, bMemory);

            SaveAssistWordInfo(ref si.stAssistWordInfo, strPath, bMemory);

            SaveIndicatorInfo(ref si.stIndicatorInfo, strPath, bMemory);

            SaveVoiceInfo(ref si.stVoiceInfo, strPath, bMemory);

            SaveFocusInfo(ref si.stFocusInfo, strPath, bMemory);

            SaveSoundEffectInfo(ref si.stSoundEffectInfo, strPath, bMemory);

            SaveReadInfo(ref si.stReadInfo, strPath, bMemory);

            SavePointerInfo(ref si.stPointerInfo, strPath, bMemory);
        }

        /// <summary>
        /// Copies field by field into siDst, whose arrays must already exist from AllocSetupInfo.
        /// Array contents are copied element by element, so siSrc and siDst do not end up sharing
        /// arrays through this call.
        /// </summary>
        public static void CopySetupInfo(ref SetupInfo siSrc, ref SetupInfo siDst)
        {
            siDst.strVersion = siSrc.strVersion;

            CopyInputInfo(ref siSrc.stInputInfo, ref siDst.stInputInfo);

            CopyScanInfo(ref siSrc.stScanInfo, ref siDst.stScanInfo);

            CopyKbdInfo(ref siSrc.stScrKbdInfo, ref siDst.stScrKbdInfo);

            CopyKbdPosInfo(ref siSrc.stKbdPosInfo, ref siDst.stKbdPosInfo);

            CopyKbdColorInfo(ref siSrc.stKbdColorInfo, ref siDst.stKbdColorInfo);

            CopyAppInfo(ref siSrc.stAppInfo, ref siDst.stAppInfo);

            CopyAssistWordInfo(ref siSrc.stAssistWordInfo, ref siDst.stAssistWordInfo);

            CopyIndicatorInfo(ref siSrc.stIndicatorInfo, ref siDst.stIndicatorInfo);

            CopyVoiceInfo(ref siSrc.stVoiceInfo, ref siDst.stVoiceInfo);

            CopyFocusInfo(ref siSrc.stFocusInfo, ref siDst.stFocusInfo);

            CopySoundEffectInfo(ref siSrc.stSoundEffectInfo, ref siDst.stSoundEffectInfo);

            CopyReadInfo(ref siSrc.stReadInfo, ref siDst.stReadInfo);

            CopyPointerInfo(ref siSrc.stPointerInfo, ref siDst.stPointerInfo);
        }

        /// <summary>
        /// Returns false at the first differing section and true only when all thirteen section
        /// comparisons match; strVersion takes no part in the comparison.
        /// </summary>
        public static bool CompSetupInfo(ref SetupInfo siSrc, ref SetupInfo siDst)
        {
            bool bRet;

            // The order of checks only affects how soon a difference is found, not the result.
            bRet = CompInputInfo(ref siSrc.stInputInfo, ref siDst.stInputInfo);
            if (bRet == false) return false;

            bRet = CompScanInfo(ref siSrc.stScanInfo, ref siDst.stScanInfo);
            if (bRet == false) return false;

            bRet = CompKbdInfo(ref siSrc.stScrKbdInfo, ref siDst.stScrKbdInfo);
            if (bRet == false) return false;

            bRet = CompKbdPosInfo(ref siSrc.stKbdPosInfo, ref siDst.stKbdPosInfo);
            if (bRet == false) return false;

            bRet = CompKbdColorInfo(ref siSrc.stKbdColorInfo, ref siDst.stKbdColorInfo);
            if (bRet == false) return false;

            bRet = CompAppInfo(ref siSrc.stAppInfo, ref siDst.stAppInfo);
            if (bRet == false) return false;

            bRet = CompAssistWordInfo(ref siSrc.stAssistWordInfo, ref siDst.stAssistWordInfo);
            if (bRet == false) return false;

            bRet = CompIndicatorInfo(ref siSrc.stIndicatorInfo, ref siDst.stIndicatorInfo);
            if (bRet == false) return false;

            bRet = CompVoiceInfo(ref siSrc.stVoiceInfo, ref siDst.stVoiceInfo);
            if (bRet == false) return false;

            bRet = CompFocusInfo(ref siSrc.stFocusInfo, ref siDst.stFocusInfo);
            if (bRet == false) return false;

            bRet = CompSoundEffectInfo(ref siSrc.stSoundEffectInfo, ref siDst.stSoundEffectInfo);
            if (bRet == false) return false;

            bRet = CompReadInfo(ref siSrc.stReadInfo, ref siDst.stReadInfo);
            if (bRet == false) return false;

            bRet = CompPointerInfo(ref siSrc.stPointerInfo, ref siDst.stPointerInfo);
            if (bRet == false) return false;

            return true;
        }

        #region InputInfo操作
        /// <summary>
        /// InputInfo holds only scalars, so there is nothing to allocate; the method lets
        /// AllocSetupInfo treat every section alike.
        /// </summary>
        public static void AllocInputInfo(ref InputInfo ii)
        {
            //配列はない
        }

        /// <summary>
        /// Reads the [Input] section: the three input switches default to off and the timing values
        /// fall back to their ComDefine defaults when absent.
        /// </summary>
        public static void InitInputInfo(ref InputInfo ii, string strPath)
        {
            string strAppName = "Input";

            ii.bUseSw = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseSw", 0, strPath);
            ii.iSwExecType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SwExecType", 0, strPath);
            // Timings are kept as integer milliseconds; GetSetFileOutline divides them by 1000 for
            // display, so 1500 is shown as 1.5 seconds.
            ii.iSwFuncFixTime = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SwFuncFixTime", ComDefine.DEF_SW_FUNC_FIX_TIME, strPath);
            ii.iSwInputFixTime = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SwInputFixTime", ComDefine.DEF_SW_INPUT_FIX_TIME, strPath);
            ii.iSwFuncValidTime = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SwFuncValidTime", ComDefine.DEF_SW_FUNC_VALID_TIME, strPath);

            ii.bUseTenkey = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseTenkey", 0, strPath);
            ii.iKeyInputFixTime = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "KeyInputFixTime", ComDefine.DEF_KEY_INPUT_FIX_TIME, strPath);

            ii.bUseMouse = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseMouse", 0, strPath);
        }

        /// <summary>
        /// Writes back exactly the keys InitInputInfo reads, integers in decimal and switches as
        /// "0" or "1", so a save followed by a load reproduces the struct.
        /// </summary>
        public static void SaveInputInfo(ref InputInfo ii, string strPath, bool bMemory)
        {
            string strAppName = "Input";

            ComApi.WritePrivateProfileBool(strAppName, "UseSw", ii.bUseSw, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SwExecType", ii.iSwExecType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SwFuncFixTime", ii.iSwFuncFixTime.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SwInputFixTime", ii.iSwInputFixTime.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SwFuncValidTime", ii.iSwFuncValidTime.ToString(), strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "UseTenkey", ii.bUseTenkey, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "KeyInputFixTime", ii.iKeyInputFixTime.ToString(), strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "UseMouse", ii.bUseMouse, strPath, bMemory);
        }

        /// <summary>
        /// Plain value copy; InputInfo has no arrays, so nothing is shared afterwards.
        /// </summary>
        public static void CopyInputInfo(ref InputInfo iiSrc, ref InputInfo iiDst)
        {
            iiDst.bUseSw = iiSrc.bUseSw;
            iiDst.iSwExecType = iiSrc.iSwExecType;
            iiDst.iSwFuncFixTime = iiSrc.iSwFuncFixTime;
            iiDst.iSwInputFixTime = iiSrc.iSwInputFixTime;
            iiDst.iSwFuncValidTime = iiSrc.iSwFuncValidTime;

            iiDst.bUseTenkey = iiSrc.bUseTenkey;
            iiDst.iKeyInputFixTime = iiSrc.iKeyInputFixTime;

            iiDst.bUseMouse = iiSrc.bUseMouse;
        }

        /// <summary>
        /// Checks every field InitInputInfo fills and stops at the first mismatch; swapping the
        /// arguments gives the same result.
        /// </summary>
        public static bool CompInputInfo(ref InputInfo iiSrc, ref InputInfo iiDst)
        {
            if (iiDst.bUseSw != iiSrc.bUseSw) return false;
            if (iiDst.iSwExecType != iiSrc.iSwExecType) return false;
            if (iiDst.iSwFuncFixTime != iiSrc.iSwFuncFixTime) return false;
            if (iiDst.iSwInputFixTime != iiSrc.iSwInputFixTime) return false;
            if (iiDst.iSwFuncValidTime != iiSrc.iSwFuncValidTime) return false;

            if (iiDst.bUseTenkey != iiSrc.bUseTenkey) return false;
            if (iiDst.iKeyInputFixTime != iiSrc.iKeyInputFixTime) return false;

            if (iiDst.bUseMouse != iiSrc.bUseMouse) return false;

            return true;
        }
        #endregion


        #region ScanInfo操作

        /// <summary>
        /// Creates both jump-position arrays and the three switch tables; InitScanInfo writes into
        /// all of them, so this must come first.
        /// </summary>
        public static void AllocScanInfo(ref ScanInfo si)
        {
            si.stsScrJumpPosInfo = new PosInfo[ComDefine.MAX_CNT_JUMP_POS_SCR];
            si.stsSwJumpPosInfo = new PosInfo[ComDefine.MAX_CNT_JUMP_POS_SW];

            // Each of the three switch tables gets its own nested arrays, so the automatic, manual
            // and screen scans never share function slots.
            AllocSetSwInfo(ref si.stAutoKbdScanSwInfo);

            AllocSetSwInfo(ref si.stHandKbdScanSwInfo);

            AllocSetSwInfo(ref si.stScrScanSwInfo);
        }

        /// <summary>
        /// Reads the [Scan] section plus the three switch tables and the two jump-position lists
        /// that hang off it.
        /// </summary>
        public static void InitScanInfo(ref ScanInfo si, string strPath)
        {
            string strAppName = "Scan";

            // The switch count is not clamped here; it only limits how many switch entries
            // SaveScanInfo writes, while this method always reads the full MAX_CNT_SW entries.
            si.iSwNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SwNum", ComDefine.DEF_SW_NUM, strPath);

            si.bUseKbdScan = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseKbdScan", 1, strPath);
            si.iScanType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ScanType", 0, strPath);
            si.iScanSpanLo = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ScanSpanLo", ComDefine.DEF_SCAN_SPAN_LO, strPath);
            si.iScanSpanHigh = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ScanSpanHigh", ComDefine.DEF_SCAN_SPAN_HIGH, strPath);
            si.iScanRepeatNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ScanRepeatNum", ComDefine.DEF_SCAN_REPEAT_NUM, strPath);

            // Each scan type reads from its own section (AutoKbdScanSw, HandKbdScanSw or
            // ScrScanSw), chosen inside InitSetSwInfo from the _ScanType value.
            InitSetSwInfo(ref si.stAutoKbdScanSwInfo, strPath, (int)_ScanType.AUTO, ComDefine.MAX_CNT_SW);

            InitSetSwInfo(ref si.stHandKbdScanSwInfo, strPath, (int)_ScanType.HAND, ComDefine.MAX_CNT_SW);

            si.bUseScrScan = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseScrScan", 0, strPath);

            // Screen and switch jump positions are read from the sections ScrScanPos and SwPos,
            // under keys Pos0, Pos1 and so on, as built by InitPosInfo.
            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; ++i)
            {
                ComApi.InitPosInfo(ref si.stsScrJumpPosInfo[i], strPath, "ScrScan", i);
            }

            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SW; ++i)
            {
                ComApi.InitPosInfo(ref si.stsSwJumpPosInfo[i], strPath, "Sw", i);
            }

            InitSetSwInfo(ref si.stScrScanSwInfo, strPath, (int)_ScanType.SCR, ComDefine.MAX_CNT_SW);
        }

        /// <summary>
        /// Unlike the reader, this writes the switch tables only for the first iSwNum switches;
        /// entries beyond that stay in memory without being saved, so a later load gives them
        /// whatever the file still holds or defaults.
        /// </summary>
        public static void SaveScanInfo(ref ScanInfo si, string strPath, bool bMemory)
        {
            string strAppName = "Scan";

            ComApi.WritePrivateProfileStringWrapper(strAppName, "SwNum", si.iSwNum.ToString(), strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "UseKbdScan", si.bUseKbdScan, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "ScanType", si.iScanType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "ScanSpanLo", si.iScanSpanLo.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "ScanSpanHigh", si.iScanSpanHigh.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "ScanRepeatNum", si.iScanRepeatNum.ToString(), strPath, bMemory);

            ComApi.SaveSetSwInfo(ref si.stAutoKbdScanSwInfo, strPath, (int)_ScanType.AUTO, si.iSwNum, bMemory);

            ComApi.SaveSetSwInfo(ref si.stHandKbdScanSwInfo, strPath, (int)_ScanType.HAND, si.iSwNum, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "UseScrScan", si.bUseScrScan, strPath, bMemory);

            // All jump positions are written, used or not, so the file always carries the full
            // ScrScanPos and SwPos lists.
            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; ++i)
            {
                ComApi.SavePosInfo(ref si.stsScrJumpPosInfo[i], strPath, "ScrScan", i, bMemory);
            }

            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SW; ++i)
            {
                ComApi.SavePosInfo(ref si.stsSwJumpPosInfo[i], strPath, "Sw", i, bMemory);
            }

            ComApi.SaveSetSwInfo(ref si.stScrScanSwInfo, strPath, (int)_ScanType.SCR, si.iSwNum, bMemory);
        }

        /// <summary>
        /// Copies all MAX_CNT_SW switch entries, not just iSwNum, so entries beyond the configured
        /// count survive a copy even though SaveScanInfo does not write them.
        /// </summary>
        public static void CopyScanInfo(ref ScanInfo siSrc, ref ScanInfo siDst)
        {
            siDst.iSwNum = siSrc.iSwNum;

            siDst.bUseKbdScan = siSrc.bUseKbdScan;
            siDst.iScanType = siSrc.iScanType;
            siDst.iScanSpanLo = siSrc.iScanSpanLo;
            siDst.iScanSpanHigh = siSrc.iScanSpanHigh;
            siDst.iScanRepeatNum = siSrc.iScanRepeatNum;

            // CopySetSwInfo copies into siDst's existing nested arrays, so those must already be
            // allocated by AllocScanInfo.
            CopySetSwInfo(ref siSrc.stAutoKbdScanSwInfo, ref siDst.stAutoKbdScanSwInfo);

            CopySetSwInfo(ref siSrc.stHandKbdScanSwInfo, ref siDst.stHandKbdScanSwInfo);

            siDst.bUseScrScan = siSrc.bUseScrScan;

            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; ++i)
            {
                ComApi.CopyPosInfo(ref siSrc.stsScrJumpPosInfo[i], ref siDst.stsScrJumpPosInfo[i]);
            }

            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SW; ++i)
            {
                ComApi.CopyPosInfo(ref siSrc.stsSwJumpPosInfo[i], ref siDst.stsSwJumpPosInfo[i]);
            }

            CopySetSwInfo(ref siSrc.stScrScanSwInfo, ref siDst.stScrScanSwInfo);
        }

        /// <summary>
        /// Compares the full switch tables and both jump-position arrays, so a difference in an
        /// entry beyond iSwNum still counts as a change.
        /// </summary>
        public static bool CompScanInfo(ref ScanInfo siSrc, ref ScanInfo siDst)
        {
            if (siDst.iSwNum != siSrc.iSwNum) return false;

            if (siDst.bUseKbdScan != siSrc.bUseKbdScan) return false;
            if (siDst.iScanType != siSrc.iScanType) return false;
            if (siDst.iScanSpanLo != siSrc.iScanSpanLo) return false;
            if (siDst.iScanSpanHigh != siSrc.iScanSpanHigh) return false;
            if (siDst.iScanRepeatNum != siSrc.iScanRepeatNum) return false;

            bool bRet;

            bRet = CompSetSwInfo(ref siSrc.stAutoKbdScanSwInfo, ref siDst.stAutoKbdScanSwInfo);
            if (bRet == false) return false;

            bRet = CompSetSwInfo(ref siSrc.stHandKbdScanSwInfo, ref siDst.stHandKbdScanSwInfo);
            if (bRet == false) return false;

            if (siDst.bUseScrScan != siSrc.bUseScrScan) return false;

            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; ++i)
            {
                bRet = CompPosInfo(ref siSrc.stsScrJumpPosInfo[i], ref siDst.stsScrJumpPosInfo[i]);
                if (bRet == false) return false;
            }

            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SW; ++i)
            {
                bRet = CompPosInfo(ref siSrc.stsSwJumpPosInfo[i], ref siDst.stsSwJumpPosInfo[i]);
                if (bRet == false) return false;
            }

            bRet = CompSetSwInfo(ref siSrc.stScrScanSwInfo, ref siDst.stScrScanSwInfo);
            if (bRet == false) return false;

            return true;
        }
        #endregion


        #region KbdInfo操作

        /// <summary>
        /// Creates the fixed array of MAX_CNT_ENTRY_KBD entries; entries hold no arrays of their
        /// own, so AllocEntryKbdInfo has nothing to add.
        /// </summary>
        public static void AllocKbdInfo(ref ScrKbdInfo ki)
        {
            ki.stsEntryKbdInfo = new EntryKbdInfo[ComDefine.MAX_CNT_ENTRY_KBD];

            for (int i = 0; i < ki.iEntryKbdNum; ++i)
            {
                AllocEntryKbdInfo(ref ki.stsEntryKbdInfo[i]);
            }
        }

        /// <summary>
        /// Reads the [ScrKbd] section and the list of registered keyboards stored in [EntryKbd].
        /// </summary>
        public static void InitKbdInfo(ref ScrKbdInfo ki, string strPath)
        {
            string strAppName = "ScrKbd";

            ki.bUseScrKbd = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseScrKbd", 0, strPath);

            // A stored count larger than the array is clamped so every later loop bounded by
            // iEntryKbdNum stays inside it; if the maximum were 10, a stored 12 would become 10.
            ki.iEntryKbdNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "EntryKbdNum", 0, strPath);
            if (ki.iEntryKbdNum > ComDefine.MAX_CNT_ENTRY_KBD)
            {
                ki.iEntryKbdNum = ComDefine.MAX_CNT_ENTRY_KBD;
            }

            // All slots are read regardless of the count, so slots past iEntryKbdNum hold whatever
            // the file has for them, or defaults.
            for (int i = 0; i < ComDefine.MAX_CNT_ENTRY_KBD; ++i)
            {
                ComApi.InitEntryKbdInfo(ref ki.stsEntryKbdInfo[i], strPath, i);
            }

            // The wait time falls back to ComDefine.DEF_WAIT_TIME; GetSetFileOutline shows it
            // divided by 1000 as seconds.
            ki.bAutoHideKbd = ComApi.GetPrivateProfileBoolWrapper(strAppName, "AutoHideKbd", 0, strPath);
            ki.iWaitTime = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "WaitTime", ComDefine.DEF_WAIT_TIME, strPath);
        }

        /// <summary>
        /// Writes nothing at all, not even the switches, when iEntryKbdNum exceeds the array size,
        /// which InitKbdInfo prevents for loaded data.
        /// </summary>
        public static void SaveKbdInfo(ref ScrKbdInfo ki, string strPath, bool bMemory)
        {
            if (ki.iEntryKbdNum <= ComDefine.MAX_CNT_ENTRY_KBD)
            {
                string strAppName = "ScrKbd";

                ComApi.WritePrivateProfileBool(strAppName, "UseScrKbd", ki.bUseScrKbd, strPath, bMemory);

                ComApi.WritePrivateProfileStringWrapper(strAppName, "EntryKbdNum", ki.iEntryKbdNum.ToString(), strPath, bMemory);

                // Only the first iEntryKbdNum entries are written; keys with higher indexes
                // already in the file are not removed by this method.
                for (int i = 0; i < ki.iEntryKbdNum; ++i)
                {
                    ComApi.SaveEntryKbdInfo(ref ki.stsEntryKbdInfo[i], strPath, i, bMemory);
                }

                ComApi.WritePrivateProfileBool(strAppName, "AutoHideKbd", ki.bAutoHideKbd, strPath, bMemory);
                ComApi.WritePrivateProfileStringWrapper(strAppName, "WaitTime", ki.iWaitTime.ToString(), strPath, bMemory);
            }
        }

        /// <summary>
        /// Copies the count and only that many entries; kiDst.stsEntryKbdInfo must already be
        /// allocated and be at least that long.
        /// </summary>
        public static void CopyKbdInfo(ref ScrKbdInfo kiSrc, ref ScrKbdInfo kiDst)
        {
            kiDst.bUseScrKbd = kiSrc.bUseScrKbd;

            kiDst.iEntryKbdNum = kiSrc.iEntryKbdNum;
            for (int i = 0; i < kiSrc.iEntryKbdNum; ++i)
            {
                ComApi.CopyEntryKbdInfo(ref kiSrc.stsEntryKbdInfo[i], ref kiDst.stsEntryKbdInfo[i]);
            }

            kiDst.bAutoHideKbd = kiSrc.bAutoHideKbd;
            kiDst.iWaitTime = kiSrc.iWaitTime;
        }

        /// <summary>
        /// Two keyboard lists are equal only with the same count and equal entries up to it; slots
        /// past the count are ignored.
        /// </summary>
        public static bool CompKbdInfo(ref ScrKbdInfo kiSrc, ref ScrKbdInfo kiDst)
        {
            if (kiDst.bUseScrKbd != kiSrc.bUseScrKbd) return false;

            if (kiDst.iEntryKbdNum != kiSrc.iEntryKbdNum) return false;
            for (int i = 0; i < kiSrc.iEntryKbdNum; ++i)
            {
                bool bRet = ComApi.CompEntryKbdInfo(ref kiSrc.stsEntryKbdInfo[i], ref kiDst.stsEntryKbdInfo[i]);
                if (bRet == false) return false;
            }

            if (kiDst.bAutoHideKbd != kiSrc.bAutoHideKbd) return false;
            if (kiDst.iWaitTime != kiSrc.iWaitTime) return false;

            return true;
        }
        #endregion


        #region EntryKbdInfo操作
        public static void AllocEntryKbdInfo(ref EntryKbdInfo eki)
        {
            //配列はない
        }

        /// <summary>
        /// Entry i lives in the EntryKbd section under keys Name{i}, View{i} and Start{i}; for
        /// index 2 the name is read from Name2.
        /// </summary>
        public static void InitEntryKbdInfo(ref EntryKbdInfo eki, string strPath, int iIndex)
        {
            string strAppName = "EntryKbd";

            eki.strName = ComApi.GetPrivateProfileStringWrapper(strAppName, "Name" + iIndex,
                                string.Empty, ComDefine.MAX_LEN_FILE_NAME, strPath);

            // A missing entry is listed (View defaults to 1) but not started at launch (Start
            // defaults to 0).
            eki.bView = ComApi.GetPrivateProfileBoolWrapper(strAppName, "View" + iIndex, 1, strPath);

            eki.bStart = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Start" + iIndex, 0, strPath);
        }

        /// <summary>
        /// Writes the same three indexed keys InitEntryKbdInfo reads; the index comes from the
        /// caller's loop position.
        /// </summary>
        public static void SaveEntryKbdInfo(ref EntryKbdInfo eki, string strPath, int iIndex, bool bMemory)
        {
            string strAppName = "EntryKbd";

            ComApi.WritePrivateProfileStringWrapper(strAppName, "Name" + iIndex, eki.strName, strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "View" + iIndex, eki.bView, strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "Start" + iIndex, eki.bStart, strPath, bMemory);
        }

        public static void CopyEntryKbdInfo(ref EntryKbdInfo ekiSrc, ref EntryKbdInfo ekiDst)
        {
            ekiDst.strName = ekiSrc.strName;
            ekiDst.bView = ekiSrc.bView;
            ekiDst.bStart = ekiSrc.bStart;
        }

        public static bool CompEntryKbdInfo(ref EntryKbdInfo ekiSrc, ref EntryKbdInfo ekiDst)
        {
            if (ekiDst.strName != ekiSrc.strName) return false;

            if (ekiDst.bView != ekiSrc.bView) return false;

            if (ekiDst.bStart != ekiSrc.bStart) return false;

            return true;
        }
        #endregion


        #region KbdPosInfo操作
        /// <summary>
        /// Both arrays have MAX_CNT_KBD_POS slots and are paired by index: bsUse[i] says whether
        /// stsViewPosInfo[i] is in use.
        /// </summary>
        public static void AllocKbdPosInfo(ref KbdPosInfo kpi)
        {
            kpi.bsUse = new bool[ComDefine.MAX_CNT_KBD_POS];
            kpi.stsViewPosInfo = new PosInfo[ComDefine.MAX_CNT_KBD_POS];
        }

        public static void InitKbdPosInfo(ref KbdPosInfo kpi, string strPath)
        {
            string strAppName = "KbdPos";

            for (int i = 0; i < ComDefine.MAX_CNT_KBD_POS; ++i)
            {
                // Flags are keyed Use0, Use1 and so on in [KbdPos]; the matching positions go to
                // the KbdPos section under Pos{i} through InitPosInfo.
                kpi.bsUse[i] = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Use" + i, 0, strPath);

                ComApi.InitPosInfo(ref kpi.stsViewPosInfo[i], strPath, "Kbd", i);
            }

            // 起動時の状態かつ設定がない場合は初期値を設定する
            if (String.IsNullOrEmpty(strPath) || (File.Exists(strPath) == false))
            {
                // With no path or no file, slots 0 and 1 are switched on as the start-up
                // positions; this requires MAX_CNT_KBD_POS of at least 2. InitPosInfo has already
                // zeroed every slot in this case.
                kpi.bsUse[0] = true;
                kpi.bsUse[1] = true;
                // Slot 0 sits 2 units in from the top-left corner and slot 1 2 units in from the
                // bottom-right; GetSetFileOutline labels these offsets as dots.
                kpi.stsViewPosInfo[0].iBasePosType = (int)_BasePositionType.SCR_TOP_LEFT;
                kpi.stsViewPosInfo[0].iY = 2;
                kpi.stsViewPosInfo[0].iX = 2;
                kpi.stsViewPosInfo[1].iBasePosType = (int)_BasePositionType.SCR_BOTTOM_RIGHT;
                kpi.stsViewPosInfo[1].iY = 2;
                kpi.stsViewPosInfo[1].iX = 2;
            }
        }

        /// <summary>
        /// Writes every slot, used or not, so the file always carries all MAX_CNT_KBD_POS flags and
        /// positions.
        /// </summary>
        public static void SaveKbdPosInfo(ref KbdPosInfo kpi, string strPath, bool bMemory)
        {
            string strAppName = "KbdPos";

            for (int i = 0; i < ComDefine.MAX_CNT_KBD_POS; ++i)
            {
                ComApi.WritePrivateProfileBool(strAppName, "Use" + i, kpi.bsUse[i], strPath, bMemory);

                ComApi.SavePosInfo(ref kpi.stsViewPosInfo[i], strPath, "Kbd", i, bMemory);
            }
        }

        /// <summary>
        /// Copies every slot because all slots are saved and compared, not just those in use.
        /// </summary>
        public static void CopyKbdPosInfo(ref KbdPosInfo kpiSrc, ref KbdPosInfo kpiDst)
        {
            for (int i = 0; i < ComDefine.MAX_CNT_KBD_POS; ++i)
            {
                kpiDst.bsUse[i] = kpiSrc.bsUse[i];
                ComApi.CopyPosInfo(ref kpiSrc.stsViewPosInfo[i], ref kpiDst.stsViewPosInfo[i]);
            }
        }

        /// <summary>
        /// Returns false at the first slot whose flag or position differs, including slots that are
        /// switched off.
        /// </summary>
        public static bool CompKbdPosInfo(ref KbdPosInfo kpiSrc, ref KbdPosInfo kpiDst)
        {
            for (int i = 0; i < ComDefine.MAX_CNT_KBD_POS; ++i)
            {
                if (kpiDst.bsUse[i] != kpiSrc.bsUse[i]) return false;

                bool bRet = ComApi.CompPosInfo(ref kpiSrc.stsViewPosInfo[i], ref kpiDst.stsViewPosInfo[i]);
                if (bRet == false) return false;
            }

            return true;
        }
        #endregion


        #region KbdColorInfo操作
        public static void AllocKbdColorInfo(ref KbdColorInfo kci)
        {
            //配列はない
        }

        /// <summary>
        /// Reads [KbdColor]: the font name falls back to a fixed built-in name and each colour to
        /// its ComDefine default; colours saved as 0x-prefixed hex are parsed back to integers by
        /// the Win32 reader.
        /// </summary>
        public static void InitKbdColorInfo(ref KbdColorInfo kci, string strPath)
        {
            string strAppName = "KbdColor";

            kci.strFontName = ComApi.GetPrivateProfileStringWrapper(strAppName, "FontName", "ＭＳ Ｐゴシック", ComDefine.MAX_LEN_FONT_NAME, strPath);
            kci.iFontSize = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "FontSize", ComDefine.DEF_SIZE_FONT, strPath);
            kci.bBold = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Bold", 0, strPath);

            // Each display state has a text and a background colour, read as a pair with matching
            // defaults.
            kci.iNormalText = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "NormalText", ComDefine.DEF_COLOR_KEY_TEXT, strPath);
            kci.iNormalBack = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "NormalBack", ComDefine.DEF_COLOR_KEY_BACK, strPath);

            kci.iExecText = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ExecText", ComDefine.DEF_COLOR_KEY_EXEC_TEXT, strPath);
            kci.iExecBack = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ExecBack", ComDefine.DEF_COLOR_KEY_EXEC_BACK, strPath);

            kci.iInvalidText = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "InvalidText", ComDefine.DEF_COLOR_KEY_INVALID_TEXT, strPath);
            kci.iInvalidBack = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "InvalidBack", ComDefine.DEF_COLOR_KEY_INVALID_BACK, strPath);

            kci.iLock1Text = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Lock1Text", ComDefine.DEF_COLOR_KEY_LOCK1_TEXT, strPath);
            kci.iLock1Back = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Lock1Back", ComDefine.DEF_COLOR_KEY_LOCK1_BACK, strPath);

            kci.iLock2Text = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Lock2Text", ComDefine.DEF_COLOR_KEY_LOCK2_TEXT, strPath);
            kci.iLock2Back = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Lock2Back", ComDefine.DEF_COLOR_KEY_LOCK2_BACK, strPath);

            kci.iGrpText = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "GrpText", ComDefine.DEF_COLOR_KEY_GRP_TEXT, strPath);
            kci.iGrpBack = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "GrpBack", ComDefine.DEF_COLOR_KEY_GRP_BACK, strPath);

            kci.iScanText = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ScanText", ComDefine.DEF_COLOR_KEY_SCAN_TEXT, strPath);
            kci.iScanBack = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ScanBack", ComDefine.DEF_COLOR_KEY_SCAN_BACK, strPath);

            kci.iContinueMark = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ContinueMark", ComDefine.DEF_COLOR_KEY_CONTINUE_MARK, strPath);

            kci.iKbdFrame = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "KbdFrame", ComDefine.DEF_COLOR_KBD_FRAME, strPath);

            kci.bNormalTextShare = ComApi.GetPrivateProfileBoolWrapper(strAppName, "NormalTextShare", 0, strPath);
        }

        /// <summary>
        /// Writes font fields as plain values and each colour as "0x" followed by six lowercase hex
        /// digits of its low 24 bits, so any top byte is dropped.
        /// </summary>
        public static void SaveKbdColorInfo(ref KbdColorInfo kci, string strPath, bool bMemory)
        {
            string strAppName = "KbdColor";

            ComApi.WritePrivateProfileStringWrapper(strAppName, "FontName", kci.strFontName, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "FontSize", kci.iFontSize.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, "Bold", kci.bBold, strPath, bMemory);

            // An iNormalText of 0x01FF8040 is masked to 0xFF8040 and written as "0xff8040", which
            // reads back as 0x00FF8040.
            ComApi.WritePrivateProfileStringWrapper(strAppName, "NormalText", "0x" + (kci.iNormalText & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "NormalBack", "0x" + (kci.iNormalBack & 0x00ffffff).ToString("x6"), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "ExecText", "0x" + (kci.iExecText & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "ExecBack", "0x" + (kci.iExecBack & 0x00ffffff).ToString("x6"), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "InvalidText", "0x" + (kci.iInvalidText & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "InvalidBack", "0x" + (kci.iInvalidBack & 0x00ffffff).ToString("x6"), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "Lock1Text", "0x" + (kci.iLock1Text & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "Lock1Back", "0x" + (kci.iLock1Back & 0x00ffffff).ToString("x6"), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "Lock2Text", "0x" + (kci.iLock2Text & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "Lock2Back", "0x" + (kci.iLock2Back & 0x00ffffff).ToString("x6"), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "GrpText", "0x" + (kci.iGrpText & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "GrpBack", "0x" + (kci.iGrpBack & 0x00ffffff).ToString("x6"), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "ScanText", "0x" + (kci.iScanText & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "ScanBack", "0x" + (kci.iScanBack & 0x00ffffff).ToString("x6"), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "ContinueMark", "0x" + (kci.iContinueMark & 0x00ffffff).ToString("x6"), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "KbdFrame", "0x" + (kci.iKbdFrame & 0x00ffffff).ToString("x6"), strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "NormalTextShare", kci.bNormalTextShare, strPath, bMemory);
        }
        
        /// <summary>
        /// Value copy of every colour and font field; strings are immutable, so sharing them
        /// between the two structs is harmless.
        /// </summary>
        public static void CopyKbdColorInfo(ref KbdColorInfo kciSrc, ref KbdColorInfo kciDst)
        {
            kciDst.strFontName = kciSrc.strFontName;
            kciDst.iFontSize = kciSrc.iFontSize;
            kciDst.bBold = kciSrc.bBold;

            kciDst.iNormalText = kciSrc.iNormalText;
            kciDst.iNormalBack = kciSrc.iNormalBack;

            kciDst.iExecText = kciSrc.iExecText;
            kciDst.iExecBack = kciSrc.iExecBack;

            kciDst.iInvalidText = kciSrc.iInvalidText;
            kciDst.iInvalidBack = kciSrc.iInvalidBack;

            kciDst.iLock1Text = kciSrc.iLock1Text;
            kciDst.iLock1Back = kciSrc.iLock1Back;

            kciDst.iLock2Text = kciSrc.iLock2Text;
            kciDst.iLock2Back = kciSrc.iLock2Back;

            kciDst.iGrpText = kciSrc.iGrpText;
            kciDst.iGrpBack = kciSrc.iGrpBack;

            kciDst.iScanText = kciSrc.iScanText;
            kciDst.iScanBack = kciSrc.iScanBack;

            kciDst.iContinueMark = kciSrc.iContinueMark;

            kciDst.iKbdFrame = kciSrc.iKbdFrame;

            kciDst.bNormalTextShare = kciSrc.bNormalTextShare;
        }

        /// <summary>
        /// Compares the raw integers, including any top byte that SaveKbdColorInfo drops, so two
        /// colours that save identically can still compare unequal.
        /// </summary>
        public static bool CompKbdColorInfo(ref KbdColorInfo kciSrc, ref KbdColorInfo kciDst)
        {
            if (kciDst.strFontName != kciSrc.strFontName) return false;
            if (kciDst.iFontSize != kciSrc.iFontSize) return false;
            if (kciDst.bBold != kciSrc.bBold) return false;

            if (kciDst.iNormalText != kciSrc.iNormalText) return false;
            if (kciDst.iNormalBack != kciSrc.iNormalBack) return false;

            if (kciDst.iExecText != kciSrc.iExecText) return false;
            if (kciDst.iExecBack != kciSrc.iExecBack) return false;

            if (kciDst.iInvalidText != kciSrc.iInvalidText) return false;
            if (kciDst.iInvalidBack != kciSrc.iInvalidBack) return false;

            if (kciDst.iLock1Text != kciSrc.iLock1Text) return false;
            if (kciDst.iLock1Back != kciSrc.iLock1Back) return false;

            if (kciDst.iLock2Text != kciSrc.iLock2Text) return false;
            if (kciDst.iLock2Back != kciSrc.iLock2Back) return false;

            if (kciDst.iGrpText != kciSrc.iGrpText) return false;
            if (kciDst.iGrpBack != kciSrc.iGrpBack) return false;

            if (kciDst.iScanText != kciSrc.iScanText) return false;
            if (kciDst.iScanBack != kciSrc.iScanBack) return false;

            if (kciDst.iContinueMark != kciSrc.iContinueMark) return false;

            if (kciDst.iKbdFrame != kciSrc.iKbdFrame) return false;

            if (kciDst.bNormalTextShare != kciSrc.bNormalTextShare) return false;

            return true;
        }
        #endregion


        #region AppInfo操作

        /// <summary>
        /// Only the name array needs allocating; its size MAX_CNT_ENTRY_APP bounds every loop over
        /// application entries.
        /// </summary>
        public static void AllocAppInfo(ref AppInfo ai)
        {
            ai.stsEntryAppNameInfo = new EntryAppNameInfo[ComDefine.MAX_CNT_ENTRY_APP];
        }

        /// <summary>
        /// Reads the [App] section: the entry count, every name slot and the automatic IME switch.
        /// </summary>
        public static void InitAppInfo(ref AppInfo ai, string strPath)
        {
            string strAppName = "App";

            // The stored count is taken as is; SaveAppInfo, CopyAppInfo, CompAppInfo and
            // GetSetFileOutline all loop up to it over the MAX_CNT_ENTRY_APP-sized array, so the
            // count in the file must not exceed that size.
            ai.iEntryNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "EntryNum", 0, strPath);

            // All slots are read; names share the [App] section with EntryNum and AutoIme, keyed
            // Name0, Name1 and so on.
            for (int i = 0; i < ComDefine.MAX_CNT_ENTRY_APP; ++i)
            {
                ComApi.InitEntryAppNameInfo(ref ai.stsEntryAppNameInfo[i], strPath, i);
            }

            ai.bAutoIme = ComApi.GetPrivateProfileBoolWrapper(strAppName, "AutoIme", 0, strPath);
        }

        /// <summary>
        /// Writes the count, the counted names and the IME switch back into [App].
        /// </summary>
        public static void SaveAppInfo(ref AppInfo ai, string strPath, bool bMemory)
        {
            string strAppName = "App";

            ComApi.WritePrivateProfileStringWrapper(strAppName, "EntryNum", ai.iEntryNum.ToString(), strPath, bMemory);

            // Only the counted names are written; higher-numbered names already in the file are
            // left in place.
            for (int i = 0; i < ai.iEntryNum; ++i)
            {
                ComApi.SaveEntryAppNameInfo(ref ai.stsEntryAppNameInfo[i], strPath, i, bMemory);
            }

            ComApi.WritePrivateProfileBool(strAppName, "AutoIme", ai.bAutoIme, strPath, bMemory);
        }

        /// <summary>
        /// Copies the count and that many names into aiDst's existing array.
        /// </summary>
        public static void CopyAppInfo(ref AppInfo aiSrc, ref AppInfo aiDst)
        {
            aiDst.iEntryNum = aiSrc.iEntryNum;
            for (int i = 0; i < aiSrc.iEntryNum; ++i)
            {
                ComApi.CopyEntryAppNameInfo(ref aiSrc.stsEntryAppNameInfo[i], ref aiDst.stsEntryAppNameInfo[i]);
            }

            aiDst.bAutoIme = aiSrc.bAutoIme;
        }

        /// <summary>
        /// Equal only with the same count, the same names up to that count and the same IME switch.
        /// </summary>
        public static bool CompAppInfo(ref AppInfo aiSrc, ref AppInfo aiDst)
        {
            if (aiDst.iEntryNum != aiSrc.iEntryNum) return false;
            for (int i = 0; i < aiSrc.iEntryNum; ++i)
            {
                bool bRet = ComApi.CompEntryAppNameInfo(ref aiSrc.stsEntryAppNameInfo[i], ref aiDst.stsEntryAppNameInfo[i]);
                if (bRet == false) return false;
            }

            if (aiDst.bAutoIme != aiSrc.bAutoIme) return false;

            return true;
        }
        #endregion


        #region EntryAppNameInfo操作
        public static void AllocEntryAppNameInfo(ref EntryAppNameInfo eani)
        {
            // 配列はない
        }

        /// <summary>
        /// Uses the same [App] section as InitAppInfo, so entry 3 is the key Name3 next to
        /// EntryNum; a missing name gives an empty string.
        /// </summary>
        public static void InitEntryAppNameInfo(ref EntryAppNameInfo eani, string strPath, int iIndex)
        {
            string strAppName = "App";

            eani.strName = ComApi.GetPrivateProfileStringWrapper(strAppName, "Name" + iIndex, string.Empty, ComDefine.MAX_LEN_FILE_NAME, strPath);
        }

        /// <summary>
        /// Writes Name{iIndex} in [App], the same key InitEntryAppNameInfo reads.
        /// </summary>
        public static void SaveEntryAppNameInfo(ref EntryAppNameInfo eani, string strPath, int iIndex, bool bMemory)
        {
            string strAppName = "App";

            ComApi.WritePrivateProfileStringWrapper(strAppName, "Name" + iIndex, eani.strName, strPath, bMemory);
        }

        public static void CopyEntryAppNameInfo(ref EntryAppNameInfo eaniSrc, ref EntryAppNameInfo eaniDst)
        {
            eaniDst.strName = eaniSrc.strName;
        }

        public static bool CompEntryAppNameInfo(ref EntryAppNameInfo eaniSrc, ref EntryAppNameInfo eaniDst)
        {
            if (eaniDst.strName != eaniSrc.strName) return false;

            return true;
        }
        #endregion


        #region AssistWordInfo操作
        public static void AllocAssistWordInfo(ref AssistWordInfo awi)
        {
            // 配列はない
        }

        /// <summary>
        /// Reads the two switches of [AssistWord], both off by default.
        /// </summary>
        public static void InitAssistWordInfo(ref AssistWordInfo awi, string strPath)
        {
            string strAppName = "AssistWord";

            awi.bUseAssistWord = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseAssistWord", 0, strPath);

            awi.bAutoIme = ComApi.GetPrivateProfileBoolWrapper(strAppName, "AutoIme", 0, strPath);
        }

        /// <summary>
        /// Writes the two [AssistWord] switches as "0" or "1".
        /// </summary>
        public static void SaveAssistWordInfo(ref AssistWordInfo awi, string strPath, bool bMemory)
        {
            string strAppName = "AssistWord";

            ComApi.WritePrivateProfileBool(strAppName, "UseAssistWord", awi.bUseAssistWord, strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "AutoIme", awi.bAutoIme, strPath, bMemory);
        }

        public static void CopyAssistWordInfo(ref AssistWordInfo awiSrc, ref AssistWordInfo awiDst)
        {
            awiDst.bUseAssistWord = awiSrc.bUseAssistWord;

            awiDst.bAutoIme = awiSrc.bAutoIme;
        }

        public static bool CompAssistWordInfo(ref AssistWordInfo awiSrc, ref AssistWordInfo awiDst)
        {
            if (awiDst.bUseAssistWord != awiSrc.bUseAssistWord) return false;

            if (awiDst.bAutoIme != awiSrc.bAutoIme) return false;

            return true;
        }
        #endregion


        #region IndicatorInfo操作
        public static void AllocIndicatorInfo(ref IndicatorInfo ii)
        {
            // 配列はない
        }

        /// <summary>
        /// Reads the switch and display time from [Indicator]; the position comes from the
        /// IndicatorPos section under Pos0 and the font from the IndicatorFont section with
        /// unprefixed keys.
        /// </summary>
        public static void InitIndicatorInfo(ref IndicatorInfo ii, string strPath)
        {
            string strAppName = "Indicator";

            ii.bUseIndicator = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseIndicator", 0, strPath);

            ComApi.InitPosInfo(ref ii.stViewPosInfo, strPath, "Indicator", 0);

            // The INDICATOR type selects the indicator colour defaults inside InitFontInfo; the
            // empty key prefix keeps the plain names Name, Size, Bold, Text and Back.
            ComApi.InitFontInfo(ref ii.stFontInfo, strPath, strAppName, "", (int)_FontInfoType.INDICATOR);

            ii.iViewTime = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ViewTime", ComDefine.DEF_VIEW_TIME, strPath);
        }

        /// <summary>
        /// Mirrors InitIndicatorInfo: switch and time in [Indicator], position in IndicatorPos,
        /// font in IndicatorFont.
        /// </summary>
        public static void SaveIndicatorInfo(ref IndicatorInfo ii, string strPath, bool bMemory)
        {
            string strAppName = "Indicator";

            ComApi.WritePrivateProfileBool(strAppName, "UseIndicator", ii.bUseIndicator, strPath, bMemory);

            ComApi.SavePosInfo(ref ii.stViewPosInfo, strPath, "Indicator", 0, bMemory);

            ComApi.SaveFontInfo(ref ii.stFontInfo, strPath, strAppName, "", bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "ViewTime", ii.iViewTime.ToString(), strPath, bMemory);
        }

        public static void CopyIndicatorInfo(ref IndicatorInfo iiSrc, ref IndicatorInfo iiDst)
        {
            iiDst.bUseIndicator = iiSrc.bUseIndicator;

            ComApi.CopyPosInfo(ref iiSrc.stViewPosInfo, ref iiDst.stViewPosInfo);

            ComApi.CopyFontInfo(ref iiSrc.stFontInfo, ref iiDst.stFontInfo);

            iiDst.iViewTime = iiSrc.iViewTime;
        }

        /// <summary>
        /// Compares the switch, position, font and display time, stopping at the first difference.
        /// </summary>
        public static bool CompIndicatorInfo(ref IndicatorInfo iiSrc, ref IndicatorInfo iiDst)
        {
            if (iiDst.bUseIndicator != iiSrc.bUseIndicator) return false;

            bool bRet = ComApi.CompPosInfo(ref iiSrc.stViewPosInfo, ref iiDst.stViewPosInfo);
            if (bRet == false) return false;

            bRet = ComApi.CompFontInfo(ref iiSrc.stFontInfo, ref iiDst.stFontInfo);
            if (bRet == false) return false;

            if (iiDst.iViewTime != iiSrc.iViewTime) return false;

            return true;
        }
        #endregion


        #region VoiceInfo操作
        public static void AllocVoiceInfo(ref VoiceInfo vi)
        {
            // 配列はない
        }

        /// <summary>
        /// Reads [Voice]: Interval, Digit and Sign default to on while UseVoice defaults to off;
        /// speed, tune and volume fall back to ComDefine values.
        /// </summary>
        public static void InitVoiceInfo(ref VoiceInfo vi, string strPath)
        {
            string strAppName = "Voice";

            vi.bUseVoice = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseVoice", 0, strPath);

            // The voice type is an index; GetSetFileOutline looks it up in ComStrs.strsVoiceType
            // for display.
            vi.iVoiceType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "VoiceType", 0, strPath);
            vi.iSpeed = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Speed", ComDefine.DEF_VOICE_SPEED, strPath);
            vi.iTune = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Tune", ComDefine.DEF_VOICE_TUNE, strPath);
            vi.iVolume = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Volume", ComDefine.DEF_VOICE_VOLUME, strPath);
            vi.iAccent = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Accent", 0, strPath);

            vi.bInterval = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Interval", 1, strPath);

            vi.bDigit = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Digit", 1, strPath);
            vi.bSign = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Sign", 1, strPath);
        }

        /// <summary>
        /// Writes every [Voice] key InitVoiceInfo reads, switches as "0" or "1" and numbers in
        /// decimal.
        /// </summary>
        public static void SaveVoiceInfo(ref VoiceInfo vi, string strPath, bool bMemory)
        {
            string strAppName = "Voice";

            ComApi.WritePrivateProfileBool(strAppName, "UseVoice", vi.bUseVoice, strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "VoiceType", vi.iVoiceType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "Speed", vi.iSpeed.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "Tune", vi.iTune.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "Volume", vi.iVolume.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "Accent", vi.iAccent.ToString(), strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "Interval", vi.bInterval, strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "Digit", vi.bDigit, strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, "Sign", vi.bSign, strPath, bMemory);
        }

        public static void CopyVoiceInfo(ref VoiceInfo viSrc, ref VoiceInfo viDst)
        {
            viDst.bUseVoice = viSrc.bUseVoice;

            viDst.iVoiceType = viSrc.iVoiceType;
            viDst.iSpeed = viSrc.iSpeed;
            viDst.iTune = viSrc.iTune;
            viDst.iVolume = viSrc.iVolume;
            viDst.iAccent = viSrc.iAccent;

            viDst.bInterval = viSrc.bInterval;

            viDst.bDigit = viSrc.bDigit;
            viDst.bSign = viSrc.bSign;
        }

        public static bool CompVoiceInfo(ref VoiceInfo viSrc, ref VoiceInfo viDst)
        {
            if (viDst.bUseVoice != viSrc.bUseVoice) return false;

            if (viDst.iVoiceType != viSrc.iVoiceType) return false;
            if (viDst.iSpeed != viSrc.iSpeed) return false;
            if (viDst.iTune != viSrc.iTune) return false;
            if (viDst.iVolume != viSrc.iVolume) return false;
            if (viDst.iAccent != viSrc.iAccent) return false;

            if (viDst.bInterval != viSrc.bInterval) return false;

            if (viDst.bDigit != viSrc.bDigit) return false;
            if (viDst.bSign != viSrc.bSign) return false;

            return true;
        }
        #endregion


        #region FocusInfo操作
        public static void AllocFocusInfo(ref FocusInfo fi)
        {
            // 配列はない
        }

        /// <summary>
        /// Reads [Focus]: every highlight and voice switch defaults to off, the colour to
        /// DEF_COLOR_FOCUS and the volume to 7.
        /// </summary>
        public static void InitFocusInfo(ref FocusInfo fi, string strPath)
        {
            string strAppName = "Focus";

            fi.bUseFocus = ComApi.GetPrivateProfileBoolWrapper(strAppName, "UseFocus", 0, strPath);

            fi.bMenuHighlight = ComApi.GetPrivateProfileBoolWrapper(strAppName, "MenuHighlight", 0, strPath);
            fi.bMenuVoice = ComApi.GetPrivateProfileBoolWrapper(strAppName, "MenuVoice", 0, strPath);
            fi.bWndHighlight = ComApi.GetPrivateProfileBoolWrapper(strAppName, "WndHighlight", 0, strPath);
            fi.bWndVoice = ComApi.GetPrivateProfileBoolWrapper(strAppName, "WndVoice", 0, strPath);
            fi.bLinkHighlight = ComApi.GetPrivateProfileBoolWrapper(strAppName, "LinkHighlight", 0, strPath);
            fi.bLinkVoice = ComApi.GetPrivateProfileBoolWrapper(strAppName, "LinkVoice", 0, strPath);

            fi.iColor = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Color", ComDefine.DEF_COLOR_FOCUS, strPath);
            fi.iVolume = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "Volume", 7, strPath);
        }

        /// <summary>
        /// The colour goes out as a 0x hex string of its low 24 bits, like the keyboard colours;
        /// every other field is written in decimal or as "0"/"1".
        /// </summary>
        public static void SaveFocusInfo(ref FocusInfo fi, string strPath, bool bMemory)
        {
            string strAppName = "Focus";

            ComApi.WritePrivateProfileBool(strAppName, "UseFocus", fi.bUseFocus, strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "MenuHighlight", fi.bMenuHighlight, strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, "MenuVoice", fi.bMenuVoice, strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, "WndHighlight", fi.bWndHighlight, strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, "WndVoice", fi.bWndVoice, strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, "LinkHighlight", fi.bLinkHighlight, strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, "LinkVoice", fi.bLinkVoice, strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "Color", "0x" + (fi.iColor & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "Volume", fi.iVolume.ToString(), strPath, bMemory);
        }

        public static void CopyFocusInfo(ref FocusInfo fiSrc, ref FocusInfo fiDst)
        {
            fiDst.bUseFocus = fiSrc.bUseFocus;

            fiDst.bMenuHighlight = fiSrc.bMenuHighlight;
            fiDst.bMenuVoice = fiSrc.bMenuVoice;
            fiDst.bWndHighlight = fiSrc.bWndHighlight;
            fiDst.bWndVoice = fiSrc.bWndVoice;
            fiDst.bLinkHighlight = fiSrc.bLinkHighlight;
            fiDst.bLinkVoice = fiSrc.bLinkVoice;

            fiDst.iColor = fiSrc.iColor;
            fiDst.iVolume = fiSrc.iVolume;
        }

        public static bool CompFocusInfo(ref FocusInfo fiSrc, ref FocusInfo fiDst)
        {
            if (fiDst.bUseFocus != fiSrc.bUseFocus) return false;

            if (fiDst.bMenuHighlight != fiSrc.bMenuHighlight) return false;
            if (fiDst.bMenuVoice != fiSrc.bMenuVoice) return false;
            if (fiDst.bWndHighlight != fiSrc.bWndHighlight) return false;
            if (fiDst.bWndVoice != fiSrc.bWndVoice) return false;
            if (fiDst.bLinkHighlight != fiSrc.bLinkHighlight) return false;
            if (fiDst.bLinkVoice != fiSrc.bLinkVoice) return false;

            if (fiDst.iColor != fiSrc.iColor) return false;
            if (fiDst.iVolume != fiSrc.iVolume) return false;

            return true;
        }
        #endregion


        #region SoundEffectInfo操作
        public static void AllocSoundEffectInfo(ref SoundEffectInfo sei)
        {
            // 配列はない
        }

        /// <summary>
        /// Reads [SoundEffect]; the defaults here are fixed integers, for example
        /// MoveReadAfterMoveType 3, SelectKeyScanType 2 and volumes 7, rather than ComDefine
        /// constants.
        /// </summary>
        public static void InitSoundEffectInfo(ref SoundEffectInfo sei, string strPath)
        {
            string strAppName = "SoundEffect";

            sei.bKbd = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Kbd", 1, strPath);

            // The scan-type values index ComStrs.strsScanEffectType and the read-after-move values
            // ComStrs.strsScanMoveAfterReadType when GetSetFileOutline shows them.
            sei.iMoveGrpScanType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "MoveGrpScanType", 1, strPath);
            sei.iMoveKeyScanType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "MoveKeyScanType", 1, strPath);
            sei.iMoveReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "MoveReadAfterMoveType", 3, strPath);
            sei.iMoveVolume = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "MoveVolume", 7, strPath);

            sei.iSelectGrpScanType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SelectGrpScanType", 0, strPath);
            sei.iSelectKeyScanType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SelectKeyScanType", 2, strPath);
            sei.iSelectReadAfterMoveType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SelectReadAfterMoveType", 1, strPath);
            sei.iSelectVolume = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SelectVolume", 7, strPath);

            sei.bSw = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Sw", 1, strPath);
            sei.iSwVolume = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SwVolume", 7, strPath);
        }

        /// <summary>
        /// Writes back every [SoundEffect] key InitSoundEffectInfo reads.
        /// </summary>
        public static void SaveSoundEffectInfo(ref SoundEffectInfo sei, string strPath, bool bMemory)
        {
            string strAppName = "SoundEffect";

            ComApi.WritePrivateProfileBool(strAppName, "Kbd", sei.bKbd, strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "MoveGrpScanType", sei.iMoveGrpScanType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "MoveKeyScanType", sei.iMoveKeyScanType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "MoveReadAfterMoveType", sei.iMoveReadAfterMoveType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "MoveVolume", sei.iMoveVolume.ToString(), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "SelectGrpScanType", sei.iSelectGrpScanType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SelectKeyScanType", sei.iSelectKeyScanType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SelectReadAfterMoveType", sei.iSelectReadAfterMoveType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SelectVolume", sei.iSelectVolume.ToString(), strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "Sw", sei.bSw, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SwVolume", sei.iSwVolume.ToString(), strPath, bMemory);
        }

        public static void CopySoundEffectInfo(ref SoundEffectInfo seiSrc, ref SoundEffectInfo seiDst)
        {
            seiDst.bKbd = seiSrc.bKbd;

            seiDst.iMoveGrpScanType = seiSrc.iMoveGrpScanType;
            seiDst.iMoveKeyScanType = seiSrc.iMoveKeyScanType;
            seiDst.iMoveReadAfterMoveType = seiSrc.iMoveReadAfterMoveType;
            seiDst.iMoveVolume = seiSrc.iMoveVolume;

            seiDst.iSelectGrpScanType = seiSrc.iSelectGrpScanType;
            seiDst.iSelectKeyScanType = seiSrc.iSelectKeyScanType;
            seiDst.iSelectReadAfterMoveType = seiSrc.iSelectReadAfterMoveType;
            seiDst.iSelectVolume = seiSrc.iSelectVolume;

            seiDst.bSw = seiSrc.bSw;
            seiDst.iSwVolume = seiSrc.iSwVolume;
        }

        public static bool CompSoundEffectInfo(ref SoundEffectInfo seiSrc, ref SoundEffectInfo seiDst)
        {
            if (seiDst.bKbd != seiSrc.bKbd) return false;

            if (seiDst.iMoveGrpScanType != seiSrc.iMoveGrpScanType) return false;
            if (seiDst.iMoveKeyScanType != seiSrc.iMoveKeyScanType) return false;
            if (seiDst.iMoveReadAfterMoveType != seiSrc.iMoveReadAfterMoveType) return false;
            if (seiDst.iMoveVolume != seiSrc.iMoveVolume) return false;

            if (seiDst.iSelectGrpScanType != seiSrc.iSelectGrpScanType) return false;
            if (seiDst.iSelectKeyScanType != seiSrc.iSelectKeyScanType) return false;
            if (seiDst.iSelectReadAfterMoveType != seiSrc.iSelectReadAfterMoveType) return false;
            if (seiDst.iSelectVolume != seiSrc.iSelectVolume) return false;

            if (seiDst.bSw != seiSrc.bSw) return false;
            if (seiDst.iSwVolume != seiSrc.iSwVolume) return false;

            return true;
        }
        #endregion


        #region ReadInfo操作
        public static void AllocReadInfo(ref ReadInfo ri)
        {
            // 配列はない
        }

        /// <summary>
        /// Reads [Read]: ReadType defaults to _ReadType.VIEW_ON and ViewPosType to
        /// SCR_BOTTOM_HORIZON.
        /// </summary>
        public static void InitReadInfo(ref ReadInfo ri, string strPath)
        {
            string strAppName = "Read";

            ri.iReadType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ReadType", (int)_ReadType.VIEW_ON, strPath);

            // The enlarged-text font comes from the ReadFont section with unprefixed keys and the
            // READ colour defaults.
            ComApi.InitFontInfo(ref ri.stFontInfo, strPath, strAppName, "", (int)_FontInfoType.READ);

            ri.iViewPosType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ViewPosType", (int)_ViewPositionType.SCR_BOTTOM_HORIZON, strPath);
        }

        /// <summary>
        /// Mirrors InitReadInfo, writing the font through SaveFontInfo into the ReadFont section.
        /// </summary>
        public static void SaveReadInfo(ref ReadInfo ri, string strPath, bool bMemory)
        {
            string strAppName = "Read";

            ComApi.WritePrivateProfileStringWrapper(strAppName, "ReadType", ri.iReadType.ToString(), strPath, bMemory);

            ComApi.SaveFontInfo(ref ri.stFontInfo, strPath, strAppName, "", bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, "ViewPosType", ri.iViewPosType.ToString(), strPath, bMemory);
        }

        public static void CopyReadInfo(ref ReadInfo riSrc, ref ReadInfo riDst)
        {
            riDst.iReadType = riSrc.iReadType;

            ComApi.CopyFontInfo(ref riSrc.stFontInfo, ref riDst.stFontInfo);

            riDst.iViewPosType = riSrc.iViewPosType;
        }

        public static bool CompReadInfo(ref ReadInfo riSrc, ref ReadInfo riDst)
        {
            if (riDst.iReadType != riSrc.iReadType) return false;

            bool bRet = ComApi.CompFontInfo(ref riSrc.stFontInfo, ref riDst.stFontInfo);
            if (bRet == false) return false;

            if (riDst.iViewPosType != riSrc.iViewPosType) return false;

            return true;
        }
        #endregion


        #region PointerInfo操作
        public static void AllocPointerInfo(ref PointerInfo pi)
        {
            // 配列はない
        }

        /// <summary>
        /// Reads [Pointer]: speeds and times default to ComDefine values and ScrEdgeType to
        /// _PointerScreenEdgeType.RETURN.
        /// </summary>
        public static void InitPointerInfo(ref PointerInfo pi, string strPath)
        {
            string strAppName = "Pointer";

            pi.iSpeedLo = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SpeedLo", ComDefine.DEF_POINTER_SPEED_LO, strPath);
            pi.iSpeedHigh = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SpeedHigh", ComDefine.DEF_POINTER_SPEED_HIGH, strPath);
            pi.iSpeedChangeTime = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "SpeedChangeTime", ComDefine.DEF_POINTER_SPEED_CHANGE_TIME, strPath);
            pi.iAutoStopTime = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "AutoStopTime", ComDefine.DEF_POINTER_AUTO_STOP_TIME, strPath);

            pi.bFollowKbdScan = ComApi.GetPrivateProfileBoolWrapper(strAppName, "FollowKbdScan", 0, strPath);
            pi.iDirectionChangeTime = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "DirectionChangeTime", ComDefine.DEF_POINTER_DIRECTION_CHANGE_TIME, strPath);
            pi.iDirectionChangeNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "DirectionChangeNum", ComDefine.DEF_POINTER_DIRECTION_CHANGE_NUM, strPath);

            pi.bHighlight = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Highlight", 0, strPath);
            pi.iHighlightColor = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "HighlightColor", ComDefine.DEF_COLOR_POINTER, strPath);
            pi.iScrEdgeType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ScrEdgeType", (int)_PointerScreenEdgeType.RETURN, strPath);
        }

        /// <summary>
        /// Of all the pointer values only HighlightColor is written in 0x hex form; the rest are
        /// decimal or "0"/"1".
        /// </summary>
        public static void SavePointerInfo(ref PointerInfo pi, string strPath, bool bMemory)
        {
            string strAppName = "Pointer";

            ComApi.WritePrivateProfileStringWrapper(strAppName, "SpeedLo", pi.iSpeedLo.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SpeedHigh", pi.iSpeedHigh.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "SpeedChangeTime", pi.iSpeedChangeTime.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "AutoStopTime", pi.iAutoStopTime.ToString(), strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "FollowKbdScan", pi.bFollowKbdScan, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "DirectionChangeTime", pi.iDirectionChangeTime.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "DirectionChangeNum", pi.iDirectionChangeNum.ToString(), strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, "Highlight", pi.bHighlight, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "HighlightColor", "0x" + (pi.iHighlightColor & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "ScrEdgeType", pi.iScrEdgeType.ToString(), strPath, bMemory);
        }

        public static void CopyPointerInfo(ref PointerInfo piSrc, ref PointerInfo piDst)
        {
            piDst.iSpeedLo = piSrc.iSpeedLo;
            piDst.iSpeedHigh = piSrc.iSpeedHigh;
            piDst.iSpeedChangeTime = piSrc.iSpeedChangeTime;
            piDst.iAutoStopTime = piSrc.iAutoStopTime;

            piDst.bFollowKbdScan = piSrc.bFollowKbdScan;
            piDst.iDirectionChangeTime = piSrc.iDirectionChangeTime;
            piDst.iDirectionChangeNum = piSrc.iDirectionChangeNum;

            piDst.bHighlight = piSrc.bHighlight;
            piDst.iHighlightColor = piSrc.iHighlightColor;
            piDst.iScrEdgeType = piSrc.iScrEdgeType;
        }

        public static bool CompPointerInfo(ref PointerInfo piSrc, ref PointerInfo piDst)
        {
            if (piDst.iSpeedLo != piSrc.iSpeedLo) return false;
            if (piDst.iSpeedHigh != piSrc.iSpeedHigh) return false;
            if (piDst.iSpeedChangeTime != piSrc.iSpeedChangeTime) return false;
            if (piDst.iAutoStopTime != piSrc.iAutoStopTime) return false;

            if (piDst.bFollowKbdScan != piSrc.bFollowKbdScan) return false;
            if (piDst.iDirectionChangeTime != piSrc.iDirectionChangeTime) return false;
            if (piDst.iDirectionChangeNum != piSrc.iDirectionChangeNum) return false;

            if (piDst.bHighlight != piSrc.bHighlight) return false;
            if (piDst.iHighlightColor != piSrc.iHighlightColor) return false;
            if (piDst.iScrEdgeType != piSrc.iScrEdgeType) return false;

            return true;
        }
        #endregion


        #region SetKbdInfo操作

        /// <summary>
        /// Sizes every array of a keyboard layout to its ComDefine maximum: row and column spacing,
        /// keyboard jump positions, the MAX_CNT_KEY_Y by MAX_CNT_KEY_X key grid, groups and related
        /// windows. InitSetKbdInfo, SaveSetKbdInfo, CopySetKbdInfo and CompSetKbdInfo all index
        /// into these arrays.
        /// </summary>
        public static void AllocSetKbdInfo(ref SetKbdInfo ski)
        {
            // Row spacing has one slot per possible key row and column spacing one per possible
            // key column, matching the clamped iKeyNumY and iKeyNumX.
            ski.isRowSpase = new int[ComDefine.MAX_CNT_KEY_Y];
            ski.isColSpase = new int[ComDefine.MAX_CNT_KEY_X];

            ski.stsJumpPosInfo = new PosInfo[ComDefine.MAX_CNT_JUMP_POS_KBD];
            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_KBD; ++i)
            {
                AllocPosInfo(ref ski.stsJumpPosInfo[i]);
            }
            ski.stsJumpPosInfo = new PosInfo[ComDefine.MAX_CNT_JUMP_POS_KBD];

            // The key grid is rectangular and indexed [row, column], the same order as the
            // Key{y}-{x} names used in the file.
            ski.stsKeyInfo = new KeyInfo[ComDefine.MAX_CNT_KEY_Y, ComDefine.MAX_CNT_KEY_X];
            for (int i = 0; i < ComDefine.MAX_CNT_KEY_Y; ++i)
            {
                for (int j = 0; j < ComDefine.MAX_CNT_KEY_X; ++j)
                {
                    AllocKeyInfo(ref ski.stsKeyInfo[i,j]);
                }
            }

            // Each group receives its own child-id arrays from AllocGrpInfo, so groups never share
            // them.
            ski.stsGrpInfo = new GrpInfo[ComDefine.MAX_CNT_GRP];
            for (int i = 0; i < ComDefine.MAX_CNT_GRP; ++i)
            {
                AllocGrpInfo(ref ski.stsGrpInfo[i]);
            }

            // The related-window array is sized MAX_CNT_REL_WND; its elements hold only a name.
            ski.stsRelWndInfo = new RelWndInfo[ComDefine.MAX_CNT_REL_WND];
            for (int i = 0; i < ComDefine.MAX_CNT_REL_WND; ++i)
            {
                AllocRelWndInfo(ref ski.stsRelWndInfo[i]);
            }

            AllocKbdColorInfo(ref ski.stKbdColorInfo);
        }

        // AllocSetKbdInfo()の簡易版(オープンメニューINIT時専用)
        public static void AllocSetKbdInfoForOpenaviInit(ref SetKbdInfo ski)
        {
            // Allocates only the related-window array, so a SetKbdInfo prepared this way suits
            // InitSetKbdInfoForOpenaviInit but not InitSetKbdInfo or the Save, Copy and Comp
            // methods, which index arrays left null here.
            ski.stsRelWndInfo = new RelWndInfo[ComDefine.MAX_CNT_REL_WND];
            for (int i = 0; i < ComDefine.MAX_CNT_REL_WND; ++i)
            {
                AllocRelWndInfo(ref ski.stsRelWndInfo[i]);
            }
        }

        /// <summary>
        /// Loads a keyboard file's [Matrix] layout, then each key, group and related window. Key
        /// counts are clamped to the grid before any loop uses them; spacing and keys are read only
        /// for the rows and columns in use, while all MAX_CNT_JUMP_POS_KBD jump positions are read.
        /// </summary>
        public static void InitSetKbdInfo(ref SetKbdInfo ski, string strPath)
        {
            // Keyboard files carry their own [VERSION] entry with the same "5.0" fallback as set
            // files.
            ski.strVersion = ComApi.GetPrivateProfileStringWrapper("VERSION", "VersionNo", "5.0", ComDefine.MAX_LEN_VERSION, strPath);

            string strAppName = "Matrix";

            // The overall keyboard size falls back to DEF_SIZE_KBD_Y and DEF_SIZE_KBD_X when
            // absent.
            ski.iKbdSizeY = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "KbdSizeY", ComDefine.DEF_SIZE_KBD_Y, strPath);
            ski.iKbdSizeX = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "KbdSizeX", ComDefine.DEF_SIZE_KBD_X, strPath);


            // Clamping keeps later loops inside the grid: if MAX_CNT_KEY_Y were 8, a stored
            // KeyNumY of 10 would become 8.
            ski.iKeyNumY = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "KeyNumY", ComDefine.DEF_CNT_KEY_Y, strPath);
            if (ski.iKeyNumY > ComDefine.MAX_CNT_KEY_Y)
            {
                ski.iKeyNumY = ComDefine.MAX_CNT_KEY_Y;
            }

            ski.iKeyNumX = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "KeyNumX", ComDefine.DEF_CNT_KEY_X, strPath);
            if (ski.iKeyNumX > ComDefine.MAX_CNT_KEY_X)
            {
                ski.iKeyNumX = ComDefine.MAX_CNT_KEY_X;
            }


            // Spacing keys are spelled RowSpase{y} and ColSpase{x} in the file, and that spelling
            // must be kept to read existing files.
            for (int y = 0; y < ski.iKeyNumY; ++y)
            {
                ski.isRowSpase[y] = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "RowSpase" + y, 0, strPath);
            }
            for (int x = 0; x < ski.iKeyNumX; ++x)
            {
                ski.isColSpase[x] = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "ColSpase" + x, 0, strPath);
            }

            // Jump positions come from the KbdScanPos section, keys Pos0 upwards.
            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_KBD; ++i)
            {
                ComApi.InitPosInfo(ref ski.stsJumpPosInfo[i], strPath, "KbdScan", i);
            }

            // Key cells outside the used rows and columns keep whatever they held before, normally
            // the default structs from AllocSetKbdInfo.
            for (int y = 0; y < ski.iKeyNumY; ++y)
            {
                for (int x = 0; x < ski.iKeyNumX; ++x)
                {
                    ComApi.InitKeyInfo(ref ski.stsKeyInfo[y,x], strPath, y, x);
                }
            }


            // A keyboard without a GrpNum entry gets one group, the root; group 0 is the one
            // SaveSetKbdInfo sorts. The loop relies on the count not exceeding MAX_CNT_GRP.
            ski.iGrpNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "GrpNum", 1, strPath);
            for (int i = 0; i < ski.iGrpNum; ++i)
            {
                ComApi.InitGrpInfo(ref ski.stsGrpInfo[i], strPath, i);
            }

            // The related-window count defaults to 0 and likewise must fit MAX_CNT_REL_WND.
            ski.iRelWndNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "RelWndNum", 0, strPath);
            for (int i = 0; i < ski.iRelWndNum; ++i)
            {
                ComApi.InitRelWndInfo(ref ski.stsRelWndInfo[i], strPath, i);
            }

            // Font and Color are keyboard-level switches kept in [Matrix], separate from each
            // key's own Font switch in [Key].
            ski.bFont = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Font", 0, strPath);
            ski.bColor = ComApi.GetPrivateProfileBoolWrapper(strAppName, "Color", 0, strPath);

            // The keyboard's own colour block reuses the set file's [KbdColor] section layout and
            // defaults.
            ComApi.InitKbdColorInfo(ref ski.stKbdColorInfo, strPath);
        }

        // InitSetKbdInfo()の簡易版(オープンメニューINIT時専用)
        public static void InitSetKbdInfoForOpenaviInit(ref SetKbdInfo ski, string strPath)
        {
            // Reads only RelWndNum and the related-window names from [Matrix] and [RelWnd],
            // leaving every other field untouched; it pairs with AllocSetKbdInfoForOpenaviInit,
            // which allocates just that array.
            string strAppName = "Matrix";

            ski.iRelWndNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, "RelWndNum", 0, strPath);
            for (int i = 0; i < ski.iRelWndNum; ++i)
            {
                ComApi.InitRelWndInfo(ref ski.stsRelWndInfo[i], strPath, i);
            }
        }

        /// <summary>
        /// Writes the layout under the same sections and key names InitSetKbdInfo reads: used rows
        /// and columns only, all jump positions, each group and related window, then the switches
        /// and colours. Group 0's child key ids are sorted in place on the way, so saving changes
        /// the caller's struct.
        /// </summary>
        public static void SaveSetKbdInfo(ref SetKbdInfo ski, string strPath, bool bMemory)
        {
            // The version is written back as read, keeping a keyboard file's own version entry
            // intact.
            ComApi.WritePrivateProfileStringWrapper("VERSION", "VersionNo", ski.strVersion, strPath, bMemory);

            string strAppName = "Matrix";

            ComApi.WritePrivateProfileStringWrapper(strAppName, "KbdSizeY", ski.iKbdSizeY.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "KbdSizeX", ski.iKbdSizeX.ToString(), strPath, bMemory);


            ComApi.WritePrivateProfileStringWrapper(strAppName, "KeyNumY", ski.iKeyNumY.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, "KeyNumX", ski.iKeyNumX.ToString(), strPath, bMemory);

  
            for (int y = 0; y < ski.iKeyNumY; ++y)
            {
                ComApi.WritePrivateProfileStringWrapper(strAppName, "RowSpase" + y, ski.isRowSpase[y].ToString(), strPath, bMemory);
            }
            for (int x = 0; x < ski.iKeyNumX; ++x)
            {
                ComApi.WritePrivateProfileStringWrapper(strAppName, "ColSpase" + x, ski.isColSpase[x].ToString(), strPath, bMemory);
            }

            // All jump positions are written regardless of use, matching the reader.
            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_KBD; ++i)
            {
                ComApi.SavePosInfo(ref ski.stsJumpPosInfo[i], strPath, "KbdScan", i, bMemory);
            }

            // Key cells are written row by row, only inside the used grid; keys left in the file
            // from a larger grid are not removed here.
            for (int y = 0; y < ski.iKeyNumY; ++y)
            {
                for (int x = 0; x < ski.iKeyNumX; ++x)
                {
                    ComApi.SaveKeyInfo(ref ski.stsKeyInfo[y, x], strPath, y, x, bMemory);
                }
            }

            // *******************************************************************
            // KeyBoard編集で移動、削除があると引数のグループ情報が編集されている
            // ため、正しいOpeファイルが作られない。
            // この対策として、本関数内でルートグループのみ、子キーIDの並べ替え
            // を行う
            // SaveKeyInfo()とSaveGrpInfo()の間で行っているのは、KeyInfo構造体
            // にISGRPNUMのような値が入っていないため
            // *******************************************************************

            ComApi.WritePrivateProfileStringWrapper(strAppName, "GrpNum", ski.iGrpNum.ToString(), strPath, bMemory);
            // Only group 0, the root, is sorted; the other groups are written in their current
            // order.
            for (int i = 0; i < ski.iGrpNum; ++i)
            {
                if (i == 0)
                {
                    // An exchange sort into ascending order over the first iChildKeyNum ids: for
                    // [4,1,3] the pass with j 0 gives [1,4,3], then j 1 swaps 4 and 3, giving
                    // [1,3,4].
                    for (int j = 0; j < ski.stsGrpInfo[0].iChildKeyNum; ++j)
                    {
                        for (int k = (j + 1); k < ski.stsGrpInfo[0].iChildKeyNum; ++k)
                        {
                            if (ski.stsGrpInfo[0].isChildKeyId[j] > ski.stsGrpInfo[0].isChildKeyId[k])
                            {
                                int iTemp = ski.stsGrpInfo[0].isChildKeyId[j];
                                ski.stsGrpInfo[0].isChildKeyId[j] = ski.stsGrpInfo[0].isChildKeyId[k];
                                ski.stsGrpInfo[0].isChildKeyId[k] = iTemp;
                            }
                        }
                    }
                }

                // Each group's ids are written as comma lists through SaveGrpInfo after the root
                // has been sorted.
                ComApi.SaveGrpInfo(ref ski.stsGrpInfo[i], strPath, i, bMemory);
            }

            ComApi.WritePrivateProfileStringWrapper(strAppName, "RelWndNum", ski.iRelWndNum.ToString(), strPath, bMemory);
            for (int i = 0; i < ski.iRelWndNum; ++i)
            {
                ComApi.SaveRelWndInfo(ref ski.stsRelWndInfo[i], strPath, i, bMemory);
            }

            ComApi.WritePrivateProfileBool(strAppName, "Font", ski.bFont, strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, "Color", ski.bColor, strPath, bMemory);

            ComApi.SaveKbdColorInfo(ref ski.stKbdColorInfo, strPath, bMemory);
        }

        /// <summary>
        /// Copies scalars, the used part of the spacing arrays and key grid, all jump positions,
        /// and the counted groups and related windows into skiDst's existing arrays; cells and
        /// slots beyond the source counts keep skiDst's old contents.
        /// </summary>
        public static void CopySetKbdInfo(ref SetKbdInfo skiSrc, ref SetKbdInfo skiDst)
        {
            skiDst.strVersion = skiSrc.strVersion;

            skiDst.iKbdSizeY = skiSrc.iKbdSizeY;
            skiDst.iKbdSizeX = skiSrc.iKbdSizeX;
            skiDst.iKeyNumY = skiSrc.iKeyNumY;
            skiDst.iKeyNumX = skiSrc.iKeyNumX;

            for (int i = 0; i < skiSrc.iKeyNumY; ++i)
            {
                skiDst.isRowSpase[i] = skiSrc.isRowSpase[i];
            }

            for (int i = 0; i < skiSrc.iKeyNumX; ++i)
            {
                skiDst.isColSpase[i] = skiSrc.isColSpase[i];
            }

            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_KBD; ++i)
            {
                ComApi.CopyPosInfo(ref skiSrc.stsJumpPosInfo[i], ref skiDst.stsJumpPosInfo[i]);
            }

            for (int i = 0; i < skiSrc.iKeyNumY; ++i)
            {
                for (int j = 0; j < skiSrc.iKeyNumX; ++j)
                {
                    CopyKeyInfo(ref skiSrc.stsKeyInfo[i,j], ref skiDst.stsKeyInfo[i,j]);
                }
            }

            // The group count is copied before the groups so skiDst's count and contents agree.
            skiDst.iGrpNum = skiSrc.iGrpNum;
            for (int i = 0; i < skiSrc.iGrpNum; ++i)
            {
                ComApi.CopyGrpInfo(ref skiSrc.stsGrpInfo[i], ref skiDst.stsGrpInfo[i]);
            }

            skiDst.iRelWndNum = skiSrc.iRelWndNum;
            for (int i = 0; i < skiSrc.iRelWndNum; ++i)
            {
                ComApi.CopyRelWndInfo(ref skiSrc.stsRelWndInfo[i], ref skiDst.stsRelWndInfo[i]);
            }

            skiDst.bFont = skiSrc.bFont;
            skiDst.bColor = skiSrc.bColor;

            ComApi.CopyKbdColorInfo(ref skiSrc.stKbdColorInfo, ref skiDst.stKbdColorInfo);
        }

        /// <summary>
        /// Equality covers sizes, counts, spacing, keys, jump positions, groups, related windows,
        /// switches and colours, but not strVersion; only the used part of each array is compared.
        /// </summary>
        public static bool CompSetKbdInfo(ref SetKbdInfo skiSrc, ref SetKbdInfo skiDst)
        {
            if (skiDst.iKbdSizeY != skiSrc.iKbdSizeY) return false;
            if (skiDst.iKbdSizeX != skiSrc.iKbdSizeX) return false;

            if (skiDst.iKeyNumY != skiSrc.iKeyNumY) return false;
            if (skiDst.iKeyNumX != skiSrc.iKeyNumX) return false;

            for (int i = 0; i < skiSrc.iKeyNumY; ++i)
            {
                if (skiDst.isRowSpase[i] != skiSrc.isRowSpase[i]) return false;
            }

            for (int i = 0; i < skiSrc.iKeyNumX; ++i)
            { 
                if (skiDst.isColSpase[i] != skiSrc.isColSpase[i]) return false;
            }

            for (int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_KBD; ++i)
            {
                bool bRetJmpPos = ComApi.CompPosInfo(ref skiSrc.stsJumpPosInfo[i], ref skiDst.stsJumpPosInfo[i]);
                if (bRetJmpPos == false) return false;
            }

            for (int i = 0; i < skiSrc.iKeyNumY; ++i)
            {
                for (int j = 0; j < skiSrc.iKeyNumX; ++j)
                {
                    bool bRetKey = ComApi.CompKeyInfo(ref skiSrc.stsKeyInfo[i,j], ref skiDst.stsKeyInfo[i,j]);
                    if (bRetKey == false) return false;
                }
            }

            // Group lists of different length are unequal without comparing their contents.
            if (skiDst.iGrpNum != skiSrc.iGrpNum) return false;
            for (int i = 0; i < skiSrc.iGrpNum; ++i)
            {
                bool bRet = ComApi.CompGrpInfo(ref skiSrc.stsGrpInfo[i], ref skiDst.stsGrpInfo[i]);
                if (bRet == false) return false;
            }

            if (skiDst.iRelWndNum != skiSrc.iRelWndNum) return false;
            for (int i = 0; i < skiSrc.iRelWndNum; ++i)
            {
                bool bRet = ComApi.CompRelWndInfo(ref skiSrc.stsRelWndInfo[i], ref skiDst.stsRelWndInfo[i]);
                if (bRet == false) return false;
            }

            if (skiDst.bFont != skiSrc.bFont) return false;
            if (skiDst.bColor != skiSrc.bColor) return false;

            bool bRetKbdColor = ComApi.CompKbdColorInfo(ref skiSrc.stKbdColorInfo, ref skiDst.stKbdColorInfo);
            if (bRetKbdColor == false) return false;

            return true;
        }
        #endregion


        #region PosInfo操作
        public static void AllocPosInfo(ref PosInfo pi)
        {
            //配列なし
        }

        // strPath=null で、デフォルトの座標(起動位置)を返す
        public static void InitPosInfo(ref PosInfo pi, string strPath, string strPreAppName, int iPosIndex)
        {
            // Position index i with prefix P lives in section P plus "Pos" under key Pos{i};
            // prefix Kbd and index 1 read Pos1 in [KbdPos].
            string strAppName = strPreAppName + "Pos";

            // 規定値
            pi.iBasePosType = 0;
            // Zeroed first, so a missing path, a missing file, an absent key or a short entry all
            // leave the position at type 0 with zero offsets.
            pi.iY = 0;
            pi.iX = 0;

            if (!String.IsNullOrEmpty(strPath))
            {
                // A missing file returns the zeroed values directly instead of querying the INI
                // reader.
                if (File.Exists(strPath) == false) return;

                // iniファイルからPos情報を取得
                string strPos = ComApi.GetPrivateProfileStringWrapper(strAppName, "Pos" + iPosIndex,
                                                        String.Empty, 16, strPath);

                // The value is read into a 16-character buffer, enough for three comma-separated
                // integers of moderate size.
                if (!String.IsNullOrEmpty(strPos))
                {
                    string[] strs = strPos.Split(',');
                    // Fewer than three fields leave the zeroed values; any extra fields are
                    // ignored.
                    if (strs.Length >= 3)
                    {
                        // The stored order is type, X, Y, matching SavePosInfo: "2,10,20" gives
                        // type 2, X 10 and Y 20. A non-numeric field makes Int32.Parse throw to
                        // the caller.
                        pi.iBasePosType = Int32.Parse(strs[0]);

                        pi.iY = Int32.Parse(strs[2]);
                        pi.iX = Int32.Parse(strs[1]);
                    }
                }
            }
        }

        public static void SavePosInfo(ref PosInfo pi, string strPath, string strPreAppName, int iPosIndex, bool bMemory)
        {
            string strAppName = strPreAppName + "Pos";

            // Written as type,X,Y with no spaces, exactly the layout InitPosInfo splits.
            ComApi.WritePrivateProfileStringWrapper(strAppName, "Pos" + iPosIndex.ToString(),
                                        pi.iBasePosType + "," + pi.iX + "," + pi.iY,
                                        strPath, bMemory);
        }

        public static void CopyPosInfo(ref PosInfo piSrc, ref PosInfo piDst)
        {
            piDst.iBasePosType = piSrc.iBasePosType;

            piDst.iY = piSrc.iY;
            piDst.iX = piSrc.iX;
        }

        /// <summary>
        /// All three parts must match; the base type alone decides which screen corner the offsets
        /// count from.
        /// </summary>
        public static bool CompPosInfo(ref PosInfo piSrc, ref PosInfo piDst)
        {
            if (piDst.iBasePosType != piSrc.iBasePosType) return false;

            if (piDst.iY != piSrc.iY) return false;
            if (piDst.iX != piSrc.iX) return false;

            return true;
        }
        #endregion


        #region KeyInfo操作
        public static void AllocKeyInfo(ref KeyInfo ki)
        {
            //配列なし
        }

        /// <summary>
        /// Every field of key cell (y, x) lives in the [Key] section behind a Key{y}-{x}. prefix;
        /// for row 2, column 3 the display text is Key2-3.ViewText. Missing entries give a
        /// text-only key top, read type 1, no event and no combining.
        /// </summary>
        public static void InitKeyInfo(ref KeyInfo ki, string strPath, int iIndexY, int iIndexX)
        {
            string strAppName = "Key";

            // The prefix ends in a dot so the field name can be appended directly.
            string strPre = "Key" + iIndexY + "-" + iIndexX + ".";

            ki.iKeyTopType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "KeyTopType",
                                (int)_KeyTopViewType.STRONLY, strPath);

            ki.strViewText = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "ViewText",
                                String.Empty, ComDefine.MAX_LEN_KEY_VIEW, strPath);

            ki.strImgFilePath = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "ImgFilePath",
                                String.Empty, ComDefine.MAX_LEN_FILE_PATH, strPath);

            ki.bEdging = ComApi.GetPrivateProfileBoolWrapper(strAppName, strPre + "Edging", 0, strPath);

            
            ki.iReadType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "ReadType", 1, strPath);

            ki.strReadText = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "ReadText",
                                String.Empty, ComDefine.MAX_LEN_KEY_READ, strPath);

            ki.strWavFilePath = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "WavFilePath",
                                String.Empty, ComDefine.MAX_LEN_FILE_PATH, strPath);


            ki.bContinue = ComApi.GetPrivateProfileBoolWrapper(strAppName, strPre + "Continue", 0, strPath);


            ki.bFont = ComApi.GetPrivateProfileBoolWrapper(strAppName, strPre + "Font", 0, strPath);

            // The key's font is stored in the KeyFont section behind the same Key{y}-{x}. prefix,
            // with the KEY colour defaults.
            ComApi.InitFontInfo(ref ki.stFontInfo, strPath, strAppName, strPre, (int)_FontInfoType.KEY);


            // Event type defaults to _OperationEventType.NONE; the event text in strEvent is
            // interpreted by GetSubFileFromKbdFile and UpdateKbdFileSubFile according to this
            // type.
            ki.iEventType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "EventType",
                                (int)_OperationEventType.NONE, strPath);

            ki.iEventId = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "EventId", 0, strPath);

            ki.strEvent = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "Event",
                                String.Empty, ComDefine.MAX_LEN_MIX, strPath);


            // The combine and parent-position fields relate a key to other cells of the grid; they
            // are stored and compared here but not interpreted.
            ki.iCombineType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "CombineType",
                                (int)_KeyCombineType.NONE, strPath);
            ki.iCombineNumY = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "CombineNumY", 0, strPath);
            ki.iCombineNumX = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "CombineNumX", 0, strPath);
            ki.iParentPosY = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "ParentPosY", 0, strPath);
            ki.iParentPosX = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "ParentPosX", 0, strPath);
        }

        /// <summary>
        /// Writes exactly the keys InitKeyInfo reads, including the per-key font in [KeyFont], so a
        /// round trip keeps every field except the top byte of the font colours.
        /// </summary>
        public static void SaveKeyInfo(ref KeyInfo ki, string strPath, int iIndexY, int iIndexX, bool bMemory)
        {
            string strAppName = "Key";

            string strPre = "Key" + iIndexY + "-" + iIndexX + ".";

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "KeyTopType", ki.iKeyTopType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ViewText", ki.strViewText, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ImgFilePath", ki.strImgFilePath, strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, strPre + "Edging", ki.bEdging, strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ReadType", ki.iReadType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ReadText", ki.strReadText, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "WavFilePath", ki.strWavFilePath, strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, strPre + "Continue", ki.bContinue, strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, strPre + "Font", ki.bFont, strPath, bMemory);
            ComApi.SaveFontInfo(ref ki.stFontInfo, strPath, strAppName, strPre, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "EventType", ki.iEventType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "EventId", ki.iEventId.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "Event", ki.strEvent, strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "CombineType", ki.iCombineType.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "CombineNumY", ki.iCombineNumY.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "CombineNumX", ki.iCombineNumX.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ParentPosY", ki.iParentPosY.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ParentPosX", ki.iParentPosX.ToString(), strPath, bMemory);
        }
        
        /// <summary>
        /// Value copy of every key field, including its font block through CopyFontInfo.
        /// </summary>
        public static void CopyKeyInfo(ref KeyInfo kiSrc, ref KeyInfo kiDst)
        {
            kiDst.iKeyTopType = kiSrc.iKeyTopType;
            kiDst.strViewText = kiSrc.strViewText;
            kiDst.strImgFilePath = kiSrc.strImgFilePath;
            kiDst.bEdging = kiSrc.bEdging;

            kiDst.iReadType = kiSrc.iReadType;
            kiDst.strReadText = kiSrc.strReadText;
            kiDst.strWavFilePath = kiSrc.strWavFilePath;

            kiDst.bContinue = kiSrc.bContinue;

            kiDst.bFont = kiSrc.bFont;
            ComApi.CopyFontInfo(ref kiSrc.stFontInfo, ref kiDst.stFontInfo);

            kiDst.iEventType = kiSrc.iEventType;
            kiDst.iEventId = kiSrc.iEventId;
            kiDst.strEvent = kiSrc.strEvent;

            kiDst.iCombineType = kiSrc.iCombineType;
            kiDst.iCombineNumY = kiSrc.iCombineNumY;
            kiDst.iCombineNumX = kiSrc.iCombineNumX;
            kiDst.iParentPosY = kiSrc.iParentPosY;
            kiDst.iParentPosX = kiSrc.iParentPosX;
        }

        /// <summary>
        /// Every field InitKeyInfo fills takes part, so two keys differ if even their font colour
        /// differs.
        /// </summary>
        public static bool CompKeyInfo(ref KeyInfo kiSrc, ref KeyInfo kiDst)
        {
            if (kiDst.iKeyTopType != kiSrc.iKeyTopType) return false;
            if (kiDst.strViewText != kiSrc.strViewText) return false;
            if (kiDst.strImgFilePath != kiSrc.strImgFilePath) return false;
            if (kiDst.bEdging != kiSrc.bEdging) return false;

            if (kiDst.iReadType != kiSrc.iReadType) return false;
            if (kiDst.strReadText != kiSrc.strReadText) return false;
            if (kiDst.strWavFilePath != kiSrc.strWavFilePath) return false;

            if (kiDst.bContinue != kiSrc.bContinue) return false;

            if (kiDst.bFont != kiSrc.bFont) return false;
            bool bRet = ComApi.CompFontInfo(ref kiSrc.stFontInfo, ref kiDst.stFontInfo);
            if (bRet == false) return false;

            if (kiDst.iEventType != kiSrc.iEventType) return false;
            if (kiDst.iEventId != kiSrc.iEventId) return false;
            if (kiDst.strEvent != kiSrc.strEvent) return false;

            if (kiDst.iCombineType != kiSrc.iCombineType) return false;
            if (kiDst.iCombineNumY != kiSrc.iCombineNumY) return false;
            if (kiDst.iCombineNumX != kiSrc.iCombineNumX) return false;
            if (kiDst.iParentPosY != kiSrc.iParentPosY) return false;
            if (kiDst.iParentPosX != kiSrc.iParentPosX) return false;

            return true;
        }
        #endregion


        #region GrpInfo操作

        /// <summary>
        /// Child group ids get 256 slots and child key ids MAX_CNT_KEY_ALL; the counts read from
        /// the file must fit these sizes because the parsers and copy loops index up to them.
        /// </summary>
        public static void AllocGrpInfo(ref GrpInfo gi)
        {
            gi.isChildGrpId = new int[256];
            gi.isChildKeyId = new int[ComDefine.MAX_CNT_KEY_ALL];
        }

        /// <summary>
        /// Group i lives in the [Group] section behind a Grp{i}. prefix, e.g. Grp0.Name. Child ids
        /// are stored as comma lists and parsed into the arrays from AllocGrpInfo.
        /// </summary>
        public static void InitGrpInfo(ref GrpInfo gi, string strPath, int iGrpIndex)
        {
            string strAppName = "Group";

            string strPre = "Grp" + iGrpIndex + ".";

            gi.strName = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "Name",
                            String.Empty, ComDefine.MAX_LEN_GROUP_NAME, strPath);

            gi.bWavFile = ComApi.GetPrivateProfileBoolWrapper(strAppName, strPre + "WavFile", 0, strPath);
            gi.strWavFilePath = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "WavFilePath",
                            String.Empty, ComDefine.MAX_LEN_FILE_PATH, strPath);

            gi.iParentGrpId = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "ParentGrpId", 0, strPath);

            // The counts are read before the lists because they decide how many list values are
            // parsed.
            gi.iChildGrpNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "ChildGrpNum", 0, strPath);
            gi.iChildKeyNum = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPre + "ChildKeyNum", 0, strPath);

            // 起動時の状態かつ設定がない場合は初期値を設定する
            if (String.IsNullOrEmpty(strPath) || (File.Exists(strPath) == false))
            {
                // Without a file the group takes the fixed root-group name; the child counts were
                // read with default 0, so the two loops below leave the arrays unchanged.
                gi.strName = "ﾙｰﾄｸﾞﾙｰﾌﾟ";

                for (int i = 0; i < gi.iChildGrpNum; ++i)
                {
                    gi.isChildGrpId[i] = 0;
                }

                // When a count is present, child keys are numbered 0, 1, 2 and so on, in order.
                for (int i = 0; i < gi.iChildKeyNum; ++i)
                {
                    gi.isChildKeyId[i] = i;
                }
            }
            else
            {
                String strChild;
                // Id lists are read into a 1024-character buffer and only the first iChildGrpNum
                // or iChildKeyNum values are parsed; extra values are ignored and missing ones
                // keep earlier contents.
                strChild = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "ChildGrpId",
                            String.Empty, 1024, strPath);
                ComApi.CsvToArray(strChild, ref gi.isChildGrpId, gi.iChildGrpNum);


                strChild = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "ChildKeyId",
                            String.Empty, 1024, strPath);
                ComApi.CsvToArray(strChild, ref gi.isChildKeyId, gi.iChildKeyNum);
            }
        }

        /// <summary>
        /// Counts are written before their lists, and ArrayToCsv limits each list to its count, so
        /// a ChildKeyNum of 3 with ids [1,3,4,...] is saved as "1,3,4".
        /// </summary>
        public static void SaveGrpInfo(ref GrpInfo gi, string strPath, int iGrpIndex, bool bMemory)
        {
            string strAppName = "Group";

            string strPre = "Grp" + iGrpIndex + ".";

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "Name", gi.strName, strPath, bMemory);

            ComApi.WritePrivateProfileBool(strAppName, strPre + "WavFile", gi.bWavFile, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "WavFilePath", gi.strWavFilePath, strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ParentGrpId", gi.iParentGrpId.ToString(), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ChildGrpNum", gi.iChildGrpNum.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ChildGrpId",
                                                    ComApi.ArrayToCsv(gi.isChildGrpId, gi.iChildGrpNum), strPath, bMemory);

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ChildKeyNum", gi.iChildKeyNum.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "ChildKeyId",
                                                    ComApi.ArrayToCsv(gi.isChildKeyId, gi.iChildKeyNum), strPath, bMemory);
        }

        /// <summary>
        /// Copies only the counted ids into giDst's existing arrays; slots past the count keep
        /// their old values.
        /// </summary>
        public static void CopyGrpInfo(ref GrpInfo giSrc, ref GrpInfo giDst)
        {
            giDst.strName = giSrc.strName;

            giDst.bWavFile = giSrc.bWavFile;
            giDst.strWavFilePath = giSrc.strWavFilePath;

            giDst.iParentGrpId = giSrc.iParentGrpId;

            giDst.iChildGrpNum = giSrc.iChildGrpNum;
            for (int i = 0; i < giSrc.iChildGrpNum; ++i)
            {
                giDst.isChildGrpId[i] = giSrc.isChildGrpId[i];
            }

            giDst.iChildKeyNum = giSrc.iChildKeyNum;
            for (int i = 0; i < giSrc.iChildKeyNum; ++i)
            {
                giDst.isChildKeyId[i] = giSrc.isChildKeyId[i];
            }
        }

        /// <summary>
        /// Ids are compared position by position, so the same ids in a different order count as a
        /// difference.
        /// </summary>
        public static bool CompGrpInfo(ref GrpInfo giSrc, ref GrpInfo giDst)
        {
            if (giDst.strName != giSrc.strName) return false;

            if (giDst.bWavFile != giSrc.bWavFile) return false;
            if (giDst.strWavFilePath != giSrc.strWavFilePath) return false;

            if (giDst.iParentGrpId != giSrc.iParentGrpId) return false;

            if (giDst.iChildGrpNum != giSrc.iChildGrpNum) return false;
            for (int i = 0; i < giSrc.iChildGrpNum; ++i)
            {
                if (giDst.isChildGrpId[i] != giSrc.isChildGrpId[i]) return false;
            }

            if (giDst.iChildKeyNum != giSrc.iChildKeyNum) return false;
            for (int i = 0; i < giSrc.iChildKeyNum; ++i)
            {
                if (giDst.isChildKeyId[i] != giSrc.isChildKeyId[i]) return false;
            }

            return true;
        }
        #endregion


        #region RelWndInfo操作
        public static void AllocRelWndInfo(ref RelWndInfo rwi)
        {
            // 配列はない
        }

        /// <summary>
        /// Related window i is the key RelWnd{i}.Name in [RelWnd], read into a 1024-character
        /// buffer.
        /// </summary>
        public static void InitRelWndInfo(ref RelWndInfo rwi, string strPath, int iIndex)
        {
            string strAppName = "RelWnd";

            string strPre = "RelWnd" + iIndex + ".";

            rwi.strName = ComApi.GetPrivateProfileStringWrapper(strAppName, strPre + "Name", String.Empty, 1024, strPath);
        }

        /// <summary>
        /// Writes the same RelWnd{i}.Name key the reader uses.
        /// </summary>
        public static void SaveRelWndInfo(ref RelWndInfo rwi, string strPath, int iIndex, bool bMemory)
        {
            string strAppName = "RelWnd";

            string strPre = "RelWnd" + iIndex + ".";

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "Name", rwi.strName, strPath, bMemory);
        }

        public static void CopyRelWndInfo(ref RelWndInfo rwiSrc, ref RelWndInfo rwiDst)
        {
            rwiDst.strName = rwiSrc.strName;
        }

        public static bool CompRelWndInfo(ref RelWndInfo rwiSrc, ref RelWndInfo rwiDst)
        {
            if (rwiDst.strName != rwiSrc.strName) return false;

            return true;
        }
        #endregion

        #region FontInfo操作
        public static void AllocFontInfo(ref FontInfo fi)
        {
            //配列なし
        }

        // strPreKeyName = ""のときは、プレフィックスをつけない
        public static void InitFontInfo(ref FontInfo fi, String strPath, String strPreAppName, String strPreKeyName, int iFontInfoType)
        {
            // The section is the prefix plus "Font" (IndicatorFont, ReadFont or KeyFont), and
            // every key name gets strPreKeyName in front.
            string strAppName = strPreAppName + "Font";

            // Colour defaults stay 0 for any type other than INDICATOR, READ or KEY.
            int iTextDefVal = 0;
            int iBackDefVal = 0;

            // フォント情報デフォルト値を指定
            switch (iFontInfoType)
            {
                case (int)_FontInfoType.INDICATOR:
                    iTextDefVal = ComDefine.DEF_COLOR_INDICATOR_TEXT;
                    iBackDefVal = ComDefine.DEF_COLOR_INDICATOR_BACK;
                    break;

                case (int)_FontInfoType.READ:
                    iTextDefVal = ComDefine.DEF_COLOR_READ_TEXT;
                    iBackDefVal = ComDefine.DEF_COLOR_READ_BACK;
                    break;

                case (int)_FontInfoType.KEY:
                    iTextDefVal = ComDefine.DEF_COLOR_KEY_TEXT;
                    iBackDefVal = ComDefine.DEF_COLOR_KEY_BACK;
                    break;
            }

            // The name falls back to the same built-in font name used by InitKbdColorInfo and by
            // the font checks further down.
            fi.strName = ComApi.GetPrivateProfileStringWrapper(strAppName, strPreKeyName + "Name",
                                "ＭＳ Ｐゴシック", ComDefine.MAX_LEN_FONT_NAME, strPath);
            fi.iSize = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPreKeyName + "Size", ComDefine.DEF_SIZE_FONT, strPath);
            fi.bBold = ComApi.GetPrivateProfileBoolWrapper(strAppName, strPreKeyName + "Bold", 0, strPath);

            fi.iText = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPreKeyName + "Text", iTextDefVal, strPath);
            fi.iBack = (int)ComApi.GetPrivateProfileIntWrapper(strAppName, strPreKeyName + "Back", iBackDefVal, strPath);
        }

        /// <summary>
        /// Mirrors InitFontInfo's section and key naming so the caller's prefix selects the same
        /// entries on read and write.
        /// </summary>
        public static void SaveFontInfo(ref FontInfo fi, string strPath, string strPreAppName, string strPreKeyName, bool bMemory)
        {
            string strAppName = strPreAppName + "Font";

            ComApi.WritePrivateProfileStringWrapper(strAppName, strPreKeyName + "Name", fi.strName, strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPreKeyName + "Size", fi.iSize.ToString(), strPath, bMemory);
            ComApi.WritePrivateProfileBool(strAppName, strPreKeyName + "Bold", fi.bBold, strPath, bMemory);

            // Colours are masked to 24 bits and written as 0x hex, as in SaveKbdColorInfo.
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPreKeyName + "Text", "0x" + (fi.iText & 0x00ffffff).ToString("x6"), strPath, bMemory);
            ComApi.WritePrivateProfileStringWrapper(strAppName, strPreKeyName + "Back", "0x" + (fi.iBack & 0x00ffffff).ToString("x6"), strPath, bMemory);
        }

        public static void CopyFontInfo(ref FontInfo fiSrc, ref FontInfo fiDst)
        {
            fiDst.strName = fiSrc.strName;
            fiDst.iSize = fiSrc.iSize;
            fiDst.bBold = fiSrc.bBold;

            fiDst.iText = fiSrc.iText;
            fiDst.iBack = fiSrc.iBack;
        }

        public static bool CompFontInfo(ref FontInfo fiSrc, ref FontInfo fiDst)
        {
            if (fiDst.strName != fiSrc.strName) return false;
            if (fiDst.iSize != fiSrc.iSize) return false;
            if (fiDst.bBold != fiSrc.bBold) return false;

            if (fiDst.iText != fiSrc.iText) return false;
            if (fiDst.iBack != fiSrc.iBack) return false;

            return true;
        }
        #endregion


        #region その他の操作

        /// <summary>
        /// Builds the three-level switch table: MAX_CNT_SW switches, each with MAX_CNT_SW_ACTION
        /// actions, each with MAX_CNT_SW_FUNC function slots. The loops in InitSetSwInfo,
        /// SaveSetSwInfo, CopySetSwInfo and CompSetSwInfo walk these dimensions.
        /// </summary>
        public static void AllocSetSwInfo(ref SetSwInfo ssi)
        {
            ssi.stsSwInfo = new SwInfo[ComDefine.MAX_CNT_SW];

            for (int i = 0; i < ComDefine.MAX_CNT_SW; ++i)
            {
                // stsSwInfo[i] is an array element accessed in place, so assigning its field
                // stores into the array rather than into a copy.
                ssi.stsSwInfo[i].stsActionInfo = new SwActionInfo[ComDefine.MAX_CNT_SW_ACTION];
                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; ++j)
                {
                    ssi.stsSwInfo[i].stsActionInfo[j].stsFuncInfo = new SwFuncInfo[ComDefine.MAX_CNT_SW_FUNC];
                }
            }
        }

        // strPath = Null で、初期値値を返す
        public static void InitSetSwInfo(ref SetSwInfo ssi, string strPath, int iScanType, int iSwNum)
        {
            // Reads iSwNum switches in full; each function slot reads four keys named
            // Func{i}-{j}-{k}.EventType, .EventId, .MixName and .Mix, e.g. Func0-1-2.Mix for
            // switch 0, action 1, slot 2.
            for (int i = 0; i < iSwNum; ++i)
            {
                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; ++j)
                {
                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; ++k)
                    {
                        string strAppName = String.Empty;
                        // The section depends only on the scan type; an unknown value leaves the
                        // section name empty.
                        switch ((_ScanType)iScanType)
                        {
                            case _ScanType.AUTO:
                                strAppName = "AutoKbdScanSw";
                                break;

                            case _ScanType.HAND:
                                strAppName = "HandKbdScanSw";
                                break;

                            case _ScanType.SCR:
                                strAppName = "ScrScanSw";
                                break;
                        }

                        String strPre = "Func" + i + "-" + j + "-" + k + ".";

                        // Event type defaults to _OperationEventType.NONE and the id to 0, so
                        // unconfigured slots do nothing.
                        ssi.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventType = (int)ComApi.GetPrivateProfileIntWrapper(strAppName,
                            strPre + "EventType",
                            (int)_OperationEventType.NONE, strPath);

                        ssi.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventId = (int)ComApi.GetPrivateProfileIntWrapper(strAppName,
                            strPre + "EventId", 0, strPath);

                        ssi.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMixName = ComApi.GetPrivateProfileStringWrapper(strAppName,
                            strPre + "MixName",
                            String.Empty, ComDefine.MAX_LEN_MIX_NAME, strPath);

                        ssi.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMix = ComApi.GetPrivateProfileStringWrapper(strAppName,
                            strPre + "Mix",
                            String.Empty, ComDefine.MAX_LEN_MIX, strPath);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors InitSetSwInfo but writes only the first iSwNum switches; SaveScanInfo passes the
        /// configured switch count.
        /// </summary>
        public static void SaveSetSwInfo(ref SetSwInfo ssi, string strPath, int iScanType, int iSwNum, bool bMemory)
        {
            for (int i = 0; i < iSwNum; ++i)
            {
                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; ++j)
                {
                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; ++k)
                    {
                        string strAppName = String.Empty;
                        switch ((_ScanType)iScanType)
                        {
                            case _ScanType.AUTO:
                                strAppName = "AutoKbdScanSw";
                                break;

                            case _ScanType.HAND:
                                strAppName = "HandKbdScanSw";
                                break;

                            case _ScanType.SCR:
                                strAppName = "ScrScanSw";
                                break;
                        }

                        String strPre = "Func" + i + "-" + j + "-" + k + ".";

                        ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "EventType",
                                            ssi.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventType.ToString(),
                                            strPath, bMemory);

                        ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "EventId",
                                            ssi.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventId.ToString(),
                                            strPath, bMemory);

                        ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "MixName",
                                            ssi.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMixName,
                                            strPath, bMemory);

                        ComApi.WritePrivateProfileStringWrapper(strAppName, strPre + "Mix",
                                            ssi.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMix,
                                            strPath, bMemory);
                    }
                }
            }
        }

        /// <summary>
        /// Copies every slot of all MAX_CNT_SW switches regardless of how many are in use; both
        /// tables must already be allocated.
        /// </summary>
        public static void CopySetSwInfo(ref SetSwInfo ssiSrc, ref SetSwInfo ssiDst)
        {
            for (int i = 0; i < ComDefine.MAX_CNT_SW; ++i)
            {
                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; ++j)
                {
                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; ++k)
                    {
                        ssiDst.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventType = 
                                    ssiSrc.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventType;

                        ssiDst.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventId =
                                    ssiSrc.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventId;

                        ssiDst.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMixName =
                                    ssiSrc.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMixName;

                        ssiDst.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMix =
                                    ssiSrc.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMix;
                    }
                }
            }
        }

        /// <summary>
        /// Compares every slot of every switch, so differences in switches past the configured
        /// count also count.
        /// </summary>
        public static bool CompSetSwInfo(ref SetSwInfo ssiSrc, ref SetSwInfo ssiDst)
        {
            for (int i = 0; i < ComDefine.MAX_CNT_SW; ++i)
            {
                for (int j = 0; j < ComDefine.MAX_CNT_SW_ACTION; ++j)
                {
                    for (int k = 0; k < ComDefine.MAX_CNT_SW_FUNC; ++k)
                    {
                        if (ssiDst.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventType !=
                                    ssiSrc.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventType)
                        {
                            return false;
                        }

                        if (ssiDst.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventId !=
                                    ssiSrc.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].iEventId)
                        {
                            return false;
                        }

                        if (ssiDst.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMixName !=
                                    ssiSrc.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMixName)
                        {
                            return false;
                        }

                        if (ssiDst.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMix !=
                                    ssiSrc.stsSwInfo[i].stsActionInfo[j].stsFuncInfo[k].strMix)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The menu item array is sized by the MAX_VALUE member of _WndMenuItemType, giving one
        /// slot per item type below it.
        /// </summary>
        public static void AllocWndMenuInfo(ref WndMenuInfo wmi)
        {
            wmi.stsWndMenuItemInfo = new WndMenuItemInfo[(int)_WndMenuItemType.MAX_VALUE];
            for (int i = 0; i < (int)_WndMenuItemType.MAX_VALUE; ++i)
            {
                AllocWndMenuItemInfo(ref wmi.stsWndMenuItemInfo[i]);
            }
        }

        public static void AllocWndMenuItemInfo(ref WndMenuItemInfo wmii)
        {
            // 配列はない
        }

        /// <summary>
        /// A minimised window is restored first with the asynchronous ShowWindowAsync, then brought
        /// to the front.
        /// </summary>
        public static void ChangeWindow(IntPtr hWnd)
        {
            if (ComWin32.IsIconic(hWnd))
            {
                ComWin32.ShowWindowAsync(hWnd, ComWin32.SW_RESTORE);
            }

            ComWin32.SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// Brings hWnd to the front even where a plain SetForegroundWindow from this process would
        /// be refused: it joins the target window's thread input to the current foreground thread,
        /// sets the foreground lock timeout to zero, activates the window, then restores the old
        /// timeout and detaches, in that order.
        /// </summary>
        public static void SetAbsoluteForegroundWindow(IntPtr hWnd)
        {
            //現在最前面に動いているウィンドウ
            uint mae, subject;
            // lock_time receives the current timeout from SPI_GETFOREGROUNDLOCKTIMEOUT so it can
            // be put back afterwards; null_time is the zero timeout used in between.
            uint null_time = 0;
            uint lock_time = 1;
            uint thread = 0;

            // GetWindowThreadProcessId returns the owning thread id; the ref argument only
            // receives a process id.
            subject = ComWin32.GetWindowThreadProcessId(ComWin32.GetForegroundWindow(), ref thread);
            mae = ComWin32.GetWindowThreadProcessId(hWnd, ref thread);
            // While attached, the two threads share input state, which lets the activation below
            // succeed.
            ComWin32.AttachThreadInput(mae, subject, true);
            ComWin32.SystemParametersInfo(ComWin32.SPI_GETFOREGROUNDLOCKTIMEOUT, 0, ref lock_time, 0);
            ComWin32.SystemParametersInfo(ComWin32.SPI_SETFOREGROUNDLOCKTIMEOUT, 0, null_time, 0);

            ComWin32.SetForegroundWindow(hWnd);

            // Restoring the timeout and detaching must both happen, or the system-wide setting and
            // the thread link would stay changed.
            ComWin32.SystemParametersInfo(ComWin32.SPI_SETFOREGROUNDLOCKTIMEOUT, 0, lock_time, 0);
            ComWin32.AttachThreadInput(mae, subject, false);
        }

        public static void SetForegroundWindowFromPoint(int iX, int iY)
        {
            CS_POINT point;

            point.x = iX;
            point.y = iY;

            // WindowFromPoint returns the innermost window under the point, which may be a child
            // control; the activation is applied to it as found.
            IntPtr hWnd = ComWin32.WindowFromPoint(point);
            if (hWnd != System.IntPtr.Zero)
            {
                ComWin32.SetForegroundWindow(hWnd);
            }
        }

        /// <summary>
        /// Yields an all-zero rectangle when no window is under the point.
        /// </summary>
        public static void GetPointWindowRect(int iX, int iY, out CS_RECT stRect)
        {
            CS_POINT point;

            stRect.left = 0;
            stRect.top = 0;
            stRect.right = 0;
            stRect.bottom = 0;

            point.x = iX;
            point.y = iY;

            IntPtr hWnd = ComWin32.WindowFromPoint(point);
            if (hWnd != System.IntPtr.Zero)
            {
                ComWin32.GetWindowRect(hWnd, out stRect);
            }
        }

        public static void GetPointRootWindowRect(int iX, int iY, out CS_RECT stRect)
        {
            CS_POINT point;

            stRect.left = 0;
            stRect.top = 0;
            stRect.right = 0;
            stRect.bottom = 0;

            point.x = iX;
            point.y = iY;

            IntPtr hWnd = ComWin32.WindowFromPoint(point);
            if (hWnd != System.IntPtr.Zero)
            {
                // GA_ROOT walks up to the top-level window, so the rectangle covers the whole
                // window rather than a child control under the point.
                hWnd = ComWin32.GetAncestor(hWnd, ComWin32.GA_ROOT);
                ComWin32.GetWindowRect(hWnd, out stRect);
            }
        }

        /// <summary>
        /// Maps Environment.OSVersion's platform and version numbers onto _OSType. Major 6 with
        /// minor 0 gives WIN_VISTA and any other minor gives WIN_7; major versions above 6 and
        /// unlisted combinations return UNKNOWN.
        /// </summary>
        public static _OSType GetOSType()
        {
            _OSType osRet = _OSType.UNKNOWN;

            OperatingSystem osInfo = Environment.OSVersion;
            switch (osInfo.Platform)
            {
                case System.PlatformID.Win32Windows:
                    if (osInfo.Version.Major == 4)
                    {
                        switch (osInfo.Version.Minor)
                        {
                            case 0: // Windows 95
                                osRet = _OSType.WIN_95;
                                break;

                            case 10: // Windows 98
                                osRet = _OSType.WIN_98;
                                break;

                            case 90: // Windows ME
                                osRet = _OSType.WIN_ME;
                                break;
                        }
                    }
                    break;

                case System.PlatformID.Win32NT:
                    if (osInfo.Version.Major == 4) // Windows NT 4.0
                    {
                        osRet = _OSType.WIN_NT4;
                    }
                    else if (osInfo.Version.Major == 5) // Windows 2000, XP, 2003
                    {
                        switch (osInfo.Version.Minor)
                        {
                            case 0: // Windows 2000
                                osRet = _OSType.WIN_2000;
                                break;

                            case 1: // Windows XP
                                osRet = _OSType.WIN_XP;
                                break;

                            case 2: // Windows 2003
                                osRet = _OSType.WIN_SERVER_2003;
                                break;
                        }
                    }
                    else if (osInfo.Version.Major == 6) // Windows Vista, 7 以降
                    {
                        switch (osInfo.Version.Minor)
                        {
                            case 0: // Windows Vista
                                osRet = _OSType.WIN_VISTA;
                                break;

                            case 1: // Windows 7
                            default:
                                osRet = _OSType.WIN_7;
                                break;
                        }
                    }
                    break;
            }

            return osRet;
        }

        // 実行中アセンブリの3階層上がインストールディレクトリ
        public static string GetInstallDir()
        {
            // Climbs three directory levels from the executing assembly's path: for
            // C:\Inst\TT\Bin\OpeLib.dll the steps give C:\Inst\TT\Bin, C:\Inst\TT and finally
            // C:\Inst, which is returned.
            String strInstDir = System.Reflection.Assembly.GetExecutingAssembly().Location;
            for (int i = 0; i < 3; ++i)
            {
                strInstDir = Path.GetDirectoryName(strInstDir);
            }

            return strInstDir;
        }

        public static string GetOpeProgramFilesPath()
        {
            // Appends TT to the install folder, giving C:\Inst\TT in the example above.
            return GetInstallDir() + @"\TT";
        }

        public static string GetOpeAppDataPath()
        {
            // Per-user roaming application data plus ComDefine.PATH_OPENAVI; ImportSetFile places
            // imported sets directly below this folder.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + ComDefine.PATH_OPENAVI;
        }

        /// <summary>
        /// Fills strAppDir with shortcut files for common programs, choosing executable names by OS
        /// type, then adds links to the settings tool and guide below strInstallDir\TT. Each target
        /// is searched recursively under its base folder and skipped when not found, so a missing
        /// program just produces no link.
        /// </summary>
        public static void CreateDefaultLinkFile(String strAppDir, String strInstallDir)
        {
            _OSType ostOS = GetOSType();

            String strPf = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            String strWinDir = Environment.GetFolderPath(Environment.SpecialFolder.Windows);

            String strSys32Dir = Environment.GetFolderPath(Environment.SpecialFolder.System);
            String strBinDir = strInstallDir + @"\TT\Bin";
            String strDocDir = strInstallDir + @"\TT\Doc";

            // 64bit Programfilesの位置
            string strPf64 = null;
            // PROCESSOR_ARCHITEW6432 is set for a 32-bit process on 64-bit Windows; then
            // ProgramW6432 names the 64-bit Program Files folder, which the WIN_VISTA and WIN_7
            // branch searches for its last five programs.
            string strArchitewW6432 = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
            if (strArchitewW6432 != null && strArchitewW6432 != "x86")
            {
                strPf64 = Environment.GetEnvironmentVariable("ProgramW6432");
            }

            // MS Word
            string strWord = ComApi.GetRegistryString(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinWord.exe", "Path");
            // The App Paths entry's Path value names the program's folder; the executable is then
            // searched below that folder.
            if (!String.IsNullOrEmpty(strWord))
            {
                ComApi.FindAndCreateLinkFile("winword.exe", strWord, strAppDir + @"\Word.lnk");
            }

            // E-mail
            string strMailCmd = GetDefaultMailCmd();
            // The mail shortcut is built from the registered open command, which may include
            // arguments; MakeShortcut separates the program from them.
            ComApi.MakeShortcut(strMailCmd, strAppDir + @"\ﾒｰﾙ.lnk");

            // Only WIN_XP, WIN_VISTA and WIN_7 get the program links below; other OS types get
            // only the App Paths, mail, settings and guide links.
            switch (ostOS)
            {
                case _OSType.WIN_XP:
                    ComApi.FindAndCreateLinkFile("wordpad.exe", strPf, strAppDir + @"\ﾜｰﾄﾞﾊﾟｯﾄﾞ.lnk");
                    ComApi.FindAndCreateLinkFile("iexplore.exe", strPf, strAppDir + @"\ｲﾝﾀｰﾈｯﾄ.lnk");
                    ComApi.FindAndCreateLinkFile("iexplore.exe", strPf, strAppDir + @"\IE.lnk");
                    ComApi.FindAndCreateLinkFile("msimn.exe", strPf, strAppDir + @"\OE.lnk");
                    ComApi.FindAndCreateLinkFile("wmplayer.exe", strPf, strAppDir + @"\WMP.lnk");
                    ComApi.FindAndCreateLinkFile("sol.exe", strWinDir, strAppDir + @"\ｿﾘﾃｨｱ.lnk");
                    ComApi.FindAndCreateLinkFile("freecell.exe", strWinDir, strAppDir + @"\ﾌﾘｰｾﾙ.lnk");
                    ComApi.FindAndCreateLinkFile("winmine.exe", strWinDir, strAppDir + @"\ﾏｲﾝｽｲｰﾊﾟ.lnk");
                    ComApi.FindAndCreateLinkFile("mshearts.exe", strWinDir, strAppDir + @"\ﾊｰﾂ.lnk");
                    ComApi.FindAndCreateLinkFile("notepad.exe", strWinDir, strAppDir + @"\ﾒﾓ帳.lnk");
                    ComApi.FindAndCreateLinkFile("explorer.exe", strWinDir, strAppDir + @"\ｴｸｽﾌﾟﾛｰﾗ.lnk");
                    ComApi.FindAndCreateLinkFile("calc.exe", strSys32Dir, strAppDir + @"\電卓.lnk");
                    break;

                case _OSType.WIN_VISTA:
                case _OSType.WIN_7:
                    ComApi.FindAndCreateLinkFile("iexplore.exe", strPf, strAppDir + @"\ｲﾝﾀｰﾈｯﾄ.lnk");
                    ComApi.FindAndCreateLinkFile("iexplore.exe", strPf, strAppDir + @"\IE.lnk");
                    ComApi.FindAndCreateLinkFile("winmail.exe", strPf, strAppDir + @"\Windows ﾒｰﾙ.lnk");
                    ComApi.FindAndCreateLinkFile("wlmail.exe", strPf, strAppDir + @"\Windows Live ﾒｰﾙ.lnk");
                    ComApi.FindAndCreateLinkFile("wmplayer.exe", strPf, strAppDir + @"\WMP.lnk");
                    if (strPf64 != null)
                    {
                        ComApi.FindAndCreateLinkFile("wordpad.exe", strPf64, strAppDir + @"\ﾜｰﾄﾞﾊﾟｯﾄﾞ.lnk");
                        ComApi.FindAndCreateLinkFile("Solitaire.exe", strPf64, strAppDir + @"\ｿﾘﾃｨｱ.lnk");
                        ComApi.FindAndCreateLinkFile("FreeCell.exe", strPf64, strAppDir + @"\ﾌﾘｰｾﾙ.lnk");
                        ComApi.FindAndCreateLinkFile("Minesweeper.exe", strPf64, strAppDir + @"\ﾏｲﾝｽｲｰﾊﾟ.lnk");
                        ComApi.FindAndCreateLinkFile("Hearts.exe", strPf64, strAppDir + @"\ﾊｰﾂ.lnk");
                    }
                    else
                    {
                        ComApi.FindAndCreateLinkFile("wordpad.exe", strPf, strAppDir + @"\ﾜｰﾄﾞﾊﾟｯﾄﾞ.lnk");
                        ComApi.FindAndCreateLinkFile("Solitaire.exe", strPf, strAppDir + @"\ｿﾘﾃｨｱ.lnk");
                        ComApi.FindAndCreateLinkFile("FreeCell.exe", strPf, strAppDir + @"\ﾌﾘｰｾﾙ.lnk");
                        ComApi.FindAndCreateLinkFile("Minesweeper.exe", strPf, strAppDir + @"\ﾏｲﾝｽｲｰﾊﾟ.lnk");
                        ComApi.FindAndCreateLinkFile("Hearts.exe", strPf, strAppDir + @"\ﾊｰﾂ.lnk");
                    }
                    ComApi.FindAndCreateLinkFile("notepad.exe", strWinDir, strAppDir + @"\ﾒﾓ帳.lnk");
                    ComApi.FindAndCreateLinkFile("explorer.exe", strWinDir, strAppDir + @"\ｴｸｽﾌﾟﾛｰﾗ.lnk");
                    ComApi.FindAndCreateLinkFile("ehshell.exe", strWinDir, strAppDir + @"\Media Center.lnk");
                    ComApi.FindAndCreateLinkFile("calc.exe", strSys32Dir, strAppDir + @"\電卓.lnk");
                    break;
            }

            // OpeSetMgr.exe is searched below strInstallDir\TT\Bin and the guide page below
            // TT\Doc.
            ComApi.FindAndCreateLinkFile("OpeSetMgr.exe", strBinDir, strAppDir + @"\ｵﾍﾟﾚｰﾄﾅﾋﾞ設定.lnk");
            ComApi.FindAndCreateLinkFile("ガイド.htm", strDocDir, strAppDir + @"\ガイド.lnk");
        }

        /// <summary>
        /// Reads the default mail client name from the default value of SOFTWARE\Clients\Mail, then
        /// that client's shell\open\command default value, trying the current user's hive first and
        /// the machine hive when nothing was found. Returns an empty string when neither holds a
        /// command.
        /// </summary>
        private static string GetDefaultMailCmd()
        {
            string strEmailKey = string.Empty;
            string strOpenCmdString = string.Empty;

            try
            {
                // HKEY_CURRENT_USERでの取得処理
                {
                    // An empty value name reads the key's default value, which holds the client
                    // name.
                    strEmailKey = ComApi.GetRegistryString(Registry.CurrentUser, @"SOFTWARE\Clients\Mail", "");
                    if (!String.IsNullOrEmpty(strEmailKey))
                    {
                        strOpenCmdString = ComApi.GetRegistryString(Registry.CurrentUser, @"SOFTWARE\Clients\Mail\" + strEmailKey + @"\shell\open\command", "");
                    }
                }

                // 上記で取得できない場合、HKEY_LOCAL_MACHINE で取得
                if (String.IsNullOrEmpty(strOpenCmdString))
                {
                    // The machine hive is consulted only when the user hive produced no command,
                    // so a per-user choice wins.
                    strEmailKey = ComApi.GetRegistryString(Registry.LocalMachine, @"SOFTWARE\Clients\Mail", "");
                    if (!String.IsNullOrEmpty(strEmailKey))
                    {
                        strOpenCmdString = ComApi.GetRegistryString(Registry.LocalMachine, @"SOFTWARE\Clients\Mail\" + strEmailKey + @"\shell\open\command", "");
                    }
                }

            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);

                strOpenCmdString = string.Empty;
            }

            return strOpenCmdString;
        }

        // 対象ディレクトリで指定ファイルを再帰的に検索しそのリンクを作る
        public static void FindAndCreateLinkFile(String strFileName, String strFindBaseDir, String strTargetFile)
        {
            // Creates no link when FindFirstFileName returns empty, so callers need not check
            // whether the program exists.
            String strFile = ComApi.FindFirstFileName(strFileName, strFindBaseDir);
            if (!String.IsNullOrEmpty(strFile))
            {
                ComApi.MakeShortcut(strFile, strTargetFile);
            }
        }

        /// <summary>
        /// Links five fixed document names from the set's Document folder into its Application
        /// folder.
        /// </summary>
        public static void CreateSetLinkFile(String strSetDir)
        {
            String strDocDir = strSetDir + @"\Document";
            String strAppDir = strSetDir + @"\Application";

            ComApi.FindAndCreateLinkFile("文章1.doc", strDocDir, strAppDir + @"\文章1.lnk");
            ComApi.FindAndCreateLinkFile("文章2.doc", strDocDir, strAppDir + @"\文章2.lnk");
            ComApi.FindAndCreateLinkFile("文章3.doc", strDocDir, strAppDir + @"\文章3.lnk");
            ComApi.FindAndCreateLinkFile("文章4.doc", strDocDir, strAppDir + @"\文章4.lnk");
            ComApi.FindAndCreateLinkFile("文章5.doc", strDocDir, strAppDir + @"\文章5.lnk");
        }

        /// <summary>
        /// Depth-first search: the files of the current folder are checked before any subfolder,
        /// subfolders follow in the order Directory.GetDirectories returns, and the first match
        /// wins. Names compare without case. Returns an empty string when nothing matches.
        /// </summary>
        public static String FindFirstFileName(String strFileName, String strBaseDir)
        {
            try
            {
                // Any error at this level, such as a folder that cannot be listed, ends the search
                // here with an empty result; a failure inside one subfolder is caught by that
                // call, so its siblings are still searched.
                String[] files = Directory.GetFiles(strBaseDir);
                foreach (String f in files)
                {
                    if (String.Compare(Path.GetFileName(f), strFileName, true) == 0)
                    {
                        return f;
                    }
                }

                String[] dirs = Directory.GetDirectories(strBaseDir);
                foreach (String d in dirs)
                {
                    String file = ComApi.FindFirstFileName(strFileName, d);
                    if (!String.IsNullOrEmpty(file))
                    {
                        return file;
                    }
                }
            }
            catch (Exception)
            {
            }

            return String.Empty;
        }

        // カレントユーザの設定作成
        public static bool CurrentUserSetup()
        {
            // Returns false only when an exception was logged; it returns true whether or not the
            // setup dialog was needed.
            bool bRet = true;

            try
            {
                // Setup is needed when any step of this chain fails: the registry UserDir is
                // missing or not a folder, NormalSetFile is missing or not a file, or the folder
                // holding that file fails IsSetDir.
                bool bCreateUserSetNeed = false;

                // ユーザ設定出来ているか、設定されているかで判断
                string strSetDir = ComApi.GetRegistryString(Registry.CurrentUser,
                        @"SoftWare\fentato\OpeNavi\TT", "UserDir");
                if (String.IsNullOrEmpty(strSetDir))
                {
                    bCreateUserSetNeed = true;
                }
                else
                {
                    if (!Directory.Exists(strSetDir))
                    {
                        bCreateUserSetNeed = true;
                    }
                    else
                    {
                        // strSetDir is reused to hold the set file path from here on.
                        strSetDir = ComApi.GetRegistryString(Registry.CurrentUser,
                            @"SoftWare\fentato\OpeNavi\TT", "NormalSetFile");
                        if (String.IsNullOrEmpty(strSetDir))
                        {
                            bCreateUserSetNeed = true;
                        }
                        else
                        {
                            if (!File.Exists(strSetDir))
                            {
                                bCreateUserSetNeed = true;
                            }
                            else
                            {
                                string strSetFileDir = Path.GetDirectoryName(strSetDir);
                                if (!ComApi.IsSetDir(strSetFileDir))
                                {
                                    bCreateUserSetNeed = true;
                                }
                            }
                        }
                    }
                }

                if (bCreateUserSetNeed)
                {
                    // FormProgressUserSetup is shown modally; this method waits for it to close
                    // and does not inspect its result.
                    using (FormProgressUserSetup fpus = new FormProgressUserSetup())
                    {
                        fpus.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // エラー出力
                ComApi.OutputEventLog(ex);

                bRet = false;
            }

            return bRet;
        }

        //
        // OPEファイルから設定の概要を文字列にて取得する
        //
        public static string GetSetFileOutline(string strOpeFile)
        {
            // Builds a plain-text summary of a set file: loads it through AllocSetupInfo and
            // InitSetupInfo, then appends one bracketed header and indented lines per section,
            // every line ending in CRLF.
            string strRet = string.Empty;

            SetupInfo si = new SetupInfo();
            ComApi.AllocSetupInfo(ref si);
            // A missing file yields the default settings, so a summary is still produced.
            ComApi.InitSetupInfo(ref si, strOpeFile);

            // The locals are struct copies, but their array fields still reference si's arrays.
            InputInfo ii = si.stInputInfo;
            ScanInfo sci = si.stScanInfo;
            IndicatorInfo indi = si.stIndicatorInfo;
            ScrKbdInfo ski = si.stScrKbdInfo;
            KbdPosInfo kpi = si.stKbdPosInfo;
            KbdColorInfo kci = si.stKbdColorInfo;
            AppInfo ai = si.stAppInfo;
            FocusInfo fi = si.stFocusInfo;
            VoiceInfo vi = si.stVoiceInfo;
            SoundEffectInfo sei = si.stSoundEffectInfo;
            ReadInfo ri = si.stReadInfo;
            PointerInfo pi = si.stPointerInfo;

            sci.stsScrJumpPosInfo = si.stScanInfo.stsScrJumpPosInfo;
            kpi.bsUse = si.stKbdPosInfo.bsUse;
            ski.stsEntryKbdInfo = si.stScrKbdInfo.stsEntryKbdInfo;
            ai.stsEntryAppNameInfo = si.stAppInfo.stsEntryAppNameInfo;

            // The first block lists only the enabled features, one line per switch that is on.
            strRet += "[利用する機能]\r\n";
            if (ii.bUseSw)
            {
                strRet += "    ・ｽｷｬﾝ入力\r\n";
            }
            if (ii.bUseTenkey)
            {
                strRet += "    ・ﾃﾝｷｰ入力\r\n";
            }
            if (ii.bUseMouse)
            {
                strRet += "    ・ﾏｳｽ入力\r\n";
            }
            if (ski.bUseScrKbd)
            {
                strRet += "    ・ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞ\r\n";
            }
            if (indi.bUseIndicator)
            {
                strRet += "    ・ｲﾝｼﾞｹｰﾀ表示\r\n";
            }
            if (vi.bUseVoice)
            {
                strRet += "    ・音声出力\r\n";
            }
            if (fi.bUseFocus)
            {
                strRet += "    ・ﾌｫｰｶｽ強調\r\n";
            }
            if (sei.bKbd)
            {
                strRet += "    ・ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞ操作時の設定\r\n";
            }
            if (sei.bSw)
            {
                strRet += "    ・ｽｲｯﾁ操作時の効果音を出力\r\n";
            }


            String strFloat = String.Empty;

            // 入力方法
            {
                strRet += "[入力方法]\r\n";
                strRet += (ii.bUseSw == false) ? "    ・ｽｷｬﾝ入力を利用しない\r\n" : "    ・ｽｷｬﾝ入力を利用する\r\n";
                // Stored integers index ComStrs display tables directly; a value outside a table's
                // range throws IndexOutOfRangeException to the caller, since this method has no
                // catch.
                strRet += "       " + ComStrs.strsSwtichActionType[ii.iSwExecType] + "\r\n";
                // Millisecond values are shown in seconds with one decimal: 1500 becomes 1.5
                // followed by the seconds suffix.
                strFloat = String.Format("{0:0.0}秒", (ii.iSwFuncFixTime / 1000f));
                strRet += "       機能確定時間(秒)      ：" + strFloat + "\r\n";
                strFloat = String.Format("{0:0.0}秒", (ii.iSwInputFixTime / 1000f));
                strRet += "       入力確定時間(秒)      ：" + strFloat + "\r\n";
                strFloat = String.Format("{0:0.0}秒", (ii.iSwFuncValidTime / 1000f));
                strRet += "       機能有効時間(秒)      ：" + strFloat + "\r\n";

                strRet += (ii.bUseTenkey == false) ? "    ・ﾃﾝｷｰ入力を利用しない\r\n" : "    ・ﾃﾝｷｰ入力を利用する\r\n";
                strFloat = String.Format("{0:0.0}秒", (ii.iKeyInputFixTime / 1000f));
                strRet += "       入力確定時間(秒)    ：" + strFloat + "\r\n";

                strRet += (ii.bUseMouse == false) ? "    ・ﾏｳｽ入力を利用しない\r\n" : "    ・ﾏｳｽ入力を利用する\r\n";
            }

            {
                strRet += "[ｽｷｬﾝ方法]\r\n";
                strRet += "    ・利用ｽｲｯﾁ数             ：" + String.Format("{0}個", sci.iSwNum) + "\r\n";

                strRet += (sci.bUseKbdScan == false) ? "    ・ｷｰﾎﾞｰﾄﾞｽｷｬﾝを利用しない\r\n" : "    ・ｷｰﾎﾞｰﾄﾞｽｷｬﾝを利用する\r\n";
                strRet += "    ・" + ComStrs.strsScanType[sci.iScanType] + "\r\n";
                // Scan spans use two decimals, so 250 ms prints as 0.25.
                strFloat = String.Format("{0:0.00}秒", (sci.iScanSpanLo / 1000f));
                strRet += "      ｽｷｬﾝ間隔               ：" + strFloat + "\r\n";
                strFloat = String.Format("{0:0.00}秒", (sci.iScanSpanHigh / 1000f));
                strRet += "      ｽｷｬﾝ間隔[高速]         ：" + strFloat + "\r\n";
                strRet += "      ｽｷｬﾝ反復回数           ：" + String.Format("{0}回", sci.iScanRepeatNum) + "\r\n";

                strRet += (sci.bUseScrScan == false) ? "   ・画面ｽｷｬﾝを利用しない\r\n" : "   ・画面ｽｷｬﾝを利用する\r\n";

                // Ten fixed labels bound this loop instead of MAX_CNT_JUMP_POS_SCR, so the
                // jump-position array must have at least ten elements; the same holds for the ten
                // switch positions below.
                String[] strScrScan = {
                                         "座標A  ", "座標B  ", "座標C  ", "座標D  ", "座標E  ",
                                         "座標F  ", "座標G  ", "座標H  ", "座標I  ", "座標J  "
                                     };
                for (int i = 0; i < strScrScan.Length; ++i)
                {
                    strRet += "      " + strScrScan[i] + "                ：" +
                                    ComStrs.strsBasePositionType[sci.stsScrJumpPosInfo[i].iBasePosType] + "    縦" +
                                    sci.stsScrJumpPosInfo[i].iY + "ﾄﾞｯﾄ   横" + sci.stsScrJumpPosInfo[i].iX + "ﾄﾞｯﾄ\r\n";
                }


                String[] strSw = {
                                     "座標S1 ", "座標S2 ", "座標S3 ", "座標S4 ", "座標S5 ",
                                     "座標S6 ", "座標S7 ", "座標S8 ", "座標S9 ", "座標S10"
                                 };
                for (int i = 0; i < strSw.Length; ++i)
                {
                    strRet += "      " + strSw[i] + "                ：" +
                                    ComStrs.strsBasePositionType[sci.stsSwJumpPosInfo[i].iBasePosType] + "    縦" +
                                    sci.stsSwJumpPosInfo[i].iY + "ﾄﾞｯﾄ   横" + sci.stsSwJumpPosInfo[i].iX + "ﾄﾞｯﾄ\r\n";
                }
            }

            {
                strRet += "[ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞ]\r\n";
                strRet += (ski.bUseScrKbd == false) ? "    ・ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞを利用しない\r\n" : "    ・ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞを利用する\r\n";
                strRet += "    ・ｷｰﾎﾞｰﾄﾞ登録数            ：" + String.Format("{0}個", ski.iEntryKbdNum) + "\r\n";

                // Lists each registered keyboard with its index and name, followed by lines for
                // its start and list flags when set.
                for (int i = 0; i < ski.iEntryKbdNum; ++i)
                {
                    strRet += "      " + i + ":" + ski.stsEntryKbdInfo[i].strName + "\r\n";
                    if (ski.stsEntryKbdInfo[i].bStart)
                    {
                        strRet += "           起動時\r\n";
                    }
                    if (ski.stsEntryKbdInfo[i].bView)
                    {
                        strRet += "           一覧表示\r\n";
                    }
                }

                strRet += (ski.bAutoHideKbd == false) ? "    ・自動的にｷｰﾎﾞｰﾄﾞを隠さない\r\n" : "    ・自動的にｷｰﾎﾞｰﾄﾞを隠す\r\n";
                strFloat = String.Format("{0:0.0}秒", (ski.iWaitTime / 1000f));
                strRet += "    ・待ち時間(秒)             ：" + strFloat + "\r\n";
            }

            {
                strRet += "[ｷｰﾎﾞｰﾄﾞ位置指定]\r\n";

                // Four labels are indexed by a loop bounded by MAX_CNT_KBD_POS, so that constant
                // must not exceed four; unused positions are left out.
                String[] strsView = { "表示位置A  ", "表示位置B  ", "表示位置C  ", "表示位置D  " };
                for (int i = 0; i < ComDefine.MAX_CNT_KBD_POS; ++i)
                {
                    if (kpi.bsUse[i])
                    {
                        strRet += "   ・" + strsView[i] + "               ：" +
                                    ComStrs.strsBasePositionType[kpi.stsViewPosInfo[i].iBasePosType] + "    縦" +
                                    kpi.stsViewPosInfo[i].iY + "ドット    横" + kpi.stsViewPosInfo[i].iX + "ドット\r\n";
                    }
                }
            }

            {
                strRet += "[ｷｰﾎﾞｰﾄﾞ配色]\r\n";
                strRet += "   ・ﾌｫﾝﾄ                      ：" + kci.strFontName + "\r\n";
                strRet += "   ・ﾌｫﾝﾄｻｲｽﾞ                  ：" + String.Format("{0}pt", kci.iFontSize) + "\r\n";
                strRet += (kci.bBold == false) ? "   ・太字で表示しない\r\n" : "   ・太字で表示する\r\n";

                // Colours are shown the same way they are saved, as 0x plus six hex digits of the
                // low 24 bits.
                strRet += "   ・通常状態  文字色          ：0x" + (kci.iNormalText & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・通常状態  背景色          ：0x" + (kci.iNormalBack & 0x00ffffff).ToString("x6") + "\r\n";

                strRet += "   ・選択実行状態  文字色      ：0x" + (kci.iExecText & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・選択実行状態  背景色      ：0x" + (kci.iExecBack & 0x00ffffff).ToString("x6") + "\r\n";

                strRet += "   ・無効状態  文字色          ：0x" + (kci.iInvalidText & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・無効状態  背景色          ：0x" + (kci.iInvalidBack & 0x00ffffff).ToString("x6") + "\r\n";

                strRet += "   ・ﾛｯｸ１状態  文字色         ：0x" + (kci.iLock1Text & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・ﾛｯｸ１状態  背景色         ：0x" + (kci.iLock1Back & 0x00ffffff).ToString("x6") + "\r\n";

                strRet += "   ・ﾛｯｸ２状態  文字色         ：0x" + (kci.iLock2Text & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・ﾛｯｸ２状態  背景色         ：0x" + (kci.iLock2Back & 0x00ffffff).ToString("x6") + "\r\n";

                strRet += "   ・ｸﾞﾙｰﾌﾟ範囲  文字色        ：0x" + (kci.iGrpText & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・ｸﾞﾙｰﾌﾟ範囲  背景色        ：0x" + (kci.iGrpBack & 0x00ffffff).ToString("x6") + "\r\n";

                strRet += "   ・ｽｷｬﾝｶｰｿﾙ  文字色          ：0x" + (kci.iScanText & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・ｽｷｬﾝｶｰｿﾙ  背景色          ：0x" + (kci.iScanBack & 0x00ffffff).ToString("x6") + "\r\n";

                strRet += "   ・連続入力                  ：0x" + (kci.iContinueMark & 0x00ffffff).ToString("x6") + "\r\n";

                strRet += "   ・ｷｰﾎﾞｰﾄﾞ枠                 ：0x" + (kci.iKbdFrame & 0x00ffffff).ToString("x6") + "\r\n";
            }

            {
                strRet += "[ｱﾌﾟﾘｹｰｼｮﾝ登録]\r\n";
                // Only the counted application names are listed, one per line.
                strRet += "    ・登録数                   ：" + String.Format("{0}個", ai.iEntryNum) + "\r\n";
                for (int i = 0; i < ai.iEntryNum; ++i)
                {
                    strRet += "     " + ai.stsEntryAppNameInfo[i].strName + "\r\n";
                }
                strRet += (ai.bAutoIme == false) ? "   ・IMEを自動的に有効にしない\r\n" : "   ・IMEを自動的に有効にする\r\n";
            }

            {
                strRet += "[ｲﾝｼﾞｹｰﾀ表示]\r\n";
                strRet += (indi.bUseIndicator == false) ? "   ・ｲﾝｼﾞｹｰﾀ表示を利用しない\r\n" : "   ・ｲﾝｼﾞｹｰﾀ表示を利用する\r\n";
                strRet += "   ・表示位置               ：" + ComStrs.strsBasePositionType[indi.stViewPosInfo.iBasePosType] + "\r\n";
                strRet += "   ・ﾌｫﾝﾄ                   ：" + indi.stFontInfo.strName + "\r\n";
                strRet += "   ・ﾌｫﾝﾄｻｲｽﾞ               ：" + String.Format("{0}pt", indi.stFontInfo.iSize) + "\r\n";
                strRet += (indi.stFontInfo.bBold == false) ? "   ・太字で表示しない\r\n" : "   ・太字で表示する\r\n";
                strRet += "   ・文字色                 ：0x" + (indi.stFontInfo.iText & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・背景色                 ：0x" + (indi.stFontInfo.iBack & 0x00ffffff).ToString("x6") + "\r\n";
                strFloat = String.Format("{0:0.0}秒", (indi.iViewTime / 1000f));
                strRet += "   ・表示時間               ：" + strFloat + "\r\n";
            }

            {
                strRet += "[音声出力]\r\n";
                strRet += (vi.bUseVoice == false) ? "   ・音声出力を利用しない\r\n" : "   ・音声出力を利用する\r\n";
                strRet += "   ・声の種類               ：" + ComStrs.strsVoiceType[vi.iVoiceType] + "\r\n";
                strRet += "   ・速度                   ：" + vi.iSpeed + "\r\n";
                strRet += "   ・音程                   ：" + vi.iTune + "\r\n";
                strRet += "   ・音量                   ：" + vi.iVolume + "\r\n";
                strRet += (vi.bDigit == false) ? "   ・数字桁読みしない\r\n" : "   ・数字桁読みする\r\n";
            }
            
            {
                strRet += "[ﾌｫｰｶｽ強調]\r\n";
                strRet += (fi.bUseFocus == false) ? "   ・ﾌｫｰｶｽ強調を利用しない\r\n" : "   ・ﾌｫｰｶｽ強調を利用する\r\n";
                // Each focus line lists the enabled effects joined without a separator, and shows
                // a fixed word instead when both are off.
                strRet += "   ・ﾒﾆｭｰﾌｫｰｶｽ              ：";
                strRet += fi.bMenuHighlight ? "強調" : "";
                strRet += fi.bMenuVoice ? "音声" : "";
                if (!fi.bMenuHighlight && !fi.bMenuVoice)
                {
                    strRet += "使用しない";
                }
                strRet += "\r\n";
                strRet += "   ・ｳｨﾝﾄﾞｳﾌｫｰｶｽ            ：";
                strRet += fi.bWndHighlight ? "強調" : "";
                strRet += fi.bWndVoice ? "音声" : "";
                if (!fi.bWndHighlight && !fi.bWndVoice)
                {
                    strRet += "使用しない";
                }
                strRet += "\r\n";

                strRet += "   ・IEﾘﾝｸﾌｫｰｶｽ             ：";
                strRet += fi.bLinkHighlight ? "強調" : "";
                strRet += fi.bLinkVoice ? "音声" : "";
                if (!fi.bLinkHighlight && !fi.bLinkVoice)
                {
                    strRet += "使用しない";
                }
                strRet += "\r\n";

                strRet += "   ・強調色                 ：0x" + (fi.iColor & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・音声の音量        ：" + fi.iVolume + "\r\n";
            }
            
            {
                strRet += "[ｽｷｬﾝ操作効果音]\r\n";
                strRet += (sei.bKbd == false) ? "   ・ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞ操作時の設定をしない\r\n" : "   ・ｵﾝｽｸﾘｰﾝｷｰﾎﾞｰﾄﾞ操作時の設定をする\r\n";
                strRet += "     [移動時]ｸﾞﾙｰﾌﾟｽｷｬﾝ             ：" + ComStrs.strsScanEffectType[sei.iMoveGrpScanType] + "\r\n";
                strRet += "     [移動時]ｷｰｽｷｬﾝ時               ：" + ComStrs.strsScanEffectType[sei.iMoveKeyScanType] + "\r\n";
                strRet += "     [移動時]読み上げ完了後移動     ：" + ComStrs.strsScanMoveAfterReadType[sei.iMoveReadAfterMoveType] + "\r\n";
                strRet += "     [移動時]効果音音量             ：" + sei.iMoveVolume + "\r\n";
                strRet += "     [選択時]ｸﾞﾙｰﾌﾟｽｷｬﾝ             ：" + ComStrs.strsScanEffectType[sei.iSelectGrpScanType] + "\r\n";
                strRet += "     [選択時]ｷｰｽｷｬﾝ時               ：" + ComStrs.strsScanEffectType[sei.iSelectKeyScanType] + "\r\n";
                strRet += "     [選択時]読み上げ完了後移動     ：" + ComStrs.strsScanMoveAfterReadType[sei.iSelectReadAfterMoveType] + "\r\n";
                strRet += "     [選択時]効果音音量             ：" + sei.iSelectVolume + "\r\n";
                strRet += (sei.bSw == false) ? "   ・ｽｲｯﾁ操作時の効果音を出力しない\r\n" : "   ・ｽｲｯﾁ操作時の効果音を出力する\r\n";
                strRet += "     効果音音量                     ：" + sei.iSwVolume + "\r\n";
            }

            {
                strRet += "[読み上げ機能]\r\n";
                // Read type and view position are shown through their ComStrs tables, under the
                // same index rule as the other lookups.
                strRet += "   ・読み上げ機能の設定     ：" + ComStrs.strsReadType[ri.iReadType] + "\r\n";

                strRet += "   ・拡大表示：\r\n";
                strRet += "       ﾌｫﾝﾄ                 ：" + ri.stFontInfo.strName + "\r\n";
                strRet += "       ﾌｫﾝﾄｻｲｽﾞ             ：" + String.Format("{0}pt", ri.stFontInfo.iSize) + "\r\n";
                strRet += (ri.stFontInfo.bBold == false) ? "       太字で表示しない\r\n" : "       太字で表示する\r\n";
                strRet += "       文字色               ：0x" + (ri.stFontInfo.iText & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "       背景色               ：0x" + (ri.stFontInfo.iBack & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "       表示位置             ：" + ComStrs.strsViewPositionType[ri.iViewPosType] + "\r\n";
            }

            {
                strRet += "[ﾎﾟｲﾝﾀ設定]\r\n";
                strRet += "   ・移動\r\n";
                strRet += "       移動速度(低速時)             ：" + String.Format("{0}ﾄﾞｯﾄ/秒", pi.iSpeedLo) + "\r\n";
                strRet += "       移動速度(高速時)             ：" + String.Format("{0}ﾄﾞｯﾄ/秒", pi.iSpeedHigh) + "\r\n";
                strFloat = String.Format("{0:0.0}秒", (pi.iSpeedChangeTime / 1000f));
                strRet += "       移動速度変化時間(秒)         ：" + strFloat + "\r\n";
                // Auto-stop time is shown in whole seconds, so 3000 ms prints as 3.
                strFloat = String.Format("{0:0}秒", (pi.iAutoStopTime / 1000f));
                strRet += "       自動停止時間(秒)             ：" + strFloat + "\r\n";
                strRet += "   ・方向\r\n";
                strRet += (pi.bFollowKbdScan == false) ? "       ｷｰﾎﾞｰﾄﾞｽｷｬﾝに準じない\r\n" : "       ｷｰﾎﾞｰﾄﾞｽｷｬﾝに準じる\r\n";
                strFloat = String.Format("{0:0.00}秒", (pi.iDirectionChangeTime / 1000f));
                strRet += "       方向切替時間(秒)             ：" + strFloat + "\r\n";
                strRet += "       方向切替回数                 ：" + String.Format("{0}回", pi.iDirectionChangeNum) + "\r\n";
                strRet += (pi.bHighlight == false) ? "   ・ﾏｳｽﾎﾟｲﾝﾀを強調しない\r\n" : "   ・ﾏｳｽﾎﾟｲﾝﾀを強調する\r\n";
                strRet += "       強調色                       ：0x" + (pi.iHighlightColor & 0x00ffffff).ToString("x6") + "\r\n";
                strRet += "   ・画面の端                       ：" + ComStrs.strsPointerScreenEdgeType[pi.iScrEdgeType] + "\r\n";
            }

            return strRet;
        }

        /// <summary>
        /// Unpacks a zip archive into strTargetDir with the java.util.zip stream classes, creating
        /// folders as needed and restoring each file's modification time. Returns false if anything
        /// throws; entries written before the failure stay on disk.
        /// </summary>
        public static bool ExtractZipFile(string strZipFile, string strTargetDir)
        {
            bool bRet = true;

            try
            {
                java.io.FileInputStream r = new java.io.FileInputStream(strZipFile);
                java.util.zip.ZipInputStream rz = new java.util.zip.ZipInputStream(r);

                java.util.zip.ZipEntry ze;
                // Entries are processed in archive order; getNextEntry returns null after the last
                // one.
                while ((ze = rz.getNextEntry()) != null)
                {
                    // 元ファイルの名前に:を含んでいる場合はファイルを展開しない
                    if (ze.getName().IndexOf(':') == -1)
                    {
                        // Entry names are split into folder and file parts; Path methods accept
                        // the forward slashes that zip entry names use.
                        string strWorkFile = Path.GetFileName(ze.getName());
                        string strExtractDir = Path.Combine(strTargetDir, Path.GetDirectoryName(ze.getName()));

                        // 展開先フォルダの外になる場合はファイルを展開しない
                        string strRootDir = Path.GetFullPath(strTargetDir + @"\");
                        // Both sides get a trailing backslash before the prefix test, so a target
                        // of C:\T accepts C:\T\a.txt but not C:\T2\a.txt; entries resolving
                        // outside the target are skipped, just as names containing ':' were
                        // skipped above.
                        if (!Path.GetFullPath(Path.Combine(strExtractDir, strWorkFile) + @"\").StartsWith(strRootDir, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        // Folders named in the path are created even when the archive has no
                        // separate entry for them.
                        if (!Directory.Exists(strExtractDir))
                        {
                            Directory.CreateDirectory(strExtractDir);
                        }

                        // ディレクトリでない場合はファイルを作成し日時を設定して終了
                        if (!ze.isDirectory())
                        {
                            string strExtractedFileName = Path.Combine(strExtractDir, strWorkFile);
                            java.io.FileOutputStream w = new java.io.FileOutputStream(strExtractedFileName);
                            // Copies in 8192-byte blocks; read returns the number of bytes placed
                            // in buf, and a result of 0 or less ends the entry.
                            sbyte[] buf = new sbyte[8192];
                            int len;

                            while ((len = rz.read(buf, 0, buf.Length)) > 0)
                            {
                                w.write(buf, 0, len);
                            }
                            w.close();

                            // The zip time is milliseconds since the Unix epoch in UTC; adding it
                            // to an epoch DateTime, which ToLocalTime treats as UTC, gives the
                            // local write time, so 1000 ms becomes one second past the epoch
                            // shifted to local time.
                            java.util.Date jTime = new java.util.Date(ze.getTime());
                            DateTime dtTime = new DateTime(1970, 1, 1, 0, 0, 0);
                            dtTime = dtTime.AddMilliseconds(jTime.getTime());
                            dtTime = dtTime.ToLocalTime();
           
                            // Set after the stream is closed, so the final write does not
                            // overwrite the restored time.
                            File.SetLastWriteTime(strExtractedFileName, dtTime);

                            continue;
                        }

                        // ディレクトリエントリの場合はディレクトリを作成する
                        string strExtractedDir = Path.Combine(strExtractDir, strWorkFile);
                        // Directory entries are only created; no timestamp is restored for them.
                        Directory.CreateDirectory(strExtractedDir);
                    }
                }

                rz.close();
                r.close();
            }
            catch (Exception)
            {
                bRet = false;
            }

            return bRet;
        }
        
        /// <summary>
        /// Zips strTargetDir into strZipFile with entry names relative to strTargetDir, or to its
        /// parent when bIncludeTargetDir is set so the folder name becomes the top-level entry.
        /// Returns false if anything throws.
        /// </summary>
        public static bool CompressZipFile(string strZipFile, string strTargetDir, bool bIncludeTargetDir)
        {
            bool bRet = true;

            try
            {
                string strBaseDir = string.Empty;
                // With C:\S\MySet and the flag set, the base is C:\S and C:\S\MySet\KeyBoard\a.kbd
                // becomes MySet/KeyBoard/a.kbd; without the flag the name is KeyBoard/a.kbd.
                if (bIncludeTargetDir)
                {
                    //dirも対象とするので上の階層
                    strBaseDir = Path.GetDirectoryName(strTargetDir);
                }
                else
                {
                    strBaseDir = strTargetDir;
                }

                // The list starts with strTargetDir itself, followed by files and subfolders in
                // pre-order, so each folder entry precedes its contents.
                string[] files = GetFilesMostDeep(strTargetDir, "*");
                java.io.FileOutputStream fos = new java.io.FileOutputStream(strZipFile);
                java.util.zip.ZipOutputStream zos = new java.util.zip.ZipOutputStream(fos);

                foreach (string file in files)
                {
                    //親ディレクトリまでの情報は不要の為削る
                    string strTargetFile = file.Replace(strBaseDir + Path.DirectorySeparatorChar, "");

                    //ファイルのパス区切りを置換
                    strTargetFile = strTargetFile.Replace(@"\", "/");

                    // ディレクトリの場合は最後に'/'が必要
                    if (Directory.Exists(file))
                    {
                        // The trailing slash marks a directory entry. Without bIncludeTargetDir
                        // the root folder's own path does not contain the base plus a separator,
                        // so its entry keeps the full path, and a drive colon in it makes
                        // ExtractZipFile skip that entry.
                        strTargetFile = strTargetFile + "/";
                    }

                    java.util.zip.ZipEntry ze = new java.util.zip.ZipEntry(strTargetFile);
                    // Directory entries are marked DEFLATED too, although they carry no data.
                    ze.setMethod(java.util.zip.ZipEntry.DEFLATED);

                    // The last write time in UTC minus the epoch gives milliseconds since the
                    // epoch, the unit ZipEntry.setTime takes; ExtractZipFile reverses this
                    // conversion.
                    DateTime dtUni = new DateTime(1970, 1, 1, 0, 0, 0);
                    DateTime dt0 = File.GetLastWriteTimeUtc(file);
                    TimeSpan ts = dt0 - dtUni;
                    java.util.Date jt = new java.util.Date((long)ts.TotalMilliseconds);

                    ze.setTime(jt.getTime());
                    zos.putNextEntry(ze);
                    // Only files have contents to stream; a folder entry is closed right after it
                    // is opened.
                    if (File.Exists(file))
                    {
                        java.io.FileInputStream fst = new java.io.FileInputStream(file);
                        sbyte[] buf = new sbyte[8192];
                        int len;
                        while ((len = fst.read(buf, 0, buf.Length)) > 0)
                        {
                            zos.write(buf, 0, len);
                        }
                        fst.close();
                    }
                    zos.closeEntry();
                }

                zos.close();
                fos.close();
            }
            catch (Exception)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Returns the root, the files in it matching stPattern, then the same listing for each
        /// subfolder recursively, so every folder appears before its contents. Subfolders are
        /// always descended into; the pattern filters files only.
        /// </summary>
        public static string[] GetFilesMostDeep(string stRootPath, string stPattern)
        {
            StringCollection stOut = new StringCollection();

            // Including the root lets CompressZipFile write an entry for the top folder itself.
            stOut.Add(stRootPath); //対象ディレクトリをコレクションへ(これも含める)

            //ファイルを取り出し、コレクションへ
            string[] stDir = Directory.GetFiles(stRootPath, stPattern);
            foreach (string stCh in stDir)
                stOut.Add(stCh);

            //フォルダを取り出し、コレクションへ
            string[] stSub = Directory.GetDirectories(stRootPath);
            foreach (string stSubDir in stSub)
            {
                //取得したフォルダの子フォルダにもぐるため再起する
                string[] stDirArray = GetFilesMostDeep(stSubDir, stPattern);
                if (null != stDirArray)
                    stOut.AddRange(stDirArray);
            }

            //StringCollectionを配列へ変換しreturn 
            string[] stIntArray = new string[stOut.Count];
            stOut.CopyTo(stIntArray, 0);
            return stIntArray;
        }

        /// <summary>
        /// Unpacks an .opz archive into a fresh temporary folder, treats its first subfolder as the
        /// set, moves that set below GetOpeAppDataPath through AddSetDir, which may ask for a new
        /// name, fixes font names, and deletes the temporary folder. strImportSetFile receives the
        /// final .ope path or stays empty.
        /// </summary>
        public static DialogResult ImportSetFile(string strImportOpzFile, out String strImportSetFile)
        {
            DialogResult result = DialogResult.OK;
            strImportSetFile = string.Empty;
            string strOpeTempDir = string.Empty;

            try
            {
                // When no temporary folder name can be found the method returns OK with an empty
                // file name, so callers must check strImportSetFile and not only the result.
                strOpeTempDir = ComApi.GetOpeTempDir();
                if (!string.IsNullOrEmpty(strOpeTempDir))
                {
                    //一時ディレクトリ作成後、opzファイルを解凍
                    Directory.CreateDirectory(strOpeTempDir);
                    // A failed extraction also leaves the result OK with an empty
                    // strImportSetFile.
                    bool bRet = ExtractZipFile(strImportOpzFile, strOpeTempDir);
                    if (bRet)
                    {
                        //opzからコピーする場所を作成
                        string[] strSetNames = Directory.GetDirectories(strOpeTempDir);
                        // The archive is expected to hold the set as its first top-level folder,
                        // as ExportSetFile produces; an archive without folders throws here and
                        // the method returns Cancel.
                        string strSetName = Path.GetFileName(strSetNames[0]);
                        // The destination folder keeps the archive's folder name unless
                        // AddSetDir's dialog changes it.
                        string strDstSetDir = ComApi.GetOpeAppDataPath() + @"\" + strSetName;

                        //セットディレクトリを所定の場所へ作成
                        ComApi.AddSetDir(strSetNames[0], strSetName, strDstSetDir, strSetName, out strImportSetFile);

                        //OPE内のフォントがインストールしてあるか
                        CheckSetFileFontName(strImportSetFile);
                    }

                    //一時ディレクトリ削除
                    Directory.Delete(strOpeTempDir, true);
                }
            }
            catch (Exception ex)
            {
                //エラー出力
                ComApi.OutputEventLog(ex);

                // Any exception reaching this catch ends as Cancel with an empty file name and the
                // temporary folder removed.
                result = DialogResult.Cancel;
                strImportSetFile = string.Empty;

                //一時ディレクトリ削除
                if (Directory.Exists(strOpeTempDir))
                {
                    Directory.Delete(strOpeTempDir, true);
                }
            }

            return result;
        }

        /// <summary>
        /// Zips the folder holding strExportSetFile, with the folder itself as the top entry, into
        /// strExportOpzFile, replacing any existing archive. Errors are logged, not thrown.
        /// </summary>
        public static void ExportSetFile(string strExportSetFile, string strExportOpzFile)
        {
            try
            {
                //OPE格納しているディレクトリを指定
                string strSetDir = Path.GetDirectoryName(strExportSetFile);

                //すでにあったら削除
                if (File.Exists(strExportOpzFile))
                {
                    File.Delete(strExportOpzFile);
                }

                //ディレクトリ内のファイルを圧縮する
                ComApi.CompressZipFile(strExportOpzFile, strSetDir, true);
            }
            catch (Exception ex)
            {
                //エラー出力
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Returns the first _OpeTemp{n} path that does not exist yet, under the user temp folder
        /// or, when that is missing, the roaming application data folder; the folder is not created
        /// here. With _OpeTemp0 and _OpeTemp1 present it returns the _OpeTemp2 path. Returns empty
        /// on error or when every index is taken.
        /// </summary>
        public static string GetOpeTempDir()
        {
            string strTargetDir = string.Empty;
            try
            {
                //一時フォルダを取得
                string strTempDir = Path.GetTempPath();

                //末尾にバックスラッシュが入っているのでトリム
                string strTrimedTempDir = strTempDir.TrimEnd('\\');

                // 一時フォルダが取得できなかった場合は、アプリケーションデータフォルダを取得。
                if (!Directory.Exists(strTrimedTempDir))
                {
                    strTrimedTempDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                }

                uint uiIndex;
                for (uiIndex = 0; uiIndex < uint.MaxValue; ++uiIndex)
                {
                    strTargetDir = strTrimedTempDir + "\\" + "_OpeTemp" + uiIndex;
                    if (!Directory.Exists(strTrimedTempDir + "\\" + "_OpeTemp" + uiIndex))
                    {
                        break;
                    }
                }

                // Reaching uint.MaxValue means no free name was found, reported as an empty
                // string.
                if (uiIndex == uint.MaxValue)
                {
                    strTargetDir = string.Empty;
                }
            }
            catch (Exception ex)
            {
                //エラー出力
                ComApi.OutputEventLog(ex);

                strTargetDir = string.Empty;
            }

            return strTargetDir;
        }

        /// <summary>
        /// Moves the unpacked set folder to strDstSetDir, asking for another name while that folder
        /// exists, then renames the set's .ope and .txt files to the final name and creates its
        /// default links. strAddSetFile gets the final .ope path, or stays empty when the user
        /// cancels or an error occurs.
        /// </summary>
        public static void AddSetDir(string strSrcSetDir, string strSrcSetName, string strDstSetDir, string strDstSetName, out String strAddSetFile)
        {
            try
            {
                //戻り値の初期化
                strAddSetFile = string.Empty;

                //インポートセットの場所にすでにあった場合
                DialogResult dr = DialogResult.OK;
                // Each pass shows FormSaveAs for the current name and tries the new name in the
                // same parent folder. The loop ends on cancel, on a name that does not exist yet,
                // or when overwrite is chosen, keeping that name.
                while (Directory.Exists(strDstSetDir))
                {
                    FormSaveAs fs = new FormSaveAs(strDstSetName, true);
                    fs.Enabled = true;
                    dr = fs.ShowDialog();
                    if (dr != DialogResult.OK)
                    {
                        break;
                    }

                    strDstSetName = fs.m_strSaveFileName;
                    strDstSetDir = Path.GetDirectoryName(strDstSetDir) + @"\" + fs.m_strSaveFileName;

                    //上書き指定ならそのかちのままで抜ける
                    if (fs.m_bOverWrite)
                    {
                        break;
                    }
                }

                //OKなら
                if (dr == DialogResult.OK)
                {
                    //openaviを上書きさせるため最終ファイル名を入れておく
                    strAddSetFile = strDstSetDir + @"\" + strDstSetName + ".ope";

                    //既にセットがあったら削除
                    if (Directory.Exists(strDstSetDir))
                    {
                        // An existing destination is removed first, which is how the overwrite
                        // choice takes effect.
                        Directory.Delete(strDstSetDir, true);
                    }

                    //appdataフォルダへ移動
                    FileSystem.MoveDirectory(strSrcSetDir, strDstSetDir, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);

                    //コピー処理が入らないのでOPEファイルをリネーム＆移動  一時ファイルとインポートセットファイルが一致している場合はスルー
                    string strSrcSetFile = strDstSetDir + @"\" + strSrcSetName + ".ope";
                    // After the move the files still carry the source set name: importing set A as
                    // B leaves B\A.ope, which is renamed to B\B.ope. When the names already match,
                    // the compare returns 0 and nothing moves.
                    if ((File.Exists(strSrcSetFile)) && ((String.Compare(strSrcSetFile, strAddSetFile, true) != 0)))
                    {
                        if (File.Exists(strAddSetFile))
                        {
                            File.Delete(strAddSetFile);
                        }
                        FileSystem.MoveFile(strSrcSetFile, strAddSetFile, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);
                    }

                    //セット情報ファイルがあるなら名前変更
                    string strSrcInfoTextFile = strDstSetDir + @"\" + strSrcSetName + ".txt";
                    // The optional .txt information file is renamed the same way, replacing any
                    // file already under the new name.
                    if ((File.Exists(strSrcInfoTextFile)) && ((String.Compare(strSrcInfoTextFile, strDstSetDir + @"\" + strDstSetName + ".txt", true) != 0)))
                    {
                        //すでにあるなら削除しとく
                        if (File.Exists(strDstSetDir + @"\" + strDstSetName + ".txt"))
                        {
                            File.Delete(strDstSetDir + @"\" + strDstSetName + ".txt");
                        }
                        FileSystem.MoveFile(strSrcInfoTextFile, strDstSetDir + @"\" + strDstSetName + ".txt", UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);
                    }

                    //リンクファイル生成
                    string strInstallDir = ComApi.GetInstallDir();

                    // Default shortcuts are regenerated in the set's Application folder for this
                    // machine.
                    ComApi.CreateDefaultLinkFile(strDstSetDir + @"\Application", strInstallDir);
                }
            }
            catch (Exception ex)
            {
                //エラー出力
                ComApi.OutputEventLog(ex);

                //戻り値の初期化
                strAddSetFile = string.Empty;
            }
        }

        /// <summary>
        /// Adds one entry per non-empty source file to arraySubFile: a string array of the full
        /// source path, its file name and the name to use in strDstDir. When the destination name
        /// already exists the save type decides between overwriting and a timestamped name, asking
        /// through FormSaveType until an "all" choice is made. Returns false when the user backs
        /// out.
        /// </summary>
        private static bool MakeSubFileList(ref System.Collections.ArrayList arraySubFile,
                                            string[] strsSrcFile, string strDstDir,
                                            DateTime dtNow, ref _SaveType SaveType)
        {
            foreach (var strFile in strsSrcFile)
            {
                //空白のファイルをはじく
                if (string.IsNullOrEmpty(strFile))
                {
                    // Empty names come from the one-element placeholder arrays ImportKbdFile uses
                    // for missing folders.
                    continue;
                }

                //保存先のファイルを算出
                string strChkTgtFile = strDstDir + "\\" + Path.GetFileName(strFile);

                //フルパス名から名前のみ抜き出し＆変数にいれちゃう
                string strDstFile = Path.GetFileName(strChkTgtFile);     //lnkやBMP等

                //保存先に同名のファイルがある場合
                if (File.Exists(strChkTgtFile))
                {
                    //別名保存時のファイル名
                    string strNewFileName = "{0}_{1:D4}{2:D2}{3:D2}{4:D2}{5:D2}{6:D2}{7}";
                    // The alternative is the base name, an underscore, dtNow's four-digit year and
                    // two-digit month, day, hour, minute and second, then the source extension,
                    // i.e. fourteen digits between the underscore and the extension.
                    strNewFileName = string.Format(strNewFileName,
                                                    Path.GetFileNameWithoutExtension(strChkTgtFile), dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second, Path.GetExtension(strFile));

                    //最終状態が'すべて上書き'もしくは'すべて別名で保存'ならダイアログを出さない
                    switch (SaveType)
                    {
                        // SaveType is passed by reference and shared across calls, so an "all"
                        // choice made for one folder also applies to later folders without asking
                        // again.
                        case _SaveType.ALLSAVE:
                            //strDstFile は設定済
                            break;

                        case _SaveType.ALLSAVEAS:
                            strDstFile = strNewFileName;
                            break;

                        default:
                            //保存形式を指定ダイアログ
                            using (FormSaveType fs = new FormSaveType(strNewFileName))
                            {
                                DialogResult dr = fs.ShowDialog();

                                if (dr == DialogResult.OK)
                                {
                                    //見かけ上保存形式と選択方法を分けたので入れとく
                                    SaveType = fs.m_SaveType;

                                    // SAVE and ALLSAVE keep the original name and overwrite;
                                    // SAVEAS uses the name typed in the dialog; ALLSAVEAS takes
                                    // the timestamped name; any other result aborts the import.
                                    switch (SaveType)
                                    {
                                        case _SaveType.SAVE:
                                        case _SaveType.ALLSAVE:
                                            break;

                                        case _SaveType.SAVEAS:
                                            strDstFile = fs.m_strFileName;
                                            break;

                                        case _SaveType.ALLSAVEAS:
                                            strDstFile = strNewFileName;
                                            break;

                                        default:
                                            return false;
                                    }
                                }
                                else
                                {
                                    //戻るボタンが押された場合もキャンセル
                                    return false;
                                }
                            }
                            break;
                    }
                }

                //配列に追加
                //第1引数;入力ファイル名フルパス、第2引数;入力ファイル名(ファイル名)、第3引数;出力ファイル名(ファイル名)
                string[] strArray = { strFile, Path.GetFileName(strFile), strDstFile };

                //配列追加
                arraySubFile.Add(strArray);
            }

            return true;
        }

        /// <summary>
        /// Imports a .kbz archive into set folder strSetDir: unpacks it to a temporary folder,
        /// plans destination names for its KeyBoard, Application, Image and Sound files while
        /// asking about clashes, rewrites references inside the unpacked keyboards to the new
        /// names, then copies everything into the set and fixes missing fonts. strImportKbdFile
        /// returns the imported keyboard's final path, and the temporary folder is removed in every
        /// case.
        /// </summary>
        public static DialogResult ImportKbdFile(string strSetDir, string strImportKbzFile, out String strImportKbdFile)
        {
            DialogResult result = DialogResult.OK;
            strImportKbdFile = string.Empty;
            string strOpeTempDir = string.Empty;

            try
            {
                // A missing temporary folder name or a failed extraction returns OK with an empty
                // keyboard path, not Cancel.
                strOpeTempDir = ComApi.GetOpeTempDir();
                if (string.IsNullOrEmpty(strOpeTempDir))
                {
                    return result;
                }

                Directory.CreateDirectory(strOpeTempDir);
                bool bRet = ExtractZipFile(strImportKbzFile, strOpeTempDir);
                if (!bRet)
                {
                    return result;
                }

                // One timestamp is taken for the whole import, so every renamed file gets the same
                // suffix.
                DateTime dtNow = DateTime.Now;

                //インストール先で属性を変更していくように配列確保
                System.Collections.ArrayList arraySubFile = new System.Collections.ArrayList();

                //まずサイズ0のファイルを選択されたファイルとする
                //その後各ファイルに対して子孫ファイルを探す
                //子孫ファイルの探し方としては kbd->app->image->sound
                //この方法だと循環参照がなくなる
                string[] files = Directory.GetFiles(strOpeTempDir);
                foreach (string f in files)
                {
                    Application.DoEvents();

                    FileInfo fi = new FileInfo(f);
                    if (fi.Length == 0)
                    {
                        strImportKbdFile = strSetDir + @"\KeyBoard\" + Path.GetFileName(f);
                        break;
                    }
                }
                string strSrcKbdDir = strOpeTempDir + @"\KeyBoard";
                string strSrcAppDir = strOpeTempDir + @"\Application";
                string strSrcImageDir = strOpeTempDir + @"\Image";
                string strSrcSoundDir = strOpeTempDir + @"\Sound";
                // A missing folder leaves a single empty name, which MakeSubFileList skips.
                string[] strsSrcKbdFile = new string[] { "" };
                string[] strsSrcAppFile = new string[] { "" };
                string[] strsSrcImageFile = new string[] { "" };
                string[] strsSrcSoundFile = new string[] { "" };
                if (Directory.Exists(strSrcKbdDir))
                {
                    strsSrcKbdFile = Directory.GetFiles(strSrcKbdDir);
                }
                if (Directory.Exists(strSrcAppDir))
                {
                    strsSrcAppFile = Directory.GetFiles(strSrcAppDir);
                }
                if (Directory.Exists(strSrcImageDir))
                {
                    strsSrcImageFile = Directory.GetFiles(strSrcImageDir);
                }
                if (Directory.Exists(strSrcSoundDir))
                {
                    strsSrcSoundFile = Directory.GetFiles(strSrcSoundDir);
                }

                string strDstKbdDir = strSetDir + @"\KeyBoard";
                string strDstAppDir = strSetDir + @"\Application";
                string strDstImageDir = strSetDir + @"\Image";
                string strDstSoundDir = strSetDir + @"\Sound";

                //保存形式　次の配列作成時に上書きか別名保存か聞かれた場合の処理を変更するように確保
                _SaveType SaveType = _SaveType.NONE;

                // Keyboards are planned first, then applications, images and sounds; a cancel at
                // any stage returns Cancel and the finally block still clears the temporary
                // folder.
                bRet = MakeSubFileList(ref arraySubFile, strsSrcKbdFile, strDstKbdDir, dtNow, ref SaveType);
                if (!bRet)
                {
                    //保存形式を指定ダイアログでキャンセルボタンが押されたら
                    result = DialogResult.Cancel;
                    return result;
                }

                bRet = MakeSubFileList(ref arraySubFile, strsSrcAppFile, strDstAppDir, dtNow, ref SaveType);
                if (!bRet)
                {
                    //保存形式を指定ダイアログでキャンセルボタンが押されたら
                    result = DialogResult.Cancel;
                    return result;
                }

                bRet = MakeSubFileList(ref arraySubFile, strsSrcImageFile, strDstImageDir, dtNow, ref SaveType);
                if (!bRet)
                {
                    //保存形式を指定ダイアログでキャンセルボタンが押されたら
                    result = DialogResult.Cancel;
                    return result;
                }

                bRet = MakeSubFileList(ref arraySubFile, strsSrcSoundFile, strDstSoundDir, dtNow, ref SaveType);
                if (!bRet)
                {
                    //保存形式を指定ダイアログでキャンセルボタンが押されたら
                    result = DialogResult.Cancel;
                    return result;
                }

                //参照ファイル名の変更
                foreach (var f in strsSrcKbdFile)
                {
                    // References are rewritten in the unpacked copies before copying, so the
                    // installed keyboards already point at any renamed files.
                    Application.DoEvents();

                    //親ファイルが指定したファイル名（名前を変えたファイル）であったら
                    //操作可能指定であるためIMPORTファイル名を変更する
                    UpdateKbdFileSubFile(f, ref arraySubFile);

                }

                //コピー履歴ファイルを解析
                foreach (String[] strs in arraySubFile)
                {
                    Application.DoEvents();

                    // If the marked keyboard was renamed, the returned path follows the new name.
                    if (Path.GetFileName(strImportKbdFile) == strs[1])
                    {
                        strImportKbdFile = strImportKbdFile.Replace(strs[1], strs[2]);
                    }

                    //インストール先にコピーしていく
                    string strDstFile = strs[0].Replace(strOpeTempDir, strSetDir);
                    // The destination is the temporary path moved under strSetDir with the file
                    // name swapped for the planned one; File.Copy then overwrites any existing
                    // file.
                    strDstFile = strDstFile.Replace(strs[1], strs[2]);

                    //MoveFileExWを使用した上書きは管理者権限でないとエラーになるので
                    //使わないようにしました
                    File.Copy(strs[0], strDstFile, true);

                    // Each copied file is passed to CheckKbdFileFontName after it lands in the
                    // set.
                    CheckKbdFileFontName(strDstFile);
                }
            }
            catch (Exception ex)
            {
                //エラー出力
                ComApi.OutputEventLog(ex);

                result = DialogResult.Cancel;
                strImportKbdFile = string.Empty;
            }
            finally
            {
                //一時ディレクトリ削除
                if (Directory.Exists(strOpeTempDir))
                {
                    Directory.Delete(strOpeTempDir, true);
                }
            }

            return result;
        }

        /// <summary>
        /// Packs a keyboard file and everything it references, following nested keyboards, into a
        /// .kbz archive laid out as KeyBoard, Application, Image and Sound folders plus an empty
        /// marker file named after the keyboard, which ImportKbdFile uses to find it.
        /// </summary>
        public static void ExportKbdFile(string strExportKbdFile, string strExportKbzFile)
        {
            string strOpeTempDir = string.Empty;

            try
            {
                ArrayList arrayFile = new ArrayList();

                //保存KBDファイルの絶対パスから１階層上がった絶対パスを取る
                string strSetDir = Path.GetDirectoryName(strExportKbdFile);
                // strSetDir here is the keyboard's own folder and strBaseSrcDir the set folder
                // above it; replacing the set folder with the temporary folder keeps each file's
                // subfolder, so Set\Image\a.bmp becomes Temp\Image\a.bmp.
                string strBaseSrcDir = Path.GetDirectoryName(strSetDir);

                strOpeTempDir = ComApi.GetOpeTempDir();
                if (!string.IsNullOrEmpty(strOpeTempDir))
                {
                    //一時ディレクトリ内にKbzファイル収集用の階層を作っておく
                    Directory.CreateDirectory(strOpeTempDir + @"\KeyBoard");
                    // The four folders exist in the archive even when empty, matching the layout
                    // ImportKbdFile looks for.
                    Directory.CreateDirectory(strOpeTempDir + @"\Application");
                    Directory.CreateDirectory(strOpeTempDir + @"\Image");
                    Directory.CreateDirectory(strOpeTempDir + @"\Sound");

                    //KBZ先Kbdファイル名にして空ファイル作っておく
                    string strDstKbdFile = strOpeTempDir + @"\" + Path.GetFileName(strExportKbdFile);
                    // GetTempFileName creates a zero-byte file, which is moved into place as the
                    // marker; ImportKbdFile recognises the marker by its zero length.
                    string strDummyFile = Path.GetTempFileName();
                    if (File.Exists(strDstKbdFile))
                    {
                        File.Delete(strDstKbdFile);
                    }
                    FileSystem.MoveFile(strDummyFile, strDstKbdFile, UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);

                    // bReflex true makes the collection follow keyboards referenced by mix events,
                    // so they and their files are exported too.
                    GetSubFileFromKbdFile(strExportKbdFile, ref arrayFile, true);

                    //IMPORTファイル階層になるようにコピーしていく
                    foreach (String strSubFile in arrayFile)
                    {
                        //MoveFileExWを使用した上書きは管理者権限でないとエラーになるので
                        //使わないようにしました
                        try
                        {
                            // Copies without overwrite; a missing or already copied file is logged
                            // and skipped so the rest are still exported.
                            File.Copy(strSubFile, Path.GetFullPath(strSubFile).Replace(strBaseSrcDir, strOpeTempDir));
                        }
                        catch (Exception ex)
                        {
                            //エラー出力
                            ComApi.OutputEventLog(ex);
                        }
                    }

                    //圧縮して保存先に保存
                    ComApi.CompressZipFile(strExportKbzFile, strOpeTempDir, false);

                    //最後に一時ディレクトリを削除
                    Directory.Delete(strOpeTempDir, true);
                }
            }
            catch (Exception ex)
            {
                //エラー出力
                ComApi.OutputEventLog(ex);

                //よしなに一時ディレクトリを消去する
                if (Directory.Exists(strOpeTempDir))
                {
                    Directory.Delete(strOpeTempDir, true);
                }
            }
        }

        /// <summary>
        /// Rewrites one unpacked keyboard so its image, sound, mix-event and application references
        /// use the destination names planned in arraySubFile, matching the old file name in element
        /// 1 and substituting element 2. The file is saved directly, and its write time is put back
        /// afterwards.
        /// </summary>
        private static void UpdateKbdFileSubFile(string strBaseKbdFile, ref ArrayList arraySubFile)
        {
            try
            {
                //更新日付情報がリロードでかわらないように見せるためIMPORTしたファイルの更新情報を控えておく
                DateTime dtKbdWriteTime = File.GetLastWriteTime(strBaseKbdFile);

                // Loaded with the full allocation because every part is saved again below.
                SetKbdInfo ski = new SetKbdInfo();
                ComApi.AllocSetKbdInfo(ref ski);
                ComApi.InitSetKbdInfo(ref ski, strBaseKbdFile);

                for (int i = 0; i < ski.iKeyNumY; ++i)
                {
                    for (int j = 0; j < ski.iKeyNumX; ++j)
                    {
                        //画像ファイルを参照しているとき
                        if (!string.IsNullOrEmpty(ski.stsKeyInfo[i, j].strImgFilePath))
                        {
                            foreach (String[] strArrayTemp in arraySubFile)
                            {
                                if (ski.stsKeyInfo[i, j].strImgFilePath == strArrayTemp[1])
                                {
                                    ski.stsKeyInfo[i, j].strImgFilePath = strArrayTemp[2];
                                }
                            }
                        }

                        //サウンドファイルを参照しているとき
                        if (!string.IsNullOrEmpty(ski.stsKeyInfo[i, j].strWavFilePath))
                        {
                            foreach (String[] strArrayTemp in arraySubFile)
                            {
                                if (ski.stsKeyInfo[i, j].strWavFilePath == strArrayTemp[1])
                                {
                                    ski.stsKeyInfo[i, j].strWavFilePath = strArrayTemp[2];
                                }
                            }
                        }

                        switch ((_OperationEventType)ski.stsKeyInfo[i, j].iEventType)
                        {
                            //Mix操作でKbdFileやWAVファイルを参照しているとき
                            case _OperationEventType.MIX:

                                // Mix events are split into parts, F and W parts get their file
                                // name swapped, and the parts are joined again with commas; other
                                // parts are kept as they were.
                                string strEvents = string.Empty;
                                String[] strs;
                                String strEvent = ski.stsKeyInfo[i, j].strEvent;

                                // マルチ指定を分割する
                                strs = ComApi.DivMixEvent(strEvent);

                                // 分割したデータを解析
                                foreach (string strSub in strs)
                                {
                                    // The first letter of each part selects its kind.
                                    switch (strSub.Substring(0, 1))
                                    {
                                        case "F":
                                            //キーボードファイル
                                            string strEventFileName = ComApi.GetEventFileString(strSub);
                                            foreach (String[] strArrayTemp in arraySubFile)
                                            {
                                                if (strEventFileName == strArrayTemp[1])
                                                {
                                                    //更新
                                                    strEventFileName = strArrayTemp[2];
                                                }
                                            }

                                            //文字列の復元
                                            strEvents += string.Format(ComStrs.strsMixEventMngType[(int)_MixEventType.KBD], strEventFileName) + ",";
                                            // The part is rebuilt from the ComStrs format for its
                                            // kind rather than edited in place.
                                            break;

                                        case "W":
                                            //ウェイブファイル指定操作があるとき
                                            string strWavFileName = ComApi.GetEventFileString(strSub);
                                            foreach (String[] strArrayTemp in arraySubFile)
                                            {
                                                if (strWavFileName == strArrayTemp[1])
                                                {
                                                    //更新
                                                    strWavFileName = strArrayTemp[2];
                                                }
                                            }

                                            //文字列の復元
                                            strEvents += string.Format(ComStrs.strsMixEventMngType[(int)_MixEventType.WAV], strWavFileName) + ",";
                                            break;

                                        default:
                                            strEvents += strSub + ",";
                                            break;

                                    }
                                }

                                // 末尾のコンマを削除
                                strEvents = strEvents.TrimEnd(',');
                                // The trailing comma left by the loop is trimmed before the event
                                // is stored.
                                ski.stsKeyInfo[i, j].strEvent = strEvents;
                                
                                break;

                            //アプリケーション操作ときのアプリ名が参照されていたら
                            case _OperationEventType.EXEC_AP:
                                // For application keys the event text itself is compared with the
                                // planned file names.
                                foreach (String[] strArrayTemp in arraySubFile)
                                {
                                    //指定されたファイル名であったら
                                    if (ski.stsKeyInfo[i, j].strEvent == strArrayTemp[1])
                                    {
                                        //更新
                                        ski.stsKeyInfo[i, j].strEvent = strArrayTemp[2];
                                    }
                                }
                                break;
                        }
                    }
                }

                // Group sounds are remapped the same way as key sounds.
                for (int i = 0; i < ski.iGrpNum; ++i)
                {
                    //サウンドファイルを参照しているとき
                    if (!string.IsNullOrEmpty(ski.stsGrpInfo[i].strWavFilePath))
                    {
                        foreach (String[] strArrayTemp in arraySubFile)
                        {
                            //指定されたファイル名であったら
                            if (ski.stsGrpInfo[i].strWavFilePath == strArrayTemp[1])
                            {
                                //更新
                                ski.stsGrpInfo[i].strWavFilePath = strArrayTemp[2];
                            }
                        }
                    }
                }
                
                //kbdの保存
                SaveSetKbdInfo(ref ski, strBaseKbdFile, false);

                // Restoring the write time keeps the file's date unchanged even though
                // SaveSetKbdInfo just rewrote it.
                File.SetLastWriteTime(strBaseKbdFile, dtKbdWriteTime);
            }
            catch (Exception ex)
            {
                //エラー出力
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Chooses a destination name for strSrcFile among existing files strsDstFile: it reuses
        /// the name of an existing file judged the same, keeps the source name when no similar name
        /// exists, and otherwise adds a timestamp suffix.
        /// </summary>
        private static string GetNewSubFileName(string strSrcFile, string[] strsDstFile, DateTime dtNow)
        {
            bool bExLnk = false;

            // Shortcut files are compared by link target, other files by write time and size.
            if (Path.GetExtension(strSrcFile) == ".lnk")
            {
                bExLnk = true;
            }

            //次ぎ再インポートした時にファイルが増殖するのでその対策
            //戻り値の初期状態はインポートした時のファイル名を出力しておく
            //この状態なら正規化後と同じファイル名が作られていなければ
            //ファイル数は増えない（同じファイル名はスルー）
            string strNewFileName = Path.GetFileName(strSrcFile);

            try
            {
                bool bIsSame = false;
                bool bCompExist = false;
                string strFileNames = string.Empty;

                //同じファイル名がないか見る
                String strSubFileNameBox = Path.GetFileNameWithoutExtension(strSrcFile);
                foreach (String strFile in strsDstFile)
                {
                    string strDstFileNameBox = Path.GetFileNameWithoutExtension(strFile);
                    // Names match when equal, or when the existing name minus its last underscore
                    // part equals the source name: for source cat.bmp, both cat.bmp and cat_x.bmp
                    // count.
                    if (strSubFileNameBox != strDstFileNameBox)
                    {
                        // _yyyymmddhhmmssからきており、途中で_が入る可能性がある
                        int iIndex = strDstFileNameBox.LastIndexOf("_");
                        if (iIndex == -1)
                        {
                            // 変換後ファイル名に_が入らないので除外する
                            continue;
                        }

                        strDstFileNameBox = strDstFileNameBox.Substring(0, iIndex);
                        if (strSubFileNameBox != strDstFileNameBox)
                        {
                            // キーボードセットにあり、同じファイル名ではないので除外
                            continue;
                        }
                    }

                    // ファイル名が同じものが存在
                    bCompExist = true;

                    // Non-shortcut files leave this block either by skipping to the next candidate
                    // or by breaking out, so the link comparison below is reached only for .lnk
                    // files.
                    if (!bExLnk)
                    {
                        //ファイル名が同じならファイル本体もしくはリンクファイルのリンク先が同じか判断
                        //更新日、サイズとの比較
                        if (File.GetLastWriteTime(strSrcFile) != File.GetLastWriteTime(strFile))
                        {
                            continue;
                        }

                        //更新日は一致したのでサイズで比較
                        FileInfo file1 = new FileInfo(strSrcFile);
                        FileInfo file2 = new FileInfo(strFile);
                        if (file1.Length != file2.Length)
                        {
                            continue;
                        }

                        //ここまできた場合更新日とサイズが等しいということなので
                        //同じファイルとみなす
                        bIsSame = true;
                        strFileNames = strFile;
                        break;
                    }

                    // Link targets compare without case.
                    ComShellLink ComShellLinkSrc = new ComShellLink(strSrcFile);
                    ComShellLink ComShellLinkDst = new ComShellLink(strFile);

                    if (String.Compare(ComShellLinkSrc.TargetPath, ComShellLinkDst.TargetPath, true) == 0)
                    {
                        bIsSame = true;
                        strFileNames = strFile;
                        break;
                    }
                }

                // A similar name that is not the same file gets the timestamped form; with no
                // similar name the source name is kept.
                if (bCompExist)
                {
                    //同じファイルがあるのでスルー
                    if (bIsSame)
                    {
                        strNewFileName = Path.GetFileName(strFileNames);
                    }
                    else
                    {
                        //次ぎ再インポートした時にファイルが増殖するのでその対策
                        string strNewName = "{0}_{1:D4}{2:D2}{3:D2}{4:D2}{5:D2}{6:D2}{7}";
                        strNewName = string.Format(strNewName,
                                                        Path.GetFileNameWithoutExtension(strNewFileName), dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second, Path.GetExtension(strSrcFile));

                        strNewFileName = strNewName;
                    }
                }
            }
            catch (Exception ex)
            {
                //エラー出力
                ComApi.OutputEventLog(ex);

                //ファイル名が取得できない場合はとりあえず拡張子なしの状態を返す
                strNewFileName = Path.GetFileNameWithoutExtension(strSrcFile);
            }

            return strNewFileName;
        }

        // KBDのファイル名からKBD構造内で参照している画像やlnkファイルのフルパス文字列配列を取得する
        public static void GetSubFileFromKbdFile(string strBaseKbdFile, ref ArrayList arrayFile, bool bReflex)
        {
            // Collects into arrayFile the full paths of strBaseKbdFile and every image, sound,
            // application shortcut and mix-event keyboard it references, resolved against the
            // set's Image, Sound, Application and KeyBoard folders. With bReflex set, referenced
            // keyboards are walked recursively instead of only listed. Duplicates are skipped, and
            // the base file is added first so a keyboard that refers back to an earlier one is not
            // walked again.
            try
            {
                //サブファイル参照方法としてはkbdファイル絶対パスからkbdが入ってるフォルダのパスを取得する
                //その後１階層上がる
                string strKbdDir = Path.GetDirectoryName(strBaseKbdFile);
                // The set folder is the parent of the keyboard's folder: Set\KeyBoard\a.kbd gives
                // Set.
                string strSetDir = Path.GetDirectoryName(strKbdDir);

                string strAppDir = strSetDir + @"\Application";
                string strImageDir = strSetDir + @"\Image";
                string strSoundDir = strSetDir + @"\Sound";

                SetKbdInfo ski = new SetKbdInfo();
                ComApi.AllocSetKbdInfo(ref ski);
                ComApi.InitSetKbdInfo(ref ski, strBaseKbdFile);

                //ここも循環参照がはいらないようにKbdファイル名を取得して配列に入れる
                arrayFile.Add(strBaseKbdFile);

                for (int i = 0; i < ski.iKeyNumY; ++i)
                {
                    for (int j = 0; j < ski.iKeyNumX; ++j)
                    {
                        // Application.DoEvents keeps the window responsive during long walks.
                        Application.DoEvents();

                        //変数の初期化
                        //opeフォルダからのアプリ、サウンド、イメージ各ファイルの絶対パスを取得しておく
                        string imageNameAbs = string.Empty;
                        string appNameAbs = string.Empty;
                        string soundNameAbs = string.Empty;

                        if (!string.IsNullOrEmpty(ski.stsKeyInfo[i, j].strImgFilePath))
                        {
                            imageNameAbs = strImageDir + @"\" + ski.stsKeyInfo[i, j].strImgFilePath;
                            if (!arrayFile.Contains(imageNameAbs))
                            {
                                arrayFile.Add(imageNameAbs);
                            }
                        }

                        if (!string.IsNullOrEmpty(ski.stsKeyInfo[i, j].strWavFilePath))
                        {
                            soundNameAbs = strSoundDir + @"\" + ski.stsKeyInfo[i, j].strWavFilePath;
                            if (!arrayFile.Contains(soundNameAbs))
                            {
                                arrayFile.Add(soundNameAbs);
                            }
                        }

                        //イベントを参照して変数格納
                        switch ((_OperationEventType)ski.stsKeyInfo[i, j].iEventType)
                        {
                            case _OperationEventType.MIX:

                                String[] strs;
                                string strEvent = ski.stsKeyInfo[i, j].strEvent;

                                // マルチ指定を分割する
                                strs = ComApi.DivMixEvent(strEvent);

                                // 分割したデータを解析
                                foreach (string strSub in strs)
                                {
                                    switch (strSub.Substring(0, 1))
                                    {
                                        //キーボードファイルの場合
                                        case "F":

                                            //変数初期化
                                            String strEventKbdFile = string.Empty;

                                            // Keyboards named in mix events are looked up in the
                                            // same folder as the base keyboard.
                                            strEventKbdFile = strKbdDir + @"\" +  ComApi.GetEventFileString(strSub);
                                            if (!arrayFile.Contains(strEventKbdFile))
                                            {
                                                if (bReflex)
                                                {
                                                    GetSubFileFromKbdFile(strEventKbdFile, ref arrayFile, true);
                                                }
                                                else
                                                {
                                                    arrayFile.Add(strEventKbdFile);
                                                }
                                            }
                                            break;

                                        case "W":
                                            //wavファイルも参照できるように
                                            string strWavFile = strSoundDir + @"\" + ComApi.GetEventFileString(strSub);
                                            if (!arrayFile.Contains(strWavFile))
                                            {
                                                arrayFile.Add(strWavFile);
                                            }
                                            continue;

                                        default:
                                            continue;

                                    }
                                }

                                break;

                            case _OperationEventType.EXEC_AP:

                                // An application key's event text is the shortcut name without
                                // extension, so .lnk is appended.
                                appNameAbs = strAppDir + @"\" + ski.stsKeyInfo[i, j].strEvent + ".lnk";
                                if (!arrayFile.Contains(appNameAbs))
                                {
                                    arrayFile.Add(appNameAbs);
                                }
                                break;

                        }
                    }
                }

                // ファイル名がない場合はスルー
                {
                    //グループ状態の効果音参照
                    for (int i = 0; i < ski.iGrpNum; ++i)
                    {
                        // Group sounds are collected after all keys, with the same duplicate
                        // check.
                        if (!string.IsNullOrEmpty(ski.stsGrpInfo[i].strWavFilePath))
                        {
                            string soundNameAbs = strSoundDir + @"\" + ski.stsGrpInfo[i].strWavFilePath;
                            if (!arrayFile.Contains(soundNameAbs))
                            {
                                arrayFile.Add(soundNameAbs);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //エラー出力
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Looks up sdli.strFile in the first column of strSubDir\SubDirList.txt, whose lines are
        /// file,name,flag; on the first match it fills strFileName from the second column and bCopy
        /// from the third ("0" false, anything else true). Returns false when the list or the entry
        /// is missing, leaving sdli unchanged.
        /// </summary>
        public static bool GetSubDirListInfo(string strSubDir, ref SubDirListInfo sdli)
        {
            bool bRet = false;

            // SubDirListファイルから同一ファイル名を検索
            string strListFileName = strSubDir + @"\" + "SubDirList.txt";
            if (File.Exists(strListFileName))
            {
                // File.OpenText reads the list as UTF-8, the encoding SetSubDirListInfo writes.
                StreamReader l_objStream = File.OpenText(strListFileName);
                string strLine;
                String[] strTemps;
                while ((strLine = l_objStream.ReadLine()) != null)
                {
                    if (strLine == string.Empty)
                    {
                        continue;
                    }

                    // ファイルからデータを取得し、,で分割
                    strTemps = strLine.Split(',');
                    if (strTemps[0] == sdli.strFile)
                    {
                        // 指定ファイルが見つかったので情報を取得して終了
                        bRet = true;
                        sdli.strFileName = strTemps[1];
                        sdli.bCopy = (strTemps[2] == "0" ? false : true);
                        break;
                    }
                }

                l_objStream.Close();
            }

            return bRet;
        }

        /// <summary>
        /// Writes one file,name,flag line for sdli: replaces the first line whose first column
        /// matches, or appends a new line when none does or the list does not exist. Returns true
        /// in every path that does not throw.
        /// </summary>
        public static bool SetSubDirListInfo(string strSubDir, ref SubDirListInfo sdli)
        {
            bool bRet = true;

            // 入力情報から行を作成
            string strLine = string.Format("{0},{1},{2}", sdli.strFile, sdli.strFileName, (sdli.bCopy == false ? "0" : "1"));

            // SubDirListファイルから同一ファイル名を検索
            string strListFileName = strSubDir + @"\" + "SubDirList.txt";
            string[] strList = new string[0];
            bool bAppend = true;

            // File.AppendTextで処理出来ない文字があるので、File.ReadAllLinesに変更
            if (File.Exists(strListFileName))
            {
                strList = File.ReadAllLines(strListFileName, Encoding.UTF8);

                string[] strTemps;
                for (int i = 0; i < strList.Length; ++i)
                {
                    if (strList[i] == string.Empty)
                    {
                        continue;
                    }

                    // ファイルからデータを取得し、,で分割
                    strTemps = strList[i].Split(',');
                    if (strTemps[0] == sdli.strFile)
                    {
                        // 指定ファイルが見つかったのでファイルを更新して終了
                        bAppend = false;
                        strList[i] = strLine;
                        break;
                    }
                }
            }

            if (bAppend)
            {
                // Appending creates the file if needed; Encoding.UTF8 writes its byte order mark
                // only when the file is new.
                StreamWriter swLine = new StreamWriter(strListFileName, true, Encoding.UTF8);
                swLine.WriteLine(strLine);
                swLine.Close();
            }
            else
            {
                // Rewrites the whole list with the replaced line, keeping every other line and its
                // order.
                File.WriteAllLines(strListFileName, strList, Encoding.UTF8);
            }

            return bRet;
        }

        /// <summary>
        /// Like GetSubDirListInfo but matches on the second column, sdli.strFileName, and only
        /// reports whether such a line exists.
        /// </summary>
        public static bool IsExistSubDirListFileName(string strSubDir, ref SubDirListInfo sdli)
        {
            bool bRet = false;

            // SubDirListファイルから同一ファイル名を検索
            string strListFileName = strSubDir + @"\" + "SubDirList.txt";
            if (File.Exists(strListFileName))
            {
                StreamReader l_objStream = File.OpenText(strListFileName);
                string strLine;
                String[] strTemps;
                while ((strLine = l_objStream.ReadLine()) != null)
                {
                    if (strLine == string.Empty)
                    {
                        continue;
                    }

                    // ファイルからデータを取得し、,で分割
                    strTemps = strLine.Split(',');
                    if (strTemps[1] == sdli.strFileName)
                    {
                        // 指定ファイルが見つかった
                        bRet = true;
                        break;
                    }
                }

                l_objStream.Close();
            }

            return bRet;
        }

        /// <summary>
        /// Removes the list file if present; later reads then report every entry as missing.
        /// </summary>
        public static void DeleteSubDirListFile(string strSubDir)
        {
            string strListFileName = strSubDir + @"\" + "SubDirList.txt";
            if (File.Exists(strListFileName))
            {
                File.Delete(strListFileName);
            }
        }

        /// <summary>
        /// Sends an IME control message to the default IME window of the foreground window, with 1
        /// when bFep is true and 0 otherwise; nothing is sent when there is no foreground window.
        /// </summary>
        public static void ChangeFepStatus(bool bFep)
        {
            int iFep = 0;
            if (bFep)
            {
                iFep = 1;
            }

            // WMドキュメント化してない方法を使用
            IntPtr hWnd = ComWin32.GetForegroundWindow();
            if (hWnd != System.IntPtr.Zero)
            {
                ComWin32.SendMessage(ComWin32.ImmGetDefaultIMEWnd(hWnd), ComWin32.WM_IME_CONTROL,
                            (IntPtr)ComWin32.IMC_SETFEPSTATE, (IntPtr)iFep);
            }
        }

        /// <summary>
        /// One dialog instance is kept for the process, so state such as custom colours carries
        /// over between calls.
        /// </summary>
        private static System.Windows.Forms.ColorDialog s_clsColorDialog;

        /// <summary>
        /// Returns the chosen colour, or cDefault unchanged when the dialog is cancelled.
        /// </summary>
        public static Color GetColorDialogColor(Color cDefault)
        {
            if (s_clsColorDialog == null)
            {
                s_clsColorDialog = new System.Windows.Forms.ColorDialog();
            }

            s_clsColorDialog.Color = cDefault;
            if (s_clsColorDialog.ShowDialog() == DialogResult.OK)
            {
                return s_clsColorDialog.Color;
            }
            else
            {
                return cDefault;
            }
        }

        /// <summary>
        /// Returns the smallest rectangle containing every screen. Minimum and maximum start at 0,
        /// so the origin is always inside: screens at (0,0,1920,1080) and (-1280,0,1280,1024) give
        /// X -1280, Width 3200 and Height 1080.
        /// </summary>
        public static Rectangle GetAllScreenBounds()
        {
            int iX, iY, iW, iH;
            int iMinX = 0;
            int iMaxX = 0;
            int iMinY = 0;
            int iMaxY = 0;

            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                iX = screen.Bounds.X;
                iY = screen.Bounds.Y;
                // iW and iH hold the right and bottom edges, not widths and heights.
                iW = screen.Bounds.X + screen.Bounds.Width;
                iH = screen.Bounds.Y + screen.Bounds.Height;

                if (iX < iMinX) { iMinX = iX; }
                if (iY < iMinY) { iMinY = iY; }
                if (iMaxX < iW) { iMaxX = iW; }
                if (iMaxY < iH) { iMaxY = iH; }
            }

            Rectangle rect = new Rectangle(iMinX, iMinY, iMaxX - iMinX, iMaxY - iMinY);
            return rect;
        }

        /// <summary>
        /// The four SAPI word functions pass straight through to OpeSapi.dll and return its integer
        /// result unchanged.
        /// </summary>
        public static int GetSapiWordNum()
        {
            return GetWordNum();
        }

        public static int GetSapiWordList(int iWordNum, [In, Out] SapiWordInfo[] stsSapiWordInfo)
        {
            return GetWordList(iWordNum, stsSapiWordInfo);
        }

        public static int AddSapiWordList(int iWordNum, [In, Out] SapiWordInfo[] stsSapiWordInfo)
        {
            return AddWordList(iWordNum, stsSapiWordInfo);
        }

        public static int DelSapiWordList(int iWordNum, [In, Out] SapiWordInfo[] stsSapiWordInfo)
        {
            return DelWordList(iWordNum, stsSapiWordInfo);
        }

        /// <summary>
        /// The bitmap getters return native handles from OpeUtil.dll; ReleaseBmpHandle hands a
        /// handle back to DeleteScreenHandle.
        /// </summary>
        public static IntPtr GetKbdImageBmpHandle(String strKbdFile, String strSetFile)
        {
            return ComApi.DrawScreenKeyboadHandle(strKbdFile, strSetFile, IntPtr.Zero);
        }

        public static IntPtr GetKeyImageBmpHandleFromFile(String strKbdFile, String strSetFile, int iX, int iY)
        {
            return ComApi.DrawScreenButtonHandle(strKbdFile, strSetFile, iX, iY, IntPtr.Zero);
        }

        public static IntPtr GetKeyImageBmpHandleFromInfo(String strSetDir, ref KbdColorInfo kciSet, bool bFont, bool bColor,
                                                        ref KbdColorInfo kciKbd, ref KeyInfo ki, int iX, int iY)
        {
            return ComApi.GetKeyBmpHandle(strSetDir, ref kciSet, bFont, bColor, ref kciKbd, ref ki, iX, iY);
        }

        public static void ReleaseBmpHandle(IntPtr ipBmpHandle)
        {
            ComApi.DeleteScreenHandle(ipBmpHandle);
        }

        /// <summary>
        /// Splits a mix event string at each "),", keeping the ')' with its part: "A(1),B(2)" gives
        /// "A(1)" and "B(2)". A null or empty string gives an empty array, and the text after the
        /// last separator always becomes the final part.
        /// </summary>
        public static String[] DivMixEvent(String strMix)
        {
            ArrayList strArray = new ArrayList();

            try
            {
                if (!String.IsNullOrEmpty(strMix))
                {
                    // opeファイルから取得した"),"はopeSetMgrで"),<改行>"に変換されているため"),"で値を取得する
                    int iOldIndex = 0;
                    while (true)
                    {
                        int iNowIndex = strMix.IndexOf("),", iOldIndex);

                        if (iNowIndex < 0)
                        {
                            strArray.Add(strMix.Substring(iOldIndex));
                            break;
                        }
                        else
                        {
                            strArray.Add(strMix.Substring(iOldIndex, iNowIndex - iOldIndex + 1));
                            // Skips both separator characters, so the next part starts right after
                            // the comma.
                            iOldIndex = (iNowIndex + 2);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
            
            return (String[])strArray.ToArray(typeof(string));
        }

        // 下記形式からファイル名を取得する
        // KbdFile\(key1-1)
        // WavFile\("SHIFT0.wav")
        public static String GetEventFileString(String strEvent)
        {
            // Both W and F events keep the file name between a three-character head and a
            // two-character tail: for W("a.wav"), of length 10, the substring from index 3 of
            // length 5 is a.wav. Other leading letters return empty, and strings too short to cut
            // are logged and return empty.
            String strRet = String.Empty;
            String strTemp = String.Empty;

            try
            {
                strTemp = strEvent.Substring(0, 1);
                switch (strTemp)
                {
                    case "W":
                        strRet = strEvent.Substring(3, strEvent.Length - 5);
                        break;

                    case "F":
                        strRet = strEvent.Substring(3, strEvent.Length - 5);
                        break;
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);

                strRet = String.Empty;
            }
           
            return strRet;
        }

        /// <summary>
        /// 表示用のイベント内容を得る
        /// </summary>
        /// <param name="strEvent">元のイベント内容</param>
        /// <returns>表示用のイベント内容</returns>
        public static string GetEventViewString(string strEvent)
        {
            // Turns one stored event into display text by its first letter: M and K are decoded
            // below, W, P, S and R fill ComStrs view formats, and C maps to a fixed text. Unknown
            // letters give an empty string; errors are shown in a message box, logged, and the
            // text built so far is returned.
            const string strPosFormat   = "({0},{1})";      // ﾏｳｽｶｰｿﾙ移動の時の座標の表示形式
            string strRet = string.Empty;
            string strCommandChar= string.Empty;            // イベント種別を示す先頭文字
            string strCommand = string.Empty;
            string[] strCtrlKey = new string[1000];         // キーイベントの文字列を分割したもの
            string[] strPos;
            string[] strKey;
            bool bMakeCtrl = false;                         // (ﾃﾝｷｰ)を結合したかどうか
            int i, j = 0;
            bool bEwcFlag = false;
            try
            {
                // イベント種別を示す文字を取得
                strCommandChar = strEvent.Substring(0, 1);
                switch (strCommandChar)
                {
                    case "K":
                        try
                        {
                            // Key events split on '+', one piece per key. A piece whose text minus
                            // its last two characters equals the ten-key marker, or which is
                            // exactly ")", is glued back onto the previous piece with '+', its
                            // slot emptied and bMakeCtrl set.
                            strCtrlKey = strEvent.Split('+');
                            for (i = 0; i < strCtrlKey.Length; i++)
                            {
                                if ("(ﾃﾝｷｰ)" == strCtrlKey[i].Substring(0, strCtrlKey[i].Length - 2) ||
                                    ")" == strCtrlKey[i].Substring(0, strCtrlKey[i].Length))
                                {
                                    // 直前の要素と結合する
                                    strCtrlKey[i - 1] = strCtrlKey[i - 1] + "+" + strCtrlKey[i];
                                    strCtrlKey[i] = string.Empty;
                                    bMakeCtrl = true;
                                }
                            }
                        }
                        catch (System.ArgumentOutOfRangeException ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
                            return strRet;
                        }
                        catch (System.ArgumentException ex)
                        {
                            MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK);
                            return strRet;
                        }
                        break;
                }

                // イベント種別ごとの表示
                switch (strCommandChar)
                {
                    case "M":       // マウスイベント
                        // Strips the leading letter and '(' and the trailing ')', then splits on
                        // commas: the first number indexes ComStrs.strsMouseEventType and, for
                        // MOVE_DOT, the next two are appended as (x,y).
                        strCommand = strEvent.Substring(2, strEvent.Length - 3);
                        strKey = strCommand.Split(',');
                        strRet = OpeLib.ComStrs.strsMouseEventType[int.Parse(strKey[0])];
                        if (int.Parse(strKey[0]) == (int)_MouseEventType.MOVE_DOT)
                        {
                            // マウスイベントのカーソル移動の時は座標値も追加
                            strRet += string.Format(strPosFormat, strKey[1], strKey[2]);
                        }
                        break;

                    case "K":       // キーイベント
                        if (bMakeCtrl)
                        {
                            // When pieces were merged the last slot is the emptied one, so joining
                            // stops one element earlier.
                            for (i = 0; i < strCtrlKey.Length - 1; i++)
                            {
                                bEwcFlag = false;
                                // strsKeyCodeExChange is a two-column table of stored key code and
                                // display text, so Length / 2 is its row count; each piece's inner
                                // text, from index 3 without the last two characters, is replaced
                                // by its display form when listed. For K("CTRL")+K("C") the pieces
                                // give CTRL and C, joined as CTRL+C after mapping.
                                for (j = 0; j < OpeLib.ComStrs.strsKeyCodeExChange.Length / 2; j++)
                                {
                                    if (OpeLib.ComStrs.strsKeyCodeExChange[j, 0] == strCtrlKey[i].Substring(3, strCtrlKey[i].Length - 5))
                                    {
                                        strRet += OpeLib.ComStrs.strsKeyCodeExChange[j, 1];
                                        bEwcFlag = true;
                                        break;
                                    }
                                }
                                if (bEwcFlag == false)
                                {
                                    strRet += strCtrlKey[i].Substring(3, strCtrlKey[i].Length - 5);
                                }

                                if (i + 2 == strCtrlKey.Length)
                                {
                                    break;
                                }
                                strRet = strRet + '+';
                            }
                        }
                        else
                        {
                            for (i = 0; i < strCtrlKey.Length; i++)
                            {
                                bEwcFlag = false;
                                for (j = 0; j < OpeLib.ComStrs.strsKeyCodeExChange.Length / 2; j++)
                                {
                                    if (OpeLib.ComStrs.strsKeyCodeExChange[j, 0] == strCtrlKey[i].Substring(3, strCtrlKey[i].Length - 5))
                                    {
                                        strRet += OpeLib.ComStrs.strsKeyCodeExChange[j, 1];
                                        bEwcFlag = true;
                                        break;
                                    }
                                }
                                if (bEwcFlag == false)
                                {
                                    strRet += strCtrlKey[i].Substring(3, strCtrlKey[i].Length - 5);
                                }

                                if (i + 1 == strCtrlKey.Length)
                                {
                                    break;
                                }
                                strRet = strRet + '+';
                            }
                        }
                        break;

                    // W shows the quoted file name through format 4; P uses the text inside the
                    // parentheses with format 1; S uses the quoted text with format 2.
                    case "W":
                        strRet = string.Format(OpeLib.ComStrs.strsMixEventViewType[4], strEvent.Substring(3, strEvent.Length - 5));
                        break;

                    case "P":
                        strRet = string.Format(OpeLib.ComStrs.strsMixEventViewType[1], strEvent.Substring(2, strEvent.Length - 3));
                        break;

                    case "S":
                        strRet = string.Format(OpeLib.ComStrs.strsMixEventViewType[2], strEvent.Substring(3, strEvent.Length - 5));
                        break;

                    case "R":
                        // R carries three comma-separated values inside its parentheses, shown
                        // through format 7.
                        strPos = strEvent.Substring(2, strEvent.Length - 3).Split(',');
                        strRet = string.Format(OpeLib.ComStrs.strsMixEventViewType[7], strPos[0], strPos[1], strPos[2]);
                        break;

                    case "C":
                        strRet = OpeLib.ComStrs.strsMixEventViewType[8];
                        break;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK);
                OpeLib.ComApi.OutputEventLog(exc);
                return strRet;
            }

            return strRet;
        }

        // キー操作を表示用の文字列に変更
        public static String GetViewKeyCodeString(String strKeyCode)
        {
            // Returns the display text for a stored key code from the same two-column table, or
            // the code unchanged when it is not listed.
            for (int i = 0; i < ComStrs.strsKeyCodeExChange.Length / 2; ++i)
            {
                if (ComStrs.strsKeyCodeExChange[i, 0] == strKeyCode)
                {
                    strKeyCode = ComStrs.strsKeyCodeExChange[i, 1];
                    break;
                }
            }

            return strKeyCode;
        }

        // 引数のファイルから、lnkを作る
        // strTargetFile
        // 1：.lnkファイル
        // 2：テキストファイル etc...
        // 3：実行引数が明示的に指定されている実行ファイル
        public static void MakeShortcut(string strTargetFile, string strLnkFile)
        {
            // Creates strLnkFile pointing at strTargetFile, which may be an existing .lnk, an
            // existing file or folder, or a command line with arguments. Failures, including an
            // unusable target, are logged and no link is saved.
            try
            {
                string strLnkTargetFile = String.Empty, strArgument = String.Empty, strWorkingDir = String.Empty;

                // スペースが含まれている可能性があるので，ファイル名と実行引数を分離する
                int iExtReturn = -1;
                try
                {
                    // An exception from GetExtension on a malformed path is treated as "not a
                    // .lnk".
                    iExtReturn = String.Compare(Path.GetExtension(strTargetFile), ".lnk", true);
                }
                catch (Exception)
                {
                    iExtReturn = -1;
                }

                if (iExtReturn == 0)
                {
                    // For a .lnk the new link targets the .lnk itself and copies its working
                    // directory.
                    ComShellLink clsShellLink = new ComShellLink(strTargetFile);

                    strLnkTargetFile = strTargetFile;
                    strWorkingDir = clsShellLink.WorkingDirectory;
                }
                else
                {
                    bool bRet = false;
                    try
                    {
                        bRet = File.Exists(strTargetFile);
                        if (!bRet)
                        {
                            bRet = Directory.Exists(strTargetFile);
                        }
                    }
                    catch (Exception)
                    {
                        bRet = false;
                    }

                    if (bRet)
                    {
                        strLnkTargetFile = strTargetFile;
                        // Existing files and folders get their parent folder as working directory.
                        strWorkingDir = Path.GetDirectoryName(strTargetFile);
                    }
                    else
                    {
                        // Otherwise the text is read as a command line: a leading quoted part is
                        // the program, or the text up to the first unquoted space is, and
                        // everything after that space becomes the arguments. For C:\App\mail.exe
                        // /m the target is C:\App\mail.exe and the arguments /m.
                        bool bInLiteral = false;
                        string strArg1 = String.Empty;
                        for (int i = 0; i < strTargetFile.Length; i++)
                        {
                            switch (strTargetFile[i])
                            {
                                case '"':
                                    if (bInLiteral == true && String.IsNullOrEmpty(strLnkTargetFile))
                                    {
                                        strLnkTargetFile = strArg1;
                                    }
                                    bInLiteral = !bInLiteral;
                                    break;

                                case ' ':
                                    if (bInLiteral == false)
                                    {
                                        if (String.IsNullOrEmpty(strLnkTargetFile))
                                        {
                                            strLnkTargetFile = strArg1;
                                        }

                                        if (i + 1 < strTargetFile.Length)
                                        {
                                            strArgument = strTargetFile.Substring(i + 1);
                                        }
                                    }
                                    else
                                    {
                                        strArg1 += strTargetFile[i];
                                    }
                                    break;

                                default:
                                    strArg1 += strTargetFile[i];
                                    break;
                            }

                            // Scanning stops as soon as the program path is known.
                            if (!String.IsNullOrEmpty(strLnkTargetFile))
                            {
                                break;
                            }
                        }

                        strWorkingDir = Path.GetDirectoryName(strLnkTargetFile);
                        // A bare program name has no folder part, so the system folder becomes the
                        // working directory, e.g. for mail.exe /m.
                        if (String.IsNullOrEmpty(strWorkingDir))
                        {
                            strWorkingDir = Environment.GetFolderPath(Environment.SpecialFolder.System);
                        }
                    }
                }

                // 実行ファイルへのリンクを作成
                var shell = new IWshRuntimeLibrary.WshShellClass();
                // The Windows Script Host shell object creates the shortcut in memory; Save writes
                // the .lnk file.
                var link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(strLnkFile);
                link.TargetPath = strLnkTargetFile;                     // リンク先パス
                link.Arguments = strArgument;                           // 実行時引数
                link.WorkingDirectory = strWorkingDir;               // アプリ起動時のカレントディレクトリ
                link.Save();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        // インストール状況に応じてOPEファイルにかかれているフォント名を変更
        public static void CheckSetFileFontName(string strSetFile)
        {
            // Checks the three font names of a set file against the installed font families; each
            // one not installed is replaced by the built-in fallback name and its section saved
            // back to the file directly. Then every .kbd in the set's KeyBoard folder gets the
            // same treatment.
            try
            {
                bool bDefault = false;
                bool bIndicator = false;
                bool bRead = false;

                KbdColorInfo baseKci = new KbdColorInfo();
                ComApi.AllocKbdColorInfo(ref baseKci);
                ComApi.InitKbdColorInfo(ref baseKci, strSetFile);

                IndicatorInfo baseIndi = new IndicatorInfo();
                ComApi.AllocIndicatorInfo(ref baseIndi);
                ComApi.InitIndicatorInfo(ref baseIndi, strSetFile);

                ReadInfo baseReadInfo = new ReadInfo();
                ComApi.AllocReadInfo(ref baseReadInfo);
                ComApi.InitReadInfo(ref baseReadInfo, strSetFile);

                // The loop ends early once all three names are found; names compare
                // case-sensitively with culture rules.
                InstalledFontCollection fonts = new InstalledFontCollection();
                foreach (FontFamily f in fonts.Families)
                {
                    if (bDefault && bIndicator && bRead)
                    {
                        break;
                    }

                    //初期化があるかどうかを見る
                    if (!bDefault && String.Compare(f.Name, baseKci.strFontName) == 0)
                    {
                        bDefault = true;
                    }

                    if (!bIndicator && String.Compare(f.Name, baseIndi.stFontInfo.strName) == 0)
                    {
                        bIndicator = true;
                    }

                    if (!bRead && String.Compare(f.Name, baseReadInfo.stFontInfo.strName) == 0)
                    {
                        bRead = true;
                    }
                }

                if (!bDefault)
                {
                    // Re-saving the whole section keeps the other fields because they were just
                    // read from the same file, though colours come back in 0x hex form.
                    baseKci.strFontName = "ＭＳ Ｐゴシック";
                    //ファイルインポート時のフォントリンク修復
                    SaveKbdColorInfo(ref baseKci, strSetFile, false);
                }

                if (!bIndicator)
                {
                    baseIndi.stFontInfo.strName = "ＭＳ Ｐゴシック";
                    //ファイルインポート時のフォントリンク修復
                    SaveIndicatorInfo(ref baseIndi, strSetFile, false);
                }

                if (!bRead)
                {
                    baseReadInfo.stFontInfo.strName = "ＭＳ Ｐゴシック";
                    //ファイルインポート時のフォントリンク修復
                    SaveReadInfo(ref baseReadInfo, strSetFile, false);
                }

                //ope中のKBDファイルがインストールされているか
                string strImportBaseDir = Path.GetDirectoryName(strSetFile) + @"\KeyBoard";
                // Only .kbd files directly inside KeyBoard are checked, not subfolders.
                string[] strsInfoFont = Directory.GetFiles(strImportBaseDir, "*.kbd");
                foreach (string strKbd in strsInfoFont)
                {
                    CheckKbdFileFontName(strKbd);
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        // インストール状況に応じて指定KBDファイルにかかれているフォント名を変更
        public static void CheckKbdFileFontName(string strKbdFile)
        {
            // Marks which font names in a keyboard file are installed: the keyboard-wide name and
            // one flag per used key cell. Any name not installed, including an empty one, becomes
            // the fallback name, and the file is saved only if something changed.
            try
            {
                bool bDefault = false;
                // Flags cover the whole grid, but only used rows and columns are checked and
                // reset.
                bool[,] bKey = new bool[ComDefine.MAX_CNT_KEY_Y, ComDefine.MAX_CNT_KEY_X];

                // SetKbdInfoから状態を取得
                SetKbdInfo setKbd = new SetKbdInfo();
                ComApi.AllocSetKbdInfo(ref setKbd);
                ComApi.InitSetKbdInfo(ref setKbd, strKbdFile);

                InstalledFontCollection fonts = new InstalledFontCollection();
                foreach (FontFamily f in fonts.Families)
                {
                    //初期化があるかどうかを見る
                    if (!bDefault && String.Compare(f.Name, setKbd.stKbdColorInfo.strFontName) == 0)
                    {
                        bDefault = true;
                    }

                    //ある KeyInfo.strFontNameチェック
                    for (int iKbdY = 0; iKbdY < setKbd.iKeyNumY; ++iKbdY)
                    {
                        for (int iKbdX = 0; iKbdX < setKbd.iKeyNumX; ++iKbdX)
                        {
                            if (!bKey[iKbdY, iKbdX] && String.Compare(f.Name, setKbd.stsKeyInfo[iKbdY, iKbdX].stFontInfo.strName) == 0)
                            {
                                bKey[iKbdY, iKbdX] = true;
                            }
                        }
                    }
                }

                // リンク上書き判定用変数初期化
                bool bReset = false;

                //初期化があるかどうかを見る
                if (!bDefault)
                {
                    setKbd.stKbdColorInfo.strFontName = "ＭＳ Ｐゴシック";
                    bReset = true;
                }

                //KeyInfo.strFontNameチェック
                for (int y = 0; y < setKbd.iKeyNumY; ++y)
                {
                    for (int x = 0; x < setKbd.iKeyNumX; ++x)
                    {
                        if (!bKey[y, x])
                        {
                            setKbd.stsKeyInfo[y, x].stFontInfo.strName = "ＭＳ Ｐゴシック";
                            bReset = true;
                        }
                    }
                }

                //ファイルインポート時のフォントリンク修復
                if (bReset)
                {
                    // Saving goes through SaveSetKbdInfo, so the root group's child key ids are
                    // sorted as well.
                    SaveSetKbdInfo(ref setKbd, strKbdFile, false);
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        //ユーザディレクトリ設定済であるかチェック
        public static bool IsSetDir(String strSetDir)
        {
            // A folder counts as a set folder when it holds a .ope file named after the folder
            // plus all six subfolders: for C:\U\MySet that means C:\U\MySet\MySet.ope and
            // Application, Dictionary, Document, Image, KeyBoard and Sound.
            bool bSetDir = false;

            //下記を満たすと設定フォルダと判断する
            // . 設定フォルダ名.opeファイル拡張子のファイルがある
            // . 設定のフォルダ構成
            String strSetFile = strSetDir + @"\" + Path.GetFileName(strSetDir) + @".ope";

            if (File.Exists(strSetFile) &&
                Directory.Exists(strSetDir + @"\\Application") &&
                Directory.Exists(strSetDir + @"\\Dictionary") &&
                Directory.Exists(strSetDir + @"\\Document") &&
                Directory.Exists(strSetDir + @"\\Image") &&
                Directory.Exists(strSetDir + @"\\KeyBoard") &&
                Directory.Exists(strSetDir + @"\\Sound"))
            {
                bSetDir = true;
            }

            return bSetDir;
        }

        public static void ClearInstallInfo()
        {
            OpeReg_ClearInstallInfo();
        }

        public static void ViewInstallInfo()
        {
            OpeReg_ViewInstallInfo();
        }
        
        /// <summary>
        /// The install call runs first and fills iYear, iMonth and iDay; those values then go to
        /// OpeReg_SetVoiceLimit, so the two calls must stay in this order.
        /// </summary>
        public static void SetInstallInfo(UInt16 usType, bool bInit)
        {
            int iYear = 0, iMonth = 0, iDay = 0;

            // (1)レジストリ情報の設定
            OpeReg_SetInstallInfo(usType, ref iYear, ref iMonth, ref iDay, bInit);
            // (2)音声情報の設定
            OpeReg_SetVoiceLimit(iYear, iMonth, iDay);
        }

        /// <summary>
        /// Passes the StringBuilder by reference to the native function and returns its success
        /// flag.
        /// </summary>
        public static bool GetOpnvInstPath(ref StringBuilder strOpnvInstPath)
        {
            return OpeReg_GetOpnvInstPath(ref strOpnvInstPath);
        }

        public static bool CheckTryExec(ref uint uiModuleType, ref uint uiSwMode)
        {
            return OpeReg_CheckTryExec(ref uiModuleType, ref uiSwMode);
        }
        
        /// <summary>
        /// ShowDialog cannot be used on a form that is already visible, so Visible is cleared
        /// first; the form is disposed when the using block ends.
        /// </summary>
        public static DialogResult ShowMessageBox(String strMsg, String strTitle)
        {
            DialogResult ret = DialogResult.Cancel;

            using (FormMessageBox f = new FormMessageBox(strMsg, strTitle))
            {
                f.Visible = false;

                ret = f.ShowDialog();
            }

            return ret;
        }

        /// <summary>
        /// Writes an error entry under the OPENAVI source, creating that source in the Application
        /// log first when needed. Every failure, including missing rights to create the source, is
        /// swallowed, so logging never throws.
        /// </summary>
        public static void OutputEventLog(String strSource, String strMessage)
        {
            try
            {
                if (!EventLog.SourceExists("OPENAVI"))
                {
                    EventLog.CreateEventSource("OPENAVI", "");
                }

                EventLog.WriteEntry("OPENAVI", strSource + "\r\n" + strMessage, EventLogEntryType.Error, 0, 0, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the string overload, with the exception's source, message and stack trace
        /// separated by CRLF.
        /// </summary>
        public static void OutputEventLog(Exception ex)
        {
            try
            {
                if (!EventLog.SourceExists("OPENAVI"))
                {
                    EventLog.CreateEventSource("OPENAVI", "");
                }

                EventLog.WriteEntry("OPENAVI", ex.Source + "\r\n" + ex.Message + "\r\n" + ex.StackTrace, EventLogEntryType.Error, 0, 0, null);
            }
            catch
            {
            }
        }
        #endregion
    }
}
