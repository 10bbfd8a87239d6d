using System;
using System.Windows.Forms;

namespace OpeCtrlLib
{
	/// <summary>
	/// 操作用リストボックス（指定項目までスクロールする機能付き）
	/// </summary>
	public class ListBoxEx : ListBox
	{
		/// <summary>
		/// 指定項目が見えるようにスクロールする
		/// </summary>
		/// <param name="index">項目インデックス（範囲外は末尾／先頭に丸める）</param>
		public void EnsureVisible(int index)
		{
			// An empty list has nothing to show.
			if (this.Items.Count <= 0)
			{
				return;
			}
			if (index >= this.Items.Count)
			{
				index = this.Items.Count - 1;
			}
			if (index < 0)
			{
				index = 0;
			}
			// 表示できる行数
			int iRows = this.ClientSize.Height / Math.Max(this.ItemHeight, 1);
			// A box shorter than one item still counts one row.
			if (iRows < 1)
			{
				iRows = 1;
			}
			if (index < this.TopIndex)
			{
				this.TopIndex = index;
			}
			else if (index >= this.TopIndex + iRows)
			{
				// Makes the item the last visible row: index 20 with 5 rows gives top 16.
				this.TopIndex = index - iRows + 1;
			}
		}
	}
}
