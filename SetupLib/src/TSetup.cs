/*
 * Static helpers for the installer. They read and write string registry values under HKLM or HKCU
 * and swallow errors. They encode text with Triple DES using a fixed key and IV, map a stored
 * product code to EProductType, delete folder trees recursively, and copy folder trees recursively
 * with an option to replace locked files at the next reboot. ToDataStr and FromDataStr are
 * inverses: Unicode text to Triple DES to Base64, and back.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SetupLib
{
    /// <summary>
    /// GetProductType returns eUnknownProductType for any registry code it does not recognise.
    /// </summary>
    public enum EProductType { eProduct, eProductVU, eTrialKS, eTrialUSB, eUnknownProductType };
    public class TSetup
    {
        /// <summary>
        /// Key and IV are Base64 and decoded on every call. Changing either one makes strings
        /// encoded earlier unreadable by FromDataStr.
        /// </summary>
        private static string mKey = "<TRIPLEDES_KEY_BASE64>";
        private static string mIV = "+XwzpXoeD6w=";
        public static string mClassKey = @"SOFTWARE\Classes\CLSID\{7E2FE228-537F-4b72-99F3-9847C79BF005}";
        /// <summary>
        /// HKCU path where Install records the Reboot flag.
        /// </summary>
        public static string mUserReg = @"Software\fentato\OpeNavi";

        /// <summary>
        /// Used only with MOVEFILE_DELAY_UNTIL_REBOOT, which queues the move for the next boot;
        /// queuing it needs administrator rights.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern int MoveFileEx(string lpExistingFileName, string lpNewFileName, uint dwflags);

        /// <summary>
        /// Win32 flag bits, combined with | when passed to MoveFileEx.
        /// </summary>
        public static UInt32 MOVEFILE_REPLACE_EXISTING = 0x1;
        public static UInt32 MOVEFILE_COPY_ALLOWED = 0x2;
        public static UInt32 MOVEFILE_DELAY_UNTIL_REBOOT = 0x4;
        public static UInt32 MOVEFILE_WRITE_THROUGH = 0x8;

        public static string ReadRegValue(bool all_user, string path1, string name1)
        {
            RegistryKey rk;
            String ret = null;

            try
            {
                // all_user picks HKLM; otherwise HKCU. The result is null for a missing key or
                // value, a non-string value, or any exception.
                if (all_user)
                {
                    rk = Registry.LocalMachine.OpenSubKey(path1);
                }
                else
                {
                    rk = Registry.CurrentUser.OpenSubKey(path1);
                }

                if (rk != null)
                {
                    ret = (string)rk.GetValue(name1);
                    rk.Close();
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }
        /// <summary>
        /// A null val1 is stored as an empty string. All errors are swallowed, so the caller gets
        /// no signal that the write failed.
        /// </summary>
        public static void WriteRegValue(bool all_user, string path1, string name1, string val1)
        {
            try
            {
                RegistryKey rk;

                if (all_user)
                {
                    rk = Registry.LocalMachine.CreateSubKey(path1);
                }
                else
                {
                    rk = Registry.CurrentUser.CreateSubKey(path1);
                }

                if (rk != null)
                {
                    rk.SetValue(name1, val1==null ? "" : val1);
                    rk.Close();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns null on failure, for example when msg1 is null and GetBytes throws. Example:
        /// "ab" is 4 bytes in UTF-16, padded to one 8-byte Triple DES block, which becomes 12
        /// Base64 characters.
        /// </summary>
        public static string ToDataStr(string msg1)
        {
            TripleDESCryptoServiceProvider cryptoAlgo;
            byte[] keyBytes;
            byte[] ivBytes;
            byte[] src;
            byte[] dst;

            try
            {
                src = Encoding.Unicode.GetBytes(msg1);
                cryptoAlgo = new TripleDESCryptoServiceProvider();
                keyBytes = Convert.FromBase64String(mKey);
                ivBytes = Convert.FromBase64String(mIV);
                dst = EnDeCryption(src, cryptoAlgo.CreateEncryptor(keyBytes, ivBytes));

            }
            catch (Exception)
            {
                return null;
            }


            return Convert.ToBase64String(dst);
        }
        /// <summary>
        /// Reverses ToDataStr. It returns null when enc_str is not valid Base64 or decryption setup
        /// throws.
        /// </summary>
        public static string FromDataStr(string enc_str)
        {
            TripleDESCryptoServiceProvider cryptoAlgo;
            byte[] keyBytes;
            byte[] ivBytes;
            byte[] src;
            byte[] dst;
            try
            {

                src = Convert.FromBase64String(enc_str);
                cryptoAlgo = new TripleDESCryptoServiceProvider();
                keyBytes = Convert.FromBase64String(mKey);
                ivBytes = Convert.FromBase64String(mIV);

                dst = EnDeCryption(src, cryptoAlgo.CreateDecryptor(keyBytes, ivBytes));
            }
            catch (Exception)
            {
                return null;
            }
            return Encoding.Unicode.GetString(dst);
        }
        /// <summary>
        /// 暗号化と復号化を行う
        /// </summary>
        /// <param name="source">暗号化・復号化するデータ</param>
        /// <param name="transform">暗号・復号化オブジェクト</param>
        /// <returns>各処理を行ったデータ</returns>
        private static byte[] EnDeCryption(byte[] source, ICryptoTransform transform)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(stream, transform, CryptoStreamMode.Write))
                    {
                        cs.Write(source, 0, source.Length);
                        cs.Close();
                        stream.Close();

                        return stream.ToArray();
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static EProductType GetProductType()
        {
            // Exact, case-sensitive match on the HKLM ProductType value; a missing value gives
            // eUnknownProductType.
            string key = ReadRegValue(true, @"SOFTWARE\fentato\OpeNavi", "ProductType");
            if (key == "P")
            {
                return EProductType.eProduct;
            }
            else if (key == "VU")
            {
                return EProductType.eProductVU;
            }
            else if (key == "TKS")
            {
                return EProductType.eTrialKS;
            }
            else if (key == "TUSB")
            {
                return EProductType.eTrialUSB;
            }
            return EProductType.eUnknownProductType;
        }

        public static void DeleteAll(String path1)
        {
            // Depth-first: subfolders are emptied and removed before this folder, so the
            // non-recursive Directory.Delete can succeed. A missing path1 throws here to the
            // caller, so callers check existence or catch.
            String[] dirs = Directory.GetDirectories(path1);
            String[] files;

            foreach (String dir1 in dirs)
            {
                DeleteAll(dir1);
            }

            files = Directory.GetFiles(path1);
            foreach (String file1 in files)
            {
                try
                {
                    File.Delete(file1);
                }
                catch (Exception)
                {
                    // Retries after clearing attributes such as read-only. A file that still
                    // cannot be deleted is skipped silently.
                    try
                    {
                        File.SetAttributes(file1, FileAttributes.Normal);
                        File.Delete(file1);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            try
            {
                Directory.Delete(path1);
            }
            catch (Exception)
            {
            }
        }

        //インストールドレクトリからインストール先にコピー
        public static void CopyDirectory(String src_dir, String dst_dir,bool copy_on_reboot, ref bool need_reboot)
        {
            String[] dirs;
            String[] files;
            String file_name;
            String dst_file;


            // If the target cannot be created, this folder and its whole subtree are skipped after
            // a message.
            if (!System.IO.Directory.Exists(dst_dir))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(dst_dir);
                }
                catch (Exception e)
                {
                    MessageBox.Show(dst_dir + "を作成できません。\r\n" + e.Message, OpeInstaller.AppTitle);
                    return;
                }
            }

            files = Directory.GetFiles(src_dir);
            foreach (String file1 in files)
            {
                file_name = Path.GetFileName(file1);
                dst_file = dst_dir + "\\" + file_name;
                try
                {
                    // Overwrites existing files. Resetting attributes keeps read-only source files
                    // from staying read-only at the target, so later copies and DeleteAll can
                    // replace them.
                    File.Copy(file1, dst_file, true);
                    File.SetAttributes(dst_file, FileAttributes.Normal);
                }
                catch (Exception e)
                {
                    // The delayed move takes file1 itself at reboot, so the source must still
                    // exist then. need_reboot is only ever set to true here, never cleared.
                    if (copy_on_reboot)
                    {
                        MoveFileEx(file1, dst_file, MOVEFILE_DELAY_UNTIL_REBOOT | MOVEFILE_REPLACE_EXISTING);
                        need_reboot = true;
                    }
                    else
                    {
                        MessageBox.Show(file_name + "をコピーできません。\r\n\r\n" + e.Message, OpeInstaller.AppTitle);
                    }
                }
            }

            dirs = Directory.GetDirectories(src_dir);
            foreach (String dir1 in dirs)
            {
                file_name = Path.GetFileName(dir1);
                // Example: src_dir\sub is copied to dst_dir\sub with the same flags, and the ref
                // flag carries deferrals from any depth back to the caller.
                dst_file = dst_dir + "\\" + file_name;
                CopyDirectory(dir1, dst_file, copy_on_reboot, ref need_reboot);
            }
        }
    }
}
