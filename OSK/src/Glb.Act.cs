using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OpeLib;
using HookSys;

namespace OSK
{
    /// <summary>
    /// スイッチ、キーボードスキャン、キーの実行とアクションの進行
    /// </summary>
    public partial class Glb
    {
        public static TAct CurAct;                  // 実行中のアクション（キーボードスキャン中は eNoAct）
        public static TCtr CurCtr;                  // スキャン中のキー・グループ
        public static EScanSts ScanSts;
        public static DateTime LastTick;
        public static DateTime ScanMoveStopTime;
        public static DateTime MouseMoveTime;
        public static int DefScanTime = 1000;       // スキャン間隔(ms)
        public static List<TAcc> vScreenAcc = new List<TAcc>();
        public static Dictionary<int, TKey> dicKey = new Dictionary<int, TKey>();
        public static byte[] PrevKey = new byte[TDicKbd.GramSize];     // 直前に押したキー（[2]が最新）
        public static uint Lock1;                   // 1回ロック中のキー
        public static uint Lock2;                   // ロック中のキー
        public static Point CurLineStart;
        public static Point CurLineEnd;
        public static Rectangle CurRect;
        public static double dMouseAngle = -1;
        public static double MouseLineDir;
        public static double MouseDirStart;
        public static Point MouseMoveOrg;
        public static int iMouseSpeed;
        public static int CurPnt;                   // 選択中のジャンプポイント

        private static TKey[] AdvKey = new TKey[4]; // 候補に出したキー
        private static int AdvTop;                  // 候補の先頭（前の候補／次の候補）

        //メッセージ（WM_APP: wParam が EShortMsg）
        public void WndProc(ref Message m)
        {
            // Other messages are ignored here. For WM_APP, wParam carries the EShortMsg.
            if ((uint)m.Msg != WM_APP)
            {
                return;
            }
            switch ((EShortMsg)m.WParam.ToInt32())
            {
                case EShortMsg.eSwitchUp:
                    OnSwitchUp();
                    break;
                case EShortMsg.eOPNV_FIN:
                    (gFKbdBG ?? gFKbd).Close();
                    break;
            }
        }

        //O-NAVI起動監視：見えていたO-NAVIが終わったら閉じる
        public void OnMainTick()
        {
            IntPtr hwnd = ComWin32.FindWindow(ComDefine.CLASS_OPENAVI, null);
            // hMain holds the previous sample. Closing happens only when a window that was found
            // is now gone, so if O-NAVI was never running the keyboard stays open.
            if (hMain != IntPtr.Zero && hwnd == IntPtr.Zero)
            {
                (gFKbdBG ?? gFKbd).Close();
            }
            hMain = hwnd;
        }

        //ロック・スイッチ状態の解除
        public static void ClearSw()
        {
            Lock1 = 0;
            Lock2 = 0;
        }

        //スリープ解除
        public static void Wakeup()
        {
            // Only a running eSleep is cut short. Otherwise this does nothing.
            if (CurAct != null && CurAct.mAct == EAct.eSleep)
            {
                DoNext();
            }
        }

        //スイッチ
        public static void OnSwitchUp()
        {
            if (CurAct == null)
            {
                // With nothing running, a switch starts the keyboard scan.
                ScanStart();
                return;
            }
            // Action kinds not listed here ignore the switch.
            switch (CurAct.mAct)
            {
                case EAct.eNoAct:
                    ScanSelect();
                    break;
                case EAct.eOpeAct:
                    // A non-mouse operation ignores the switch.
                    if (CurAct.mMixEventType == _MixEventType.MOUSE)
                    {
                        MouseSwitch();
                    }
                    break;
                case EAct.eSetMouseDirection:
                    // The rotating line's current direction becomes the fixed direction.
                    MouseDirStart = MouseLineDir;
                    ClearSheet();
                    DoNext();
                    break;
                case EAct.eMoveMouse:
                case EAct.eWaitSwitch:
                case EAct.eDoUntil:
                case EAct.eDoWhile:
                case EAct.eSelectPoint:
                    ClearSheet();
                    DoNext();
                    break;
                case EAct.eScreenScan:
                    ScreenSelect();
                    break;
                case EAct.eSwitchApp:
                    (gKbd.UserObj ?? new TUserCS()).OnUserSwitchUp();
                    break;
            }
            PaintKbd();
        }

        #region キーボードスキャン
        private static void ScanStart()
        {
            CurCtr = FirstCtr(gKbd.RootGrp);
            if (CurCtr == null)
            {
                // No enabled control at the top means no scan starts, and CurAct stays null.
                return;
            }
            // ScanSts is set before ActStart, which starts the scan timer and returns without
            // DoNext.
            ScanSts = EScanSts.eScanMove;
            ActStart(new TAct(EAct.eNoAct));
            PaintKbd();
        }

        private static TCtr FirstCtr(TGrp grp1)
        {
            foreach (TCtr c in grp1.ChildCtr)
            {
                if (c.EnableCtr)
                {
                    return c;
                }
            }
            return null;
        }

        //次のキー・グループへ（同じグループを繰り返し回数だけ回ったら止める）
        private static void ScanNext()
        {
            List<TCtr> v = CurCtr.UpGrp.ChildCtr;
            int cur = v.IndexOf(CurCtr);
            int idx = cur;
            // Needs at least one enabled control in the group. CurCtr itself normally is, so at
            // worst the loop returns to cur.
            do
            {
                idx = (idx + 1) % v.Count;
            } while (!v[idx].EnableCtr);
            // idx <= cur means the scan wrapped past the end. Because && short-circuits, mIdx
            // counts only wraps, not every tick. Example: iScanRepeatNum 2 stops at the second
            // wrap. With a single enabled control every tick is a wrap.
            if (idx <= cur && s_siEdit.stScanInfo.iScanRepeatNum <= ++CurAct.mIdx)
            {
                ScanSts = EScanSts.eScanStop;
                CurCtr = null;
                DoNext();
                return;
            }
            CurCtr = v[idx];
        }

        //グループなら中へ、キーなら実行
        private static void ScanSelect()
        {
            if (CurCtr is TGrp)
            {
                CurCtr = FirstCtr((TGrp)CurCtr);
                // Entering a group resets the round count and LastTick, so the new group gets full
                // rounds.
                CurAct.mIdx = 0;
                LastTick = DateTime.Now;
            }
            else
            {
                ExecKey((TKey)CurCtr);
            }
        }
        #endregion

        //キーの実行（クリック・スキャン選択）
        public static void ExecKey(TKey key1)
        {
            // The scan and its timer stop before the key's own action starts on the same timer.
            ScanSts = EScanSts.eScanStop;
            CurCtr = null;
            ActStopTimer();
            List<TKey> keys = AllKeys();
            // Positions are 1-based, so 0 means the key is not among the enabled keys and nothing
            // is recorded.
            int idx = keys.IndexOf(key1) + 1;
            if (idx != 0)
            {
                // 予測辞書に記録して、次の候補を出す
                PrevKey[0] = PrevKey[1];
                PrevKey[1] = PrevKey[2];
                PrevKey[2] = (byte)idx;
                gKbd.DicKbd.Commit(PrevKey);
                // After a key press the candidates start again from the best.
                AdvTop = 0;
                SetAdv(keys);
            }
            ActStart(key1.mActKey);
            PaintKbd();
        }

        //有効なキー（GetAllKeyRect と同じ並び）
        private static List<TKey> AllKeys()
        {
            List<TKey> keys = new List<TKey>();
            AllKeys(gKbd.RootGrp, keys);
            return keys;
        }

        private static void AllKeys(TGrp grp1, List<TKey> keys)
        {
            foreach (TCtr c in grp1.ChildCtr)
            {
                if (!c.EnableCtr) continue;
                if (c is TKey)
                {
                    keys.Add((TKey)c);
                }
                else
                {
                    AllKeys((TGrp)c, keys);
                }
            }
        }

        //予測：次に押されそうなキーを候補の行に出す
        private static void SetAdv(List<TKey> keys)
        {
            List<TAcc> vacc = new List<TAcc>();
            for (int i = 0; i < keys.Count; i++)
            {
                // IdxAcc uses the same 1-based positions as PrevKey.
                vacc.Add(new TAcc { IdxAcc = i + 1 });
            }
            gKbd.DicKbd.EvalScore(vacc, PrevKey);
            for (int i = 0; i < AdvKey.Length; i++)
            {
                // 点数の昇順なので後ろから
                int n = vacc.Count - 1 - AdvTop - i;
                AdvKey[i] = (0 <= n && 0 < vacc[n].ScoreAcc) ? keys[vacc[n].IdxAcc - 1] : null;
                gKbd.mAdvKohoKey[i].mKeyInfo.strViewText = (AdvKey[i] != null) ? AdvKey[i].mKeyInfo.strViewText : "";
            }
            // Switches only to the candidate height. Nothing here switches back.
            if (AdvKey[0] != null && gKbd.mKbdH != gKbd.mKbdH_Adv)
            {
                gKbd.mKbdH = gKbd.mKbdH_Adv;
                gFKbd.ClientSize = new Size(gKbd.mKbdW, gKbd.mKbdH);
            }
        }

        //ロック中の修飾キー
        public static uint LockBit(_LockKeyEventType lock1)
        {
            // Example: a value of 3 gives 8. Values must be below 32.
            return 1u << (int)lock1;
        }

        private static int LockMod()
        {
            int mod = 0;
            for (int t = (int)_LockKeyEventType.SHIFT; t <= (int)_LockKeyEventType.WINDOWS; t++)
            {
                if (((Lock1 | Lock2) & LockBit((_LockKeyEventType)t)) != 0)
                {
                    // Assumes SHIFT has the value 1, and that SHIFT to WINDOWS run in the same
                    // order as the F_ modifier flags. Both one-time and held locks count.
                    mod |= F_SHIFT << (t - 1);
                }
            }
            return mod;
        }

        //キー名からキーコード（同じ名前はWindows表記を優先）
        public static int KeyCode(string name)
        {
            // With no matching name the last entry is used.
            KEYCODELIST kc = KeyCodeList[KeyCodeList.Length - 1];
            foreach (KEYCODELIST k in KeyCodeList)
            {
                if (k.strKeyName != name) continue;
                kc = k;
                // Stops at the first match whose iKbdType is not 1. Otherwise the last type-1
                // match is kept.
                if (k.iKbdType != 1) break;
            }
            switch (kc.iMode)
            {
                case _KeyCodeMode.KEYCODE_SHIFT:
                case _KeyCodeMode.KEYCODE_CAPS:
                case _KeyCodeMode.KEYCODE_SKANA:
                    return kc.iKeyCode | F_SHIFT;
                case _KeyCodeMode.KEYCODE_SPECIAL:
                    // Special entries switch the input method and send no key.
                    ComApi.ChangeFepStatus(kc.iKeyCode == OPEKEY_FEPON);
                    return 0;
                case _KeyCodeMode.KEYCODE_NONE:
                    return 0;
            }
            return kc.iKeyCode;
        }

        #region アクション
        public static void ActStart(TAct act1)
        {
            // CurAct and the timer flag are reset before dispatch. Cases that return wait for the
            // timer or the switch, and cases that break go straight on to DoNext.
            CurAct = act1;
            act1.ActStartTime = DateTime.Now;
            act1.UseTimer = false;
            switch (act1.mAct)
            {
                case EAct.eNoAct:
                    // キーボードスキャン
                    act1.mIdx = 0;
                    act1.StartTimer(DefScanTime);
                    return;
                case EAct.eBlock:
                    // A block needs at least one child, or this indexing throws.
                    ActStart(act1.ChildAct[0]);
                    return;
                case EAct.eDoUntil:
                case EAct.eDoWhile:
                    act1.mIdx = 0;
                    ActStart(act1.ChildAct[0]);
                    return;
                case EAct.eOpeAct:
                    ExecOpe(act1);
                    return;
                case EAct.eScrAct:
                    // S("@名前")：キーボードのスクリプトの関数
                    if (gKbd.UserObj != null)
                    {
                        // Strips the leading '@'. The method must be public, instance and
                        // parameterless, because GetMethod returning null fails at Invoke.
                        gKbd.UserObj.GetType().GetMethod(act1.mEventStr.Substring(1)).Invoke(gKbd.UserObj, null);
                    }
                    break;
                case EAct.eSendKey:
                    THookSys.SendKeyUpDown(act1.mKey, act1.KeyUpDown);
                    break;
                case EAct.eMouseButton:
                    THookSys.SendMouse(act1.mX, act1.mY, act1.mMode);
                    break;
                case EAct.eSetKbd:
                    ChangeKbd(act1.mKbd);
                    break;
                case EAct.eExit:
                    (gFKbdBG ?? gFKbd).Close();
                    break;
                case EAct.eSleep:
                case EAct.eWaitSwitch:
                    // At least 1, so a zero or negative wait still gives a valid timer interval.
                    act1.StartTimer(Math.Max(1, act1.mWaitTime));
                    return;
                case EAct.eSwitchApp:
                    // Ctrl+Alt+Tab keeps the task switcher open. Each tick then sends Right to
                    // move through it.
                    THookSys.SendKey(F_CONTROL + F_ALT + vkTAB);
                    act1.StartTimer(DefScanTime);
                    return;
                case EAct.eSetMouseDirection:
                case EAct.eMoveMouse:
                    // These two kinds always use the Line type.
                    act1.lData1 = (long)_MouseEventType.Line;
                    MouseStart(act1);
                    return;
                case EAct.eScreenScan:
                    act1.mIdx = 0;
                    ShowSheet();
                    act1.StartTimer(DefScanTime);
                    ActPaint();
                    return;
                case EAct.eAddPoint:
                    gKbd.JumpPoint.Add(Control.MousePosition);
                    break;
                case EAct.eDeletePoint:
                    if (CurPnt < gKbd.JumpPoint.Count)
                    {
                        gKbd.JumpPoint.RemoveAt(CurPnt);
                        // After a removal the selection goes back to the first point. An index out
                        // of range removes nothing.
                        CurPnt = 0;
                    }
                    break;
                case EAct.eSelectPoint:
                    CurPnt = 0;
                    act1.mIdx = 0;
                    ShowSheet();
                    act1.StartTimer(Math.Max(1, act1.mWaitTime));
                    ActPaint();
                    return;
                case EAct.eJump:
                    {
                        // -1 means the point chosen by eSelectPoint. An index out of range does
                        // not move the cursor.
                        int nn = (act1.JumpPnt == -1) ? CurPnt : act1.JumpPnt;
                        if (nn < gKbd.JumpPoint.Count)
                        {
                            THookSys.SendMouse(gKbd.JumpPoint[nn].X, gKbd.JumpPoint[nn].Y, MOUSE_MOVE);
                        }
                    }
                    break;
            }
            DoNext();
        }

        //キーの操作（ミックスの各項目、ロック、候補、OPNV）
        private static void ExecOpe(TAct act1)
        {
            switch (act1.mEventType)
            {
                case _OperationEventType.MIX:
                    switch (act1.mMixEventType)
                    {
                        case _MixEventType.KEY:
                            THookSys.SendKey(KeyCode(act1.mEventStr) | act1.ModKey | LockMod());
                            // A one-time lock ends after one key. A held lock stays.
                            Lock1 = 0;
                            break;
                        case _MixEventType.STRING:
                            foreach (char ch in act1.mEventStr)
                            {
                                THookSys.InsertChar(ch);
                            }
                            break;
                        case _MixEventType.WAV:
                            PlayWav(act1.mEventStr);
                            break;
                        case _MixEventType.KBD:
                            ChangeKbd(act1.mEventStr);
                            break;
                        case _MixEventType.PAUSE:
                            // lData1 is the pause in ms, at least 1.
                            act1.StartTimer(Math.Max(1, (int)act1.lData1));
                            return;
                        case _MixEventType.MOUSE:
                            // Types from Line up to MAX_VALUE are moved here. Any other type is
                            // passed to the main program.
                            if (_MouseEventType.Line <= (_MouseEventType)act1.lData1 && (_MouseEventType)act1.lData1 < _MouseEventType.MAX_VALUE)
                            {
                                MouseStart(act1);
                                return;
                            }
                            NotifyMain(_OperationEventType.MOUSE, act1.lData1);
                            break;
                    }
                    break;
                case _OperationEventType.LOCKKEY:
                    {
                        // 1回目:1回ロック 2回目:ロック 3回目:解除
                        uint bit = LockBit((_LockKeyEventType)act1.mEventId);
                        // Cycles none, then once, then held, then none.
                        if ((Lock1 & bit) != 0)
                        {
                            Lock1 &= ~bit;
                            Lock2 |= bit;
                        }
                        else if ((Lock2 & bit) != 0)
                        {
                            Lock2 &= ~bit;
                        }
                        else
                        {
                            Lock1 |= bit;
                        }
                    }
                    break;
                case _OperationEventType.ADV:
                    switch ((_AdvEventType)act1.mEventId)
                    {
                        case _AdvEventType.SELECT_1:
                        case _AdvEventType.SELECT_2:
                        case _AdvEventType.SELECT_3:
                        case _AdvEventType.SELECT_4:
                            TKey key1 = AdvKey[act1.mEventId - (int)_AdvEventType.SELECT_1];
                            if (key1 != null)
                            {
                                ExecKey(key1);
                                // ExecKey has already started the key's action. Returning skips
                                // the DoNext that would step over it.
                                return;
                            }
                            break;
                        case _AdvEventType.SELECT_NEXT:
                            // Paging can run past the end, which shows empty slots. Paging back
                            // stops at 0.
                            AdvTop += AdvKey.Length;
                            SetAdv(AllKeys());
                            break;
                        case _AdvEventType.SELECT_PREV:
                            AdvTop = Math.Max(0, AdvTop - AdvKey.Length);
                            SetAdv(AllKeys());
                            break;
                    }
                    break;
                case _OperationEventType.OPNV:
                    switch ((_OpnvEventType)act1.mEventId)
                    {
                        case _OpnvEventType.MENU_OPEN:
                            OpenMenu();
                            break;
                        case _OpnvEventType.MENU_CLOSE:
                        case _OpnvEventType.MENU_RETURN:
                            // Only a second form is closed, never the sole keyboard.
                            if (gFKbdBG != null)
                            {
                                gFKbd.Close();
                            }
                            break;
                        case _OpnvEventType.OPNV_FIN:
                            (gFKbdBG ?? gFKbd).Close();
                            break;
                        default:
                            NotifyMain(act1.mEventType, act1.mEventId);
                            break;
                    }
                    break;
                case _OperationEventType.NONE:
                    break;
                default:
                    NotifyMain(act1.mEventType, act1.mEventId);
                    break;
            }
            DoNext();
        }

        public static void ActTick()
        {
            switch (CurAct.mAct)
            {
                case EAct.eNoAct:
                    ScanNext();
                    PaintKbd();
                    break;
                case EAct.eOpeAct:
                    if (CurAct.mMixEventType == _MixEventType.MOUSE)
                    {
                        ActTickMouse(CurAct);
                    }
                    else
                    {
                        // A non-mouse operation only ticks after a pause, which ends here.
                        DoNext();
                    }
                    break;
                case EAct.eSetMouseDirection:
                case EAct.eMoveMouse:
                    ActTickMouse(CurAct);
                    break;
                case EAct.eSleep:
                    DoNext();
                    break;
                case EAct.eWaitSwitch:
                    // 待ち時間切れは、囲んでいるブロックを抜ける
                    CurAct = CurAct.UpAct;
                    DoNext();
                    break;
                case EAct.eDoUntil:
                case EAct.eDoWhile:
                    // The loop wait is over, so the body runs again from its first child.
                    ActStart(CurAct.ChildAct[0]);
                    break;
                case EAct.eSwitchApp:
                    THookSys.SendKey(vkRIGHT);
                    break;
                case EAct.eScreenScan:
                    // Stops after RoundAct full rounds. Example: RoundAct 2 with 5 areas times out
                    // on tick 10. With no areas it times out on the first tick.
                    if (CurAct.RoundAct * vScreenAcc.Count <= ++CurAct.mIdx)
                    {
                        ClearSheet();
                        ActTimeOut();
                        break;
                    }
                    ActPaint();
                    break;
                case EAct.eSelectPoint:
                    // After the last point a round is counted and the selection returns to point
                    // 0. With no points every tick counts as a round.
                    if (gKbd.JumpPoint.Count <= CurPnt + 1)
                    {
                        if (CurAct.mCount <= ++CurAct.mIdx)
                        {
                            ClearSheet();
                            ActTimeOut();
                            break;
                        }
                        CurPnt = 0;
                    }
                    else
                    {
                        CurPnt++;
                    }
                    ActPaint();
                    break;
            }
        }

        //画面スキャンで選んでいる項目（点数の高い方から）
        private static TAcc ScreenAcc()
        {
            // Counts down from the last entry, the highest score, and wraps. Callers must check
            // that the list is not empty, since % by 0 throws.
            return vScreenAcc[vScreenAcc.Count - 1 - CurAct.mIdx % vScreenAcc.Count];
        }

        private static void ScreenSelect()
        {
            ClearSheet();
            if (vScreenAcc.Count == 0)
            {
                DoNext();
                return;
            }
            TAcc acc = ScreenAcc();
            if (acc.TypeAcc == 1)
            {
                // TypeAcc 1 is a keyboard key. Its IdxAcc must be present in dicKey, or the lookup
                // throws.
                ExecKey(dicKey[acc.IdxAcc]);
                return;
            }
            // Integer center. Example: X 100, W 51 gives 125.
            THookSys.SendMouse(acc.X + acc.W / 2, acc.Y + acc.H / 2, MOUSE_MOVE);
            DoNext();
        }

        //マウス：回転線(Line/Spiral/SpiralSlow)は方向選び、その他はすぐ移動
        private static void MouseStart(TAct act1)
        {
            _MouseEventType mt = (_MouseEventType)act1.lData1;
            if (act1.mAct == EAct.eOpeAct)
            {
                // Operation actions take their rounds and period from the pointer settings.
                act1.RoundAct = s_siEdit.stPointerInfo.iDirectionChangeNum;
                act1.PeriodAct = s_siEdit.stPointerInfo.iDirectionChangeTime;
            }
            // Rotating types first choose a direction (phase 0). eMoveMouse and all other types
            // move at once.
            if (act1.mAct != EAct.eMoveMouse && (mt == _MouseEventType.Line || mt == _MouseEventType.Spiral || mt == _MouseEventType.SpiralSlow))
            {
                act1.PhaseAct = 0;
            }
            else
            {
                MouseMoveStart(act1);
            }
            CurLineStart.X = Int32.MaxValue;
            CurRect.X = Int32.MaxValue;
            ShowSheet();
            // Ticks every 100 ms, matching the per-100 ms speed of SetMouseCursor.
            act1.StartTimer(100);
        }

        private static void MouseMoveStart(TAct act1)
        {
            act1.PhaseAct = 1;
            // The start time resets, so Progress counts from the start of the move.
            act1.ActStartTime = DateTime.Now;
            MouseMoveOrg = Control.MousePosition;
            MouseMoveTime = DateTime.Now;
            iMouseSpeed = 0;
        }

        //方向を決めて移動開始、移動中なら止めてボタン操作
        private static void MouseSwitch()
        {
            if (CurAct.PhaseAct == 0)
            {
                MouseDirStart = MouseLineDir;
                ClearSheet();
                MouseMoveStart(CurAct);
                return;
            }
            int[] btn = { 0, MOUSE_L_DOWN, MOUSE_L_UP, MOUSE_L_CLICK, MOUSE_L_DOUBLE_CLICK,
                          MOUSE_R_DOWN, MOUSE_R_UP, MOUSE_R_CLICK, MOUSE_R_DOUBLE_CLICK, 0, 0 };
            _MouseEventType mt = (_MouseEventType)CurAct.lData1;
            // The base is tested from the highest down, so i is the offset within its family.
            // Example: Spiral + 3 gives MOUSE_L_CLICK. Offsets must stay below 11.
            int i = (_MouseEventType.SpiralSlow <= mt) ? mt - _MouseEventType.SpiralSlow
                  : (_MouseEventType.Spiral <= mt) ? mt - _MouseEventType.Spiral : mt - _MouseEventType.Line;
            if (btn[i] != 0)
            {
                THookSys.SendMouse(Control.MousePosition.X, Control.MousePosition.Y, btn[i]);
            }
            ClearSheet();
            DoNext();
        }

        //移動開始から speed 画素/100ms で方向線の向きへ
        public static void SetMouseCursor(int speed)
        {
            // Example: speed 5 after 400 ms gives dd = 20 px. The angle is in radians, and screen
            // Y grows downward.
            double dd = speed * (DateTime.Now - MouseMoveTime).TotalMilliseconds / 100;
            THookSys.SendMouse((int)(MouseMoveOrg.X + dd * Math.Cos(MouseLineDir)), (int)(MouseMoveOrg.Y + dd * Math.Sin(MouseLineDir)), MOUSE_MOVE);
        }

        //周期(PeriodAct)に対する経過の割合
        public static double Progress()
        {
            // A PeriodAct of 0 gives infinity or NaN.
            return (DateTime.Now - CurAct.ActStartTime).TotalMilliseconds / CurAct.PeriodAct;
        }

        //時間切れ（OnFail による）
        public static void ActTimeOut()
        {
            switch (CurAct.OnFail)
            {
                case TUserCS.NEXT:
                    DoNext();
                    break;
                case TUserCS.BREAK:
                    // BREAK leaves the enclosing block. EXIT drops the whole action tree.
                    CurAct = CurAct.UpAct;
                    DoNext();
                    break;
                case TUserCS.EXIT:
                    ActStopTimer();
                    CurAct = null;
                    ActEnd();
                    break;
            }
        }

        public static void ActStopTimer()
        {
            // One timer serves every action.
            gFKbd.tim_Act.Enabled = false;
            if (CurAct != null)
            {
                CurAct.UseTimer = false;
            }
        }

        //次のアクションへ（繰り返しは待ってからやり直し、最後なら終わり）
        public static void DoNext()
        {
            ActStopTimer();
            if (CurAct == null)
            {
                ActEnd();
                return;
            }
            TAct up = CurAct.UpAct;
            if (up == null)
            {
                CurAct = null;
                ActEnd();
                return;
            }
            // Found by reference. The same instance listed twice resumes after its first
            // occurrence.
            int idx = up.ChildAct.IndexOf(CurAct) + 1;
            if (idx < up.ChildAct.Count)
            {
                ActStart(up.ChildAct[idx]);
                return;
            }
            switch (up.mAct)
            {
                case EAct.eDoUntil:
                    // mIdx starts at 0, so with an mCount of 3 the body runs 3 times.
                    if (++up.mIdx < up.mCount)
                    {
                        CurAct = up;
                        up.StartTimer(LoopWait(up));
                        return;
                    }
                    break;
                case EAct.eDoWhile:
                    // Repeats until a timeout or a wait leaves the block.
                    CurAct = up;
                    up.StartTimer(LoopWait(up));
                    return;
            }
            // Past the last child, the parent has finished, so the walk climbs on until a sibling
            // or the root is reached.
            CurAct = up;
            DoNext();
        }

        private static int LoopWait(TAct act1)
        {
            // At least 1 ms. mWaitScanTime uses the scan interval instead of mWaitTime.
            return Math.Max(1, act1.mWaitScanTime ? DefScanTime : act1.mWaitTime);
        }

        private static void ActEnd()
        {
            if (Sheet.Visible)
            {
                Sheet.Hide();
            }
            PaintKbd();
        }
        #endregion

        #region シート
        private static void ShowSheet()
        {
            if (!Sheet.Visible)
            {
                Sheet.Show();
            }
        }

        public static void ClearSheet()
        {
            Sheet.BGGr.Clear(Color.White);
            // Shown at once, and white is transparent, so the sheet appears empty.
            Sheet.theGr.DrawImage(Sheet.BGBmp, 0, 0);
        }

        public static void ClearUserPaint()
        {
            // The screen copy waits for the end of ActPaint, so the cleared and redrawn picture
            // arrives in one draw.
            Dirty = true;
            Sheet.BGGr.Clear(Color.White);
        }

        public static void ActPaint()
        {
            if (CurAct == null)
            {
                return;
            }
            switch (CurAct.mAct)
            {
                case EAct.eOpeAct:
                case EAct.eSetMouseDirection:
                case EAct.eMoveMouse:
                    ActPaintMouse(CurAct);
                    break;
                case EAct.eScreenScan:
                    ClearUserPaint();
                    if (vScreenAcc.Count != 0)
                    {
                        TAcc acc = ScreenAcc();
                        Sheet.BGGr.DrawRectangle(YPen, acc.X, acc.Y, acc.W, acc.H);
                    }
                    break;
                case EAct.eSelectPoint:
                    ClearUserPaint();
                    for (int i = 0; i < gKbd.JumpPoint.Count; i++)
                    {
                        Point pnt = gKbd.JumpPoint[i];
                        // 20-px circles centered on each point. The selected point uses EdgePen.
                        Sheet.BGGr.DrawEllipse((i == CurPnt) ? EdgePen : GPen, pnt.X - 10, pnt.Y - 10, 20, 20);
                    }
                    break;
            }
            if (Dirty)
            {
                Dirty = false;
                Sheet.theGr.DrawImage(Sheet.BGBmp, 0, 0);
            }
        }
        #endregion
    }
}
