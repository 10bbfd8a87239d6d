/*
 * Assigns fixed integer IDs to the custom window messages that the OpenAvi processes send to each
 * other. The USB-switch pair counts up from WM_USER + 1280. Every other group takes a base of
 * WM_USER + 3072 plus a multiple of 256, and each member adds a small offset to its group base, so
 * groups never overlap while offsets stay below 256. ComWin32 re-exports several MSG_SET_* values
 * under WM_SUB_* names, so renumbering here changes those aliases too. The values are C# constants
 * and get copied into each assembly that uses them, so every sender and receiver must be rebuilt
 * together or they will disagree on numbers.
 */
namespace OpeLib
{
    /// <summary>
    /// OpenAviプロセス間通信メッセージ定義クラス
    /// </summary>
    public class ComMsg
    {
        /// <summary>
        /// Standard Win32 message, value 74. For message numbers below WM_USER the system copies
        /// the COPYDATASTRUCT payload into the receiving process. The WM_USER-based MSG_* values
        /// below only carry their wParam and lParam integers, so a pointer passed in them means
        /// nothing in another process.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;						// カスタムデータ送信メッセージ
        /// <summary>
        /// Standard Win32 message for system-menu commands, value 274. The command to run goes in
        /// wParam.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;					// システムメニューメッセージ
        /// <summary>
        /// 61536 is 0xF020. Sent as the wParam of WM_SYSCOMMAND, it closes a window the same way
        /// the system-menu Close item does.
        /// </summary>
        public const int SC_CLOSE = 61536;                         // システムメニューメッセージ指定定数。アプリケーションを終了させる。

        /* ***** 外字送受定義 *****>>>>> */
        public const int WM_USER           = 1024;                 // 独自メッセージ開始

        /// <summary>
        /// WM_USER is 1024, so this base is 2304. All values in this class fall between WM_USER and
        /// 0x7FFF, the range Win32 leaves for application-defined messages; the highest is 7939.
        /// </summary>
        public const int MSG_OPENAVI_FIRST_EX = (WM_USER + 1280);                    // WM_USERの定義

        /* USBスイッチメッセージ */
        public const int MSG_OPENAVI_USBSW = (MSG_OPENAVI_FIRST_EX + 0);             //((WM_USER+1280)+0)
        /// <summary>
        /// 2304 + 41 = 2345, and PUSH below is 2346. This pair stays well under 4096, where the
        /// main range starts, so it cannot collide with any group there.
        /// </summary>
        public const int MSG_USBSW_RELEASE = (MSG_OPENAVI_USBSW + 41);               //(((WM_USER+1280)+0)+41)
        public const int MSG_USBSW_PUSH = (MSG_OPENAVI_USBSW + 42);                  //(((WM_USER+1280)+0)+42)

        /* WM_USERの定義 */
        public const int MSG_OPENAVI_FIRST = (WM_USER + 3072);

        /// <summary>
        /// MSG_OPENAVI_FIRST is 1024 + 3072 = 4096, and MAIN takes that value itself. NOTIFYICON is
        /// 4097, SHUTDOWN is 4098 and SYSEND is 4102; offsets 3 to 5 are not defined in this class.
        /// </summary>
        public const int MSG_OPENAVI_MAIN = (MSG_OPENAVI_FIRST + 0);                 //((WM_USER+3072)+0)
        public const int MSG_OPENAVI_NOTIFYICON = (MSG_OPENAVI_FIRST + 1);           //((WM_USER+3072)+1)
        public const int MSG_OPENAVI_SHUTDOWN = (MSG_OPENAVI_FIRST + 2);             //((WM_USER+3072)+2)
        public const int MSG_OPENAVI_SYSEND = (MSG_OPENAVI_FIRST + 6);               //((WM_USER+3072)+6)

        /* スイッチメッセージ */
        public const int MSG_OPENAVI_SWITCH = (MSG_OPENAVI_FIRST + 256);             //((WM_USER+3072)+256)
        /// <summary>
        /// The switch base is 4096 + 256 = 4352, so DOWN is 4353 and UP is 4354. Here press is +1
        /// and release is +2, the opposite order from the USB-switch and ten-key pairs.
        /// </summary>
        public const int MSG_SWITCH_DOWN = (MSG_OPENAVI_SWITCH + 1);                 //(((WM_USER+3072)+256)+1)
        public const int MSG_SWITCH_UP = (MSG_OPENAVI_SWITCH + 2);                   //(((WM_USER+3072)+256)+2)

        /* 矢印シャドウメッセージ */
        public const int MSG_OPENAVI_SCRSCAN = (MSG_OPENAVI_FIRST + 512);            //((WM_USER+3072)+512)

        /// <summary>
        /// The screen-scan base is 4096 + 512 = 4608. Its members run from 4609 to 4618, and offset
        /// +5 (4613) is not defined here.
        /// </summary>
        public const int MSG_START_ARWCUR = (MSG_OPENAVI_SCRSCAN + 1);               //(((WM_USER+3072)+512)+1)
        public const int MSG_STOP_ARWCUR = (MSG_OPENAVI_SCRSCAN + 2);                //(((WM_USER+3072)+512)+2)
        public const int MSG_HIDE_CURMARK = (MSG_OPENAVI_SCRSCAN + 3);               //(((WM_USER+3072)+512)+3)
        public const int MSG_SHOW_CURMARK = (MSG_OPENAVI_SCRSCAN + 4);               //(((WM_USER+3072)+512)+4)
        public const int MSG_RESTART_ARWCUR = (MSG_OPENAVI_SCRSCAN + 6);             //(((WM_USER+3072)+512)+6)
        public const int MSG_FIXED_ARWCUR = (MSG_OPENAVI_SCRSCAN + 7);               //(((WM_USER+3072)+512)+7)
        public const int MSG_GET_COURSE = (MSG_OPENAVI_SCRSCAN + 8);                 //(((WM_USER+3072)+512)+8)
        public const int MSG_MOUSE_BTNDOWN = (MSG_OPENAVI_SCRSCAN + 9);              //(((WM_USER+3072)+512)+9)
        public const int MSG_MOUSE_BTNUP = (MSG_OPENAVI_SCRSCAN + 10);               //(((WM_USER+3072)+512)+10)

        /* 強制フォーカスメッセージ */
        public const int MSG_OPENAVI_FOCUS = (MSG_OPENAVI_FIRST + 768);              //((WM_USER+3072)+768)

        /// <summary>
        /// The focus base is 4096 + 768 = 4864. Its five members take 4865 through 4869 in order.
        /// </summary>
        public const int MSG_OPEFOCUS_COMPLETE_EXEC = (MSG_OPENAVI_FOCUS + 1);       //(((WM_USER+3072)+768)+1)
        public const int MSG_OPEFOCUS_CLOSE = (MSG_OPENAVI_FOCUS + 2);               //(((WM_USER+3072)+768)+2)
        public const int MSG_OPEFOCUS_SNDSTOP = (MSG_OPENAVI_FOCUS + 3);             //(((WM_USER+3072)+768)+3)
        public const int MSG_OPEFOCUS_VPRMCHG = (MSG_OPENAVI_FOCUS + 4);             //(((WM_USER+3072)+768)+4)
        public const int MSG_OPEFOCUS_SETSNDMODE = (MSG_OPENAVI_FOCUS + 5);          //(((WM_USER+3072)+768)+5)

        /* カーソル観察メッセージ */
        public const int MSG_OPENAVI_INDICATE = (MSG_OPENAVI_FIRST + 1024);          //((WM_USER+3072)+1024)

        /// <summary>
        /// The cursor-indication base is 4096 + 1024 = 5120. OPEN through MOUSE take 5121 through
        /// 5125.
        /// </summary>
        public const int MSG_INDICATE_OPEN = (MSG_OPENAVI_INDICATE + 1);             //(((WM_USER+3072)+1024)+1)
        public const int MSG_INDICATE_CLOSE = (MSG_OPENAVI_INDICATE + 2);            //(((WM_USER+3072)+1024)+2)
        public const int MSG_INDICATE_SWITCH = (MSG_OPENAVI_INDICATE + 3);           //(((WM_USER+3072)+1024)+3)
        public const int MSG_INDICATE_TENKEY = (MSG_OPENAVI_INDICATE + 4);           //(((WM_USER+3072)+1024)+4)
        public const int MSG_INDICATE_MOUSE = (MSG_OPENAVI_INDICATE + 5);            //(((WM_USER+3072)+1024)+5)

        /* アラームサウンドメッセージ */
        public const int MSG_OPENAVI_ALARM = (MSG_OPENAVI_FIRST + 1280);             //((WM_USER+3072)+1280)

        /// <summary>
        /// The alarm base is 4096 + 1280 = 5376, so ALARM_CLOSE is 5377.
        /// </summary>
        public const int MSG_ALARM_CLOSE = (MSG_OPENAVI_ALARM + 1);                  //(((WM_USER+3072)+1280)+1)

        /* クリッピング用メッセージ */
        public const int MSG_ALARM_CLIPPING = (MSG_OPENAVI_ALARM + 2);               //(((WM_USER+3072)+1280)+2)
        /// <summary>
        /// The clipping messages share the alarm block. CLIPPING is 5378 and CLIPNONE is 5380, with
        /// 5379 not defined here. Any receiver that tests for the alarm block by range therefore
        /// also catches clipping messages.
        /// </summary>
        public const int MSG_ALARM_CLIPNONE = (MSG_OPENAVI_ALARM + 4);               //(((WM_USER+3072)+1280)+4)

        /* 再起動，終了処理用メッセージ */
        public const int MSG_OPENAVI_CLOSE = (MSG_OPENAVI_FIRST + 1536);             //((WM_USER+3072)+1536)

        /// <summary>
        /// The close base is 4096 + 1536 = 5632. REBOOT is 5633 and END is 5634.
        /// </summary>
        public const int MSG_OPECLOSE_REBOOT = (MSG_OPENAVI_CLOSE + 1);              //(((WM_USER+3072)+1536)+1)
        public const int MSG_OPECLOSE_END = (MSG_OPENAVI_CLOSE + 2);                 //(((WM_USER+3072)+1536)+2)

        /* パネル操作メッセージ */
        public const int MSG_OPENAVI_PANEL = (MSG_OPENAVI_FIRST + 2048);             //((WM_USER+3072)+2048)

        /// <summary>
        /// The panel base is 4096 + 2048 = 6144. DRAW, KEYBOARD_CHANGE and SETCURSOR take 6145
        /// through 6147.
        /// </summary>
        public const int MSG_PANEL_DRAW = (MSG_OPENAVI_PANEL + 1);                   //(((WM_USER+3072)+2048)+1)
        public const int MSG_KEYBOARD_CHANGE = (MSG_OPENAVI_PANEL + 2);              //(((WM_USER+3072)+2048)+2)
        public const int MSG_PANEL_SETCURSOR = (MSG_OPENAVI_PANEL + 3);              //(((WM_USER+3072)+2048)+3)

        /* メニューメッセージ */
        public const int MSG_PANEL_CREATE = (MSG_OPENAVI_PANEL + 4);                 //(((WM_USER+3072)+2048)+4)
        /// <summary>
        /// The menu messages keep counting inside the panel block instead of taking their own 256
        /// range. Offsets +6 and +12 are skipped, so DESTROY is 6149 and LBTNDOWN is 6157.
        /// </summary>
        public const int MSG_PANEL_DESTROY = (MSG_OPENAVI_PANEL + 5);                //(((WM_USER+3072)+2048)+5)
        public const int MSG_PANEL_MOVESTART = (MSG_OPENAVI_PANEL + 7);              //(((WM_USER+3072)+2048)+7)
        public const int MSG_PANEL_MOVE = (MSG_OPENAVI_PANEL + 8);                   //(((WM_USER+3072)+2048)+8)
        public const int MSG_PANEL_MOVEEND = (MSG_OPENAVI_PANEL + 9);                //(((WM_USER+3072)+2048)+9)
        public const int MSG_PANEL_RESIZESTART = (MSG_OPENAVI_PANEL + 10);           //(((WM_USER+3072)+2048)+10)
        public const int MSG_PANEL_RESIZE = (MSG_OPENAVI_PANEL + 11);                //(((WM_USER+3072)+2048)+11)
        public const int MSG_PANEL_LBTNDOWN = (MSG_OPENAVI_PANEL + 13);              //(((WM_USER+3072)+2048)+13)
        public const int MSG_PANEL_LBTNUP = (MSG_OPENAVI_PANEL + 14);                //(((WM_USER+3072)+2048)+14)
        public const int MSG_PANEL_PAINT = (MSG_OPENAVI_PANEL + 15);                 //(((WM_USER+3072)+2048)+15)
        public const int MSG_PANEL_ZPOSCHANGE = (MSG_OPENAVI_PANEL + 16);            //(((WM_USER+3072)+2048)+16)
        public const int MSG_PANEL_CLOSEPUSH = (MSG_OPENAVI_PANEL + 17);             //(((WM_USER+3072)+2048)+17)
        public const int MSG_PANEL_CLOSERELEASE = (MSG_OPENAVI_PANEL + 18);          //(((WM_USER+3072)+2048)+18)
        public const int MSG_OPEMENU_CREATE = (MSG_OPENAVI_PANEL + 19);              //(((WM_USER+3072)+2048)+19)
        public const int MSG_OPEMENU_DESTROY = (MSG_OPENAVI_PANEL + 20);             //(((WM_USER+3072)+2048)+20)
        public const int MSG_OPEMENU_PAINT = (MSG_OPENAVI_PANEL + 21);               //(((WM_USER+3072)+2048)+21)
        public const int MSG_OPEMENU_DRAW = (MSG_OPENAVI_PANEL + 22);                //(((WM_USER+3072)+2048)+22)
        public const int MSG_OPEMENU_MOVESTART = (MSG_OPENAVI_PANEL + 23);           //(((WM_USER+3072)+2048)+23)
        public const int MSG_OPEMENU_MOVE = (MSG_OPENAVI_PANEL + 24);                //(((WM_USER+3072)+2048)+24)
        public const int MSG_OPEMENU_MOVEEND = (MSG_OPENAVI_PANEL + 25);             //(((WM_USER+3072)+2048)+25)
        public const int MSG_OPEMENU_LBTNDOWN = (MSG_OPENAVI_PANEL + 26);            //(((WM_USER+3072)+2048)+26)
        public const int MSG_OPEMENU_LBTNUP = (MSG_OPENAVI_PANEL + 27);              //(((WM_USER+3072)+2048)+27)
        /// <summary>
        /// PANEL_SETPOS is 6172 and PANEL_SET_POS is 6175, two different numbers despite the
        /// near-identical names. Each sender and its receiver must use the same one.
        /// </summary>
        public const int MSG_PANEL_SETPOS = (MSG_OPENAVI_PANEL + 28);                //(((WM_USER+3072)+2048)+28)
        public const int MSG_PANEL_SETTEXT = (MSG_OPENAVI_PANEL + 29);               //(((WM_USER+3072)+2048)+29)
        public const int MSG_PANEL_SHOWMSG = (MSG_OPENAVI_PANEL + 30);               //(((WM_USER+3072)+2048)+30)
        /// <summary>
        /// Together with SET_SIZE (6176), this belongs to the +31 to +34 run, which gives the panel
        /// and the menu one position and one size message each.
        /// </summary>
        public const int MSG_PANEL_SET_POS = (MSG_OPENAVI_PANEL + 31);               //(((WM_USER+3072)+2048)+31)
        public const int MSG_PANEL_SET_SIZE = (MSG_OPENAVI_PANEL + 32);              //(((WM_USER+3072)+2048)+32)
        public const int MSG_OPEMENU_SET_POS = (MSG_OPENAVI_PANEL + 33);             //(((WM_USER+3072)+2048)+33)
        public const int MSG_OPEMENU_SET_SIZE = (MSG_OPENAVI_PANEL + 34);            //(((WM_USER+3072)+2048)+34)
        /// <summary>
        /// 6144 + 35 = 6179 is the top of the panel block. New panel offsets must stay below 256 so
        /// the block ends before the ten-key base at 6400.
        /// </summary>
        public const int MSG_OPEWND_DESTROY = (MSG_OPENAVI_PANEL + 35);              //(((WM_USER+3072)+2048)+35)

        /* テンキーメッセージ */
        public const int MSG_OPENAVI_TENKEY = (MSG_OPENAVI_FIRST + 2304);            //((WM_USER+3072)+2304)

        /// <summary>
        /// The ten-key base is 4096 + 2304 = 6400. RELEASE is 6401 and PUSH is 6402, the same
        /// release-then-push order as the USB-switch pair.
        /// </summary>
        public const int MSG_TENKEY_RELEASE = (MSG_OPENAVI_TENKEY + 1);              //(((WM_USER+3072)+2304)+1)
        public const int MSG_TENKEY_PUSH = (MSG_OPENAVI_TENKEY + 2);                 //(((WM_USER+3072)+2304)+2)

        /* 読上げメッセージ */
        public const int MSG_OPENAVI_VOICE = (MSG_OPENAVI_FIRST + 2560);             //((WM_USER+3072)+2560)

        /// <summary>
        /// The voice base is 4096 + 2560 = 6656. Offsets +1 to +5 (6657 to 6661) report that an
        /// operation has finished. Offsets +6 to +12 (6662 to 6668) request operations.
        /// </summary>
        public const int MSG_VSPEECH_FINISH = (MSG_OPENAVI_VOICE + 1);               //(((WM_USER+3072)+2560)+1)
        public const int MSG_VSTOP_FINISH = (MSG_OPENAVI_VOICE + 2);                 //(((WM_USER+3072)+2560)+2)
        public const int MSG_VPAUSE_FINISH = (MSG_OPENAVI_VOICE + 3);                //(((WM_USER+3072)+2560)+3)
        public const int MSG_VRESUME_FINISH = (MSG_OPENAVI_VOICE + 4);               //(((WM_USER+3072)+2560)+4)
        public const int MSG_EXEC_COMPLETE = (MSG_OPENAVI_VOICE + 5);                //(((WM_USER+3072)+2560)+5)
        public const int MSG_VOICE_SPEECH = (MSG_OPENAVI_VOICE + 6);                 //(((WM_USER+3072)+2560)+6)
        public const int MSG_VOICE_STOP = (MSG_OPENAVI_VOICE + 7);                   //(((WM_USER+3072)+2560)+7)
        public const int MSG_VOICE_PAUSE = (MSG_OPENAVI_VOICE + 8);                  //(((WM_USER+3072)+2560)+8)
        public const int MSG_VOICE_RESUME = (MSG_OPENAVI_VOICE + 9);                 //(((WM_USER+3072)+2560)+9)
        public const int MSG_VOICE_GETSTATUS = (MSG_OPENAVI_VOICE + 10);             //(((WM_USER+3072)+2560)+10)
        public const int MSG_VOICE_DIC = (MSG_OPENAVI_VOICE + 11);                   //(((WM_USER+3072)+2560)+11)
        /// <summary>
        /// MSG_CLOSE_SELF is 6668 and is a different number from MSG_SET_CLOSE_SELF (7429), which
        /// ComWin32 aliases as its close notice.
        /// </summary>
        public const int MSG_CLOSE_SELF = (MSG_OPENAVI_VOICE + 12);                  //(((WM_USER+3072)+2560)+12)

        /* OpeRead，OpeBrw用メッセージ */
        public const int MSG_OPENAVI_READ = (MSG_OPENAVI_FIRST + 2816);              //((WM_USER+3072)+2816)
        /* 古い */
        public const int MSG_RREAD_START = (MSG_OPENAVI_READ + 1);                   //(((WM_USER+3072)+2816)+1)
        /// <summary>
        /// The read base is 4096 + 2816 = 6912. The block marked old runs from START (6913) through
        /// ZOOM_SIZE_DOWN (6931) with no gaps.
        /// </summary>
        public const int MSG_RREAD_IESTART = (MSG_OPENAVI_READ + 2);                 //(((WM_USER+3072)+2816)+2)
        public const int MSG_RREAD_END = (MSG_OPENAVI_READ + 3);                     //(((WM_USER+3072)+2816)+3)
        public const int MSG_RREAD_PAUSE = (MSG_OPENAVI_READ + 4);                   //(((WM_USER+3072)+2816)+4)
        public const int MSG_RREAD_RESUME = (MSG_OPENAVI_READ + 5);                  //(((WM_USER+3072)+2816)+5)
        public const int MSG_RNEXT_SENTENSE = (MSG_OPENAVI_READ + 6);                //(((WM_USER+3072)+2816)+6)
        public const int MSG_RNOW_SENTENSE = (MSG_OPENAVI_READ + 7);                 //(((WM_USER+3072)+2816)+7)
        public const int MSG_RPREV_SENTENSE = (MSG_OPENAVI_READ + 8);                //(((WM_USER+3072)+2816)+8)
        public const int MSG_RNEXT_BLOCK = (MSG_OPENAVI_READ + 9);                   //(((WM_USER+3072)+2816)+9)
        public const int MSG_RNOW_BLOCK = (MSG_OPENAVI_READ + 10);                   //(((WM_USER+3072)+2816)+10)
        public const int MSG_RPREV_BLOCK = (MSG_OPENAVI_READ + 11);                  //(((WM_USER+3072)+2816)+11)
        public const int MSG_RNEXT_PARAGRAPH = (MSG_OPENAVI_READ + 12);              //(((WM_USER+3072)+2816)+12)
        public const int MSG_RNOW_PARAGRAPH = (MSG_OPENAVI_READ + 13);               //(((WM_USER+3072)+2816)+13)
        public const int MSG_RPREV_PARAGRAPH = (MSG_OPENAVI_READ + 14);              //(((WM_USER+3072)+2816)+14)
        public const int MSG_RNEXT_WORD = (MSG_OPENAVI_READ + 15);                   //(((WM_USER+3072)+2816)+15)
        public const int MSG_RNOW_WORD = (MSG_OPENAVI_READ + 16);                    //(((WM_USER+3072)+2816)+16)
        public const int MSG_RPREV_WORD = (MSG_OPENAVI_READ + 17);                   //(((WM_USER+3072)+2816)+17)
        public const int MSG_RZOOM_SIZE_UP = (MSG_OPENAVI_READ + 18);                //(((WM_USER+3072)+2816)+18)
        public const int MSG_RZOOM_SIZE_DOWN = (MSG_OPENAVI_READ + 19);              //(((WM_USER+3072)+2816)+19)
        /* 新しい */
        public const int MSG_RBLOCK_UP = (MSG_OPENAVI_READ + 21);                    //(((WM_USER+3072)+2816)+21)
        /// <summary>
        /// The block marked new begins at offset +21 (6933), leaving 6932 undefined. BLOCK_DOWN is
        /// 6934, BLOCK_VIEW 6935, PARAM_CHANGE 6936 and ZOOM_SHOW 6937.
        /// </summary>
        public const int MSG_RBLOCK_DOWN = (MSG_OPENAVI_READ + 22);                  //(((WM_USER+3072)+2816)+22)
        public const int MSG_RBLOCK_VIEW = (MSG_OPENAVI_READ + 23);                  //(((WM_USER+3072)+2816)+23)
        public const int MSG_RPARAM_CHANGE = (MSG_OPENAVI_READ + 24);                //(((WM_USER+3072)+2816)+24)
        public const int MSG_RZOOM_SHOW = (MSG_OPENAVI_READ + 25);                   //(((WM_USER+3072)+2816)+25)
        
        /// <summary>
        /// These continue at 6938 (WININIT), 6939 (CHANGE) and 6940 (GETBWSR), then jump to 6942
        /// (GETIEHWND); offset +29 is not defined here.
        /// </summary>
        public const int MSG_WININIT = (MSG_OPENAVI_READ + 26);                      //(((WM_USER+3072)+2816)+26)
        public const int MSG_CHANGE = (MSG_OPENAVI_READ + 27);                       //(((WM_USER+3072)+2816)+27)
        public const int MSG_GETBWSR = (MSG_OPENAVI_READ + 28);                      //(((WM_USER+3072)+2816)+28)
        public const int MSG_GETIEHWND = (MSG_OPENAVI_READ + 30);                    //(((WM_USER+3072)+2816)+30)

        /* 文字列書込み・入力エディットメッセージ */
        public const int MSG_OPENAVI_STRING = (MSG_OPENAVI_FIRST + 3072);            //((WM_USER+3072)+3072)

        /// <summary>
        /// The string base is 4096 + 3072 = 7168. The edit messages take 7169 through 7173.
        /// </summary>
        public const int MSG_IME_HIMC = (MSG_OPENAVI_STRING + 1);                    //(((WM_USER+3072)+3072)+1)
        public const int MSG_ADV_SELECT = (MSG_OPENAVI_STRING + 2);                  //(((WM_USER+3072)+3072)+2)
        public const int MSG_PASTE_END = (MSG_OPENAVI_STRING + 3);                   //(((WM_USER+3072)+3072)+3)
        public const int MSG_WRDFILE_UPDATE = (MSG_OPENAVI_STRING + 4);                   //(((WM_USER+3072)+3072)+4)
        public const int MSG_TSF_NOTIFY = (MSG_OPENAVI_STRING + 5);                  //(((WM_USER+3072)+3072)+5)

        /* IMM依存メッセージ */
        public const int MSG_IME_CONVERT = (MSG_OPENAVI_STRING + 6);                 //(((WM_USER+3072)+3072)+6)
        /// <summary>
        /// The IMM messages continue inside the string block, starting with IME_CONVERT at 7174.
        /// READ is 7175, and the run ends with SET_PASTE_FLAG at 7179.
        /// </summary>
        public const int MSG_IME_READ = (MSG_OPENAVI_STRING + 7);                    //(((WM_USER+3072)+3072)+7)
        public const int MSG_IME_CANCEL = (MSG_OPENAVI_STRING + 8);                  //(((WM_USER+3072)+3072)+8)
        public const int MSG_IME_DECISION = (MSG_OPENAVI_STRING + 9);                //(((WM_USER+3072)+3072)+9)
        public const int MSG_IME_ENDCOMPOSITION = (MSG_OPENAVI_STRING + 10);         //(((WM_USER+3072)+3072)+10)
        public const int MSG_SET_PASTE_FLAG = (MSG_OPENAVI_STRING + 11);             //(((WM_USER+3072)+3072)+11)


        /* 設定メッセージ */
        public const int MSG_OPENAVI_SET = (MSG_OPENAVI_FIRST + 3328);               //((WM_USER+3072)+3328)

        /// <summary>
        /// The settings base is 4096 + 3328 = 7424. Offsets +1 to +14 give 7425 through 7438 with
        /// no gaps.
        /// </summary>
        public const int MSG_SET_COMPLETE_EXEC = (MSG_OPENAVI_SET + 1);              //(((WM_USER+3072)+3328)+1)
        public const int MSG_SET_CHG_WNDMENUINFO = (MSG_OPENAVI_SET + 2);              //(((WM_USER+3072)+3328)+2)
        public const int MSG_SET_RERUN_OPENAVI = (MSG_OPENAVI_SET + 3);              //(((WM_USER+3072)+3328)+3)
        public const int MSG_SET_CLOSE_ALL = (MSG_OPENAVI_SET + 4);              //(((WM_USER+3072)+3328)+4)
        /// <summary>
        /// ComWin32 aliases SET_CLOSE_SELF (7429), SET_GET_CLOSESTATE (7430), SET_SAVE_SELF (7431),
        /// SET_GET_SAVESTATE (7432) and SET_UPDATE_SETINFO (7438) as its WM_SUB_* constants.
        /// Changing any of these changes the aliases with it.
        /// </summary>
        public const int MSG_SET_CLOSE_SELF = (MSG_OPENAVI_SET + 5);              //(((WM_USER+3072)+3328)+5)
        public const int MSG_SET_GET_CLOSESTATE = (MSG_OPENAVI_SET + 6);              //(((WM_USER+3072)+3328)+6)
        public const int MSG_SET_SAVE_SELF = (MSG_OPENAVI_SET + 7);              //(((WM_USER+3072)+3328)+7)
        public const int MSG_SET_GET_SAVESTATE = (MSG_OPENAVI_SET + 8);              //(((WM_USER+3072)+3328)+8)
        public const int MSG_SET_SAVE_NEW = (MSG_OPENAVI_SET + 9);              //(((WM_USER+3072)+3328)+9)
        public const int MSG_SET_CHG_EDIT = (MSG_OPENAVI_SET + 10);              //(((WM_USER+3072)+3328)+10)
        public const int MSG_SET_ACT_WND = (MSG_OPENAVI_SET + 11);              //(((WM_USER+3072)+3328)+11)
        public const int MSG_SET_SAVE_ASSISTWORD = (MSG_OPENAVI_SET + 12);              //(((WM_USER+3072)+3328)+12)
        public const int MSG_SET_UPDATE_ASSISTWORD = (MSG_OPENAVI_SET + 13);              //(((WM_USER+3072)+3328)+13)
        public const int MSG_SET_UPDATE_SETINFO = (MSG_OPENAVI_SET + 14);              //(((WM_USER+3072)+3328)+14)

        /* 共用メモリメッセージ */
        public const int MSG_OPENAVI_SHAREDMEM = (MSG_OPENAVI_FIRST + 3584);         //((WM_USER+3072)+3584)

        /// <summary>
        /// The shared-memory base is 4096 + 3584 = 7680, so SEND is 7681.
        /// </summary>
        public const int MSG_SHAREDMEM_SEND = (MSG_OPENAVI_SHAREDMEM + 1);           //(((WM_USER+3072)+3584)+1)

        /* UIA依存メッセージ */
        public const int MSG_OPENAVI_UIA = (MSG_OPENAVI_FIRST + 3840);               //((WM_USER+3072)+3840)

        /// <summary>
        /// The UIA base is 4096 + 3840 = 7936, the last 256 block before 8192. Its members are 7937
        /// through 7939, the highest values in this class.
        /// </summary>
        public const int MSG_GETOEINDEX = (MSG_OPENAVI_UIA + 1);                     //(((WM_USER+3072)+3840)+1)
        public const int MSG_GETOETEXT = (MSG_OPENAVI_UIA + 2);                      //(((WM_USER+3072)+3840)+2)
        public const int MSG_GETMENURECT = (MSG_OPENAVI_UIA + 3);                    //(((WM_USER+3072)+3840)+3)

        /* ***** 外字送受定義 *****<<<<< */
    }
}
