/*
 * Overlays controls on a TreeView's nodes by keeping a list that pairs each control with a node,
 * and uses those controls as check boxes. On every paint message each control is moved onto its
 * node's row, or hidden when the row is above the top edge. Its back color is set from whether its
 * node is selected and whether the tree has focus. Selection, focus, leave and click handlers keep
 * those colors in step between paints. The Space key toggles the check state of the selected
 * node's control.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.ComponentModel;

namespace OpeSetup
{
	public class TreeViewEx : System.Windows.Forms.TreeView
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		struct EmbeddedControl
		{
			public Control clsControl;
			public TreeNode clsTreeNode;
		}
		/// <summary>
		/// Holds EmbeddedControl structs. Every lookup walks it in order and compares nodes by
		/// reference, and the foreach loops get copies of each struct.
		/// </summary>
		ArrayList m_arrayEmbeddedControls = new ArrayList();

		public TreeViewEx()
		{
			// この呼び出しは Windows.Forms コンポーネント コンストラクタで必要です。
			InitializeComponent();
		}

		public TreeViewEx(System.ComponentModel.IContainer container)
		{
			///
			/// この呼び出しは、Windows.Forms フォーム デザイン システムで必要です。
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// A null node is accepted and duplicates are not checked. Exceptions after the null check
		/// are logged and swallowed, so the pair can already be in the list when adding the control
		/// to Controls fails.
		/// </summary>
		public void AddEmbeddedControl(TreeNode clsTreeNode, Control clsControl)
		{
			if(clsControl == null)
				throw new ArgumentNullException();

			try
			{
				EmbeddedControl c = new EmbeddedControl();

				c.clsControl = clsControl;
				c.clsTreeNode = clsTreeNode;
				m_arrayEmbeddedControls.Add(c);

				clsControl.Click += new EventHandler(_embeddedControl_Click);
				Controls.Add(clsControl);
			}
			catch (Exception ex)
			{
				OpeLib.ComApi.OutputEventLog(ex);
			}


		}

		/// <summary>
		/// Casts the paired control to CheckBoxEx. When several entries share the node, the last
		/// one's state wins, and a node with no entry gives false.
		/// </summary>
		public bool GetChecked(TreeNode clsTreeNode)
		{
			bool check = false;

			foreach(EmbeddedControl info in m_arrayEmbeddedControls)
			{
				if(info.clsTreeNode == clsTreeNode)
				{
					check = ((CheckBoxEx)info.clsControl).getChecked();
				}
			}
			return check;
		}

		/// <summary>
		/// Toggles every control paired with the node, not just the first.
		/// </summary>
		private void ChangeChecked(TreeNode clsTreeNode)
		{
			foreach(EmbeddedControl info in m_arrayEmbeddedControls)
			{
				if(info.clsTreeNode == clsTreeNode)
				{
					((CheckBoxEx)info.clsControl).setChecked(!((CheckBoxEx)info.clsControl).getChecked());
				}
			}
		}

		protected Rectangle GetNodeBounds(TreeNode clsTreeNode)
		{
			if(clsTreeNode == null)
				throw new ArgumentNullException("Node");

			// Returns a copy of the node's bounds. A null node is rejected first because the paint
			// loop passes every stored node here.
			Rectangle r = clsTreeNode.Bounds;
			return new Rectangle(r.Left, r.Top, r.Width, r.Height);
		}

		/// <summary>
		/// Removes only the first matching entry and returns. If no entry matches, or a caught
		/// exception is logged, it falls through to the "Control not found!" throw.
		/// </summary>
		public void RemoveEmbeddedControl(Control clsControl)
		{
			if(clsControl == null)
				throw new ArgumentNullException();

			try
			{
				for(int i = 0; i < m_arrayEmbeddedControls.Count; i++)
				{
					if(((EmbeddedControl)m_arrayEmbeddedControls[i]).clsControl == clsControl)
					{
						clsControl.Click -= new EventHandler(_embeddedControl_Click);
						Controls.Remove(clsControl);
						m_arrayEmbeddedControls.RemoveAt(i);
						return;
					}
				}
			}
			catch (Exception ex)
			{
				OpeLib.ComApi.OutputEventLog(ex);
			}

			throw new Exception("Control not found!");
		}

		public Control GetEmbeddedControl(TreeNode clsTreeNode)
		{
			foreach(EmbeddedControl info in m_arrayEmbeddedControls)
			{
				if(info.clsTreeNode == clsTreeNode)
					return info.clsControl;
			}
			return null;
		}

		/// <summary>
		/// Message 15 is handled before the base paints, so controls are placed from the current
		/// scroll position.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const int WM_PAINT = 15;
			Rectangle r;

			switch((uint)m.Msg)
			{
				case WM_PAINT:
				{
					foreach(EmbeddedControl info in m_arrayEmbeddedControls)
					{
						r = GetNodeBounds(info.clsTreeNode);
						// The node supplies left, top and height, and the control keeps its own
						// width. For example, node bounds (40,-18,60,18) have a negative Top, so
						// that control is hidden.
						r.Width = info.clsControl.Width;
						if(r.Top < 0)
								info.clsControl.Visible = false;
						else
						{
							info.clsControl.Visible = true;
							info.clsControl.Bounds = r;

							if(info.clsTreeNode == SelectedNode)
							{
								SelectedNode = info.clsTreeNode;
								if(Focused == true)
								{
									info.clsControl.BackColor = SystemColors.Highlight;
								}
								else
								{
									info.clsControl.BackColor = SystemColors.Control;
								}
							}
							else
							{
								info.clsControl.BackColor = SystemColors.Window;
							}
						}
					}
					break;
				}
			}
			base.WndProc (ref m);
		}
		/// <summary>
		/// Sets colors for the new selection before the AfterSelect event is raised to handlers.
		/// </summary>
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			foreach(EmbeddedControl info in m_arrayEmbeddedControls)
			{
				if(info.clsTreeNode == SelectedNode)
				{
					SelectedNode = info.clsTreeNode;

					info.clsControl.BackColor = SystemColors.Highlight;
				}
				else
				{
					info.clsControl.BackColor = SystemColors.Window;
				}
			}
			base.OnAfterSelect (e);
		}
		/// <summary>
		/// Restores the highlight once the base focus handling has run, matching the focused case
		/// in the paint code.
		/// </summary>
		protected override void OnGotFocus(System.EventArgs e)
		{
			base.OnGotFocus(e);

			foreach(EmbeddedControl info in m_arrayEmbeddedControls)
			{
				if(info.clsTreeNode == SelectedNode)
				{
					info.clsControl.BackColor = SystemColors.Highlight;
				}
			}
		}
		/// <summary>
		/// Uses the same unfocused colors as the paint code so the selected row stays marked after
		/// focus leaves.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			foreach(EmbeddedControl info in m_arrayEmbeddedControls)
			{
				if(info.clsTreeNode == SelectedNode)
				{
					info.clsControl.BackColor = SystemColors.Control;
				}else
				{
					info.clsControl.BackColor = SystemColors.Window;
				}
			}
			base.OnLeave (e);
		}
		/// <summary>
		/// Up and Down scroll to the node two steps away so that one row beyond the neighbour stays
		/// in view.
		/// </summary>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);

			switch(e.KeyCode)
			{
					//
					// Checkボタンの変更
					//
				case Keys.Space:
				{
					ChangeChecked(SelectedNode);
					break;
				}
					//
					// キーで移動したときビューを１つ先移動する
					//
				case Keys.Up:
				{
					if (SelectedNode != null && SelectedNode.PrevVisibleNode != null && SelectedNode.PrevVisibleNode.PrevVisibleNode != null)
						SelectedNode.PrevVisibleNode.PrevVisibleNode.EnsureVisible();
					break;
				}
				case Keys.Down:
				{
					if (SelectedNode != null && SelectedNode.NextVisibleNode != null && SelectedNode.NextVisibleNode.NextVisibleNode != null)
						SelectedNode.NextVisibleNode.NextVisibleNode.EnsureVisible();
					break;
				}
			}
		}

		/// <summary>
		/// Clears every control's color, then selects the clicked control's node and focuses the
		/// tree. AfterSelect and the got-focus handler then re-highlight it.
		/// </summary>
		private void _embeddedControl_Click(object sender, EventArgs e)
		{
			foreach(EmbeddedControl info in m_arrayEmbeddedControls)
			{
				info.clsControl.BackColor = SystemColors.Window;
				if(info.clsControl == (Control)sender)
				{
					SelectedNode = info.clsTreeNode;
					Focus();
				}
			}
		}
	}
}
