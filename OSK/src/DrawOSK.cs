/*
 * Draws one on-screen keyboard key and builds the action the key triggers. TKey takes its layout
 * data from a KeyInfo, places itself on its keyboard's row and column grid, and wraps its action
 * in a repeating eDoWhile action when the key is marked for continuous input. Paint chooses
 * background and text colours from global state in a fixed priority: the executing action first,
 * then the scan highlight, then lock state, then per-key font colours. It then draws the key top
 * as text, image or both, and adds a repeat triangle last. The key image and font are loaded on
 * the first paint and cached on the key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpeLib;
using HookSys;
using System.Xml.Serialization;
using System.IO;

namespace OSK
{
    /// <summary>
    /// Holds a key label together with the event type, id, string and long value that describe its
    /// event; the constructor copies them unchanged.
    /// </summary>
    public class TKeyBase
    {
        public string TextKB;
        public _OperationEventType EventTypeKB;
        public int EventIdKB;
        public string StrEventKB;
        public long lData1KB;
        public TKeyBase(string txt1, _OperationEventType event_type, int event_id, string str_event, long ldata1)
        {
            TextKB = txt1;
            EventTypeKB = event_type;
            EventIdKB = event_id;
            StrEventKB = str_event;
            lData1KB = ldata1;
        }
    }

    [Serializable()]
    public class TKey : TCtr
    {
        public KeyInfo mKeyInfo;
        public TEventAct EventAct;
        public bool InitDrawUserKey;
        public Font FontKey;
        public Bitmap BmpKey;
        [XmlIgnore()]
        public TAct mActKey;
        public int SpanX = 1;
        public int SpanY = 1;
        /// <summary>
        /// Builds a key from layout data at a grid row and column; mKeyInfo is assigned before
        /// InitKey because InitKey reads its span and continue settings.
        /// </summary>
        public TKey(TKbd kbd, KeyInfo info, TGrp up_grp, int row, int col)
        {
            mKeyInfo = info;
            InitKey(kbd, up_grp, (_OperationEventType)info.iEventType, info.iEventId, info.strEvent);
            RowCtr = row;
            ColCtr = col;
        }
        /// <summary>
        /// Builds a key from a label and event parameters alone; the spans are written as 0, which
        /// InitKey turns into a 1x1 key, and row and column keep their defaults.
        /// </summary>
        public TKey(TKbd kbd, TGrp up_grp, string txt1, _OperationEventType event_type, int event_id, string str_event)
        {
            mKeyInfo.strViewText = txt1;
            mKeyInfo.iCombineNumX = 0;
            mKeyInfo.iCombineNumY = 0;
            InitKey(kbd, up_grp, event_type, event_id, str_event);
        }
        private void InitKey(TKbd kbd, TGrp up_grp, _OperationEventType event_type, int event_id, string str_event)
        {
            KbdCtr = kbd;
            UpGrp = up_grp;
            // A span of 0 in the layout means one cell, so a key always covers at least one grid
            // cell in each direction.
            SpanX = mKeyInfo.iCombineNumX == 0 ? 1 : mKeyInfo.iCombineNumX;
            SpanY = mKeyInfo.iCombineNumY == 0 ? 1 : mKeyInfo.iCombineNumY;

            TAct act = new TAct(event_type, event_id, str_event, this);
            // With bContinue set, the plain action becomes the only child of an eDoWhile action
            // whose wait time is the scan repeat count times the low scan span, e.g. 3 repeats of
            // 500 give 1500; otherwise the plain action is used directly.
            if (mKeyInfo.bContinue)
            {
                mActKey = new TAct(EAct.eDoWhile);
                mActKey.mWaitTime = Glb.s_siEdit.stScanInfo.iScanRepeatNum * Glb.s_siEdit.stScanInfo.iScanSpanLo;
                mActKey.ChildAct = new List<TAct>();
                mActKey.AddChildAct(act);
            }
            else
            {
                mActKey = act;
            }
        }
        /// <summary>
        /// The top-left corner comes from the keyboard's per-column X and per-row Y tables, and the
        /// size is one button size times the span, e.g. a 40x30 button with SpanX 2 gives w1 80 and
        /// h1 30.
        /// </summary>
        public void GetKeyRect(out int x1, out int y1, out int w1, out int h1)
        {
            x1 = KbdCtr.ColX[ColCtr];
            y1 = KbdCtr.RowY[RowCtr];
            w1 = KbdCtr.mBtnW * SpanX;
            h1 = KbdCtr.mBtnH * SpanY;
        }
        /// <summary>
        /// Only LOCKKEY actions report a lock state; Lock2 is tested before Lock1, so a key whose
        /// bit is set in both masks reports 2.
        /// </summary>
        public int LockSts()              // 0:なし, 1:1ロック中 2:2ロック中
        {
            if (mActKey.mEventType == _OperationEventType.LOCKKEY)
            {
                uint det = Glb.LockBit((_LockKeyEventType)mActKey.mEventId);
                if ((Glb.Lock2 & det) != 0)
                {
                    return 2;
                }
                if ((Glb.Lock1 & det) != 0)
                {
                    return 1;
                }
            }
            return 0;
        }
        public override void Paint(System.Drawing.Graphics gr, bool scan)
        {
            int x1, y1, w1, h1;
            int itext_color = Glb.gKbd.mKbd.stKbdColorInfo.iNormalText;
            GetKeyRect(out x1, out y1, out w1, out h1);
            // The border is drawn at w1-1 by h1-1 so it stays inside the key rectangle, and every
            // fill below is inset by 1 pixel so the border remains visible.
            gr.DrawRectangle(KbdCtr.mBdrPen, x1, y1, w1 - 1, h1 - 1);
            // The key whose action is currently running takes its colours ahead of every other
            // highlight.
            if (Glb.CurAct != null && Glb.CurAct.mKeyAct == this)
            {
                gr.FillRectangle(KbdCtr.mExecBackBrs, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                itext_color = Glb.gKbd.mKbd.stKbdColorInfo.iExecText;
            }
            else if (Glb.ScanSts == EScanSts.eScanMove)
            {
                // The point lies 1 pixel inside the key's top-left corner; below, the current
                // control's parent group is asked which key covers it, and the key gets the group
                // colour when that key is itself.
                Point pt = new Point(x1 + 1, y1 + 1); // ボタンの内側の点
                // During scanning the key shows the scan colour when the caller passes scan or
                // when it is the current control.
                if (scan  || Glb.CurCtr == this)
                {
                    gr.FillRectangle(KbdCtr.mScanBackBrs, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                    itext_color = Glb.gKbd.mKbd.stKbdColorInfo.iScanText;
                }
                else if (Glb.CurCtr.UpGrp.GetKeyByPoint(pt) == this)
                {
                    gr.FillRectangle(KbdCtr.mGrpBackBrs, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                    itext_color = Glb.gKbd.mKbd.stKbdColorInfo.iGrpText;
                }
                else
                {
                    gr.FillRectangle(KbdCtr.mBtnBGBrs, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                }
            }
            else
            {
                // Outside scanning, lock state decides first: a lock key in lock 1 or lock 2 uses
                // the matching lock colours from the keyboard colour info.
                switch (LockSts())
                {
                    case 1:
                        gr.FillRectangle(Glb.GetBrs(Glb.gKbd.mKbd.stKbdColorInfo.iLock1Back), x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                        itext_color = Glb.gKbd.mKbd.stKbdColorInfo.iLock1Text;
                        break;
                    case 2:
                        gr.FillRectangle(Glb.GetBrs(Glb.gKbd.mKbd.stKbdColorInfo.iLock2Back), x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                        itext_color = Glb.gKbd.mKbd.stKbdColorInfo.iLock2Text;
                        break;
                    default:
                        // Without a per-key font the keyboard-wide colours apply, with the scan
                        // colour for the current control; with bFont the key's own back and text
                        // colours apply, even when it is the current control.
                        if (!mKeyInfo.bFont)
                        {
                            if (Glb.CurCtr != null && Glb.CurCtr == this)
                            {
                                gr.FillRectangle(KbdCtr.mScanBackBrs, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                                itext_color = Glb.gKbd.mKbd.stKbdColorInfo.iScanText;
                            }
                            else
                            {
                                gr.FillRectangle(KbdCtr.mBtnBGBrs, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                            }
                        }
                        else
                        {
                            gr.FillRectangle(Glb.GetBrs(mKeyInfo.stFontInfo.iBack), x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                            itext_color = mKeyInfo.stFontInfo.iText;
                        }
                        break;
                }
            }

            DrawUserKey(gr, x1, y1, w1, h1, itext_color);

            // The repeat mark is drawn after the key face, so it sits on top of the text or image.
            if (mKeyInfo.bContinue)
            {
                DrawRepeatMark(gr, x1, y1, w1, h1);
            }
        }

        /// <summary>
        /// One point array is shared by all keys and overwritten on each DrawRepeatMark call, so
        /// its contents are meaningful only during that call.
        /// </summary>
        public static Point[] DrawRepeatMarkPoint = new Point[3];

        private void DrawUserKey(System.Drawing.Graphics gr,
                                               int x1, int y1, int w1, int h1, int iTextColor)
        {
            string set_dir = System.IO.Path.GetDirectoryName(Glb.s_strSetFile);

            // Keyboards loaded from the module folder take their images from there; any other
            // keyboard uses the Image folder beside the settings file.
            string image_dir;
            if (KbdCtr.KbdDir == Glb.gModDir + "\\")
            {
                image_dir = Glb.gModDir + "\\\\Image";                  // \\を重複するとPngImageList.LoadFileで読まずに埋め込みにする識別に利用
            }
            else
            {
                image_dir = set_dir + "\\Image";
            }
            try
            {
                Bitmap img = null;
                // Loading is tried only once per key: the flag is set before the file check, so a
                // missing image is not looked up again and BmpKey stays null, and a changed image
                // path is ignored while InitDrawUserKey stays true.
                if (!InitDrawUserKey)
                {
                    InitDrawUserKey = true;
                    if (mKeyInfo.iKeyTopType != 0)
                    {
                        string strImagePath = image_dir + "\\" + mKeyInfo.strImgFilePath;
                        if (System.IO.File.Exists(strImagePath))
                        {
                            BmpKey = Glb.GetBmp(strImagePath, mKeyInfo.bEdging);
                        }
                    }
                }
                // MIXR puts the image in the left half and the text in the right, e.g. an inner
                // width of 60 gives img_w 30 and text starting at x1+31; MIXB splits top and
                // bottom the same way; both fall back to full-size text when no image loaded.
                switch ((_KeyTopViewType)mKeyInfo.iKeyTopType)
                {
                    case _KeyTopViewType.STRONLY:
                        DrawKeyTopText(gr, mKeyInfo.strViewText, iTextColor, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                        break;
                    case _KeyTopViewType.IMGONLY:
                        // With no loaded image IMGONLY draws nothing, because DrawKeyTopImage
                        // returns on null.
                        img = BmpKey;
                        DrawKeyTopImage(gr, img, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                        break;
                    case _KeyTopViewType.MIXR:
                        img = BmpKey;
                        if (img != null)
                        {
                            int img_w = (w1 - 2) / 2;
                            DrawKeyTopImage(gr, img, x1 + 1, y1 + 1, img_w, h1 - 2);
                            DrawKeyTopText(gr, mKeyInfo.strViewText, iTextColor, x1 + img_w + 1, y1 + 1, w1 - 2 - img_w, h1 - 2);
                        }
                        else
                        {
                            DrawKeyTopText(gr, mKeyInfo.strViewText, iTextColor, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                        }
                        break;
                    case _KeyTopViewType.MIXB:
                        img = BmpKey;
                        if (img != null)
                        {
                            int img_h = (h1 - 2) / 2;
                            DrawKeyTopImage(gr, img, x1 + 1, y1 + 1, w1 - 2, img_h);
                            DrawKeyTopText(gr, mKeyInfo.strViewText, iTextColor, x1 + 1, y1 + img_h + 1, w1 - 2, h1 - 2 - img_h);
                        }
                        else
                        {
                            DrawKeyTopText(gr, mKeyInfo.strViewText, iTextColor, x1 + 1, y1 + 1, w1 - 2, h1 - 2);
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and go no further, so a failing key top does not throw out
                // of Paint.
                THookSys.Log(string.Format("TKey Paint {0}", e.ToString()));
            }
        }

        //=========
        // テキスト
        //-----------------
        private void DrawKeyTopText(Graphics g, string sText, int iTextColor, int x1, int y1, int w1, int h1)
        {
            try
            {
                FontStyle fo;
                string name;
                int size;
                // Font settings come from the keyboard colour info unless the key has its own font
                // (bFont).
                if (!mKeyInfo.bFont)
                {
                    name = Glb.gKbd.mKbd.stKbdColorInfo.strFontName;
                    size = Glb.gKbd.mKbd.stKbdColorInfo.iFontSize;
                    if (Glb.gKbd.mKbd.stKbdColorInfo.bBold)
                    {
                        fo = FontStyle.Bold;
                    }
                    else
                    {
                        fo = FontStyle.Regular;
                    }
                }
                else
                {
                    name = mKeyInfo.stFontInfo.strName;
                    size = mKeyInfo.stFontInfo.iSize;
                    if (mKeyInfo.stFontInfo.bBold)
                    {
                        fo = FontStyle.Bold;
                    }
                    else
                    {
                        fo = FontStyle.Regular;
                    }
                }
                // The font is created on the first call only and kept in FontKey, so later changes
                // to name, size or bold have no effect until FontKey is set back to null.
                if (FontKey == null)
                {
                    FontKey = Glb.GetFont(name, size, fo, true);
                }
                int txt_h = (int)g.MeasureString(sText, FontKey).Height;
                int txt_w = (int)g.MeasureString(sText, FontKey).Width;
                // The text is centred in the box and x is clamped to the left edge, so wide text
                // overflows only to the right, e.g. x1 10, w1 60 and a text width of 30 give x 25,
                // while a width of 100 gives -10, clamped to 10; y is not clamped.
                int x = Math.Max(w1 / 2 + x1 - txt_w / 2, x1);
                int y = h1 / 2 + y1 - txt_h / 2;
                g.DrawString(sText, FontKey, Glb.GetBrs(iTextColor), x, y);
            }
            catch (Exception e)
            {
                OpeLib.ComApi.OutputEventLog(e);
            }
        }
        //=========
        // イメージ
        //-----------------
        private void DrawKeyTopImage(Graphics g, Bitmap img, int x1, int y1, int w1, int h1)
        {
            try
            {
                if (img == null)
                {
                    return;
                }
                int img_w = img.Width;
                int img_h = img.Height;
                // The default places the image centred at natural size; it is kept when the image
                // neither fits strictly inside the box nor exceeds it, e.g. when its width equals
                // the box width.
                int x = x1 + (w1 - img.Width) / 2;
                int y = y1 + (h1 - img.Height) / 2;
                // An image smaller than the box on both axes is enlarged with its aspect ratio
                // kept, filling the width, or the height when full width would be too tall; e.g.
                // 20x10 in a 60x40 box becomes 60x30 drawn at y1+5.
                if (img_w < w1 && img_h < h1)
                {
                    if (img.Height * w1 / img.Width > h1)
                    {
                        img_w = img.Width * h1 / img.Height;
                        img_h = h1;
                        x = x1 + (w1 - img_w) / 2;
                        y = y1;
                    }
                    else
                    {
                        img_w = w1;
                        img_h = img.Height * w1 / img.Width;
                        x = x1;
                        y = y1 + (h1 - img_h) / 2;
                    }
                }
                else
                {
                    // Larger images shrink first to the box width, then to the box height when the
                    // resulting height still exceeds it, recomputed from the original size; e.g.
                    // 100x200 in 60x40 becomes 60x120, then 20x40 centred at x1+20. Integer
                    // division truncates the scaled sizes.
                    if (img_w > w1)
                    {
                        img_w = w1;
                        img_h = img.Height * w1 / img.Width;
                        x = x1;
                        y = y1 + (h1 - img_h) / 2;
                    }
                    if (img_h > h1)
                    {
                        img_w = img.Width * h1 / img.Height;
                        img_h = h1;
                        x = x1 + (w1 - img_w) / 2;
                        y = y1;
                    }
                }

                g.DrawImage(img, x, y, img_w, img_h);
            }
            catch (Exception e)
            {
                OpeLib.ComApi.OutputEventLog(e);
            }
        }
        //============
        // リピートマーク
        //-----------------
        private void DrawRepeatMark(Graphics g, int x1, int y1, int w1, int h1)
        {
            try
            {
                // Fills a right triangle in the key's bottom-right corner with 10-pixel legs; e.g.
                // x1 0 and w1 40 give X values 29, 39 and 39.
                Point[] pts = DrawRepeatMarkPoint;
                pts[0].X = x1 + w1 - (9 + 2); pts[0].Y = y1 + h1 - 1;
                pts[1].X = x1 + w1 - 1; pts[1].Y = y1 + h1 - (9 + 2);
                pts[2].X = x1 + w1 - 1; pts[2].Y = y1 + h1 - 1;
                g.FillPolygon(Glb.GetBrs(Glb.gKbd.mKbd.stKbdColorInfo.iContinueMark), pts);
            }
            catch (Exception e)
            {
                OpeLib.ComApi.OutputEventLog(e);
            }
        }
    }
}
