using System.Windows.Forms;

namespace OpeCtrlLib
{
	/// <summary>
	/// 操作用リストビュー
	/// </summary>
	public class ListViewEx : ListView
	{
	}
}
