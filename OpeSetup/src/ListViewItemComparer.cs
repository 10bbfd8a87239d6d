/*
 * Orders ListView items by the text of one sub-item column, comparing it as a string, an integer
 * or a date and negating the result for descending order. Setting Column to the column already
 * selected flips the direction. Setting a different column loads that column's default order and
 * mode from the two default lists, when those lists have an entry at that index. Compare reads the
 * current column, mode and order on every call, so they must be set before the list is sorted.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace OpeSetup
{
	/// <summary>
	/// ListViewソート用クラス
	/// </summary>
	internal class ListViewItemComparer : IComparer 
	{
		// ソート対象カラムNo(-1は未ソート)
		private int m_iColumn;
		
		// ソート順(昇順/降順)
		private SortOrder m_SortOrder;
		
		// 比較モード
		private CompMode m_CompMode;

		private ArrayList m_arraySortOrder;
		private ArrayList m_arrayCompMode;

		/// <summary>
		/// 比較モード
		/// </summary>
		public enum CompMode
		{
			String,
			Integer,
			DateTime
		};

		public ListViewItemComparer() 
		{
			m_iColumn		= -1;
			m_SortOrder		= SortOrder.Ascending;
			m_CompMode		= CompMode.String;

			m_arraySortOrder	= new ArrayList();
			m_arrayCompMode		= new ArrayList();
		}

		/// <summary>
		/// ソート対象カラム
		/// </summary>
		public int Column
		{
			get { return m_iColumn; }
			set
			{
				// ソート対象カラムが同じなら
				// 昇順/降順を入れ替える
				if (m_iColumn == value)
				{
					// Reselecting the same column flips the direction; a SortOrder.None value is
					// left unchanged.
					if (m_SortOrder == SortOrder.Ascending)
						m_SortOrder	= SortOrder.Descending;
					else if (m_SortOrder == SortOrder.Descending)
						m_SortOrder	= SortOrder.Ascending;
				}
				else
				{
					// ソート対象カラムを更新
					m_iColumn	= value;
					
					// Per-column defaults apply only when the list has an entry at this index;
					// otherwise the previous column's order and mode carry over.
					if (m_arraySortOrder.Count > m_iColumn)
						m_SortOrder	= (SortOrder)m_arraySortOrder[m_iColumn];

					if (m_arrayCompMode.Count > m_iColumn)
						m_CompMode = (CompMode)m_arrayCompMode[m_iColumn];
				}
			}
		}

		/// <summary>
		/// デフォルト default sorting order
		/// </summary>
		public ArrayList DefaultSortOrder
		{
			get { return m_arraySortOrder; }
			set
			{
				// Elements are copied into the existing list, so the getter keeps returning the
				// same instance.
				m_arraySortOrder.Clear();
				m_arraySortOrder.AddRange(value);
			}
		}

		/// <summary>
		/// デフォルト default comparison mode
		/// </summary>
		public ArrayList DefaultCompMode
		{
			get { return m_arrayCompMode; }
			set 
			{
				m_arrayCompMode.Clear();
				m_arrayCompMode.AddRange(value);
			}
		}

		#region IComparer メンバ

		/// <summary>
		/// compare the two object.
		/// </summary>
		public int Compare(object x, object y) 
		{
			int iCompRet = 0;
			
			try 
			{
				// Compare them
				switch (m_CompMode)
				{
					case CompMode.String:
						iCompRet = String.Compare((((ListViewItem)x).SubItems[m_iColumn]).Text, (((ListViewItem)y).SubItems[m_iColumn]).Text);
						break;
					
					case CompMode.Integer:
						// Numeric comparison puts "3" before "10" because 3 - 10 = -7, whereas
						// string comparison would put "10" first.
						iCompRet = int.Parse(((ListViewItem)x).SubItems[m_iColumn].Text) - int.Parse(((ListViewItem)y).SubItems[m_iColumn].Text);
						break;

					case CompMode.DateTime:
						iCompRet = DateTime.Compare(DateTime.Parse(((ListViewItem)x).SubItems[m_iColumn].Text), DateTime.Parse(((ListViewItem)y).SubItems[m_iColumn].Text));
						break;
				}
				
				// 降順なら比較結果を反転
				if (m_SortOrder == SortOrder.Descending)
					iCompRet *= -1;
			}
			catch (System.Exception exc)
			{
				// Any cast or parse failure is logged and the two items compare as equal, because
				// iCompRet is still 0.
				OpeLib.ComApi.OutputEventLog(exc);
			}
			
			return iCompRet;
		}
		#endregion
	}
}
