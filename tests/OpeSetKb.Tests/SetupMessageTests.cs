using System;
using System.IO;
using System.Windows.Forms;
using OpeLib;
using OpeSetKb;
using OpeTests;
using Xunit;

namespace OpeSetKb.Tests
{
    // 9. ウィンドウメニューと、設定画面（OpeSetMgr）とのやり取り。相手のいない所では、
    // 受け取るメッセージでハンドラを直接呼び、送ったメッセージはネイティブ代替のログで確かめる
    public class SetupMessageTests : KbTestBase
    {
        /// <summary>
        /// A made-up handle for the setup window. It only has to match the native log lines.
        /// </summary>
        private const int SETUP_HWND = 0x1234;
        private string m_strLog;

        private FormSetKbMain OpenWithSetup()
        {
            MakeKbdFile("Base.kbd", 1, 2);
            m_strLog = Path.Combine(m_strDir, "native.log");
            // Must be set before the form is shown, so that the start notice is logged.
            Environment.SetEnvironmentVariable("OPE_NATIVE_LOG", m_strLog);
            StartProgram(KbdPath("Base.kbd"));
            Program.s_hSetupWnd = (IntPtr)SETUP_HWND;
            // Slot KBD2 goes out as lParam 2 in the start notice.
            Program.s_WndMenuItemType = _WndMenuItemType.KBD2;
            FormSetKbMain fm = new FormSetKbMain();
            FormDriver.Run(() => fm.Show(), f => { });
            Application.DoEvents();
            return fm;
        }

        private string[] Log()
        {
            // Returns an empty list when nothing has been logged yet.
            return File.Exists(m_strLog) ? File.ReadAllLines(m_strLog) : new string[0];
        }

        private static string Line(string strWhat, int iMsg, long lWParam, IntPtr lParam)
        {
            // Must match the native stub's log text exactly: lowercase hex with "0x". For example,
            // "SendMessage hwnd=0x1234 msg=0x... ".
            return string.Format("{0} hwnd=0x{1:x} msg=0x{2:x} wParam=0x{3:x} lParam=0x{4:x}", strWhat, SETUP_HWND, iMsg, lWParam, (long)lParam);
        }

        // メッセージボックスだけに答える
        private static void Answer(Form f, string strButton)
        {
            // MessageText is null for forms that are not message boxes, and those are left alone.
            if (FormDriver.MessageText(f) != null)
            {
                FormDriver.Click(f, strButton);
            }
        }

        [Fact]
        public void StartNoticeMenuInfoAndWindowMenu()
        {
            using (FormSetKbMain fm = OpenWithSetup())
            {
                // 起動時に自分のウィンドウとスロットを知らせる
                Assert.Contains(Line("SendMessage", ComMsg.MSG_SET_COMPLETE_EXEC, (long)fm.Handle, (IntPtr)2), Log());

                // ウィンドウメニュー情報（WM_COPYDATA）を受け取る
                WndMenuInfo wmi = new WndMenuInfo();
                ComApi.AllocWndMenuInfo(ref wmi);
                wmi.stsWndMenuItemInfo[(int)_WndMenuItemType.SETUP].hWnd = (IntPtr)SETUP_HWND;
                wmi.stsWndMenuItemInfo[(int)_WndMenuItemType.SETUP].strTitle = "Set1";
                wmi.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD1].hWnd = (IntPtr)0x5678;
                wmi.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD1].strTitle = "Other";
                wmi.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD2].hWnd = fm.Handle;
                wmi.stsWndMenuItemInfo[(int)_WndMenuItemType.KBD2].strTitle = "Base";
                FormDriver.SendCopyData(fm, ComMsg.MSG_SET_CHG_WNDMENUINFO, wmi);

                // メニューを開くと、開いている編集画面が並び、自分の項目は選べない
                FormDriver.Call(fm, "ToolStripMenuItemWindow_DropDownOpening", null, EventArgs.Empty);
                ToolStripMenuItem kb1 = FormDriver.Get<ToolStripMenuItem>(fm, "ToolStripMenuItemOpeSetKb1");
                ToolStripMenuItem kb2 = FormDriver.Get<ToolStripMenuItem>(fm, "ToolStripMenuItemOpeSetKb2");
                // The title is followed by the slot number as its accelerator. Slot 3 has no
                // window, so it is disabled.
                Assert.Equal("Other(&1)", kb1.Text);
                Assert.True(kb1.Enabled);
                Assert.False(kb2.Enabled);
                Assert.False(FormDriver.Get<ToolStripMenuItem>(fm, "ToolStripMenuItemOpeSetKb3").Enabled);

                // 再起動・すべて閉じるの依頼は設定画面へ
                FormDriver.Get<ToolStripMenuItem>(fm, "ToolStripMenuItemOpeRerunEdit").PerformClick();
                FormDriver.Get<ToolStripMenuItem>(fm, "ToolStripMenuItemAllClose").PerformClick();
                string[] log = Log();
                // The rerun request is posted with wParam 1 and this form's handle. Close-all is
                // sent with both parameters zero.
                Assert.Contains(Line("PostMessage", ComMsg.MSG_SET_RERUN_OPENAVI, 1, fm.Handle), log);
                Assert.Contains(Line("SendMessage", ComMsg.MSG_SET_CLOSE_ALL, 0, IntPtr.Zero), log);
            }
        }

        [Fact]
        public void SaveAndCloseHandshakeWithSetup()
        {
            using (FormSetKbMain fm = OpenWithSetup())
            {
                // 編集中に保存確認 → はい: 保存して、状態は一度だけ「完了」と答える
                Program.s_ssiBase.stsKeyInfo[0, 0].strViewText = "edited";
                FormDriver.Run(() => FormDriver.WndProc(fm, ComMsg.MSG_SET_SAVE_SELF, IntPtr.Zero), f => Answer(f, "Yes"));
                // The state is answered once and then goes back to NONE.
                Assert.Equal((IntPtr)(int)_SaveState.COMPLETE, FormDriver.WndProc(fm, ComMsg.MSG_SET_GET_SAVESTATE, IntPtr.Zero));
                Assert.Equal((IntPtr)(int)_SaveState.NONE, FormDriver.WndProc(fm, ComMsg.MSG_SET_GET_SAVESTATE, IntPtr.Zero));
                KeyInfo ki = new KeyInfo();
                // Reads the file itself to show that the save reached the disk.
                ComApi.InitKeyInfo(ref ki, KbdPath("Base.kbd"), 0, 0);
                Assert.Equal("edited", ki.strViewText);

                // 終了要求 → 保存確認でキャンセル: 閉じずに「キャンセル」を一度だけ答える
                Program.s_ssiBase.stsKeyInfo[0, 1].strViewText = "edited2";
                FormDriver.Run(() => FormDriver.WndProc(fm, ComMsg.MSG_SET_CLOSE_SELF, IntPtr.Zero), f => Answer(f, "Cancel"));
                Assert.Equal((IntPtr)(int)_CloseState.CANCEL, FormDriver.WndProc(fm, ComMsg.MSG_SET_GET_CLOSESTATE, IntPtr.Zero));
                Assert.Equal((IntPtr)(int)_CloseState.NONE, FormDriver.WndProc(fm, ComMsg.MSG_SET_GET_CLOSESTATE, IntPtr.Zero));
                Assert.True(fm.Visible);

                // 設定画面で配色が変わった通知: セットファイルの既定色を読み直す
                File.WriteAllText(SetFile(m_strSetName + ".ope"), "[KbdColor]\nNormalBack=0x00123456\n");
                FormDriver.WndProc(fm, ComMsg.MSG_SET_UPDATE_SETINFO, IntPtr.Zero);
                Assert.Equal(0x123456, Program.s_DefKbdColorInfo.iNormalBack);

                // 終了要求 → 保存しない: 画面を閉じる
                FormDriver.Run(() => FormDriver.WndProc(fm, ComMsg.MSG_SET_CLOSE_SELF, IntPtr.Zero), f => Answer(f, "No"));
                // The form may be either disposed or hidden after it closes.
                Assert.True(fm.IsDisposed || !fm.Visible);
            }
        }
    }
}
