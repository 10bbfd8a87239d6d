// Stands in for the Windows Script Host object model interop (IWshRuntimeLibrary: WshShellClass and
// IWshShortcut): only the shortcut members OpeLib's ComApi.MakeShortcut calls. Save() writes a small real
// shell link (.lnk) file in the public Shell Link Binary File Format [MS-SHLLINK], which
// OpeLib.ComShellLink reads back.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// ショートカット (.lnk) の設定と保存
    /// </summary>
    public interface IWshShortcut
    {
        /// <summary>
        /// リンク先パス
        /// </summary>
        string TargetPath { get; set; }

        /// <summary>
        /// 実行時引数
        /// </summary>
        string Arguments { get; set; }

        /// <summary>
        /// 起動時のカレントディレクトリ
        /// </summary>
        string WorkingDirectory { get; set; }

        /// <summary>
        /// CreateShortcut に渡したパスへ .lnk ファイルを書く
        /// </summary>
        void Save();
    }

    /// <summary>
    /// シェルオブジェクト (ショートカットの作成のみ)
    /// </summary>
    public class WshShellClass
    {
        /// <summary>
        /// ショートカットオブジェクトを作る (ファイルは Save するまで書かれない)
        /// </summary>
        /// <param name="PathLink">.lnk ファイルのパス</param>
        /// <returns>IWshShortcut</returns>
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    /// <summary>
    /// IWshShortcut の実装: [MS-SHLLINK] の .lnk を書く
    /// </summary>
    internal sealed class WshShortcut : IWshShortcut
    {
        // ShellLinkHeader.LinkFlags
        private const uint HasLinkInfo = 0x00000002;
        private const uint HasRelativePath = 0x00000008;
        private const uint HasWorkingDir = 0x00000010;
        private const uint HasArguments = 0x00000020;
        private const uint IsUnicode = 0x00000080;

        // LinkInfo.LinkInfoFlags
        private const uint VolumeIDAndLocalBasePath = 0x00000001;

        private const int HeaderSize = 0x4C;
        private const int LinkInfoHeaderSize = 0x24;      // Unicode のオフセット 2 つを含む大きさ
        private const uint DriveFixed = 3;                // VolumeID.DriveType: DRIVE_FIXED
        private const uint ShowNormal = 1;                // ShowCommand: SW_SHOWNORMAL

        // LinkCLSID {00021401-0000-0000-C000-000000000046} のバイト列
        private static readonly byte[] s_linkClsid =
        {
            0x01, 0x14, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46
        };

        private readonly string m_strFullName;

        internal WshShortcut(string strFullName)
        {
            m_strFullName = strFullName;
        }

        public string TargetPath { get; set; }

        public string Arguments { get; set; }

        public string WorkingDirectory { get; set; }

        public void Save()
        {
            string strTarget = TargetPath ?? String.Empty;
            string strArgs = Arguments ?? String.Empty;
            string strDir = WorkingDirectory ?? String.Empty;

            // 絶対パスのリンク先は LinkInfo の LocalBasePath に、相対パスは StringData の RELATIVE_PATH に書く
            bool bAbsolute = IsAbsolute(strTarget);
            uint uFlags = IsUnicode;
            if (strTarget.Length > 0)
            {
                uFlags |= bAbsolute ? HasLinkInfo : HasRelativePath;
            }
            if (strDir.Length > 0)
            {
                uFlags |= HasWorkingDir;
            }
            if (strArgs.Length > 0)
            {
                uFlags |= HasArguments;
            }

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                // ShellLinkHeader (76 バイト)。属性・日時・サイズ・アイコン番号・ホットキーは 0
                bw.Write((uint)HeaderSize);
                bw.Write(s_linkClsid);
                bw.Write(uFlags);
                bw.Write(new byte[4 + 8 + 8 + 8 + 4 + 4]);   // FileAttributes, 3 つの FILETIME, FileSize, IconIndex
                bw.Write(ShowNormal);
                bw.Write(new byte[2 + 2 + 4 + 4]);           // HotKey, Reserved1-3

                if ((uFlags & HasLinkInfo) != 0)
                {
                    WriteLinkInfo(bw, strTarget);
                }

                // StringData: 文字数 (2 バイト) と UTF-16LE の文字 (終端なし)。順序は仕様で決まっている
                if ((uFlags & HasRelativePath) != 0)
                {
                    WriteCountedString(bw, strTarget);
                }
                if ((uFlags & HasWorkingDir) != 0)
                {
                    WriteCountedString(bw, strDir);
                }
                if ((uFlags & HasArguments) != 0)
                {
                    WriteCountedString(bw, strArgs);
                }

                // ExtraData は終端ブロック (4 バイトの 0) だけ
                bw.Write((uint)0);

                bw.Flush();
                File.WriteAllBytes(m_strFullName, ms.ToArray());
            }
        }

        /// <summary>
        /// LinkInfo: VolumeID (ラベルなしの固定ドライブ) と LocalBasePath (ANSI と Unicode) だけを持つ
        /// </summary>
        private static void WriteLinkInfo(BinaryWriter bw, string strPath)
        {
            byte[] volumeId = new byte[0x11];                // VolumeIDSize, DriveType, DriveSerialNumber, VolumeLabelOffset, 空のラベル
            BitConverter.GetBytes((uint)volumeId.Length).CopyTo(volumeId, 0);
            BitConverter.GetBytes(DriveFixed).CopyTo(volumeId, 4);
            BitConverter.GetBytes((uint)0x10).CopyTo(volumeId, 12);

            byte[] ansiPath = Terminated(Encoding.Default.GetBytes(strPath), 1);
            byte[] ansiSuffix = new byte[1];
            byte[] unicodePath = Terminated(Encoding.Unicode.GetBytes(strPath), 2);
            byte[] unicodeSuffix = new byte[2];

            uint uVolumeIdOffset = LinkInfoHeaderSize;
            uint uLocalBasePathOffset = uVolumeIdOffset + (uint)volumeId.Length;
            uint uCommonPathSuffixOffset = uLocalBasePathOffset + (uint)ansiPath.Length;
            uint uLocalBasePathOffsetUnicode = uCommonPathSuffixOffset + (uint)ansiSuffix.Length;
            uint uCommonPathSuffixOffsetUnicode = uLocalBasePathOffsetUnicode + (uint)unicodePath.Length;
            uint uSize = uCommonPathSuffixOffsetUnicode + (uint)unicodeSuffix.Length;

            bw.Write(uSize);
            bw.Write((uint)LinkInfoHeaderSize);
            bw.Write(VolumeIDAndLocalBasePath);
            bw.Write(uVolumeIdOffset);
            bw.Write(uLocalBasePathOffset);
            bw.Write((uint)0);                               // CommonNetworkRelativeLinkOffset
            bw.Write(uCommonPathSuffixOffset);
            bw.Write(uLocalBasePathOffsetUnicode);
            bw.Write(uCommonPathSuffixOffsetUnicode);
            bw.Write(volumeId);
            bw.Write(ansiPath);
            bw.Write(ansiSuffix);
            bw.Write(unicodePath);
            bw.Write(unicodeSuffix);
        }

        private static void WriteCountedString(BinaryWriter bw, string str)
        {
            if (str.Length > UInt16.MaxValue)
            {
                throw new ArgumentException("string too long for a shell link");
            }

            bw.Write((ushort)str.Length);
            bw.Write(Encoding.Unicode.GetBytes(str));
        }

        private static byte[] Terminated(byte[] bytes, int iTerminatorSize)
        {
            byte[] ret = new byte[bytes.Length + iTerminatorSize];
            bytes.CopyTo(ret, 0);
            return ret;
        }

        /// <summary>
        /// Windows の書き方 (C:\..., \\server\...) でも Unix の書き方 (/...) でも絶対パスなら true
        /// </summary>
        private static bool IsAbsolute(string strPath)
        {
            if (strPath.Length >= 1 && (strPath[0] == '\\' || strPath[0] == '/'))
            {
                return true;
            }

            return strPath.Length >= 2 && strPath[1] == ':' && Char.IsLetter(strPath[0]);
        }
    }
}
