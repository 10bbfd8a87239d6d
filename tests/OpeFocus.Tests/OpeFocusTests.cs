using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Automation;
using System.Windows.Forms;
using OpeLib;
using OpeTests;
using Xunit;

namespace OpeFocus.Tests
{
    // フォーカス強調：起動と終了、制御メッセージ、強調枠と読み上げ、対象の判定、枠の切り取り
    public class OpeFocusTests : IDisposable
    {
        // 音声/効果音管理（stubs/native の FindWindow が OPE_NATIVE_WINDOWS の 1 番目に返すハンドル）
        private const string VOICE_HWND = "0x10001";

        private readonly string m_strDir;
        private global::OpeFocus.OpeFocus m_of;

        public OpeFocusTests()
        {
            m_strDir = FormDriver.NewTempDir("OpeFocusTests");
            // Both variables must be set before OpeFocus starts, because start-up looks up the
            // voice window and logs the hook.
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", Path.Combine(m_strDir, "native.log"));
            Environment.SetEnvironmentVariable("OPE_NATIVE_WINDOWS", "音声/効果音管理");
        }

        public void Dispose()
        {
            // Tests that close the form themselves leave it disposed, so Close is not called a
            // second time.
            if (m_of != null && !m_of.IsDisposed)
            {
                m_of.Close();
            }
            // Cleared so that later tests don't log into this directory once it is deleted.
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", null);
            Environment.SetEnvironmentVariable("OPE_NATIVE_WINDOWS", null);
            Directory.Delete(m_strDir, true);
        }

        // Main と同じく、セットファイルの [Focus] [Voice] を読む
        private void ReadSet(string strFocus)
        {
            string strSetFile = Path.Combine(m_strDir, "Test.ope");
            // Caller strings must end in \r\n so that [Voice] starts on its own line. UseFocus=1
            // is always written.
            File.WriteAllText(strSetFile, "[Focus]\r\nUseFocus=1\r\n" + strFocus + "[Voice]\r\nSpeed=4\r\n");
            ComApi.InitFocusInfo(ref Program.s_stFocusInfo, strSetFile);
            ComApi.InitVoiceInfo(ref Program.s_stVoiceInfo, strSetFile);
        }

        // 設定を読んでから OpeFocus を起動する
        private void Start(string strFocus)
        {
            ReadSet(strFocus);
            m_of = new global::OpeFocus.OpeFocus();
            m_of.Show();
        }

        // 強調枠（OpeFocus が最初のフォーカスで作る）
        private Focus Ring()
        {
            return FormDriver.Get<Focus>(m_of, "m_focusWindow");
        }

        // 強調枠の位置（枠 3 ドット分外側）。SWP_NOACTIVATE だけで動かす（SWP_HIDEWINDOW で隠すと、その後の Visible = true では出ない）
        private static string Pos(int x, int y, int cx, int cy)
        {
            // The frame sits 3 dots outside the item on every side, so Pos(240, 180, 120, 40)
            // expects x=237 y=177 cx=126 cy=46.
            return String.Format("after=-1 x={0} y={1} cx={2} cy={3} flags=0x10", x - 3, y - 3, cx + 6, cy + 6);
        }

        private static void Send(Form f, int iMsg, long wParam = 0, long lParam = 0)
        {
            // WndProc is called directly, so the message is handled before Send returns and the
            // checks right after it see the effect.
            FormDriver.Call(f, "WndProc", Message.Create(f.Handle, iMsg, new IntPtr(wParam), new IntPtr(lParam)));
        }

        private static Form MakeWindow(params Control[] controls)
        {
            Form f = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(200, 150), Size = new Size(300, 200) };
            f.Controls.AddRange(controls);
            f.Show();
            // Pumps messages so the handles exist and the form is on screen before any focus event
            // is raised.
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void StartFindsVoiceAndHooksStopUnhooks()
        {
            Start("WndHighlight=1\r\n");
            Assert.Contains(String.Format("InstallEventHook main=0x{0:x} voice={1}", m_of.Handle.ToInt64(), VOICE_HWND), FormDriver.NativeLog());

            m_of.Close();

            Assert.Contains("UninstallEventHook", FormDriver.NativeLog());
            // 終了後はフォーカス変更を受けない
            Button b = new Button { Text = "OK", Location = new Point(10, 10) };
            using (Form f = MakeWindow(b))
            {
                Automation.RaiseFocusChanged(AutomationElement.FromHandle(b.Handle));
                // Asserting that nothing happens costs the full 5 s wait, polled every 20 ms.
                Assert.False(FormDriver.WaitFor(() => FormDriver.NativeLog().Contains("SetWindowPos"), 5000, 20));
            }
        }

        [Fact]
        public void ControlMessagesStopSoundSetVoiceSoundModeAndClose()
        {
            Start("");

            // wParam 5 is the speed. lParam 0x00060004 carries volume 6 in the high word and tune
            // 4 in the low word.
            Send(m_of, ComMsg.MSG_OPEFOCUS_VPRMCHG, 5, 0x00060004);
            Assert.Equal(5, Program.s_stVoiceInfo.iSpeed);
            Assert.Equal(6, Program.s_stVoiceInfo.iVolume);
            Assert.Equal(4, Program.s_stVoiceInfo.iTune);
            Assert.Contains("SetVoiceInfo speed=5 tune=4 volume=6", FormDriver.NativeLog());

            Send(m_of, ComMsg.MSG_OPEFOCUS_SNDSTOP);
            Send(m_of, ComMsg.MSG_OPEFOCUS_SETSNDMODE, 2);
            Send(m_of, ComMsg.MSG_OPEFOCUS_SETSNDMODE, 0);
            // This is asserted as one string, so the three calls must be logged next to each other
            // and in this order. A mode of 2 is expected to be logged as mode=1.
            Assert.Contains("StopFocusSound\nSetSoundMode mode=1\nSetSoundMode mode=0\n", FormDriver.NativeLog());

            Send(m_of, ComMsg.MSG_OPEFOCUS_CLOSE);
            Assert.True(m_of.IsDisposed);
            Assert.Contains("UninstallEventHook", FormDriver.NativeLog());
        }

        [Fact]
        public void FocusedButtonGetsRingAndIsRead()
        {
            Start("WndHighlight=1\r\nWndVoice=1\r\nColor=0x00ff00\r\n");
            Button b = new Button { Text = "OK", Location = new Point(40, 30), Size = new Size(120, 40) };
            using (Form f = MakeWindow(b))
            {
                Automation.RaiseFocusChanged(AutomationElement.FromHandle(b.Handle));

                // The ring stays null until the first focus arrives, so null is checked before
                // Visible.
                Assert.True(FormDriver.WaitFor(() => Ring() != null && Ring().Visible, 5000, 20));
                // The borderless form is at (200,150), so the button at (40,30) sits at (240,180)
                // on screen.
                Assert.Contains(String.Format("SetWindowPos hwnd=0x{0:x} {1}", Ring().Handle.ToInt64(), Pos(240, 180, 120, 40)), FormDriver.NativeLog());
                Assert.Contains(String.Format("SetWindowRgn hwnd=0x{0:x}", Ring().Handle.ToInt64()), FormDriver.NativeLog());
                // Green sits in the middle byte, so 0x00ff00 reads the same whether it is taken as
                // RGB or BGR.
                Assert.Equal(Color.FromArgb(0, 0xff, 0).ToArgb(), Ring().BackColor.ToArgb());
                // 読み上げ要求（WM_COPYDATA 0x1A06）を音声管理へ
                Assert.Matches("SendMessage hwnd=" + VOICE_HWND + " msg=0x4a .* dwData=0x1a06 ", FormDriver.NativeLog());
            }
        }

        // この処理の外の要素（UI Automation の代替が作る：親はデスクトップ、class はそのトップレベルのクラス）
        private static AutomationElement Element(ControlType ct, string strClass = "")
        {
            return (AutomationElement)Activator.CreateInstance(typeof(AutomationElement), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { ct, "x", strClass, new System.Windows.Rect(10, 10, 50, 20) }, null);
        }

        [Fact]
        public void MenuWindowAndLinkRulesDecideRingAndVoice()
        {
            // The low 16 bits ask for the ring and the high 16 bits ask for reading aloud.
            const uint NON = 0, FOCUS = 0x0000FFFF, VOICE = 0xFFFF0000, BOTH = 0xFFFFFFFF;
            // メニュー、ウィンドウ上のボタン、IE 上のリンク・ボタン、IE 外のリンク、IE 上のデータ項目、ウィンドウ自体
            AutomationElement[] aes =
            {
                Element(ControlType.MenuItem), Element(ControlType.Button), Element(ControlType.Hyperlink, "IEFrame"),
                Element(ControlType.Button, "IEFrame"), Element(ControlType.Hyperlink), Element(ControlType.DataItem, "IEFrame"), Element(ControlType.Window),
            };
            Start("MenuHighlight=1\r\nMenuVoice=0\r\nWndHighlight=0\r\nWndVoice=1\r\nLinkHighlight=1\r\nLinkVoice=1\r\n");
            Assert.Equal(new[] { FOCUS, VOICE, BOTH, BOTH, NON, NON, NON }, aes.Select(ae => (uint)FormDriver.Call(m_of, "CheckFocusItem", ae)));

            // The settings are re-read into the static info without restarting, so CheckFocusItem
            // has to take its rules from that info on every call.
            ReadSet("MenuHighlight=0\r\nMenuVoice=1\r\nWndHighlight=1\r\nWndVoice=0\r\nLinkHighlight=0\r\nLinkVoice=0\r\n");
            Assert.Equal(new[] { VOICE, FOCUS, NON, NON, NON, NON, NON }, aes.Select(ae => (uint)FormDriver.Call(m_of, "CheckFocusItem", ae)));
        }

        [Fact]
        public void RingIsClippedToItsContainer()
        {
            Start("WndHighlight=1\r\n");
            Panel p = new Panel { Location = new Point(20, 20), Size = new Size(200, 100) };
            Button[] bs =
            {
                new Button { Location = new Point(-10, 10), Size = new Size(60, 30) },
                new Button { Location = new Point(170, 80), Size = new Size(60, 40) },
                new Button { Location = new Point(50, -10), Size = new Size(40, 30) },
                new Button { Location = new Point(250, 10), Size = new Size(40, 30) },
            };
            p.Controls.AddRange(bs);
            using (Form f = MakeWindow(p))
            {
                // パネルは画面上 (220,170)-(420,270)
                string[] strsPos = { Pos(220, 180, 50, 30), Pos(390, 250, 30, 20), Pos(270, 170, 40, 20) };
                for (int i = 0; i < strsPos.Length; i++)
                {
                    Automation.RaiseFocusChanged(AutomationElement.FromHandle(bs[i].Handle));
                    // The lambda captures the loop variable, which works here only because WaitFor
                    // returns before i advances.
                    Assert.True(FormDriver.WaitFor(() => FormDriver.NativeLog().Contains(strsPos[i]), 5000, 20), strsPos[i]);
                }
                // すべてはみ出したものは枠を隠す
                Automation.RaiseFocusChanged(AutomationElement.FromHandle(bs[3].Handle));
                // The fourth button starts at panel x=250, past the 200-wide panel, so nothing is
                // left to frame.
                Assert.True(FormDriver.WaitFor(() => !Ring().Visible, 5000, 20));
            }
        }
    }
}
