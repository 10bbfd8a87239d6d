/*
 * Builds a small keyboard set in a temp directory (Set1.ope with scan settings, colours and an
 * entry list, several .kbd files and a red PNG), then starts the app the way Program.Main does.
 * Start stores the set path in the registry, clears Glb's static state, creates Glb.gGlb and only
 * then the first FKbd. Tests press keys through Glb.ExecKey, send switch messages straight into
 * Glb.gGlb.WndProc and advance scans with Glb.ActTick. They then check Glb state, pixels of the
 * keyboard bitmap, the native log and the event-log files. Dispose removes the registry value,
 * closes open forms and deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using HookSys;
using OpeLib;
using OSK;
using OpeTests;
using Xunit;

namespace OpeKB.Tests
{
    // OpeKB: Main と同じ順で Glb.gGlb と FKbd を作り、セットのキーボードを表示・実行・スキャンする
    public class OpeKBTests : IDisposable
    {
        private readonly string m_strDir;
        /// <summary>
        /// The first FKbd, made by Start; tests compare it with Glb.gFKbd and Glb.gFKbdBG.
        /// </summary>
        private FKbd m_Form;

        public OpeKBTests()
        {
            m_strDir = FormDriver.NewTempDir("OpeKBTests");
            string strKbd = Path.Combine(m_strDir, "Set1", "KeyBoard");
            Directory.CreateDirectory(strKbd);
            // ScanSpanLo=600 is checked later as the scan timer interval, and ScanRepeatNum=2 as
            // the number of rounds before the scan stops. gone.kbd is listed but never written.
            File.WriteAllText(Path.Combine(m_strDir, "Set1", "Set1.ope"),
                "[Scan]\nScanSpanLo=600\nScanRepeatNum=2\n[ScrKbd]\nEntryKbdNum=4\n[EntryKbd]\nName0=abc.kbd\nName1=num.kbd\nView1=0\nName2=gone.kbd\nName3=pic.kbd\n[KbdColor]\nNormalBack=0x00008000\n");
            // The keyboard is 400x120 with 2 rows of 4. Grp0 holds groups 1 and 2, Grp1 holds keys
            // a and b, and Grp2 holds the other six slots. "x" has event type 0.
            File.WriteAllText(Path.Combine(strKbd, "abc.kbd"),
                "[Matrix]\nKbdSizeX=400\nKbdSizeY=120\nKeyNumY=2\nKeyNumX=4\nGrpNum=3\n" +
                "[Group]\nGrp0.ChildGrpNum=2\nGrp0.ChildGrpId=1,2\nGrp1.ChildKeyNum=2\nGrp1.ChildKeyId=0,1\nGrp2.ChildKeyNum=6\nGrp2.ChildKeyId=2,3,4,5,6,7\n" +
                "[Key]\n" + Key(0, 0, "a", 1, 0, "K(\"a\")") + Key(0, 1, "b", 1, 0, "K(\"b\")") + Key(0, 2, "x", 0, 0, "") +
                Key(0, 3, "CtrlC", 1, 0, "K(\"CTRL\")+K(\"c\"),P(200)") + Key(1, 0, "Shift", 2, 1, "") +
                Key(1, 1, "menu", 5, (int)_OpnvEventType.MENU_OPEN, "") + Key(1, 2, "num", 1, 0, "F(\"num.kbd\")") +
                Key(1, 3, "line", 1, 0, "M(" + (int)_MouseEventType.LineLClick + ",0,0)"));
            File.WriteAllText(Path.Combine(strKbd, "num.kbd"),
                "[Matrix]\nKeyNumY=1\nKeyNumX=2\n[Group]\nGrp0.ChildKeyNum=2\nGrp0.ChildKeyId=0,1\n[Key]\n" + Key(0, 0, "1", 1, 0, "K(\"1\")") + Key(0, 1, "2", 1, 0, "K(\"2\")"));
            // The menu key in abc opens this keyboard, and its "close" key sends MENU_CLOSE.
            File.WriteAllText(Path.Combine(strKbd, "OpenaviMenu.kbd"),
                "[Matrix]\nKeyNumY=1\nKeyNumX=2\n[Group]\nGrp0.ChildKeyNum=1\nGrp0.ChildKeyId=0\n[Key]\n" + Key(0, 0, "close", 5, (int)_OpnvEventType.MENU_CLOSE, ""));
            // 画像のキーと、ないファイルの音のキー（列の間隔あり）。gone.kbd はない
            File.WriteAllText(Path.Combine(strKbd, "pic.kbd"),
                "[Matrix]\nKbdSizeX=210\nKeyNumY=1\nKeyNumX=2\nColSpase0=10\n[Group]\nGrp0.ChildKeyNum=2\nGrp0.ChildKeyId=0,1\n[Key]\n" +
                Key(0, 0, "img", 1, 0, "K(\"p\")") + "Key0-0.KeyTopType=1\nKey0-0.ImgFilePath=red.png\n" + Key(0, 1, "wav", 1, 0, "W(\"none.wav\"),K(\"w\")"));
            Directory.CreateDirectory(Path.Combine(m_strDir, "Set1", "Image"));
            // An 8x8 all-red PNG, so the centre of the image key reads pure red.
            using (Bitmap bmp = new Bitmap(8, 8))
            using (Graphics gr = Graphics.FromImage(bmp))
            {
                gr.Clear(Color.Red);
                bmp.Save(Path.Combine(m_strDir, "Set1", "Image", "red.png"));
            }
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", Path.Combine(m_strDir, "native.log"));
            // The event log goes under "ev" in the temp directory; one test reads the *.log files
            // found there.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(m_strDir, "ev"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", null);
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            // false means no exception if the value was never written.
            Registry.CurrentUser.CreateSubKey(ComDefine.REGKEY_OPENAVI).DeleteValue(ComDefine.REGSUBKEY_NORMALSETFILE, false);
            FormDriver.DisposeOpenForms();
            Directory.Delete(m_strDir, true);
        }

        /// <summary>
        /// Builds the four lines of one key. For example, Key(0, 1, "b", 1, 0, "K(\"b\")") gives
        /// Key0-1.ViewText=b, Key0-1.EventType=1, Key0-1.EventId=0 and Key0-1.Event=K("b").
        /// </summary>
        private static string Key(int y, int x, string text, int type, int id, string ev)
        {
            string pre = string.Format("Key{0}-{1}.", y, x);
            return pre + "ViewText=" + text + "\n" + pre + "EventType=" + type + "\n" + pre + "EventId=" + id + "\n" + pre + "Event=" + ev + "\n";
        }

        // Program.Main と同じ: gGlb を作ってから最初の FKbd
        private void Start()
        {
            // The set file is taken from this registry value.
            Registry.CurrentUser.CreateSubKey(ComDefine.REGKEY_OPENAVI).SetValue(ComDefine.REGSUBKEY_NORMALSETFILE, Path.Combine(m_strDir, "Set1", "Set1.ope"));
            // All of these are static, so anything left from an earlier test is cleared before the
            // new Glb is built.
            FKbd.bInitialized = false;
            Glb.gKbd = null;
            Glb.gFKbd = null;
            Glb.gFKbdBG = null;
            Glb.CurAct = null;
            Glb.KbdStack.Clear();
            Glb.ClearSw();
            Glb.gGlb = new Glb();
            m_Form = new FKbd();
            m_Form.Show();
            // Lets the shown form process its first messages.
            FormDriver.Pump(50);
        }

        /// <summary>
        /// Returns the first key in depth-first order whose label matches, or null when no key has
        /// that label.
        /// </summary>
        private static TKey FindKey(string text)
        {
            foreach (TKey k in AllKeys(Glb.gKbd.RootGrp))
            {
                if (k.mKeyInfo.strViewText == text) return k;
            }
            return null;
        }

        private static List<TKey> AllKeys(TGrp grp)
        {
            List<TKey> keys = new List<TKey>();
            foreach (TCtr c in grp.ChildCtr)
            {
                // Every child is either a key or a group, so anything that is not a TKey is
                // searched recursively.
                if (c is TKey) keys.Add((TKey)c); else keys.AddRange(AllKeys((TGrp)c));
            }
            return keys;
        }

        private static void Switch()
        {
            // WM_APP with wParam eSwitchUp is handed straight to Glb.gGlb.WndProc, so the switch
            // is handled synchronously and not posted.
            Message m = Message.Create(Glb.gFKbd.Handle, (int)TCns.WM_APP, (IntPtr)EShortMsg.eSwitchUp, IntPtr.Zero);
            Glb.gGlb.WndProc(ref m);
        }

        private static Color Pixel(TKey key)
        {
            int x, y, w, h;
            key.GetKeyRect(out x, out y, out w, out h);
            // The sample is taken 3 pixels inside the key's top-left corner. Rebuilding the colour
            // with FromArgb(ToArgb) lets Equal compare plain ARGB values.
            return Color.FromArgb(Glb.gFKbd.KbdBmp.GetPixel(x + 3, y + 3).ToArgb());
        }

        [Fact]
        public void ShowsSetKeyboardListThenKbdFileAndMenuStack()
        {
            Start();
            Assert.Same(m_Form, Glb.gFKbd);
            Assert.Equal("[ＫＢ切替] オペレートナビ", m_Form.Text);
            // View1=0 の num は一覧に出ない
            Assert.Equal(4, Glb.gKbd.RootGrp.ChildCtr.Count);
            Assert.Equal("abc", ((TKey)Glb.gKbd.RootGrp.ChildCtr[0]).mKeyInfo.strViewText);

            Glb.ExecKey(FindKey("abc"));
            Assert.Equal("abc", Glb.gKbd.NameKbd);
            // The form is resized to the keyboard, and each button is 400 / 4 = 100 pixels wide.
            Assert.Equal(new Size(Glb.gKbd.mKbdW, Glb.gKbd.mKbdH), m_Form.ClientSize);
            Assert.Equal(100, Glb.gKbd.mBtnW);
            Assert.Equal(Color.FromArgb(0, 0x80, 0), Pixel(FindKey("a")));   // セットの色（0x00BBGGRR）
            Assert.Null(FindKey("x"));                                       // 操作なしの升目はキーにならない
            Assert.Single(Glb.KbdStack);

            // Opening the menu keeps m_Form as gFKbdBG and shows OpenaviMenu; close restores abc,
            // and the stack is back to one entry.
            Glb.ExecKey(FindKey("menu"));
            FormDriver.Pump(50);
            Assert.Same(m_Form, Glb.gFKbdBG);
            Assert.Equal("OpenaviMenu", Glb.gKbd.NameKbd);
            Glb.ExecKey(FindKey("close"));
            FormDriver.Pump(50);
            Assert.Same(m_Form, Glb.gFKbd);
            Assert.Null(Glb.gFKbdBG);
            Assert.Equal("abc", Glb.gKbd.NameKbd);
            Assert.Single(Glb.KbdStack);
        }

        [Fact]
        public void ImageKeyShowsImageAndLastColumnIsWhole()
        {
            Start();
            Glb.ExecKey(FindKey("pic"));
            int x, y, w, h;
            FindKey("img").GetKeyRect(out x, out y, out w, out h);
            // The centre of the image key is sampled.
            Assert.Equal(Color.FromArgb(255, 0, 0), Color.FromArgb(Glb.gFKbd.KbdBmp.GetPixel(x + w / 2, y + h / 2).ToArgb()));
            FindKey("wav").GetKeyRect(out x, out y, out w, out h);
            // Even with the 10-pixel gap, the last column's right edge reaches the client width of
            // 210.
            Assert.Equal(x + w, m_Form.ClientSize.Width);
        }

        [Fact]
        public void MissingKbdAndSoundFilesAreLoggedAndKeyboardGoesOn()
        {
            Start();
            // A keyboard file that is missing leaves the list keyboard shown.
            Glb.ExecKey(FindKey("gone"));
            Assert.Equal(TCns.KbdListName, Glb.gKbd.NameKbd);
            Glb.ExecKey(FindKey("pic"));
            Glb.ExecKey(FindKey("wav"));
            FormDriver.Pump(200);
            // Even though the sound file is missing, the next step K("w") still runs (0x57 is W).
            Assert.Contains("keybd_event vk=0x57", FormDriver.NativeLog());
            string strEv = string.Concat(Directory.GetFiles(Path.Combine(m_strDir, "ev"), "*.log", SearchOption.AllDirectories).Select(File.ReadAllText));
            Assert.Contains("gone.kbd", strEv);
            Assert.Contains("none.wav", strEv);
        }

        [Fact]
        public void ClickSendsKeysWithLockAndMixSequence()
        {
            Start();
            Glb.ChangeKbd("abc.kbd");
            FormDriver.Pump(50);
            int x, y, w, h;
            FindKey("b").GetKeyRect(out x, out y, out w, out h);
            // The click handler finds the key under the cursor, so the cursor is placed on b's
            // centre first.
            Cursor.Position = m_Form.PointToScreen(new Point(x + w / 2, y + h / 2));
            FormDriver.Call(m_Form, "FKbd_Click", m_Form, EventArgs.Empty);
            Assert.Contains("keybd_event vk=0x42 scan=0x0 flags=0x0", FormDriver.NativeLog());

            // Shift: 1回目は1回ロック（色が変わる）、次のキーで解除
            Glb.ExecKey(FindKey("Shift"));
            Assert.Equal(1, FindKey("Shift").LockSts());
            Assert.Equal(Color.FromArgb(ColorTranslator.FromWin32(Glb.gKbd.mKbd.stKbdColorInfo.iLock1Back).ToArgb()), Pixel(FindKey("Shift")));
            Glb.ExecKey(FindKey("a"));
            Assert.Equal(0, FindKey("Shift").LockSts());
            // Shift (0x10) goes down right before A, and the one-time lock is then released.
            Assert.Contains("keybd_event vk=0x10 scan=0x0 flags=0x0\nkeybd_event vk=0x41", FormDriver.NativeLog());

            // K("CTRL")+K("c"),P(200): 実行中の色のまま待って終わる
            Glb.ExecKey(FindKey("CtrlC"));
            Assert.Contains("keybd_event vk=0x11 scan=0x0 flags=0x0\nkeybd_event vk=0x43", FormDriver.NativeLog());
            // P(200) keeps the action current and the key in its executing colour until the pause
            // ends.
            Assert.Same(FindKey("CtrlC"), Glb.CurAct.mKeyAct);
            Assert.Equal(Color.FromArgb(ColorTranslator.FromWin32(Glb.gKbd.mKbd.stKbdColorInfo.iExecBack).ToArgb()), Pixel(FindKey("CtrlC")));
            FormDriver.Pump(1000);
            Assert.Null(Glb.CurAct);
        }

        [Fact]
        public void SwitchScansGroupsThenKeysAndExecutes()
        {
            Start();
            Glb.ChangeKbd("abc.kbd");
            TGrp root = Glb.gKbd.RootGrp;
            Switch();
            Assert.Equal(EScanSts.eScanMove, Glb.ScanSts);
            Assert.Same(root.ChildCtr[0], Glb.CurCtr);
            Assert.True(m_Form.tim_Act.Enabled);
            Assert.Equal(600, m_Form.tim_Act.Interval);
            Assert.Equal(Color.FromArgb(ColorTranslator.FromWin32(Glb.gKbd.mKbd.stKbdColorInfo.iScanBack).ToArgb()), Pixel(FindKey("a")));
            Glb.ActTick();
            // The scan starts on the first group and moves on each tick; after two groups it wraps
            // back to the first.
            Assert.Same(root.ChildCtr[1], Glb.CurCtr);     // 候補の行（無効）は飛ばす
            Glb.ActTick();
            Assert.Same(root.ChildCtr[0], Glb.CurCtr);
            Switch();                                       // グループの中へ
            Assert.Same(FindKey("a"), Glb.CurCtr);
            Glb.ActTick();
            Assert.Same(FindKey("b"), Glb.CurCtr);
            Switch();                                       // 実行
            Assert.Equal(EScanSts.eScanStop, Glb.ScanSts);
            Assert.Contains("keybd_event vk=0x42", FormDriver.NativeLog());

            // 繰り返し回数(2)回ったら止まる
            Switch();
            for (int i = 0; i < 4; i++)
            {
                Glb.ActTick();
            }
            Assert.Equal(EScanSts.eScanStop, Glb.ScanSts);
            Assert.Null(Glb.CurAct);
        }

        [Fact]
        public void ScriptActionsRunInOrder()
        {
            Start();
            Glb.ChangeKbd("abc.kbd");
            TUserCS user = new TUserCS();
            // vkA is sent at once; DoUntil(10, 2, ...) sends vkB twice, then Sleep(50) runs, and
            // SetKeyboard switches to num.
            user.DoAction(new object[] { user.SendKey(TCns.vkA), user.DoUntil(10, 2, new object[] { user.SendKey(TCns.vkB) }), user.Sleep(50), user.SetKeyboard("num.kbd") });
            Assert.Contains("vk=0x41", FormDriver.NativeLog());
            FormDriver.Pump(400);
            Assert.Equal(2, FormDriver.NativeLog().Split(new[] { "vk=0x42 scan=0x0 flags=0x0" }, StringSplitOptions.None).Length - 1);
            Assert.Equal("num", Glb.gKbd.NameKbd);
            Assert.Null(Glb.CurAct);

            // 待ち型: スイッチで次へ、時間切れなら囲むブロックを抜ける
            user.DoAction(new object[] { user.WaitSwitch(5000), user.SendKey(TCns.vkC) });
            // The switch ends the 5000 ms wait early, so vkC is sent right away.
            Switch();
            Assert.Contains("vk=0x43", FormDriver.NativeLog());
            // The 10 ms wait times out and leaves the inner block, so vkD is skipped while vkE in
            // the outer block is still sent.
            user.DoAction(new object[] { new object[] { user.WaitSwitch(10), user.SendKey(TCns.vkD) }, user.SendKey(TCns.vkE) });
            FormDriver.Pump(200);
            Assert.DoesNotContain("vk=0x44", FormDriver.NativeLog());
            Assert.Contains("vk=0x45", FormDriver.NativeLog());
        }

        [Fact]
        public void PredictionRowsShowRecentKeys()
        {
            Start();
            Glb.ChangeKbd("abc.kbd");
            int h = Glb.gKbd.mKbdH;
            Glb.ExecKey(FindKey("a"));
            Glb.ExecKey(FindKey("b"));
            // After keys are pressed the keyboard grows to its taller height with the prediction
            // row.
            Assert.Equal(Glb.gKbd.mKbdH_Adv, Glb.gKbd.mKbdH);
            Assert.True(h < m_Form.ClientSize.Height);
            // The latest key comes first: b, then a.
            Assert.Equal("b", Glb.gKbd.mAdvKohoKey[0].mKeyInfo.strViewText);
            Assert.Equal("a", Glb.gKbd.mAdvKohoKey[1].mKeyInfo.strViewText);
            Glb.ExecKey(Glb.gKbd.mAdvKohoKey[1]);            // 候補2 = a
            // The last logged event is A released (flags 0x2, KEYEVENTF_KEYUP).
            Assert.EndsWith("keybd_event vk=0x41 scan=0x0 flags=0x2\n", FormDriver.NativeLog());
        }

        [Fact]
        public void MouseLineSweepsThenMovesThenClicks()
        {
            Start();
            Glb.ChangeKbd("abc.kbd");
            Glb.s_siEdit.stPointerInfo.iDirectionChangeTime = 1000;
            Glb.ExecKey(FindKey("line"));
            TAct act = Glb.CurAct;
            // LineLClick starts in phase 1 and moves in the current direction at once; direction 0
            // is fixed before pumping.
            Assert.Equal(1, act.PhaseAct);                  // クリック型は今の向きですぐ移動
            Glb.MouseLineDir = 0;
            FormDriver.Pump(300);
            Assert.Contains("SetCursorPos", FormDriver.NativeLog());
            // The switch clicks (down 0x2, up 0x4) and ends the action.
            Switch();
            Assert.Contains("mouse_event flags=0x2 ", FormDriver.NativeLog());
            Assert.Contains("mouse_event flags=0x4 ", FormDriver.NativeLog());
            Assert.Null(Glb.CurAct);

            // Line: 方向線が回り、スイッチで向きを決めて移動、回数を過ぎたら時間切れ
            act = new TAct(_OperationEventType.MIX, 0, "M(" + (int)_MouseEventType.Line + ",0,0)", null);
            Glb.ActStart(act);
            TAct line = FormDriver.Get<List<TAct>>(act, "ChildAct")[0];
            Assert.Equal(0, line.PhaseAct);
            // Starting 250 ms ago with a 1000 ms turn time, the tick turns the line by roughly a
            // quarter circle (checked between 0.2 and 0.4 of 2π).
            line.ActStartTime = DateTime.Now.AddMilliseconds(-250);
            Glb.ActTick();
            Assert.InRange(Glb.MouseLineDir - Glb.MouseDirStart, 2 * Math.PI * 0.2, 2 * Math.PI * 0.4);
            // The first switch fixes the direction and starts the move (phase 1); the second ends
            // the action.
            Switch();
            Assert.Equal(1, line.PhaseAct);
            Switch();
            Assert.Null(Glb.CurAct);
        }

        [Fact]
        public void ActParserBuildsMixTree()
        {
            TAct act = new TAct(_OperationEventType.MIX, 0, "K(\"CTRL\")+K(\"SHIFT\")+K(\"a\"),R(1,3,500),P(20),S(\"xy\"),C(),W(\"s.wav\"),F(\"k.kbd\"),S(\"@Go\"),M(5,10,20)", null);
            Assert.Equal(EAct.eBlock, FormDriver.Get<EAct>(act, "mAct"));
            List<TAct> kids = FormDriver.Get<List<TAct>>(act, "ChildAct");
            // The six children are the key chord, the R block, W, F, S("@Go") and M.
            Assert.Equal(6, kids.Count);
            TAct key = kids[0];
            Assert.Equal(_MixEventType.KEY, key.mMixEventType);
            Assert.Equal(0x30000, key.ModKey);
            Assert.Equal("a", key.mEventStr);
            TAct rep = kids[1];
            Assert.Equal(EAct.eDoUntil, FormDriver.Get<EAct>(rep, "mAct"));
            Assert.True(rep.mWaitScanTime);
            Assert.Equal(3, FormDriver.Get<int>(rep, "mCount"));
            Assert.Equal(500, FormDriver.Get<int>(rep, "mWaitTime"));
            // R( takes the following steps, P(20) and S("xy"), as its children up to C().
            Assert.Equal(2, FormDriver.Get<List<TAct>>(rep, "ChildAct").Count);            // R( の後は C() まで中へ
            Assert.Equal(20, FormDriver.Get<List<TAct>>(rep, "ChildAct")[0].lData1);
            Assert.Equal("xy", FormDriver.Get<List<TAct>>(rep, "ChildAct")[1].mEventStr);
            Assert.Equal(_MixEventType.WAV, kids[2].mMixEventType);
            Assert.Equal("s.wav", kids[2].mEventStr);
            Assert.Equal(_MixEventType.KBD, kids[3].mMixEventType);
            Assert.Equal(EAct.eScrAct, FormDriver.Get<EAct>(kids[4], "mAct"));
            Assert.Equal(new long[] { 5, 10, 20 }, new[] { kids[5].lData1, kids[5].lData2, kids[5].lData3 });
            Assert.Equal(0x41, Glb.KeyCode("a"));
            // A capital letter adds the shift flag to the key code of its letter.
            Assert.Equal(0x41 | TCns.F_SHIFT, Glb.KeyCode("A"));
            Assert.Equal(0x1B, Glb.KeyCode("Esc"));
            Assert.Equal(0xDE | TCns.F_SHIFT, Glb.KeyCode("~"));   // 同じ名前は Windows 表記
        }

        [Fact]
        public void KeyByPointAndDictionaryScore()
        {
            Start();
            Glb.ChangeKbd("abc.kbd");
            // Columns are 100 wide and rows 60 high, so (150,10) is row 0, column 1 (b), and
            // (399,119) is the last key; x=401 is outside the keyboard.
            Assert.Same(FindKey("b"), Glb.gKbd.RootGrp.GetKeyByPoint(new Point(150, 10)));
            Assert.Same(FindKey("line"), Glb.gKbd.RootGrp.GetKeyByPoint(new Point(399, 119)));
            Assert.Null(Glb.gKbd.RootGrp.GetKeyByPoint(new Point(401, 10)));

            TDicKbd dic = new TDicKbd();
            dic.Commit(new byte[] { 1, 2, 3 });
            dic.Commit(new byte[] { 9, 2, 4 });
            // NO_KEY marks empty history slots, so 5 is stored only as a single key.
            dic.Commit(new byte[] { TDicKbd.NO_KEY, TDicKbd.NO_KEY, 5 });
            List<TAcc> v = new List<TAcc> { new TAcc { IdxAcc = 3 }, new TAcc { IdxAcc = 4 }, new TAcc { IdxAcc = 5 }, new TAcc { IdxAcc = 0 } };
            // With history 0, 1, 2, the candidates are scored from the three commits above and
            // sorted best first.
            dic.EvalScore(v, new byte[] { 0, 1, 2 });
            // 1,2 の後は 3 (3-gram) が最高、2 の後の 4 (2-gram) が次、5 は 1-gram
            Assert.Equal(new[] { 0, 5, 4, 3 }, v.ConvertAll(a => a.IdxAcc).ToArray());
            // 押下時刻が大きくなっても、最後に押した 3-gram が最高
            dic.MaxTime = 40000;
            dic.Commit(new byte[] { 1, 2, 4 });
            dic.EvalScore(v, new byte[] { 0, 1, 2 });
            // After the new commit of 1, 2, 4, key 4 moves to the top.
            Assert.Equal(4, v[3].IdxAcc);
        }
    }
}
