using System.Windows.Forms;
using OpeLib;

namespace OpeSetup
{
	/// <summary>
	/// 単語削除確認画面(ﾕｰｻﾞ辞書)
	/// </summary>
	public partial class FormUserDicDel
	{
		/// <summary>
		/// 削除する単語を一覧に表示します
		/// </summary>
		public FormUserDicDel( SapiWordInfo[] stsSapiWordInfo ) : this()
		{
			foreach ( SapiWordInfo stSapiWordInfo in stsSapiWordInfo )
			{
				ListViewItem lvi = new ListViewItem( stSapiWordInfo.strWord );
				lvi.SubItems.Add( stSapiWordInfo.strRead );
				this.lstDelWord.Items.Add( lvi );
			}
		}
	}
}
