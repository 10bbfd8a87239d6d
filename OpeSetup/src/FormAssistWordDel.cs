using OpeLib;

namespace OpeSetup
{
	/// <summary>
	/// 語句削除確認画面(単語削除確認画面と同じ画面で語句を表示)
	/// </summary>
	public class FormAssistWordDel : FormUserDicDel
	{
		public FormAssistWordDel( DicWordInfo[] stsDicWordInfo )
		{
			// Set after the base constructor runs, so this title replaces the base one.
			this.Text = "語句削除 - " + Program.TITLE;
			foreach ( DicWordInfo stDicWordInfo in stsDicWordInfo )
			{
				AddDelWord( stDicWordInfo.strWord, stDicWordInfo.strRead );
			}
		}
	}
}
