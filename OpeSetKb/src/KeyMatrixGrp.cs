using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using OpeLib;

namespace OpeSetKb
{
    /// <summary>
    /// グループ編集用キーマトリクス
    /// 選択・スクロールは KeyMatrix と同じ。キーをグループの色で塗り分け、
    /// 選択済みのキーを掴むとグループツリーへドラッグできる。
    /// </summary>
    class KeyMatrixGrp : KeyMatrix
    {
        /// <summary>
        /// Raised with the matrix as sender rather than the inner panel.
        /// </summary>
        public event MouseEventHandler MouseClick;

        public KeyMatrixGrp(ref SetKbdInfo ski)
            : base(ref ski)
        {
            m_KeyPanel.MouseClick += new MouseEventHandler(m_KeyPanel_MouseClick);
        }

        private void m_KeyPanel_MouseClick(object sender, MouseEventArgs e)
        {
            if (MouseClick != null)
            {
                MouseClick(this, e);
            }
        }

        /// <summary>
        /// 選択済みのユーザーキーを左ボタンで押したらドラッグを始める。
        /// 動かさずに離したときは通常のクリック（選択し直し）になる。
        /// </summary>
        protected override void m_KeyPanel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Point pntRowCol = new Point();
                // Clicks with Shift or Ctrl go straight to the base handler so they keep their
                // selection behaviour.
                if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.None &&
                    ClientPosToKeyPos(e.X, e.Y, ref pntRowCol) &&
                    m_KeyArray[pntRowCol.Y, pntRowCol.X].KeyType == KeyControl._KeyType.USER &&
                    m_KeyArray[pntRowCol.Y, pntRowCol.X].Selected)
                {
                    // DoDragDrop blocks until the drag ends. None means nothing was dropped, and
                    // the press then falls through to the base handler as an ordinary click.
                    if (m_KeyPanel.DoDragDrop(this.GetType().ToString(), DragDropEffects.Copy) != DragDropEffects.None)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
            base.m_KeyPanel_MouseDown(sender, e);
        }

        public void KeyDownProc(Keys eKey)
        {
            KeyDownProc(new KeyEventArgs(eKey));
        }

        /// <summary>
        /// 選択されているユーザーキーの位置（X:列, Y:行, 1始まり）。結合キーは全マスを返す。
        /// </summary>
        public Point[] GetSelectedList()
        {
            List<Point> listKey = new List<Point>();
            // Row 0 and column 0 are never examined.
            for (int iRow = 1; iRow < m_KeyArray.GetLength(0); iRow++)
            {
                for (int iCol = 1; iCol < m_KeyArray.GetLength(1); iCol++)
                {
                    if (m_KeyArray[iRow, iCol].KeyType == KeyControl._KeyType.USER &&
                        m_KeyArray[iRow, iCol].Selected)
                    {
                        listKey.Add(new Point(iCol, iRow));
                    }
                }
            }
            return listKey.ToArray();
        }

        // キーの背景色（グループの色）
        public void SetBkColor(int iRow, int iCol, Color color)
        {
            m_KeyArray[iRow, iCol].BkColor = color;
        }

        public void RedrawKbd()
        {
            m_KeyPanel.Invalidate();
            // Update paints at once instead of waiting for the next paint message.
            m_KeyPanel.Update();
        }

        /// <summary>
        /// 指定キー（X:列, Y:行）が左上に来るようにスクロールする（スクロールできる範囲まで）
        /// </summary>
        public void ScrollToTargetKeyIsTop(ref Point pntKey)
        {
            // The largest value a user can scroll to is Maximum - LargeChange + 1. For example,
            // Maximum 20 and LargeChange 5 give 16.
            int iMaxX = m_HScrollBar.Maximum - m_HScrollBar.LargeChange + 1;
            int iMaxY = m_VScrollBar.Maximum - m_VScrollBar.LargeChange + 1;
            m_HScrollBar.Value = Math.Max(m_HScrollBar.Minimum, Math.Min(pntKey.X, iMaxX));
            // Setting Value does not raise Scroll, so the handler is called directly to move the
            // keys.
            m_HScrollBar_Scroll(null, null);
            m_VScrollBar.Value = Math.Max(m_VScrollBar.Minimum, Math.Min(pntKey.Y, iMaxY));
            m_VScrollBar_Scroll(null, null);
        }

        // フォーカス表示の切り替え
        public void SetFocus(bool bFocus)
        {
            m_KeyArray[m_FocusPnt.Y, m_FocusPnt.X].Focused = bFocus;
            KeyInvalidate(m_FocusPnt.Y, m_FocusPnt.X);
        }
    }
}
