using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using OpeLib;

namespace OpeTests
{
    // テスト用の補助: 旧形式 INI の書き出し、非公開メンバーの呼び出し、開いたダイアログへの応答、メッセージ処理の待ち
    internal static class FormDriver
    {
        /// <summary>
        /// Needed to reach non-public members of the form classes.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        // テストランナーは OpeLib.dll を一時フォルダへ影コピーして読む。その一時フォルダが
        // インストール先 (ComApi.GetInstallDir) になるので、ネイティブの代替ライブラリも横に置く。
        public static void PrepareShadowInstall()
        {
            Assembly asm = typeof(OpeLib.ComApi).Assembly;
            // CodeBase and Location in the same folder means there is no shadow copy.
            if (Path.GetDirectoryName(new Uri(asm.CodeBase).LocalPath) == Path.GetDirectoryName(asm.Location))
            {
                // 影コピーがないとインストール先がリポジトリの外になる (<テスト>.xunit.runner.json)
                throw new InvalidOperationException("shadowCopy is off: " + asm.Location);
            }
            CopyNativeStub(asm);
        }

        // 影コピーされたアセンブリの横にネイティブの代替ライブラリを置く
        public static void CopyNativeStub(Assembly asm)
        {
            string strSrc = Path.Combine(Path.GetDirectoryName(new Uri(asm.CodeBase).LocalPath), "libnativestub.so");
            string strDst = Path.Combine(Path.GetDirectoryName(asm.Location), "libnativestub.so");
            // Copied only once, because File.Copy would throw on an existing file.
            if (!File.Exists(strDst))
            {
                File.Copy(strSrc, strDst);
            }
        }

        // 一時フォルダの下に <strPrefix><GUID> のフォルダを作る
        public static string NewTempDir(string strPrefix)
        {
            string strDir = Path.Combine(Path.GetTempPath(), strPrefix + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            return strDir;
        }

        // ネイティブの代替ライブラリのログ（OPE_NATIVE_LOG のファイル）。まだなければ空
        public static string NativeLog()
        {
            string strLog = Environment.GetEnvironmentVariable("OPE_NATIVE_LOG");
            // Returns "" when the variable is unset or nothing has been logged yet.
            return File.Exists(strLog) ? File.ReadAllText(strLog) : "";
        }

        // 旧バージョンのファイルは日本語のコードページで書かれている
        public static void WriteOld(string strPath, string strText)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            // CRLF line ends, code page 932.
            File.WriteAllText(strPath, strText.Replace("\n", "\r\n"), Encoding.GetEncoding(932));
        }

        public static T Get<T>(object obj, string strName)
        {
            // Searches only the runtime type's fields, so private fields of base classes are not
            // found. A missing name ends in NullReferenceException.
            return (T)obj.GetType().GetField(strName, ANY).GetValue(obj);
        }

        public static void Set(object obj, string strName, object value)
        {
            obj.GetType().GetField(strName, ANY).SetValue(obj, value);
        }

        public static object Call(object obj, string strName, params object[] args)
        {
            // Throws AmbiguousMatchException if overloads share the name.
            return obj.GetType().GetMethod(strName, ANY).Invoke(obj, args);
        }

        // ウィンドウプロシージャにメッセージを渡し、戻り値 (m.Result) を返す
        public static IntPtr WndProc(Form f, int iMsg, IntPtr lParam)
        {
            object[] args = { Message.Create(f.Handle, iMsg, IntPtr.Zero, lParam) };
            // WndProc takes the Message by ref. Invoke writes it back into args, so the result is
            // read from args[0].
            Call(f, "WndProc", args);
            return ((Message)args[0]).Result;
        }

        // 構造体 data を WM_COPYDATA（dwData = iData）でウィンドウプロシージャに渡す
        public static void SendCopyData(Form f, int iData, object data)
        {
            // Freed right after the call, so the window procedure must copy the data before it
            // returns.
            IntPtr pData = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            IntPtr pCds = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CS_COPYDATASTRUCT)));
            try
            {
                Marshal.StructureToPtr(data, pData, false);
                CS_COPYDATASTRUCT cds = new CS_COPYDATASTRUCT();
                cds.dwData = (IntPtr)iData;
                cds.cbData = (uint)Marshal.SizeOf(data);
                cds.lpData = pData;
                Marshal.StructureToPtr(cds, pCds, false);
                WndProc(f, ComMsg.WM_COPYDATA, pCds);
            }
            finally
            {
                Marshal.FreeHGlobal(pCds);
                Marshal.FreeHGlobal(pData);
            }
        }

        // cond が成り立つか msTimeout ミリ秒経つまで、msStep ミリ秒ごとにメッセージを処理する。最後の cond を返す
        public static bool WaitFor(Func<bool> cond, int msTimeout, int msStep)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!cond() && sw.ElapsedMilliseconds < msTimeout)
            {
                Application.DoEvents();
                Thread.Sleep(msStep);
            }
            // cond is checked once more, so a true reached at the deadline still counts.
            return cond();
        }

        // ms ミリ秒の間メッセージを処理する
        public static void Pump(int ms)
        {
            WaitFor(() => false, ms, 10);
        }

        // 開いているフォームをすべて破棄する
        public static void DisposeOpenForms()
        {
            // ToList first, because disposing a form changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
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
            // A thread-pool timer, first after 300 ms and then every 200 ms; act keeps the calling
            // thread.
            using (System.Threading.Timer timer = new System.Threading.Timer(delegate(object state)
            {
                Form[] forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    // OpenForms can change while this thread copies it; that tick is skipped.
                    return;
                }
                foreach (Form f in forms)
                {
                    // seen.Add fails for forms already handled, so each form gets answer once.
                    if (!f.Visible || !f.IsHandleCreated || !seen.Add(f))
                    {
                        continue;
                    }
                    // Runs on the form's thread, while a modal loop inside act pumps messages.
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
                            // Closing lets a modal call inside act return, so the test does not
                            // hang.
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
                // Only the first answer exception is thrown, after act; later ones are dropped.
                throw new Exception("ダイアログへの応答中の例外", exAnswer);
            }
            return texts;
        }

        // Mono のファイルダイアログか
        public static bool IsFileDialog(Form f)
        {
            // Mono's file dialog is recognised by the type name of its file view.
            return AllControls(f).Any(c => c.GetType().Name == "MWFFileView");
        }

        // ファイルダイアログ（Mono の FileDialog）にパスを入れて決定する
        public static void AnswerFileDialog(Form f, string strPath)
        {
            // The first drop-down combo is the path box.
            AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
            AllControls(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control cc in AllControls(c))
                {
                    yield return cc;
                }
            }
        }

        // メッセージボックスなら本文、それ以外は null
        public static string MessageText(Form f)
        {
            // Mono's message box keeps its text in msgbox_text; other forms lack the field.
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
                // Prefix match, depth first, and the first hit wins. Returns null when nothing
                // matches, so Click then throws NullReferenceException.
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
