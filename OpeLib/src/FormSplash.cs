using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpeLib
{
    /// <summary>
    /// 処理中表示（ｲﾝﾎﾟｰﾄ／ｴｸｽﾎﾟｰﾄ中などのﾒｯｾｰｼﾞを出すだけの枠なしｳｨﾝﾄﾞｳ）
    /// 呼び出し側が Owner を設定して Show し、処理後に Close する。
    /// </summary>
    public class FormSplash : Form
    {
        //コンストラクタ
        public FormSplash(string strMsg)
        {
            Label labelMsg = new Label();
            labelMsg.Text = strMsg;
            labelMsg.Dock = DockStyle.Fill;
            labelMsg.TextAlign = ContentAlignment.MiddleCenter;
            labelMsg.BorderStyle = BorderStyle.FixedSingle;

            this.Controls.Add(labelMsg);
            this.ClientSize = new Size(260, 60);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            // With no border and no control box, the form can only be closed by the caller.
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = strMsg;
        }

        //----------------------------------------------------
        //機能　　：ｵｰﾅｰの中央に表示（Show では CenterParent が効かないため）
        //----------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without an Owner, the form keeps its default position.
            if (this.Owner != null)
            {
                // For example, an owner at Left 100 and 800 wide with the splash 260 wide gives
                // Left 100 + 270 = 370.
                this.Location = new Point(
                    this.Owner.Left + (this.Owner.Width - this.Width) / 2,
                    this.Owner.Top + (this.Owner.Height - this.Height) / 2);
            }
        }
    }
}
