using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
	/// <summary>
	/// ツリー表示付きリストビュー
	/// 展開されている項目だけをリストビューの行として並べ、階層は字下げで表す。
	/// 項目のダブルクリック、←→キー、＋－キーで展開／折りたたみする。
	/// </summary>
	public class TreeListView : ListView
	{
		/// <summary>
		/// 選択項目コレクション
		/// </summary>
		public class SelectedTreeListViewItemCollection : IEnumerable
		{
			private TreeListView m_Owner;

			internal SelectedTreeListViewItemCollection(TreeListView owner)
			{
				m_Owner = owner;
			}

			public int Count
			{
				// Counts and indexes the rows selected in the underlying ListView, which holds
				// only the rows currently shown.
				get { return m_Owner.BaseSelectedItems.Count; }
			}

			public TreeListViewItem this[int index]
			{
				// The cast holds while every row comes from RefreshVisibleItems. A plain
				// ListViewItem put in through a ListView reference would make it throw.
				get { return (TreeListViewItem)m_Owner.BaseSelectedItems[index]; }
			}

			public void Clear()
			{
				// Deselects the rows; no item is removed.
				m_Owner.BaseSelectedItems.Clear();
			}

			public IEnumerator GetEnumerator()
			{
				return m_Owner.BaseSelectedItems.GetEnumerator();
			}
		}

		private TreeListViewItemCollection m_Items;
		private SelectedTreeListViewItemCollection m_SelectedItems;
		private TreeListViewItemCollection.TreeListViewItemCollectionComparer m_Comparer;

		public event TreeListViewCancelEventHandler BeforeExpand;
		public event TreeListViewEventHandler AfterExpand;
		public event TreeListViewCancelEventHandler BeforeCollapse;
		public event TreeListViewEventHandler AfterCollapse;

		public TreeListView()
		{
			m_Items = new TreeListViewItemCollection(this);
			m_SelectedItems = new SelectedTreeListViewItemCollection(this);
			m_Comparer = new TreeListViewItemCollection.TreeListViewItemCollectionComparer();
			// Indentation set through IndentCount is shown only in Details view.
			this.View = View.Details;
			this.FullRowSelect = true;
		}

		/// <summary>
		/// ルート項目
		/// </summary>
		public new TreeListViewItemCollection Items
		{
			// Only the root items. The rows of the base ListView are rebuilt from these.
			get { return m_Items; }
		}

		public new SelectedTreeListViewItemCollection SelectedItems
		{
			get { return m_SelectedItems; }
		}

		internal SelectedListViewItemCollection BaseSelectedItems
		{
			get { return base.SelectedItems; }
		}

		/// <summary>
		/// 項目の並び順比較
		/// </summary>
		public TreeListViewItemCollection.TreeListViewItemCollectionComparer Comparer
		{
			get { return m_Comparer; }
			set { m_Comparer = value; }
		}

		public TreeListViewItem GetItemAt(Point pt)
		{
			return base.GetItemAt(pt.X, pt.Y) as TreeListViewItem;
		}

		/// <summary>
		/// 展開状態に合わせてリストビューの行を並べ直す（変わらない行は残す）
		/// </summary>
		internal void RefreshVisibleItems()
		{
			// Rows wanted, in depth-first order. Children of a collapsed item are left out.
			List<TreeListViewItem> listWant = new List<TreeListViewItem>();
			foreach (TreeListViewItem item in m_Items)
			{
				AddVisible(item, listWant);
			}
			HashSet<ListViewItem> setWant = new HashSet<ListViewItem>(listWant);
			ListViewItemCollection cur = base.Items;
			// Goes backwards so that RemoveAt does not shift the indexes still to be visited.
			for (int i = cur.Count - 1; i >= 0; i--)
			{
				if (!setWant.Contains(cur[i]))
				{
					cur.RemoveAt(i);
				}
			}
			for (int i = 0; i < listWant.Count; i++)
			{
				TreeListViewItem item = listWant[i];
				// Level can change when an item is moved, so the indent is reset on every pass.
				item.IndentCount = item.Level;
				// A row already in place is left alone, so it keeps its selection and focus.
				if (i < cur.Count && cur[i] == item)
				{
					continue;
				}
				// A ListView rejects an item that already belongs to one, so a row sitting further
				// down is taken out before the insert. For example, with rows [A,C,B] and [A,B,C]
				// wanted, at i=1 B is removed and inserted at 1, and C then matches at i=2.
				if (item.ListView == this)
				{
					cur.Remove(item);
				}
				cur.Insert(i, item);
			}
		}

		private void AddVisible(TreeListViewItem item, List<TreeListViewItem> list)
		{
			list.Add(item);
			if (item.IsExpanded)
			{
				foreach (TreeListViewItem child in item.Items)
				{
					AddVisible(child, list);
				}
			}
		}

		internal bool OnBeforeExpand(TreeListViewItem item)
		{
			TreeListViewCancelEventArgs e = new TreeListViewCancelEventArgs(item);
			// With no handler attached, the expand goes ahead.
			if (BeforeExpand != null)
			{
				BeforeExpand(this, e);
			}
			return !e.Cancel;
		}

		internal void OnAfterExpand(TreeListViewItem item)
		{
			if (AfterExpand != null)
			{
				AfterExpand(this, new TreeListViewEventArgs(item));
			}
		}

		internal bool OnBeforeCollapse(TreeListViewItem item)
		{
			TreeListViewCancelEventArgs e = new TreeListViewCancelEventArgs(item);
			if (BeforeCollapse != null)
			{
				BeforeCollapse(this, e);
			}
			return !e.Cancel;
		}

		internal void OnAfterCollapse(TreeListViewItem item)
		{
			if (AfterCollapse != null)
			{
				AfterCollapse(this, new TreeListViewEventArgs(item));
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			TreeListViewItem item = GetItemAt(e.Location);
			// Only items with children toggle.
			if (item != null && item.Items.Count > 0)
			{
				if (item.IsExpanded)
				{
					item.Collapse();
				}
				else
				{
					item.Expand();
				}
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The base runs first, so a KeyDown handler that sets Handled suppresses the tree
			// keys.
			base.OnKeyDown(e);
			if (e.Handled || base.SelectedItems.Count <= 0)
			{
				return;
			}
			TreeListViewItem item = (TreeListViewItem)base.SelectedItems[0];
			switch (e.KeyCode)
			{
				case Keys.Right:
				case Keys.Add:
					// A key that does nothing here stays unhandled, so the ListView's default
					// handling applies.
					if (item.Items.Count > 0 && !item.IsExpanded)
					{
						item.Expand();
						e.Handled = true;
					}
					break;
				case Keys.Left:
				case Keys.Subtract:
					if (item.IsExpanded)
					{
						item.Collapse();
						e.Handled = true;
					}
					else if (e.KeyCode == Keys.Left && item.Parent != null)
					{
						base.SelectedItems.Clear();
						item.Parent.Focused = true;
						item.Parent.Selected = true;
						item.Parent.EnsureVisible();
						e.Handled = true;
					}
					break;
			}
		}
	}
}
