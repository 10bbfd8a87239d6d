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
			// Each word becomes one row, with the written form in the first column and the reading
			// in the second. A null array throws here.
			foreach ( SapiWordInfo stSapiWordInfo in stsSapiWordInfo )
			{
				AddDelWord( stSapiWordInfo.strWord, stSapiWordInfo.strRead );
			}
		}

		/// <summary>
		/// 削除する単語(表記と読み)を一覧に１行追加します
		/// </summary>
		protected void AddDelWord( string strWord, string strRead )
		{
			ListViewItem lvi = new ListViewItem( strWord );
			lvi.SubItems.Add( strRead );
			this.lstDelWord.Items.Add( lvi );
		}
	}
}
