using System.Drawing;
using System.Windows.Forms;

namespace OpeLib
{
    /// <summary>
    /// 画面全体を覆い、左クリックした位置の画面座標を取得する（右クリックでキャンセル）
    /// </summary>
    public class FormMouseCapture : Form
    {
        public int m_iX;
        public int m_iY;

        //コンストラクタ
        public FormMouseCapture()
        {
            // The form covers the union of all screens, whose origin may be negative.
            Rectangle rc = ComApi.GetAllScreenBounds();

            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = rc;
            // The near-zero opacity keeps the cover almost invisible while it still takes the
            // clicks.
            this.Opacity = 0.01;
            this.Cursor = Cursors.Cross;
            this.MouseUp += new MouseEventHandler(this.FormMouseCapture_MouseUp);
        }

        private void FormMouseCapture_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The click is converted from client to screen coordinates, so the result is valid
                // across monitors.
                Point pt = this.PointToScreen(e.Location);
                m_iX = pt.X;
                m_iY = pt.Y;
                // Setting DialogResult closes the modal form. Middle and other buttons are
                // ignored.
                this.DialogResult = DialogResult.OK;
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
