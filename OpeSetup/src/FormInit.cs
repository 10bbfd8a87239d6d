using System.Windows.Forms;

namespace OpeSetup
{
	/// <summary>
	/// 初期画面(ﾂﾘｰ項目が選ばれていない時)
	/// </summary>
	public class FormInit : FormEx
	{
		/// <summary>
		/// Borderless, so only the guide text shows, with no frame or title bar.
		/// </summary>
		public FormInit()
		{
			Label labelGuide = new Label();
			labelGuide.AutoSize = true;
			labelGuide.Location = new System.Drawing.Point( 15, 15 );
			labelGuide.Text = "左のﾂﾘｰから設定項目を選択してください。";
			this.Controls.Add( labelGuide );
			this.FormBorderStyle = FormBorderStyle.None;
			this.Text = "FormInit";
		}
	}
}
