/*
 * Runs set-manager pages that open dialogs or start other programs, against a temporary set. The
 * constructor builds set SetA from the BASE ini text and saves two 1×1 keyboards, k1 and k2, where
 * k2's key opens k1. It also points environment variables at a dictionary file and at a log of
 * native calls, and the tests read that log to see which messages the program sent. Tests that
 * launch an editor call StartChild: it clicks the button, waits in the log for the completion
 * message sent to the main form, and then finds the child process from its command line. Dialogs
 * are answered through FormDriver.Run callbacks, and Dispose clears the variables again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpeLib;
using OpeSetup;
using OpeTests;
using Xunit;
using TI = OpeSetup.Program._TreeItemIndex;

namespace OpeSetMgr.Tests
{
    // ﾀﾞｲｱﾛｸﾞと他ﾌﾟﾛｸﾞﾗﾑを通す仕事: ｽｲｯﾁ機能・ｼﾞｬﾝﾌﾟ位置、ｷｰﾎﾞｰﾄﾞ、ｱﾌﾟﾘ、語句補完、音声辞書、見本表示
    public class DialogJobTests : SetMgrFixture
    {
        /// <summary>
        /// The ini text turns switches on with a count of 3, turns on voice and assist words, and
        /// registers two screen keyboards, k1.kbd and k2.kbd. The switch count 3 reappears as the
        /// child's argument and in the InitSetSwInfo calls.
        /// </summary>
        private const string BASE = "[Input]\r\nUseSw=1\r\n[Scan]\r\nSwNum=3\r\n[Voice]\r\nUseVoice=1\r\n[KbdPos]\r\nUse0=1\r\n" +
            "[ScrKbd]\r\nUseScrKbd=1\r\nEntryKbdNum=2\r\n[EntryKbd]\r\nName0=k1.kbd\r\nName1=k2.kbd\r\n[AssistWord]\r\nUseAssistWord=1\r\n";

        private string m_strSetA;
        /// <summary>
        /// This log is polled by StartChild and searched by the voice test for sent messages.
        /// </summary>
        private readonly string m_strLog;

        public DialogJobTests()
        {
            // The dictionary variable is set before any page opens, so every dictionary call in
            // this test sees the file inside the test folder.
            Environment.SetEnvironmentVariable("OPE_SAPI_DIC", Path.Combine(m_strDir, "sapi.txt"));
            // ﾈｲﾃｨﾌﾞの代替ﾗｲﾌﾞﾗﾘは呼ばれる度にこの変数を読む。起動した子ﾌﾟﾛｾｽも引き継ぐ
            m_strLog = Path.Combine(m_strDir, "native.log");
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", m_strLog);
            // MakeSet creates the set's folders, and the KeyBoard folder must exist before the
            // keyboards are saved into it.
            m_strSetA = MakeSet("SetA", BASE);
            // k2 のｷｰが k1 を開く(参照する)
            foreach (string strKbd in new[] { "k1", "k2" })
            {
                // After allocation, the layout is initialised without a file and then cut down to
                // a single key.
                SetKbdInfo ski = new SetKbdInfo();
                ComApi.AllocSetKbdInfo(ref ski);
                ComApi.InitSetKbdInfo(ref ski, null);
                ski.iKeyNumX = 1;
                ski.iKeyNumY = 1;
                if (strKbd == "k2")
                {
                    // This MIX event opens k1.kbd, so k1's reference check later reports k2.
                    ski.stsKeyInfo[0, 0].iEventType = (int)_OperationEventType.MIX;
                    ski.stsKeyInfo[0, 0].strEvent = "F(\"k1.kbd\")";
                }
                ComApi.SaveSetKbdInfo(ref ski, m_strAppData + "\\SetA\\KeyBoard\\" + strKbd + ".kbd", false);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // 消したﾃｽﾄ用ﾌｫﾙﾀﾞの中を指していた変数を戻す
            Environment.SetEnvironmentVariable("OPE_SAPI_DIC", null);
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", null);
        }

        // 単語(語句)と読みを入れて OK (拒まれたらｷｬﾝｾﾙ)
        private static void TypeAndOk(Form f, string strWord, string strRead)
        {
            FormDriver.Get<TextBox>(f, "textBoxWord").Text = strWord;
            FormDriver.Get<TextBox>(f, "textBoxRead").Text = strRead;
            FormDriver.Click(f, "OK");
            // A dialog that is still visible and not OK has refused the input, for example a
            // duplicate word. Pressing cancel closes it so the surrounding FormDriver.Run can
            // finish.
            if (f.DialogResult != DialogResult.OK && f.Visible)
            {
                FormDriver.Click(f, "ｷｬﾝｾﾙ");
            }
        }

        /// <summary>
        /// "__Internal" binds to the running Mono runtime's own exported function. Replacing the
        /// main arguments changes what the program reads as its start path.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        // ﾎﾞﾀﾝで起動された子ﾌﾟﾛｾｽ (mono が .exe を自分で走らせる) とその引数。ﾃｽﾄﾎｽﾄの下では Application.StartupPath
        // (Mono では argv[0] のﾌｫﾙﾀﾞ) が SDK のﾃｽﾄﾎｽﾄのﾌｫﾙﾀﾞで、そこに OpeSetSw.exe も OpeSetKb.exe も無いので、
        // 押す間だけ bin の OpeSetMgr.exe から起動されたことにする。子が設定画面へ起動を知らせる(ﾛｸﾞ)まで待つ
        private Process StartChild(Button button, int iSlot, out string[] strsArgs)
        {
            // The original arguments are kept so that finally can restore them, even when the
            // click throws.
            string[] strsMain = Environment.GetCommandLineArgs();
            // The new argv holds one entry: the local path of OpeSetMgr.exe, taken from the
            // assembly's CodeBase.
            mono_runtime_set_main_args(1, new[] { new Uri(typeof(Program).Assembly.CodeBase).LocalPath });
            try
            {
                button.PerformClick();
            }
            finally
            {
                mono_runtime_set_main_args(strsMain.Length, strsMain);
            }
            // The expected line is a SendMessage to the main form's handle with
            // MSG_SET_COMPLETE_EXEC, both written in lowercase hex. The line must also end with
            // the slot number as lParam.
            string strDone = string.Format("SendMessage hwnd=0x{0:x} msg=0x{1:x} ", (long)m_fm.Handle, ComMsg.MSG_SET_COMPLETE_EXEC);
            // The arguments 30000 and 100 are passed to WaitFor along with the condition. The log
            // may not exist yet, so its existence is checked before reading.
            Assert.True(FormDriver.WaitFor(() => File.Exists(m_strLog) && File.ReadLines(m_strLog).Any(l => l.StartsWith(strDone) && l.EndsWith(" lParam=0x" + iSlot)), 30000, 100));
            foreach (Process p in Process.GetProcesses())
            {
                string strCmd;
                try
                {
                    // /proc/<pid>/cmdline holds the process's arguments, each ending in a NUL.
                    strCmd = File.ReadAllText("/proc/" + p.Id + "/cmdline");
                }
                catch (IOException)
                {
                    continue;  // 調べる間に終わったﾌﾟﾛｾｽ
                }
                // The first process whose command line mentions the test folder is taken as the
                // child. Its arguments carry paths inside that folder.
                if (strCmd.Contains(m_strDir))
                {
                    // The trailing NUL is trimmed before splitting so that no empty last argument
                    // appears. The first element is the runtime itself, which is why callers skip
                    // it.
                    strsArgs = strCmd.TrimEnd('\0').Split('\0');
                    return p;
                }
            }
            throw new InvalidOperationException("no child");
        }

        private string[] ExpectedArgs(string strExe, params string[] strsArgs)
        {
            string strBin = Path.GetDirectoryName(new Uri(typeof(Program).Assembly.CodeBase).LocalPath);
            // The expected arguments are the exe path next to OpeSetMgr.exe, then the main form's
            // handle in hex with no prefix, then the extra arguments given by the caller.
            return new[] { Path.Combine(strBin, strExe), Convert.ToString((int)m_fm.Handle, 16) }.Concat(strsArgs).ToArray();
        }

        [Fact]
        public void ScanPageStartsTheSwitchEditorReadsItsFileBackAndEditsJumpPositions()
        {
            Open(m_strSetA);
            // Selecting this tree item shows the scan page, whose button starts the switch editor.
            Program.s_clssTLVI[(int)TI.SCAN_KBD].Selected = true;
            string strIni = m_strAppData + "\\SetA\\ｵｰﾄｷｰﾎﾞｰﾄﾞｽｷｬﾝ.ini";
            string strJumpList = m_strAppData + "\\SetA\\JumpPosList.ini";
            Button button = FormDriver.Get<Button>(Program.s_clsFormScan, "buttonSetSwKbdScan");
            string[] strsArgs;
            using (Process child = StartChild(button, (int)_WndMenuItemType.KBDSCAN, out strsArgs))
            {
                try
                {
                    // 本物の OpeSetSw.exe: ﾊﾝﾄﾞﾙ、ｽｲｯﾁ数、ｽｷｬﾝ種別、枠、ﾌｧｲﾙ、IME
                    Assert.Equal(ExpectedArgs("OpeSetSw.exe", "3", "0", "6", strIni, "0"), strsArgs.Skip(1));
                    // The jump-position list is written before the child starts. The test later
                    // uses its removal as the sign that the read-back is done.
                    Assert.True(File.Exists(strJumpList));
                    Assert.Equal("ｵｰﾄｷｰﾎﾞｰﾄﾞｽｷｬﾝ", Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBDSCAN].strTitle);
                    // While the child runs, its menu slot carries the ini's name and the start
                    // button is disabled.
                    Assert.False(button.Enabled);

                    // OpeSetSw がﾌｧｲﾙを書き換えて終わる (閉じる操作は他のﾌﾟﾛｾｽの窓なので、書き換えてから終わらせる)
                    SetSwInfo ssi = new SetSwInfo();
                    // The test writes the switch file itself, using the same switch count of 3.
                    ComApi.AllocSetSwInfo(ref ssi);
                    ComApi.InitSetSwInfo(ref ssi, strIni, 0, 3);
                    ssi.stsSwInfo[0].stsActionInfo[0].stsFuncInfo[0].strMix = "K(\"A\")";
                    ComApi.SaveSetSwInfo(ref ssi, strIni, 0, 3, false);
                }
                finally
                {
                    child.Kill();
                }
            }
            // 終了の知らせで読み戻し、ﾌｧｲﾙを消す (ｼﾞｬﾝﾌﾟﾘｽﾄが最後)
            Assert.True(FormDriver.WaitFor(() => !File.Exists(strJumpList), 30000, 100));
            // After the child ends, the edited mix is read into the auto-scan switch data, the ini
            // is deleted, the button is enabled again and the slot title is empty.
            Assert.Equal("K(\"A\")", Program.s_siEdit.stScanInfo.stAutoKbdScanSwInfo.stsSwInfo[0].stsActionInfo[0].stsFuncInfo[0].strMix);
            Assert.False(File.Exists(strIni));
            Assert.True(button.Enabled);
            Assert.Equal("", Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBDSCAN].strTitle);

            // The screen-scan box is checked before the jump-position button is pressed.
            FormDriver.Get<CheckBox>(Program.s_clsFormScan, "checkBoxUseScrScan").Checked = true;
            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormScan, "buttonSetJumpPos").PerformClick(), delegate(Form f)
            {
                ((FormJumpList)f).m_stsJumpPosInfo[0].iX = 123;
                FormDriver.Click(f, "OK");
            });
            Assert.Equal(123, Program.s_siEdit.stScanInfo.stsScrJumpPosInfo[0].iX);
        }

        [Fact]
        public void SwitchEditorResultIsReadBackForTheScanTypeItWasStartedWith()
        {
            Open(m_strSetA);
            Program.s_clssTLVI[(int)TI.SCAN_KBD].Selected = true;
            string strIni = m_strAppData + "\\SetA\\ｵｰﾄｷｰﾎﾞｰﾄﾞｽｷｬﾝ.ini";
            string strJumpList = m_strAppData + "\\SetA\\JumpPosList.ini";
            string[] strsArgs;
            using (Process child = StartChild(FormDriver.Get<Button>(Program.s_clsFormScan, "buttonSetSwKbdScan"), (int)_WndMenuItemType.KBDSCAN, out strsArgs))
            {
                try
                {
                    // 自動で起動した OpeSetSw が開いている間に手動へ切り替え、OpeSetSw は自動のﾌｧｲﾙを書いて終わる
                    FormDriver.Get<RadioButton>(Program.s_clsFormScan, "radioButtonHandScan").Checked = true;
                    SetSwInfo ssi = new SetSwInfo();
                    ComApi.AllocSetSwInfo(ref ssi);
                    ComApi.InitSetSwInfo(ref ssi, strIni, 0, 3);
                    ssi.stsSwInfo[0].stsActionInfo[0].stsFuncInfo[0].strMix = "K(\"A\")";
                    ComApi.SaveSetSwInfo(ref ssi, strIni, 0, 3, false);
                }
                finally
                {
                    child.Kill();
                }
            }
            Assert.True(FormDriver.WaitFor(() => !File.Exists(strJumpList), 30000, 100));
            Assert.Equal("K(\"A\")", Program.s_siEdit.stScanInfo.stAutoKbdScanSwInfo.stsSwInfo[0].stsActionInfo[0].stsFuncInfo[0].strMix);
            Assert.False(File.Exists(strIni));
        }

        [Fact]
        public void KeyboardPageTakesTheReportedTitleDeletesAfterTheReferenceCheckExportsImportsAndIncludes()
        {
            Open(m_strSetA);
            Program.s_clssTLVI[(int)TI.OSKBD_ENTRYNUM].Selected = true;
            ListView lv = FormDriver.Get<ListView>(Program.s_clsFormScrKbd, "listViewExEntryKbd");
            // The list shows entry names without the .kbd extension.
            Assert.Equal(new[] { "k1", "k2" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));

            // ｷｰﾎﾞｰﾄﾞ編集(OpeSetKb)が枠1で新しいｷｰﾎﾞｰﾄﾞ名を知らせる
            IntPtr pName = Marshal.StringToHGlobalAuto("k3");  // OpeSetKb と同じ
            // This builds the same WM_COPYDATA message the keyboard editor sends. dwData is
            // MSG_SET_SAVE_NEW, lpData points at the name, and wParam 1 is the slot. WndProc is
            // called directly.
            CS_COPYDATASTRUCT cds = new CS_COPYDATASTRUCT();
            cds.dwData = (IntPtr)ComMsg.MSG_SET_SAVE_NEW;
            cds.lpData = pName;
            IntPtr pCds = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, pCds, false);
            Message m = Message.Create(m_fm.Handle, ComMsg.WM_COPYDATA, (IntPtr)1, pCds);
            FormDriver.Call(m_fm, "WndProc", m);
            // The reported name becomes slot 1's title and is appended as the third entry,
            // "k3.kbd".
            Assert.Equal("k3", Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].strTitle);
            Assert.Equal(3, Program.s_siEdit.stScrKbdInfo.iEntryKbdNum);
            Assert.Equal("k3.kbd", Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[2].strName);

            // k1 を書き出しておく(削除の後で取り込み直す)
            string strKbz = m_strDir + "\\k1.kbz";
            lv.Items[0].Selected = true;
            // Answer(strKbz) fills in the file dialog that the export opens.
            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormScrKbd, "buttonExport").PerformClick(), Answer(strKbz));
            Assert.True(File.Exists(strKbz));

            // k1 の削除: 参照を調べると k2 が使っている。ﾌｧｲﾙも削除する
            string[] strsRef = null;
            lv.Items[0].Selected = true;
            // The callback answers both delete dialogs by type. In the type dialog it picks the
            // reference check. In the list dialog it records the referencing keyboards and chooses
            // to delete the file as well.
            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormScrKbd, "buttonDelete").PerformClick(), delegate(Form f)
            {
                if (f is FormScrKbdDelList)
                {
                    strsRef = f.Controls.OfType<ListBox>().First().Items.Cast<string>().ToArray();
                    f.Controls.OfType<RadioButton>().First(r => r.Text.StartsWith("ﾌｧｲﾙも")).Checked = true;
                    FormDriver.Click(f, "OK");
                }
                else if (f is FormScrKbdDelType)
                {
                    f.Controls.OfType<RadioButton>().First(r => r.Text.StartsWith("参照")).Checked = true;
                    FormDriver.Click(f, "OK");
                }
            });
            Assert.Equal(new[] { "k2" }, strsRef);
            // k1 is removed from the entry list, leaving k2 and k3 in order.
            Assert.Equal(new[] { "k2.kbd", "k3.kbd" }, new[] { 0, 1 }.Select(i => Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[i].strName));
            Assert.False(File.Exists(m_strAppData + "\\SetA\\KeyBoard\\k1.kbd"));

            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormScrKbd, "buttonImport").PerformClick(), Answer(strKbz));
            // The imported keyboard is appended after the remaining two entries, at index 2.
            Assert.Equal("k1.kbd", Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[2].strName);
            Assert.True(File.Exists(m_strAppData + "\\SetA\\KeyBoard\\k1.kbd"));

            // 他のｾｯﾄ(SetB)の k2 を取り込む: 同名があるので別名 k2b で保存して一覧に加える
            MakeSet("SetB", "");
            // SetB gets a keyboard named k2, which clashes with SetA's k2. That clash triggers the
            // save-as dialog.
            File.Copy(m_strAppData + "\\SetA\\KeyBoard\\k2.kbd", m_strAppData + "\\SetB\\KeyBoard\\k2.kbd");
            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormScrKbd, "buttonInclude").PerformClick(), delegate(Form f)
            {
                if (f is FormIncludeKbd)
                {
                    TreeViewEx tv = FormDriver.Get<TreeViewEx>(f, "treeViewExRelKbd");
                    // The include tree has one node per set, and each keyboard is a child node
                    // ticked through its embedded check box.
                    TreeNode node = tv.Nodes.Cast<TreeNode>().First(n => n.Text == "SetB").Nodes[0];
                    ((CheckBoxEx)tv.GetEmbeddedControl(node)).setChecked(true);
                    FormDriver.Click(f, "OK");
                }
                else if (f is FormSaveAs)
                {
                    f.Controls.OfType<RadioButton>().First(r => r.Text.StartsWith("名前を付けて")).Checked = true;
                    f.Controls.OfType<TextBox>().First().Text = "k2b";
                    FormDriver.Click(f, "OK");
                }
            });
            Assert.True(File.Exists(m_strAppData + "\\SetA\\KeyBoard\\k2b.kbd"));
            // The renamed keyboard is appended as the fourth entry.
            Assert.Equal("k2b.kbd", Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[3].strName);
        }

        [Fact]
        public void IncludingTwoKeyboardsOfTheSameNameAsksForANewNameForTheSecond()
        {
            // SetB と SetC に同名 x.kbd (中身は違う)。取り込み先の SetA にはまだない
            MakeSet("SetB", "");
            MakeSet("SetC", "");
            // The two x.kbd files are copies of k1 and k2, which differ because k2 carries the MIX
            // event.
            File.Copy(m_strAppData + "\\SetA\\KeyBoard\\k1.kbd", m_strAppData + "\\SetB\\KeyBoard\\x.kbd");
            File.Copy(m_strAppData + "\\SetA\\KeyBoard\\k2.kbd", m_strAppData + "\\SetC\\KeyBoard\\x.kbd");
            Open(m_strSetA);
            Program.s_clssTLVI[(int)TI.OSKBD_ENTRYNUM].Selected = true;
            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormScrKbd, "buttonInclude").PerformClick(), delegate(Form f)
            {
                if (f is FormIncludeKbd)
                {
                    TreeViewEx tv = FormDriver.Get<TreeViewEx>(f, "treeViewExRelKbd");
                    // The first child of both SetB and SetC is ticked, so two keyboards named x
                    // are included in one pass.
                    foreach (TreeNode node in tv.Nodes.Cast<TreeNode>().Where(n => n.Text == "SetB" || n.Text == "SetC"))
                    {
                        ((CheckBoxEx)tv.GetEmbeddedControl(node.Nodes[0])).setChecked(true);
                    }
                    FormDriver.Click(f, "OK");
                }
                else if (f is FormSaveAs)
                {
                    f.Controls.OfType<RadioButton>().First(r => r.Text.StartsWith("名前を付けて")).Checked = true;
                    f.Controls.OfType<TextBox>().First().Text = "x2";
                    FormDriver.Click(f, "OK");
                }
            });
            // どちらも上書きされずに残る
            string strKbd = m_strAppData + "\\SetA\\KeyBoard\\";
            Assert.True(File.Exists(strKbd + "x2.kbd"));
            // Contents are compared as sorted Base64 strings. The check passes whichever copy kept
            // the name x, as long as both different files survive.
            Func<string[], string[]> read = names => names.Select(n => Convert.ToBase64String(File.ReadAllBytes(strKbd + n))).OrderBy(t => t).ToArray();
            Assert.Equal(read(new[] { "k1.kbd", "k2.kbd" }), read(new[] { "x.kbd", "x2.kbd" }));
        }

        [Fact]
        public void KeyboardNewStartsTheEditorInAFreeSlotAndFreesItWhenItEnds()
        {
            Open(m_strSetA);
            Program.s_clssTLVI[(int)TI.OSKBD_ENTRYNUM].Selected = true;
            Button button = FormDriver.Get<Button>(Program.s_clsFormScrKbd, "buttonNew");
            // s_iSetKb counts running keyboard editors. Starting one raises it by 1, and its end
            // lowers it back.
            int iRunning = Program.s_iSetKb;
            string[] strsArgs;
            using (Process child = StartChild(button, (int)_WndMenuItemType.KBD1, out strsArgs))
            {
                try
                {
                    // 本物の OpeSetKb.exe: ﾊﾝﾄﾞﾙ、枠 1、新規はｷｰﾎﾞｰﾄﾞﾌｫﾙﾀﾞ、IME
                    Assert.Equal(ExpectedArgs("OpeSetKb.exe", "1", m_strAppData + "\\SetA\\KeyBoard", "0"), strsArgs.Skip(1));
                    Assert.Equal("無題", Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].strTitle);
                    Assert.Equal(iRunning + 1, Program.s_iSetKb);
                }
                finally
                {
                    child.Kill();
                }
            }
            // Killing the child lets the count fall back and empties slot 1's title.
            Assert.True(FormDriver.WaitFor(() => Program.s_iSetKb == iRunning, 30000, 100));
            Assert.Equal("", Program.s_stWndMenuInfo.stsWndMenuItemInfo[1].strTitle);
        }

        [Fact]
        public void ApplicationsPageAddsAShortcutRemovesAndOrders()
        {
            Open(m_strSetA);
            Program.s_clssTLVI[(int)TI.APP_ENTRYNUM].Selected = true;
            Button add = FormDriver.Get<Button>(Program.s_clsFormApp, "buttonAdd");
            foreach (string strName in new[] { "edit", "calc" })
            {
                string strTarget = m_strDir + "\\" + strName + ".exe";
                // An empty file is enough to serve as the target for the shortcut that is added.
                File.WriteAllText(strTarget, "");
                FormDriver.Run(() => add.PerformClick(), Answer(strTarget));
            }
            // Each added application becomes a .lnk file in the set's Application folder.
            Assert.True(File.Exists(m_strAppData + "\\SetA\\Application\\calc.lnk"));
            Assert.Equal(new[] { "edit", "calc" }, new[] { 0, 1 }.Select(i => Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[i].strName));

            ListView lv = FormDriver.Get<ListView>(Program.s_clsFormApp, "listViewExApp");
            lv.Items[1].Selected = true;
            FormDriver.Get<Button>(Program.s_clsFormApp, "buttonMoveUp").PerformClick();
            Assert.Equal(new[] { "calc", "edit" }, new[] { 0, 1 }.Select(i => Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[i].strName));

            // The selection is cleared first, so only the entry now at index 0 is deleted.
            lv.SelectedIndices.Clear();
            lv.Items[0].Selected = true;
            FormDriver.Get<Button>(Program.s_clsFormApp, "buttonDelete").PerformClick();
            Assert.Equal(1, Program.s_siEdit.stAppInfo.iEntryNum);
            Assert.Equal("edit", Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[0].strName);
            // Deleting the entry also deletes its shortcut file.
            Assert.False(File.Exists(m_strAppData + "\\SetA\\Application\\calc.lnk"));
        }

        [Fact]
        public void AssistWordsNewEditAndDeleteInTheDictionaryFile()
        {
            string strDic = m_strAppData + "\\SetA\\Dictionary\\OpnvKW.dic";
            // Each entry line holds word, reading, a number and a flag. The comment line and the
            // blank line are not counted, which gives "2個".
            File.WriteAllText(strDic, "#comment\r\nあい,あい,5,1\r\n\r\nかき,かき,9,1\r\n");
            Open(m_strSetA);
            Program.s_clssTLVI[(int)TI.ASSISTWORD_ENTRYNUM].Selected = true;
            Assert.Equal("2個", Tree(TI.ASSISTWORD_ENTRYNUM));
            ListView lv = FormDriver.Get<ListView>(Program.s_clsFormAssistWord, "listViewExEntryWord");
            // The list shows かき first, though it is the file's second entry.
            Assert.Equal("かき", lv.Items[0].Text);

            // 編集: 並べ替えた一覧の先頭(ﾌｧｲﾙでは2行目)を書き換える
            lv.Items[0].Selected = true;
            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormAssistWord, "buttonEdit").PerformClick(), f => TypeAndOk(f, "かく", "かく"));
            // After the edit, the file keeps only the entry lines. The edited entry keeps 9 and
            // its flag becomes 0.
            Assert.Equal(new[] { "あい,あい,5,1", "かく,かく,9,0" }, File.ReadAllLines(strDic));

            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormAssistWord, "buttonNew").PerformClick(), f => TypeAndOk(f, "さし", "さし"));
            // A new word is written as the third line, with 9 and flag 0.
            Assert.Equal("さし,さし,9,0", File.ReadAllLines(strDic)[2]);
            Assert.Equal("3個", Tree(TI.ASSISTWORD_ENTRYNUM));

            lv.SelectedIndices.Clear();
            lv.Items.Cast<ListViewItem>().First(i => i.Text == "あい").Selected = true;
            // Answer(null, "OK") confirms the delete prompt.
            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormAssistWord, "buttonDelete").PerformClick(), Answer(null, "OK"));
            Assert.Equal(new[] { "かく,かく,9,0", "さし,さし,9,0" }, File.ReadAllLines(strDic));
        }

        [Fact]
        public void NewAssistWordIsOffAtTheWordLimit()
        {
            // The file gets 3000 entries, the count this test treats as the word limit.
            File.WriteAllLines(m_strAppData + "\\SetA\\Dictionary\\OpnvKW.dic", Enumerable.Range(0, 3000).Select(i => "w" + i + ",w,1,1"));
            Open(m_strSetA);
            Program.s_clssTLVI[(int)TI.ASSISTWORD_ENTRYNUM].Selected = true;
            Assert.False(FormDriver.Get<Button>(Program.s_clsFormAssistWord, "buttonNew").Enabled);
        }

        [Fact]
        public void UserDictionaryAddsRefusesDuplicatesExportsDeletesAndImports()
        {
            Open(m_strSetA);
            Program.s_clssTLVI[(int)TI.VOICE].Selected = true;
            string strDct = m_strDir + "\\words.dct";
            List<string> texts = null;
            FormDriver.Run(() => FormDriver.Get<Button>(Program.s_clsFormVoice, "buttonUserDicEdit").PerformClick(), delegate(Form f)
            {
                if (!(f is FormUserDicMain))
                {
                    return;
                }
                // The inner Run returns the message texts shown during the steps. Each 追加 opens an
                // edit dialog answered with the same word, so the second one is refused.
                texts = FormDriver.Run(delegate
                {
                    FormDriver.Click(f, "追加");
                    FormDriver.Click(f, "追加");
                    FormDriver.Click(f, "ｴｸｽﾎﾟｰﾄ");
                    FormDriver.Get<ListView>(f, "listViewExReadWord").Items[0].Selected = true;
                    FormDriver.Click(f, "削除");
                    // After the only word is deleted the dictionary is empty, and the import that
                    // follows restores it from the exported file.
                    Assert.Equal(0, ComApi.GetSapiWordNum());
                    FormDriver.Click(f, "ｲﾝﾎﾟｰﾄ");
                }, delegate(Form g)
                {
                    if (g is FormUserDicEdit)
                    {
                        TypeAndOk(g, "猫", "ネコ");
                    }
                    else
                    {
                        // The export and import file dialogs are answered with the same .dct path.
                        Answer(strDct, "OK")(g);
                    }
                });
                FormDriver.Click(f, "閉じる");
            });
            Assert.Contains(texts, t => t.StartsWith("指定された単語は登録済みです。"));
            // The exported file holds one line, the word, its reading and 0, with no duplicate.
            Assert.Equal(new[] { "猫,ネコ,0" }, File.ReadAllLines(strDct));
            SapiWordInfo[] words = new SapiWordInfo[ComApi.GetSapiWordNum()];
            ComApi.GetSapiWordList(words.Length, words);
            Assert.Equal(new[] { "猫" }, words.Select(w => w.strWord));
        }

        [Fact]
        public void TestVoiceSendsTheTextToTheVoiceManagersWindow()
        {
            Open(m_strSetA);
            Program.s_clssTLVI[(int)TI.VOICE].Selected = true;
            FormDriver.Get<TextBox>(Program.s_clsFormVoice, "textBoxVoiceTest").Text = "ﾃｽﾄ";
            // 音声管理 (このﾌﾟﾛｼﾞｪｸﾄの外) の窓を、ﾈｲﾃｨﾌﾞの代替ﾗｲﾌﾞﾗﾘの FindWindow が作り物のﾊﾝﾄﾞﾙ 0x10001 で見つける
            Environment.SetEnvironmentVariable("OPE_NATIVE_WINDOWS", "音声/効果音管理");
            try
            {
                FormDriver.Get<Button>(Program.s_clsFormVoice, "buttonVoiceTest").PerformClick();
            }
            finally
            {
                Environment.SetEnvironmentVariable("OPE_NATIVE_WINDOWS", null);
            }
            // 0x4a is WM_COPYDATA, sent with wParam 0. cbData must equal the size of
            // VoiceReadInfo.
            Assert.Contains(File.ReadLines(m_strLog), l => l.StartsWith("SendMessage hwnd=0x10001 msg=0x4a wParam=0x0 ") &&
                l.EndsWith(" dwData=0x1a06 cbData=" + Marshal.SizeOf(typeof(VoiceReadInfo))));
        }

        [Fact]
        public void PreviewsShowTheStoredColours()
        {
            Open(m_strSetA);
            // Colours are stored in Win32 order 0x00BBGGRR, so 0x0000ff shows as red and 0x00ff00
            // as lime.
            Program.s_siEdit.stReadInfo.stFontInfo.iBack = 0x0000ff;
            Program.s_siEdit.stIndicatorInfo.stFontInfo.iBack = 0x00ff00;
            Program.s_clssTLVI[(int)TI.READ_BACK].Selected = true;
            PictureBox sample = FormDriver.Get<PictureBox>(Program.s_clsFormRead, "pictureBoxEx");
            using (Bitmap bmp = new Bitmap(sample.Width, sample.Height))
            {
                // A pixel just inside the sample's corner is read, at (1,1).
                sample.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(1, 1).ToArgb());
            }
            Program.s_clssTLVI[(int)TI.INDICATOR_BACK].Selected = true;
            Assert.Equal(Color.Lime.ToArgb(), FormDriver.Get<Button>(Program.s_clsFormIndicator, "buttonBack").BackColor.ToArgb());
            Program.s_clssTLVI[(int)TI.POINTER_HIGHLIGHT_COL].Selected = true;
            // The pointer highlight colour is converted the same way and compared with the
            // button's background.
            Assert.Equal(ColorTranslator.FromWin32(Program.s_siEdit.stPointerInfo.iHighlightColor).ToArgb(),
                FormDriver.Get<Button>(Program.s_clsFormMousePointer, "buttonHighlightColor").BackColor.ToArgb());
        }
    }
}
