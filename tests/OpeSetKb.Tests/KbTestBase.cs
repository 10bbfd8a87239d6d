using System;
using System.IO;
using System.Windows.Forms;
using OpeLib;
using OpeSetKb;
using OpeTests;

namespace OpeSetKb.Tests
{
    // テスト用のセットフォルダ（一時フォルダ）と、Program.Main が引数解析の後に行う初期化
    public abstract class KbTestBase : IDisposable
    {
        protected readonly string m_strDir;       // 一時フォルダ
        /// <summary>
        /// The name is "Set" plus the first 8 hex digits of a GUID, so every test gets its own set
        /// name.
        /// </summary>
        protected readonly string m_strSetName;   // セット名（履歴のレジストリがテストごとに分かれるよう一意）
        protected readonly string m_strSetRoot;   // セットフォルダ（'\' 区切り）
        private Exception m_exThread;              // メッセージ処理中に捕まえられなかった例外

        protected KbTestBase()
        {
            m_strDir = FormDriver.NewTempDir("OpeSetKbTests");
            m_strSetName = "Set" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The program builds paths with '\', so the set root is kept in that form, and paths
            // made from it match the program's own.
            m_strSetRoot = Win(Path.Combine(m_strDir, m_strSetName));
            Directory.CreateDirectory(Path.Combine(m_strDir, m_strSetName, "KeyBoard"));
            Directory.CreateDirectory(Path.Combine(m_strDir, m_strSetName, "Image"));
            Directory.CreateDirectory(Path.Combine(m_strDir, m_strSetName, "Sound"));
            // Both calls have to finish before any form from the program's assembly is created.
            FormDriver.PrepareShadowInstall();
            FormDriver.CopyNativeStub(typeof(FormSetKbMain).Assembly);
            // 既定ではアプリケーションが終了してしまう（画面が黙って閉じる）ので、記録してテストを失敗させる
            Application.ThreadException += OnThreadException;
        }

        private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            m_exThread = e.Exception;
        }

        public void Dispose()
        {
            Application.ThreadException -= OnThreadException;
            // SetupMessageTests sets this log path. It is cleared so that a later test in the same
            // process does not write into a folder that has been deleted.
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", null);
            // The folder is deleted before the recorded exception is rethrown, so a failed test
            // still cleans up after itself.
            Directory.Delete(m_strDir, true);
            if (m_exThread != null)
            {
                // Throwing from Dispose makes the test fail even when all of its assertions
                // passed.
                throw new Exception("メッセージ処理中の例外", m_exThread);
            }
        }

        // コードは '\' 区切りのパスを組み立てる（MONO_IOMAP=all で読み書きできる）
        protected static string Win(string strPath)
        {
            return strPath.Replace('/', '\\');
        }

        protected string KbdPath(string strName)
        {
            return m_strSetRoot + "\\KeyBoard\\" + strName;
        }

        protected string SetFile(string strSub)
        {
            // Converts back to '/' so the test can open files in the set directly, e.g.
            // "Image\\pic.bmp" becomes ".../Image/pic.bmp".
            return Path.Combine(m_strDir, m_strSetName, strSub.Replace('\\', '/'));
        }

        // Program.Main の引数解析以降（ウィンドウハンドル 0、スロット1）
        protected void StartProgram(string strKbdArg)
        {
            // A zero setup window means there is no setup screen to notify.
            Program.s_hSetupWnd = IntPtr.Zero;
            Program.s_WndMenuItemType = _WndMenuItemType.KBD1;
            Program.s_bImeControl = false;
            if (!Program.AnalFilePath(strKbdArg))
            {
                throw new ArgumentException(strKbdArg);
            }
            // The set file is the set root plus the set name plus ".ope". AnalFilePath must
            // succeed first, because it fills in the root and the name.
            Program.s_strSetFile = Program.s_SetRootPath + "\\" + Program.s_SetName + ".ope";
            // Each info is allocated before it is initialised. The default colours are read from
            // the set file built just above.
            ComApi.AllocKbdColorInfo(ref Program.s_DefKbdColorInfo);
            ComApi.InitKbdColorInfo(ref Program.s_DefKbdColorInfo, Program.s_strSetFile);
            ComApi.AllocWndMenuInfo(ref Program.s_stWndMenuInfo);
            ComApi.AllocSetKbdInfo(ref Program.s_ssiBase);
            ComApi.AllocSetKbdInfo(ref Program.s_ssiBack);
            ComApi.AllocSetKbdInfo(ref Program.s_ssiOrg);
        }

        // キーボードファイルを rows×cols の新規キーボードとして保存しておく（キーの表示文字は K行列）
        protected void MakeKbdFile(string strName, int iRows, int iCols)
        {
            MakeKbdFileAt(KbdPath(strName), iRows, iCols);
        }

        protected static void MakeKbdFileAt(string strPath, int iRows, int iCols)
        {
            SetKbdInfo ski = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski);
            ComApi.InitSetKbdInfo(ref ski, "");
            ski.iKeyNumY = iRows;
            ski.iKeyNumX = iCols;
            ski.iGrpNum = 1;
            // There is a single root group (parent -1) that holds every key.
            ski.stsGrpInfo[0].iParentGrpId = -1;
            ski.stsGrpInfo[0].iChildKeyNum = iRows * iCols;
            for (int i = 0; i < iRows * iCols; i++)
            {
                // Key IDs are row-major, r*cols + c. For a 2×3 keyboard the IDs are 0..5.
                ski.stsGrpInfo[0].isChildKeyId[i] = i;
            }
            for (int r = 0; r < iRows; r++)
            {
                for (int c = 0; c < iCols; c++)
                {
                    // For example, row 1 column 2 gets the text "K12".
                    ski.stsKeyInfo[r, c].strViewText = "K" + r + c;
                }
            }
            ComApi.SaveSetKbdInfo(ref ski, strPath, false);
        }

        // 既存のキーボードファイルを開いた編集画面（開いたダイアログには answer で応答）
        protected FormSetKbMain OpenMain(string strKbdArg, Action<Form> answer = null)
        {
            StartProgram(strKbdArg);
            FormSetKbMain fm = new FormSetKbMain();
            // If no answer is given, dialogs opened during Show get a handler that does nothing.
            FormDriver.Run(() => fm.Show(), answer ?? (f => { }));
            // Handles the messages that Show queued, so that state is settled before the test
            // reads it.
            Application.DoEvents();
            return fm;
        }

        internal static KeyMatrix Matrix(FormSetKbMain fm)
        {
            return FormDriver.Get<KeyMatrix>(fm, "m_KeyMatrix");
        }

        // メインメニュー・右クリックメニューの項目を押す（メニューを開いた時と同じく有効/無効を更新してから）
        protected static void Menu(Form fm, string strItem)
        {
            // ToolStripItem.PerformClick does nothing on a disabled item, so the items are enabled
            // first, just as the real menu enables them.
            FormDriver.Call(fm, "SetEnableMenuItem");
            FormDriver.Get<ToolStripMenuItem>(fm, strItem).PerformClick();
            // メッセージループに戻った時と同じく、溜まったメッセージを処理する
            Application.DoEvents();
        }

        // 行列（1始まり）の範囲を選択する
        protected static void Select(FormSetKbMain fm, int iCol, int iRow, int iWidth, int iHeight)
        {
            Select(Matrix(fm), iCol, iRow, iWidth, iHeight);
        }

        internal static void Select(KeyMatrix km, int iCol, int iRow, int iWidth, int iHeight)
        {
            // X is the column and Y the row, both 1-based. The anchor point is the top-left cell.
            System.Drawing.Rectangle rc = new System.Drawing.Rectangle(iCol, iRow, iWidth, iHeight);
            System.Drawing.Point pnt = new System.Drawing.Point(iCol, iRow);
            km.SelectRange(ref rc, ref pnt, false);
        }
    }
}
