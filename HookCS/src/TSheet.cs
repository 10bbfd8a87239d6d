using System.Collections.Generic;
using System.Drawing;
using System.Windows.Automation;
using OpeLib;

namespace HookCS
{
    /// <summary>
    /// 重ねて描くシートに、前面のウィンドウの項目のスキャンを加えたもの
    /// </summary>
    public class TSheet : HookSys.TSheet
    {
        public Bitmap IconBmp = new Bitmap(100, 100);
        public Graphics IconGr;
        internal TScanScr RootScr;
        internal TScanScr CurScr;

        public TSheet()
        {
            IconGr = Graphics.FromImage(IconBmp);
        }

        //前面のウィンドウの項目を枠で示す
        public void ShowControls()
        {
            // The raw view holds every element under the foreground window, so the whole subtree
            // is walked recursively.
            RootScr = MakeScanScr(null, AutomationElement.FromHandle(ComWin32.GetForegroundWindow()));
            Show();
            DrawScr();
        }

        private static TScanScr MakeScanScr(TScanScr up1, AutomationElement ele1)
        {
            TScanScr scr = new TScanScr(up1, ele1);
            for (AutomationElement ch = TreeWalker.RawViewWalker.GetFirstChild(ele1); ch != null; ch = TreeWalker.RawViewWalker.GetNextSibling(ch))
            {
                MakeScanScr(scr, ch);
            }
            return scr;
        }

        //項目のスキャン開始
        public void StartScanScr()
        {
            // ShowControls must run first, and the root must have at least one child, or this
            // indexing throws.
            CurScr = (TScanScr)RootScr.ChildScan[0];
            TGlb.StartTimer(ETimerMode.eSheetTimer);
            DrawScr();
        }

        //同じ階層の次の項目へ
        public void OnTick()
        {
            List<TScan> v = CurScr.UpScan.ChildScan;
            // Wraps around: with 3 siblings, index 2 goes back to 0. CurScr is never the root, so
            // UpScan is always set here.
            CurScr = (TScanScr)v[(v.IndexOf(CurScr) + 1) % v.Count];
            DrawScr();
        }

        //子があれば中へ、ボタン・項目ならクリック
        public void OnSwitchUp()
        {
            // Atomic items and leaves end the scan. The timer stops and the sheet hides before the
            // click is sent.
            if (CurScr.IsAtomScan || CurScr.ChildScan.Count == 0)
            {
                TGlb.StopTimer();
                Hide();
                CurScr.ClickScr();
                return;
            }
            // Entering a level always starts at its first child.
            CurScr = (TScanScr)CurScr.ChildScan[0];
            DrawScr();
        }

        private void DrawScr()
        {
            BGGr.Clear(Color.White);
            RootScr.DrawFrame(BGGr, true);
            if (CurScr != null)
            {
                CurScr.DrawFocus(BGGr);
            }
            // The frame is drawn into BGBmp first and reaches the screen in one draw.
            theGr.DrawImage(BGBmp, 0, 0);
        }
    }
}
