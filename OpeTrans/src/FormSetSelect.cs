using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpeLib;

namespace OpeTrans
{
	/// <summary>
	/// 移行するｾｯﾄﾌｧｲﾙを選ぶダイアログ
	/// </summary>
	public class FormSetSelect : Form
	{
		/// <summary>
		/// ﾌｧｲﾙごとの選択結果(引数のﾌｧｲﾙ配列と同じ並び)
		/// </summary>
		public bool[] m_bsSetFile;

		/// <summary>
		/// Indexed by the _OpeVer value cast to int, so the order here must follow that enum's
		/// member order. A value outside 0 to 3 throws IndexOutOfRangeException when the label text
		/// is built.
		/// </summary>
		private static readonly string[] s_strsVer = { "Ver2.0", "Ex Ver1.0", "Ex Ver2.0", "Ex Ver2.1" };

		private Label labelExplanation;
		private CheckedListBox checkedListBoxSetFile;
		private Button buttonOK;
		private Button buttonCancel;

		//コンストラクタ
		public FormSetSelect(_OpeVer sfv, string[] files)
		{
			// One flag per element of files, in the same order. Only buttonOK_Click fills it, so
			// after Cancel every entry stays false.
			m_bsSetFile = new bool[files.Length];

			this.labelExplanation = new Label();
			this.checkedListBoxSetFile = new CheckedListBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();

			this.labelExplanation.Text = s_strsVer[(int)sfv] + " の移行するｾｯﾄﾌｧｲﾙを選択して下さい。";
			this.labelExplanation.Location = new Point(12, 12);
			this.labelExplanation.Size = new Size(360, 20);
			this.checkedListBoxSetFile.Location = new Point(12, 36);
			this.checkedListBoxSetFile.Size = new Size(360, 184);
			this.checkedListBoxSetFile.CheckOnClick = true;
			// 初期状態はすべて選択
			foreach (string strFile in files)
			{
				this.checkedListBoxSetFile.Items.Add(Path.GetFileName(strFile), true);
			}
			this.buttonOK.Text = "OK";
			this.buttonOK.Location = new Point(216, 230);
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.Location = new Point(297, 230);
			// Cancel closes the form through DialogResult alone, without touching m_bsSetFile.
			this.buttonCancel.DialogResult = DialogResult.Cancel;

			this.ClientSize = new Size(384, 265);
			this.Controls.AddRange(new Control[] { this.labelExplanation, this.checkedListBoxSetFile, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.Text = "ｾｯﾄ選択 - " + Program.TITLE;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < m_bsSetFile.Length; i++)
			{
				// Item i was added from files[i], so the index lines up with the caller's array.
				m_bsSetFile[i] = this.checkedListBoxSetFile.GetItemChecked(i);
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
