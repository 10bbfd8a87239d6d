using System.Windows.Forms;

namespace OpeCtrlLib
{
	/// <summary>
	/// 操作用コンボボックス
	/// </summary>
	public class ComboBoxEx : ComboBox
	{
	}
}
