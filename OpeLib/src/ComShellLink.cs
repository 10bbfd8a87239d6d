// Stands in for OpeLib's missing shell link reader (ComShellLink, used by ComApi.GetNewSubFileName and
// ComApi.MakeShortcut): reads the link target and working directory from a .lnk file written in the public
// Shell Link Binary File Format [MS-SHLLINK], without the Windows shell.
using System;
using System.IO;
using System.Text;

namespace OpeLib
{
    /// <summary>
    /// ショートカット (.lnk) ファイルの読み込みクラス
    /// </summary>
    public class ComShellLink
    {
        // ShellLinkHeader.LinkFlags
        private const uint HAS_LINK_TARGET_ID_LIST = 0x00000001;
        private const uint HAS_LINK_INFO = 0x00000002;
        private const uint HAS_NAME = 0x00000004;
        private const uint HAS_RELATIVE_PATH = 0x00000008;
        private const uint HAS_WORKING_DIR = 0x00000010;
        private const uint IS_UNICODE = 0x00000080;
        private const uint FORCE_NO_LINK_INFO = 0x00000100;

        // LinkInfo.LinkInfoFlags
        private const uint VOLUME_ID_AND_LOCAL_BASE_PATH = 0x00000001;
        private const uint COMMON_NETWORK_RELATIVE_LINK_AND_PATH_SUFFIX = 0x00000002;

        private const int HEADER_SIZE = 0x4C;

        // LinkCLSID {00021401-0000-0000-C000-000000000046}
        private static readonly Guid LINK_CLSID = new Guid("00021401-0000-0000-C000-000000000046");

        private byte[] m_bytes;
        private string m_strTargetPath = String.Empty;
        private string m_strWorkingDirectory = String.Empty;

        /// <summary>
        /// リンク先パス (リンク先が無い場合は空文字列)
        /// </summary>
        public string TargetPath
        {
            get { return m_strTargetPath; }
        }

        /// <summary>
        /// 作業フォルダ (指定が無い場合は空文字列)
        /// </summary>
        public string WorkingDirectory
        {
            get { return m_strWorkingDirectory; }
        }

        /// <summary>
        /// コンストラクタ: .lnk ファイルを読み込む
        /// </summary>
        /// <param name="strFile">.lnk ファイルのパス</param>
        /// <exception cref="InvalidDataException">ショートカットファイルではない</exception>
        public ComShellLink(string strFile)
        {
            m_bytes = File.ReadAllBytes(strFile);

            // The header must start with its own size, 0x4C, followed by the LinkCLSID. Anything
            // else is rejected before any flag is trusted.
            if (ReadUInt32(0) != HEADER_SIZE || ReadGuid(4) != LINK_CLSID)
            {
                throw new InvalidDataException("not a shell link file: " + strFile);
            }

            // LinkFlags at offset 0x14 decide which optional sections follow the 76-byte header.
            // Those sections are laid out back to back, so each one that is present must be
            // stepped over in order.
            uint uFlags = ReadUInt32(0x14);
            int iPos = HEADER_SIZE;

            // LinkTargetIDList (シェルの項目 ID リスト) は読み飛ばす
            if ((uFlags & HAS_LINK_TARGET_ID_LIST) != 0)
            {
                // IDListSize counts only the list, so the two bytes of the size field are added.
                // For example, size 0x100 read at 0x4C moves iPos to 0x4C + 2 + 0x100 = 0x14E.
                iPos += 2 + ReadUInt16(iPos);
            }

            // LinkInfo: リンク先の絶対パス
            string strLinkInfoPath = String.Empty;
            if ((uFlags & HAS_LINK_INFO) != 0)
            {
                // With FORCE_NO_LINK_INFO set, the LinkInfo is still stepped over by its size, but
                // its path is ignored.
                if ((uFlags & FORCE_NO_LINK_INFO) == 0)
                {
                    strLinkInfoPath = ReadLinkInfoPath(iPos);
                }
                // LinkInfoSize includes its own four bytes, so nothing extra is added.
                iPos += (int)ReadUInt32(iPos);
            }

            // StringData: NAME_STRING, RELATIVE_PATH, WORKING_DIR の順 (以降は使わない)
            bool bUnicode = (uFlags & IS_UNICODE) != 0;
            string strRelativePath = String.Empty;
            // NAME_STRING is read only to move iPos. Without this read, the relative path and
            // working directory would be taken from the wrong bytes.
            if ((uFlags & HAS_NAME) != 0)
            {
                ReadCountedString(ref iPos, bUnicode);
            }
            if ((uFlags & HAS_RELATIVE_PATH) != 0)
            {
                strRelativePath = ReadCountedString(ref iPos, bUnicode);
            }
            if ((uFlags & HAS_WORKING_DIR) != 0)
            {
                m_strWorkingDirectory = ReadCountedString(ref iPos, bUnicode);
            }

            // The LinkInfo path wins, and the relative path is used only when LinkInfo gave
            // nothing. When both are empty, TargetPath stays empty.
            if (strLinkInfoPath.Length > 0)
            {
                m_strTargetPath = strLinkInfoPath;
            }
            else if (strRelativePath.Length > 0)
            {
                m_strTargetPath = ResolveRelativePath(strFile, strRelativePath);
            }

            // The buffer is dropped here, so every read helper must run inside the constructor.
            m_bytes = null;
        }

        /// <summary>
        /// LinkInfo からリンク先のパスを組み立てる (ローカルパス、無ければネットワークパス)
        /// </summary>
        /// <param name="iBase">LinkInfo の先頭位置</param>
        private string ReadLinkInfoPath(int iBase)
        {
            uint uHeaderSize = ReadUInt32(iBase + 4);
            uint uInfoFlags = ReadUInt32(iBase + 8);
            // The Unicode offset fields at +0x1C and +0x20 exist only when LinkInfoHeaderSize is
            // at least 0x24. A zero Unicode offset also falls back to the ANSI field.
            bool bHasUnicode = uHeaderSize >= 0x24;

            // 後ろにつなぐ部分 (CommonPathSuffix)
            string strSuffix = (bHasUnicode && ReadUInt32(iBase + 0x20) != 0)
                ? ReadTerminatedString(iBase + (int)ReadUInt32(iBase + 0x20), true)
                : ReadTerminatedString(iBase + (int)ReadUInt32(iBase + 0x18), false);

            // When both flags are set, the local path is preferred over the network name.
            if ((uInfoFlags & VOLUME_ID_AND_LOCAL_BASE_PATH) != 0)
            {
                string strBase = (bHasUnicode && ReadUInt32(iBase + 0x1C) != 0)
                    ? ReadTerminatedString(iBase + (int)ReadUInt32(iBase + 0x1C), true)
                    : ReadTerminatedString(iBase + (int)ReadUInt32(iBase + 0x10), false);
                return strBase + strSuffix;
            }

            if ((uInfoFlags & COMMON_NETWORK_RELATIVE_LINK_AND_PATH_SUFFIX) != 0)
            {
                // CommonNetworkRelativeLink: NetNameOffset が 0x14 より大きければ Unicode の名前もある
                int iNet = iBase + (int)ReadUInt32(iBase + 0x14);
                // A NetNameOffset above 0x14 means the header also carries NetNameOffsetUnicode at
                // +0x14.
                uint uNetNameOffset = ReadUInt32(iNet + 8);
                string strNetName = (uNetNameOffset > 0x14)
                    ? ReadTerminatedString(iNet + (int)ReadUInt32(iNet + 0x14), true)
                    : ReadTerminatedString(iNet + (int)uNetNameOffset, false);
                // The network name and suffix are joined with a backslash. For example, a share
                // name with suffix "dir\a.txt" gives "<share>\dir\a.txt".
                return (strSuffix.Length > 0) ? strNetName + "\\" + strSuffix : strNetName;
            }

            // Neither path form is present, so the constructor falls back to RELATIVE_PATH.
            return String.Empty;
        }

        /// <summary>
        /// RELATIVE_PATH (.lnk ファイルのあるフォルダからの相対パス) を絶対パスにする
        /// </summary>
        private static string ResolveRelativePath(string strLinkFile, string strRelativePath)
        {
            // A path that starts with a separator or carries a drive letter is returned unchanged.
            if (strRelativePath.StartsWith("\\") || strRelativePath.StartsWith("/")
                || (strRelativePath.Length >= 2 && strRelativePath[1] == ':'))
            {
                return strRelativePath;
            }

            // パスは \ で組み立てられていることがあるので、区切りは \ と / の両方を見る
            int iSep = strLinkFile.LastIndexOfAny(new char[] { '\\', '/' });
            // With no folder in the link file name, the relative path is returned as is.
            if (iSep < 0)
            {
                return strRelativePath;
            }

            // The separator is kept, and ".." is not collapsed. For example, "C:\a\b.lnk" with
            // "..\c.txt" gives "C:\a\..\c.txt".
            return strLinkFile.Substring(0, iSep + 1) + strRelativePath;
        }

        /// <summary>
        /// StringData の 1 項目 (文字数 2 バイト + 終端なしの文字列) を読む
        /// </summary>
        private string ReadCountedString(ref int iPos, bool bUnicode)
        {
            int iCount = ReadUInt16(iPos);
            // The count is in characters. For Unicode, 5 characters take 10 bytes.
            int iBytes = bUnicode ? iCount * 2 : iCount;
            CheckRange(iPos + 2, iBytes);

            Encoding enc = bUnicode ? Encoding.Unicode : Encoding.Default;
            string str = enc.GetString(m_bytes, iPos + 2, iBytes);
            iPos += 2 + iBytes;
            return str;
        }

        /// <summary>
        /// NULL 終端の文字列を読む (Unicode は UTF-16LE、それ以外はシステムの既定のコードページ)
        /// </summary>
        private string ReadTerminatedString(int iPos, bool bUnicode)
        {
            int iUnit = bUnicode ? 2 : 1;
            int iEnd = iPos;
            while (true)
            {
                // A string with no terminator ends in InvalidDataException at the end of the file.
                // For Unicode, the terminator must be two zero bytes starting on a two-byte step
                // from iPos.
                CheckRange(iEnd, iUnit);
                if (m_bytes[iEnd] == 0 && (!bUnicode || m_bytes[iEnd + 1] == 0))
                {
                    break;
                }
                iEnd += iUnit;
            }

            Encoding enc = bUnicode ? Encoding.Unicode : Encoding.Default;
            return enc.GetString(m_bytes, iPos, iEnd - iPos);
        }

        private int ReadUInt16(int iPos)
        {
            CheckRange(iPos, 2);
            return BitConverter.ToUInt16(m_bytes, iPos);
        }

        private uint ReadUInt32(int iPos)
        {
            CheckRange(iPos, 4);
            return BitConverter.ToUInt32(m_bytes, iPos);
        }

        private Guid ReadGuid(int iPos)
        {
            CheckRange(iPos, 16);
            byte[] guid = new byte[16];
            Array.Copy(m_bytes, iPos, guid, 0, 16);
            // Guid(byte[]) reads the first three fields little-endian, which matches the on-disk
            // CLSID layout.
            return new Guid(guid);
        }

        /// <summary>
        /// 読む範囲がファイルの中に収まっているか確認する
        /// </summary>
        private void CheckRange(int iPos, int iLength)
        {
            // The test is written as iPos > Length - iLength so that iPos + iLength cannot
            // overflow. Offsets that turned negative when cast from uint are rejected.
            if (iPos < 0 || iLength < 0 || iPos > m_bytes.Length - iLength)
            {
                throw new InvalidDataException("broken shell link file");
            }
        }
    }
}
