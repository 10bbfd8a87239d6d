// HookCS を使うホストの例:
//   HookHost.exe          … １スイッチスキャンのキーボード（TGlb.StartWebKbd）。スペースキーを離すとスイッチ
//   HookHost.exe ページ   … ページを開き、ブラウザのフォーカスと F5～F12 を THook の IE 読み上げへ渡す
using System;
using System.Windows.Forms;
using HookCS;

namespace HookHost
{
    static class Program
    {
        //スペースキーを離したらキーボードのスイッチ
        class SwitchFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                // 0x0101 is WM_KEYUP. Only the release of Space counts as a switch press. Every
                // other message, including the Space key-down, passes on unchanged.
                if (m.Msg != 0x0101 || (Keys)m.WParam.ToInt32() != Keys.Space)
                {
                    return false;
                }
                TGlb.WebKbd.OnSwitchUp();
                // Returning true swallows the key-up, so no control on this thread receives it.
                return true;
            }
        }

        /// <summary>
        /// WinForms and the WebBrowser ActiveX control both need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                // Application.Run inside StartWebKbd blocks until the keyboard closes, so the
                // filter has to be added before it.
                Application.AddMessageFilter(new SwitchFilter());
                TGlb.StartWebKbd();
                return;
            }
            Form form = new Form();
            WebBrowser web = new WebBrowser();
            web.Dock = DockStyle.Fill;
            form.Controls.Add(web);
            // ブラウザのイベントごとに、このスレッドの THook へ
            web.DocumentCompleted += delegate
            {
                web.Document.Focusing += delegate (object sender, HtmlElementEventArgs e)
                {
                    THook.GetHook().OnIEFocus(0, (long)web.Handle, web.ActiveXInstance, e.ToElement.DomElement, false, true);
                };
            };
            web.PreviewKeyDown += delegate (object sender, PreviewKeyDownEventArgs e)
            {
                // F5 to F12 are consecutive in Keys, so this check lets through only the eight
                // keys handled below. All other keys reach the browser as usual.
                if (e.KeyCode < Keys.F5 || e.KeyCode > Keys.F12)
                {
                    return;
                }
                THook hook = THook.GetHook();
                long hwnd = (long)web.Handle;
                object web2 = web.ActiveXInstance;
                switch (e.KeyCode)
                {
                    case Keys.F5: hook.OnIEReadStart((int)EShortMsg.eStartReadIE, hwnd, web2); break;
                    case Keys.F6: hook.OnIEReadPause((int)EShortMsg.eReadPause, hwnd, web2); break;
                    case Keys.F7: hook.OnIEReadPrevLine((int)EShortMsg.eReadPrevLine, hwnd, web2); break;
                    case Keys.F8: hook.OnIEReadCurrentLine((int)EShortMsg.eReadCurrentLine, hwnd, web2); break;
                    case Keys.F9: hook.OnIEReadNextLine((int)EShortMsg.eReadNextLine, hwnd, web2); break;
                    case Keys.F10: hook.OnIEReadPrevBlock((int)EShortMsg.eReadPrevBlock, hwnd, web2); break;
                    case Keys.F11: hook.OnIEReadCurrentBlock((int)EShortMsg.eReadCurrentBlock, hwnd, web2); break;
                    case Keys.F12: hook.OnIEReadNextBlock((int)EShortMsg.eReadNextBlock, hwnd, web2); break;
                }
            };
            // Navigation proceeds once the message loop runs.
            web.Navigate(args[0]);
            Application.Run(form);
        }
    }
}
