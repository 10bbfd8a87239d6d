using System.Windows.Forms;

namespace OpeSetup
{
	/// <summary>
	/// ｷｰﾎﾞｰﾄﾞ参照確認画面
	/// 削除するｷｰﾎﾞｰﾄﾞを参照しているｷｰﾎﾞｰﾄﾞを表示し、一覧からのみ削除するか、ﾌｧｲﾙも削除するかを選びます。
	/// </summary>
	public class FormScrKbdDelList : FormScrKbdDelType
	{
		public FormScrKbdDelList( string strKbdName, string[] strsRefKbdName )
		{
			ListBox listBoxRefKbd = new ListBox();
			listBoxRefKbd.Location = new System.Drawing.Point( 14, 36 );
			listBoxRefKbd.Size = new System.Drawing.Size( 366, 88 );
			listBoxRefKbd.Items.AddRange( strsRefKbdName );
			this.Controls.Add( listBoxRefKbd );
			// Only two choices remain here: remove from the list, or delete the file as well. OK
			// therefore yields LISTONLY or KBDNOCHECK.
			this.radioButtonKbdCheck.Visible = false;
			this.radioButtonListOnly.Top = 136;
			this.radioButtonKbdNoCheck.Top = 160;
			this.radioButtonKbdNoCheck.Text = "ﾌｧｲﾙも削除する(&F)";
			this.buttonOK.Top = 192;
			this.buttonCancel.Top = 192;
			this.ClientSize = new System.Drawing.Size( 392, 228 );
			if ( strsRefKbdName.Length == 0 )
			{
				this.labelGuide.Text = strKbdName + " を参照しているｷｰﾎﾞｰﾄﾞはありません。";
				// With no referencing keyboards, deleting the file is preselected.
				this.radioButtonKbdNoCheck.Checked = true;
			}
			else
			{
				this.labelGuide.Text = strKbdName + " は次のｷｰﾎﾞｰﾄﾞから参照されています。";
			}
		}
	}
}
