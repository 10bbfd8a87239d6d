using System;
using System.Windows.Forms;

namespace OpeSetup
{
	/// <summary>
	/// ﾊﾞｰｼﾞｮﾝ情報画面
	/// </summary>
	public class FormVerInfo : Form
	{
		public FormVerInfo()
		{
			Label labelVer = new Label();
			Button buttonOK = new Button();
			labelVer.AutoSize = true;
			labelVer.Location = new System.Drawing.Point( 12, 12 );
			// Application.ProductVersion is taken from the assembly's version attributes.
			labelVer.Text = Program.TITLE + "\r\nﾊﾞｰｼﾞｮﾝ " + Application.ProductVersion;
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new System.Drawing.Point( 146, 60 );
			buttonOK.Size = new System.Drawing.Size( 100, 24 );
			buttonOK.Text = "OK";
			this.ClientSize = new System.Drawing.Size( 258, 96 );
			this.Controls.AddRange( new Control[] { labelVer, buttonOK } );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ﾊﾞｰｼﾞｮﾝ情報 - " + Program.TITLE;
			this.AcceptButton = buttonOK;
			// The same button serves as Accept and Cancel, so both Enter and Esc close the dialog
			// with OK.
			this.CancelButton = buttonOK;
		}
	}
}
