using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetKb
{
    /// <summary>
    /// キーマトリクスの１マス（キー、行・列ヘッダー、全選択、追加行・列）
    /// コントロールではなく、KeyMatrix の描画面に RePaint で描く。
    /// 位置 Left/Top はスクロールしていない時の描画面上の座標。
    /// </summary>
    class KeyControl
    {
        /// <summary>
        /// The order matters only where the shown code compares against it. Everything other than
        /// USER, ALL_SELECTOR and the headers is painted as an add row/column cell.
        /// </summary>
        public enum _KeyType
        {
            USER = 0,           // ユーザーキー
            ALL_SELECTOR,       // 全選択（左上角）
            COL_HEADER,         // 列ヘッダー
            ROW_HEADER,         // 行ヘッダー
            NEW_ROW,            // 追加行
            NEW_COL,            // 追加列
            NEW_ROWCOL,         // 追加行と追加列の交点
        }

        private const string NEW_HEADER_TEXT = "*";

        private _KeyType m_eKeyType;
        private int m_iRow;
        private int m_iCol;
        private KbdColorInfo m_KbdColorInfo;
        private KeyInfo m_KeyInfo;
        private Image m_Image = null;
        private Color m_BkColor = Color.Empty;

        public int Left;
        public int Top;
        public int Width;
        public int Height;
        public bool Visible;
        public bool Focused;
        public bool Selected;
        public bool Selectting;

        public KeyControl(_KeyType eKeyType, int iWidth, int iHeight, int iRow, int iCol, ref KbdColorInfo kci)
        {
            m_eKeyType = eKeyType;
            Width = iWidth;
            Height = iHeight;
            m_iRow = iRow;
            m_iCol = iCol;
            m_KbdColorInfo = kci;
        }

        public _KeyType KeyType
        {
            get { return m_eKeyType; }
        }

        public _KeyCombineType CombineType
        {
            get { return (_KeyCombineType)m_KeyInfo.iCombineType; }
        }

        // 行番号（追加行の行ヘッダーは負）
        public int Row
        {
            get { return m_iRow; }
        }

        // 列番号（追加列の列ヘッダーは負）
        public int Col
        {
            get { return m_iCol; }
        }

        /// <summary>
        /// ヘッダー文字列（列はA,B,…,Z,AA,…、行は1,2,…、追加行・列は*）
        /// 列ヘッダーと行ヘッダーを続けるとキー名（例 "B3"）になる。
        /// </summary>
        public string HeaderText
        {
            get
            {
                if (m_eKeyType == _KeyType.COL_HEADER)
                {
                    if (m_iCol < 0)
                    {
                        return NEW_HEADER_TEXT;
                    }
                    string strCol = "";
                    // Column numbers become letters with no zero digit, for example 1→A, 26→Z,
                    // 27→AA, 28→AB. Column 0 gives an empty string.
                    for (int i = m_iCol; i > 0; i = (i - 1) / 26)
                    {
                        strCol = (char)('A' + (i - 1) % 26) + strCol;
                    }
                    return strCol;
                }
                if (m_eKeyType == _KeyType.ROW_HEADER)
                {
                    return (m_iRow < 0) ? NEW_HEADER_TEXT : m_iRow.ToString();
                }
                return "";
            }
        }

        // 表示幅（結合親は結合したキー全体）
        public int DispWidth
        {
            get
            {
                // For example Width 40 and iCombineNumX 3 give 120 pixels for the merged key.
                if (CombineType == _KeyCombineType.PARENT)
                {
                    return Width * m_KeyInfo.iCombineNumX;
                }
                return Width;
            }
        }

        // 表示高さ（結合親は結合したキー全体）
        public int DispHeight
        {
            get
            {
                if (CombineType == _KeyCombineType.PARENT)
                {
                    return Height * m_KeyInfo.iCombineNumY;
                }
                return Height;
            }
        }

        /// <summary>
        /// 背景色（グループ編集の色分け用。Color.Empty ならキーボードの色）
        /// </summary>
        public Color BkColor
        {
            get { return m_BkColor; }
            set { m_BkColor = value; }
        }

        public void SetKeyInfo(KeyInfo ki)
        {
            // The path comparison must happen before m_KeyInfo is overwritten. Afterwards it would
            // compare the new path with itself and the old image would never be released.
            if (m_Image != null && ki.strImgFilePath != m_KeyInfo.strImgFilePath)
            {
                m_Image.Dispose();
                m_Image = null;
            }
            m_KeyInfo = ki;
            if (m_Image == null && !string.IsNullOrEmpty(ki.strImgFilePath))
            {
                // 画像はﾌﾙﾊﾟｽか、ｾｯﾄの Image ﾌｫﾙﾀﾞ内の名前
                string strPath = ki.strImgFilePath;
                // A bare file name has no directory part and is looked up in the set's image
                // folder.
                if (Path.GetDirectoryName(strPath) == "")
                {
                    strPath = Program.s_SetRootPath + ComDefine.FOLDER_IMAGE + "\\" + strPath;
                }
                try
                {
                    if (File.Exists(strPath))
                    {
                        // Image.FromStream needs its stream open for the image's lifetime. Copying
                        // into a new Bitmap lets the stream close, so the file is not held open.
                        using (FileStream fs = File.OpenRead(strPath))
                        using (Image img = Image.FromStream(fs))
                        {
                            m_Image = new Bitmap(img);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On failure m_Image stays null and the key is drawn with text only.
                    ComApi.OutputEventLog(ex);
                }
            }
        }

        // 選択範囲（行列座標）に入っているか
        public bool CheckRange(Rectangle rcRange)
        {
            // Rectangle.Contains excludes the right and bottom edges. A range at X=2, Y=3 with
            // width 2 and height 1 covers columns 2 and 3 of row 3 only.
            return rcRange.Contains(m_iCol, m_iRow);
        }

        // 行列座標がこのマスか
        public bool CheckPosition(Point pntRowCol)
        {
            return (pntRowCol.X == m_iCol && pntRowCol.Y == m_iRow);
        }

        /// <summary>
        /// 描画する
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="pntOrgn">描画面の左上に当たる位置</param>
        public void RePaint(Graphics g, Point pntOrgn)
        {
            if (Visible == false)
            {
                return;
            }
            // 結合子は親が描く
            if (m_eKeyType == _KeyType.USER && CombineType == _KeyCombineType.CHILD)
            {
                return;
            }
            // Left/Top are unscrolled positions. Subtracting the origin gives coordinates on the
            // visible panel.
            Rectangle rc = new Rectangle(Left - pntOrgn.X, Top - pntOrgn.Y, DispWidth, DispHeight);
            bool bSelect = Selected || Selectting;

            switch (m_eKeyType)
            {
                case _KeyType.USER:
                    PaintUserKey(g, rc, bSelect);
                    break;

                case _KeyType.ALL_SELECTOR:
                case _KeyType.COL_HEADER:
                case _KeyType.ROW_HEADER:
                    g.FillRectangle(bSelect ? SystemBrushes.ControlDark : SystemBrushes.Control, rc);
                    ControlPaint.DrawBorder3D(g, rc, Border3DStyle.RaisedInner);
                    TextRenderer.DrawText(g, HeaderText, SystemFonts.DefaultFont, rc, SystemColors.ControlText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                    break;

                default:
                    // 追加行・列
                    g.FillRectangle(bSelect ? SystemBrushes.Highlight : SystemBrushes.ControlLight, rc);
                    ControlPaint.DrawBorder(g, rc, SystemColors.ControlDark, ButtonBorderStyle.Dotted);
                    break;
            }
            if (Focused)
            {
                // Inset by 2 so the focus rectangle sits inside the border.
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rc, -2, -2));
            }
        }

        private void PaintUserKey(Graphics g, Rectangle rc, bool bSelect)
        {
            string strFontName = m_KbdColorInfo.strFontName;
            int iFontSize = m_KbdColorInfo.iFontSize;
            bool bBold = m_KbdColorInfo.bBold;
            // The stored colours are Win32 COLORREF values, not ARGB.
            Color colText = ColorTranslator.FromWin32(m_KbdColorInfo.iNormalText);
            Color colBack = ColorTranslator.FromWin32(m_KbdColorInfo.iNormalBack);
            if (m_KeyInfo.bFont)
            {
                strFontName = m_KeyInfo.stFontInfo.strName;
                iFontSize = m_KeyInfo.stFontInfo.iSize;
                bBold = m_KeyInfo.stFontInfo.bBold;
                colText = ColorTranslator.FromWin32(m_KeyInfo.stFontInfo.iText);
                colBack = ColorTranslator.FromWin32(m_KeyInfo.stFontInfo.iBack);
            }
            // The group colour overrides both the keyboard's and the key's own background.
            if (m_BkColor != Color.Empty)
            {
                colBack = m_BkColor;
            }

            using (SolidBrush sb = new SolidBrush(colBack))
            {
                g.FillRectangle(sb, rc);
            }

            // 画像と文字の配置（_KeyTopViewType）
            Rectangle rcText = rc;
            if (m_Image != null && m_KeyInfo.iKeyTopType != (int)_KeyTopViewType.STRONLY)
            {
                Rectangle rcImage = rc;
                if (m_KeyInfo.iKeyTopType == (int)_KeyTopViewType.MIXR)
                {
                    // The image takes the left half and the text the rest. For example a width of
                    // 41 gives an image of 20 and text of 21.
                    rcImage.Width = rc.Width / 2;
                    rcText = new Rectangle(rc.Left + rcImage.Width, rc.Top, rc.Width - rcImage.Width, rc.Height);
                }
                else if (m_KeyInfo.iKeyTopType == (int)_KeyTopViewType.MIXB)
                {
                    rcImage.Height = rc.Height / 2;
                    rcText = new Rectangle(rc.Left, rc.Top + rcImage.Height, rc.Width, rc.Height - rcImage.Height);
                }
                g.DrawImage(m_Image, Rectangle.Inflate(rcImage, -2, -2));
            }
            if (m_KeyInfo.iKeyTopType != (int)_KeyTopViewType.IMGONLY && !string.IsNullOrEmpty(m_KeyInfo.strViewText))
            {
                // The size is in pixels. Font throws for a size of 0 or less, hence the floor of
                // 1.
                using (Font font = new Font(string.IsNullOrEmpty(strFontName) ? SystemFonts.DefaultFont.Name : strFontName,
                    Math.Max(iFontSize, 1), bBold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    TextRenderer.DrawText(g, m_KeyInfo.strViewText, font, rcText, colText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                }
            }
            if (m_KeyInfo.bContinue)
            {
                // 継続入力の印（右上の三角）
                using (SolidBrush sb = new SolidBrush(ColorTranslator.FromWin32(m_KbdColorInfo.iContinueMark)))
                {
                    g.FillPolygon(sb, new Point[] {
                        new Point(rc.Right - 8, rc.Top), new Point(rc.Right, rc.Top), new Point(rc.Right, rc.Top + 8) });
                }
            }
            ControlPaint.DrawBorder(g, rc, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (bSelect)
            {
                // Alpha 96 of 255 is drawn over the finished key, so the text and image stay
                // visible under the selection tint.
                using (SolidBrush sb = new SolidBrush(Color.FromArgb(96, SystemColors.Highlight)))
                {
                    g.FillRectangle(sb, rc);
                }
                ControlPaint.DrawBorder(g, rc, SystemColors.Highlight, 2, ButtonBorderStyle.Solid,
                    SystemColors.Highlight, 2, ButtonBorderStyle.Solid, SystemColors.Highlight, 2, ButtonBorderStyle.Solid,
                    SystemColors.Highlight, 2, ButtonBorderStyle.Solid);
            }
        }
    }
}
