/*
 * Shows and edits a grid of keyboard keys on a scrollable picture box, with one KeyControl per
 * cell plus a header row and column and a trailing "new" row and column, kept in step with the key
 * data held in SetKbdInfo. Mouse and keyboard handlers turn positions into grid cells, build a
 * selection rectangle and hand it to SelectRange, which marks cells (spreading over merged keys),
 * moves the focus and raises ChangeSelectRange. Editing commands first classify the selection with
 * GetSelectRangeType or a matching Is...Enable test, then change the key array, gaps and group key
 * IDs. Commands that change the layout rebuild the grid with createKeyMatrix and recompute the
 * scroll limits. m_ScrollOrgn, the first visible key cell, is shared state: painting, hit-testing
 * and invalidation all offset layout positions by that cell's position, so it must be updated
 * before any repaint.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using OpeLib;

namespace OpeSetKb
{
    class KeyMatrix
    {
        /// <summary>
        /// How the current drag or Shift/Ctrl extension grows: single keys, whole columns from a
        /// column header, whole rows from a row header, or everything from the corner cell.
        /// Matrix_DragStart sets it from the clicked cell type and the arrow, Home and End handlers
        /// change it.
        /// </summary>
        public enum _SelectMode
        {
            SEL_KEYS = 0,
            SEL_ROWS,
            SEL_COLS,
            SEL_ALL,
        }

        /// <summary>
        /// Shape reported by GetSelectRangeType. RECT_SYN is a multi-key rectangle whose row and
        /// column spans are equal, RECT_ASN one where they differ, and ELSE a selection that is not
        /// one hole-free rectangle. A selection that exactly covers one merged key is reported as
        /// SINGLE.
        /// </summary>
        public enum _SelectRangeType
        {
            SEL_TYPE_SINGLE = 0,
            SEL_TYPE_ROWS,
            SEL_TYPE_COLS,
            SEL_TYPE_ALL,
            SEL_TYPE_RECT_SYN,
            SEL_TYPE_RECT_ASN,
            SEL_TYPE_ELSE,
        }

        /// <summary>
        /// Passed to ChangeSelectRange listeners. rcSelect uses grid coordinates starting at 1, and
        /// bNewRow and bNewCol are set when the rectangle reaches the trailing "new" row or column.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
        public struct SelectInfo
        {
            public _SelectRangeType eType;
            public Rectangle rcSelect;
            public bool bNewRow;
            public bool bNewCol;
        }

        /// <summary>
        /// Header strip sizes in pixels. createKeyMatrix also uses them as the width of the "new"
        /// column and the height of the "new" row, and painting and hit-testing use them as the
        /// offset of the key area.
        /// </summary>
        private const int COL_HEADER_HEIGHT = 16;
        private const int ROW_HEADER_WIDTH = 16;
        /// <summary>
        /// Gap between the parent panel and m_BasePanel, applied in the constructor and again in
        /// ChangeParentSize.
        /// </summary>
        private const int MARGIN_TOP = 5;
        private const int MARGIN_LEFT = 5;
        private const int MARGIN_RIGHT = 5;
        private const int MARGIN_BOTOM = 5;

        /// <summary>
        /// Labels that GetDispKeyInfo puts before each field; when the selected keys disagree on a
        /// field, only its label is kept.
        /// </summary>
        private const string INFO_NAME_VIEW_TEXT = "表示文字：";
        private const string INFO_NAME_PICTURE = "画像：";
        private const string INFO_NAME_READ_TEXT = "読み上げ文字：";
        private const string INFO_NAME_REC_FILE = "録音ﾌｧｲﾙ：";
        private const string INFO_NAME_OPRATE = "操作列：";
        /// <summary>
        /// Indent put before each further line of a mixed operation list in GetDispKeyInfo.
        /// </summary>
        private const string INFO_NAME_OPRATE2 = "　　　　";

        /// <summary>
        /// Bordered container holding the key picture box and both scroll bars; Show adds it to the
        /// parent panel and Dispose removes it.
        /// </summary>
        private Panel m_BasePanel;
        /// <summary>
        /// Drawing surface for all keys and headers; Paint and all mouse events are handled on it.
        /// </summary>
        protected PictureBox m_KeyPanel;
        protected HScrollBar m_HScrollBar;
        protected VScrollBar m_VScrollBar;
        
        /// <summary>
        /// Layout data most recently passed to createKeyMatrix. Commands that take a SetKbdInfo by
        /// ref change it and rebuild, which stores it here again; merge, clear and copy/paste write
        /// through this field instead.
        /// </summary>
        private SetKbdInfo m_Ski;
        /// <summary>
        /// Grid sized [iKeyNumY + 2, iKeyNumX + 2], indexed [row, column], so GetLength(0) counts
        /// rows and GetLength(1) counts columns.
        /// </summary>
        protected KeyControl[,] m_KeyArray;
        /// <summary>
        /// Per-key pixel size computed by the last createKeyMatrix call.
        /// </summary>
        private Size m_UserKeySize = new Size(0, 0);

        /// <summary>
        /// First key cell drawn just past the headers, X as column and Y as row; it always equals
        /// the scroll bar values, so both start at 1 like the bars' Minimum.
        /// </summary>
        private Point m_ScrollOrgn = new Point(1, 1);
        /// <summary>
        /// Colors and font used for the keys and for the gap fill; createKeyMatrix refreshes it
        /// from the layout or from the program defaults.
        /// </summary>
        private KbdColorInfo m_DefKbdColorInfo = new KbdColorInfo();
        private _SelectMode m_SelMode;
        /// <summary>
        /// Anchor for Shift ranges and drags; arrow moves without modifiers and clicks without
        /// Shift reset it.
        /// </summary>
        private Point m_DragStartPnt = new Point(1, 1);
        /// <summary>
        /// Cell currently drawn as focused; for a merged key this is its parent cell, not the cell
        /// under the cursor.
        /// </summary>
        protected Point m_FocusPnt = new Point(1, 1);
        /// <summary>
        /// Cell the cursor is on, which can be a merged child; arrow keys and next/previous key
        /// movement start from here.
        /// </summary>
        private Point m_CurrPnt = new Point(1, 1);
        /// <summary>
        /// Header cell highlighted by SelectHeader, or -1 when none. Commands that rebuild the grid
        /// reset these because the old indices may lie outside the new grid.
        /// </summary>
        private int m_SelHeaderRow = -1;
        private int m_SelHeaderCol = -1;
        /// <summary>
        /// Last block copied or read from the clipboard, sized [rows, columns] of real keys.
        /// </summary>
        private KeyInfo[,] m_CopyKeyInfo;

        /// <summary>
        /// Raised on right-click, with coordinates shifted into the parent panel's space by
        /// KeyMatrix_MenuPopup.
        /// </summary>
        public event MouseEventHandler MenuPopup;

        public delegate void ChangeSelectEvent(object sender, SelectInfo stSelectInfo);

        /// <summary>
        /// Raised by SelectRange after every selection change, carrying the result of
        /// GetSelectRangeType.
        /// </summary>
        public event ChangeSelectEvent ChangeSelectRange;

        /// <summary>
        /// Builds the controls and the grid but does not attach them anywhere; Show must be called
        /// to add the base panel to a parent and make the first selection.
        /// </summary>
        public KeyMatrix(ref SetKbdInfo ski)
        {
            m_BasePanel = new Panel();
            m_BasePanel.BorderStyle = BorderStyle.Fixed3D;
            m_BasePanel.Left = MARGIN_LEFT;
            m_BasePanel.Top = MARGIN_TOP;

            // Resize is wired before the grid exists; m_KeyPanel_Resize returns early while
            // m_KeyArray is null, so early size changes do not fail.
            m_KeyPanel = new PictureBox();
            m_KeyPanel.BorderStyle = BorderStyle.None;
            m_KeyPanel.Resize += new EventHandler(m_KeyPanel_Resize);
            m_KeyPanel.MouseDown += new MouseEventHandler(m_KeyPanel_MouseDown);
            m_KeyPanel.MouseUp += new MouseEventHandler(Matrix_DragEnd);
            m_KeyPanel.MouseMove += new MouseEventHandler(Matrix_DragMove);
            m_KeyPanel.Paint += new PaintEventHandler(m_KeyPanel_Paint);
            m_BasePanel.Controls.Add(m_KeyPanel);

            // Also stores ski in m_Ski and resets focus, cursor and drag anchor. The scroll bars
            // are created afterwards, so their Maximum comes from the key counts here and
            // SetScrollMax tightens it once the panel has a size.
            m_KeyArray = createKeyMatrix(ref ski, m_KeyPanel, ref m_UserKeySize);

            m_HScrollBar = new HScrollBar();
            m_HScrollBar.Left = 0;
            m_HScrollBar.SmallChange = 1;
            m_HScrollBar.LargeChange = 3;
            // Minimum is 1 because column 0 is the header strip, which never scrolls away.
            m_HScrollBar.Minimum = 1;
            // LargeChange - 1 is added because a scroll bar's Value only reaches Maximum -
            // LargeChange + 1. This lets the origin reach the "new" column at iKeyNumX + 1.
            m_HScrollBar.Maximum = ski.iKeyNumX + 1 + m_HScrollBar.LargeChange - 1;
            // Value starts at 1, matching the m_ScrollOrgn default.
            m_HScrollBar.Value = 1;
            m_HScrollBar.Scroll += new ScrollEventHandler(m_HScrollBar_Scroll);
            m_BasePanel.Controls.Add(m_HScrollBar);

            m_VScrollBar = new VScrollBar();
            m_VScrollBar.Top = 0;
            m_VScrollBar.SmallChange = 1;
            m_VScrollBar.LargeChange = 3;
            m_VScrollBar.Minimum = 1;
            // Same arrangement as the horizontal bar. Example: 10 rows gives Maximum 10 + 1 + 2 =
            // 13, and the largest Value is 13 - 3 + 1 = 11, the "new" row.
            m_VScrollBar.Maximum = ski.iKeyNumY + 1 + m_VScrollBar.LargeChange - 1;
            m_VScrollBar.Value = 1;
            m_VScrollBar.Scroll += new ScrollEventHandler(m_VScrollBar_Scroll);
            m_BasePanel.Controls.Add(m_VScrollBar);
        }

        /// <summary>
        /// Keys are drawn first with an origin that shifts them by the scrolled-off amount, then
        /// the headers over them on fixed strips, then gaps between rows and columns are filled
        /// with the frame color.
        /// </summary>
        private void m_KeyPanel_Paint(object sender, PaintEventArgs e)
        {
            //キー表示位置基準点(スクロールして隠れている行列分)
            Point pntDispOrgn = new Point(m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Left - ROW_HEADER_WIDTH, 
                m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Top - COL_HEADER_HEIGHT);

			//キー(行ヘッタ-,列ヘッダ-除く)
            for (int iRow = 1; iRow < m_KeyArray.GetLength(0); iRow++)
            {
                // Every key from row and column 1 through the "new" row and column is drawn with
                // the same origin, including scrolled-off ones. Example: scroll origin cell Left
                // 200 gives origin X 184, so that cell lands at 200 - 184 = 16, just right of the
                // row header strip.
                for (int iCol = 1; iCol < m_KeyArray.GetLength(1); iCol++)
                {
                    m_KeyArray[iRow, iCol].RePaint(e.Graphics, pntDispOrgn);
                    
                }
            }

			//全選択
            pntDispOrgn = new Point(0, 0);
			// The corner selector is drawn last with a zero origin so that it stays fixed over
			// scrolled keys.
			m_KeyArray[0, 0].RePaint(e.Graphics, pntDispOrgn);

			//列ヘッダ-
			pntDispOrgn = new Point(m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Left - ROW_HEADER_WIDTH, 0);
			// Column headers use the keys' horizontal origin but 0 vertically, so they scroll
			// sideways and stay at the top; headers left of the scroll origin are not drawn.
			for (int iCol = m_ScrollOrgn.X; iCol < m_KeyArray.GetLength(1); iCol++)
			{
				m_KeyArray[0, iCol].RePaint(e.Graphics, pntDispOrgn);
			}

			//行ヘッタ-
			pntDispOrgn = new Point(0, m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Top - COL_HEADER_HEIGHT);
			// Row headers use 0 horizontally and the keys' vertical origin, so they scroll up and
			// down and stay at the left edge.
			for (int iRow = m_ScrollOrgn.Y; iRow < m_KeyArray.GetLength(0); iRow++)
			{
				m_KeyArray[iRow, 0].RePaint(e.Graphics, pntDispOrgn);
			}
            
            // The frame color is stored as a Win32 color value and converted here; the same brush
            // fills every gap.
            SolidBrush sb = new SolidBrush(ColorTranslator.FromWin32(m_DefKbdColorInfo.iKbdFrame));
            Rectangle rc;

			//スペース(行間)
			for (int iRow = m_ScrollOrgn.Y; iRow < m_KeyArray.GetLength(0) - 1; iRow++)
			{
				// isRowSpase is zero-based, so grid row iRow uses index iRow-1.
				if (m_Ski.isRowSpase[iRow - 1] > 0)
				{
					// pntDispOrgn now holds (0, vertical origin), so the strip starts right of the
					// row header strip and just below row iRow in panel coordinates, and is as
					// tall as the gap.
					rc = new Rectangle(m_KeyArray[0,0].Width,
						m_KeyArray[iRow, 0].Top + m_KeyArray[iRow, 0].Height - pntDispOrgn.Y,
						m_Ski.iKbdSizeX - m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Left + ROW_HEADER_WIDTH,
						m_Ski.isRowSpase[iRow - 1]);
                    // Each fill replaces the clip, so only the current gap rectangle is painted.
                    e.Graphics.SetClip(rc);
                    e.Graphics.FillRectangle(sb,  rc);
				}
			}

			//スペース(最下行下)
			if (m_KeyArray[m_Ski.iKeyNumY + 1, 0].Top + 
                m_KeyArray[m_Ski.iKeyNumY + 1, 0].Height - COL_HEADER_HEIGHT < 
                m_Ski.iKbdSizeY)
			{
				// Fills the area under the "new" row when that row ends above the board height
				// iKbdSizeY.
				rc = new Rectangle(m_KeyArray[0, 0].Width,
					m_KeyArray[m_Ski.iKeyNumY + 1, 0].Top + 
                    m_KeyArray[m_Ski.iKeyNumY + 1, 0].Height - pntDispOrgn.Y,
					m_Ski.iKbdSizeX - m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Left,
					m_Ski.iKbdSizeY - m_KeyArray[m_Ski.iKeyNumY + 1, 0].Top + 
                    m_KeyArray[m_Ski.iKeyNumY + 1, 0].Height - COL_HEADER_HEIGHT);
                e.Graphics.SetClip(rc);
                e.Graphics.FillRectangle(sb,  rc);
			}

			//スペース(列間)
			for (int iCol = m_ScrollOrgn.X; iCol < m_KeyArray.GetLength(1) - 1; iCol++)
			{
				// Column gaps use the same zero-based indexing as rows: grid column iCol reads
				// isColSpase[iCol - 1]. The strip starts under the column header strip and is as
				// wide as the gap.
				if (m_Ski.isColSpase[iCol - 1] > 0)
				{
					rc = new Rectangle(m_KeyArray[0, iCol].Left + m_KeyArray[0, iCol].Width - pntDispOrgn.X,
						m_KeyArray[0,0].Height, m_Ski.isColSpase[iCol - 1],
						m_Ski.iKbdSizeY - m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Top + COL_HEADER_HEIGHT);
                    e.Graphics.SetClip(rc);
                    e.Graphics.FillRectangle(sb,  rc);
				}
			}

			//スペース(最右列右)
			if (m_KeyArray[0, m_Ski.iKeyNumX + 1].Left +
                m_KeyArray[0, m_Ski.iKeyNumX + 1].Width - ROW_HEADER_WIDTH < 
                m_Ski.iKbdSizeX)
			{
				// Fills the area right of the "new" column when that column ends short of the
				// board width iKbdSizeX.
				rc = new Rectangle(m_KeyArray[0, m_Ski.iKeyNumX + 1].Left + 
                    m_KeyArray[0, m_Ski.iKeyNumX + 1].Width - pntDispOrgn.X,
					m_KeyArray[0, 0].Height,
					m_Ski.iKbdSizeX - m_KeyArray[0, m_Ski.iKeyNumX + 1].Left + 
                    m_KeyArray[0, m_Ski.iKeyNumX + 1].Width - ROW_HEADER_WIDTH,
					m_Ski.iKbdSizeY - m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Top);
                e.Graphics.SetClip(rc);
                e.Graphics.FillRectangle(sb, rc);
			}

        }

        /// <summary>
        /// Exceptions are logged, so a failed click does not crash the form.
        /// </summary>
        protected virtual void m_KeyPanel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Left button starts a selection drag; right button only raises MenuPopup and
                // leaves the selection unchanged; other buttons are ignored.
                if (e.Button == MouseButtons.Left)
                {
                    Matrix_DragStart(sender, e);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    KeyMatrix_MenuPopup(sender, e);
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Copies the bar's Value into the scroll origin row, redecides bar visibility and repaints
        /// at once. ScrollToTargetKey, SetScrollMax and drag scrolling call it with null arguments
        /// after setting Value themselves, so it must not read its parameters.
        /// </summary>
        protected void m_VScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            m_ScrollOrgn.Y = m_VScrollBar.Value;
            ScrollBarCtrl();
            // Update paints immediately instead of waiting for the message loop, so loops that
            // scroll step by step draw each step.
            m_KeyPanel.Invalidate();
            m_KeyPanel.Update();
        }

        /// <summary>
        /// Horizontal counterpart of m_VScrollBar_Scroll; it too is called with null arguments
        /// after Value is set.
        /// </summary>
        protected void m_HScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            m_ScrollOrgn.X = m_HScrollBar.Value;
            ScrollBarCtrl();
            m_KeyPanel.Invalidate();
            m_KeyPanel.Update();
        }

        /// <summary>
        /// Recomputes the scroll limits and bar visibility for the new panel size. ScrollBarCtrl
        /// changes the panel size itself, which raises this handler again.
        /// </summary>
        private void m_KeyPanel_Resize(object sender, EventArgs e)
        {
            // Resize can fire before the constructor has built the matrix.
            if (m_KeyArray == null)
                return;
           
            // SetScrollMax may clamp the bar values and scroll; ScrollBarCtrl then decides
            // visibility from the resulting origin.
            SetScrollMax();
            ScrollBarCtrl();
        }

        public void Show(Panel pnlParent)
        {
            // Sizes the base panel and bars to the parent's client area before adding them, so the
            // first layout already fits.
            ChangeParentSize(pnlParent.ClientRectangle.Width, pnlParent.ClientRectangle.Height);

            pnlParent.Controls.Add(m_BasePanel);
            m_BasePanel.Visible = true;

            //選択
            Rectangle rcSelect = new Rectangle(1,1,1,1);
            Point pntFocus = new Point(1, 1);
            // Selecting the first key also focuses it and raises ChangeSelectRange, so listeners
            // get an initial state.
            SelectRange(ref rcSelect, ref pntFocus, false);
        }

        public void Dispose()
        {
            // This removes the panel from its parent, disposes it so that no paint message left
            // in the queue reaches the old key panel, and drops references.
            m_BasePanel.Parent.Controls.Remove(m_BasePanel);
            // Later calls into this instance find these fields null.
            m_BasePanel.Dispose();
            m_KeyArray = null;
            m_HScrollBar = null;
            m_VScrollBar = null;
            m_KeyPanel = null;
            m_BasePanel = null;
        }

        public Point GetFocusPoint()
        {
            // Point is a value type, so the returned value does not follow later focus changes.
            Point pntFocus = new Point(m_FocusPnt.X, m_FocusPnt.Y);
            return pntFocus;
        }

        public string GetHeaderText(Point pntKey)
        {
            // Indices past the matrix give an empty header.
            if (pntKey.Y >= m_KeyArray.GetLength(0) ||
                pntKey.X >= m_KeyArray.GetLength(1))
            {
                // Only indices at or past the end are caught; a point inside the grid always
                // yields a label.
                return "";
            }

            // The label is the column header text followed by the row header text. Example: X = 2,
            // Y = 3 joins column 2's header with row 3's.
            string strText = m_KeyArray[0, pntKey.X].HeaderText +
                m_KeyArray[pntKey.Y, 0].HeaderText;
            return strText;
        }

        /// <summary>
        /// Walks row-major over real keys only (1 to length - 2), skipping merged children. It
        /// returns false from a non-user cell or at the end.
        /// </summary>
        public bool IsExistNextUserKey(ref Point pntNew)
        {
            int x = m_CurrPnt.X;
            int y = m_CurrPnt.Y;
            _KeyCombineType ctype;

            // When the cursor is on a header or on the "new" row or column, there is no next key.
            if (m_KeyArray[y, x].KeyType != KeyControl._KeyType.USER)
            {
                return false;
            }

            //次のｱｸｾｽﾌﾞﾙｷｰを探す
            do
            {
                // Length - 2 is the last real column; the "new" column is never visited.
                if (x < m_KeyArray.GetLength(1) - 2)
                    x++;
                else if (y < m_KeyArray.GetLength(0) - 2)
                {
                    // Wrapping moves to column 1 of the next real row; the "new" row is never
                    // reached because the row test also stops at length - 2.
                    y++;
                    x = 1;
                }
                else
                    return false;

                // Children are stepped over, so each merged key is met once at its parent.
                // Example: with columns 2 and 3 merged, moving on from column 1 stops at 2, and
                // moving on from 2 skips 3 and stops at 4.
                ctype = m_KeyArray[y, x].CombineType;

            }
            while (ctype == _KeyCombineType.CHILD);

            pntNew.X = x;
            pntNew.Y = y;

            return true;
        }

        /// <summary>
        /// Mirror of IsExistNextUserKey walking backwards from the cursor.
        /// </summary>
        public bool IsExistPrevUserKey(ref Point pntNew)
        {
            int x = m_CurrPnt.X;
            int y = m_CurrPnt.Y;
            _KeyCombineType ctype;

            if (m_KeyArray[y, x].KeyType != KeyControl._KeyType.USER)
            {
                return false;
            }

            //前のｱｸｾｽﾌﾞﾙｷｰを探す
            do
            {
                if (x > 1)
                    x--;
                else if (y > 1)
                {
                    y--;
                    // Wrapping back lands on the previous row's last real column, length - 2,
                    // skipping the "new" column.
                    x = m_KeyArray.GetLength(1) - 2;
                }
                else
                    return false;

                // The loop stops on plain keys and parents only, so the result is never a child.
                ctype = m_KeyArray[y, x].CombineType;

            }
            while (ctype == _KeyCombineType.CHILD);

            pntNew.X = x;
            pntNew.Y = y;
            return true;
        }

        /// <summary>
        /// Selects just the next key, then scrolls it into view; nothing changes at the end or when
        /// the cursor is not on a key.
        /// </summary>
        public void MoveNextUserKey()
        {
            Point pntNext = new Point();

            if (IsExistNextUserKey(ref pntNext) ==  false)
                return;

            Rectangle rcRange = new Rectangle(pntNext.X, pntNext.Y, 1, 1);

            Point pntFocus = new Point(pntNext.X, pntNext.Y);

            SelectRange(ref rcRange, ref pntFocus, false);

            // Scrolling runs after selecting, so the focus already sits on the target.
            ScrollToTargetKey(ref pntFocus);
        }

        /// <summary>
        /// Backward counterpart of MoveNextUserKey.
        /// </summary>
        public void MovePrevUserKey()
        {
            Point pntNext = new Point();

            if (IsExistPrevUserKey(ref pntNext) == false)
                return;

            Rectangle rcRange = new Rectangle(pntNext.X, pntNext.Y, 1, 1);

            Point pntFocus = new Point(pntNext.X, pntNext.Y);

            SelectRange(ref rcRange, ref pntFocus, false);

            ScrollToTargetKey(ref pntFocus);
        }

        /// <summary>
        /// Pushes new key data into one cell and repaints it at once. iRow and iCol are grid
        /// coordinates starting at 1; m_Ski is not written here.
        /// </summary>
        public void RedrawKey(int iRow, int iCol, ref KeyInfo sKeyInfo)
        {
            m_KeyArray[iRow, iCol].SetKeyInfo(sKeyInfo);
            KeyInvalidate(iRow, iCol);
            m_KeyPanel.Update();
        }

        /// <summary>
        /// Clears the face, speech and operation data of each selected real key in m_Ski and shows
        /// the result; headers and the "new" row and column are skipped by the USER test.
        /// </summary>
        public void CommandClear()
        {
            for (int iRow = 1; iRow < m_KeyArray.GetLength(0); iRow++)
            {
                for (int iCol = 1; iCol < m_KeyArray.GetLength(1); iCol++)
                {
                    if (m_KeyArray[iRow, iCol].Selected &&
                        m_KeyArray[iRow, iCol].KeyType == KeyControl._KeyType.USER)
                    {
                        // KeyInfo indices are one less than grid indices, and ClearKeyTop receives
                        // those zero-based indices to build its font tag.
                        ClearKeyTop(
                            ref m_Ski.stsKeyInfo[iRow - 1, iCol - 1], iRow - 1, iCol - 1);
                        m_KeyArray[iRow, iCol].SetKeyInfo(
                            m_Ski.stsKeyInfo[iRow - 1, iCol - 1]);
                        KeyInvalidate(iRow, iCol);
                    }
                }
            }
            // One Update after all invalidations repaints every cleared key in a single pass.
            m_KeyPanel.Update();
        }

        /// <summary>
        /// Copies the selected keys into m_CopyKeyInfo and puts it on the clipboard. m_CopyKeyInfo
        /// is cleared first, so a refused selection leaves it null and the clipboard untouched.
        /// </summary>
        public void CommandCopy()
        {
            m_CopyKeyInfo = null;
            SelectInfo stSelectInfo = GetSelectRangeType();
            bool bEnable = stSelectInfo.eType != _SelectRangeType.SEL_TYPE_ELSE;
            // A single key or a rectangle that reaches into the "new" row or column cannot be
            // copied. Whole rows, columns or all can be, and the "new" row or column is trimmed
            // off below.
            if( stSelectInfo.eType == _SelectRangeType.SEL_TYPE_SINGLE ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_RECT_ASN ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_RECT_SYN )
            {
                // Whole-row, whole-column and all selections always span to the last grid index,
                // so they reach the "new" row or column by construction and pass this test.
                if (stSelectInfo.bNewRow || stSelectInfo.bNewCol)
                {
                    bEnable = false;
                }
            }
            if (bEnable == false)
            {
                return;
            }
            // Example: a 4 by 3 keyboard with everything selected gives rcSelect width 5 and
            // height 4, trimmed here to a 3 by 4 block of real keys.
            if (stSelectInfo.bNewRow)
            {
                stSelectInfo.rcSelect.Height -= 1;
            }
            if (stSelectInfo.bNewCol)
            {
                stSelectInfo.rcSelect.Width -= 1;
            }

            // Array sized [rows, columns] to match the layout of stsKeyInfo.
            m_CopyKeyInfo = new KeyInfo[stSelectInfo.rcSelect.Height, stSelectInfo.rcSelect.Width];
            for (int i = 0; i < m_CopyKeyInfo.GetLength(0); i++)
            {
                for (int j = 0; j < m_CopyKeyInfo.GetLength(1); j++)
                {
                    ComApi.CopyKeyInfo(ref m_Ski.stsKeyInfo[stSelectInfo.rcSelect.Top - 1 + i, stSelectInfo.rcSelect.Left - 1 + j], ref m_CopyKeyInfo[i, j]);
                    // 子キーの親位置はコピー範囲からの相対位置で持つ
                    if (m_CopyKeyInfo[i, j].iCombineType == 2)
                    {
                        // Example: a copy starting at grid column 3, row 2 turns a child's
                        // zero-based parent (2, 1) into (0, 0).
                        m_CopyKeyInfo[i, j].iParentPosX -= stSelectInfo.rcSelect.Left - 1;
                        m_CopyKeyInfo[i, j].iParentPosY -= stSelectInfo.rcSelect.Top - 1;
                    }
                }
            }
            // The clipboard format name is the class's type name, so pastes only accept data from
            // this editor.
            Clipboard.SetData(this.GetType().ToString(), m_CopyKeyInfo);
        }

        /// <summary>
        /// Reads the block back from the clipboard rather than relying on m_CopyKeyInfo, so
        /// whatever was last stored under this format is pasted.
        /// </summary>
        public void CommandPaste()
        {
            if (Clipboard.ContainsData(this.GetType().ToString()))
            {
                m_CopyKeyInfo = (KeyInfo[,])Clipboard.GetData(this.GetType().ToString());
                if (m_CopyKeyInfo == null)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // Same acceptance test as CommandCopy: no scattered selection, and no single key or
            // rectangle reaching the "new" row or column.
            SelectInfo stSelectInfo = GetSelectRangeType();
            bool bEnable = stSelectInfo.eType != _SelectRangeType.SEL_TYPE_ELSE;
            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_SINGLE ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_RECT_ASN ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_RECT_SYN)
            {
                if (stSelectInfo.bNewRow || stSelectInfo.bNewCol)
                {
                    bEnable = false;
                }
            }
            if (bEnable == false)
            {
                return;
            }
            // A single-key target grows to the clipboard size anchored at that key. It is refused
            // if it would reach the "new" row or column.
            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_SINGLE)
            {
                stSelectInfo.rcSelect.Height = m_CopyKeyInfo.GetLength(0);
                // Example: on a 5-row keyboard (7 grid rows), a 2-row block at row 4 fits (4 + 2 =
                // 6), but at row 5 it is refused (7), since it would cover the "new" row.
                if (stSelectInfo.rcSelect.Y  + stSelectInfo.rcSelect.Height >=
                    m_KeyArray.GetLength(0))
                {
                    return;
                }
                stSelectInfo.rcSelect.Width = m_CopyKeyInfo.GetLength(1);
                if (stSelectInfo.rcSelect.X  + stSelectInfo.rcSelect.Width >=
                    m_KeyArray.GetLength(1))
                {
                    return;
                }
            }
            // Whole-row, whole-column and all targets are trimmed the same way as in CommandCopy
            // before comparing sizes.
            if (stSelectInfo.bNewRow)
            {
                stSelectInfo.rcSelect.Height -= 1;
            }
            if (stSelectInfo.bNewCol)
            {
                stSelectInfo.rcSelect.Width -= 1;
            }
            // The target must match the copied block exactly; anything else is ignored.
            if (m_CopyKeyInfo.GetLength(0) != stSelectInfo.rcSelect.Height || m_CopyKeyInfo.GetLength(1) != stSelectInfo.rcSelect.Width)
            {
                // Unlike IsPasteEnable, no test of the target for merged keys or gaps is made
                // here.
                return;
            }
            // Each block cell overwrites the matching key in m_Ski, then the cell is refreshed; no
            // Update follows, so the repaint waits for the message loop.
            for (int i = 0; i < m_CopyKeyInfo.GetLength(0); i++)
            {
                for (int j = 0; j < m_CopyKeyInfo.GetLength(1); j++)
                {
                    ComApi.CopyKeyInfo(ref m_CopyKeyInfo[i, j], ref m_Ski.stsKeyInfo[stSelectInfo.rcSelect.Top - 1 + i, stSelectInfo.rcSelect.Left - 1 + j]);
                    // 子キーの親位置を貼り付け先に合わせる
                    if (m_CopyKeyInfo[i, j].iCombineType == 2)
                    {
                        // Reverses the offset taken in CommandCopy. Example: pasting at grid
                        // column 5, row 4 turns a stored (0, 0) into (4, 3), the block's top-left
                        // key.
                        m_Ski.stsKeyInfo[stSelectInfo.rcSelect.Top - 1 + i, stSelectInfo.rcSelect.Left - 1 + j].iParentPosX += stSelectInfo.rcSelect.Left - 1;
                        m_Ski.stsKeyInfo[stSelectInfo.rcSelect.Top - 1 + i, stSelectInfo.rcSelect.Left - 1 + j].iParentPosY += stSelectInfo.rcSelect.Top - 1;
                    }
                    m_KeyArray[stSelectInfo.rcSelect.Top + i, stSelectInfo.rcSelect.Left + j].SetKeyInfo(m_Ski.stsKeyInfo[stSelectInfo.rcSelect.Top - 1 + i, stSelectInfo.rcSelect.Left - 1 + j]);
                    this.KeyInvalidate(stSelectInfo.rcSelect.Top + i, stSelectInfo.rcSelect.Left + j);
                }
            }
        }

        /// <summary>
        /// Turns the selected rectangle into one merged key after IsCombineEnable confirms a
        /// multi-key rectangle of unmerged keys with no inner gaps, away from the "new" row and
        /// column.
        /// </summary>
        public void CommandSetCombine()
        {
            if (IsCombineEnable() == false)
                return;

            SelectInfo stSelectRange = GetSelectRangeType();

            for (int iRow = stSelectRange.rcSelect.Y;
                iRow < stSelectRange.rcSelect.Y + stSelectRange.rcSelect.Height; iRow++)
            {
                for (int iCol = stSelectRange.rcSelect.X;
                    iCol < stSelectRange.rcSelect.X + stSelectRange.rcSelect.Width; iCol++)
                {
                    // The top-left cell becomes the parent with the block size; all others become
                    // children pointing to it, with a zero-based parent position.
                    if (iRow == stSelectRange.rcSelect.Y &&
                        iCol == stSelectRange.rcSelect.X)
                    {
                        //親設定
                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iCombineNumX =
                            stSelectRange.rcSelect.Width;
                        // The parent stores the block size; other key data of the children is left
                        // as it was.
                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iCombineNumY =
                            stSelectRange.rcSelect.Height;
                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iCombineType = 1;

                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iParentPosX = 0;
                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iParentPosY = 0;

                    }
                    else
                    {
                        //子設定
                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iCombineNumX = 0;
                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iCombineNumY = 0;
                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iCombineType = 2;
                        // Example: merging grid X 2, Y 3, 2 by 2 gives the parent stsKeyInfo[2, 1]
                        // size 2 by 2 and type 1, and the other three cells type 2 with parent (1,
                        // 2).
                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iParentPosX =
                            stSelectRange.rcSelect.X - 1;
                        m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iParentPosY =
                            stSelectRange.rcSelect.Y - 1;
                    }

                    // The cell is refreshed from m_Ski right away, so CombineType read by later
                    // cells and by selection code reflects the new merge.
                    m_KeyArray[iRow, iCol].SetKeyInfo(m_Ski.stsKeyInfo[iRow - 1, iCol - 1]);
                    KeyInvalidate(iRow, iCol);
                }

                // This runs after each row, so the focus ends on the parent.
                SetKeyFocus(stSelectRange.rcSelect.X, stSelectRange.rcSelect.Y);
            }
        }

        /// <summary>
        /// Splits the selected merged key back into plain keys by zeroing the merge fields of every
        /// cell in the selection; the other key data of each cell is kept.
        /// </summary>
        public void CommandClearCombine()
        {
            if (IsClearCombineEnable() == false)
                return;

            // IsClearCombineEnable has ensured that this rectangle is exactly the parent's stored
            // extent.
            SelectInfo stSelectRange = GetSelectRangeType();

            for (int iRow = stSelectRange.rcSelect.Y;
                iRow < stSelectRange.rcSelect.Y + stSelectRange.rcSelect.Height; iRow++)
            {
                for (int iCol = stSelectRange.rcSelect.X;
                    iCol < stSelectRange.rcSelect.X + stSelectRange.rcSelect.Width; iCol++)
                {
                    m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iCombineNumX = 0;
                    m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iCombineNumY = 0;
                    m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iCombineType = 0;
                    m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iParentPosX = 0;
                    m_Ski.stsKeyInfo[iRow - 1, iCol - 1].iParentPosY = 0;

                    m_KeyArray[iRow, iCol].SetKeyInfo(m_Ski.stsKeyInfo[iRow - 1, iCol - 1]);

                    // Each cell is invalidated but not updated, so the repaint comes with the next
                    // paint.
                    KeyInvalidate(iRow, iCol);
                }
            }
        }

        /// <summary>
        /// Inserts as many blank rows or columns as the selection spans, before its first one.
        /// GetInsertRowCols decides which: ALL and ROWS insert rows, COLS inserts columns.
        /// </summary>
        public void CommandRowInsert(ref SetKbdInfo ski)
        {
            if (IsRowInsertEnable() == false)
                return;

            SelectInfo stSelectInfo = GetInsertRowCols();

            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ALL ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ROWS)
            {
                // 行挿入
                for (int iRow = ski.iKeyNumY - 1; iRow >= stSelectInfo.rcSelect.Y - 1; iRow--)
                {
                    // Rows move from the bottom up, so each row is copied before it is
                    // overwritten. Example: 5 rows, inserting 2 at grid row 2 moves zero-based
                    // rows 4 to 1 onto 6 to 3, and rows 1 and 2 become blank.
                    for (int iCol = 0; iCol < ski.iKeyNumX; iCol++)
                    {
                        ComApi.CopyKeyInfo(ref ski.stsKeyInfo[iRow, iCol],
                        ref ski.stsKeyInfo[iRow + stSelectInfo.rcSelect.Height, iCol]);

                        // Moved child keys point at a parent that shifted down by the same number
                        // of rows, so their parent row index is shifted too.
                        if (ski.stsKeyInfo[iRow + stSelectInfo.rcSelect.Height, iCol].iCombineType == 2)
                        {
                            // Example: a child whose parent was at zero-based row 3, moved down by
                            // 2, now points at row 5.
                            ski.stsKeyInfo[iRow + stSelectInfo.rcSelect.Height, iCol].iParentPosY +=
                                stSelectInfo.rcSelect.Height;
                        }
                    }
                    // Each row's trailing gap moves with it.
                    ski.isRowSpase[iRow + stSelectInfo.rcSelect.Height] = ski.isRowSpase[iRow];
                }

                // The freed rows start at the selection's first row, Y - 1 in zero-based terms.
                for (int iRow = stSelectInfo.rcSelect.Y - 1;
                    iRow < stSelectInfo.rcSelect.Y - 1 + stSelectInfo.rcSelect.Height; iRow++)
                {
                    for (int iCol = 0; iCol < ski.iKeyNumX; iCol++)
                    {
                        // The inserted rows are blank keys with no gap after them.
                        ComApi.InitKeyInfo(ref ski.stsKeyInfo[iRow, iCol], "", iRow, iCol);
                    }
                    // A blank row gets no gap after it; the gap before it is the moved-in value of
                    // the row above.
                    ski.isRowSpase[iRow] = 0;
                }

                // キーＩＤ
                ChangeKeiIdByInsertRow(ref ski, stSelectInfo.rcSelect.Y - 1, stSelectInfo.rcSelect.Height);

                // Only iKeyNumX is used by the ID shift, so the row count can be raised
                // afterwards.
                ski.iKeyNumY += stSelectInfo.rcSelect.Height;
            }
            else
            {
                // 列挿入
                for (int iCol = ski.iKeyNumX - 1; iCol >= stSelectInfo.rcSelect.X - 1; iCol--)
                {
                    // Columns move from right to left for the same reason rows move from the
                    // bottom up.
                    for (int iRow = 0; iRow < ski.iKeyNumY; iRow++)
                    {
                        ComApi.CopyKeyInfo(ref ski.stsKeyInfo[iRow, iCol],
                        ref ski.stsKeyInfo[iRow, iCol + stSelectInfo.rcSelect.Width]);

                        // Children follow their shifted parent one column per inserted column.
                        if (ski.stsKeyInfo[iRow, iCol + stSelectInfo.rcSelect.Width].iCombineType == 2)
                        {
                            // Moved child keys point at a parent that shifted right by the same
                            // number of columns, so their parent column index is shifted too.
                            ski.stsKeyInfo[iRow, iCol + stSelectInfo.rcSelect.Width].iParentPosX +=
                                stSelectInfo.rcSelect.Width;
                        }
                    }

                    // Each column's trailing gap moves with it.
                    ski.isColSpase[iCol + stSelectInfo.rcSelect.Width] = ski.isColSpase[iCol];
                }

                // The freed columns start at the selection's first column, X - 1 in zero-based
                // terms.
                for (int iCol = stSelectInfo.rcSelect.X - 1;
                    iCol < stSelectInfo.rcSelect.X - 1 + stSelectInfo.rcSelect.Width; iCol++)
                {
                    for (int iRow = 0; iRow < ski.iKeyNumY; iRow++)
                    {
                        ComApi.InitKeyInfo(ref ski.stsKeyInfo[iRow, iCol], "", iRow, iCol);
                    }
                    // A blank column gets no gap after it.
                    ski.isColSpase[iCol] = 0;
                }

                // キーＩＤ
                ChangeKeiIdByInsertCol(ref ski, stSelectInfo.rcSelect.X - 1, stSelectInfo.rcSelect.Width);

                // Raised only after ChangeKeiIdByInsertCol, which derives row and column from IDs
                // using the old column count; raising it first would misplace every ID.
                ski.iKeyNumX += stSelectInfo.rcSelect.Width;
            }

            // The rebuild resets focus, cursor and drag anchor to (1, 1) and stores ski in m_Ski.
            m_KeyArray = createKeyMatrix(ref ski, m_KeyPanel, ref m_UserKeySize);

            //選択
            SetScrollMax();
            // Scroll limits are recomputed before selecting, since the grid size changed.
            ScrollBarCtrl();

            // rcSelect still spans the inserted block, now blank, so the new rows or columns end
            // up selected; m_FocusPnt is the (1, 1) set by the rebuild.
            SelectRange(ref stSelectInfo.rcSelect, ref m_FocusPnt, false);

            m_KeyPanel.Invalidate();
            m_KeyPanel.Update();
        }

        /// <summary>
        /// Deletes the selected rows when the selection is SEL_TYPE_ROWS and the selected columns
        /// otherwise; IsRowDeleteEnable allows only ROWS or COLS that keep at least one real row or
        /// column.
        /// </summary>
        public void CommandRowDelete(ref SetKbdInfo ski)
        {
            if (IsRowDeleteEnable() == false)
                return;

            SelectInfo stSelectInfo = GetSelectRangeType();

            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ROWS)
            {
                // 行削除
                for (int iRow = stSelectInfo.rcSelect.Y - 1 + stSelectInfo.rcSelect.Height;
                    iRow < ski.iKeyNumY; iRow++)
                {
                    // Rows after the deleted band move up top to bottom, so each source is read
                    // before it is overwritten. Example: 6 rows, deleting 2 from grid row 2 moves
                    // zero-based rows 3 to 5 onto 1 to 3; rows past the new count keep stale data
                    // outside iKeyNumY.
                    for (int iCol = 0; iCol < ski.iKeyNumX; iCol++)
                    {
                        ComApi.CopyKeyInfo(ref ski.stsKeyInfo[iRow, iCol],
                            ref ski.stsKeyInfo[iRow - stSelectInfo.rcSelect.Height, iCol]);

                        // Children below the removed rows follow their parent upward by the same
                        // count.
                        if (ski.stsKeyInfo[iRow - stSelectInfo.rcSelect.Height, iCol].iCombineType == 2)
                        {
                            // Example: a child below the band whose parent was at zero-based row
                            // 4, moved up by 2, now points at row 2.
                            ski.stsKeyInfo[iRow - stSelectInfo.rcSelect.Height, iCol].iParentPosY -=
                                stSelectInfo.rcSelect.Height;
                        }
                    }
                    // Each moved row carries its trailing gap up with it.
                    ski.isRowSpase[iRow - stSelectInfo.rcSelect.Height] = ski.isRowSpase[iRow];
                }

                // キーＩＤ
                ChangeKeiIdByDeleteRow(ref ski, stSelectInfo.rcSelect.Y - 1, stSelectInfo.rcSelect.Height);

                // The ID update has already used the old counts, so the count drops only now.
                ski.iKeyNumY -= stSelectInfo.rcSelect.Height;
                // The selection shrinks to one row at the same position, which now holds the first
                // row that followed the deleted band.
                stSelectInfo.rcSelect.Height = 1;
                m_FocusPnt.Y = stSelectInfo.rcSelect.Y;
            }
            else
            {
                // 列削除
                for (int iCol = stSelectInfo.rcSelect.X - 1 + stSelectInfo.rcSelect.Width;
                    iCol < ski.iKeyNumX; iCol++)
                {
                    // Columns after the deleted band move left, left to right, for the same reason
                    // as rows.
                    for (int iRow = 0; iRow < ski.iKeyNumY; iRow++)
                    {
                        ComApi.CopyKeyInfo(ref ski.stsKeyInfo[iRow, iCol],
                            ref ski.stsKeyInfo[iRow, iCol - stSelectInfo.rcSelect.Width]);

                        if (ski.stsKeyInfo[iRow, iCol - stSelectInfo.rcSelect.Width].iCombineType == 2)
                        {
                            // Children right of the band follow their parent left by the deleted
                            // width.
                            ski.stsKeyInfo[iRow, iCol - stSelectInfo.rcSelect.Width].iParentPosX -=
                                stSelectInfo.rcSelect.Width;
                        }
                    }
                    // Each moved column carries its trailing gap with it.
                    ski.isColSpase[iCol - stSelectInfo.rcSelect.Width] = ski.isColSpase[iCol];
                }

                // キーＩＤ
                ChangeKeiIdByDeleteCol(ref ski, stSelectInfo.rcSelect.X - 1, stSelectInfo.rcSelect.Width);

                // Lowered after ChangeKeiIdByDeleteCol, which uses the old column count to split
                // each ID into row and column.
                ski.iKeyNumX -= stSelectInfo.rcSelect.Width;
                // The selection shrinks to one column at the same position.
                stSelectInfo.rcSelect.Width = 1;
                m_FocusPnt.X = stSelectInfo.rcSelect.X;
            }
            // The last remaining row and column have nothing after them, so their trailing gap is
            // cleared.
            ski.isColSpase[ski.iKeyNumX - 1] = 0;
            // Clearing these keeps GetTotalSpace from counting a gap after the last row or column,
            // which would shrink every key.
            ski.isRowSpase[ski.iKeyNumY - 1] = 0;

            // The rebuild resets focus, cursor and drag anchor and stores ski in m_Ski.
            m_KeyArray = createKeyMatrix(ref ski, m_KeyPanel, ref m_UserKeySize);
            // Header indices from before the rebuild may lie outside the new grid, so the
            // highlight record is dropped.
            m_SelHeaderRow = -1;
            m_SelHeaderCol = -1;

            //選択
            SetScrollMax();
            ScrollBarCtrl();

            SelectRange(ref stSelectInfo.rcSelect, ref m_FocusPnt, false);

            m_KeyPanel.Invalidate();
            m_KeyPanel.Update();
        }

        /// <summary>
        /// Sets the gaps next to the selected rows and/or columns to iSpace; createKeyMatrix adds
        /// these values between keys in pixels. IsRowSpaceEnable decides whether any gap can
        /// change.
        /// </summary>
        public void CommandRowSpace(ref SetKbdInfo ski, int iSpace)
        {
            if (IsRowSpaceEnable() == false)
                return;

            SelectInfo selInfo = this.GetSelectRangeType();

            int min;
            int max;
            if (selInfo.eType == _SelectRangeType.SEL_TYPE_ALL ||
                selInfo.eType == _SelectRangeType.SEL_TYPE_ROWS)
            {
                // The gap before the selection is included when one exists, so gaps on both sides
                // of the block change. The "new" row's trailing gap is left out.
                min = selInfo.rcSelect.Y - 1;
                // Gap index min - 1 lies under the row just before the selection, so it is
                // included only when the selection does not start at row 1.
                if (min > 0)
                {
                    min--;
                }
                // Example: grid rows 3 and 4 selected, not reaching the "new" row: min = 2 - 1 = 1
                // and max = 3 + 2 - 2 = 3, so gaps 1 and 2 are candidates (under grid rows 2 and
                // 3); the gap under row 4 is left alone.
                max = selInfo.rcSelect.Y + selInfo.rcSelect.Height - 2;
                if (selInfo.bNewRow)
                {
                    max--;
                }
                // A candidate gap is set only when the row after it is fully selected, checked
                // with bInsert so that a row cutting a merged key does not qualify.
                for (int iRow = min; iRow < max; iRow++)
                {
                    // Gap index iRow lies below grid row iRow + 1, so the row checked is the one
                    // after the gap.
                    if (this.IsSelectRow(iRow + 2, true))
                    {
                        ski.isRowSpase[iRow] = iSpace;
                    }
                }
            }

            if( selInfo.eType ==  _SelectRangeType.SEL_TYPE_ALL ||
                selInfo.eType == _SelectRangeType.SEL_TYPE_COLS)
            {
                // Same range arithmetic as for rows, applied to columns.
                min = selInfo.rcSelect.X - 1;
                if (min > 0)
                {
                    min--;
                }
                max = selInfo.rcSelect.X + selInfo.rcSelect.Width - 2;
                if (selInfo.bNewCol)
                {
                    max--;
                }

                for (int iCol = min; iCol < max; iCol++)
                {
                    // The column after the gap must be fully selected, including the "new" row
                    // since IsSelectCol runs to the last row.
                    if (this.IsSelectCol(iCol + 2, true))
                    {
                        ski.isColSpase[iCol] = iSpace;
                    }
                }
            }

            // Gaps change key positions and sizes, so the grid is rebuilt and the selection is
            // reapplied with the focus the rebuild reset.
            m_KeyArray = this.createKeyMatrix(ref ski, m_KeyPanel, ref m_UserKeySize);
            m_SelHeaderRow = -1;
            m_SelHeaderCol = -1;
            SetScrollMax();
            ScrollBarCtrl();
            this.SelectRange(ref selInfo.rcSelect, ref m_FocusPnt, false);

            m_KeyPanel.Invalidate();
            m_KeyPanel.Update();
        }

        /// <summary>
        /// Returns the first matching gap in the same range that CommandRowSpace sets. Rows are
        /// checked before columns.
        /// </summary>
        public int GetRowSpace(ref SetKbdInfo ski)
        {
            // Starts at 0, which is also the result when gap editing is not allowed or no
            // candidate matches.
            int ret = 0;

            if(this.IsRowSpaceEnable() == false)
                return ret;

            SelectInfo selInfo = this.GetSelectRangeType();
            int min;
            int max;
            if (selInfo.eType == _SelectRangeType.SEL_TYPE_ALL || selInfo.eType == _SelectRangeType.SEL_TYPE_ROWS)
            {
                min = selInfo.rcSelect.Y - 1;
                if (min > 0)
                {
                    min--;
                }
                max = selInfo.rcSelect.Y + selInfo.rcSelect.Height - 2;
                if (selInfo.bNewRow)
                {
                    max--;
                }
                for (int iRow = min; iRow < max; iRow++)
                {
                    if (this.IsSelectRow(iRow + 2, true))
                    {
                        // Only the first matching gap is read; differing values among the selected
                        // gaps are not reported.
                        ret = ski.isRowSpase[iRow];
                        break;
                    }
                }
            }

            // With SEL_TYPE_ALL both passes run, so a matching column gap replaces the row value
            // found above.
            if (selInfo.eType == _SelectRangeType.SEL_TYPE_ALL || selInfo.eType == _SelectRangeType.SEL_TYPE_COLS)
            {
                min = selInfo.rcSelect.X - 1;
                if (min > 0)
                {
                    min--;
                }
                max = selInfo.rcSelect.X + selInfo.rcSelect.Width - 2;
                if (selInfo.bNewCol)
                {
                    max--;
                }

                for (int iCol = min; iCol < max; iCol++)
                {
                    if (this.IsSelectCol(iCol + 2, true))
                    {
                        ret = ski.isColSpase[iCol];
                        break;
                    }
                }
            }

            // Gives the value CommandRowSpace would be working on, for showing in the editor.
            return ret;
        }


        /// <summary>
        /// Transposes the keyboard: board width and height, key data, merge extents and parent
        /// positions, gaps, key IDs and key counts all swap, then the grid is rebuilt.
        /// </summary>
        public void CommandChgRowCol(ref SetKbdInfo ski)
        {
            KeyInfo stKeyInfo = new KeyInfo();
            int iLoopMax;

			int y;
			int x;

            //キーサイズ
            int iTmp = ski.iKbdSizeX;
            // Board pixel sizes swap so that the transposed keys keep their size in the other
            // direction.
            ski.iKbdSizeX = ski.iKbdSizeY;
            ski.iKbdSizeY = iTmp;

            //キー情報
            iLoopMax = Math.Max(ski.iKeyNumX, ski.iKeyNumY);
            for (y = 0; y < iLoopMax; y++)
            {
                // Only pairs above the diagonal are visited, so each pair is swapped once and the
                // diagonal stays in place.
                for (x = y + 1; x < iLoopMax; x++)
                {
                    ComApi.CopyKeyInfo(ref ski.stsKeyInfo[y, x], ref stKeyInfo);
                    ComApi.CopyKeyInfo(ref ski.stsKeyInfo[x, y], ref ski.stsKeyInfo[y, x]);
                    ComApi.CopyKeyInfo(ref stKeyInfo, ref ski.stsKeyInfo[x, y]);
                }
                // 結合キーの結合数と親キー位置も入れ替える
                for (x = 0; x < iLoopMax; x++)
                {
                    // Each cell's X and Y merge fields are exchanged exactly once, when its row is
                    // reached; cells moved in by earlier rows are handled then too.
                    ComApi.CopyKeyInfo(ref ski.stsKeyInfo[y, x], ref stKeyInfo);
                    ski.stsKeyInfo[y, x].iCombineNumX = stKeyInfo.iCombineNumY;
                    ski.stsKeyInfo[y, x].iCombineNumY = stKeyInfo.iCombineNumX;
                    ski.stsKeyInfo[y, x].iParentPosX = stKeyInfo.iParentPosY;
                    ski.stsKeyInfo[y, x].iParentPosY = stKeyInfo.iParentPosX;
                }
            }

            //キー間隔
            int iTmpCell;
            // Spacings trade places over the larger size as well.
            for (x = 0; x < iLoopMax; x++)
            {
                // Row and column gaps swap index by index over the same square.
                iTmpCell = ski.isColSpase[x];
                ski.isColSpase[x] = ski.isRowSpase[x];
                ski.isRowSpase[x] =  iTmpCell;
            }

            //キーＩＤ
            ChangeKeyIdByChangeRowCol(ref ski);

            //行列数
            int iTmpKeyNum = ski.iKeyNumX;
            // The counts swap after the ID transpose, which reads the old counts.
            ski.iKeyNumX = ski.iKeyNumY;
            ski.iKeyNumY = iTmpKeyNum;

            // The rebuild resets focus and cursor to (1, 1) before the swaps below.
            m_KeyArray = createKeyMatrix(ref ski, m_KeyPanel, ref m_UserKeySize);

            // Header indices from before the transpose no longer match, so the highlight record is
            // dropped.
            m_SelHeaderRow = -1;
            m_SelHeaderCol = -1;


            //選択
            SetScrollMax();
            ScrollBarCtrl();

            // Focus and cursor are swapped after the rebuild, but SelectRange then moves the focus
            // back to (1,1).
            iTmpCell = m_FocusPnt.X;
            // The swapped focus and cursor are both (1, 1) after the rebuild, so these swaps leave
            // them at (1, 1).
            m_FocusPnt.X = m_FocusPnt.Y;
            m_FocusPnt.Y = iTmpCell;

            iTmpCell = m_CurrPnt.X;
            m_CurrPnt.X = m_CurrPnt.Y;
            m_CurrPnt.Y = iTmpCell;

            Rectangle newrct = new Rectangle(1, 1, 1, 1);
            Point newpnt = new Point(1, 1);
            this.SelectRange(ref newrct, ref newpnt, false);

            m_KeyPanel.Invalidate();
            m_KeyPanel.Update();
        }

        /// <summary>
        /// Applies a new board size in pixels and a new key count. Keys added at the bottom or
        /// right start blank, keys cut off there are dropped, and a merged key crossing the cut is
        /// shortened.
        /// </summary>
        public void CommandSetKbSize(ref SetKbdInfo ski, Size szKbdSize, Size szKeyNum)
        {
            int i;
            int j;
            int row;
            int col;


            //キーサイズ設定
            ski.iKbdSizeY = szKbdSize.Height;
            // Key size is derived from these in createKeyMatrix, so a bigger board with the same
            // key count gives bigger keys.
            ski.iKbdSizeX = szKbdSize.Width;

            //行列数変更
            
            //行数
            if (szKeyNum.Height > ski.iKeyNumY)
            {
                // Rows are handled before columns, and iKeyNumY is updated in between, so the
                // column step loops over the new row count.
                for (i = ski.iKeyNumY; i < szKeyNum.Height; i++)
                {
                    for (j = 0; j < ski.iKeyNumX; j++)
                    {
                        ComApi.InitKeyInfo(ref ski.stsKeyInfo[i, j], "", i, j);
                    }
                }

                //キーＩＤ
                ChangeKeiIdByInsertRow(ref ski, ski.iKeyNumY, szKeyNum.Height - ski.iKeyNumY);

            }
            else if (szKeyNum.Height < ski.iKeyNumY)
            {
                for (j = 0; j < ski.iKeyNumX; j++)
                {
                    // Cutting through a merged block: its parent is shrunk to the rows that are
                    // kept, and becomes a plain key if only 1x1 is left.
                    if( ski.stsKeyInfo[szKeyNum.Height, j].iCombineType == 2)
                    {
                        // Only the first removed row is inspected; a child found there leads to a
                        // parent above the cut.
                        col = ski.stsKeyInfo[szKeyNum.Height, j].iParentPosX;
                        row = ski.stsKeyInfo[szKeyNum.Height, j].iParentPosY;
                        if( ski.stsKeyInfo[row, col].iCombineType == 1)
                        {
                            // Example: new height 4 and a parent at zero-based row 2 spanning 3
                            // rows gives 4 - 2 = 2 rows.
                            ski.stsKeyInfo[row, col].iCombineNumY = szKeyNum.Height - row;
                            // A block left 1 by 1 is no longer a merge, so the parent becomes a
                            // plain key; its former children are outside the new count.
                            if (ski.stsKeyInfo[row, col].iCombineNumX == 1 &&
                                ski.stsKeyInfo[row, col].iCombineNumY == 1)
                            {
                                ski.stsKeyInfo[row, col].iCombineType = 0;
                                ski.stsKeyInfo[row, col].iCombineNumX = 0;
                                ski.stsKeyInfo[row, col].iCombineNumY = 0;
                            }
                        }
                    }
                }
                //キーＩＤ
                ChangeKeiIdByDeleteRow(ref ski, ski.iKeyNumY - (ski.iKeyNumY - szKeyNum.Height), ski.iKeyNumY - szKeyNum.Height);
            }
            // The delete position passed just above works out to the new height, so IDs from the
            // first removed row onward are dropped from the groups.
            ski.iKeyNumY = szKeyNum.Height;

            //列数
            if (szKeyNum.Width > ski.iKeyNumX)
            {
                // New columns are filled for every row, including rows just added above.
                for (j = ski.iKeyNumX; j < szKeyNum.Width; j++)
                {
                    for (i = 0; i < ski.iKeyNumY; i++)
                    {
                        ComApi.InitKeyInfo(ref ski.stsKeyInfo[i, j], "", i, j);
                    }
                }

                //キーＩＤ
                ChangeKeiIdByInsertCol(ref ski, ski.iKeyNumX, szKeyNum.Width - ski.iKeyNumX);
            }
            // Only one of the column branches can run, since the counts differ in one direction at
            // most.
            if (szKeyNum.Width < ski.iKeyNumX)
            {
                for (i = 0; i < ski.iKeyNumY; i++)
                {
                    // Only the first removed column is inspected, as for rows.
                    if (ski.stsKeyInfo[i, szKeyNum.Width].iCombineType == 2)
                    {
                        col = ski.stsKeyInfo[i, szKeyNum.Width].iParentPosX;
                        row = ski.stsKeyInfo[i, szKeyNum.Width].iParentPosY;
                        if (ski.stsKeyInfo[row, col].iCombineType == 1)
                        {
                            // The same shrink, applied to columns.
                            ski.stsKeyInfo[row, col].iCombineNumX = szKeyNum.Width - col;
                            if (ski.stsKeyInfo[row, col].iCombineNumX == 1 &&
                                ski.stsKeyInfo[row, col].iCombineNumY == 1)
                            {
                                ski.stsKeyInfo[row, col].iCombineType = 0;
                                ski.stsKeyInfo[row, col].iCombineNumX = 0;
                                ski.stsKeyInfo[row, col].iCombineNumY = 0;
                            }
                        }
                    }
                }
                //キーＩＤ
                ChangeKeiIdByDeleteCol(ref ski, ski.iKeyNumX - (ski.iKeyNumX - szKeyNum.Width), ski.iKeyNumX - szKeyNum.Width);
            }
            // Set after ChangeKeiIdByInsertCol or ChangeKeiIdByDeleteCol, which both read the old
            // column count.
            ski.iKeyNumX = szKeyNum.Width;

            // The last kept row and column lose their trailing gap, as in CommandRowDelete, so
            // GetTotalSpace counts only inner gaps.
            ski.isColSpase[ski.iKeyNumX - 1] = 0;
			ski.isRowSpase[ski.iKeyNumY - 1] = 0;


            // The rebuild picks up the new board size and counts.
            m_KeyArray = createKeyMatrix(ref ski, m_KeyPanel, ref m_UserKeySize);

            // Header indices from before the resize may lie outside the new grid.
            m_SelHeaderRow = -1;
            m_SelHeaderCol = -1;


            //選択
            SetScrollMax();
            ScrollBarCtrl();
            // The selection restarts at the first key, since the old one may no longer exist.
            m_FocusPnt.X = 1;
            m_FocusPnt.Y = 1;
            Rectangle rcSelectRange = new Rectangle(1, 1, 1, 1);
            Point pntFocus = new Point(1, 1);
            SelectRange(ref rcSelectRange, ref pntFocus, false);

            m_KeyPanel.Invalidate();
            m_KeyPanel.Update();
        }

        public bool IsCutAndCopyEnable()
        {
            // Same acceptance rule CommandCopy applies before copying.
            SelectInfo stSelectInfo = GetSelectRangeType();
            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ELSE)
            {
                return false;
            }
            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_SINGLE ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_RECT_ASN ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_RECT_SYN)
            {
                if (stSelectInfo.bNewRow || stSelectInfo.bNewCol)
                {
                    return false;
                }
            }
            // Whole rows, whole columns and all are accepted even though they include the "new"
            // row or column, which copying trims off.
            return true;
        }

        public bool IsPasteEnable()
        {
            int k;

            // As a side effect m_CopyKeyInfo is replaced by the clipboard contents.
            if (Clipboard.ContainsData(this.GetType().ToString()))
            {
                m_CopyKeyInfo = (KeyInfo[,]) Clipboard.GetData(this.GetType().ToString());
                // Data on the clipboard under this format that does not cast to the expected array
                // reaches here as null.
                if (m_CopyKeyInfo == null)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // The steps up to the size match repeat CommandPaste's own checks, so this returns
            // true only when CommandPaste would write.
            SelectInfo stSelectInfo = GetSelectRangeType();
            bool bEnable = stSelectInfo.eType != _SelectRangeType.SEL_TYPE_ELSE;
            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_SINGLE ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_RECT_ASN ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_RECT_SYN)
            {
                if (stSelectInfo.bNewRow || stSelectInfo.bNewCol)
                {
                    bEnable = false;
                }
            }
            if (bEnable == false)
            {
                return false;
            }
            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_SINGLE)
            {
                // A single-key target grows to the block size anchored at that key, refused if it
                // would cover the "new" row or column.
                stSelectInfo.rcSelect.Height = m_CopyKeyInfo.GetLength(0);
                if (stSelectInfo.rcSelect.Y + stSelectInfo.rcSelect.Height >=
                    m_KeyArray.GetLength(0))
                {
                    return false;
                }
                stSelectInfo.rcSelect.Width = m_CopyKeyInfo.GetLength(1);
                if (stSelectInfo.rcSelect.X + stSelectInfo.rcSelect.Width >=
                    m_KeyArray.GetLength(1))
                {
                    return false;
                }
            }
            if (stSelectInfo.bNewRow)
            {
                stSelectInfo.rcSelect.Height -= 1;
            }
            if (stSelectInfo.bNewCol)
            {
                stSelectInfo.rcSelect.Width -= 1;
            }
            // Whole-row, whole-column and all targets must already be the block's exact size after
            // trimming.
            if (m_CopyKeyInfo.GetLength(0) != stSelectInfo.rcSelect.Height || m_CopyKeyInfo.GetLength(1) != stSelectInfo.rcSelect.Width)
            {
                return false;
            }
            // Pasting over merged keys is refused.
            for (int i = stSelectInfo.rcSelect.Y; i < stSelectInfo.rcSelect.Y + stSelectInfo.rcSelect.Height; i++)
            {
                // Any merged key in the target refuses the paste, whatever the copied block holds.
                for (int j = stSelectInfo.rcSelect.X; j < stSelectInfo.rcSelect.X + stSelectInfo.rcSelect.Width; j++)
                {
                    // KeyInfo grid indices are one less than cell indices.
                    KeyInfo stInfo = m_Ski.stsKeyInfo[i - 1, j - 1];
                    if (stInfo.iCombineType != 0)
                    {
                        return false;
                    }
                }
            }
            // The gap check below matters only when the copied block itself holds merged keys.
            bool bCopyCombine = false;
            for (int i = 0; i < m_CopyKeyInfo.GetLength(0); i++)
            {
                for (int j = 0; j < m_CopyKeyInfo.GetLength(1); j++)
                {
                    KeyInfo stInfo = m_CopyKeyInfo[i, j];
                    if (stInfo.iCombineType != 0)
                    {
                        bCopyCombine = true;
                        break;
                    }
                }
                if (bCopyCombine)
                {
                    break;
                }
            }
            if (bCopyCombine == false)
            {
                return true;
            }
            // A copy that contains merged keys may only land where the target has no row or column
            // gaps, just like merging. The sum k carries over from rows into columns.
            k = 0;
            // Example: target rows 2 to 4 sum isRowSpase[1] and [2], the gaps under rows 2 and 3,
            // not the one under row 4.
            for (int h = stSelectInfo.rcSelect.Y; h < stSelectInfo.rcSelect.Y + stSelectInfo.rcSelect.Height - 1; h++)
            {
                k += m_Ski.isRowSpase[h - 1];
            }
            if (k > 0)
            {
                return false;
            }
            // Columns are summed the same way, on top of the row sum.
            for (int h = stSelectInfo.rcSelect.X; h < stSelectInfo.rcSelect.X + stSelectInfo.rcSelect.Width - 1; h++)
            {
                k += m_Ski.isColSpase[h - 1];
            }
            if (k > 0)
            {
                return false;
            }
            return true;
        }

        public bool IsCombineEnable()
        {
            SelectInfo stSelectInfo = GetSelectRangeType();

            // Merging needs more than one key and must stay clear of the "new" row and column; a
            // selection exactly covering a merged key counts as SINGLE and is refused here.
            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ELSE ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_SINGLE ||
                stSelectInfo.bNewCol ||
                stSelectInfo.bNewRow)
                return false;

            int iColSpace = 0;
            int iRowSpace = 0;
            _KeyCombineType keyCombineType;
            for (int i = stSelectInfo.rcSelect.Y; 
                i < stSelectInfo.rcSelect.Y + stSelectInfo.rcSelect.Height; i++ )
            {
                for (int j = stSelectInfo.rcSelect.X;
                    j < stSelectInfo.rcSelect.X + stSelectInfo.rcSelect.Width; j++)
                {
                    // Any merged key inside the rectangle refuses the merge, so merges never nest
                    // or overlap.
                    keyCombineType = m_KeyArray[i, j].CombineType;
                    if (keyCombineType != _KeyCombineType.NONE)
                    {
                        return false;
                    }
                    // Only gaps between selected rows and columns count. The gap after the last
                    // row or column is outside the merge.
                    if (i < (stSelectInfo.rcSelect.Y + stSelectInfo.rcSelect.Height) - 1)
                    {
                        // Gaps are added once per cell rather than once per row or column, which
                        // only matters for the zero test below.
                        iRowSpace += m_Ski.isRowSpase[i - 1];
                    }
                    if (j < (stSelectInfo.rcSelect.X + stSelectInfo.rcSelect.Width) - 1)
                    {
                        iColSpace += m_Ski.isColSpase[j - 1];
                    }
                }
            }
            if (iColSpace > 0 || iRowSpace > 0)
            {
                return false;
            }               
            return true;
        }

        /// <summary>
        /// Splitting is allowed only when the selection is exactly one merged key and stays clear
        /// of the "new" row and column.
        /// </summary>
        public bool IsClearCombineEnable()
        {
            SelectInfo stSelectInfo = GetSelectRangeType();
            if (stSelectInfo.bNewCol || stSelectInfo.bNewRow)
            {
                return false;
            }

            // rcSelect gives the top-left of the selection, which must be the merged parent.
            _KeyCombineType ctype = this.m_KeyArray[stSelectInfo.rcSelect.Y, stSelectInfo.rcSelect.X].CombineType;
            if (ctype != _KeyCombineType.PARENT)
            {
                return false;
            }
            KeyInfo stInfo = this.m_Ski.stsKeyInfo[stSelectInfo.rcSelect.Y - 1, stSelectInfo.rcSelect.X - 1];
            // Splitting needs exactly one whole merged key to be selected.
            if (stInfo.iCombineNumX != stSelectInfo.rcSelect.Width || stInfo.iCombineNumY != stSelectInfo.rcSelect.Height)
            {
                return false;
            }
            return true;
        }

        public bool IsRowInsertEnable()
        {
            // Works on the widened selection from GetInsertRowCols, so a scattered selection with
            // a fully selected first row or column can still insert.
            SelectInfo stSelectInfo = GetInsertRowCols();

            bool bEnable = stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ALL ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_COLS ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ROWS;

            if (bEnable == false)
                return false;

            int iNewKeyNum = 0;

            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ALL ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ROWS)
            {
                // Each dimension is capped at 64 keys, and the total at 256 keys.
                if (m_KeyArray.GetLength(0) - 2 + stSelectInfo.rcSelect.Height > ComDefine.MAX_CNT_KEY_Y)
                    return false;

                // Width includes the "new" column, so 1 is taken away to count real keys.
                iNewKeyNum = stSelectInfo.rcSelect.Height * (stSelectInfo.rcSelect.Width - 1);
            }
            else
            {
                // Example: 6 real columns and 3 selected gives 9 against the column limit.
                if (m_KeyArray.GetLength(1) - 2 + stSelectInfo.rcSelect.Width > ComDefine.MAX_CNT_KEY_X)
                    return false;
                // Height includes the "new" row, so 1 is taken away. Example: 4 real rows and 2
                // selected columns give Height 5, so (5 - 1) * 2 = 8 new keys.
                iNewKeyNum = (stSelectInfo.rcSelect.Height - 1) * stSelectInfo.rcSelect.Width;
            }

            // Current real keys plus the new ones must stay within the total limit. Example: 4 by
            // 6 = 24 plus 8 = 32.
            if ((m_KeyArray.GetLength(0) - 2) * (m_KeyArray.GetLength(1) - 2) + iNewKeyNum > ComDefine.MAX_CNT_KEY_ALL)
                return false;

            return true;
        }

        /// <summary>
        /// A scattered selection still counts for inserting when its first row or column is
        /// selected in full. The range then grows down or right while the following ones are also
        /// selected.
        /// </summary>
        private SelectInfo GetInsertRowCols()
        {
            SelectInfo stSelectInfo = GetSelectRangeType();

            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ELSE)
            {
                // rcSelect.Y still holds the first selected row found before classification
                // stopped, so the first selected row decides this.
                if (IsSelectRow(stSelectInfo.rcSelect.Y, true))
                {
                    stSelectInfo.eType = _SelectRangeType.SEL_TYPE_ROWS;

                    // The width spans to the "new" column, matching a header row selection from
                    // GetRange.
                    stSelectInfo.rcSelect.Width = m_KeyArray.GetLength(1) - 1;

                    stSelectInfo.rcSelect.Height = 1;
                    // Further rows are counted while they are selected, with bInsert false, so
                    // merged keys do not stop the count after the first row.
                    for (int iRow = stSelectInfo.rcSelect.Y + 1; iRow < m_KeyArray.GetLength(0) ; iRow++)
                    {
                        if (IsSelectRow(iRow, false) == false)
                            break;

                        stSelectInfo.rcSelect.Height += 1;
                    }
                }
                else if (IsSelectCol(stSelectInfo.rcSelect.X, true))
                {
                    // rcSelect.X still holds the leftmost selected column found before
                    // classification stopped.
                    stSelectInfo.eType = _SelectRangeType.SEL_TYPE_COLS;

                    // The height spans to the "new" row, matching a header column selection.
                    stSelectInfo.rcSelect.Height = m_KeyArray.GetLength(0) - 1;

                    stSelectInfo.rcSelect.Width = 1;

                    for (int iCol = stSelectInfo.rcSelect.X + 1; iCol < m_KeyArray.GetLength(1); iCol++)
                    {
                        if (IsSelectCol(iCol, false) == false)
                            break;

                        stSelectInfo.rcSelect.Width += 1;
                    }
                }
            }

            return stSelectInfo;
        }

        public bool IsRowDeleteEnable()
        {
            SelectInfo stSelectInfo = GetSelectRangeType();

            bool bEnable = stSelectInfo.eType == _SelectRangeType.SEL_TYPE_COLS ||
                stSelectInfo.eType == _SelectRangeType.SEL_TYPE_ROWS;

            if (bEnable == false)
                return false;

            // 削除行列数が最大より小さいことを確認する
            if (stSelectInfo.eType == _SelectRangeType.SEL_TYPE_COLS)
            {
                // A column selection reaching the "new" column cannot be deleted.
                if (stSelectInfo.bNewCol)
                    return false;
                // At least one real row or column must remain; length - 2 is the real count.
                if (stSelectInfo.rcSelect.Width >= m_KeyArray.GetLength(1) - 2)
                    return false;
            }
            else
            {
                if (stSelectInfo.bNewRow)
                    return false;
                // Example: 5 real rows (7 grid rows) refuses Height 5 and allows 4, which keeps
                // one row.
                if (stSelectInfo.rcSelect.Height >= m_KeyArray.GetLength(0) - 2)
                    return false;
            }

            return true;
        }

        public bool IsRowSpaceEnable()
        {
            SelectInfo selInfo = GetSelectRangeType();
            bool bEnable = selInfo.eType == _SelectRangeType.SEL_TYPE_ALL ||
                (selInfo.eType == _SelectRangeType.SEL_TYPE_COLS &&
                (selInfo.rcSelect.Width > 1 || !(selInfo.bNewCol)) &&
                (selInfo.rcSelect.X > 1 || selInfo.rcSelect.Width > 1));

            // A row selection starting at row 1 must span at least two rows to touch a gap.
            bool bRowSpan = selInfo.rcSelect.Y <= 1 ? selInfo.rcSelect.Height > 1 : true;

            // Row selections follow the same idea: not just the "new" row alone, and from row 1 at
            // least two rows. Columns start at 1 too: column 1 alone has no gap before it and is
            // refused.
            bool bRowEnable = selInfo.eType == _SelectRangeType.SEL_TYPE_ROWS && 
                (selInfo.rcSelect.Height > 1 || !selInfo.bNewRow) && bRowSpan;

            if (!bEnable && !bRowEnable) 
            {
                return false;
            }
            return true;
        }

        //操作列初期化　可/不可　検査
        public bool IsOperateEnable()
        {
            SelectInfo stSelectInfo = GetSelectRangeType();
            
            // One key, where an exactly selected merged key also counts as one, not in the "new"
            // row or column.
            bool bValue = stSelectInfo.eType == _SelectRangeType.SEL_TYPE_SINGLE &&
                stSelectInfo.bNewRow == false &&
                stSelectInfo.bNewCol == false;
            return bValue;
        }

        //キートップ　初期化　可/不可　検査
        public bool IsKeyTopEnable()
        {
            SelectInfo stSelectInfo = GetSelectRangeType();

            // Same rule as IsOperateEnable.
            bool bValue = stSelectInfo.eType == _SelectRangeType.SEL_TYPE_SINGLE &&
                stSelectInfo.bNewRow == false &&
                stSelectInfo.bNewCol == false;
            return bValue;
        }

        public void KeyDownProc(KeyEventArgs e)
        {
            // Only arrows, Home and End are handled; modifier state is read inside each handler
            // from Control.ModifierKeys, not from e.
            switch (e.KeyCode)
            {
                case Keys.Left:
                    KeyDown_Left();
                    break;

                case Keys.Up:
                    KeyDown_Up();
                    break;

                case Keys.Down:
                    KeyDown_Down();
                    break;

                case Keys.Right:
                    KeyDown_Right();
                    break;

                case Keys.Home:
                    KeyDown_Home();
                    break;

                case Keys.End:
                    KeyDown_End();
                    break;

                default:
                    break;
            }
        }

        private void KeyDown_Left()
        {
            Rectangle newrct;
            Point newpnt, pntNext = new Point();

            // pntNext is the key to the left; at the left edge there is none.
            if (GetNextKeyPos(Keys.Left, ref pntNext) == false)
            {
                // At the left edge, scrolls fully left and focuses column 1.
                if (m_CurrPnt.X != 1)
                {
                    Point pnt = new Point(1, m_CurrPnt.Y);
                    ScrollToTargetKey(ref pnt);
                    // ChangeKeyFocused moves focus and cursor without changing the selection.
                    ChangeKeyFocused(m_FocusPnt.Y, 1, true);
                }

                return;
            }

            // Ctrl switches to row or column extension; Shift extends a rectangle from
            // m_DragStartPnt; no modifier moves a one-key selection.
            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                if (m_SelMode == _SelectMode.SEL_COLS)
                {
                    // Ctrl with column mode adds the next column to the selection. In any other
                    // mode Ctrl starts row mode with the current row.
                    SelectFixed();

                    // The committed selection stays and the next column is added as a pending
                    // range, spanning to the "new" row.
                    newrct = new Rectangle(pntNext.X, 1, 1, 
                        m_KeyArray.GetLength(0) - 1);
                    newpnt = new Point(pntNext.X, m_CurrPnt.Y);
                    SelectRange(ref newrct, ref newpnt, true);

                    ScrollToTargetKey(ref newpnt);
                }
                else
                {
                    // Selects the whole current row up to the "new" column without moving.
                    newrct = new Rectangle(1, m_CurrPnt.Y, 
                        m_KeyArray.GetLength(1) - 1, 1);
                    newpnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
                    SelectRange(ref newrct, ref newpnt, false);

                    m_SelMode = _SelectMode.SEL_ROWS;
                }
                // The anchor follows the cursor so a later Shift move extends from here.
                m_DragStartPnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
            }
            else if ((Control.ModifierKeys & Keys.Shift) != 0)
            {
                // Example: anchor (2, 3) and cursor at column 5 moving left to 4 gives X 2, width
                // 3, on row 3.
                newrct = new Rectangle(Math.Min(m_DragStartPnt.X, pntNext.X),
                    Math.Min(m_DragStartPnt.Y, m_CurrPnt.Y),
                    Math.Abs(pntNext.X - m_DragStartPnt.X) + 1,
                    Math.Abs(m_CurrPnt.Y - m_DragStartPnt.Y) + 1);
                newpnt = new Point(pntNext.X, m_CurrPnt.Y);
                SelectRange(ref newrct, ref newpnt, false);

                ScrollToTargetKey(ref newpnt);
                m_SelMode = _SelectMode.SEL_KEYS;
            }
            else
            {
                // Without modifiers the selection becomes just the key to the left and the anchor
                // moves there.
                newrct = new Rectangle(pntNext.X, m_CurrPnt.Y, 1, 1);
                newpnt = new Point(pntNext.X, m_CurrPnt.Y);
                SelectRange(ref newrct, ref newpnt, false);

                ScrollToTargetKey(ref newpnt);

                m_SelMode = _SelectMode.SEL_KEYS;
                m_DragStartPnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
            }
        }

        private void KeyDown_Right()
        {
            Rectangle newrct;
            Point newpnt, pntNext = new Point();

            // pntNext jumps past a merged key's full width, and may land on the "new" column; past
            // it nothing happens.
            if (GetNextKeyPos(Keys.Right, ref pntNext) == false)
                return;

            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                // Same row/column switch as KeyDown_Left.
                if (m_SelMode == _SelectMode.SEL_COLS)
                {
                    SelectFixed();

                    newrct = new Rectangle(pntNext.X, 1, 1,
                        m_KeyArray.GetLength(0) - 1);
                    newpnt = new Point(pntNext.X, m_CurrPnt.Y);
                    SelectRange(ref newrct, ref newpnt, true);

                    ScrollToTargetKey(ref newpnt);
                }
                else
                {
                    newrct = new Rectangle(1, m_CurrPnt.Y,
                        m_KeyArray.GetLength(1) - 1, 1);
                    newpnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
                    SelectRange(ref newrct, ref newpnt, false);

                    m_SelMode = _SelectMode.SEL_ROWS;
                }
                m_DragStartPnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
            }
            else if ((Control.ModifierKeys & Keys.Shift) != 0)
            {
                // Same rectangle rule as KeyDown_Left, with the moving edge on the right.
                newrct = new Rectangle(Math.Min(m_DragStartPnt.X, pntNext.X),
                    Math.Min(m_DragStartPnt.Y, m_CurrPnt.Y),
                    Math.Abs(pntNext.X - m_DragStartPnt.X) + 1,
                    Math.Abs(m_CurrPnt.Y - m_DragStartPnt.Y) + 1);
                newpnt = new Point(pntNext.X, m_CurrPnt.Y);
                SelectRange(ref newrct, ref newpnt, false);

                ScrollToTargetKey(ref newpnt);
                m_SelMode = _SelectMode.SEL_KEYS;
            }
            else
            {
                // One-key move to the right; the anchor follows.
                newrct = new Rectangle(pntNext.X, m_CurrPnt.Y, 1, 1);
                newpnt = new Point(pntNext.X, m_CurrPnt.Y);
                SelectRange(ref newrct, ref newpnt, false);

                ScrollToTargetKey(ref newpnt);

                m_SelMode = _SelectMode.SEL_KEYS;
                m_DragStartPnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
            }
        }

        private void KeyDown_Up()
        {
            Rectangle newrct;
            Point newpnt, pntNext = new Point();

            // At the top edge the view scrolls fully up and focuses row 1.
            if (GetNextKeyPos(Keys.Up, ref pntNext) == false)
            {
                if (m_CurrPnt.Y != 1)
                {
                    Point pnt = new Point(m_CurrPnt.X, 1);
                    ScrollToTargetKey(ref pnt);
                    ChangeKeyFocused(1, m_FocusPnt.X, true);
                }

                return;
            }

            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                // Vertical Ctrl moves pair with row mode: extending adds the next row, otherwise
                // the current column is selected and column mode starts.
                if (m_SelMode == _SelectMode.SEL_ROWS)
                {
                    SelectFixed();

                    newrct = new Rectangle(1, pntNext.Y,
                        m_KeyArray.GetLength(1) - 1, 1);
                    newpnt = new Point(m_CurrPnt.X, pntNext.Y);
                    SelectRange(ref newrct, ref newpnt, true);

                    ScrollToTargetKey(ref newpnt);
                }
                else
                {
                    // Selects the whole current column down to the "new" row without moving.
                    newrct = new Rectangle(m_CurrPnt.X, 1, 1,
                        m_KeyArray.GetLength(0) - 1);
                    newpnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
                    SelectRange(ref newrct, ref newpnt, false);

                    m_SelMode = _SelectMode.SEL_COLS;
                }
                m_DragStartPnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
            }
            else if ((Control.ModifierKeys & Keys.Shift) != 0)
            {
                // Same rectangle rule as the horizontal moves, with the moving edge at the top.
                newrct = new Rectangle(Math.Min(m_DragStartPnt.X, m_CurrPnt.X),
                    Math.Min(m_DragStartPnt.Y, pntNext.Y),
                    Math.Abs(m_CurrPnt.X - m_DragStartPnt.X) + 1,
                    Math.Abs(pntNext.Y - m_DragStartPnt.Y) + 1);
                newpnt = new Point(m_CurrPnt.X, pntNext.Y);
                SelectRange(ref newrct, ref newpnt, false);

                ScrollToTargetKey(ref newpnt);
                m_SelMode = _SelectMode.SEL_KEYS;
            }
            else
            {
                // One-key move up; the anchor follows.
                newrct = new Rectangle(m_CurrPnt.X, pntNext.Y, 1, 1);
                newpnt = new Point(m_CurrPnt.X, pntNext.Y);
                SelectRange(ref newrct, ref newpnt, false);

                ScrollToTargetKey(ref newpnt);

                m_SelMode = _SelectMode.SEL_KEYS;
                m_DragStartPnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
            }
        }

        private void KeyDown_Down()
        {
            Rectangle newrct;
            Point newpnt, pntNext = new Point();

            // pntNext jumps past a merged key's full height and may land on the "new" row.
            if (GetNextKeyPos(Keys.Down, ref pntNext) == false)
                return;

            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                // Same pairing as KeyDown_Up.
                if (m_SelMode == _SelectMode.SEL_ROWS)
                {
                    SelectFixed();

                    newrct = new Rectangle(1, pntNext.Y,
                        m_KeyArray.GetLength(1) - 1, 1);
                    newpnt = new Point(m_CurrPnt.X, pntNext.Y);
                    SelectRange(ref newrct, ref newpnt, true);

                    ScrollToTargetKey(ref newpnt);
                }
                else
                {
                    newrct = new Rectangle(m_CurrPnt.X, 1, 1,
                        m_KeyArray.GetLength(0) - 1);
                    newpnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
                    SelectRange(ref newrct, ref newpnt, false);

                    m_SelMode = _SelectMode.SEL_COLS;
                }
                m_DragStartPnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
            }
            else if ((Control.ModifierKeys & Keys.Shift) != 0)
            {
                // Rectangle from the anchor to pntNext, like the other Shift moves.
                newrct = new Rectangle(Math.Min(m_DragStartPnt.X, m_CurrPnt.X),
                    Math.Min(m_DragStartPnt.Y, pntNext.Y),
                    Math.Abs(m_CurrPnt.X - m_DragStartPnt.X) + 1,
                    Math.Abs(pntNext.Y - m_DragStartPnt.Y) + 1);
                // Uses the current row + 1 rather than pntNext, so a tall merged key keeps the
                // focus one row below the cursor.
                newpnt = new Point(m_CurrPnt.X, m_CurrPnt.Y + 1);
                // The focus passed differs from the rectangle's corner only when a merged key
                // spans rows.
                SelectRange(ref newrct, ref newpnt, false);

                ScrollToTargetKey(ref newpnt);
                m_SelMode = _SelectMode.SEL_KEYS;
            }
            else
            {
                // One-key move down; the anchor follows.
                newrct = new Rectangle(m_CurrPnt.X, pntNext.Y, 1, 1);
                newpnt = new Point(m_CurrPnt.X, pntNext.Y);
                SelectRange(ref newrct, ref newpnt, false);

                ScrollToTargetKey(ref newpnt);

                m_SelMode = _SelectMode.SEL_KEYS;
                m_DragStartPnt = new Point(m_CurrPnt.X, m_CurrPnt.Y);
            }
        }

        private void KeyDown_Home()
        {
            Rectangle newrct;
            Point newpnt;

            // Ctrl+Home selects every cell including the "new" row and column, keeps the focus
            // where it is and does not scroll.
            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                newrct = new Rectangle(1, 1, m_KeyArray.GetLength(1) - 1,
                    m_KeyArray.GetLength(0) - 1);

                newpnt = new Point(m_FocusPnt.X, m_FocusPnt.Y);
                SelectRange(ref newrct, ref newpnt, false);

                m_SelMode = _SelectMode.SEL_KEYS;
                m_DragStartPnt = new Point(m_FocusPnt.X, m_FocusPnt.Y);
                return;
            }
            else if ((Control.ModifierKeys & Keys.Shift) != 0)
            {
                // Shift+Home covers from 1 to the drag start; width and height equal the anchor
                // indices.
                newrct = new Rectangle(1, 1, 
                    m_DragStartPnt.X, 
                    m_DragStartPnt.Y);
            }
            else
            {
                // Without modifiers only the first key is selected.
                newrct = new Rectangle(1, 1, 1, 1);
            }
            
            // Focus, scrolling and anchor all go to the first key in both remaining cases.
            newpnt = new Point(1, 1);
            SelectRange(ref newrct, ref newpnt, false);

            ScrollToTargetKey(ref newpnt);

            m_SelMode = _SelectMode.SEL_KEYS;
            m_DragStartPnt = new Point(1, 1);
        }

        private void KeyDown_End()
        {
            Rectangle newrct;

            // Ctrl+End is ignored.
            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                return;
            }

            // Example: 4 by 3 keyboard (6 grid columns, 5 rows) with anchor (2, 2) gives width 5 -
            // 2 = 3 and height 4 - 2 = 2, columns 2 to 4 and rows 2 to 3.
            if ((Control.ModifierKeys & Keys.Shift) != 0)
            {
                // Extends to the last real key; the extent leaves out the "new" row and column.
                newrct = new Rectangle(
                    m_DragStartPnt.X, 
                    m_DragStartPnt.Y, 
                    (m_KeyArray.GetLength(1) - 1) - (m_DragStartPnt.X),
                    (m_KeyArray.GetLength(0) - 1) - (m_DragStartPnt.Y));
            }
            else
            {
                // The last real key is at length - 2, because of the header and the "new" row or
                // column.
                newrct = new Rectangle(m_KeyArray.GetLength(1) - 2, m_KeyArray.GetLength(0) - 2, 1, 1);
            }

            // Focus and anchor go to the last real key in both cases.
            Point newpnt = new Point(m_KeyArray.GetLength(1) - 2, m_KeyArray.GetLength(0) - 2);
            SelectRange(ref newrct, ref newpnt, false);

            ScrollToTargetKey(ref newpnt);

            m_SelMode = _SelectMode.SEL_KEYS;
            m_DragStartPnt = new Point((m_KeyArray.GetLength(1) - 2), m_KeyArray.GetLength(0) - 2);
        }

        /// <summary>
        /// Moving right or down jumps over the whole merged key. Moving left or up starts from the
        /// merged parent.
        /// </summary>
        private bool GetNextKeyPos(Keys eKey, ref Point pntNext)
        {
            int x = m_CurrPnt.X;
            int y = m_CurrPnt.Y;
            int iCol = 1;
            int iRow = 1;

            // 結合情報取得
            _KeyCombineType ctype =
                m_KeyArray[m_CurrPnt.Y, m_CurrPnt.X].CombineType;

            // From a parent, a right or down step skips the whole merged width or height.
            if (ctype == _KeyCombineType.PARENT)
            {
                iCol = m_Ski.stsKeyInfo[m_CurrPnt.Y - 1, m_CurrPnt.X - 1].iCombineNumX;
                iRow = m_Ski.stsKeyInfo[m_CurrPnt.Y - 1, m_CurrPnt.X - 1].iCombineNumY;
            }
            else if (ctype == _KeyCombineType.CHILD)
            {
                // From a child the step starts at its parent, so the whole merged key is left at
                // once. Example: child at grid column 3 of a parent at column 2 that is 2 wide: x
                // = 2, Right gives 4.
                x = m_Ski.stsKeyInfo[m_CurrPnt.Y - 1, m_CurrPnt.X - 1].iParentPosX + 1;
                y = m_Ski.stsKeyInfo[m_CurrPnt.Y - 1, m_CurrPnt.X - 1].iParentPosY + 1;
                iCol = m_Ski.stsKeyInfo[y - 1, x - 1].iCombineNumX;
                iRow = m_Ski.stsKeyInfo[y - 1, x - 1].iCombineNumY;
            }

            // 移動位置取得
            if (eKey == Keys.Left)
            {
                x -= 1;
                if (x < 1)
                {
                    // 左端の場合
                    return false;
                }
            }
            else if (eKey == Keys.Up)
            {
                y -= 1;
                if (y < 1)
                {
                    // 上端の場合
                    return false;
                }
            }
            else if (eKey == Keys.Right)
            {
                x += iCol;
                // Reaching length - 1, the "new" column, is allowed; only past it fails.
                if (x >= m_KeyArray.GetLength(1))
                {
                    // 右端の場合
                    return false;
                }
            }
            else if (eKey == Keys.Down)
            {
                // Reaching the "new" row is allowed; only past it fails.
                y += iRow;
                if (y >= m_KeyArray.GetLength(0))
                {
                    // 下端の場合
                    return false;
                }
            }
            else
            {
                // Keys other than the four arrows never move.
                return false;
            }
            pntNext.X = x;
            pntNext.Y = y;
            return true;
        }

        /// <summary>
        /// Scrolls one step at a time until the key's far edge is within the panel minus the
        /// 16-pixel header. Each step calls the scroll handler to repaint and resize.
        /// </summary>
        private void ScrollToTargetKey(ref Point pntKey)
        {
            bool bRemain = true;

            // 選択キーを可視エリアに表示させる
            while (bRemain)
            {
                // A key above or left of the view is reached in one jump by setting the bar to its
                // index.
                if (pntKey.Y < m_ScrollOrgn.Y)
                {
                    m_VScrollBar.Value = pntKey.Y;
                    m_VScrollBar_Scroll(null, null);
                }
                else if (pntKey.X < m_ScrollOrgn.X)
                {
                    m_HScrollBar.Value = pntKey.X;
                    m_HScrollBar_Scroll(null, null);
                }
                else if (m_KeyArray[pntKey.Y, pntKey.X].Left +
                    m_KeyArray[pntKey.Y, pntKey.X].Width - 1 -
                    m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Left >= m_KeyPanel.Width - ROW_HEADER_WIDTH)
                {
                    // A key past the right edge is reached one column at a time, since column
                    // widths and gaps decide how far is enough.
                    m_HScrollBar.Value += 1;
                    m_HScrollBar_Scroll(null, null);
                }
                else if (m_KeyArray[pntKey.Y, pntKey.X].Top +
                    m_KeyArray[pntKey.Y, pntKey.X].Height - 1 -
                    m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Top >= m_KeyPanel.Height - COL_HEADER_HEIGHT)
                {
                    // Same stepping for a key below the view.
                    m_VScrollBar.Value += 1;
                    m_VScrollBar_Scroll(null, null);
                }
                else
                {
                    // The loop ends only when none of the four tests needs scrolling.
                    bRemain = false;
                }
            }
        }

        public void ChangeParentSize(Int32 iWidth, Int32 iHeight)
        {
            // The base panel fills the parent minus the margins.
            m_BasePanel.Width = iWidth - MARGIN_LEFT - MARGIN_RIGHT;
            m_BasePanel.Height = iHeight - MARGIN_TOP - MARGIN_BOTOM;

            m_HScrollBar.Width = m_BasePanel.ClientRectangle.Width - m_VScrollBar.Width;
            // Bars lie along the bottom and right inside the base panel; ScrollBarCtrl later sets
            // their lengths to the key panel's.
            m_HScrollBar.Top = m_BasePanel.ClientRectangle.Height - m_HScrollBar.Height;
            m_VScrollBar.Height = m_BasePanel.ClientRectangle.Height - m_HScrollBar.Height;
            m_VScrollBar.Left = m_BasePanel.ClientRectangle.Width - m_VScrollBar.Width;

            // Starts full size; setting it raises Resize, which runs SetScrollMax and
            // ScrollBarCtrl, shrinking the panel again when bars are needed.
            m_KeyPanel.Width = m_BasePanel.ClientRectangle.Width;
            m_KeyPanel.Height = m_BasePanel.ClientRectangle.Height;
        }

        private void ScrollBarCtrl()
        {
            // The bar stays visible while scrolled, even if the rest would fit, so the user can
            // scroll back.
            if (m_ScrollOrgn.X > 1 ||
                m_KeyArray[0, m_Ski.iKeyNumX + 1].Left + m_KeyArray[0, m_Ski.iKeyNumX + 1].Width > m_KeyPanel.ClientRectangle.Width)
            {
                // The test compares the layout right edge of the "new" column with the panel
                // width.
                m_HScrollBar.Visible = true;
                // The key panel gives up the bar's height so the bar does not cover the last row.
                m_KeyPanel.Height = m_BasePanel.ClientRectangle.Height - m_HScrollBar.Height;
            }
            else
            {
                m_HScrollBar.Visible = false;
                m_KeyPanel.Height = m_BasePanel.ClientRectangle.Height;
            }

            // This uses the panel height just set above, so showing the horizontal bar can make
            // the vertical one needed too.
            if (m_ScrollOrgn.Y > 1 ||
                m_KeyArray[m_Ski.iKeyNumY + 1, 0].Top + m_KeyArray[m_Ski.iKeyNumY + 1, 0].Height > m_KeyPanel.ClientRectangle.Height)
            {
                m_VScrollBar.Visible = true;
                // The key panel gives up the bar's width.
                m_KeyPanel.Width = m_BasePanel.ClientRectangle.Width - m_VScrollBar.Width;
            }
            else
            {
                m_VScrollBar.Visible = false;
                m_KeyPanel.Width = m_BasePanel.ClientRectangle.Width;
            }

            // Runs after both visibility decisions so that the bars match the final panel size.
            m_HScrollBar.Width = m_KeyPanel.Width;
            // Bars match the final key panel size.
            m_VScrollBar.Height = m_KeyPanel.Height;
        }

        private void SetScrollMax()
        {
            int iWidth = 0;

            iWidth = m_KeyPanel.Width;
            iWidth -= m_KeyArray[0, 0].Width;
            // Widths are summed from the right edge, including the "new" column, until the panel
            // runs out. The column where it runs out gives the furthest scroll origin.
            for (int iColMax = m_Ski.iKeyNumX + 1; iColMax >= 1; iColMax--)
            {
                // Example: panel 300 wide, headers 16, four 80-pixel columns, no gaps: 284, then
                // 268 after the "new" column, 188, 108, 28, and -52 at column 1, so Maximum = 1 +
                // 3 = 4 and the largest Value is 2.
                iWidth -= (m_KeyArray[0, iColMax].Width + m_Ski.isColSpase[iColMax - 1]);
                if (iWidth < 0)
                {
                    // Maximum is set so that the largest reachable Value (Maximum - LargeChange +
                    // 1) is iColMax + 1. That is the first column from which the rest fits.
                    m_HScrollBar.Maximum = iColMax + m_HScrollBar.LargeChange;
                    // A view scrolled past the new limit is pulled back and repainted.
                    if (m_HScrollBar.Value > iColMax + 1)
                    {
                        m_HScrollBar.Value = iColMax + 1;
                        m_HScrollBar_Scroll(null,null);
                    }
                    break;
                }
                
                // Everything fits, so the view scrolls back to the first column.
                if( iColMax == 1)
                {
                    if (m_HScrollBar.Value > m_HScrollBar.Minimum )
                    {
                        m_HScrollBar.Value = m_HScrollBar.Minimum;
                        m_HScrollBar_Scroll(null, null);
                    }
                }
            }

            // Same search for rows, from the "new" row upwards.
            iWidth = m_KeyPanel.Height;
            iWidth -= m_KeyArray[0, 0].Height;

            for (int iRowMax = m_Ski.iKeyNumY + 1; iRowMax >= 1; iRowMax--)
            {
                iWidth -= (m_KeyArray[iRowMax, 0].Height + m_Ski.isRowSpase[iRowMax - 1]);
                if (iWidth < 0)
                {
                    m_VScrollBar.Maximum = iRowMax + m_VScrollBar.LargeChange;

                    // A view scrolled past the new row limit is pulled back.
                    if (m_VScrollBar.Value > iRowMax + 1)
                    {
                        m_VScrollBar.Value = iRowMax + 1;
                        m_VScrollBar_Scroll(null, null);
                    }
                    break;
                }

                if (iRowMax == 1)
                {
                    if (m_VScrollBar.Value > m_VScrollBar.Minimum)
                    {
                        m_VScrollBar.Value = m_VScrollBar.Minimum;
                        m_VScrollBar_Scroll(null, null);
                    }
                }
            }
        }

        private KeyControl[,] createKeyMatrix(ref SetKbdInfo ski, PictureBox pnlParent, ref Size sizeKey)
        {
            // Rebuilding stores the layout and resets drag start, focus and cursor to the first
            // key. Callers that need the old focus must restore it afterwards.
            m_Ski = ski;

            // Resetting these keeps them from pointing outside a smaller grid.
            m_DragStartPnt = new Point(1, 1);
            m_FocusPnt = new Point(1, 1);
            m_CurrPnt = new Point(1, 1);

            int top;
            int left;

            // Row 0 and column 0 are headers, and the last row and column are the "new" row and
            // column. So user key (r,c) maps to stsKeyInfo[r-1,c-1] everywhere.
            KeyControl[,] arrKey = new KeyControl[ski.iKeyNumY + 2, ski.iKeyNumX + 2];

            // The whole color record comes from the layout when it has its own colors, otherwise
            // from the program defaults.
            if (ski.bColor == true)
            {
                m_DefKbdColorInfo = ski.stKbdColorInfo;
            }
            else
            {
                m_DefKbdColorInfo = Program.s_DefKbdColorInfo;
            }

            // Font fields are then overwritten from their own source, so color and font choose
            // layout or defaults independently.
            if (ski.bFont == true)
            {
                m_DefKbdColorInfo.bBold = ski.stKbdColorInfo.bBold;
                m_DefKbdColorInfo.iFontSize = ski.stKbdColorInfo.iFontSize;
                m_DefKbdColorInfo.strFontName = ski.stKbdColorInfo.strFontName;
            }
            else
            {
                m_DefKbdColorInfo.bBold = Program.s_DefKbdColorInfo.bBold;
                m_DefKbdColorInfo.iFontSize = Program.s_DefKbdColorInfo.iFontSize;
                m_DefKbdColorInfo.strFontName = Program.s_DefKbdColorInfo.strFontName;
            }

            // Gaps are summed before key sizes are worked out, so gaps take their space first.
            Size space = GetTotalSpace(ref ski);

           
            // Key size is the board size minus all gaps, shared evenly; the remainder is dropped.
            // Example: 300 wide, 20 of gaps, 7 keys gives 40.
            int iKeyWidth = (ski.iKbdSizeX - space.Width) / ski.iKeyNumX;

         
            // Rows share the height the same way. Example: 200 high, 20 of gaps, 6 rows gives 30.
            int iKeyHeight = (ski.iKbdSizeY - space.Height) / ski.iKeyNumY;

            // Layout positions start at 0 for the corner cell; painting subtracts the scroll
            // origin to get panel positions.
            top = 0;
            left = 0;

            for (int row = 0; row < ski.iKeyNumY + 2; row++)
            {
                left = 0;

                for (int column = 0; column < ski.iKeyNumX + 2; column++)
                {
                    int keyWidth = 0;
                    int keyHeight = 0;

                    // The header column and the "new" column are both the header width; all real
                    // columns share iKeyWidth.
                    if (column == 0 || column == ski.iKeyNumX + 1)
                        keyWidth = ROW_HEADER_WIDTH;
                    else
                        keyWidth = iKeyWidth;

                    // The header row and the "new" row are both the header height.
                    if (row == 0 || row == (ski.iKeyNumY + 1))
                        keyHeight = COL_HEADER_HEIGHT;
                    else
                        keyHeight = iKeyHeight;


                    // The corner cell selects all, the top row are column headers, the left column
                    // row headers, and the far row and column are the "new" cells.
                    KeyControl._KeyType keyType = KeyControl._KeyType.USER;

                    if (row == 0)
                    {
                        if (column == 0)
                            keyType = KeyControl._KeyType.ALL_SELECTOR;
                        else
                            keyType = KeyControl._KeyType.COL_HEADER;
                    }
                    else if (column == 0 && row > 0)
                        keyType = KeyControl._KeyType.ROW_HEADER;
                    else if (row == (ski.iKeyNumY + 1) && column == (ski.iKeyNumX + 1))
                        keyType = KeyControl._KeyType.NEW_ROWCOL;
                    else if (row == (ski.iKeyNumY + 1))
                        keyType = KeyControl._KeyType.NEW_ROW;
                    else if (column == (ski.iKeyNumX + 1))
                        keyType = KeyControl._KeyType.NEW_COL;
                    else
                        keyType = KeyControl._KeyType.USER;

                    // Header and key cells receive their grid indices; only the "new" headers are
                    // changed below.
                    int iRow = row;
                    int iCol = column;
           
                    if (keyType == KeyControl._KeyType.ROW_HEADER && 
                        (iRow == ski.iKeyNumY + 1))
                    {
                        // The header of the "new" row gets a negative index so that it can be told
                        // apart from real rows.
                        iRow = -iRow;
                    }

                    if (keyType == KeyControl._KeyType.COL_HEADER && 
                        (iCol == ski.iKeyNumX + 1))
                    {
                        // Same for the header of the "new" column.
                        iCol = -iCol;
                    }

                    // Every cell shares m_DefKbdColorInfo through the ref argument.
                    arrKey[row, column] = new KeyControl(keyType, keyWidth, keyHeight, iRow, iCol, ref m_DefKbdColorInfo);
                    arrKey[row, column].Left = left;
                    arrKey[row, column].Top = top;
                    arrKey[row, column].Visible = true;
                    // Headers and the "new" column advance by the header width; real columns
                    // advance by key width plus their trailing gap.
                    if (column == 0 || column == (ski.iKeyNumX + 1))
                    {
                        left += ROW_HEADER_WIDTH;
                    }
                    else
                    {
                        // Column spacing is indexed by the zero-based key column, so the gap
                        // follows column c.
                        left += (iKeyWidth + ski.isColSpase[column - 1]);
                    }
                    // Only real keys receive key data; headers and "new" cells have none.
                    if (keyType == KeyControl._KeyType.USER)
                    {
                        arrKey[row, column].SetKeyInfo(ski.stsKeyInfo[row - 1, column - 1]);
                    }
                }

                if (row == 0 || row == ski.iKeyNumY + 1)
                {
                    // Header and "new" rows advance by the header height without a gap.
                    top += COL_HEADER_HEIGHT;
                }
                else
                {
                    // Row spacing follows zero-based row row-1.
                    top += iKeyHeight + ski.isRowSpase[row - 1];
                }
            }

            // Returned through the ref parameter; every caller passes m_UserKeySize.
            sizeKey.Width = iKeyWidth;
            sizeKey.Height = iKeyHeight;
            return arrKey;
        }

        private Size GetTotalSpace(ref SetKbdInfo ski)
        {
            Size space;
            space = new Size();

            // Sums gaps over the key counts, including the one after the last row or column, which
            // the delete and resize commands set to 0.
            for (int i = 0; i < ski.iKeyNumY; i++)
            {
                space.Height += ski.isRowSpase[i];
            }
            for (int j = 0; j < ski.iKeyNumX; j++)
            {
                space.Width += ski.isColSpase[j];
            }
            return space;
        }

        private void KeyMatrix_MenuPopup(object sender, MouseEventArgs e)
        {
            if (MenuPopup != null)
            {
                // The key panel sits at the base panel's origin, so adding the base panel's
                // position gives coordinates in the parent panel.
                MouseEventArgs mouseEventArgs = new MouseEventArgs(
                    e.Button, e.Clicks,
                    e.X + m_BasePanel.Left,
                    e.Y + m_BasePanel.Top, e.Delta);

                MenuPopup(this, mouseEventArgs);
            }
        }

        private void Matrix_DragStart(object sender, MouseEventArgs e)
        {
            bool bAdd = false;
            Point pntRowCol = new Point();

            // Clicks in a gap or outside any key do nothing.
            if (ClientPosToKeyPos(e.X, e.Y, ref pntRowCol) == false)
                return;

            // Ctrl commits the pending range before a new one starts, and the new range is added
            // as pending.
            if ((Control.ModifierKeys & Keys.Control) != 0)
            {
                SelectFixed();
                bAdd = true;
            }

            // With Shift the old anchor is kept, so the click extends the range from it.
            if ((Control.ModifierKeys & Keys.Shift) == 0)
            {
                m_DragStartPnt = pntRowCol;
                // A click on a header gives index 0, which is raised to 1 so that ranges start at
                // the first key.
                if (m_DragStartPnt.X <= 0)
                {
                    // Header clicks give index 0 on that axis, so a row header click anchors at
                    // column 1.
                    m_DragStartPnt.X = 1;
                }
                if (m_DragStartPnt.Y <= 0)
                {
                    m_DragStartPnt.Y = 1;
                }
            }

            // Clicks on keys and on "new" cells select keys; header and corner clicks choose row,
            // column or all mode.
            switch (m_KeyArray[pntRowCol.Y, pntRowCol.X].KeyType)
            {
                case KeyControl._KeyType.ALL_SELECTOR:
                    m_SelMode = _SelectMode.SEL_ALL;
                    break;
                case KeyControl._KeyType.COL_HEADER:
                    m_SelMode = _SelectMode.SEL_COLS;
                    break;
                case KeyControl._KeyType.ROW_HEADER:
                    m_SelMode = _SelectMode.SEL_ROWS;
                    break;

                default:
                    m_SelMode = _SelectMode.SEL_KEYS;
                    break;
            }
            // Capture keeps move and up events coming while the drag leaves the panel.
            m_KeyPanel.Capture = true;

            // The range runs from the anchor to the clicked cell according to the chosen mode.
            Rectangle rectRange = new Rectangle();
            Point pntFocus = new Point();
            GetRange(pntRowCol.X, pntRowCol.Y, ref rectRange, ref pntFocus);
            SelectRange(ref rectRange, ref pntFocus, bAdd);
            // Highlights the clicked header after the range is set.
            SelectHeader(pntRowCol.X, pntRowCol.Y);

            m_KeyPanel.Update();
        }

        private void Matrix_DragEnd(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                    return;

                // Only a drag started in Matrix_DragStart, which set Capture, is finished here.
                if (m_KeyPanel.Capture == false)
                    return;
                
                m_KeyPanel.Capture = false;

                bool bAdd = false;
                Point pntRowCol = new Point();

                // Releasing outside any key keeps the range from the last move.
                if (ClientPosToKeyPos(e.X, e.Y, ref pntRowCol))
                {
                    if ((Control.ModifierKeys & Keys.Control) != 0)
                    {
                        SelectFixed();
                        bAdd = true;
                    }

                    Rectangle rectRange = new Rectangle();
                    Point pntFocus = new Point();
                    GetRange(pntRowCol.X, pntRowCol.Y, ref rectRange, ref pntFocus);
                    SelectRange(ref rectRange, ref pntFocus, bAdd);
                }

                // The header highlight lasts only while dragging.
                if (m_SelHeaderRow != -1 && m_SelHeaderCol != -1)
                {
                    ChangeKeySelected(m_SelHeaderRow, m_SelHeaderCol, false);
                }

                m_KeyPanel.Update();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        private void Matrix_DragMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                    return;

                // Moves without a captured drag are ignored, so hovering does not select.
                if (m_KeyPanel.Capture == false)
                    return;

                bool bAdd = false;
                Point pntRowCol = new Point();

                if (ClientPosToKeyPos(e.X, e.Y, ref pntRowCol) == false)
                    return;

                // With Ctrl held the pending range is recommitted and re-added on every move.
                if ((Control.ModifierKeys & Keys.Control) != 0)
                {
                    SelectFixed();
                    bAdd = true;
                }

                Rectangle rectRange = new Rectangle();
                Point pntFocus = new Point();
                GetRange(pntRowCol.X, pntRowCol.Y, ref rectRange, ref pntFocus);
                SelectRange(ref rectRange, ref pntFocus, bAdd);
                // The header highlight follows the cursor.
                SelectHeader(pntRowCol.X, pntRowCol.Y);

                //scroll
                if (m_SelMode == _SelectMode.SEL_KEYS || m_SelMode == _SelectMode.SEL_COLS)
                {
                    // Dragging over the header edge scrolls back by one, and dragging past the far
                    // edge scrolls forward by one.
                    if (pntRowCol.X == 0 && m_ScrollOrgn.X > 1)
                    {
                        // A key or column drag over the row header strip, index 0, scrolls back
                        // one column while scrolled.
                        m_HScrollBar.Value -= 1;
                        m_HScrollBar_Scroll(null, null);
                    }
                    else if (m_HScrollBar.Value < m_HScrollBar.Maximum - m_HScrollBar.LargeChange + 1 && e.X >= m_KeyPanel.Width)
                    {
                        // Capture delivers moves past the panel edge, where e.X is at least the
                        // panel width.
                        m_HScrollBar.Value += 1;
                        m_HScrollBar_Scroll(null, null);
                    }
                }
                // Row and key drags scroll vertically in the same way.
                if (m_SelMode == _SelectMode.SEL_KEYS || m_SelMode == _SelectMode.SEL_ROWS)
                {
                    if (pntRowCol.Y == 0 && m_ScrollOrgn.Y > 1)
                    {
                        // Over the column header strip, index 0, the view scrolls up one row.
                        m_VScrollBar.Value -= 1;
                        m_VScrollBar_Scroll(null, null);
                    }
                    else if (m_VScrollBar.Value < m_VScrollBar.Maximum - m_VScrollBar.LargeChange + 1 && e.Y >= m_KeyPanel.Height)
                    {
                        // Below the panel edge the view scrolls down one row while the bar has
                        // room.
                        m_VScrollBar.Value += 1;
                        m_VScrollBar_Scroll(null, null);
                    }
                }


                // Paints the new selection and any scroll at once.
                m_KeyPanel.Update();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Header drags span every row or every column, including the "new" one. Key drags span
        /// from the drag start to the cell under the cursor.
        /// </summary>
        private void GetRange(int iCurrX, int iCurrY, ref Rectangle rectRange, ref Point pntFocus)
        {
            switch (m_SelMode)
            {
                case _SelectMode.SEL_ALL:
                    // Covers every cell including the "new" row and column, with focus on the
                    // first key.
                    rectRange = new Rectangle(1, 1, m_KeyArray.GetLength(1) - 1, m_KeyArray.GetLength(0) - 1);
                    pntFocus = new Point(1, 1);
                    break;
                case _SelectMode.SEL_COLS:
                    // Example: a column drag from column 5 to column 3 gives X 3, width 3, all
                    // rows; the focus stays in the anchor column, row 1.
                    rectRange = new Rectangle(Math.Min(m_DragStartPnt.X, iCurrX), 1, Math.Abs(iCurrX - m_DragStartPnt.X) + 1, m_KeyArray.GetLength(0) - 1);
                    pntFocus = new Point(m_DragStartPnt.X, 1);
                    break;
                case _SelectMode.SEL_ROWS:
                    // Rows are handled the same way, spanning every column.
                    rectRange = new Rectangle(1, Math.Min(m_DragStartPnt.Y, iCurrY), m_KeyArray.GetLength(1) - 1, Math.Abs(iCurrY - m_DragStartPnt.Y) + 1);
                    pntFocus = new Point(1, m_DragStartPnt.Y);
                    break;

                default:
                    // Key drags span from the anchor to the cursor in both directions, with focus
                    // on the cursor cell.
                    rectRange = new Rectangle(Math.Min(m_DragStartPnt.X, iCurrX), Math.Min(m_DragStartPnt.Y, iCurrY), Math.Abs(iCurrX - m_DragStartPnt.X) + 1, Math.Abs(iCurrY - m_DragStartPnt.Y) + 1);
                    pntFocus = new Point(iCurrX, iCurrY);
                    break;
            }
        }

        /// <summary>
        /// With bAdd, "Selectting" marks a pending Ctrl range and leaves Selected alone. Otherwise
        /// Selected is replaced. Cells outside the range are cleared unless they are merged
        /// children, because children follow their parent.
        /// </summary>
        public void SelectRange(ref Rectangle rectRange, ref Point pntFocus, bool bAdd)
        {
            for (int iRow = 1; iRow < m_KeyArray.GetLength(0); iRow++)
            {
                for (int iCol = 1; iCol < m_KeyArray.GetLength(1); iCol++)
                {
                    _KeyCombineType ctype = m_KeyArray[iRow, iCol].CombineType;
                    // Cells outside the range are visited too, so parts of the old selection are
                    // cleared in the same pass.
                    if (bAdd)
                    {
                        if (m_KeyArray[iRow, iCol].CheckRange(rectRange))
                        {
                            // Only changed cells are set and invalidated, so unchanged keys are
                            // not redrawn.
                            if (m_KeyArray[iRow, iCol].Selectting == false)
                                ChangeKeySelectting(iRow, iCol, true);
                        }
                        else
                        {
                            if (ctype != _KeyCombineType.CHILD &&
                                m_KeyArray[iRow, iCol].Selectting == true)
                            {
                                ChangeKeySelectting(iRow, iCol, false);
                            }
                        }
                    }
                    else
                    {
                        if (m_KeyArray[iRow, iCol].CheckRange(rectRange))
                        {
                            // Setting a cell spreads over its merged key through
                            // ChangeKeySelected.
                            if (m_KeyArray[iRow, iCol].Selected == false)
                                ChangeKeySelected(iRow, iCol, true);
                        }
                        else
                        {
                            if (ctype != _KeyCombineType.CHILD &&
                                m_KeyArray[iRow, iCol].Selected == true)
                            {
                                ChangeKeySelected(iRow, iCol, false);
                            }
                        }
                    }
                }
            }
            // Focus is set after the flags, so the focused key is drawn with its new selection
            // state.
            SetKeyFocus(pntFocus.X, pntFocus.Y);

            if (ChangeSelectRange != null)
            {
                // Classification runs only when someone listens, since it scans the whole grid.
                SelectInfo stSelectInfo = GetSelectRangeType();
                ChangeSelectRange(this, stSelectInfo);
            }
        }

        private void SelectHeader(int iCurrX, int iCurrY)
        {
            int iSelRow = -1;
            int iSelCol = -1;
            if (m_SelMode == _SelectMode.SEL_ALL)
            {
                // The corner cell is highlighted in all mode.
                ChangeKeySelected(0,0, true);
                iSelRow = 0;
                iSelCol = 0;
            }
            else if (m_SelMode == _SelectMode.SEL_COLS)
            {
                // The column header matching the cursor column is highlighted, and its Row and Col
                // are recorded as given by that cell.
                Point pointRowCol = new Point(iCurrX, 0);
                for (int i = 1; i < m_KeyArray.GetLength(1); i++)
                {
                    if (m_KeyArray[0,i ].CheckPosition(pointRowCol))
                    {
                        iSelRow = m_KeyArray[0, i].Row;
                        iSelCol = m_KeyArray[0, i].Col;
                        ChangeKeySelected(0, i, true);
                    }
                }
            }
            else if (m_SelMode == _SelectMode.SEL_ROWS)
            {
                // The row header matching the cursor row is highlighted in row mode.
                Point pointRowCol = new Point(0, iCurrY);
                for (int i = 1; i < m_KeyArray.GetLength(0); i++)
                {
                    if (m_KeyArray[i, 0].CheckPosition(pointRowCol))
                    {
                        iSelRow = m_KeyArray[i, 0].Row;
                        iSelCol = m_KeyArray[i, 0].Col;
                        ChangeKeySelected(i, 0, true);
                    }

                }
            }
            // The previously highlighted header is cleared only when a different header is now
            // chosen.
            if (m_SelHeaderRow != -1 && m_SelHeaderCol != -1)
            {
                // Keeping the same header avoids clearing and redrawing it on every move.
                if (m_SelHeaderRow != iSelRow ||
                    m_SelHeaderCol != iSelCol)
                {
                    ChangeKeySelected(m_SelHeaderRow, m_SelHeaderCol, false);
                }
            }
            // In key mode both become -1, so no header is recorded.
            m_SelHeaderRow = iSelRow;
            m_SelHeaderCol = iSelCol;

        }
        private void SetKeyFocus(int iNewX, int iNewY)
        {
            // Unfocusing first matters: both calls write m_CurrPnt and m_FocusPnt, so the second
            // decides where they end, and when old and new are the same cell it ends focused.
            ChangeKeyFocused(m_FocusPnt.Y, m_FocusPnt.X, false);
            ChangeKeyFocused(iNewY, iNewX, true);
        }

        /// <summary>
        /// Commits the pending Ctrl range into the permanent selection before a new range starts.
        /// </summary>
        private void SelectFixed()
        {
            // Header cells are included in the scan.
            for (int i = 0; i < m_KeyArray.GetLength(0); i++)
            {
                for (int j = 0; j < m_KeyArray.GetLength(1); j++)
                {
                    if (m_KeyArray[i, j].Selectting)
                    {
                        // Selectting is not cleared here, so the committed cells keep both flags
                        // until SelectRange clears them.
                        m_KeyArray[i, j].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Classifies the selection. Any gap inside the selected bounding box, or a selection that
        /// is not one rectangle, gives SEL_TYPE_ELSE. rcSelect is in grid coordinates starting at
        /// 1.
        /// </summary>
        private SelectInfo GetSelectRangeType()
        {
            try
            {
                SelectInfo stSelectInfo = new SelectInfo();
                // rcSelect starts as (1, 1, 1, 1) so the early ELSE return still carries a
                // position.
                stSelectInfo.eType = _SelectRangeType.SEL_TYPE_SINGLE;

                //選択範囲
                int top = -1;
                int bottom = -1;
                int left = -1;
                int right = -1;

                //キー選択範囲
                stSelectInfo.rcSelect.X = 1;
                stSelectInfo.rcSelect.Width = 1;
                stSelectInfo.rcSelect.Y = 1;
                stSelectInfo.rcSelect.Height = 1;

                bool bFoundFirstKey = true;
                // Finds the row of the first selected cell in row-major order; GetInsertRowCols
                // uses it when the result is ELSE.
                for (int row = 1; row < m_KeyArray.GetLength(0) && bFoundFirstKey != false; row++)
                {
                    for (int column = 1; column < m_KeyArray.GetLength(1) && bFoundFirstKey != false; column++)
                    {
                        if (m_KeyArray[row, column].Selected == true)
                        {
                            stSelectInfo.rcSelect.Y = row;
                            bFoundFirstKey = false;
                        }
                    }
                }

                bFoundFirstKey = true;
                // Finds the leftmost selected column in column-major order.
                for (int column = 1; column < m_KeyArray.GetLength(1) && bFoundFirstKey != false; column++)
                {
                    for (int row = 1; row < m_KeyArray.GetLength(0) && bFoundFirstKey != false; row++)
                    {
                        if (m_KeyArray[row, column].Selected == true)
                        {
                            stSelectInfo.rcSelect.X = column;
                            bFoundFirstKey = false;
                        }
                    }
                }

                // A row-major scan grows the rectangle: the first row grows right, the first
                // column grows down, and later cells must fall inside. Example: rows 2 and 3
                // selected at column 2, but only row 2 at column 3: row 3 column 3 lies in the box
                // unselected, so ELSE.
                for (int row = 1; row < m_KeyArray.GetLength(0); row++)
                {
                    for (int column = 1; column < m_KeyArray.GetLength(1); column++)
                    {
                        if (m_KeyArray[row, column].Selected == true)
                        {
                            // The first selected cell starts the rectangle.
                            if (top == -1)
                            {
                                top = bottom = row;
                                left = right = column;

                            }
                            else if (row == top && column == right + 1)
                            {
                                right = column;
                            }
                            else if (column == left && row == bottom + 1)
                            {
                                // Rows are added only through the left column; anything else
                                // outside the box ends as ELSE.
                                bottom = row;
                            }
                            else if (column >= left && column <= right && row <= bottom)
                            {
                            }
                            else
                            {
                                stSelectInfo.eType = _SelectRangeType.SEL_TYPE_ELSE;
                                return stSelectInfo;
                            }
                        }
                        else
                        {
                            // An unselected cell inside the rectangle means a hole, so the
                            // selection is not rectangular.
                            if (top != -1)
                            {
                                // An unselected cell inside the box built so far is a hole.
                                if (row >= top && row <= bottom && column >= left && column <= right)
                                {
                                    //選択範囲ができる
                                    stSelectInfo.eType = _SelectRangeType.SEL_TYPE_ELSE;
                                    return stSelectInfo;
                                }
                            }
                        }
                    }
                }

                // ALL means every cell including the "new" row and column; COLS and ROWS mean full
                // height or full width, each reaching the "new" cell.
                if (top == 1 && bottom == m_KeyArray.GetLength(0) - 1 &&
                    left == 1 && right == m_KeyArray.GetLength(1) - 1)
                {
                    stSelectInfo.eType = _SelectRangeType.SEL_TYPE_ALL;
                }
                else if (top == 1 && bottom == m_KeyArray.GetLength(0) - 1)
                {
                    stSelectInfo.eType = _SelectRangeType.SEL_TYPE_COLS;
                }
                else if (left == 1 && right == m_KeyArray.GetLength(1) - 1)
                {
                    stSelectInfo.eType = _SelectRangeType.SEL_TYPE_ROWS;
                }
                else if (top == bottom && left == right)
                {
                    // One cell is SINGLE.
                    stSelectInfo.eType = _SelectRangeType.SEL_TYPE_SINGLE;
                }
                else if ((bottom - top) == (right - left))
                {
                    // Example: 3 by 3 is RECT_SYN, 2 by 3 is RECT_ASN.
                    stSelectInfo.eType = _SelectRangeType.SEL_TYPE_RECT_SYN;
                }
                else
                {
                    stSelectInfo.eType = _SelectRangeType.SEL_TYPE_RECT_ASN;
                }

                // フォーカスキーが包含しているか判定
                _KeyCombineType ctype = m_KeyArray[top, left].CombineType;
                KeyInfo stInfo;
                // An exact selection of one merged key is reported as SINGLE, so single-key
                // commands treat it as one key.
                if (ctype == _KeyCombineType.PARENT)
                {
                    stInfo = m_Ski.stsKeyInfo[top - 1, left - 1];
                    // 選択範囲が一致しているか判定
                    if (stInfo.iCombineNumX == right - left + 1 &&
                        stInfo.iCombineNumY == bottom - top + 1)
                    {
                        // 単一キー
                        stSelectInfo.eType = _SelectRangeType.SEL_TYPE_SINGLE;
                    }
                }
                // rcSelect is rewritten from the scan, replacing the first-key positions found
                // earlier.
                stSelectInfo.rcSelect.X = left;
                stSelectInfo.rcSelect.Width = right - left + 1;
                stSelectInfo.rcSelect.Y = top;
                stSelectInfo.rcSelect.Height = bottom - top + 1;

                // 追加行列判定
                if (right == m_KeyArray.GetLength(1) - 1)
                {
                    stSelectInfo.bNewCol = true;
                }
                else
                {
                    stSelectInfo.bNewCol = false;
                }

                // Reaching the last row means the "new" row is part of the selection.
                if (bottom == m_KeyArray.GetLength(0) - 1)
                {
                    stSelectInfo.bNewRow = true;
                }
                else
                {
                    stSelectInfo.bNewRow = false;
                }

                return stSelectInfo;
            }
            catch (Exception ex)
            {
                // Any exception, such as the -1 index reached when nothing is selected, gives
                // SEL_TYPE_ELSE with an all-zero rectangle.
                ComApi.OutputEventLog(ex);
                SelectInfo stSelectInfo = new SelectInfo();
                stSelectInfo.eType = _SelectRangeType.SEL_TYPE_ELSE;
                return stSelectInfo;
            }
        }

        /// <summary>
        /// With bInsert, a row whose merged child has its parent in an earlier row cannot be split,
        /// so it does not count as a whole selected row.
        /// </summary>
        private bool IsSelectRow(int iRow, bool bInsert)
        {
            // The last column is left out, so the "new" column does not have to be selected.
            for (int i = 1; i < m_KeyArray.GetLength(1) - 1; i++)
            {
                // Any unselected real key in the row means it is not fully selected.
                if (!m_KeyArray[iRow, i].Selected)
                {
                    return false;
                }
                if (m_KeyArray[iRow, i].KeyType == KeyControl._KeyType.USER && bInsert)
                {
                    // Example: a child at zero-based row 3 whose parent is at row 2 makes grid row
                    // 4 fail, since the merge starts above it.
                    if (m_Ski.stsKeyInfo[iRow - 1, i - 1].iCombineType == 2 && m_Ski.stsKeyInfo[iRow - 1, i - 1].iParentPosY < iRow - 1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Unlike IsSelectRow, this loop runs to the last row, so the "new" row must be selected
        /// too.
        /// </summary>
        private bool IsSelectCol(int iCol, bool bInsert)
        {
            for (int i = 1; i < m_KeyArray.GetLength(0); i++)
            {
                if (!m_KeyArray[i, iCol].Selected)
                {
                    return false;
                }
                if (m_KeyArray[i, iCol].KeyType == KeyControl._KeyType.USER && bInsert)
                {
                    // A child whose parent lies in an earlier column makes the column fail when
                    // bInsert is set.
                    if (m_Ski.stsKeyInfo[i - 1, iCol - 1].iCombineType == 2 && m_Ski.stsKeyInfo[i - 1, iCol - 1].iParentPosX < iCol - 1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        protected bool ClientPosToKeyPos(int iXPos, int iYPos, ref Point pntRowCol)
        {
            // Client coordinates are turned into layout coordinates with the same origin that
            // painting uses. COL_HEADER_HEIGHT and ROW_HEADER_WIDTH are both 16 here.
            Point pntDispOrgn = new Point(
                m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Left - COL_HEADER_HEIGHT,
                m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Top - COL_HEADER_HEIGHT);

            // Adding the click to the origin gives a layout position comparable with cell Left and
            // Top.
            pntDispOrgn.X += iXPos;
            pntDispOrgn.Y += iYPos;

            int iRow;
            // A point in the top 16 pixels is the column header row, whatever the scroll state.
            if (iYPos < COL_HEADER_HEIGHT)
            {
                // The header strip is index 0 whatever the scroll state.
                pntRowCol.Y = 0;
            }
            else
            {
                // Rows are found from the row header cells' vertical extents. Example: origin row
                // Top 16 makes the origin 0, so a click at y 40 falls in row 1 spanning 16 to 56
                // when keys are 40 high.
                for (iRow = 1; iRow < m_KeyArray.GetLength(0); iRow++)
                {
                    if (m_KeyArray[iRow, 0].Top <= pntDispOrgn.Y && 
                        m_KeyArray[iRow, 0].Top + m_KeyArray[iRow, 0].Height > pntDispOrgn.Y)
                    {
                        pntRowCol.Y = iRow;
                        break;
                    }
                }

                // The point fell in a gap or below the last row, so there is no key.
                if (iRow >= (m_KeyArray.GetLength(0)))
                    return false;
            }

            int iCol;
            // The row header strip is index 0 whatever the scroll state.
            if (iXPos < ROW_HEADER_WIDTH)
            {
                pntRowCol.X = 0;
            }
            else
            {
                // Columns are found from the column header cells' horizontal extents.
                for (iCol = 1; iCol < m_KeyArray.GetLength(1); iCol++)
                {
                    if (m_KeyArray[0, iCol].Left <= pntDispOrgn.X && 
                        m_KeyArray[0, iCol].Left + m_KeyArray[0, iCol].Width > pntDispOrgn.X)
                    {
                        pntRowCol.X = iCol;
                        break;
                    }
                }

                // A point in a column gap or right of the "new" column is not a key.
                if (iCol >= (m_KeyArray.GetLength(1)))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Selection spreads to the whole merged key, so its parts never disagree.
        /// </summary>
        private void ChangeKeySelected(int iRow, int iCol, bool bSelect)
        {
            Rectangle rectComb;
            // Headers and plain keys give a 1 by 1 rectangle, so only they change.
            rectComb = GetCombineRect(iRow, iCol);

            for (int row = 0; row < rectComb.Height; row++)
            {
                for (int col = 0; col < rectComb.Width; col++)
                {
                    m_KeyArray[rectComb.Y + row, rectComb.X + col].Selected = bSelect;
                    KeyInvalidate(rectComb.Y + row, rectComb.X + col);
                }
            }
        }

        /// <summary>
        /// Same spreading as ChangeKeySelected, for the pending Ctrl flag.
        /// </summary>
        private void ChangeKeySelectting(int iRow, int iCol, bool bSelect)
        {
            Rectangle rectComb;
            rectComb = GetCombineRect(iRow, iCol);

            for (int row = 0; row < rectComb.Height; row++)
            {
                for (int col = 0; col < rectComb.Width; col++)
                {
                    m_KeyArray[rectComb.Y + row, rectComb.X + col].Selectting = bSelect;
                    KeyInvalidate(rectComb.Y + row, rectComb.X + col);
                }
            }
        }
        
        // 結合ｷｰ　展開
        private Rectangle GetCombineRect(int iRow, int iCol)
        {
            Rectangle rectRange;

            // キー種類取得
            if (m_KeyArray[iRow, iCol].KeyType != KeyControl._KeyType.USER)
            {
                // Headers and "new" cells never merge.
                rectRange = new Rectangle(iCol, iRow, 1, 1);
                return rectRange;
            }

            // 結合状態取得
            _KeyCombineType ctype = m_KeyArray[iRow, iCol].CombineType;
            if (ctype == _KeyCombineType.NONE)
            {
                rectRange = new Rectangle(iCol, iRow, 1, 1);
            }
            else
            {
                int iXpos = 0;
                int iYpos = 0;

                // 結合親になる座標を取得
                if (ctype == _KeyCombineType.PARENT)
                {
                    // A parent's own zero-based position is its grid position minus 1.
                    iXpos = iCol - 1;
                    iYpos = iRow - 1;
                }
                else
                {
                    KeyInfo stInfo = m_Ski.stsKeyInfo[iRow - 1, iCol - 1];
                    // A child carries its parent's zero-based position.
                    iXpos = stInfo.iParentPosX;
                    iYpos = stInfo.iParentPosY;
                }

                // 結合ｷｰを展開して矩形作成
                KeyInfo stInfoC = m_Ski.stsKeyInfo[iYpos, iXpos];
                // The parent position is zero-based, so 1 is added to reach grid coordinates.
                rectRange = new Rectangle(iXpos + 1, iYpos + 1, stInfoC.iCombineNumX, stInfoC.iCombineNumY);
            }
            // Example: a child at grid (column 4, row 3) with parent (2, 1) of size 2 by 2 gives X
            // 3, Y 2, 2 by 2: grid columns 3 to 4 and rows 2 to 3.
            return rectRange;
        }

        /// <summary>
        /// The stored current point keeps the clicked cell, but focus moves to the merged parent so
        /// that it is drawn once.
        /// </summary>
        private void ChangeKeyFocused(int iRow, int iCol, bool bFocus)
        {
            // The cursor records the cell as given, before any move to a parent.
            m_CurrPnt.X = iCol;
            m_CurrPnt.Y = iRow;

            // When unfocusing, the given cell is used as is, so it must be the focused cell;
            // SetKeyFocus passes m_FocusPnt.
            if (bFocus)
            {
                // 結合状態取得
                _KeyCombineType ctype = m_KeyArray[iRow, iCol].CombineType;
                if (ctype == _KeyCombineType.CHILD)
                {
                    // 結合親になる座標を取得
                    KeyInfo stInfo = m_Ski.stsKeyInfo[iRow - 1, iCol - 1];
                    iCol = stInfo.iParentPosX + 1;
                    iRow = stInfo.iParentPosY + 1;
                }
            }

            // The focus flag sits on the parent cell for merged keys.
            m_KeyArray[iRow, iCol].Focused = bFocus;

            m_FocusPnt.X = iCol;
            m_FocusPnt.Y = iRow;

            KeyInvalidate(iRow, iCol);
        }

        protected void KeyInvalidate(int iRow, int iCol)
        {
            Rectangle rectRect;
            rectRect = new Rectangle();
            // Uses the same origin as painting. Headers keep their fixed 0 position on the axis
            // they are pinned to.
            Point pntDispOrgn = new Point(m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Left - ROW_HEADER_WIDTH, m_KeyArray[m_ScrollOrgn.Y, m_ScrollOrgn.X].Top - COL_HEADER_HEIGHT);

            // A header on row 0 stays at the panel top, and one in column 0 at the left edge.
            if (iRow == 0)
            {
                rectRect.Y = 0;
            }
            else
            {
                rectRect.Y = m_KeyArray[iRow, iCol].Top - pntDispOrgn.Y;
            }
            if (iCol == 0)
            {
                rectRect.X = 0;
            }
            else
            {
                rectRect.X = m_KeyArray[iRow, iCol].Left - pntDispOrgn.X;
            }
            rectRect.Width = m_KeyArray[iRow, iCol].DispWidth;
            rectRect.Height = m_KeyArray[iRow, iCol].DispHeight;

            // Only that rectangle is repainted at the next paint or Update.
            m_KeyPanel.Invalidate(rectRect);
        }

        private void ClearKeyTop(ref KeyInfo ki, int iIndexY, int iIndexX)
        {
            string strIDtag = "Key";
            string strIDTagIndex;
            // The tag is built from zero-based indices; for example row 2, column 5 gives
            // "Key2-5.".
            strIDTagIndex = "Key" + iIndexY + "-" + iIndexX + ".";

            // Key-top type goes back to 0, the value also used for no operation below.
            ki.iKeyTopType = 0;

            // Clears the key face, speech and operation; merge state and key ID stay as they are.
            ki.strViewText = string.Empty;
            // Image path and edging are cleared with the text.
            ki.strImgFilePath = string.Empty;
            ki.bEdging = false;

            // Speech type is reset to 1, not 0.
            ki.iReadType = 1;
            // Speech text and recording path are cleared, and bContinue is reset.
            ki.strReadText = string.Empty;
            ki.strWavFilePath = string.Empty;
            ki.bContinue = false;

            // The key drops its own font, and the font record is reset with the tag built above.
            ki.bFont = false;
            ComApi.InitFontInfo(ref ki.stFontInfo, "", strIDtag, strIDTagIndex, 2);

            // The operation is cleared: type, index and stored text.
            ki.iEventType = 0;
            ki.iEventId = 0;
            ki.strEvent = string.Empty;

        }

        /// <summary>
        /// For every merged or single key that is selected, each field shows its value when all
        /// keys share it, and only its label when they differ. Nothing is shown when the "new" row
        /// or column is included.
        /// </summary>
        public string GetDispKeyInfo()
        {
            int i;
            int j;
            SelectInfo stSelectInfo;
            _KeyCombineType ctype;
            KeyInfo stKeyInfo;

            string strViewText010;
            string strViewText020;
            string strViewText037;
            string strViewText040;

            string strOperateText;

            string strText;

            stSelectInfo = GetSelectRangeType();
            // Any selection reaching the "new" row or column gives an empty string.
            if (stSelectInfo.bNewCol || stSelectInfo.bNewRow)
            {
                strText = "";
                return strText;
            }

            // Null means no key has been seen yet for that field.
            strViewText010 = null;
            strViewText020 = null;
            strViewText037 = null;
            strViewText040 = null;
            strOperateText = null;

            //キー選択範囲
            for (i = 1; i < m_KeyArray.GetLength(0) - 1; i++)
            {
                // Loops stop before the last index, so the "new" row and column are never read.
                for (j = 1; j < m_KeyArray.GetLength(1) - 1; j++)
                {
                    ctype = m_KeyArray[i, j].CombineType;
                    // Merged children are skipped, so each merged key is counted once.
                    if (m_KeyArray[i, j].Selected == true && ctype != _KeyCombineType.CHILD)
                    {
                        // Data comes from m_Ski, which the cells mirror.
                        stKeyInfo = m_Ski.stsKeyInfo[i - 1, j - 1];

                        //表示文字
                        if (strViewText010 == null)
                        {
                            strViewText010 = INFO_NAME_VIEW_TEXT + stKeyInfo.strViewText;
                        }
                        else
                        {
                            // The whole labeled string is compared, so a single differing key
                            // reduces the field to its label.
                            if (strViewText010 !=
                                (INFO_NAME_VIEW_TEXT + stKeyInfo.strViewText))
                            {
                                strViewText010 = INFO_NAME_VIEW_TEXT;
                            }
                        }

                        //画像名
                        if (strViewText020 == null)
                        {
                            strViewText020 = INFO_NAME_PICTURE + stKeyInfo.strImgFilePath;
                        }
                        else
                        {
                            // The image field follows the same rule.
                            if (strViewText020 !=
                                (INFO_NAME_PICTURE + stKeyInfo.strImgFilePath))
                            {
                                strViewText020 = INFO_NAME_PICTURE;
                            }
                        }

                        //読上げ文字
                        if (strViewText037 == null)
                        {
                            strViewText037 = INFO_NAME_READ_TEXT + stKeyInfo.strReadText;
                        }
                        else
                        {
                            // The speech text follows the same rule.
                            if (strViewText037 !=
                                (INFO_NAME_READ_TEXT + stKeyInfo.strReadText))
                            {
                                strViewText037 = INFO_NAME_READ_TEXT;
                            }
                        }

                        // 録音ファイル 
                        if (strViewText040 == null)
                        {
                            strViewText040 = INFO_NAME_REC_FILE + stKeyInfo.strWavFilePath;
                        }
                        else
                        {
                            // The recording path follows the same rule.
                            if (strViewText040 !=
                                (INFO_NAME_REC_FILE + stKeyInfo.strWavFilePath))
                            {
                                strViewText040 = INFO_NAME_REC_FILE;
                            }
                        }

                        // 操作列
                        string temp = "";
                        // Operation text is built per type, then compared like the other fields.
                        switch ((OpeLib._OperationEventType)stKeyInfo.iEventType)
                        {
                            case OpeLib._OperationEventType.NONE:	// 空
                                temp = "";
                                break;
                            case OpeLib._OperationEventType.MIX:	// 混合
                                {
                                    temp = "";
                                    string[] arrMixEvent = new string[] { };
                                    if (stKeyInfo.strEvent != string.Empty)
                                    {
                                        // An empty mixed operation gives no events and an empty
                                        // text.
                                        arrMixEvent = ComApi.DivMixEvent(stKeyInfo.strEvent);
                                    }

                                    for (int iCnt = 0; iCnt < arrMixEvent.Length; iCnt++)
                                    {
                                        string strEvent = ComApi.GetEventViewString(arrMixEvent[iCnt]);
                                        if (temp != string.Empty)
                                        {
                                            // Later mixed events continue on new lines, indented
                                            // by the blank label.
                                            temp += "\r\n" + INFO_NAME_OPRATE2;
                                        }
                                        // Each event is turned into its display text before
                                        // joining.
                                        temp += strEvent;
                                    }
                                    break;
                                }
                            case OpeLib._OperationEventType.LOCKKEY:	// ロックキー
                                // iEventId indexes the display table for its event type.
                                temp = OpeLib.ComStrs.strsLockKeyEventTypeForView[stKeyInfo.iEventId];
                                break;
                            case OpeLib._OperationEventType.ADV:		// アドバンス
                                // Advance, read, view and system types each look their index up in
                                // their own table.
                                temp = OpeLib.ComStrs.strsAdvEventType[stKeyInfo.iEventId];
                                break;
                            case OpeLib._OperationEventType.READ:	// 読み上げ
                                temp = OpeLib.ComStrs.strsReadEventType[stKeyInfo.iEventId];
                                break;
                            case OpeLib._OperationEventType.OPNV:	// 操作ビュー
                                temp = OpeLib.ComStrs.strsOpnvEventType[stKeyInfo.iEventId];
                                break;
                            case OpeLib._OperationEventType.SYS:		// システム制御
                                temp = OpeLib.ComStrs.strsSystemEventType[stKeyInfo.iEventId];
                                break;
                            case OpeLib._OperationEventType.EXEC_AP:	// ユーザ操作
                                // User operations show the stored text as it is.
                                temp = stKeyInfo.strEvent;
                                break;
                        }
                        // Types not listed above leave temp empty, so they show just the label.
                        if (strOperateText == null)
                        {
                            strOperateText = INFO_NAME_OPRATE + temp;
                        }
                        else
                        {
                            if (strOperateText !=
                                (INFO_NAME_OPRATE + temp))
                            {
                                strOperateText = INFO_NAME_OPRATE;
                            }
                        }
                    }
                }
            }

            // Each present field becomes one line ending in CRLF; with no selected key every field
            // stays null and the result is empty.
            strText = "";
            if (strViewText010 != null)
            {
                strText += strViewText010 + "\r\n";
            }
            if (strViewText020 != null)
            {
                strText += strViewText020 + "\r\n";
            }
            if (strViewText037 != null)
            {
                strText += strViewText037 + "\r\n";
            }
            if (strViewText040 != null)
            {
                strText += strViewText040 + "\r\n";
            }
            if (strOperateText != null)
            {
                strText += strOperateText + "\r\n";
            }

            return strText;
        }

        //行の挿入
        //第一引数：すきー（ポインタ）
        //第二引数：挿入行開始位置
        //第三引数：挿入数
        private void ChangeKeiIdByInsertRow(ref SetKbdInfo ski, int iInsertPos, int iRows)
        {
            // 新規に登録できるキーＩＤ
            int iKeyNum = iRows * ski.iKeyNumX;
            // 挿入を開始するキーＩＤ
            int iInsertKeyNo1 = iInsertPos * ski.iKeyNumX;
            // 挿入を終了するキーＩＤ
            int iInsertKeyNo2 = (iInsertPos + iRows) * ski.iKeyNumX - 1;

            // 挿入箇所以降のキーＩＤを、iRows分シフトする
            for (int iGrpCnt = 0; iGrpCnt < ski.iGrpNum; iGrpCnt++)
            {
                // Example: 4 columns, inserting 2 rows at zero-based row 1: every ID from 4 upward
                // gains 8, and IDs 4 to 11 are appended to group 0.
                for (int iKeyCnt = 0; iKeyCnt < ski.stsGrpInfo[iGrpCnt].iChildKeyNum; iKeyCnt++)
                {
                    // IDs at or after the first inserted slot move down by the whole inserted
                    // block of iRows * iKeyNumX.
                    if (ski.stsGrpInfo[iGrpCnt].isChildKeyId[iKeyCnt] >= iInsertKeyNo1)
                    {
                        // IDs before the insert point keep their value, since the rows above do
                        // not move.
                        ski.stsGrpInfo[iGrpCnt].isChildKeyId[iKeyCnt] += iKeyNum;
                    }
                }
            }

            // 挿入カウント数　最初のグループに登録する
            for (int iKeyCnt = iInsertKeyNo1; iKeyCnt <= iInsertKeyNo2; iKeyCnt++)
            {
                // Every new key is appended to group 0, so group 0 must have room for the added
                // IDs.
                ski.stsGrpInfo[0].isChildKeyId[ski.stsGrpInfo[0].iChildKeyNum++] = iKeyCnt;
            }
        }

        //列の挿入
        //第一引数：すきー（ポインタ）
        //第二引数：挿入列開始位置
        //第三引数：挿入数
        private void ChangeKeiIdByInsertCol(ref SetKbdInfo ski, int iInsertPos, int iCols)
        {
            // Column inserts change the row stride, so unlike row inserts every ID shifts
            // according to its row.
            int i;
            int j;
            // 挿入箇所以降のキーＩＤをシフトする
            for (i = 0; i < ski.iGrpNum; i++)
            {
                // The old iKeyNumX splits each ID into row and column, so the count must not be
                // raised before this runs.
                for (j = 0; j < ski.stsGrpInfo[i].iChildKeyNum; j++)
                {
                    int iKeyId = ski.stsGrpInfo[i].isChildKeyId[j];
                    // Key IDs are row-major (row * iKeyNumX + col). Each earlier row gains iCols
                    // entries, and keys at or right of the insert column gain one more row's
                    // worth. Example: 4 columns, insert 1 at column 2, ID 6 (row 1, col 2) becomes
                    // 6 + 2*1 = 8.
                    if (iKeyId % ski.iKeyNumX < iInsertPos)
                    {
                        ski.stsGrpInfo[i].isChildKeyId[j] += (iKeyId / ski.iKeyNumX) * iCols;
                    }
                    else
                    {
                        ski.stsGrpInfo[i].isChildKeyId[j] += ((iKeyId / ski.iKeyNumX) + 1) * iCols;
                    }
                }
            }

            // 挿入カウント数　最初のグループに登録する
            for (i = 0; i < ski.iKeyNumY; i++)
            {
                for (j = iInsertPos; j < iInsertPos + iCols; j++)
                {
                    // New IDs use the widened row length. Example: 4 columns plus 1 inserted at
                    // column 2 gives row 1's new key the ID 1*5 + 2 = 7.
                    ski.stsGrpInfo[0].isChildKeyId[ski.stsGrpInfo[0].iChildKeyNum++] =
                        (i * (ski.iKeyNumX + iCols)) + j;
                }
            }
        }

        //行の削除
        //第一引数：すきー（ポインタ）
        //第二引数：削除行開始位置
        //第三引数：削除数
        private void ChangeKeiIdByDeleteRow(ref SetKbdInfo ski, int iDeletePos, int iRows)
        {
            // IDs inside the deleted band are removed from every group first, then later IDs are
            // shifted down by the band's size.
            int i;
            int j;
            // 削除開始キー番号, 終了キー番号取得
            int iKeyNum = iDeletePos * ski.iKeyNumX;
            // The last ID in the deleted band. Example: 4 columns, delete 2 rows from row 1 gives
            // IDs 4 to 11.
            int iEndKeyNum = (iDeletePos + iRows) * ski.iKeyNumX - 1;
            for (i = 0; i < ski.iGrpNum; i++)
            {
                // Walks backwards so that removing an entry by shifting the tail left does not
                // skip the next one.
                for (j = ski.stsGrpInfo[i].iChildKeyNum - 1; j >= 0; j--)
                {
                    if (ski.stsGrpInfo[i].isChildKeyId[j] >= iKeyNum &&
                        ski.stsGrpInfo[i].isChildKeyId[j] <= iEndKeyNum)
                    {
                        for (int k = j + 1; k < ski.stsGrpInfo[i].iChildKeyNum; k++)
                        {
                            // Removal shifts the rest of the group left by one entry.
                            ski.stsGrpInfo[i].isChildKeyId[k - 1] = ski.stsGrpInfo[i].isChildKeyId[k];
                        }
                        // The count drops, so the last slot drops out of the group.
                        ski.stsGrpInfo[i].iChildKeyNum--;
                    }
                }
            }

            // 行削除箇所以降のキーＩＤを、iRows分減らす
            int iDelRowKey = iRows * ski.iKeyNumX;
            for (i = 0; i < ski.iGrpNum; i++)
            {
                for (j = 0; j < ski.stsGrpInfo[i].iChildKeyNum; j++)
                {
                    // Removal runs first, so every ID still at or above the start lies after the
                    // deleted band.
                    if (ski.stsGrpInfo[i].isChildKeyId[j] >= iKeyNum)
                    {
                        ski.stsGrpInfo[i].isChildKeyId[j] -= iDelRowKey;
                    }
                }
            }
        }

        //列の削除
        //第一引数：すきー（ポインタ）
        //第二引数：削除列開始位置
        //第三引数：削除数
        private void ChangeKeiIdByDeleteCol(ref SetKbdInfo ski, int iDeletePos, int iCols)
        {
            // IDs in the deleted columns of every row are removed first, then the rest are shifted
            // by row.
            int i;
            int j;
            // 削除列に含まれるキーＩＤを除外する
            for (i = 0; i < ski.iGrpNum; i++)
            {
                // Walks backwards for the same reason as the row delete: removal shifts the later
                // entries down.
                for (j = ski.stsGrpInfo[i].iChildKeyNum - 1; j >= 0; j--)
                {
                    // The column of an ID is its remainder by the old column count.
                    int iKeyNum = ski.stsGrpInfo[i].isChildKeyId[j] % ski.iKeyNumX;
                    if (iKeyNum >= iDeletePos && iKeyNum < iDeletePos + iCols)
                    {
                        // Same left shift as the row delete.
                        for (int k = j + 1; k < ski.stsGrpInfo[i].iChildKeyNum; k++)
                        {
                            ski.stsGrpInfo[i].isChildKeyId[k - 1] = ski.stsGrpInfo[i].isChildKeyId[k];
                        }
                        ski.stsGrpInfo[i].iChildKeyNum--;
                    }
                }
            }

            // 列削除に合わせてキーＩＤを減らす
            for (i = 0; i < ski.iGrpNum; i++)
            {
                // Every remaining ID is in a kept column, so the shift below is exact.
                for (j = 0; j < ski.stsGrpInfo[i].iChildKeyNum; j++)
                {
                    int iKeyNum = ski.stsGrpInfo[i].isChildKeyId[j];
                    // Inverse of the column-insert shift. Example: 5 columns, delete 1 at column
                    // 2, ID 8 (row 1, col 3) becomes 8 - 2*1 = 6.
                    if (iKeyNum % ski.iKeyNumX < iDeletePos)
                    {
                        ski.stsGrpInfo[i].isChildKeyId[j] -= (iKeyNum / ski.iKeyNumX) * iCols;
                    }
                    else
                    {
                        ski.stsGrpInfo[i].isChildKeyId[j] -= (iKeyNum / ski.iKeyNumX + 1) * iCols;
                    }
                }
            }
        }

        //キーIＤの変更
        //第一引数：すきー（ポインタ）
        private void ChangeKeyIdByChangeRowCol(ref SetKbdInfo ski)
        {
            // 行列入れ替えに合わせてキーＩＤを変換する
            for (int i = 0; i < ski.iGrpNum; i++)
            {
                // Every group's IDs are rewritten in place; the order within each group is kept.
                for (int j = 0; j < ski.stsGrpInfo[i].iChildKeyNum; j++)
                {
                    int iKeyId = ski.stsGrpInfo[i].isChildKeyId[j];
                    // Transposes a row-major ID. Example: 3 columns by 2 rows, ID 4 (row 1, col 1)
                    // becomes 1*2 + 1 = 3. It must run before iKeyNumX and iKeyNumY are swapped.
                    ski.stsGrpInfo[i].isChildKeyId[j] = (iKeyId % ski.iKeyNumX) * ski.iKeyNumY + iKeyId / ski.iKeyNumX;
                }
            }
        }
    }
}
