using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace OpeTests
{
    // テスト用の補助: 旧形式 INI の書き出し、非公開メンバーの呼び出し、開いたダイアログへの応答
    internal static class FormDriver
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        // テストランナーは OpeLib.dll を一時フォルダへ影コピーして読む。その一時フォルダが
        // インストール先 (ComApi.GetInstallDir) になるので、ネイティブの代替ライブラリも横に置く。
        public static void PrepareShadowInstall()
        {
            Assembly asm = typeof(OpeLib.ComApi).Assembly;
            string strSrc = Path.Combine(Path.GetDirectoryName(new Uri(asm.CodeBase).LocalPath), "libnativestub.so");
            string strDst = Path.Combine(Path.GetDirectoryName(asm.Location), "libnativestub.so");
            if (strSrc == strDst)
            {
                // 影コピーがないとインストール先がリポジトリの外になる (<テスト>.xunit.runner.json)
                throw new InvalidOperationException("shadowCopy is off: " + asm.Location);
            }
            if (!File.Exists(strDst))
            {
                File.Copy(strSrc, strDst);
            }
        }

        // 旧バージョンのファイルは日本語のコードページで書かれている
        public static void WriteOld(string strPath, string strText)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            File.WriteAllText(strPath, strText.Replace("\n", "\r\n"), Encoding.GetEncoding(932));
        }

        public static T Get<T>(object obj, string strName)
        {
            return (T)obj.GetType().GetField(strName, ANY).GetValue(obj);
        }

        public static object Call(object obj, string strName, params object[] args)
        {
            return obj.GetType().GetMethod(strName, ANY).Invoke(obj, args);
        }

        // act の間、新しく開いたフォームごとに answer をそのフォームのスレッドで一度呼ぶ。
        // メッセージボックスの本文を開いた順に返す。応答の中で起きた例外は、そのフォームを閉じて
        // テストを先へ進め、act の後に投げ直す（最初の一つ）。
        public static List<string> Run(Action act, Action<Form> answer)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Exception exAnswer = null;
            // act の前から出ているフォーム（主画面など）には応答しない
            foreach (Form f in Application.OpenForms)
            {
                if (f.Visible && f.IsHandleCreated)
                {
                    seen.Add(f);
                }
            }
            using (System.Threading.Timer timer = new System.Threading.Timer(delegate(object state)
            {
                Form[] forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                foreach (Form f in forms)
                {
                    if (!f.Visible || !f.IsHandleCreated || !seen.Add(f))
                    {
                        continue;
                    }
                    f.BeginInvoke((MethodInvoker)delegate
                    {
                        string strText = MessageText(f);
                        if (strText != null)
                        {
                            lock (texts)
                            {
                                texts.Add(strText);
                            }
                        }
                        try
                        {
                            answer(f);
                        }
                        catch (Exception ex)
                        {
                            if (exAnswer == null)
                            {
                                exAnswer = ex;
                            }
                            f.Close();
                        }
                    });
                }
            }, null, 300, 200))
            {
                act();
            }
            if (exAnswer != null)
            {
                throw new Exception("ダイアログへの応答中の例外", exAnswer);
            }
            return texts;
        }

        // メッセージボックスなら本文、それ以外は null
        public static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", ANY);
            return fi == null ? null : (string)fi.GetValue(f);
        }

        // 表示文字列が strText で始まるボタンを押す
        public static void Click(Control parent, string strText)
        {
            FindButton(parent, strText).PerformClick();
        }

        private static Button FindButton(Control parent, string strText)
        {
            // メッセージボックスのボタンは Controls とは別に持たれている
            FieldInfo fi = parent.GetType().GetField("buttons", ANY);
            IEnumerable<Control> controls = parent.Controls.Cast<Control>();
            if (fi != null)
            {
                controls = controls.Concat(((Button[])fi.GetValue(parent)).Where(b => b != null));
            }
            foreach (Control c in controls)
            {
                Button b = (c is Button && c.Text.StartsWith(strText)) ? (Button)c : FindButton(c, strText);
                if (b != null)
                {
                    return b;
                }
            }
            return null;
        }
    }
}
