using System.Collections;
using System.Collections.Generic;

namespace System.Windows.Forms
{
	/// <summary>
	/// ツリーリストビューの項目コレクション（ルート項目または子項目）
	/// </summary>
	public class TreeListViewItemCollection : IEnumerable
	{
		/// <summary>
		/// 項目の並び順比較（列の文字列で比較）
		/// </summary>
		public class TreeListViewItemCollectionComparer : IComparer
		{
			private int m_iColumn = 0;
			private SortOrder m_SortOrder = SortOrder.None;

			public int Column
			{
				get { return m_iColumn; }
				set { m_iColumn = value; }
			}

			public SortOrder SortOrder
			{
				get { return m_SortOrder; }
				set { m_SortOrder = value; }
			}

			public int Compare(object x, object y)
			{
				ListViewItem a = (ListViewItem)x;
				ListViewItem b = (ListViewItem)y;
				// A missing column compares as "". Column 0 is the item text.
				string strA = m_iColumn < a.SubItems.Count ? a.SubItems[m_iColumn].Text : "";
				string strB = m_iColumn < b.SubItems.Count ? b.SubItems[m_iColumn].Text : "";
				int iRet = string.Compare(strA, strB, StringComparison.CurrentCulture);
				// None sorts ascending here, but Add skips sorting altogether for None.
				return (m_SortOrder == SortOrder.Descending) ? -iRet : iRet;
			}
		}

		private List<TreeListViewItem> m_listItem = new List<TreeListViewItem>();
		private TreeListViewItem m_Owner;		// 子項目の場合の親項目
		private TreeListView m_TreeListView;	// ルート項目の場合のコントロール
		private bool m_bSortable = true;

		internal TreeListViewItemCollection(TreeListViewItem owner)
		{
			m_Owner = owner;
		}

		internal TreeListViewItemCollection(TreeListView treeListView)
		{
			m_TreeListView = treeListView;
		}

		/// <summary>
		/// 比較子に従って並べるかどうか
		/// </summary>
		public bool Sortable
		{
			get { return m_bSortable; }
			set { m_bSortable = value; }
		}

		public int Count
		{
			get { return m_listItem.Count; }
		}

		public TreeListViewItem this[int index]
		{
			get { return m_listItem[index]; }
		}

		// 項目を表示しているコントロール
		internal TreeListView OwnerView
		{
			// Null for a child collection whose owner item is not attached.
			get { return (m_Owner != null) ? m_Owner.TreeListView : m_TreeListView; }
		}

		public int Add(TreeListViewItem item)
		{
			// Detaches the item first so that it belongs to one collection only. Adding it to the
			// same collection moves it.
			if (item.ParentCollection != null)
			{
				item.ParentCollection.m_listItem.Remove(item);
			}
			int index = m_listItem.Count;
			TreeListView tlv = OwnerView;
			// Order is applied only on Add. Changing the Comparer later does not reorder existing
			// items.
			if (m_bSortable && tlv != null && tlv.Comparer != null && tlv.Comparer.SortOrder != SortOrder.None)
			{
				index = 0;
				// Inserts after the items that compare equal, so equal keys keep the order they
				// were added in. For example, ["a","c"] plus "b" ascending gives index 1.
				while (index < m_listItem.Count && tlv.Comparer.Compare(m_listItem[index], item) <= 0)
				{
					index++;
				}
			}
			m_listItem.Insert(index, item);
			item.SetParent(m_Owner, this);
			Refresh();
			// The position within this collection, not a ListView row.
			return index;
		}

		public void Remove(TreeListViewItem item)
		{
			if (m_listItem.Remove(item))
			{
				item.SetParent(null, null);
				Refresh();
			}
		}

		public void Clear()
		{
			foreach (TreeListViewItem item in m_listItem)
			{
				// Detached items keep their own children.
				item.SetParent(null, null);
			}
			m_listItem.Clear();
			Refresh();
		}

		public TreeListViewItem[] ToArray()
		{
			return m_listItem.ToArray();
		}

		public IEnumerator GetEnumerator()
		{
			return m_listItem.GetEnumerator();
		}

		private void Refresh()
		{
			TreeListView tlv = OwnerView;
			if (tlv != null)
			{
				tlv.RefreshVisibleItems();
			}
		}
	}
}
