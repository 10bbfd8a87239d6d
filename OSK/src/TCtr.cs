using System;
using System.Drawing;
using System.Xml.Serialization;
using OpeLib;
using System.Windows.Forms;

namespace OSK
{
    [Serializable]
    public class TCtr
    {
        // ファイルから読み込まない
        //
        [XmlIgnore]
        public TKbd KbdCtr;
        [XmlIgnore]
        public TGrp UpGrp;
        [XmlIgnore]
        public int RowCtr;
        [XmlIgnore]
        public int ColCtr;
        [XmlIgnore]
        public bool EnableCtr = true;

        /// <summary>
        /// A control counts as enabled only when it and every enclosing group up to the top are
        /// enabled.
        /// </summary>
        public bool EnableUp()
        {
            if (!EnableCtr)
            {
                return false;
            }
            for (TGrp g = UpGrp; g != null; g = g.UpGrp)
            {
                if (!g.EnableCtr)
                {
                    return false;
                }
            }
            return true;
        }

        public virtual void Paint(Graphics gr, bool scan1)
        {
        }
        // 
        // 行列の自然配置から行/列位置を設定する
        // 所属するグループも行と列を広げていき、キー数が行幅に達したら次の行に
        // 配置する
        //
        public void SetRowCol(int row1, int col1)
        {
            RowCtr = row1;
            ColCtr = col1;
            // A plain key only records its own position.
            if (!(this is TGrp))
            {
                return;
            }
            TGrp g1 = this as TGrp;
            // MaxRow starts at the group's own row, so an empty group still takes up one row.
            g1.MaxRow = row1;
            TCtr el;
            int idx;
            int r1 = row1;
            int c2 = 0;
            for (idx = 0; idx < g1.ChildCtr.Count; idx++)
            {
                el = g1.ChildCtr[idx];
                el.SetRowCol(r1, c2);
                if (el is TGrp)
                {
                    TGrp g2 = el as TGrp;
                    g1.MaxRow = Math.Max(g1.MaxRow, g2.MaxRow);
                    // A key after a nested group starts on the row below that group's deepest row,
                    // at column zero. For example, a child group reaching row 4 puts the next key
                    // at row 5.
                    r1 = g1.MaxRow + 1;
                    c2 = 0;
                }
                else
                {
                    TKey k1 = el as TKey;
                    c2 += k1.SpanX;
                    g1.MaxRow = Math.Max(g1.MaxRow, r1);
                    // The wrap check runs after the key is placed, so a wide key that overruns the
                    // row stays where it is, and only the next key moves down.
                    if (KbdCtr.iKeyNumX <= c2)
                    {
                        r1 += 1;
                        c2 = 0;
                    }
                }
            }
        }
    }

    [Serializable]
    public class TEventAct
    {
        public _OperationEventType EventType;
        public _MixEventType Mix;
        public _AdvEventType Adv;
    }
}
