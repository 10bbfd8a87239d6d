using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using OpeLib;

namespace HookSys
{
    /// <summary>
    /// キー・マウスの送信、画面の項目、音声管理への読み上げ要求
    /// </summary>
    [ComVisible(true)]
    public class THookSys
    {
        public const int cMSG_VOICE_SPEECH = ComMsg.MSG_VOICE_SPEECH;  // 読み上げ要求（WM_COPYDATAのdwData）
        public const int QUE_NO_CLEAR = 0;                              // 読み上げ待ちを消さずに並べる

        private const int F_KeyDown = 1;
        private const int F_KeyUp = 2;
        private const int KEYEVENTF_KEYUP = 0x0002;
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        private const int MOUSEEVENTF_LEFTUP = 0x0004;
        private const int MOUSEEVENTF_RIGHTDOWN = 0x0008;
        private const int MOUSEEVENTF_RIGHTUP = 0x0010;
        private const uint WM_CHAR = 0x0102;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);
        [DllImport("user32.dll")]
        private static extern bool SetCursorPos(int x, int y);

        private static int s_iSeqential = 0;

        public THookSys()
        {
        }

        //ログ（MONO_TRACE_LISTENER / デバッグ出力）
        public static void Log(string txt)
        {
            Trace.WriteLine(txt);
        }

        //キー送信（押して離す）
        public static void SendKey(int key1)
        {
            // Both flags: press, then release.
            SendKeyUpDown(key1, F_KeyDown | F_KeyUp);
        }

        // key1 の下位16ビットが仮想キー、0x10000～0x80000 が Shift/Ctrl/Alt/Win
        public static void SendKeyUpDown(int key1, int up_down)
        {
            byte[] mod = { 0x10, 0x11, 0x12, 0x5B };
            // vk takes the low 8 bits. Example: 0x20041 sends Ctrl down, 0x41 down, 0x41 up, Ctrl
            // up.
            byte vk = (byte)(key1 & 0xFF);
            Log(string.Format("SendKey {0:X} {1}", key1, up_down));
            if ((up_down & F_KeyDown) != 0)
            {
                // Modifiers go down before the key.
                for (int i = 0; i < mod.Length; i++)
                {
                    if ((key1 & (0x10000 << i)) != 0)
                    {
                        keybd_event(mod[i], 0, 0, 0);
                    }
                }
                // A key1 with only modifier flags presses just the modifiers.
                if (vk != 0)
                {
                    keybd_event(vk, 0, 0, 0);
                }
            }
            if ((up_down & F_KeyUp) != 0)
            {
                if (vk != 0)
                {
                    keybd_event(vk, 0, KEYEVENTF_KEYUP, 0);
                }
                // Modifiers come up in reverse order after the key, so the target sees a normal
                // chord.
                for (int i = mod.Length - 1; 0 <= i; i--)
                {
                    if ((key1 & (0x10000 << i)) != 0)
                    {
                        keybd_event(mod[i], 0, KEYEVENTF_KEYUP, 0);
                    }
                }
            }
        }

        // mode: 0x01 左押す 0x02 左離す 0x04 右押す 0x08 右離す 0x10 移動 0x20 ダブル
        public static void SendMouse(int x, int y, int mode)
        {
            Log(string.Format("SendMouse {0} {1} {2:X}", x, y, mode));
            // The move comes first, so the button events act at x,y.
            if ((mode & 0x10) != 0)
            {
                SetCursorPos(x, y);
            }
            // Example: mode 0x33 moves, then sends left down and up twice, which is a double
            // click.
            int times = ((mode & 0x20) != 0) ? 2 : 1;
            for (int i = 0; i < times; i++)
            {
                if ((mode & 0x01) != 0) mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
                if ((mode & 0x02) != 0) mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
                if ((mode & 0x04) != 0) mouse_event(MOUSEEVENTF_RIGHTDOWN, 0, 0, 0, 0);
                if ((mode & 0x08) != 0) mouse_event(MOUSEEVENTF_RIGHTUP, 0, 0, 0, 0);
            }
        }

        //文字の入力（前面のウィンドウへ）
        public static void InsertChar(char ch1)
        {
            // lParam 1 is a repeat count of 1 for WM_CHAR. The message is posted, so this returns
            // before the window handles the character.
            ComWin32.PostMessage(ComWin32.GetForegroundWindow(), WM_CHAR, (IntPtr)ch1, (IntPtr)1);
        }

        //画面の項目（表示中のウィンドウの矩形）
        public static List<TAcc> GetScreenAcc()
        {
            List<TAcc> vacc = new List<TAcc>();
            ComWin32.EnumWindows(delegate (IntPtr hwnd, int lparam)
            {
                CS_RECT rc;
                // Hidden windows and windows of zero or negative size are skipped.
                if (ComWin32.IsWindowVisible(hwnd) != 0 && ComWin32.GetWindowRect(hwnd, out rc) != 0
                    && rc.left < rc.right && rc.top < rc.bottom)
                {
                    vacc.Add(new TAcc { X = rc.left, Y = rc.top, W = rc.right - rc.left, H = rc.bottom - rc.top });
                }
                // Returning true keeps EnumWindows going over every top-level window.
                return true;
            }, 0);
            return vacc;
        }

        public static string GetClassName(long hwnd1)
        {
            StringBuilder sb = new StringBuilder(256);
            // Names longer than the buffer come back truncated.
            ComWin32.GetClassName(new IntPtr(hwnd1), sb, sb.Capacity);
            return sb.ToString();
        }

        //音声管理へ読み上げ要求（WM_COPYDATA）
        public static void SendCopyDataMessage(long hwnd1, int msg1, int que1, string str1)
        {
            IntPtr hvoice = ComWin32.FindWindow(ComDefine.CLASS_OPEVOICE, ComDefine.TITLE_OPEVOICE);
            VoiceReadInfo vri = new VoiceReadInfo();
            vri.hWnd = new IntPtr(hwnd1);
            // Pre-increment, so the first request carries 1.
            vri.iSeqential = ++s_iSeqential;
            vri.iPriority = que1;
            vri.iReadLength = str1.Length;
            vri.strRead = str1;
            IntPtr mem = Marshal.AllocHGlobal(Marshal.SizeOf(vri));
            Marshal.StructureToPtr(vri, mem, false);
            CS_COPYDATASTRUCT cds = new CS_COPYDATASTRUCT();
            cds.dwData = (IntPtr)msg1;
            cds.cbData = (uint)Marshal.SizeOf(vri);
            cds.lpData = mem;
            IntPtr mem2 = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(cds, mem2, false);
            // SendMessage returns only after the receiver has handled WM_COPYDATA. Both buffers
            // are therefore freed only after this call, never before it.
            ComWin32.SendMessage(hvoice, ComMsg.WM_COPYDATA, new IntPtr(hwnd1), mem2);
            Marshal.FreeHGlobal(mem2);
            Marshal.FreeHGlobal(mem);
        }
    }
}
