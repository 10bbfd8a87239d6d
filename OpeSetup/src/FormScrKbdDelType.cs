using System;
using System.Windows.Forms;

namespace OpeSetup
{
	/// <summary>
	/// ｷｰﾎﾞｰﾄﾞ削除方法選択画面
	/// </summary>
	public class FormScrKbdDelType : Form
	{
		/// <summary>OK時：選ばれた削除方法</summary>
		public _ScrKbdDelType m_skdt;

		/// <summary>
		/// Protected so FormScrKbdDelList can hide, move and relabel these controls.
		/// </summary>
		protected Label labelGuide;
		protected RadioButton radioButtonListOnly;
		protected RadioButton radioButtonKbdCheck;
		protected RadioButton radioButtonKbdNoCheck;
		protected Button buttonOK;
		protected Button buttonCancel;

		public FormScrKbdDelType()
		{
			this.labelGuide = new Label();
			this.radioButtonListOnly = new RadioButton();
			this.radioButtonKbdCheck = new RadioButton();
			this.radioButtonKbdNoCheck = new RadioButton();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.labelGuide.AutoSize = true;
			this.labelGuide.Location = new System.Drawing.Point( 12, 12 );
			this.labelGuide.Text = "ｷｰﾎﾞｰﾄﾞの削除方法を選択してください。";
			this.radioButtonListOnly.AutoSize = true;
			// Removing only from the list is the default, so pressing Enter straight away deletes
			// no file.
			this.radioButtonListOnly.Checked = true;
			this.radioButtonListOnly.Location = new System.Drawing.Point( 24, 36 );
			this.radioButtonListOnly.Text = "一覧からのみ削除する(&L)";
			this.radioButtonKbdCheck.AutoSize = true;
			this.radioButtonKbdCheck.Location = new System.Drawing.Point( 24, 60 );
			this.radioButtonKbdCheck.Text = "参照しているｷｰﾎﾞｰﾄﾞを確認してﾌｧｲﾙも削除する(&C)";
			this.radioButtonKbdNoCheck.AutoSize = true;
			this.radioButtonKbdNoCheck.Location = new System.Drawing.Point( 24, 84 );
			this.radioButtonKbdNoCheck.Text = "確認せずにﾌｧｲﾙも削除する(&F)";
			// OK both carries DialogResult.OK and runs buttonOK_Click. The handler runs before the
			// modal dialog closes, so m_skdt is already set when ShowDialog returns OK.
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 174, 116 );
			this.buttonOK.Size = new System.Drawing.Size( 100, 24 );
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler( this.buttonOK_Click );
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 280, 116 );
			this.buttonCancel.Size = new System.Drawing.Size( 100, 24 );
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.ClientSize = new System.Drawing.Size( 392, 152 );
			this.Controls.AddRange( new Control[] { this.labelGuide, this.radioButtonListOnly, this.radioButtonKbdCheck,
				this.radioButtonKbdNoCheck, this.buttonOK, this.buttonCancel } );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ｷｰﾎﾞｰﾄﾞ削除 - " + Program.TITLE;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
		}

		private void buttonOK_Click( object sender, EventArgs e )
		{
			// The radio buttons share one parent, so at most one is checked. The final else covers
			// KBDNOCHECK and any state where neither of the first two is checked.
			if ( radioButtonListOnly.Checked )
			{
				m_skdt = _ScrKbdDelType.LISTONLY;
			}
			else if ( radioButtonKbdCheck.Checked )
			{
				m_skdt = _ScrKbdDelType.KBDCHECK;
			}
			else
			{
				m_skdt = _ScrKbdDelType.KBDNOCHECK;
			}
		}
	}
}
