using System.Drawing;
using System.Windows.Forms;

namespace HookSys
{
    /// <summary>
    /// 画面全体に重ねて、線や枠を描く透明なシート（白が透明）
    /// </summary>
    public class TSheet : Form
    {
        public Bitmap BGBmp;
        public Graphics BGGr;
        public Graphics theGr;

        public TSheet()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            // VirtualScreen spans all monitors.
            this.Bounds = SystemInformation.VirtualScreen;
            this.BackColor = Color.White;
            // White is the transparency key, so clearing to white shows nothing.
            this.TransparencyKey = Color.White;
            // BGBmp keeps the size the form has at this point.
            BGBmp = new Bitmap(this.Width, this.Height);
            BGGr = Graphics.FromImage(BGBmp);
            BGGr.Clear(Color.White);
            // theGr draws straight onto the window. OnPaint restores the picture from BGBmp
            // whenever the window repaints.
            theGr = this.CreateGraphics();
        }

        //クリックを下のウィンドウへ通す、アクティブにならない
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_TRANSPARENT, WS_EX_TOOLWINDOW and WS_EX_NOACTIVATE.
                cp.ExStyle |= 0x00000020 | 0x00000080 | 0x08000000;
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(BGBmp, 0, 0);
        }
    }
}
