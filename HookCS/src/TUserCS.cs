/*
 * Builds and runs a tree of automation actions, such as key and mouse sends, timed waits, repeats,
 * point picking and region scans, which a single user switch steers. The public factory methods
 * return TAct nodes. DoAction wraps the script in an eBlock root and starts its first child. From
 * then on StartAct, OnTick and OnUserSwitchUp move TGlb.CurAct through the tree, sharing the start
 * time, point index and region list kept in TGlb, while 次を実行 steps to the next sibling or climbs
 * to the parent, re-entering Repeat and Stay containers. OnUserPaint draws each action's feedback
 * onto a background bitmap and copies it to the sheet when marked dirty. TScan and TScanKbd build
 * a tree over HTML elements and Slim collapses it.
 */
using mshtml;
using System;
using System.Collections.Generic;
using SHDocVw;
using System.Drawing;
using System.Windows.Forms;
using HookSys;

namespace HookCS
{
    public class TUserCS
    {
        /// <summary>
        /// Modifier flags sit above the low byte of a key code, so a chord is written as a sum:
        /// vkCONTROL + vkMENU + vkTAB is 0x20000 + 0x40000 + 0x09 = 0x60009, the value the
        /// app-switch action passes to THookSys.SendKey.
        /// </summary>
        public const int vkSHIFT = 0x10000;
        public const int vkCONTROL = 0x20000;
        public const int vkMENU = 0x40000;
        public const int vkWIN = 0x80000;

        /// <summary>
        /// The plain key constants are Windows virtual-key codes, and each fits in the low byte
        /// below the modifier flags.
        /// </summary>
        public const int vkBACK = 0x08;
        public const int vkTAB = 0x09;
        public const int vkCLEAR = 0x0C;
        public const int vkRETURN = 0x0D;
        public const int vkPAUSE = 0x13;
        public const int vkCAPITAL = 0x14;

        /// <summary>
        /// Several names share one code: vkKANA, vkHANGEUL and vkHANGUL are all 0x15, and vkHANJA
        /// and vkKANJI are both 0x19.
        /// </summary>
        public const int vkKANA = 0x15;
        public const int vkHANGEUL = 0x15;
        public const int vkHANGUL = 0x15;
        public const int vkJUNJA = 0x17;
        public const int vkFINAL = 0x18;
        public const int vkHANJA = 0x19;
        public const int vkKANJI = 0x19;
        public const int vkESCAPE = 0x1B;
        public const int vkCONVERT = 0x1C;
        public const int vkNONCONVERT = 0x1D;
        public const int vkACCEPT = 0x1E;
        public const int vkMODECHANGE = 0x1F;
        public const int vkSPACE = 0x20;
        public const int vkPRIOR = 0x21;
        public const int vkNEXT = 0x22;
        public const int vkEND = 0x23;
        public const int vkHOME = 0x24;
        public const int vkLEFT = 0x25;
        public const int vkUP = 0x26;
        public const int vkRIGHT = 0x27;
        public const int vkDOWN = 0x28;
        public const int vkSELECT = 0x29;
        public const int vkPRINT = 0x2A;
        public const int vkEXECUTE = 0x2B;
        public const int vkSNAPSHOT = 0x2C;
        public const int vkINSERT = 0x2D;
        public const int vkDELETE = 0x2E;
        public const int vkHELP = 0x2F;
        /// <summary>
        /// Digit and letter codes equal the ASCII codes of '0'-'9' and 'A'-'Z', so for example vkA
        /// is 'A' (0x41).
        /// </summary>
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
        public const int vkZ = 0x5A;
        public const int vkLWIN = 0x5B;
        public const int vkRWIN = 0x5C;
        public const int vkAPPS = 0x5D;
        public const int vkSLEEP = 0x5F;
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
        public const int vkMULTIPLY = 0x6A;
        public const int vkADD = 0x6B;
        public const int vkSEPARATOR = 0x6C;
        public const int vkSUBTRACT = 0x6D;
        public const int vkDECIMAL = 0x6E;
        public const int vkDIVIDE = 0x6F;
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
        public const int vkNUMLOCK = 0x90;
        public const int vkSCROLL = 0x91;
        /// <summary>
        /// vkOEM_NEC_EQUAL and vkOEM_FJ_JISHO share the value 0x92.
        /// </summary>
        public const int vkOEM_NEC_EQUAL = 0x92;
        public const int vkOEM_FJ_JISHO = 0x92;
        public const int vkOEM_FJ_MASSHOU = 0x93;
        public const int vkOEM_FJ_TOUROKU = 0x94;
        public const int vkOEM_FJ_LOYA = 0x95;
        public const int vkOEM_FJ_ROYA = 0x96;
        public const int vkLSHIFT = 0xA0;
        public const int vkRSHIFT = 0xA1;
        public const int vkLCONTROL = 0xA2;
        public const int vkRCONTROL = 0xA3;
        public const int vkLMENU = 0xA4;
        public const int vkRMENU = 0xA5;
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
        public const int vkOEM_1 = 0xBA;
        public const int vkOEM_PLUS = 0xBB;
        public const int vkOEM_COMMA = 0xBC;
        public const int vkOEM_MINUS = 0xBD;
        public const int vkOEM_PERIOD = 0xBE;
        public const int vkOEM_2 = 0xBF;
        public const int vkOEM_3 = 0xC0;
        public const int vkOEM_4 = 0xDB;
        public const int vkOEM_5 = 0xDC;
        public const int vkOEM_6 = 0xDD;
        public const int vkOEM_7 = 0xDE;
        public const int vkOEM_8 = 0xDF;
        public const int vkOEM_AX = 0xE1;
        public const int vkOEM_102 = 0xE2;
        public const int vkICO_HELP = 0xE3;
        public const int vkICO_00 = 0xE4;
        public const int vkPROCESSKEY = 0xE5;
        public const int vkICO_CLEAR = 0xE6;
        public const int vkPACKET = 0xE7;
        public const int vkOEM_RESET = 0xE9;
        public const int vkOEM_JUMP = 0xEA;
        public const int vkOEM_PA1 = 0xEB;
        public const int vkOEM_PA2 = 0xEC;
        public const int vkOEM_PA3 = 0xED;
        public const int vkOEM_WSCTRL = 0xEE;
        public const int vkOEM_CUSEL = 0xEF;
        public const int vkOEM_ATTN = 0xF0;
        public const int vkOEM_FINISH = 0xF1;
        public const int vkOEM_COPY = 0xF2;
        public const int vkOEM_AUTO = 0xF3;
        public const int vkOEM_ENLW = 0xF4;
        public const int vkOEM_BACKTAB = 0xF5;
        public const int vkATTN = 0xF6;
        public const int vkCRSEL = 0xF7;
        public const int vkEXSEL = 0xF8;
        public const int vkEREOF = 0xF9;
        public const int vkPLAY = 0xFA;
        public const int vkZOOM = 0xFB;
        public const int vkNONAME = 0xFC;
        public const int vkPA1 = 0xFD;
        public const int vkOEM_CLEAR = 0xFE;

        /// <summary>
        /// These are the up_down values for SendKeyUpDown; F_KeyPress (3) is numerically F_KeyDown
        /// + F_KeyUp.
        /// </summary>
        public const int F_KeyDown = 1;
        public const int F_KeyUp = 2;
        public const int F_KeyPress = 3;

        /// <summary>
        /// Each mouse mode is its own bit, so modes combine by addition.
        /// </summary>
        public const int MOUSE_L_DOWN = 0x0001;
        public const int MOUSE_L_UP = 0x0002;
        public const int MOUSE_R_DOWN = 0x0004;
        public const int MOUSE_R_UP = 0x0008;
        public const int MOUSE_MOVE = 0x0010;
        public const int MOUSE_DOUBLE = 0x0020;

        /// <summary>
        /// Clicks are bit sums: L_CLICK 0x3 = L_DOWN + L_UP, R_CLICK 0xC = R_DOWN + R_UP, and the
        /// double variants add 0x20, giving 0x23 and 0x2C.
        /// </summary>
        public const int MOUSE_L_CLICK = 0x0003;
        public const int MOUSE_R_CLICK = 0x000C;
        public const int MOUSE_L_DOUBLE_CLICK = 0x0020 + MOUSE_L_CLICK;
        public const int MOUSE_R_DOUBLE_CLICK = 0x0020 + MOUSE_R_CLICK;

        /// <summary>
        /// These are the OnFail codes that TimeOut reads when an action runs out of time.
        /// </summary>
        public const int NEXT = 1;
        public const int BREAK = 2;
        public const int EXIT = 3;

        public void Log(string txt)
        {
            THookSys.Log(txt);
        }
        /// <summary>
        /// The script array becomes the children of an eBlock root. The array must yield at least
        /// one action because element 0 is read. StartAct is called directly here, not through a
        /// tick, so the first action begins at once.
        /// </summary>
        public void DoAction(Array v)
        {
            TAct rootact = new TAct(EAct.eBlock, v);
            TGlb.RootAct = rootact;
            TGlb.CurAct = rootact.ChildAct[0];
            StartAct(TGlb.CurAct);
        }
        public TAct SendKey(int key1)
        {
            // F_KeyPress means a key down followed by a key up.
            return new TAct(EAct.eSendKey, key1, F_KeyPress);
        }
        /// <summary>
        /// up_down takes F_KeyDown, F_KeyUp or F_KeyPress. ActNow later hands the action's key and
        /// KeyUpDown to THookSys.SendKeyUpDown.
        /// </summary>
        public TAct SendKeyUpDown(int key1, int up_down)
        {
            return new TAct(EAct.eSendKey, key1, up_down);
        }
        /// <summary>
        /// mode1 is one of the MOUSE_ values. The action runs as soon as it starts, in ActNow, and
        /// needs no timer.
        /// </summary>
        public TAct SendMouse(int x1, int y1, int mode1)
        {
            return new TAct(EAct.eMouseButton, x1, y1, mode1);
        }
        public TAct ScreenScan(double round1, double period1, int on_fail)
        {
            // The region list is read when the action is built and kept with it. Each start scans a
            // copy of it, and every later press of the switch narrows that copy.
            TGlb.vScreenAcc = THookSys.GetScreenAcc();
            // Each captured region is logged with its position and size.
            foreach (TAcc ta in TGlb.vScreenAcc)
            {
                THookSys.Log(string.Format("画面スキャン {0} {1} {2} {3}", ta.X, ta.Y, ta.W, ta.H));
            }

            TAct tmp = new TAct(EAct.eScreenScan);
            tmp.ScreenAcc = TGlb.vScreenAcc;
            // round1 is the limit that OnTick compares against TGlb.Progress(). Once progress
            // passes it, the scan times out through OnFail.
            tmp.RoundAct = round1;
            // The period is scaled by 1000, so 1.5 is stored as 1500.
            tmp.PeriodAct = period1 * 1000;
            tmp.OnFail = on_fail;
            // OnTick, OnUserSwitchUp and OnUserPaint divide by Math.Min(region count, DivAct).
            // That gives at most six groups, and fewer when fewer regions remain: 4 regions give a
            // divisor of 4.
            tmp.DivAct = 6;
            return tmp;
        }
        /// <summary>
        /// The sheet controls are shown and its scan is started while the action is being built,
        /// and any exception is shown in a message box. The returned action has no region list, so
        /// when it starts it keeps whatever TGlb.vScreenAcc already holds.
        /// </summary>
        public TAct ScreenScan3()
        {
            try
            {
                TGlb.Sheet.ShowControls();
                TGlb.Sheet.StartScanScr();
            }
            catch (Exception E)
            {
                MessageBox.Show("画面スキャン err : " + E.Message);
            }
            return new TAct(EAct.eScreenScan);
        }
        /// <summary>
        /// Like ScreenScan3 but with no side effects. Its null region list makes StartAct reuse the
        /// current TGlb.vScreenAcc.
        /// </summary>
        public TAct ScreenScan2()
        {
            return new TAct(EAct.eScreenScan);
        }
        /// <summary>
        /// While it runs, the direction line sweeps one full turn per unit of progress. It times
        /// out once progress exceeds round1, so a round1 of 2 allows two turns.
        /// </summary>
        public TAct SetMouseDirection(double round1, double period1, int on_fail)
        {
            TAct tmp = new TAct(EAct.eSetMouseDirection);
            tmp.RoundAct = round1;
            tmp.PeriodAct = period1 * 1000;
            tmp.OnFail = on_fail;
            return tmp;
        }
        /// <summary>
        /// wait_time is compared with the milliseconds elapsed since TGlb.ActStartTime.
        /// </summary>
        public TAct Sleep(int wait_time)
        {
            TAct newact = new TAct(EAct.eSleep);
            newact.mWaitTime = wait_time;
            return newact;
        }
        public TAct Exit()
        {
            return new TAct(EAct.eExit);
        }
        public TAct MouseMove()
        {
            return new TAct(EAct.eMoveMouse);
        }
        /// <summary>
        /// Starts the Ctrl+Alt+Tab switcher and presses Right on every tick. A switch press then
        /// stops the whole script.
        /// </summary>
        public TAct SwitchApp()
        {
            return new TAct(EAct.eSwitchApp);
        }
        /// <summary>
        /// kbd1 is the base name of an .htm file under TGlb.WebKbd.dirHTML that ActNow loads into
        /// the web keyboard.
        /// </summary>
        public TAct SetKeyboard(string kbd1)
        {
            return new TAct(EAct.eSetKbd, kbd1);
        }
        /// <summary>
        /// The children run first. 次を実行 then counts a pass in mIdx, and while mIdx &lt; cnt1 OnTick
        /// waits wait_time before starting the children again. If mIdx starts at 0, cnt1 = 3 gives
        /// three passes. A switch press during a wait leaves the repeat.
        /// </summary>
        public TAct Repeat(int wait_time, int cnt1, Object acts)
        {
            TAct newact = new TAct(EAct.eRepeat);
            newact.mWaitTime = wait_time;
            newact.mCount = cnt1;
            newact.SetChildren(acts);
            return newact;
        }
        /// <summary>
        /// The children run at once. Afterwards the node waits wait_time and shows a pie clock: a
        /// switch press reruns the children, and a timeout moves on past the Stay.
        /// </summary>
        public TAct Stay(int wait_time, Object acts)
        {
            TAct newact = new TAct(EAct.eStay);
            newact.mWaitTime = wait_time;
            newact.SetChildren(acts);
            return newact;
        }
        /// <summary>
        /// A switch press within time1 continues with the next sibling. A timeout climbs to the
        /// parent and continues after it, which skips the parent's remaining children.
        /// </summary>
        public TAct WaitSwitch(int time1)
        {
            TAct newact = new TAct(EAct.eWaitSwitch);
            newact.mWaitTime = time1;
            return newact;
        }
        /// <summary>
        /// Stores the current mouse position as a new jump point and saves the keyboard data.
        /// </summary>
        public TAct AddPoint()
        {
            return new TAct(EAct.eAddPoint);
        }
        /// <summary>
        /// On each tick the highlighted point advances by one, with wait_time as the timer
        /// interval. After cnt1 cycles through the list the action times out through on_fail. A
        /// switch press keeps the highlighted point as TGlb.CurPnt.
        /// </summary>
        public TAct SelectPoint(int wait_time, int cnt1, int on_fail)
        {
            TAct newact = new TAct(EAct.eSelectPoint);
            newact.mWaitTime = wait_time;
            newact.mCount = cnt1;
            newact.OnFail = on_fail;
            return newact;
        }
        public TAct DeletePoint()
        {
            return new TAct(EAct.eDeletePoint);
        }
        /// <summary>
        /// JumpPnt -1 tells ActNow to use the point picked by SelectPoint, TGlb.CurPnt.
        /// </summary>
        public TAct Jump()
        {
            TAct newact = new TAct(EAct.eJump);
            newact.JumpPnt = -1;
            return newact;
        }
        /// <summary>
        /// A fixed point index. ActNow ignores indexes that are past the end of the list.
        /// </summary>
        public TAct Jump(int cur_pnt)
        {
            TAct newact = new TAct(EAct.eJump);
            newact.JumpPnt = cur_pnt;
            return newact;
        }

        /// <summary>
        /// The direction, in radians, that the yellow guide line shows. A switch press during
        /// SetMouseDirection copies it into TGlb.MouseDir.
        /// </summary>
        internal double MouseLineDir = 0;

        /// <summary>
        /// Records the start time, then either arms the user timer so OnTick drives the action, or
        /// runs the action at once and advances. Container kinds read TGlb.CurAct rather than act1,
        /// so every caller passes the current action.
        /// </summary>
        void StartAct(TAct act1)
        {
            TGlb.ActStartTime = DateTime.Now;

            switch (act1.mAct)
            {
                case EAct.eSetMouseDirection:
                    // The sweep starts from the last direction chosen, so a new sweep continues
                    // where the previous one stopped.
                    MouseLineDir = TGlb.MouseDirStart;
                    TGlb.StartTimer(ETimerMode.eUserTimer, 100);
                    break;

                case EAct.eSleep:
                    TGlb.StartTimer(ETimerMode.eUserTimer, 100);
                    break;

                case EAct.eMoveMouse:
                    // The origin is fixed here, and OnTick measures travelled distance from it.
                    TGlb.MouseMoveOrg = Control.MousePosition;
                    TGlb.StartTimer(ETimerMode.eUserTimer, 100);
                    break;

                case EAct.eScreenScan:
                    // A scan built without a region list keeps the current TGlb.vScreenAcc.
                    if (act1.ScreenAcc != null)
                    {
                        TGlb.vScreenAcc = new List<TAcc>(act1.ScreenAcc);
                    }
                    TGlb.StartTimer(ETimerMode.eUserTimer, 100);
                    break;

                case EAct.eSwitchApp:
                    THookSys.SendKey(vkCONTROL + vkMENU + vkTAB);        // Ctrl+Alt+Tab
                    TGlb.StartTimer(ETimerMode.eUserTimer);
                    break;

                case EAct.eRepeat:
                case EAct.eStay:
                case EAct.eBlock:
                    // Descends into the first child. FirstTimer makes the next OnTick call
                    // StartAct on that child instead of ticking it.
                    TGlb.CurAct = TGlb.CurAct.ChildAct[0];
                    TGlb.FirstTimer = true;
                    TGlb.StartTimer(ETimerMode.eUserTimer, 10);
                    break;

                case EAct.eMouseButton:
                case EAct.eSendKey:
                case EAct.eSetKbd:
                case EAct.eAddPoint:
                case EAct.eDeletePoint:
                case EAct.eJump:
                case EAct.eExit:
                    // These kinds finish in one step, so the next action is scheduled straight
                    // away. eExit closes the main form and 次を実行 still runs after it.
                    ActNow(act1);
                    次を実行();
                    break;

                case EAct.eWaitSwitch:
                    TGlb.StartTimer(ETimerMode.eUserTimer, 100);
                    break;

                case EAct.eSelectPoint:
                    // Highlighting always restarts at the first point. The timer uses mWaitTime as
                    // its interval, so each tick steps one point.
                    TGlb.CurPnt = 0;
                    TGlb.StartTimer(ETimerMode.eUserTimer, act1.mWaitTime);
                    ClearUserPaint();
                    OnUserPaint();
                    break;
            }
        }
        /// <summary>
        /// Performs the one-shot effect of an immediate action. Its caller takes care of advancing
        /// to the next action.
        /// </summary>
        void ActNow(TAct act1)
        {
            switch (act1.mAct)
            {
                case EAct.eMouseButton:
                    THookSys.SendMouse(act1.mX, act1.mY, act1.mMode);
                    break;
                case EAct.eSendKey:
                    THookSys.SendKeyUpDown(act1.mKey, act1.KeyUpDown);
                    break;
                case EAct.eSetKbd:
                    TGlb.UserObj = null;
                    TGlb.WebKbd.web_Kbd.Navigate("file://" + TGlb.WebKbd.dirHTML + "\\" + act1.mKbd + ".htm");
                    break;
                case EAct.eAddPoint:
                    {
                        // The whole keyboard object is written to TGlb.pathXML after every added
                        // point.
                        TGlb.Kbd.JumpPoint.Add(Control.MousePosition);
                        THook.WriteXML(TGlb.Kbd, TGlb.pathXML);
                    }
                    break;
                case EAct.eDeletePoint:
                    // Deletes only when the index is in range. The index then returns to 0, so the
                    // next SelectPoint or Jump() begins at the first point.
                    if (TGlb.CurPnt < TGlb.Kbd.JumpPoint.Count)
                    {
                        TGlb.Kbd.JumpPoint.RemoveAt(TGlb.CurPnt);
                        TGlb.CurPnt = 0;
                    }
                    break;
                case EAct.eJump:
                    {
                        // With the -1 sentinel the point picked by SelectPoint is used: if CurPnt
                        // settled on 2, the mouse moves to point 2. An index past the end leaves
                        // the mouse where it is.
                        int nn = (act1.JumpPnt == -1) ? TGlb.CurPnt : act1.JumpPnt;
                        if (nn < TGlb.Kbd.JumpPoint.Count)
                        {
                            System.Drawing.Point pnt = TGlb.Kbd.JumpPoint[nn];
                            THookSys.SendMouse(pnt.X, pnt.Y, MOUSE_MOVE);
                        }
                    }
                    break;

                case EAct.eExit:
                    TGlb.MainForm.Close();
                    break;
            }
        }
        /// <summary>
        /// OnFail picks the outcome. NEXT moves to the sibling. BREAK first moves to the parent, so
        /// execution continues after the parent. EXIT stops the timer and clears CurAct, which
        /// makes OnTick, OnUserSwitchUp and OnUserPaint return early. Any other value leaves both
        /// CurAct and the timer as they are.
        /// </summary>
        internal void TimeOut()
        {
            switch (TGlb.CurAct.OnFail)
            {
                case NEXT:
                    次を実行();
                    break;
                case BREAK:
                    TGlb.CurAct = TGlb.CurAct.UpAct;
                    次を実行();
                    break;
                case EXIT:
                    TGlb.StopTimer();
                    TGlb.CurAct = null;
                    break;
            }
        }

        internal void OnTick()
        {
            if (TGlb.CurAct == null)
            {
                return;
            }
            // The first tick after a move only starts the new action. Later ticks advance it.
            if (TGlb.FirstTimer)
            {
                TGlb.FirstTimer = false;
                StartAct(TGlb.CurAct);
                return;
            }

            switch (TGlb.CurAct.mAct)
            {
                case EAct.eSetMouseDirection:
                    {
                        // The angle grows by 2π per unit of progress, so a progress of 0.25 adds
                        // π/2.
                        double per = TGlb.Progress();
                        MouseLineDir = TGlb.MouseDirStart + 2 * Math.PI * per;

                        if (TGlb.CurAct.RoundAct < per)
                        {
                            ClearSheet();
                            TimeOut();
                        }
                        OnUserPaint();
                    }
                    break;
                case EAct.eSleep:
                    {
                        if ((DateTime.Now - TGlb.ActStartTime).TotalMilliseconds >= TGlb.CurAct.mWaitTime)
                        {
                            ClearUserPaint();
                            ClearSheet();
                            TimeOut();
                        }
                        OnUserPaint();
                    }
                    break;
                case EAct.eMoveMouse:
                    int x, y;
                    {
                        // The distance is MouseSpeed times elapsed seconds: a speed of 200 after
                        // 1500 ms gives 300 pixels along MouseDir. Each position is computed from
                        // the fixed origin, so rounding does not build up. Only a switch press
                        // ends the move.
                        double dd = TGlb.MouseSpeed * 0.001 * (DateTime.Now - TGlb.ActStartTime).TotalMilliseconds;
                        x = (int)(TGlb.MouseMoveOrg.X + dd * Math.Cos(TGlb.MouseDir));
                        y = (int)(TGlb.MouseMoveOrg.Y + dd * Math.Sin(TGlb.MouseDir));
                    }
                    THookSys.SendMouse(x, y, MOUSE_MOVE);
                    break;

                case EAct.eScreenScan:
                    {
                        if (TGlb.CurAct.RoundAct < TGlb.Progress())
                        {
                            ClearSheet();
                            TimeOut();
                        }
                        OnUserPaint();
                    }
                    break;
                // This case runs only while the repeat is parked between passes. When the wait is
                // over the children start again from the first.
                case EAct.eRepeat:
                    {
                        if ((DateTime.Now - TGlb.ActStartTime).TotalMilliseconds >= TGlb.CurAct.mWaitTime)
                        {
                            ClearUserPaint();
                            TGlb.CurAct = TGlb.CurAct.ChildAct[0];
                            TGlb.FirstTimer = true;
                            TGlb.StartTimer(ETimerMode.eUserTimer, 10);
                        }
                        OnUserPaint();
                    }
                    break;
                case EAct.eStay:
                    {
                        // Reached after the children finish. When the wait ends without a press,
                        // execution moves past the Stay.
                        if ((DateTime.Now - TGlb.ActStartTime).TotalMilliseconds >= TGlb.CurAct.mWaitTime)
                        {
                            ClearUserPaint();
                            次を実行();
                        }
                        OnUserPaint();
                    }
                    break;
                case EAct.eWaitSwitch:
                    {
                        if ((DateTime.Now - TGlb.ActStartTime).TotalMilliseconds >= TGlb.CurAct.mWaitTime)
                        {
                            ClearUserPaint();
                            // Moving to the parent before 次を実行 makes execution continue after the
                            // parent rather than after this action.
                            TGlb.CurAct = TGlb.CurAct.UpAct;
                            次を実行();
                        }
                        OnUserPaint();
                    }
                    break;

                case EAct.eSelectPoint:
                    {
                        // With 3 points and mCount 2, CurPnt goes 0→1→2, wraps to 0 with mIdx 1,
                        // goes to 2 again, and then times out with mIdx 2.
                        if (TGlb.CurPnt + 1 == TGlb.Kbd.JumpPoint.Count)
                        {
                            TGlb.CurAct.mIdx++;
                            if (TGlb.CurAct.mIdx < TGlb.CurAct.mCount)
                            {
                                TGlb.CurPnt = 0;
                            }
                            else
                            {
                                ClearSheet();
                                TimeOut();
                            }
                        }
                        else
                        {
                            TGlb.CurPnt = TGlb.CurPnt + 1;
                        }

                        OnUserPaint();
                    }
                    break;

                case EAct.eSwitchApp:
                    // While the app switcher is open, each tick moves its selection one step to
                    // the right.
                    THookSys.SendKey(vkRIGHT);
                    break;
            }
        }
        /// <summary>
        /// Handles a switch release. The sheet is cleared first and the current action decides the
        /// response.
        /// </summary>
        public void OnUserSwitchUp()
        {
            if (TGlb.CurAct == null)
            {
                return;
            }
            ClearSheet();
            switch (TGlb.CurAct.mAct)
            {
                case EAct.eSwitchApp:
                    // This ends the whole script: the timer stops and no later action runs.
                    TGlb.StopTimer();
                    TGlb.CurAct = null;
                    break;

                case EAct.eSetMouseDirection:
                    // Commits the swept direction so that a later MoveMouse travels along it.
                    TGlb.MouseDir = MouseLineDir;
                    次を実行();
                    break;
                case EAct.eScreenScan:
                    {
                        // Uses the same divisor and OffsetPercent test as OnUserPaint, so a press
                        // keeps exactly the regions that are drawn as in target.
                        int div = Math.Min(TGlb.vScreenAcc.Count, TGlb.CurAct.DivAct);
                        double round = TGlb.Progress();
                        THookSys.Log(string.Format("Screen Scan スイッチ {0}  {1}", (int)(round * 100), div));

                        // Iterates backwards so that RemoveAt does not shift the regions still to
                        // be checked.
                        for (int cnt = TGlb.vScreenAcc.Count - 1; 0 <= cnt; cnt--)
                        {
                            double per0 = TGlb.OffsetPercent(round, cnt, div);
                            if (!TGlb.InTarget(per0, div))
                            {
                                TGlb.vScreenAcc.RemoveAt(cnt);
                            }
                        }
                        // If more than one region remains, another sweep starts with a fresh start
                        // time.
                        if (1 < TGlb.vScreenAcc.Count)
                        {
                            TGlb.ActStartTime = DateTime.Now;
                            TGlb.StartTimer(ETimerMode.eUserTimer, 100);
                        }
                        else
                        {
                            if (TGlb.vScreenAcc.Count == 1)
                            {
                                var res = TGlb.vScreenAcc[0];
                                // Centres the mouse with integer halves: a region with X 100 and W
                                // 51 gives 125. When no region survives, the mouse does not move.
                                THookSys.SendMouse(res.X + res.W / 2, res.Y + res.H / 2, MOUSE_MOVE);
                            }
                            TGlb.vScreenAcc.Clear();
                            次を実行();
                        }
                    }
                    break;
                case EAct.eMoveMouse:
                case EAct.eRepeat:
                case EAct.eSelectPoint:
                    次を実行();
                    break;
                case EAct.eStay:
                    // A press during the Stay's wait reruns its children from the first.
                    TGlb.CurAct = TGlb.CurAct.ChildAct[0];
                    TGlb.FirstTimer = true;
                    TGlb.StartTimer(ETimerMode.eUserTimer, 10);
                    break;

                case EAct.eWaitSwitch:
                    次を実行();
                    break;

                // Kinds listed here or not listed at all ignore the switch, but they are still
                // repainted.
                case EAct.eMouseButton:
                case EAct.eSendKey:
                case EAct.eSetKbd:
                case EAct.eBlock:
                case EAct.eAddPoint:
                    break;
            }
            OnUserPaint();
        }

        /// <summary>
        /// Stops the timer and moves to the next sibling found through IndexOf. When no siblings
        /// are left, a Repeat with passes remaining or any Stay parks on the container so OnTick
        /// can wait. Otherwise execution climbs a level and recurses, and the script ends at a node
        /// with no parent.
        /// </summary>
        private void 次を実行()
        {
            TGlb.StopTimer();
            if (TGlb.CurAct == null)
            {
                return;
            }

            TAct up = TGlb.CurAct.UpAct;
            if (up == null)
            {
                TGlb.CurAct = null;
                return;
            }
            int idx = up.ChildAct.IndexOf(TGlb.CurAct);
            idx++;
            if (idx < up.ChildAct.Count)
            {
                TGlb.CurAct = up.ChildAct[idx];
                TGlb.FirstTimer = true;
                TGlb.StartTimer(ETimerMode.eUserTimer, 10);
                return;
            }

            switch (up.mAct)
            {
                case EAct.eRepeat:
                    up.mIdx++;
                    if (up.mIdx < up.mCount)
                    {
                        TGlb.CurAct = up;
                        // FirstTimer is not set, so OnTick runs the container's waiting case
                        // instead of restarting it.
                        TGlb.StartTimer(ETimerMode.eUserTimer, 100);
                        return;
                    }
                    break;
                case EAct.eStay:
                    TGlb.CurAct = up;
                    TGlb.StartTimer(ETimerMode.eUserTimer, 100);
                    return;
            }
            TGlb.CurAct = up;
            次を実行();
        }
        /// <summary>
        /// Set by ClearUserPaint and consumed at the end of OnUserPaint, so the background bitmap
        /// is copied to the sheet once per paint.
        /// </summary>
        static bool Dirty;

        /// <summary>
        /// Clears the background bitmap and marks it dirty, but leaves the sheet unchanged until
        /// OnUserPaint copies it.
        /// </summary>
        void ClearUserPaint()
        {
            Dirty = true;
            TGlb.Sheet.BGGr.Clear(Color.White);
        }
        /// <summary>
        /// Clears the background and copies it to the sheet at once, which erases the drawn
        /// feedback immediately.
        /// </summary>
        void ClearSheet()
        {
            TGlb.Sheet.BGGr.Clear(Color.White);
            TGlb.Sheet.theGr.DrawImage(TGlb.Sheet.BGBmp, 0, 0);
        }
        internal void OnUserPaint()
        {
            if (TGlb.CurAct == null)
            {
                return;
            }

            switch (TGlb.CurAct.mAct)
            {
                case EAct.eSetMouseDirection:
                case EAct.eMoveMouse:
                    {
                        ClearUserPaint();

                        int x, y;
                        x = Control.MousePosition.X;
                        y = Control.MousePosition.Y;
                        double cos = Math.Cos(MouseLineDir);
                        double sin = Math.Sin(MouseLineDir);

                        // The guide line runs from 40 to 3000 pixels from the cursor along
                        // MouseLineDir, outside a green circle of radius 20 centred on the cursor.
                        TGlb.Sheet.BGGr.DrawLine(new Pen(Color.Yellow, 4), (int)(x + 40 * cos), (int)(y + 40 * sin), x + (int)(3000 * cos), y + (int)(3000 * sin));
                        TGlb.Sheet.BGGr.DrawEllipse(new Pen(Color.Green, 4), x - 20, y - 20, 40, 40);
                    }
                    break;

                case EAct.eScreenScan:
                    {
                        ClearUserPaint();

                        double percent = TGlb.Progress();
                        int wd = Math.Min(TGlb.vScreenAcc.Count, TGlb.CurAct.DivAct);
                        int arg = Math.Min(wd - 1, (int)Math.Floor(wd * TGlb.Percent()));
                        for (int cnt = 0; cnt < TGlb.vScreenAcc.Count; cnt++)
                        {
                            TAcc vSc = TGlb.vScreenAcc[cnt];
                            TGlb.Sheet.BGGr.DrawRectangle(new Pen(Color.Yellow, 4), vSc.X, vSc.Y, vSc.W, vSc.H);

                            // For a region with X 100 and W 200, an offset of 0.5 puts the scan
                            // mark at x = 200. BPen marks the regions a press would keep, and YPen
                            // marks the others.
                            double offset = TGlb.OffsetPercent(percent, cnt, wd);

                            int x = vSc.X + (int)(offset * vSc.W);
                            TGlb.Sheet.BGGr.DrawLine(TGlb.InTarget(offset, wd) ? TGlb.BPen : TGlb.YPen, x, vSc.Y, x, vSc.Y + vSc.H);
                        }
                    }
                    break;

                case EAct.eStay:
                case EAct.eWaitSwitch:
                    {
                        // 円グラフ 
                        TGlb.Sheet.IconGr.Clear(Color.White);
                        int wd = TGlb.Sheet.IconBmp.Width;
                        int hg = TGlb.Sheet.IconBmp.Height;
                        int x = wd / 2;
                        int y = hg / 2;
                        // The hand starts at the top (-π/2) and makes one full turn over
                        // mWaitTime. Halfway through it has turned by π and points down, because
                        // screen y grows downward.
                        double angle = -Math.PI / 2 + 2 * Math.PI * (DateTime.Now - TGlb.ActStartTime).TotalMilliseconds / TGlb.CurAct.mWaitTime;
                        double cos = Math.Cos(angle);
                        double sin = Math.Sin(angle);
                        TGlb.Sheet.IconGr.DrawLine(new Pen(Color.Yellow, 4), (int)(x + 10 * cos), (int)(y + 10 * sin), x + (int)(50 * cos), y + (int)(50 * sin));
                        // The icon is drawn straight onto the sheet and does not go through the
                        // Dirty copy.
                        TGlb.Sheet.theGr.DrawImage(TGlb.Sheet.IconBmp, wd / 2, hg / 2);
                    }
                    break;

                case EAct.eSelectPoint:
                    {
                        ClearUserPaint();
                        for (int cnt = 0; cnt < TGlb.Kbd.JumpPoint.Count; cnt++)
                        {
                            System.Drawing.Point pnt = TGlb.Kbd.JumpPoint[cnt];
                            // The highlighted point is drawn red and the others green, each as a
                            // circle of radius 10.
                            TGlb.Sheet.BGGr.DrawEllipse(new Pen((cnt == TGlb.CurPnt) ? Color.Red : Color.Green, 4),
                                pnt.X - 10, pnt.Y - 10,
                                20, 20);
                        }
                    }
                    break;

                case EAct.eSwitchApp:
                    break;
                case EAct.eMouseButton:
                    break;
                case EAct.eSendKey:
                    break;
                case EAct.eSetKbd:
                    break;
                case EAct.eRepeat:
                    break;
            }
            if (Dirty)
            {
                Dirty = false;
                TGlb.Sheet.theGr.DrawImage(TGlb.Sheet.BGBmp, 0, 0);
            }
        }
    }

    /// <summary>
    /// A node in a scan tree, holding its children and a link back to its parent.
    /// </summary>
    abstract class TScan
    {
        public List<TScan> ChildScan = new List<TScan>();
        public TScan UpScan = null;

        public abstract string TextScan { get; }
        public abstract bool IsValidScan { get; }
        public abstract bool IsAtomScan { get; }
        /// <summary>
        /// Besides adding the child, sets the child's parent link to this node.
        /// </summary>
        public void AddChild(TScan scan1)
        {
            ChildScan.Add(scan1);
            scan1.UpScan = this;
        }
        /// <summary>
        /// Logs the subtree depth-first, indenting four spaces per level.
        /// </summary>
        public void Dmp(int nest)
        {
            THookSys.Log(new string(' ', nest * 4) + TextScan);
            foreach (TScan scan in ChildScan)
            {
                scan.Dmp(nest + 1);
            }
        }
        public bool IsButton
        {
            get
            {
                return ChildScan.Count == 0;
            }
        }
        /// <summary>
        /// Returns the node that should stand in for this one, so callers must use the returned
        /// value. A node with one child is replaced by that child's result, and that path does not
        /// check validity. With several children, invalid results are dropped and the survivors are
        /// re-parented. If only one survives it replaces this node: a node with an invalid leaf and
        /// a button returns the button.
        /// </summary>
        public TScan Slim()
        {
            // Atom nodes keep no children and are never replaced.
            if (IsAtomScan)
            {
                ChildScan.Clear();
                return this;
            }
            switch (ChildScan.Count)
            {
                case 0:
                    return this;
                case 1:
                    return ChildScan[0].Slim();
            }

            {
                List<TScan> ts = new List<TScan>();
                for (int i = 0; i < ChildScan.Count; i++)
                {
                    TScan tscan = ChildScan[i].Slim();
                    if (tscan.IsValidScan)
                    {
                        tscan.UpScan = this;
                        ts.Add(tscan);
                    }
                }
                if (ts.Count == 1)
                {
                    return ts[0];
                }
                ChildScan = ts;
                return this;
            }
        }
    }
    /// <summary>
    /// A scan node backed by an MSHTML element.
    /// </summary>
    class TScanKbd : TScan
    {
        public mshtml.IHTMLElement EleScan = null;

        public TScanKbd(mshtml.IHTMLElement ele1)
        {
            EleScan = ele1;
        }

        public override string TextScan
        {
            get
            {
                // Gives "TAG:text", or an empty string when there is no element.
                return (EleScan != null) ? EleScan.tagName + ":" + EleScan.innerText : "";
            }
        }
        public override bool IsValidScan
        {
            get
            {
                if (EleScan.tagName == "TABLE" || EleScan.tagName == "TBODY")
                {
                    // A TBODY is checked through its parent TABLE, and either counts only when the
                    // table has rows.
                    IHTMLTable tbl = ((EleScan.tagName == "TABLE") ? EleScan : EleScan.parentElement) as IHTMLTable;
                    return (tbl.rows.length != 0);
                }
                return EleScan.tagName != "!";
            }
        }
        public override bool IsAtomScan
        {
            get
            {
                // BUTTON elements are atoms, so Slim drops anything beneath them.
                return EleScan.tagName == "BUTTON";
            }
        }
    }
}
