using System;
using System.Collections.Generic;
using Microsoft.JScript;

namespace HookCS
{
    /// <summary>
    /// スクリプトのアクション（子を持つブロックか、1つの操作）
    /// </summary>
    public class TAct
    {
        public EAct mAct;
        public List<TAct> ChildAct;
        public TAct UpAct;
        public double RoundAct;     // 回数（周期の何倍で時間切れ）
        public double PeriodAct;    // 周期(ms)
        /// <summary>
        /// By default a timeout continues with the next action.
        /// </summary>
        public int OnFail = TUserCS.NEXT;
        public int DivAct;          // 画面スキャンで一度に回す数
        public List<HookSys.TAcc> ScreenAcc;    // 画面スキャンの領域（作った時に読んだもの）
        public int mWaitTime;
        public int mCount;
        public int mIdx;
        public int JumpPnt;
        public int mX;
        public int mY;
        public int mMode;
        public int mKey;
        public int KeyUpDown;
        public string mKbd;

        public TAct(EAct act1)
        {
            mAct = act1;
        }
        /// <summary>
        /// A string argument binds to the kbd overload at compile time, never to this one.
        /// </summary>
        public TAct(EAct act1, object acts)
        {
            mAct = act1;
            SetChildren(acts);
        }
        public TAct(EAct act1, string kbd1)
        {
            mAct = act1;
            mKbd = kbd1;
        }
        public TAct(EAct act1, int key1, int up_down)
        {
            mAct = act1;
            mKey = key1;
            KeyUpDown = up_down;
        }
        public TAct(EAct act1, int x1, int y1, int mode1)
        {
            mAct = act1;
            mX = x1;
            mY = y1;
            mMode = mode1;
        }

        private void AddChildAct(TAct act1)
        {
            ChildAct.Add(act1);
            // UpAct lets the runner climb back to the enclosing block when the children run out.
            act1.UpAct = this;
        }

        //TAct 1つ、JScriptの配列、配列（入れ子の配列はブロック）
        public void SetChildren(object acts)
        {
            ChildAct = new List<TAct>();
            if (acts is TAct)
            {
                AddChildAct((TAct)acts);
                return;
            }
            System.Collections.IList tgt;
            if (acts is ArrayObject)
            {
                ArrayObject ary = (ArrayObject)acts;
                List<object> objs = new List<object>();
                for (int i = 0; i < (int)ary.length; ++i)
                {
                    objs.Add(ary[i]);
                }
                tgt = objs;
            }
            else
            {
                // Anything that is not a TAct, a JScript array or a .NET array fails this cast
                // with InvalidCastException. An empty array leaves ChildAct empty.
                tgt = (Array)acts;
            }
            foreach (object o in tgt)
            {
                // o is typed object, so a non-TAct element always goes through the children
                // constructor. A nested array becomes an eBlock of its own.
                AddChildAct((o is TAct) ? (TAct)o : new TAct(EAct.eBlock, o));
            }
        }
    }
}
