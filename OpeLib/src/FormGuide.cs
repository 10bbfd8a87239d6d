using System.Drawing;
using System.Windows.Forms;

namespace OpeLib
{
    /// <summary>
    /// 座標取得中に操作の案内を表示するウィンドウ
    /// </summary>
    public class FormGuide : Form
    {
        //コンストラクタ
        public FormGuide(string strGuide)
        {
            Label labelGuide = new Label();
            labelGuide.Text = strGuide;
            labelGuide.Dock = DockStyle.Fill;
            labelGuide.TextAlign = ContentAlignment.MiddleCenter;

            this.Controls.Add(labelGuide);
            this.ClientSize = new Size(420, 40);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            // It is pinned topmost at the screen origin so the guide stays visible while a
            // position is being picked.
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.BackColor = Color.LightYellow;
        }
    }
}
