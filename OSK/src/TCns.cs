/*
 * Gathers the Win32 numbers and key tables an on-screen keyboard works with: window-style and
 * message constants for a window that can be non-activating, layered and draggable, bit flags for
 * key presses and mouse actions, a set of virtual-key codes, and KeyCodeList, which maps key
 * labels to a mode and codes. Everything is static, so callers read TCns members directly and all
 * share one KeyCodeList array. The key and mouse constants are bit sets: a press or click value is
 * the OR of its down and up bits. The four modifier codes sit in bits 16 to 19, clear of any
 * one-byte key code. KeyCodeList writes its codes as literals rather than naming these constants,
 * so editing a constant here leaves the table unchanged.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using System.Drawing.Imaging;

using System.Security.AccessControl;
using System.Security.Principal;

namespace OSK
{
    /// <summary>
    /// Holds only constants and one static table, with no instance state. Each KeyCodeList entry
    /// takes five arguments: a label, a _KeyCodeMode, a code, a second code, and a last field of 0,
    /// 1 or 2. The second code is non-zero only for カタカナひらがな (0xF0, 0xF2) and the two 半角/全角
    /// spellings (0xF4, 0xF3). Where two labels name one key, one carries 1 and the other 2, as
    /// ESC/Esc, BS/BackSpace and ROLLDOWN/PageUp do. Single-spelling keys such as the letters carry
    /// 0.
    /// </summary>
    public class TCns
    {
        /// <summary>
        /// Win32 path-buffer length in characters, including the terminating null, so a buffer of
        /// this size holds at most 259 path characters.
        /// </summary>
        public const int MAX_PATH = 260;

        /// <summary>
        /// Index for GetWindowLong/SetWindowLong that selects the extended window style; it is
        /// negative, which keeps it apart from the non-negative offsets into a window's extra
        /// bytes.
        /// </summary>
        public const int GWL_EXSTYLE = (-20);
        /// <summary>
        /// A window with this extended style is not activated when clicked, so keyboard focus stays
        /// with the window that had it.
        /// </summary>
        public const int WS_EX_NOACTIVATE = 0x08000000;
        /// <summary>
        /// A window must have the layered style before SetLayeredWindowAttributes with LWA_ALPHA
        /// can set its whole-window transparency.
        /// </summary>
        public const int WS_EX_LAYERED = 0x00080000;
        /// <summary>
        /// Tool windows get no taskbar button and are left out of the Alt+Tab list.
        /// </summary>
        public const int WS_EX_TOOLWINDOW = 0x00000080;

        /* ユーザー指定のメッセージ */
        public const uint WM_APP = 0x8000;

        /* システムコマンド */
        public const uint WM_SYSCOMMAND = 0x0112U;
        /// <summary>
        /// Sent to ask a window to close; the window's handler still decides whether it actually
        /// closes.
        /// </summary>
        public const uint WM_CLOSE = 0x0010U;
        /// <summary>
        /// Sent to find which part of a window lies under the cursor; the handler's return value,
        /// such as HTCLIENT or HTCAPTION, decides how the system treats a mouse press there.
        /// </summary>
        public const uint WM_NCHITTEST = 0x0084U;

        /* WM_NCHITTESTでのLRESULT */
        public const int HTCLIENT = 0x0001;     //LRESULT LPARAM
        /// <summary>
        /// When a point inside the client area is answered with this value, the system treats it as
        /// title bar and runs its own move loop. A press there then arrives as a non-client button
        /// message instead of a client WM_LBUTTONDOWN.
        /// </summary>
        public const int HTCAPTION = 0x0002;    //Dragableな位置

        /// <summary>
        /// SC_ values arrive in the wParam of WM_SYSCOMMAND. The system uses the low four bits
        /// internally, so wParam is masked with 0xFFF0 before it is compared with these values.
        /// </summary>
        public const int SC_MINIMIZE = 0xF020;
        /// <summary>
        /// Asks for the maximized state; SC_RESTORE below returns a minimized or maximized window
        /// to its normal size.
        /// </summary>
        public const int SC_MAXIMIZE = 0xF030;
        public const int SC_CLOSE = 0xF060;	//閉じる
        public const int SC_RESTORE = 0xF120;

        /* SetLayeredWindowAttributes関数 */
        public const int LWA_ALPHA = 0x00000002; //透明アルファあり

        //キー・マウス送信 

        /*-------------------- キーコード --------------------*/
        //KEYSTROKE.nKeyのモード
        public const int OPEKEY_TOP = 0;
        /// <summary>
        /// In a KeyCodeList entry with mode KEYCODE_SPECIAL, the code field holds one of these
        /// operation numbers instead of a virtual-key code: FEP-ON uses 1 and FEP-OFF uses 2.
        /// </summary>
        public const int OPEKEY_FEPON = 1;
        public const int OPEKEY_FEPOFF = 2;
        /// <summary>
        /// OPEKEY_TOP (0) and OPEKEY_LAST (3) sit on either side of the two operation numbers the
        /// table uses.
        /// </summary>
        public const int OPEKEY_LAST = 3;

        /*INPUT:ホストに送る値*/
        public const int F_KeyDown = 1;//キーを押す
        /// <summary>
        /// Down and up are separate bits, 1 and 2.
        /// </summary>
        public const int F_KeyUp = 2;//キーを離す
        /// <summary>
        /// 3 equals F_KeyDown | F_KeyUp, so a test for either bit also matches a press.
        /// </summary>
        public const int F_KeyPress = 3;//キーを押して離す

        /// <summary>
        /// Modifier flags in bits 16 to 19, with the same values as vkSHIFT, vkCONTROL, vkMENU and
        /// vkWIN below. They lie above any one-byte key code, so one int can carry a key in its low
        /// byte and modifiers in these bits, e.g. F_CONTROL | vkC = 0x00020043.
        /// </summary>
        public const int F_SHIFT = 0x00010000;
        /// <summary>
        /// The Ctrl and CTRL labels in KeyCodeList use the literal 0x00020000, which equals this
        /// flag.
        /// </summary>
        public const int F_CONTROL = 0x00020000;
        public const int F_ALT = 0x00040000;
        public const int F_WIN = 0x00080000;

        //キーボードリスト
        public const string KbdListName = "ＫＢ切替";

        //ＡＰ切替リスト
        public const string APListName = "ＡＰ切替";
        /// <summary>
        /// These list names are full-width text, so an ordinal string comparison matches them only
        /// against the same full-width characters.
        /// </summary>
        public const string ExecAPListName = "ＡＰ起動";

        /*-------------------- マウスクリック --------------------*/
        //マウスクリック
        public const int MOUSE_L_DOWN = 0x01;
        /// <summary>
        /// Each mouse button has its own down bit and up bit; the click constants below are unions
        /// of them.
        /// </summary>
        public const int MOUSE_L_UP = 0x02;
        public const int MOUSE_R_DOWN = 0x04;
        public const int MOUSE_R_UP = 0x08;
        /// <summary>
        /// MOUSE_MOVE is a separate bit, 0x10, so a move can share one value with button bits.
        /// </summary>
        public const int MOUSE_MOVE = 0x10;
        /// <summary>
        /// MOUSE_DOUBLE, 0x20, is combined with a click bit pair, as the two DOUBLE_CLICK values
        /// show.
        /// </summary>
        public const int MOUSE_DOUBLE = 0x20;
        /// <summary>
        /// 0x03 = MOUSE_L_DOWN (0x01) | MOUSE_L_UP (0x02).
        /// </summary>
        public const int MOUSE_L_CLICK = 0x03;
        /// <summary>
        /// 0x0C = MOUSE_R_DOWN (0x04) | MOUSE_R_UP (0x08).
        /// </summary>
        public const int MOUSE_R_CLICK = 0x0C;
        /// <summary>
        /// 0x23 = MOUSE_DOUBLE (0x20) | MOUSE_L_CLICK (0x03).
        /// </summary>
        public const int MOUSE_L_DOUBLE_CLICK = 0x23;
        /// <summary>
        /// 0x2C = MOUSE_DOUBLE (0x20) | MOUSE_R_CLICK (0x0C).
        /// </summary>
        public const int MOUSE_R_DOUBLE_CLICK = 0x2C;

        /// <summary>
        /// Middle-button bits take the next two free bits after MOUSE_DOUBLE, 0x40 and 0x80, so all
        /// eight bits of a byte are in use.
        /// </summary>
        public const int MOUSE_M_DOWN = 0x40;
        public const int MOUSE_M_UP = 0x80;
        /// <summary>
        /// 0xC0 is M_DOWN | M_UP.
        /// </summary>
        public const int MOUSE_M_CLICK = 0xC0;

        /*-------------------- 仮想キーコード --------------------*/
        /* Virtual Keys, Standard Set */
        public const int vkLBUTTON = 0x01;
        /// <summary>
        /// Codes in this block follow the Win32 VK_ numbering, apart from the four modifier values
        /// below.
        /// </summary>
        public const int vkRBUTTON = 0x02;
        /// <summary>
        /// 0x03 is the Win32 code for Ctrl+Break.
        /// </summary>
        public const int vkCANCEL = 0x03;
        public const int vkMBUTTON = 0x04;  /* NOT contiguous with L & RBUTTON */

        /// <summary>
        /// These four are not Win32 key codes: VK_SHIFT, VK_CONTROL, VK_MENU and VK_LWIN are 0x10,
        /// 0x11, 0x12 and 0x5B. These are flag bits equal to F_SHIFT to F_WIN, and a one-byte key
        /// field cannot hold them.
        /// </summary>
        public const int vkSHIFT = 0x00010000;    /* Treated as both down and up. */
        public const int vkCONTROL = 0x00020000;
        public const int vkMENU = 0x00040000;     /* Alt */
        /// <summary>
        /// KeyCodeList's Win labels use 0x5B (vkLWIN), not this flag, while its Shift, Ctrl and Alt
        /// labels use the flag values.
        /// </summary>
        public const int vkWIN = 0x00080000;

        /* Virtual Keys, Standard Set */
        public const int vkBACK = 0x08;
        /// <summary>
        /// 0x0A and 0x0B have no names here, so Tab at 0x09 is followed directly by vkCLEAR at
        /// 0x0C.
        /// </summary>
        public const int vkTAB = 0x09;

        public const int vkCLEAR = 0x0C;
        /// <summary>
        /// KeyCodeList uses 0x0D for RETURN, Enter and Ent(ﾃﾝｷｰ), so keypad Enter differs from the
        /// main Enter only by its KEYCODE_TENKEY mode.
        /// </summary>
        public const int vkRETURN = 0x0D;

        /// <summary>
        /// KeyCodeList maps both STOP and Pause to 0x13.
        /// </summary>
        public const int vkPAUSE = 0x13;
        /// <summary>
        /// The CAPS entry uses 0x14 with a last field of 0.
        /// </summary>
        public const int vkCAPITAL = 0x14;

        /// <summary>
        /// 0x15 carries three names, so a reverse lookup from the number cannot say which name was
        /// meant; KeyCodeList's かな label uses it.
        /// </summary>
        public const int vkKANA = 0x15;
        public const int vkHANGEUL = 0x15;  /* old name - should be here for compatibility */
        public const int vkHANGUL = 0x15;
        public const int vkJUNJA = 0x17;
        public const int vkFINAL = 0x18;
        /// <summary>
        /// vkHANJA and vkKANJI share 0x19, the code KeyCodeList's XFER label uses.
        /// </summary>
        public const int vkHANJA = 0x19;
        public const int vkKANJI = 0x19;

        public const int vkESCAPE = 0x1B;

        /// <summary>
        /// KeyCodeList's 変換 label uses 0x1C, and both 無変換 and NFER use 0x1D.
        /// </summary>
        public const int vkCONVERT = 0x1C;
        public const int vkNONCONVERT = 0x1D;
        public const int vkACCEPT = 0x1E;
        public const int vkMODECHANGE = 0x1F;

        /// <summary>
        /// 0x21 to 0x28 are the paging, End, Home and arrow keys. KeyCodeList gives their labels
        /// KEYCODE_TENKEY, except HELP, which shares End's 0x23 with KEYCODE_NORMAL.
        /// </summary>
        public const int vkSPACE = 0x20;
        public const int vkPRIOR = 0x21;
        public const int vkNEXT = 0x22;
        public const int vkEND = 0x23;
        public const int vkHOME = 0x24;
        /// <summary>
        /// Arrow codes run left, up, right, down from 0x25 to 0x28, not in the ↑ ↓ ← → order of the
        /// table's labels.
        /// </summary>
        public const int vkLEFT = 0x25;
        public const int vkUP = 0x26;
        public const int vkRIGHT = 0x27;
        public const int vkDOWN = 0x28;
        public const int vkSELECT = 0x29;
        public const int vkPRINT = 0x2A;
        public const int vkEXECUTE = 0x2B;
        /// <summary>
        /// KeyCodeList maps both COPY and PrintScreen to 0x2C.
        /// </summary>
        public const int vkSNAPSHOT = 0x2C;
        public const int vkINSERT = 0x2D;
        public const int vkDELETE = 0x2E;
        public const int vkHELP = 0x2F;

        /* vk0 - vk9 are the same as ASCII '0' - '9' (0x30 - 0x39) */
        /* 0x3A - 0x40  未定義 */

        public const int vk0 = 0x30;
        public const int vk1 = 0x31;
        public const int vk2 = 0x32;
        public const int vk3 = 0x33;
        public const int vk4 = 0x34;
        public const int vk5 = 0x35;
        public const int vk6 = 0x36;
        public const int vk7 = 0x37;
        public const int vk8 = 0x38;
        public const int vk9 = 0x39;

        /// <summary>
        /// Letter codes equal the ASCII capitals 'A' to 'Z'. KeyCodeList gives 'a' and 'A' the same
        /// code, 0x41, and tells them apart by KEYCODE_NOCAPS versus KEYCODE_CAPS.
        /// </summary>
        public const int vkA = 0x41;
        public const int vkB = 0x42;
        public const int vkC = 0x43;
        public const int vkD = 0x44;
        public const int vkE = 0x45;
        public const int vkF = 0x46;
        public const int vkG = 0x47;
        public const int vkH = 0x48;
        public const int vkI = 0x49;
        public const int vkJ = 0x4A;
        public const int vkK = 0x4B;
        public const int vkL = 0x4C;
        public const int vkM = 0x4D;
        public const int vkN = 0x4E;
        /// <summary>
        /// Kana labels in KeyCodeList reuse letter, digit and punctuation codes, because each kana
        /// shares a key with one of them: ﾁ is 0x41 like vkA, and ｱ is 0x33 like vk3.
        /// </summary>
        public const int vkO = 0x4F;
        public const int vkP = 0x50;
        public const int vkQ = 0x51;
        public const int vkR = 0x52;
        public const int vkS = 0x53;
        public const int vkT = 0x54;
        public const int vkU = 0x55;
        public const int vkV = 0x56;
        public const int vkW = 0x57;
        public const int vkX = 0x58;
        public const int vkY = 0x59;
        /// <summary>
        /// ﾂ and the small ｯ both use 0x5A and differ only by KEYCODE_KANA versus KEYCODE_SKANA.
        /// </summary>
        public const int vkZ = 0x5A;

        /// <summary>
        /// The Win, WIN, Win(ロック) and Win(単独) labels all use 0x5B, the left key.
        /// </summary>
        public const int vkLWIN = 0x5B;
        public const int vkRWIN = 0x5C;
        /// <summary>
        /// Applications (context-menu) key; the App label uses it.
        /// </summary>
        public const int vkAPPS = 0x5D;

        public const int vkSLEEP = 0x5F;

        /// <summary>
        /// Keypad digits: vkNUMPADn = 0x60 + n, e.g. 7(ﾃﾝｷｰ) maps to 0x67.
        /// </summary>
        public const int vkNUMPAD0 = 0x60;
        public const int vkNUMPAD1 = 0x61;
        public const int vkNUMPAD2 = 0x62;
        public const int vkNUMPAD3 = 0x63;
        public const int vkNUMPAD4 = 0x64;
        public const int vkNUMPAD5 = 0x65;
        public const int vkNUMPAD6 = 0x66;
        public const int vkNUMPAD7 = 0x67;
        public const int vkNUMPAD8 = 0x68;
        public const int vkNUMPAD9 = 0x69;
        /// <summary>
        /// Keypad operators run from 0x6A to 0x6F; 0x6C is the separator, which the ,(ﾃﾝｷｰ) label
        /// uses.
        /// </summary>
        public const int vkMULTIPLY = 0x6A;
        public const int vkADD = 0x6B;
        public const int vkSEPARATOR = 0x6C;
        public const int vkSUBTRACT = 0x6D;
        public const int vkDECIMAL = 0x6E;
        public const int vkDIVIDE = 0x6F;
        /// <summary>
        /// Function keys: vkFn = 0x6F + n, so F12 is 0x7B and F24 is 0x87. KeyCodeList's vf･n
        /// labels carry on from f･10 at F11, e.g. vf･1 is 0x7A and vf･5 is 0x7E (F15).
        /// </summary>
        public const int vkF1 = 0x70;
        public const int vkF2 = 0x71;
        public const int vkF3 = 0x72;
        public const int vkF4 = 0x73;
        public const int vkF5 = 0x74;
        public const int vkF6 = 0x75;
        public const int vkF7 = 0x76;
        public const int vkF8 = 0x77;
        public const int vkF9 = 0x78;
        public const int vkF10 = 0x79;
        public const int vkF11 = 0x7A;
        public const int vkF12 = 0x7B;
        public const int vkF13 = 0x7C;
        public const int vkF14 = 0x7D;
        public const int vkF15 = 0x7E;
        public const int vkF16 = 0x7F;
        public const int vkF17 = 0x80;
        public const int vkF18 = 0x81;
        public const int vkF19 = 0x82;
        public const int vkF20 = 0x83;
        public const int vkF21 = 0x84;
        public const int vkF22 = 0x85;
        public const int vkF23 = 0x86;
        public const int vkF24 = 0x87;

        /// <summary>
        /// 0x88 to 0x8F have no names here.
        /// </summary>
        public const int vkNUMLOCK = 0x90;
        /// <summary>
        /// The ScrollLock label uses this code with KEYCODE_TENKEY mode.
        /// </summary>
        public const int vkSCROLL = 0x91;

        /// <summary>
        /// The =(ﾃﾝｷｰ) label in KeyCodeList uses 0x92.
        /// </summary>
        public const int vkOEM_NEC_EQUAL = 0x92;   // '=' key on asterisk

        /// <summary>
        /// Fujitsu/OASYS kbd definitions
        /// </summary>
        public const int vkOEM_FJ_JISHO = 0x92;   // 'Dictionary' key
        /// <summary>
        /// The JISHO value just above shares 0x92 with vkOEM_NEC_EQUAL, so the number alone does
        /// not say which of the two keys is meant.
        /// </summary>
        public const int vkOEM_FJ_MASSHOU = 0x93;   // 'Unregister word' key
        public const int vkOEM_FJ_TOUROKU = 0x94;   // 'Register word' key
        public const int vkOEM_FJ_LOYA = 0x95;   // 'Left OYAYUBI' key
        public const int vkOEM_FJ_ROYA = 0x96;   // 'Right OYAYUBI' key

        /// <summary>
        /// Left/right modifier codes come in pairs, with the left key even and the right key the
        /// next odd number, e.g. 0xA0/0xA1 for Shift. These are real key codes, unlike the flag
        /// values of vkSHIFT to vkWIN.
        /// </summary>
        public const int vkLSHIFT = 0xA0;
        public const int vkRSHIFT = 0xA1;
        public const int vkLCONTROL = 0xA2;
        public const int vkRCONTROL = 0xA3;
        public const int vkLMENU = 0xA4;
        public const int vkRMENU = 0xA5;

        /// <summary>
        /// Browser, volume, media and launch keys fill 0xA6 to 0xB7; no KeyCodeList label uses
        /// them.
        /// </summary>
        public const int vkBROWSER_BACK = 0xA6;
        public const int vkBROWSER_FORWARD = 0xA7;
        public const int vkBROWSER_REFRESH = 0xA8;
        public const int vkBROWSER_STOP = 0xA9;
        public const int vkBROWSER_SEARCH = 0xAA;
        public const int vkBROWSER_FAVORITES = 0xAB;
        public const int vkBROWSER_HOME = 0xAC;

        public const int vkVOLUME_MUTE = 0xAD;
        public const int vkVOLUME_DOWN = 0xAE;
        public const int vkVOLUME_UP = 0xAF;
        public const int vkMEDIA_NEXT_TRACK = 0xB0;
        public const int vkMEDIA_PREV_TRACK = 0xB1;
        public const int vkMEDIA_STOP = 0xB2;
        public const int vkMEDIA_PLAY_PAUSE = 0xB3;
        public const int vkLAUNCH_MAIL = 0xB4;
        public const int vkLAUNCH_MEDIA_SELECT = 0xB5;
        public const int vkLAUNCH_APP1 = 0xB6;
        public const int vkLAUNCH_APP2 = 0xB7;

        /// <summary>
        /// The US-layout notes here do not match every KeyCodeList label, so a code's meaning is
        /// read from the table entries: ';' uses 0xBB (noted '+'), ':' uses 0xBA (noted ';:') and
        /// '@' uses 0xC0 (noted '`~').
        /// </summary>
        public const int vkOEM_1 = 0xBA;   // ';:' for US
        public const int vkOEM_PLUS = 0xBB;   // '+' any country
        public const int vkOEM_COMMA = 0xBC;   // ',' any country
        public const int vkOEM_MINUS = 0xBD;   // '-' any country
        public const int vkOEM_PERIOD = 0xBE;   // '.' any country
        public const int vkOEM_2 = 0xBF;   // '/?' for US
        /// <summary>
        /// '~' and '`' each appear twice in KeyCodeList with 0xC0 and 0xDE swapped: '~' is 0xC0
        /// with last field 1 and 0xDE with 2, and '`' is the reverse.
        /// </summary>
        public const int vkOEM_3 = 0xC0;   // '`~' for US

        /// <summary>
        /// '[' is 0xDB and ']' is 0xDD in the table; the kana ﾟ and ｢ also use 0xDB.
        /// </summary>
        public const int vkOEM_4 = 0xDB;  //  '[{' for US
        public const int vkOEM_5 = 0xDC;  //  '\|' for US
        public const int vkOEM_6 = 0xDD;  //  ']}' for US
        public const int vkOEM_7 = 0xDE;  //  ''"' for US
        /// <summary>
        /// 0xDF and 0xE2 form a pair in KeyCodeList: ﾛ and '_' each appear twice, first with 0xDF
        /// and last field 1, then with 0xE2 and last field 2. A search that stops at the first
        /// matching label therefore returns the 0xDF entry.
        /// </summary>
        public const int vkOEM_8 = 0xDF;
        public const int vkOEM_AX = 0xE1;  //  'AX' key on Japanese AX kbd
        public const int vkOEM_102 = 0xE2;  //  "<>" or "\|" on RT 102-key kbd.
        public const int vkICO_HELP = 0xE3;  //  Help key on ICO
        public const int vkICO_00 = 0xE4;  //  00 key on ICO

        /// <summary>
        /// Windows reports this code in place of the real key when an IME has taken the keystroke.
        /// </summary>
        public const int vkPROCESSKEY = 0xE5;

        public const int vkICO_CLEAR = 0xE6;

        /// <summary>
        /// Lets Unicode characters be sent as though they were keystrokes, with the character
        /// carried in the scan-code field.
        /// </summary>
        public const int vkPACKET = 0xE7;

        /// <summary>Nokia/Ericsson definitions</summary>
        public const int vkOEM_RESET = 0xE9;
        public const int vkOEM_JUMP = 0xEA;
        public const int vkOEM_PA1 = 0xEB;
        public const int vkOEM_PA2 = 0xEC;
        public const int vkOEM_PA3 = 0xED;
        public const int vkOEM_WSCTRL = 0xEE;
        public const int vkOEM_CUSEL = 0xEF;
        /// <summary>
        /// 0xF0 to 0xF4 serve KeyCodeList's Japanese mode keys: 英数 uses 0xF0, カタカナひらがな uses 0xF0
        /// with 0xF2 as its second code, and 半角/全角 uses 0xF4 with 0xF3.
        /// </summary>
        public const int vkOEM_ATTN = 0xF0;
        public const int vkOEM_FINISH = 0xF1;
        public const int vkOEM_COPY = 0xF2;
        public const int vkOEM_AUTO = 0xF3;
        public const int vkOEM_ENLW = 0xF4;
        public const int vkOEM_BACKTAB = 0xF5;

        /// <summary>
        /// 0xF6 to 0xFB have no labels in KeyCodeList.
        /// </summary>
        public const int vkATTN = 0xF6;
        public const int vkCRSEL = 0xF7;
        public const int vkEXSEL = 0xF8;
        public const int vkEREOF = 0xF9;
        public const int vkPLAY = 0xFA;
        public const int vkZOOM = 0xFB;

        public const int vkNONAME = 0xFC;

        public const int vkPA1 = 0xFD;
        /// <summary>
        /// 0xFE is the highest code named here, so every constant in this set except the four
        /// modifier flags fits in one byte. The KeyCodeList that follows is built once by its
        /// static initializer, and every reader shares that array. It ends with an entry whose mode
        /// is KEYCODE_NONE and whose codes are all 0.
        /// </summary>
        public const int vkOEM_CLEAR = 0xFE;

        //キーコードリスト
        public static KEYCODELIST[] KeyCodeList = new[] 
        {
            new KEYCODELIST("0",_KeyCodeMode.KEYCODE_NORMAL,0x30,0,0),
            new KEYCODELIST("1",_KeyCodeMode.KEYCODE_NORMAL,0x31,0,0),
            new KEYCODELIST("2",_KeyCodeMode.KEYCODE_NORMAL,0x32,0,0),
            new KEYCODELIST("3",_KeyCodeMode.KEYCODE_NORMAL,0x33,0,0),
            new KEYCODELIST("4",_KeyCodeMode.KEYCODE_NORMAL,0x34,0,0),
            new KEYCODELIST("5",_KeyCodeMode.KEYCODE_NORMAL,0x35,0,0),
            new KEYCODELIST("6",_KeyCodeMode.KEYCODE_NORMAL,0x36,0,0),
            new KEYCODELIST("7",_KeyCodeMode.KEYCODE_NORMAL,0x37,0,0),
            new KEYCODELIST("8",_KeyCodeMode.KEYCODE_NORMAL,0x38,0,0),
            new KEYCODELIST("9",_KeyCodeMode.KEYCODE_NORMAL,0x39,0,0),
            new KEYCODELIST("0(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x60,0,0),
            new KEYCODELIST("1(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x61,0,0),
            new KEYCODELIST("2(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x62,0,0),
            new KEYCODELIST("3(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x63,0,0),
            new KEYCODELIST("4(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x64,0,0),
            new KEYCODELIST("5(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x65,0,0),
            new KEYCODELIST("6(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x66,0,0),
            new KEYCODELIST("7(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x67,0,0),
            new KEYCODELIST("8(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x68,0,0),
            new KEYCODELIST("9(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x69,0,0),
            new KEYCODELIST("a",_KeyCodeMode.KEYCODE_NOCAPS,0x41,0,0),
            new KEYCODELIST("b",_KeyCodeMode.KEYCODE_NOCAPS,0x42,0,0),
            new KEYCODELIST("c",_KeyCodeMode.KEYCODE_NOCAPS,0x43,0,0),
            new KEYCODELIST("d",_KeyCodeMode.KEYCODE_NOCAPS,0x44,0,0),
            new KEYCODELIST("e",_KeyCodeMode.KEYCODE_NOCAPS,0x45,0,0),
            new KEYCODELIST("f",_KeyCodeMode.KEYCODE_NOCAPS,0x46,0,0),
            new KEYCODELIST("g",_KeyCodeMode.KEYCODE_NOCAPS,0x47,0,0),
            new KEYCODELIST("h",_KeyCodeMode.KEYCODE_NOCAPS,0x48,0,0),
            new KEYCODELIST("i",_KeyCodeMode.KEYCODE_NOCAPS,0x49,0,0),
            new KEYCODELIST("j",_KeyCodeMode.KEYCODE_NOCAPS,0x4A,0,0),
            new KEYCODELIST("k",_KeyCodeMode.KEYCODE_NOCAPS,0x4B,0,0),
            new KEYCODELIST("l",_KeyCodeMode.KEYCODE_NOCAPS,0x4C,0,0),
            new KEYCODELIST("m",_KeyCodeMode.KEYCODE_NOCAPS,0x4D,0,0),
            new KEYCODELIST("n",_KeyCodeMode.KEYCODE_NOCAPS,0x4E,0,0),
            new KEYCODELIST("o",_KeyCodeMode.KEYCODE_NOCAPS,0x4F,0,0),
            new KEYCODELIST("p",_KeyCodeMode.KEYCODE_NOCAPS,0x50,0,0),
            new KEYCODELIST("q",_KeyCodeMode.KEYCODE_NOCAPS,0x51,0,0),
            new KEYCODELIST("r",_KeyCodeMode.KEYCODE_NOCAPS,0x52,0,0),
            new KEYCODELIST("s",_KeyCodeMode.KEYCODE_NOCAPS,0x53,0,0),
            new KEYCODELIST("t",_KeyCodeMode.KEYCODE_NOCAPS,0x54,0,0),
            new KEYCODELIST("u",_KeyCodeMode.KEYCODE_NOCAPS,0x55,0,0),
            new KEYCODELIST("v",_KeyCodeMode.KEYCODE_NOCAPS, 0x56,0,0),
            new KEYCODELIST("w",_KeyCodeMode.KEYCODE_NOCAPS,0x57,0,0),
            new KEYCODELIST("x",_KeyCodeMode.KEYCODE_NOCAPS,0x58,0,0),
            new KEYCODELIST("y",_KeyCodeMode.KEYCODE_NOCAPS,0x59,0,0),
            new KEYCODELIST("z",_KeyCodeMode.KEYCODE_NOCAPS,0x5A,0,0),
            new KEYCODELIST("A",_KeyCodeMode.KEYCODE_CAPS,(0x41 ),0,0),
            new KEYCODELIST("B",_KeyCodeMode.KEYCODE_CAPS,(0x42 ),0,0),
            new KEYCODELIST("C",_KeyCodeMode.KEYCODE_CAPS,(0x43 ),0,0),
            new KEYCODELIST("D",_KeyCodeMode.KEYCODE_CAPS,(0x44 ),0,0),
            new KEYCODELIST("E",_KeyCodeMode.KEYCODE_CAPS,(0x45 ),0,0),
            new KEYCODELIST("F",_KeyCodeMode.KEYCODE_CAPS,(0x46 ),0,0),
            new KEYCODELIST("G",_KeyCodeMode.KEYCODE_CAPS,(0x47 ),0,0),
            new KEYCODELIST("H",_KeyCodeMode.KEYCODE_CAPS,(0x48 ),0,0),
            new KEYCODELIST("I",_KeyCodeMode.KEYCODE_CAPS,(0x49 ),0,0),
            new KEYCODELIST("J",_KeyCodeMode.KEYCODE_CAPS,(0x4A ),0,0),
            new KEYCODELIST("K",_KeyCodeMode.KEYCODE_CAPS,(0x4B ),0,0),
            new KEYCODELIST("L",_KeyCodeMode.KEYCODE_CAPS,(0x4C ),0,0),
            new KEYCODELIST("M",_KeyCodeMode.KEYCODE_CAPS,(0x4D ),0,0),
            new KEYCODELIST("N",_KeyCodeMode.KEYCODE_CAPS,(0x4E ),0,0),
            new KEYCODELIST("O",_KeyCodeMode.KEYCODE_CAPS,(0x4F ),0,0),
            new KEYCODELIST("P",_KeyCodeMode.KEYCODE_CAPS,(0x50 ),0,0),
            new KEYCODELIST("Q",_KeyCodeMode.KEYCODE_CAPS,(0x51 ),0,0),
            new KEYCODELIST("R",_KeyCodeMode.KEYCODE_CAPS,(0x52 ),0,0),
            new KEYCODELIST("S",_KeyCodeMode.KEYCODE_CAPS,(0x53 ),0,0),
            new KEYCODELIST("T",_KeyCodeMode.KEYCODE_CAPS,(0x54 ),0,0),
            new KEYCODELIST("U",_KeyCodeMode.KEYCODE_CAPS,(0x55 ),0,0),
            new KEYCODELIST("V",_KeyCodeMode.KEYCODE_CAPS,(0x56 ),0,0),
            new KEYCODELIST("W",_KeyCodeMode.KEYCODE_CAPS,(0x57 ),0,0),
            new KEYCODELIST("X",_KeyCodeMode.KEYCODE_CAPS,(0x58 ),0,0),
            new KEYCODELIST("Y",_KeyCodeMode.KEYCODE_CAPS,(0x59 ),0,0),
            new KEYCODELIST("Z",_KeyCodeMode.KEYCODE_CAPS,(0x5A ),0,0),
            new KEYCODELIST("ｱ",_KeyCodeMode.KEYCODE_KANA,0x33,0,0),
            new KEYCODELIST("ｲ",_KeyCodeMode.KEYCODE_KANA,0x45,0,0),
            new KEYCODELIST("ｳ",_KeyCodeMode.KEYCODE_KANA,0x34,0,0),
            new KEYCODELIST("ｴ",_KeyCodeMode.KEYCODE_KANA,0x35,0,0),
            new KEYCODELIST("ｵ",_KeyCodeMode.KEYCODE_KANA,0x36,0,0),
            new KEYCODELIST("ｶ",_KeyCodeMode.KEYCODE_KANA,0x54,0,0),
            new KEYCODELIST("ｷ",_KeyCodeMode.KEYCODE_KANA,0x47,0,0),
            new KEYCODELIST("ｸ",_KeyCodeMode.KEYCODE_KANA,0x48,0,0),
            new KEYCODELIST("ｹ",_KeyCodeMode.KEYCODE_KANA,0xBA,0,0),
            new KEYCODELIST("ｺ",_KeyCodeMode.KEYCODE_KANA,0x42,0,0),
            new KEYCODELIST("ｻ",_KeyCodeMode.KEYCODE_KANA,0x58,0,0),
            new KEYCODELIST("ｼ",_KeyCodeMode.KEYCODE_KANA,0x44,0,0),
            new KEYCODELIST("ｽ",_KeyCodeMode.KEYCODE_KANA,0x52,0,0),
            new KEYCODELIST("ｾ",_KeyCodeMode.KEYCODE_KANA,0x50,0,0),
            new KEYCODELIST("ｿ",_KeyCodeMode.KEYCODE_KANA,0x43,0,0),
            new KEYCODELIST("ﾀ",_KeyCodeMode.KEYCODE_KANA,0x51,0,0),
            new KEYCODELIST("ﾁ",_KeyCodeMode.KEYCODE_KANA,0x41,0,0),
            new KEYCODELIST("ﾂ",_KeyCodeMode.KEYCODE_KANA,0x5A,0,0),
            new KEYCODELIST("ﾃ",_KeyCodeMode.KEYCODE_KANA,0x57,0,0),
            new KEYCODELIST("ﾄ",_KeyCodeMode.KEYCODE_KANA,0x53,0,0),
            new KEYCODELIST("ﾅ",_KeyCodeMode.KEYCODE_KANA,0x55,0,0),
            new KEYCODELIST("ﾆ",_KeyCodeMode.KEYCODE_KANA,0x49,0,0),
            new KEYCODELIST("ﾇ",_KeyCodeMode.KEYCODE_KANA,0x31,0,0),
            new KEYCODELIST("ﾈ",_KeyCodeMode.KEYCODE_KANA,0xBC,0,0),
            new KEYCODELIST("ﾉ",_KeyCodeMode.KEYCODE_KANA,0x4B,0,0),
            new KEYCODELIST("ﾊ",_KeyCodeMode.KEYCODE_KANA,0x46,0,0),
            new KEYCODELIST("ﾋ",_KeyCodeMode.KEYCODE_KANA,0x56,0,0),
            new KEYCODELIST("ﾌ",_KeyCodeMode.KEYCODE_KANA,0x32,0,0),
            new KEYCODELIST("ﾍ",_KeyCodeMode.KEYCODE_KANA,0xDE,0,0),
            new KEYCODELIST("ﾎ",_KeyCodeMode.KEYCODE_KANA,0xBD,0,0),
            new KEYCODELIST("ﾏ",_KeyCodeMode.KEYCODE_KANA,0x4A,0,0),
            new KEYCODELIST("ﾐ",_KeyCodeMode.KEYCODE_KANA,0x4E,0,0),
            new KEYCODELIST("ﾑ",_KeyCodeMode.KEYCODE_KANA,0xDD,0,0),
            new KEYCODELIST("ﾒ",_KeyCodeMode.KEYCODE_KANA,0xBF,0,0),
            new KEYCODELIST("ﾓ",_KeyCodeMode.KEYCODE_KANA,0x4D,0,0),
            new KEYCODELIST("ﾔ",_KeyCodeMode.KEYCODE_KANA,0x37,0,0),
            new KEYCODELIST("ﾕ",_KeyCodeMode.KEYCODE_KANA,0x38,0,0),
            new KEYCODELIST("ﾖ",_KeyCodeMode.KEYCODE_KANA,0x39,0,0),
            new KEYCODELIST("ﾗ",_KeyCodeMode.KEYCODE_KANA,0x4F,0,0),
            new KEYCODELIST("ﾘ",_KeyCodeMode.KEYCODE_KANA,0x4C,0,0),
            new KEYCODELIST("ﾙ",_KeyCodeMode.KEYCODE_KANA,0xBE,0,0),
            new KEYCODELIST("ﾚ",_KeyCodeMode.KEYCODE_KANA,0xBB,0,0),
            new KEYCODELIST("ﾛ",_KeyCodeMode.KEYCODE_KANA,0xDF,0,1),
            new KEYCODELIST("ﾛ",_KeyCodeMode.KEYCODE_KANA,0xE2,0,2),
            new KEYCODELIST("ﾜ",_KeyCodeMode.KEYCODE_KANA,0x30,0,0),
            new KEYCODELIST("ﾝ",_KeyCodeMode.KEYCODE_KANA,0x59,0,0),
            new KEYCODELIST("ﾞ",_KeyCodeMode.KEYCODE_KANA,0xC0,0,0),
            new KEYCODELIST("ﾟ",_KeyCodeMode.KEYCODE_KANA,0xDB,0,0),
            new KEYCODELIST("ｦ",_KeyCodeMode.KEYCODE_SKANA,0x30,0,0),
            new KEYCODELIST("ｧ",_KeyCodeMode.KEYCODE_SKANA,0x33,0,0),
            new KEYCODELIST("ｨ",_KeyCodeMode.KEYCODE_SKANA,0x45,0,0),
            new KEYCODELIST("ｩ",_KeyCodeMode.KEYCODE_SKANA,0x34,0,0),
            new KEYCODELIST("ｪ",_KeyCodeMode.KEYCODE_SKANA,0x35,0,0),
            new KEYCODELIST("ｫ",_KeyCodeMode.KEYCODE_SKANA,0x36,0,0),
            new KEYCODELIST("ｯ",_KeyCodeMode.KEYCODE_SKANA,0x5A,0,0),
            new KEYCODELIST("ｬ",_KeyCodeMode.KEYCODE_SKANA,0x37,0,0),
            new KEYCODELIST("ｭ",_KeyCodeMode.KEYCODE_SKANA,0x38,0,0),
            new KEYCODELIST("ｮ",_KeyCodeMode.KEYCODE_SKANA,0x39,0,0),
            new KEYCODELIST("｢",_KeyCodeMode.KEYCODE_SKANA,0xDB,0,0),
            new KEYCODELIST("｣",_KeyCodeMode.KEYCODE_SKANA,0xDD,0,0),
            new KEYCODELIST("､",_KeyCodeMode.KEYCODE_SKANA,0xBC,0,0),
            new KEYCODELIST("｡",_KeyCodeMode.KEYCODE_SKANA,0xBE,0,0),
            new KEYCODELIST("･",_KeyCodeMode.KEYCODE_SKANA,0xBF,0,0),
            new KEYCODELIST("ｰ",_KeyCodeMode.KEYCODE_SKANA,0xDC,0,0),
            new KEYCODELIST("F1",_KeyCodeMode.KEYCODE_NORMAL,0x70,0,2),
            new KEYCODELIST("F2",_KeyCodeMode.KEYCODE_NORMAL,0x71,0,2),
            new KEYCODELIST("F3",_KeyCodeMode.KEYCODE_NORMAL,0x72,0,2),
            new KEYCODELIST("F4",_KeyCodeMode.KEYCODE_NORMAL,0x73,0,2),
            new KEYCODELIST("F5",_KeyCodeMode.KEYCODE_NORMAL,0x74,0,2),
            new KEYCODELIST("F6",_KeyCodeMode.KEYCODE_NORMAL,0x75,0,2),
            new KEYCODELIST("F7",_KeyCodeMode.KEYCODE_NORMAL,0x76,0,2),
            new KEYCODELIST("F8",_KeyCodeMode.KEYCODE_NORMAL,0x77,0,2),
            new KEYCODELIST("F9",_KeyCodeMode.KEYCODE_NORMAL,0x78,0,2),
            new KEYCODELIST("F10",_KeyCodeMode.KEYCODE_NORMAL,0x79,0,2),
            new KEYCODELIST("F11",_KeyCodeMode.KEYCODE_NORMAL,0x7A,0,2),
            new KEYCODELIST("F12",_KeyCodeMode.KEYCODE_NORMAL,0x7B,0,2),
            new KEYCODELIST("f1",_KeyCodeMode.KEYCODE_NORMAL,0x70,0,2),
            new KEYCODELIST("f2",_KeyCodeMode.KEYCODE_NORMAL,0x71,0,2),
            new KEYCODELIST("f3",_KeyCodeMode.KEYCODE_NORMAL,0x72,0,2),
            new KEYCODELIST("f4",_KeyCodeMode.KEYCODE_NORMAL,0x73,0,2),
            new KEYCODELIST("f5",_KeyCodeMode.KEYCODE_NORMAL,0x74,0,2),
            new KEYCODELIST("f6",_KeyCodeMode.KEYCODE_NORMAL,0x75,0,2),
            new KEYCODELIST("f7",_KeyCodeMode.KEYCODE_NORMAL,0x76,0,2),
            new KEYCODELIST("f8",_KeyCodeMode.KEYCODE_NORMAL,0x77,0,2),
            new KEYCODELIST("f9",_KeyCodeMode.KEYCODE_NORMAL,0x78,0,2),
            new KEYCODELIST("f10",_KeyCodeMode.KEYCODE_NORMAL,0x79,0,2),
            new KEYCODELIST("f11",_KeyCodeMode.KEYCODE_NORMAL,0x7A,0,2),
            new KEYCODELIST("f12",_KeyCodeMode.KEYCODE_NORMAL,0x7B,0,2),
            new KEYCODELIST("f･1",_KeyCodeMode.KEYCODE_NORMAL,0x70,0,1),
            new KEYCODELIST("f･2",_KeyCodeMode.KEYCODE_NORMAL,0x71,0,1),
            new KEYCODELIST("f･3",_KeyCodeMode.KEYCODE_NORMAL,0x72,0,1),
            new KEYCODELIST("f･4",_KeyCodeMode.KEYCODE_NORMAL,0x73,0,1),
            new KEYCODELIST("f･5",_KeyCodeMode.KEYCODE_NORMAL,0x74,0,1),
            new KEYCODELIST("f･6",_KeyCodeMode.KEYCODE_NORMAL,0x75,0,1),
            new KEYCODELIST("f･7",_KeyCodeMode.KEYCODE_NORMAL,0x76,0,1),
            new KEYCODELIST("f･8",_KeyCodeMode.KEYCODE_NORMAL,0x77,0,1),
            new KEYCODELIST("f･9",_KeyCodeMode.KEYCODE_NORMAL,0x78,0,1),
            new KEYCODELIST("f･10",_KeyCodeMode.KEYCODE_NORMAL,0x79,0,1),
            new KEYCODELIST("vf･1",_KeyCodeMode.KEYCODE_NORMAL,0x7A,0,1),
            new KEYCODELIST("vf･2",_KeyCodeMode.KEYCODE_NORMAL,0x7B,0,1),
            new KEYCODELIST("vf･3",_KeyCodeMode.KEYCODE_NORMAL,0x7C,0,1),
            new KEYCODELIST("vf･4",_KeyCodeMode.KEYCODE_NORMAL,0x7D,0,1),
            new KEYCODELIST("vf･5",_KeyCodeMode.KEYCODE_NORMAL,0x7E,0,1),
            new KEYCODELIST("\t",_KeyCodeMode.KEYCODE_NORMAL,0x32,0,0),
            new KEYCODELIST("-",_KeyCodeMode.KEYCODE_NORMAL,0xBD,0,0),
            new KEYCODELIST("^",_KeyCodeMode.KEYCODE_NORMAL,0xDE,0,0),
            new KEYCODELIST("\\",_KeyCodeMode.KEYCODE_NORMAL,0xDC,0,0),
            new KEYCODELIST("@",_KeyCodeMode.KEYCODE_NORMAL,0xC0,0,0),
            new KEYCODELIST("[",_KeyCodeMode.KEYCODE_NORMAL,0xDB,0,0),
            new KEYCODELIST(";",_KeyCodeMode.KEYCODE_NORMAL,0xBB,0,0),
            new KEYCODELIST(":",_KeyCodeMode.KEYCODE_NORMAL,0xBA,0,0),
            new KEYCODELIST("]",_KeyCodeMode.KEYCODE_NORMAL,0xDD,0,0),
            new KEYCODELIST("，", _KeyCodeMode.KEYCODE_NORMAL,0xBC,0,0),
            new KEYCODELIST(",",_KeyCodeMode.KEYCODE_NORMAL,0xBC,0,0),
            new KEYCODELIST(".",_KeyCodeMode.KEYCODE_NORMAL,0xBE,0,0),
            new KEYCODELIST("/",_KeyCodeMode.KEYCODE_NORMAL,0xBF,0,0),
            new KEYCODELIST("!",_KeyCodeMode.KEYCODE_SHIFT,0x31,0,0),
            new KEYCODELIST("\"",_KeyCodeMode.KEYCODE_SHIFT,0x32,0,0),
            new KEYCODELIST("#",_KeyCodeMode.KEYCODE_SHIFT,0x33,0,0),
            new KEYCODELIST("$",_KeyCodeMode.KEYCODE_SHIFT,0x34,0,0),
            new KEYCODELIST("%",_KeyCodeMode.KEYCODE_SHIFT,0x35,0,0),
            new KEYCODELIST("&",_KeyCodeMode.KEYCODE_SHIFT,0x36,0,0),
            new KEYCODELIST("'",_KeyCodeMode.KEYCODE_SHIFT,0x37,0,0),
            new KEYCODELIST("(",_KeyCodeMode.KEYCODE_SHIFT,0x38,0,0),
            new KEYCODELIST(")",_KeyCodeMode.KEYCODE_SHIFT,0x39,0,0),
            new KEYCODELIST("~",_KeyCodeMode.KEYCODE_SHIFT,0xC0,0,1),
            new KEYCODELIST("~",_KeyCodeMode.KEYCODE_SHIFT,0xDE,0,2),
            new KEYCODELIST("=",_KeyCodeMode.KEYCODE_SHIFT, 0xBD,0,0),
            new KEYCODELIST("|",_KeyCodeMode.KEYCODE_SHIFT,0xDC,0,0),
            new KEYCODELIST("`",_KeyCodeMode.KEYCODE_SHIFT,0xDE,0,1),
            new KEYCODELIST("`",_KeyCodeMode.KEYCODE_SHIFT,0xC0,0,2),
            new KEYCODELIST("{",_KeyCodeMode.KEYCODE_SHIFT,0xDB,0,0),
            new KEYCODELIST("+",_KeyCodeMode.KEYCODE_SHIFT,0xBB,0,0),
            new KEYCODELIST("*",_KeyCodeMode.KEYCODE_SHIFT,0xBA,0,0),
            new KEYCODELIST("}",_KeyCodeMode.KEYCODE_SHIFT,0xDD,0,0),
            new KEYCODELIST("<",_KeyCodeMode.KEYCODE_SHIFT,0xBC,0,0),
            new KEYCODELIST(">",_KeyCodeMode.KEYCODE_SHIFT,0xBE,0,0),
            new KEYCODELIST("?",_KeyCodeMode.KEYCODE_SHIFT,0xBF,0,0),
            new KEYCODELIST("_",_KeyCodeMode.KEYCODE_SHIFT,0xDF,0,1),
            new KEYCODELIST("_",_KeyCodeMode.KEYCODE_SHIFT,0xE2,0,2),
            new KEYCODELIST("STOP",_KeyCodeMode.KEYCODE_TENKEY,0x13,0,1),
            new KEYCODELIST("Pause",_KeyCodeMode.KEYCODE_TENKEY,0x13,0,2),
            new KEYCODELIST("COPY",_KeyCodeMode.KEYCODE_TENKEY,0x2C,0,1),
            new KEYCODELIST("PrintScreen",_KeyCodeMode.KEYCODE_TENKEY,0x2C,0,2),
            new KEYCODELIST("ScrollLock",_KeyCodeMode.KEYCODE_TENKEY,0x91,0,2),
            new KEYCODELIST("ESC",_KeyCodeMode.KEYCODE_NORMAL,0x1B,0,1),
            new KEYCODELIST("Esc",_KeyCodeMode.KEYCODE_NORMAL,0x1B,0,2),
            new KEYCODELIST("TAB",_KeyCodeMode.KEYCODE_NORMAL,0x09,0,1),
            new KEYCODELIST("Tab",_KeyCodeMode.KEYCODE_NORMAL,0x09,0,2),
            new KEYCODELIST("CTRL",_KeyCodeMode.KEYCODE_NORMAL,0x00020000,0,1),
            new KEYCODELIST("Ctrl",_KeyCodeMode.KEYCODE_NORMAL,0x00020000,0,2),
            new KEYCODELIST("CAPS",_KeyCodeMode.KEYCODE_NORMAL,0x14,0,0),
            new KEYCODELIST("英数",_KeyCodeMode.KEYCODE_NORMAL,0xF0,0,2),
            new KEYCODELIST("SHIFT",_KeyCodeMode.KEYCODE_NORMAL,0x00010000,0,1),
            new KEYCODELIST("Shift",_KeyCodeMode.KEYCODE_NORMAL,0x00010000,0,2),
            new KEYCODELIST("かな",_KeyCodeMode.KEYCODE_NORMAL,0x15,0,1),
            new KEYCODELIST("GRPH(ロック)",_KeyCodeMode.KEYCODE_NORMAL,0x00040000,0,1),
            new KEYCODELIST("GRPH(単独)",_KeyCodeMode.KEYCODE_NORMAL,0x00040000,0,1),
            new KEYCODELIST("GRPH",_KeyCodeMode.KEYCODE_NORMAL,0x00040000,0,1),
            new KEYCODELIST("Alt(ロック)",_KeyCodeMode.KEYCODE_NORMAL,0x00040000,0,2),
            new KEYCODELIST("Alt(単独)",_KeyCodeMode.KEYCODE_NORMAL,0x00040000,0,2),
            new KEYCODELIST("Alt",_KeyCodeMode.KEYCODE_NORMAL,0x00040000,0,2),
            new KEYCODELIST("ALT",_KeyCodeMode.KEYCODE_NORMAL,0x00040000,0,2),
            new KEYCODELIST("Win(ロック)",_KeyCodeMode.KEYCODE_NORMAL,0x5B,0,0),
            new KEYCODELIST("Win(単独)",_KeyCodeMode.KEYCODE_NORMAL,0x5B,0,0),
            new KEYCODELIST("Win",_KeyCodeMode.KEYCODE_NORMAL,0x5B,0,0),
            new KEYCODELIST("WIN",_KeyCodeMode.KEYCODE_NORMAL,0x5B,0,0),
            new KEYCODELIST("App",_KeyCodeMode.KEYCODE_NORMAL,0x5D,0,0),
            new KEYCODELIST("無変換",_KeyCodeMode.KEYCODE_NORMAL,0x1D,0,2),
            new KEYCODELIST("変換",_KeyCodeMode.KEYCODE_NORMAL,0x1C,0,2),
            new KEYCODELIST("カタカナひらがな",_KeyCodeMode.KEYCODE_NORMAL,0xF0,0xF2,2),
            new KEYCODELIST("NFER",_KeyCodeMode.KEYCODE_NORMAL,0x1D,0,1),
            new KEYCODELIST("SPACE",_KeyCodeMode.KEYCODE_NORMAL,0x20,0,0),
            new KEYCODELIST("XFER",_KeyCodeMode.KEYCODE_NORMAL,0x19,0,1),
            new KEYCODELIST("BS",_KeyCodeMode.KEYCODE_NORMAL,0x8,0,1),
            new KEYCODELIST("BackSpace",_KeyCodeMode.KEYCODE_NORMAL,0x8,0,2),
            new KEYCODELIST("RETURN",_KeyCodeMode.KEYCODE_NORMAL,0xD,0,1),
            new KEYCODELIST("Enter",_KeyCodeMode.KEYCODE_NORMAL,0xD,0,2),
            new KEYCODELIST("INS",_KeyCodeMode.KEYCODE_TENKEY,0x2D,0,1),
            new KEYCODELIST("Insert",_KeyCodeMode.KEYCODE_TENKEY,0x2D,0,2),
            new KEYCODELIST("DEL",_KeyCodeMode.KEYCODE_TENKEY,0x2E,0,1),
            new KEYCODELIST("Delete",_KeyCodeMode.KEYCODE_TENKEY,0x2E,0,2),
            new KEYCODELIST("HELP",_KeyCodeMode.KEYCODE_NORMAL,0x23,0,1),
            new KEYCODELIST("End",_KeyCodeMode.KEYCODE_TENKEY,0x23,0,2),
            new KEYCODELIST("ROLLDOWN",_KeyCodeMode.KEYCODE_TENKEY,0x21,0,1),
            new KEYCODELIST("PageUp",_KeyCodeMode.KEYCODE_TENKEY,0x21,0,2),
            new KEYCODELIST("ROLLUP",_KeyCodeMode.KEYCODE_TENKEY,0x22,0,1),
            new KEYCODELIST("PageDown",_KeyCodeMode.KEYCODE_TENKEY,0x22,0,2),
            new KEYCODELIST("HOMECLR",_KeyCodeMode.KEYCODE_TENKEY,0x24,0,1),
            new KEYCODELIST("Home",_KeyCodeMode.KEYCODE_TENKEY,0x24,0,2),
            new KEYCODELIST("↑",_KeyCodeMode.KEYCODE_TENKEY,0x26,0,0),
            new KEYCODELIST("↓",_KeyCodeMode.KEYCODE_TENKEY,0x28,0,0),
            new KEYCODELIST("←",_KeyCodeMode.KEYCODE_TENKEY,0x25,0,0),
            new KEYCODELIST("→",_KeyCodeMode.KEYCODE_TENKEY,0x27,0,0),
            new KEYCODELIST("NumLock",_KeyCodeMode.KEYCODE_NORMAL,0x90,0,2),
            new KEYCODELIST("-(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x6D,0,0),
            new KEYCODELIST("/(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x6F,0,0),
            new KEYCODELIST("*(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x6A,0,0),
            new KEYCODELIST("+(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x6B,0,0),
            new KEYCODELIST("=(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x92,0,0),
            new KEYCODELIST(".(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x6E,0,0),
            new KEYCODELIST(",(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0x6C,0,0),
            new KEYCODELIST("Ent(ﾃﾝｷｰ)",_KeyCodeMode.KEYCODE_TENKEY,0xD,0,0),

            new KEYCODELIST("半角／全角",_KeyCodeMode.KEYCODE_TWOMODE,0xF4,0xF3,2),
            new KEYCODELIST("半角/全角",_KeyCodeMode.KEYCODE_TWOMODE,0xF4,0xF3,2),

            new KEYCODELIST("FEP-ON",_KeyCodeMode.KEYCODE_SPECIAL,OPEKEY_FEPON   ,0,0),
            new KEYCODELIST("FEP-OFF",_KeyCodeMode.KEYCODE_SPECIAL,OPEKEY_FEPOFF  ,0,0),
            new KEYCODELIST("", _KeyCodeMode.KEYCODE_NONE,0,0,0)
        };
    }

}
