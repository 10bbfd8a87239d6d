/*
 * Declares value types for passing data to and from native code. They cover rectangles, points,
 * keyboard hook data, file times and copy-data records, plus dictionary word and key group records
 * whose text and array fields are fixed-size buffers. Field order and types define the memory
 * layout, so each field must stay in step with the native side. String and array sizes come from
 * ComDefine except where a literal is written.
 */
using System;
using System.Runtime.InteropServices;

namespace OpeLib
{
    public struct CS_FILETIME
    {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CS_RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CS_POINT
    {
        public int x;
        public int y;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CS_KBDLLHOOKSTRUCT
    {
        public uint vkCode;
        public uint scanCode;
        public uint flags;
        public uint time;
        public uint dwExtraInfo;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    public struct DicWordInfo
    {
        /// <summary>
        /// With CharSet.Unicode each ByValTStr is UTF-16, so DicWordInfo is 128×2 + 128×2 + 4 + 4 =
        /// 520 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_WORD)]
        public String strWord;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_WORD)]
        public String strRead;
        public int iScore;
        public int iDicType;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    public struct GrpInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_GROUP_NAME)]
        public String strName;
        /// <summary>
        /// A bool field marshals by default as a 4-byte Win32 BOOL, not a single byte.
        /// </summary>
        public bool bWavFile;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_FILE_PATH)]
        public String strWavFilePath;
        public int iParentGrpId;
        public int iChildGrpNum;
        /// <summary>
        /// ByValArray fields need managed arrays of exactly the declared length (256 here and for
        /// isChildKeyId), or marshalling throws. Allocate both arrays before passing a GrpInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public int[] isChildGrpId;
        public int iChildKeyNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_KEY_ALL)]
        public int[] isChildKeyId;
    }

    public struct CS_gtz_file_parameters
    {
        public uint gtz_file_parameters_size;
        public uint Reserved;
        public uint FileSize;
        public uint CRC;
        /// <summary>
        /// No CharSet is given, so this string marshals as ANSI in 260 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String strFileName;
        public uint FileAttributes;
        public uint Priority;
        public CS_FILETIME ModifiedDate;
        public uint FileSizeHigh;
    };

    public struct CS_COPYDATASTRUCT
    {
        public IntPtr dwData;
        public uint cbData;
        public IntPtr lpData;
    }

    /// <summary>
    /// SAPI の品詞(SPPARTOFSPEECH)。ユーザ辞書の iPartOfSpeech の値
    /// </summary>
    public enum CS_SPPARTOFSPEECH
    {
        SPPS_NotOverriden = -1,
        SPPS_Unknown = 0,
        SPPS_Noun = 0x1000,
        SPPS_Verb = 0x2000,
        SPPS_Modifier = 0x3000,
        SPPS_Function = 0x4000,
        SPPS_Interjection = 0x5000
    }
}
