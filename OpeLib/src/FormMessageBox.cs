using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpeLib
{
    /// <summary>
    /// OK／キャンセルを選ぶメッセージダイアログ
    /// </summary>
    public class FormMessageBox : Form
    {
        //コンストラクタ
        public FormMessageBox(String strMsg, String strTitle)
        {
            Label labelMsg = new Label();
            Button buttonOK = new Button();
            Button buttonCancel = new Button();

            labelMsg.Text = strMsg;
            labelMsg.Location = new Point(12, 12);
            labelMsg.AutoSize = true;
            // A width of 400 with height 0 wraps the text at 400 px without limiting its height.
            labelMsg.MaximumSize = new Size(400, 0);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonCancel.Text = "ｷｬﾝｾﾙ";
            buttonCancel.DialogResult = DialogResult.Cancel;

            FlowLayoutPanel panelButton = new FlowLayoutPanel();
            // The flow runs right to left and Cancel is added first, so Cancel sits at the right
            // edge with OK to its left.
            panelButton.FlowDirection = FlowDirection.RightToLeft;
            panelButton.Dock = DockStyle.Bottom;
            panelButton.Height = 36;
            panelButton.Controls.AddRange(new Control[] { buttonCancel, buttonOK });

            this.Controls.Add(labelMsg);
            this.Controls.Add(panelButton);
            this.ClientSize = new Size(424, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Enter chooses OK and Esc chooses Cancel.
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.Text = strTitle;
        }
    }
}
