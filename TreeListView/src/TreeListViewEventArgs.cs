using System.ComponentModel;

namespace System.Windows.Forms
{
	public class TreeListViewEventArgs : EventArgs
	{
		private TreeListViewItem m_Item;

		public TreeListViewEventArgs(TreeListViewItem item)
		{
			m_Item = item;
		}

		public TreeListViewItem Item
		{
			get { return m_Item; }
		}
	}

	/// <summary>
	/// Cancel starts false. A Before handler sets it to true to stop the expand or collapse.
	/// </summary>
	public class TreeListViewCancelEventArgs : CancelEventArgs
	{
		private TreeListViewItem m_Item;

		public TreeListViewCancelEventArgs(TreeListViewItem item)
		{
			m_Item = item;
		}

		public TreeListViewItem Item
		{
			get { return m_Item; }
		}
	}

	public delegate void TreeListViewEventHandler(object sender, TreeListViewEventArgs e);
	public delegate void TreeListViewCancelEventHandler(object sender, TreeListViewCancelEventArgs e);
}
