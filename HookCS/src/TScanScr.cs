using System;
using System.Windows.Automation;
using System.Drawing;
using HookSys;

namespace HookCS
{
    /// <summary>
    /// Joins the parent's child list before the element is stored; a null parent makes this node a
    /// root.
    /// </summary>
    class TScanScr : TScan {
        public AutomationElement	AutoScan;

        public  TScanScr(TScanScr up1, AutomationElement ele1) {
            if (up1 != null ) {
                up1.AddChild(this);
            }

            AutoScan = ele1;
        }

        //テキスト
        public override string TextScan {
            get{
                return "";
            }
        }

        public override bool IsValidScan {
            get {
                return true;
            }
        }

        /// <summary>
        /// Buttons and list items count as leaves, so DrawFrame stops at them even when drawing
        /// recursively.
        /// </summary>
        public override bool IsAtomScan {
            get {
                ControlType ct1 = AutoScan.Current.ControlType;
                return ct1 == ControlType.Button || ct1 == ControlType.ListItem;
            }
        }

        private static Pen PenFrame = new Pen(Color.Yellow ,2.0f);
        private static Pen PenFocus = new Pen(Color.Red, 4.0f);

        public void DrawFrame(Graphics gr1, bool recursive) {
            System.Windows.Rect rec1;
            string msg1;
            AutomationElement.AutomationElementInformation inf1;

            // The element may be gone by now and reading its bounds then throws; its frame,
            // caption and whole subtree are skipped.
            try {
                inf1 = AutoScan.Current;
                rec1 = inf1.BoundingRectangle;
            } catch (Exception e) {
                THookSys.Log("Draw Frame err : " + e.Message);
                return;
            }

            gr1.DrawRectangle(PenFrame, (float)rec1.X, (float)rec1.Y, (float)rec1.Width, (float)rec1.Height);

            msg1 = "[" + AutoScan.Current.AcceleratorKey + "]" +
                    "[" + AutoScan.Current.AccessKey + "]" +
                    "[" + AutoScan.Current.Name + "]";

            gr1.DrawString(msg1, TGlb.AutoFont, TGlb.AutoBrs, (float)rec1.X, (float)rec1.Y);

            if (IsAtomScan || !recursive) {
                return;
            }

            // Every child is cast to TScanScr, so only TScanScr nodes may be added under one.
            foreach (TScan tmp in ChildScan) {
                ((TScanScr)tmp).DrawFrame(gr1, recursive);
            }
        }

        public void DrawFocus(Graphics gr1) {
            System.Windows.Rect rec1;

            rec1 = AutoScan.Current.BoundingRectangle;
            gr1.DrawRectangle(PenFocus, (float)rec1.X, (float)rec1.Y, (float)rec1.Width, (float)rec1.Height);
        }

        public void ClickScr() {
            System.Windows.Rect rec1 = AutoScan.Current.BoundingRectangle;

            // Both events go to the centre of the bounding rectangle, truncated to int: bounds
            // 100,200 with size 50x21 give 125,210.
            THook.SendMouse((int)(rec1.Left + rec1.Width / 2), (int)(rec1.Top + rec1.Height / 2), TUserCS.MOUSE_MOVE);
            THook.SendMouse((int)(rec1.Left + rec1.Width / 2), (int)(rec1.Top + rec1.Height / 2), TUserCS.MOUSE_L_CLICK);
        }

        /// <summary>
        /// Activates through the Invoke pattern instead of the mouse; a disabled element or one
        /// without the pattern ends the call quietly.
        /// </summary>
        public void ClickScr2() {
            InvokePattern Intf1 = null;

            try {
                Intf1 = AutoScan.GetCurrentPattern(InvokePattern.Pattern) as InvokePattern;
                Intf1.Invoke();
            } catch (ElementNotEnabledException) {
                return;	// must be enabled
            } catch (System.InvalidOperationException) {
                return;	// must support requested pattern
            }
        } 
    }
}
