namespace System.Windows.Forms
{
	/// <summary>
	/// ツリーリストビューの項目（子項目を持ち、展開／折りたたみできる）
	/// </summary>
	public class TreeListViewItem : ListViewItem
	{
		private TreeListViewItemCollection m_Items;
		private TreeListViewItem m_Parent;
		private TreeListViewItemCollection m_ParentCollection;
		private bool m_bExpanded = false;

		public TreeListViewItem(string text, int imageIndex) : base(text, imageIndex)
		{
			m_Items = new TreeListViewItemCollection(this);
		}

		/// <param name="bSubColor">true: サブ項目ごとの色を使う</param>
		public TreeListViewItem(string text, int imageIndex, bool bSubColor) : base(text, imageIndex)
		{
			m_Items = new TreeListViewItemCollection(this);
			// With false, each subitem keeps its own colors and font.
			this.UseItemStyleForSubItems = !bSubColor;
		}

		/// <summary>
		/// 子項目
		/// </summary>
		public TreeListViewItemCollection Items
		{
			get { return m_Items; }
		}

		/// <summary>
		/// 親項目（ルート項目は null）
		/// </summary>
		public TreeListViewItem Parent
		{
			get { return m_Parent; }
		}

		internal TreeListViewItemCollection ParentCollection
		{
			get { return m_ParentCollection; }
		}

		/// <summary>
		/// 項目を表示しているコントロール
		/// </summary>
		public TreeListView TreeListView
		{
			// Null until the item sits in a collection attached to a control. A child resolves the
			// control through its chain of parents.
			get { return (m_ParentCollection != null) ? m_ParentCollection.OwnerView : null; }
		}

		public bool IsExpanded
		{
			get { return m_bExpanded; }
		}

		/// <summary>
		/// 階層の深さ（ルート項目は 0）
		/// </summary>
		public int Level
		{
			get { return (m_Parent == null) ? 0 : m_Parent.Level + 1; }
		}

		/// <summary>
		/// ルートからの項目名（'\' 区切り）
		/// </summary>
		public string FullPath
		{
			// For example, root "A" with child "B" gives "A\B".
			get { return (m_Parent == null) ? this.Text : m_Parent.FullPath + "\\" + this.Text; }
		}

		internal void SetParent(TreeListViewItem parent, TreeListViewItemCollection collection)
		{
			m_Parent = parent;
			m_ParentCollection = collection;
		}

		public void Expand()
		{
			// An item that is already expanded returns before any event fires.
			if (m_bExpanded)
			{
				return;
			}
			TreeListView tlv = this.TreeListView;
			if (tlv != null && !tlv.OnBeforeExpand(this))
			{
				return;
			}
			// Set before the refresh, since RefreshVisibleItems reads IsExpanded. Without a
			// control, only the flag changes and no events fire.
			m_bExpanded = true;
			if (tlv != null)
			{
				tlv.RefreshVisibleItems();
				tlv.OnAfterExpand(this);
			}
		}

		public void Collapse()
		{
			if (!m_bExpanded)
			{
				return;
			}
			TreeListView tlv = this.TreeListView;
			if (tlv != null && !tlv.OnBeforeCollapse(this))
			{
				return;
			}
			m_bExpanded = false;
			if (tlv != null)
			{
				tlv.RefreshVisibleItems();
				tlv.OnAfterCollapse(this);
			}
		}

		public void ExpandAll()
		{
			// The parent goes first, so that each child's expand happens while it is already
			// visible.
			Expand();
			foreach (TreeListViewItem item in m_Items)
			{
				item.ExpandAll();
			}
		}

		public void CollapseAll()
		{
			// Descendants are collapsed first, so they stay collapsed even if this item's
			// BeforeCollapse cancels.
			foreach (TreeListViewItem item in m_Items)
			{
				item.CollapseAll();
			}
			Collapse();
		}

		/// <summary>
		/// 親を展開して項目が見えるようにする
		/// </summary>
		public new void EnsureVisible()
		{
			for (TreeListViewItem p = m_Parent; p != null; p = p.m_Parent)
			{
				// If a handler cancels an expand, the item stays off the list and ListView stays
				// null below.
				p.Expand();
			}
			if (this.ListView != null)
			{
				base.EnsureVisible();
			}
		}

		/// <summary>
		/// 親のコレクションから外す（子項目も一緒に外れる）
		/// </summary>
		public override void Remove()
		{
			if (m_ParentCollection != null)
			{
				// Going through the collection refreshes the rows. Children vanish with the item
				// because they are shown only through it.
				m_ParentCollection.Remove(this);
			}
			else if (this.ListView != null)
			{
				base.Remove();
			}
		}
	}
}
