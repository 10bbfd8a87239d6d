using System;
using System.IO;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetup
{
	/// <summary>
	/// ｾｯﾄﾌｧｲﾙ名指定画面(新規作成・名前を付けて保存)
	/// </summary>
	public class FormNewName : Form
	{
		/// <summary>編集中のｾｯﾄﾌｧｲﾙと同じ名前を拒否するか</summary>
		public bool m_bCheckCurrentName;
		/// <summary>初期表示する名前(引用元の標準ｾｯﾄ名)</summary>
		public string m_strStdSetName;
		/// <summary>OK時：新しいｾｯﾄﾌｧｲﾙ(AppData\名前\名前.ope)</summary>
		public string m_strSetFile;
		/// <summary>OK時：同名のｾｯﾄを上書きするか</summary>
		public bool m_bOverWrite;

		private string m_strCurrentSetFile;
		private Label labelName;
		private TextBox textBoxName;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		/// <param name="strCurrentSetFile">編集中のｾｯﾄﾌｧｲﾙ</param>
		public FormNewName( string strCurrentSetFile )
		{
			InitializeComponent();
			m_strCurrentSetFile = strCurrentSetFile;
			m_strStdSetName = string.Empty;
			m_strSetFile = string.Empty;
		}

		private void InitializeComponent()
		{
			this.labelName = new Label();
			this.textBoxName = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point( 12, 15 );
			this.labelName.Text = "ｾｯﾄﾌｧｲﾙ名(&N)：";
			this.textBoxName.Location = new System.Drawing.Point( 134, 12 );
			this.textBoxName.Size = new System.Drawing.Size( 246, 19 );
			this.textBoxName.ImeMode = Program.GetImeMode();
			this.buttonOK.Location = new System.Drawing.Point( 174, 47 );
			this.buttonOK.Size = new System.Drawing.Size( 100, 24 );
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler( this.buttonOK_Click );
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 280, 47 );
			this.buttonCancel.Size = new System.Drawing.Size( 100, 24 );
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.ClientSize = new System.Drawing.Size( 392, 83 );
			this.Controls.AddRange( new Control[] { this.labelName, this.textBoxName, this.buttonOK, this.buttonCancel } );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ｾｯﾄﾌｧｲﾙ名 - " + Program.TITLE;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.Load += new EventHandler( this.FormNewName_Load );
		}

		private void FormNewName_Load( object sender, EventArgs e )
		{
			// Filled on Load rather than in the constructor, so a name assigned to m_strStdSetName
			// after construction is still shown.
			textBoxName.Text = m_strStdSetName;
		}

		/// <summary>
		/// OK：名前からｾｯﾄﾌｧｲﾙを作り、同名のｾｯﾄがあれば上書きを確認します
		/// </summary>
		private void buttonOK_Click( object sender, EventArgs e )
		{
			string strName = textBoxName.Text.Trim();
			// The name becomes both a folder name and a file name, so it must be non-empty after
			// trimming and contain no invalid file-name characters.
			if ( strName == string.Empty || strName.IndexOfAny( Path.GetInvalidFileNameChars() ) >= 0 || strName.IndexOf( '\\' ) >= 0 )
			{
				MessageBox.Show( "ｾｯﾄﾌｧｲﾙ名を正しく設定してください。", Program.TITLE, MessageBoxButtons.OK );
				return;
			}
			string strSetDir = ComApi.GetOpeAppDataPath() + "\\" + strName;
			string strSetFile = strSetDir + "\\" + strName + ".ope";
			if ( m_bCheckCurrentName && string.Compare( strSetFile, m_strCurrentSetFile, true ) == 0 )
			{
				MessageBox.Show( "現在編集中のセットファイルと同じ名前は作成できません。", Program.TITLE, MessageBoxButtons.OK );
				return;
			}
			m_bOverWrite = false;
			// An existing folder counts as an existing set, even when it holds no .ope file.
			if ( Directory.Exists( strSetDir ) )
			{
				if ( MessageBox.Show( "同一のｾｯﾄﾌｧｲﾙが存在します。上書きしますか？", Program.TITLE, MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
				{
					return;
				}
				m_bOverWrite = true;
			}
			m_strSetFile = strSetFile;
			// Only this line closes the dialog with OK. Every earlier return keeps it open so the
			// name can be corrected.
			this.DialogResult = DialogResult.OK;
		}
	}
}
