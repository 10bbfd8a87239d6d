using System;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetup
{
	/// <summary>
	/// 語句登録・編集画面(語句補完の Dictionary\OpnvKW.dic の1語句)
	/// </summary>
	public class FormAssistWordEdit : Form
	{
		/// <summary>OK時：入力された語句と読み</summary>
		public DicWordInfo m_stDicWordInfo;

		private Label labelWord;
		private TextBox textBoxWord;
		private Label labelRead;
		private TextBox textBoxRead;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>
		/// 新規登録
		/// </summary>
		public FormAssistWordEdit() : this( new DicWordInfo() )
		{
			// Runs after the chained constructor, so this title replaces the edit title set there.
			this.Text = "語句登録 - " + Program.TITLE;
		}

		/// <summary>
		/// 編集
		/// </summary>
		public FormAssistWordEdit( DicWordInfo stDicWordInfo )
		{
			// A copy of the struct. The caller sees the new text only by reading this field after
			// OK.
			m_stDicWordInfo = stDicWordInfo;

			this.labelWord = new Label();
			this.textBoxWord = new TextBox();
			this.labelRead = new Label();
			this.textBoxRead = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.labelWord.AutoSize = true;
			this.labelWord.Location = new System.Drawing.Point( 12, 15 );
			this.labelWord.Text = "語句(&W)：";
			this.textBoxWord.Location = new System.Drawing.Point( 80, 12 );
			this.textBoxWord.Size = new System.Drawing.Size( 300, 19 );
			this.textBoxWord.ImeMode = Program.GetImeMode();
			this.textBoxWord.Text = stDicWordInfo.strWord;
			this.labelRead.AutoSize = true;
			this.labelRead.Location = new System.Drawing.Point( 12, 43 );
			this.labelRead.Text = "読み(&R)：";
			this.textBoxRead.Location = new System.Drawing.Point( 80, 40 );
			this.textBoxRead.Size = new System.Drawing.Size( 300, 19 );
			this.textBoxRead.ImeMode = Program.GetImeMode();
			this.textBoxRead.Text = stDicWordInfo.strRead;
			this.buttonOK.Location = new System.Drawing.Point( 174, 75 );
			this.buttonOK.Size = new System.Drawing.Size( 100, 24 );
			this.buttonOK.Text = "OK";
			// OK has no DialogResult of its own, so the dialog stays open when validation fails.
			// The click handler sets OK only on success.
			this.buttonOK.Click += new EventHandler( this.buttonOK_Click );
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 280, 75 );
			this.buttonCancel.Size = new System.Drawing.Size( 100, 24 );
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.ClientSize = new System.Drawing.Size( 392, 111 );
			this.Controls.AddRange( new Control[] { this.labelWord, this.textBoxWord, this.labelRead, this.textBoxRead, this.buttonOK, this.buttonCancel } );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "語句編集 - " + Program.TITLE;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
		}

		/// <summary>
		/// OK：語句と読みは必須。辞書ﾌｧｲﾙはｶﾝﾏ区切りのため、ｶﾝﾏは使えません
		/// </summary>
		private void buttonOK_Click( object sender, EventArgs e )
		{
			// Only a completely empty text is rejected; whitespace passes.
			if ( textBoxWord.Text == string.Empty || textBoxRead.Text == string.Empty )
			{
				MessageBox.Show( "語句と読みを設定してください。", Program.TITLE, MessageBoxButtons.OK );
				return;
			}
			// The dictionary file is comma separated, so a comma would split the entry.
			if ( textBoxWord.Text.IndexOf( ',' ) >= 0 || textBoxRead.Text.IndexOf( ',' ) >= 0 )
			{
				MessageBox.Show( "語句と読みに「,」は使えません。", Program.TITLE, MessageBoxButtons.OK );
				return;
			}
			m_stDicWordInfo.strWord = textBoxWord.Text;
			m_stDicWordInfo.strRead = textBoxRead.Text;
			this.DialogResult = DialogResult.OK;
		}
	}
}
