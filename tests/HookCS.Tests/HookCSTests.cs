/*
 * Runs the HookCS parts (the web keyboard, the script engine, the IE reading hook, the screen
 * scan, TOSK2 and the form-item sheet) inside xunit, each test with its own temp directory. TGlb
 * is static and shared by every test, so the constructor resets its sheet, current action and
 * timer mode, and points OPE_NATIVE_LOG at a file in that directory. Tests reach private members
 * by name through FormDriver.Call, Get and Set, and pump the message loop with FormDriver.Pump so
 * that timer-driven actions can run. They then assert on TGlb state, on DOM objects and on lines
 * read back from the native log.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Automation;
using System.Windows.Forms;
using HookCS;
using mshtml;
using OpeLib;
using OpeTests;
using Xunit;

namespace HookCS.Tests
{
    // HookCS: web キーボード（FWebKbd）、スクリプト（TUserCS）、IE 読み上げ（THook/TIE）、画面の項目のスキャン、TOSK2
    public class HookCSTests : IDisposable
    {
        /// <summary>
        /// Per-test directory that holds native.log, the page files, page.dll and the XML points;
        /// Dispose deletes it recursively.
        /// </summary>
        private readonly string m_strDir;

        public HookCSTests()
        {
            m_strDir = FormDriver.NewTempDir("HookCSTests");
            // This is set before any form is created, so every logged native call of this test
            // lands in this test's own log.
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", Path.Combine(m_strDir, "native.log"));
            // A new sheet, no current action and no timer mode, so no state is left over from an
            // earlier test.
            TGlb.Sheet = new TSheet();
            TGlb.CurAct = null;
            TGlb.TimerMode = ETimerMode.eNoTimer;
        }

        public void Dispose()
        {
            // The variable is cleared first, then the sheet is disposed, and only then is the
            // directory deleted together with the log inside it.
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", null);
            TGlb.Sheet.Dispose();
            Directory.Delete(m_strDir, true);
        }

        /// <summary>
        /// Counts the occurrences of part by splitting on it. For example, "a-b-a" split on "a"
        /// gives "", "-b-" and "" (3 pieces), so the result is 2.
        /// </summary>
        private static int Count(string s, string part)
        {
            return s.Split(new[] { part }, StringSplitOptions.None).Length - 1;
        }

        /// <summary>
        /// Resets TGlb.LastTick and calls the private tim_Scan_Tick handler directly, so exactly
        /// one scan step runs without waiting for a real timer.
        /// </summary>
        private static void Tick(FWebKbd f)
        {
            TGlb.LastTick = DateTime.MinValue;
            FormDriver.Call(f, "tim_Scan_Tick", f, EventArgs.Empty);
        }

        /// <summary>
        /// The ope-action text is what InitJS compiles for each button.
        /// </summary>
        private static El Button(string text, string action)
        {
            El b = new El("BUTTON", text);
            b.Attr["ope-action"] = action;
            return b;
        }

        [Fact]
        public void WebKbdScansPageAndRunsCompiledButtonScript()
        {
            // Button b sends B once, then Repeat(10, 2, ...) sends C twice; the test checks those
            // counts in the log at the end.
            El a = Button("A", "SendKey(vkA)"), b = Button("B", "SendKey(vkB), Sleep(10), Repeat(10, 2, [SendKey(vkC)])"), c = Button("C", "SendKey(vkD)");
            El row1 = new El("DIV", a, b);
            // The body holds row1 with two buttons, then c wrapped in two single-child DIVs, then
            // an "!" element; Slim collapses the wrappers and drops the "!".
            El body = new El("BODY", row1, new El("DIV", new El("DIV", c)), new El("!"));
            // Only a gets bounds: left 10, top 20, width 50, height 20. The frame check below
            // depends on these numbers.
            a.left = 10; a.top = 20; a.right = 60; a.bottom = 40;
            // The Doc is built only for its side effect; the object itself is not kept.
            new Doc(body);
            File.WriteAllText(Path.Combine(m_strDir, "page.htm"), "<html/>");

            FWebKbd f = new FWebKbd();
            Assert.Same(f, TGlb.WebKbd);
            // TScanKbd is not public, so it is looked up by name and built over body by
            // reflection.
            Type tScan = typeof(FWebKbd).Assembly.GetType("HookCS.TScanKbd");
            object root = Activator.CreateInstance(tScan, body);
            FormDriver.Call(f, "DmpScanKbd", 0, root);
            // Slim returns a new root, which replaces the one that was dumped.
            root = FormDriver.Call(root, "Slim");
            // 子が1つの DIV は中の BUTTON に置き換わり、"!" は除かれる
            var kids = FormDriver.Get<System.Collections.IList>(root, "ChildScan");
            Assert.Equal(2, kids.Count);
            Assert.Same(row1, FormDriver.Get<object>(kids[0], "EleScan"));
            Assert.Same(c, FormDriver.Get<object>(kids[1], "EleScan"));
            // Private fields are set so the form scans this tree, draws its frame on a fresh DIV
            // and uses the temp directory as its page folder.
            FormDriver.Set(f, "RootScan", root);
            FormDriver.Set(f, "FrameScan", new El("DIV"));
            FormDriver.Set(f, "dirHTML", m_strDir);

            // InitJS builds page.dll next to page.htm, sets TGlb.UserObj and numbers the buttons
            // 0, 1, 2 in document order; method OnClick_2 belongs to c.
            f.InitJS("page");
            Assert.True(File.Exists(Path.Combine(m_strDir, "page.dll")));
            Assert.NotNull(TGlb.UserObj);
            Assert.Equal(new object[] { 0, 1, 2 }, new[] { a.Attr["ope-id"], b.Attr["ope-id"], c.Attr["ope-id"] });
            Assert.NotNull(TGlb.UserObj.GetType().GetMethod("OnClick_2"));

            f.OnSwitchUp();                                 // スキャン開始: 最初の部分
            Assert.Equal(ETimerMode.eKbdTimer, TGlb.TimerMode);
            Assert.Same(row1, FormDriver.Get<object>(FormDriver.Get<object>(f, "CurScan"), "EleScan"));
            // Two top-level items: the first tick moves to c and the second wraps back to row1, so
            // the next switch enters row1.
            Tick(f);
            Assert.Same(c, FormDriver.Get<object>(FormDriver.Get<object>(f, "CurScan"), "EleScan"));
            Tick(f);
            f.OnSwitchUp();                                 // 中へ
            IHTMLStyle frame = FormDriver.Get<IHTMLElement>(f, "FrameScan").style;
            // The frame sits 4 pixels outside a: left 10-4=6 and top 20-4=16, while width 50 and
            // height 20 match a.
            Assert.Equal(new object[] { 6, 16, 50, 20, "visible" }, new[] { frame.left, frame.top, frame.width, frame.height, frame.visibility });
            Tick(f);
            f.OnSwitchUp();                                 // B を押す
            Assert.Equal(ETimerMode.eUserTimer, TGlb.TimerMode);
            // Enough time for Sleep(10) and both repeats to finish; after that the action clears
            // itself and the timer mode returns to eNoTimer.
            FormDriver.Pump(800);
            string log = FormDriver.NativeLog();
            // 0x42 and 0x43 are the virtual-key codes of B and C.
            Assert.Equal(1, Count(log, "keybd_event vk=0x42 scan=0x0 flags=0x0"));
            Assert.Equal(2, Count(log, "keybd_event vk=0x43 scan=0x0 flags=0x0"));
            Assert.Null(TGlb.CurAct);
            Assert.Equal(ETimerMode.eNoTimer, TGlb.TimerMode);
            f.Dispose();
        }

        [Fact]
        public void ScriptEngineStaysWaitsAndWritesPoints()
        {
            FWebKbd f = new FWebKbd();
            TUserCS user = new TUserCS();
            // The script object is set as the form's UserObj so that OnSwitchUp reaches it.
            // pathXML is where AddPoint writes, and MainForm is what Exit closes.
            FormDriver.Set(f, "UserObj", user);
            TGlb.Kbd = new TKBD();
            TGlb.pathXML = Path.Combine(m_strDir, "page.xml");
            TGlb.MainForm = f;

            f.Show();
            // Stay: 子を実行して待つ、待つ間のスイッチで子をやり直す
            user.DoAction(new object[] { user.Stay(400, new object[] { user.SendKey(TUserCS.vkE) }), user.AddPoint(), user.SendMouse(5, 6, TUserCS.MOUSE_MOVE) });
            // At 150 ms the 400 ms Stay is still current; the switch during the wait reruns its
            // child, so vkE (0x45) is sent twice.
            FormDriver.Pump(150);
            Assert.Equal(EAct.eStay, TGlb.CurAct.mAct);
            f.OnSwitchUp();
            FormDriver.Pump(900);
            Assert.Equal(2, Count(FormDriver.NativeLog(), "vk=0x45 scan=0x0 flags=0x0"));
            // The point that AddPoint saved is read back from the XML file through THook.ReadXML.
            Assert.Single(((TKBD)THook.ReadXML(typeof(TKBD), TGlb.pathXML)).JumpPoint);
            Assert.Contains("SetCursorPos x=5 y=6", FormDriver.NativeLog());
            Assert.Null(TGlb.CurAct);

            // WaitSwitch の時間切れは囲むブロックを抜ける、Jump は選んだ点へ、Exit で閉じる
            TGlb.Kbd.JumpPoint.Add(new Point(70, 80));
            TGlb.CurPnt = 1;
            // The inner array is its own block. WaitSwitch(10) times out with no switch, which
            // leaves that block, so vkF (0x46) is never sent.
            user.DoAction(new object[] { new object[] { user.WaitSwitch(10), user.SendKey(TUserCS.vkF) }, user.Jump(), user.Exit() });
            FormDriver.Pump(300);
            Assert.DoesNotContain("vk=0x46", FormDriver.NativeLog());
            Assert.Contains("SetCursorPos x=70 y=80", FormDriver.NativeLog());
            // Exit disposed the MainForm set above.
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void ScreenScanNarrowsRegionsThenMovesPointer()
        {
            FWebKbd f = new FWebKbd();
            TUserCS user = new TUserCS();
            TGlb.vScreenAcc.Clear();
            TAct act = user.ScreenScan(2, 1, TUserCS.NEXT);  // GetScreenAcc: 代わりの user32 は窓なし
            Assert.Empty(TGlb.vScreenAcc);
            // Three 100x50 regions side by side, at x = 0, 100 and 200.
            for (int i = 0; i < 3; i++)
            {
                TGlb.vScreenAcc.Add(new HookSys.TAcc { X = 100 * i, Y = 0, W = 100, H = 50 });
            }
            user.DoAction(new object[] { act });
            Assert.Equal(6, act.DivAct);
            // 今の周の 0～1/3 にいる領域（1つ目）だけ残って、中央へ
            TGlb.ActStartTime = DateTime.Now.AddMilliseconds(-100);
            user.OnUserSwitchUp();
            Assert.Contains("SetCursorPos x=50 y=25", FormDriver.NativeLog());
            Assert.Empty(TGlb.vScreenAcc);
            // These are the asserted values of OffsetPercent for two cases.
            Assert.Equal(0.25, TGlb.OffsetPercent(0.25, 3, 3), 6);
            Assert.Equal(0.7, TGlb.OffsetPercent(0.1, 2, 5), 6);
            // The boundary is one third (about 0.333): 0.3 is inside the first of 3 parts and 0.34
            // is not.
            Assert.True(TGlb.InTarget(0.3, 3));
            Assert.False(TGlb.InTarget(0.34, 3));
            f.Dispose();
        }

        [Fact]
        public void HookReadsFocusedLinkAndMovesByLineAndBlock()
        {
            // Data goes under a temp "share" folder, and the test expects a.txt in the sibling
            // "shareLow" folder, which is created here.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(m_strDir, "share"));
            Directory.CreateDirectory(Path.Combine(m_strDir, "shareLow"));
            El link = new El("A", "リンク");
            link.Attr["href"] = "x.htm";
            // Two P blocks: the first holds "一行目", the link and "続き"; the second holds "二行目", a BR
            // and "三行目".
            El body = new El("BODY", new El("P", "一行目", link, "続き"), new El("P", "二行目", new El("BR"), "三行目"));
            Doc doc = new Doc(body);

            // ホストの役: ブラウザのイベントごとに THook の処理を呼ぶ
            THook hook = THook.GetHook();
            // GetHook hands back the same instance every time.
            Assert.Same(hook, THook.GetHook());
            hook.OnIEFocus(0, 0x10, doc, link, false, true);
            // 0x4a is WM_COPYDATA, so focusing the link sends a copy-data message carrying wParam
            // 0x10.
            Assert.Contains("SendMessage hwnd=0x0 msg=0x4a wParam=0x10", FormDriver.NativeLog());
            Assert.Contains("dwData=0x1a06", FormDriver.NativeLog());
            TIE ie = FormDriver.Get<TIE>(hook, "g_IE");
            Assert.Same(link, ie.CurPos.DomPos);
            Assert.Same(doc, ie.Doc2);
            Assert.Contains("BODY", File.ReadAllText(Path.Combine(m_strDir, "shareLow", "a.txt")));
            Assert.Equal(0, (int)body.Attr["SbrDomIdx"]);

            // The cursor starts at the link: next line gives "続き", next block gives "二行目", next
            // line crosses the BR to "三行目", the previous block returns to "二行目", and block-up goes
            // to "一行目".
            hook.OnIEReadNextLine(9, 0x10, doc);
            Assert.Equal("続き", ie.CurPos.DomPos.nodeValue);
            hook.OnIEReadNextBlock(12, 0x10, doc);
            Assert.Equal("二行目", ie.CurPos.DomPos.nodeValue);
            hook.OnIEReadNextLine(9, 0x10, doc);
            Assert.Equal("三行目", ie.CurPos.DomPos.nodeValue);
            hook.OnIEReadPrevBlock(10, 0x10, doc);
            Assert.Equal("二行目", ie.CurPos.DomPos.nodeValue);
            hook.OnIEBlockUp(13, 0x10, doc);
            Assert.Equal("一行目", ie.CurPos.DomPos.nodeValue);
            // The text of the first block is the text of all its pieces joined in order.
            Assert.Equal("一行目リンク続き", FormDriver.Call(ie, "BlockText", ie.CurPos.DomPos));

            hook.OnIEReadStart(2, 0x10, doc);               // 続けて読む: 読み終わるたびに次の文
            // While reading is on, each speech finish moves to the next piece, here from "一行目" to
            // "リンク".
            hook.OnIESpeechFinish(3, 0x10, doc);
            Assert.Equal("リンク", ie.CurPos.DomPos.nodeValue);
            hook.OnIEReadPause(5, 0x10, doc);
            // After a pause, a speech finish leaves the position unchanged.
            hook.OnIESpeechFinish(3, 0x10, doc);
            Assert.Equal("リンク", ie.CurPos.DomPos.nodeValue);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
        }

        [Fact]
        public void FindLineStopsAtTextAndMarksBreaks()
        {
            El img = new El("IMG");
            El body = new El("BODY", "  ", new El("BR"), img, new El("SPAN", "x"));
            // Tags are tab-separated and each tag has a tab on both sides.
            TFindLine f = new TFindLine("\t#text\tIMG\tBR\tSPAN\t", EDomNav.eNextDom);
            Assert.False(f.MatchDom(body.Kids[0], EDomDir.eDownDom));     // 空白だけのテキスト
            Assert.False(f.MatchDom(body.Kids[1], EDomDir.eDownDom));
            Assert.False(f.FoundBreak);
            // Entering a BR does not set the break flag; leaving it (SkipOut) does.
            Assert.False(f.MatchDom(body.Kids[1], EDomDir.SkipOut));      // BR は抜ける時に改行
            Assert.True(f.FoundBreak);
            Assert.False(f.MatchDom(img, EDomDir.eDownDom));
            // IMG matches only when it is left, and the match is recorded in Pos.
            Assert.True(f.MatchDom(img, EDomDir.SkipOut));
            Assert.Same(img, f.Pos.DomPos);
            TFindLine f2 = new TFindLine("\t#text\t", EDomNav.ePrevDom);
            Assert.False(f2.Forward);
            Assert.False(f2.MatchDom(img, EDomDir.SkipOut));              // Tags にない部品
            Assert.False(f2.FoundBreak);
            // SPAN is not in f2's tags, so entering it neither matches nor sets a break.
            Assert.False(f2.MatchDom(body.Kids[3], EDomDir.eDownDom));    // Tags にない要素はそのまま
            Assert.False(f2.FoundBreak);
            TFindLine f3 = new TFindLine("\t#text\tSPAN\t", EDomNav.eNextDom);
            // With SPAN in the tags, entering it sets the break without matching.
            Assert.False(f3.MatchDom(body.Kids[3], EDomDir.eDownDom));    // Tags のブロック要素は改行
            Assert.True(f3.FoundBreak);
        }

        [Fact]
        public void SheetScansFormItemsAndClicksButton()
        {
            Form form = new Form();
            Button b1 = new Button { Text = "b1", Bounds = new Rectangle(10, 10, 40, 20) };
            Button b2 = new Button { Text = "b2", Bounds = new Rectangle(60, 10, 40, 20) };
            int clicked = 0;
            // Only b2 counts clicks, so clicked shows how often b2 was invoked.
            b2.Click += delegate { clicked++; };
            form.Controls.Add(b1);
            form.Controls.Add(b2);
            form.Show();
            FWebKbd f = new FWebKbd();
            TSheet sheet = TGlb.Sheet;
            // The scan tree is built from the UI Automation element of the form's window and set
            // as the sheet's root.
            object root = FormDriver.Call(sheet, "MakeScanScr", null, AutomationElement.FromHandle(form.Handle));
            FormDriver.Set(sheet, "RootScr", root);
            sheet.StartScanScr();
            Assert.Equal(ETimerMode.eSheetTimer, TGlb.TimerMode);
            Assert.Equal("b1", FormDriver.Get<AutomationElement>(FormDriver.Get<object>(sheet, "CurScr"), "AutoScan").Current.Name);
            sheet.OnTick();
            object cur = FormDriver.Get<object>(sheet, "CurScr");
            Assert.Equal("b2", FormDriver.Get<AutomationElement>(cur, "AutoScan").Current.Name);
            // The switch on b2 ends the scan and presses the left button (mouse_event flag 0x2,
            // MOUSEEVENTF_LEFTDOWN).
            sheet.OnSwitchUp();
            Assert.Equal(ETimerMode.eNoTimer, TGlb.TimerMode);
            Assert.Contains("mouse_event flags=0x2 ", FormDriver.NativeLog());
            FormDriver.Call(cur, "ClickScr2");
            Assert.Equal(1, clicked);
            b2.Enabled = false;
            // This is the same item as before, now disabled, so the click count stays at 1.
            FormDriver.Call(cur, "ClickScr2");      // 無効な項目は何もしない
            Assert.Equal(1, clicked);
            f.Dispose();
            form.Dispose();
        }

        [Fact]
        public void Osk2ScansGridAndTypesKey()
        {
            SetKbdInfo ski = new SetKbdInfo();
            ComApi.AllocSetKbdInfo(ref ski);
            ComApi.InitSetKbdInfo(ref ski, null);
            // A grid of one row and two keys, labelled "あ" and "い".
            ski.iKeyNumY = 1;
            ski.iKeyNumX = 2;
            ski.stsKeyInfo[0, 0].strViewText = "あ";
            ski.stsKeyInfo[0, 1].strViewText = "い";
            Form form = new Form();
            form.Show();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            TOSK2 osk = new TOSK2(200, 100, form, timer, ski);
            // The first switch starts the timer, two timer steps move the selection, and the
            // second switch stops the timer and types the key.
            osk.OnSwitchUp();
            Assert.True(timer.Enabled);
            osk.OnTimer();
            osk.OnTimer();
            osk.OnSwitchUp();
            Assert.False(timer.Enabled);
            // 0x102 is WM_CHAR, and 0x3044 is the code point of "い".
            Assert.Contains("msg=0x102 wParam=0x3044", FormDriver.NativeLog());            // い
            form.Dispose();
        }
    }
}
