// Stands in for the J# runtime (vjslib) classes java.io.FileInputStream and java.io.FileOutputStream:
// only the members OpeLib's ComApi calls (ExtractZipFile / CompressZipFile), written on System.IO.FileStream.
using System.IO;

namespace java.io
{
    /// <summary>
    /// ファイルからバイトを読み込むストリーム (FileStream に委譲)
    /// </summary>
    public class FileInputStream
    {
        private readonly FileStream m_stream;

        /// <summary>
        /// 既存のファイルを読み込み用に開く
        /// </summary>
        /// <param name="name">ファイルパス</param>
        public FileInputStream(string name)
        {
            m_stream = new FileStream(name, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// 下位のストリーム (ZipInputStream が使う)
        /// </summary>
        internal Stream BaseStream
        {
            get { return m_stream; }
        }

        /// <summary>
        /// 最大 len バイトを b[off] 以降に読み込む
        /// </summary>
        /// <returns>読み込んだバイト数。ファイルの終わりでは -1</returns>
        public int read(sbyte[] b, int off, int len)
        {
            return ByteArrays.Read(m_stream, b, off, len);
        }

        /// <summary>
        /// ファイルを閉じる (2 回目以降は何もしない)
        /// </summary>
        public void close()
        {
            m_stream.Dispose();
        }
    }

    /// <summary>
    /// ファイルへバイトを書き込むストリーム (FileStream に委譲)
    /// </summary>
    public class FileOutputStream
    {
        private readonly FileStream m_stream;

        /// <summary>
        /// ファイルを新規作成する (既存のファイルは切り詰める)
        /// </summary>
        /// <param name="name">ファイルパス</param>
        public FileOutputStream(string name)
        {
            m_stream = new FileStream(name, FileMode.Create, FileAccess.Write, FileShare.None);
        }

        /// <summary>
        /// 下位のストリーム (ZipOutputStream が使う)
        /// </summary>
        internal Stream BaseStream
        {
            get { return m_stream; }
        }

        /// <summary>
        /// b[off] から len バイトを書き込む
        /// </summary>
        public void write(sbyte[] b, int off, int len)
        {
            m_stream.Write(ByteArrays.AsBytes(b), off, len);
        }

        /// <summary>
        /// ファイルを閉じる (2 回目以降は何もしない)
        /// </summary>
        public void close()
        {
            m_stream.Dispose();
        }
    }

    /// <summary>
    /// J# の sbyte[] バッファと .NET の byte[] の橋渡し
    /// </summary>
    internal static class ByteArrays
    {
        /// <summary>
        /// sbyte[] をコピーせずに byte[] として見る (CLI では同じ大きさの整数の配列は互いに代入できる)
        /// </summary>
        internal static byte[] AsBytes(sbyte[] b)
        {
            return (byte[])(object)b;
        }

        /// <summary>
        /// java.io の read と同じ約束で読む: len が 0 なら 0、終わりに達していれば -1
        /// </summary>
        internal static int Read(Stream s, sbyte[] b, int off, int len)
        {
            if (len == 0)
            {
                return 0;
            }

            int n = s.Read(AsBytes(b), off, len);
            return (n > 0) ? n : -1;
        }
    }
}
