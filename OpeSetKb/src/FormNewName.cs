using System;
using System.IO;
using System.Windows.Forms;

namespace OpeSetKb
{
	/// <summary>
	/// ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ名指定画面のｸﾗｽ。
	/// </summary>
	public partial class FormNewName : Form
	{
		public string m_strKbdFile;
		/// <summary>
		/// Set true only after the user agrees to replace an existing file; nothing here resets it.
		/// </summary>
		public bool m_bOverWrite;

		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public FormNewName(string strKbdFile)
		{
			InitializeComponent();
			m_strKbdFile = strKbdFile;
		}

		/// <summary>
		/// ﾌｫｰﾑﾛｰﾄﾞ時の処理
		/// </summary>
		/// <param name="sender">ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄへの参照</param>
		/// <param name="e">ｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
		private void FormNewName_Load(object sender, EventArgs e)
		{
			try
			{
				this.AcceptButton = this.buttonOK;
				this.CancelButton = this.buttonCancel;

				if (Program.s_bImeControl)
				{
					this.ImeMode = ImeMode.On;
				}
				else
				{
					this.ImeMode = ImeMode.Off;
				}
				// Only the base name is edited; the folder and extension are rebuilt on OK.
				textBoxName.Text = Path.GetFileNameWithoutExtension(m_strKbdFile);
				UpdateCtrlAll();
			}
			catch (Exception ex)
			{
				OpeLib.ComApi.OutputEventLog(ex);
				Close();
			}
		}

		#region 表示更新
		/// <summary>
		/// 表示更新
		/// </summary>
		private void UpdateCtrlAll()
		{
			//ｺﾝﾄﾛｰﾙ更新
			UpdateCtrlName();
		}
		/// <summary>
		/// ｺﾝﾄﾛｰﾙ更新
		/// </summary>
		private void UpdateCtrlName()
		{
		}
		#endregion

		/// <summary>
		/// OK ﾎﾞﾀﾝｸﾘｯｸ時の処理
		/// </summary>
		/// <param name="sender">ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄへの参照</param>
		/// <param name="e">ｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			// ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ名の入力ﾁｪｯｸ
			if (textBoxName.Text == string.Empty)
			{
				MessageBox.Show("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ名を設定してください。", Program.TITLE, MessageBoxButtons.OK);
				return;
			}
			// The name becomes a file under the KeyBoard folder, so "abc" gives
			// root\KeyBoard\abc.kbd. This path is kept even if the overwrite prompt is then
			// cancelled.
			m_strKbdFile = Program.s_SetRootPath + "\\KeyBoard\\" + textBoxName.Text + ".kbd";
			// ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ名の存在ﾁｪｯｸ
			if (File.Exists(m_strKbdFile))
			{
				// Cancel here leaves the dialog open so another name can be entered.
				DialogResult result = MessageBox.Show("同一のｷｰﾎﾞｰﾄﾞﾌｧｲﾙが存在します。上書きしますか？", Program.TITLE, MessageBoxButtons.OKCancel);
				if (result == DialogResult.Cancel)
				{
					return;
				}

				//上書きフラグON
				m_bOverWrite = true;
			}
			//OKで終了
			DialogResult = DialogResult.OK;
			return;
		}

		/// <summary>
		/// textBoxName　Enter 時の処理
		/// </summary>
		/// <param name="sender">ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄへの参照</param>
		/// <param name="e">ｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
		private void textBoxName_Enter(object sender, EventArgs e)
		{
			SetImeMode();
		}

		/// <summary>
		/// textBoxName　ImeModeChanged 時の処理
		/// </summary>
		/// <param name="sender">ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄへの参照</param>
		/// <param name="e">ｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
		private void textBoxName_ImeModeChanged(object sender, EventArgs e)
		{
			// Keep the form's mode in step with the box, so the next Enter restores the user's
			// last choice.
			this.ImeMode = textBoxName.ImeMode;
		}

		/// <summary>
		/// ImeModeの設定を行う。
		/// </summary>
		private void SetImeMode()
		{
			if (Program.s_bImeControl)
			{
				textBoxName.ImeMode = ImeMode.On;
			}
			else
			{
				textBoxName.ImeMode = this.ImeMode;
			}
		}
	}
}
