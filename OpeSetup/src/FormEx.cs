using System.Windows.Forms;

namespace OpeSetup
{
	/// <summary>
	/// 設定画面(右ﾍﾟｲﾝ)の基本ﾌｫｰﾑ
	/// </summary>
	public class FormEx : Form
	{
		/// <summary>
		/// ﾂﾘｰ項目に対応するｺﾝﾄﾛｰﾙにﾌｫｰｶｽを設定します(Ctrl+Tab)
		/// </summary>
		/// <param name="iTreeItemIndex">Program._TreeItemIndex の値</param>
		public virtual void SetCtrlFocus( int iTreeItemIndex )
		{
		}
	}
}
