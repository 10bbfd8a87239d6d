// Stands in for the J# runtime (vjslib) classes java.util.zip.ZipEntry, ZipInputStream and ZipOutputStream:
// only the members OpeLib's ComApi calls (ExtractZipFile / CompressZipFile). The work is handed on to
// System.IO.Compression.ZipArchive, so .opz / .kbz files are ordinary zip files that any zip tool reads.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace java.util.zip
{
    /// <summary>
    /// zip の 1 エントリ (名前・圧縮方法・更新日時)
    /// </summary>
    public class ZipEntry
    {
        /// <summary>
        /// 圧縮方法: deflate で圧縮する (zip の圧縮方法番号 8)
        /// </summary>
        public const int DEFLATED = 8;

        private readonly string m_strName;
        private long m_lTime;

        /// <param name="name">エントリ名 (区切りは '/'、ディレクトリは '/' で終わる)</param>
        public ZipEntry(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            m_strName = name;
        }

        /// <summary>
        /// エントリ名を返す
        /// </summary>
        public string getName()
        {
            return m_strName;
        }

        /// <summary>
        /// ディレクトリのエントリ (名前が '/' で終わる) なら true
        /// </summary>
        public bool isDirectory()
        {
            return m_strName.EndsWith("/", StringComparison.Ordinal);
        }

        /// <summary>
        /// 圧縮方法を設定する (DEFLATED のみ)
        /// </summary>
        public void setMethod(int method)
        {
            if (method != DEFLATED)
            {
                throw new ArgumentException("invalid compression method", "method");
            }
        }

        /// <summary>
        /// 更新日時を設定する
        /// </summary>
        /// <param name="time">1970/01/01 00:00 (UTC) からのミリ秒</param>
        public void setTime(long time)
        {
            m_lTime = time;
        }

        /// <summary>
        /// 更新日時を返す
        /// </summary>
        /// <returns>1970/01/01 00:00 (UTC) からのミリ秒</returns>
        public long getTime()
        {
            return m_lTime;
        }
    }

    /// <summary>
    /// zip ファイルのエントリを順に取り出すストリーム (ZipArchive の読み込みモードに委譲)
    /// </summary>
    public class ZipInputStream
    {
        private readonly ZipArchive m_archive;
        private int m_iNextIndex;
        private ZipArchiveEntry m_current;
        private Stream m_entryStream;

        /// <param name="input">zip ファイルを開いたストリーム (close で一緒に閉じる)</param>
        public ZipInputStream(java.io.FileInputStream input)
        {
            m_archive = new ZipArchive(input.BaseStream, ZipArchiveMode.Read, false, EntryNameEncoding.Instance);
        }

        /// <summary>
        /// 次のエントリに進む
        /// </summary>
        /// <returns>次のエントリ。もう無ければ null</returns>
        public ZipEntry getNextEntry()
        {
            CloseCurrentEntry();

            if (m_iNextIndex >= m_archive.Entries.Count)
            {
                return null;
            }

            m_current = m_archive.Entries[m_iNextIndex++];

            // zip の日時は時差を持たない現地時刻であり、ZipArchive はそれを現地時刻として返す
            ZipEntry ze = new ZipEntry(m_current.FullName);
            ze.setTime(m_current.LastWriteTime.ToUnixTimeMilliseconds());
            return ze;
        }

        /// <summary>
        /// 現在のエントリの展開後のデータを最大 len バイト b[off] 以降に読み込む
        /// </summary>
        /// <returns>読み込んだバイト数。エントリの終わりでは -1</returns>
        public int read(sbyte[] b, int off, int len)
        {
            if (m_current == null)
            {
                return -1;
            }

            if (m_entryStream == null)
            {
                m_entryStream = m_current.Open();
            }

            return java.io.ByteArrays.Read(m_entryStream, b, off, len);
        }

        /// <summary>
        /// 閉じる (元の FileInputStream も閉じる)
        /// </summary>
        public void close()
        {
            CloseCurrentEntry();
            m_archive.Dispose();
        }

        private void CloseCurrentEntry()
        {
            if (m_entryStream != null)
            {
                m_entryStream.Dispose();
                m_entryStream = null;
            }

            m_current = null;
        }
    }

    /// <summary>
    /// zip ファイルにエントリを順に書き込むストリーム (ZipArchive の作成モードに委譲)
    /// </summary>
    public class ZipOutputStream
    {
        private readonly ZipArchive m_archive;
        private Stream m_entryStream;

        /// <param name="output">zip ファイルを作成したストリーム (close で一緒に閉じる)</param>
        public ZipOutputStream(java.io.FileOutputStream output)
        {
            // 名前が ASCII だけならそのまま、それ以外は UTF-8 (言語エンコーディングフラグ付き) で書かれる
            m_archive = new ZipArchive(output.BaseStream, ZipArchiveMode.Create, false);
        }

        /// <summary>
        /// 新しいエントリを始める (書き込み中のエントリがあれば閉じる)
        /// </summary>
        public void putNextEntry(ZipEntry e)
        {
            closeEntry();

            ZipArchiveEntry entry = m_archive.CreateEntry(e.getName(), CompressionLevel.Optimal);
            entry.LastWriteTime = ToZipTime(DateTimeOffset.FromUnixTimeMilliseconds(e.getTime()));
            m_entryStream = entry.Open();
        }

        /// <summary>
        /// 現在のエントリに b[off] から len バイトを書き込む
        /// </summary>
        public void write(sbyte[] b, int off, int len)
        {
            if (m_entryStream == null)
            {
                throw new IOException("no current ZIP entry");
            }

            m_entryStream.Write(java.io.ByteArrays.AsBytes(b), off, len);
        }

        /// <summary>
        /// 現在のエントリを閉じる
        /// </summary>
        public void closeEntry()
        {
            if (m_entryStream != null)
            {
                m_entryStream.Dispose();
                m_entryStream = null;
            }
        }

        /// <summary>
        /// 中央ディレクトリを書いて閉じる (元の FileOutputStream も閉じる)
        /// </summary>
        public void close()
        {
            closeEntry();
            m_archive.Dispose();
        }

        /// <summary>
        /// zip に書ける現地時刻にする (zip の日時は 1980 年から 2107 年まで、2 秒単位)
        /// </summary>
        private static DateTimeOffset ToZipTime(DateTimeOffset dto)
        {
            DateTimeOffset local = dto.ToLocalTime();
            if (local.Year < 1980)
            {
                return new DateTimeOffset(new DateTime(1980, 1, 1, 0, 0, 0), local.Offset);
            }

            if (local.Year > 2107)
            {
                return new DateTimeOffset(new DateTime(2107, 12, 31, 23, 59, 58), local.Offset);
            }

            return local;
        }
    }

    /// <summary>
    /// UTF-8 フラグの無いエントリ名の読み方: UTF-8 として正しければ UTF-8、そうでなければ
    /// シフト JIS (コードページ 932、日本語 Windows の zip ツールが書く名前) として読む
    /// </summary>
    internal sealed class EntryNameEncoding : Encoding
    {
        internal static readonly EntryNameEncoding Instance = new EntryNameEncoding();

        private static readonly Encoding s_utf8Strict = new UTF8Encoding(false, true);
        private static Encoding s_ansi;

        private static Encoding Pick(byte[] bytes, int index, int count)
        {
            try
            {
                s_utf8Strict.GetCharCount(bytes, index, count);
                return s_utf8Strict;
            }
            catch (DecoderFallbackException)
            {
                if (s_ansi == null)
                {
                    try
                    {
                        s_ansi = Encoding.GetEncoding(932);
                    }
                    catch (Exception)
                    {
                        s_ansi = Encoding.Default;
                    }
                }

                return s_ansi;
            }
        }

        public override int GetCharCount(byte[] bytes, int index, int count)
        {
            return Pick(bytes, index, count).GetCharCount(bytes, index, count);
        }

        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            return Pick(bytes, byteIndex, byteCount).GetChars(bytes, byteIndex, byteCount, chars, charIndex);
        }

        public override int GetMaxCharCount(int byteCount)
        {
            return byteCount + 1;
        }

        public override int GetByteCount(char[] chars, int index, int count)
        {
            return Encoding.UTF8.GetByteCount(chars, index, count);
        }

        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            return Encoding.UTF8.GetBytes(chars, charIndex, charCount, bytes, byteIndex);
        }

        public override int GetMaxByteCount(int charCount)
        {
            return Encoding.UTF8.GetMaxByteCount(charCount);
        }
    }
}
