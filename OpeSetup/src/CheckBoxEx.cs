/*
 * A panel that pairs a small checkbox with a text label, sizes itself to fit both, and reports
 * each change of the checked state to the owning form through NotifyCheckedChanged. Clicks on
 * either child are routed to the panel's OnClick, which sets the background to the system
 * highlight color. OnPaint reads that color back to pick the text color and to draw a focus
 * rectangle. Any error during construction is shown in a message box and written to the event log.
 */
using System;

namespace OpeSetup
{
	public class CheckBoxEx : System.Windows.Forms.Panel
	{
		private FormIncludeKbd m_clsFormIncludeKbd;
		private System.Windows.Forms.CheckBox m_clsCheckBox = new System.Windows.Forms.CheckBox();
		private System.Windows.Forms.Label m_clsLabel = new System.Windows.Forms.Label();
		/// <summary>
		/// コンテナが保持するコンポーネント デザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
	
		/// <summary>
		/// The form is stored so that checked-state changes can be reported back to it.
		/// </summary>
		public CheckBoxEx(string strText, bool bCheck, FormIncludeKbd clsFormIncludeKbd)
		{
			//この呼び出しはデザイナ サポートに必要です。
			InitializeComponent();

			try
			{
				m_clsFormIncludeKbd = clsFormIncludeKbd;
				
				//チェック
				m_clsCheckBox.TabStop = false;
				m_clsCheckBox.Margin = new System.Windows.Forms.Padding(0);
				m_clsCheckBox.Size = new System.Drawing.Size(15, 14);
				m_clsCheckBox.Location = new System.Drawing.Point(0, 1);
				// Clicks on the checkbox are forwarded to the panel's OnClick so that it
				// highlights the same way as a click on the panel itself.
				m_clsCheckBox.Click += new System.EventHandler(_checkControl_Click);
				m_clsCheckBox.CheckedChanged += new System.EventHandler(_checkControl_CheckedChanged);

				//ラベル
				m_clsLabel.Text = strText;
				m_clsLabel.Margin = new System.Windows.Forms.Padding(0);
				//フォントの縦サイズ
				m_clsLabel.Width = m_clsLabel.PreferredWidth;
				// The height is the font's line spacing rounded up.
				m_clsLabel.Height = (int)System.Math.Ceiling(m_clsLabel.Font.GetHeight());
                
				//チェックボックスの高さからはみ出さないラベル位置
				System.Drawing.Graphics g = m_clsLabel.CreateGraphics();
				System.Drawing.SizeF size = g.MeasureString(m_clsLabel.Text, m_clsLabel.Font);
				g.Dispose();
				// This centres the text on the 14-pixel checkbox. A measured height of 13 gives
				// (14-13)/2 = 0.5, rounded up to 1, so the label sits at y = 2. A measured height
				// of 18 gives -2, so the label sits at y = -1.
				int iPointY = (int)System.Math.Ceiling((m_clsCheckBox.Size.Height - size.Height) / 2);
				m_clsLabel.Location = new System.Drawing.Point(15, iPointY+1);
				m_clsLabel.Click += new System.EventHandler(_labelControl_Click);

				//This Panel
				this.Size = new System.Drawing.Size(m_clsCheckBox.Size.Width + m_clsLabel.Size.Width +1 , m_clsCheckBox.Size.Height);
				this.Padding = new System.Windows.Forms.Padding(0);

				//アッド
				this.Controls.Add(m_clsCheckBox);
				this.Controls.Add(m_clsLabel);
				
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message, global::OpeSetup.Program.TITLE, System.Windows.Forms.MessageBoxButtons.OK);
				OpeLib.ComApi.OutputEventLog(e);
			}
		}

		public bool getChecked()
		{
			return m_clsCheckBox.Checked;
		}

		public void setChecked(bool ch)
		{
			m_clsCheckBox.Checked = ch;
		}

		public void setBackColor(System.Drawing.Color col)
		{
			this.BackColor = col;
		}

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
			this.BackColor = System.Drawing.SystemColors.Highlight;
		}

		private void _checkControl_Click(object sender, System.EventArgs e)
		{
			OnClick(e);
		}

		private void _checkControl_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged also fires when setChecked changes the value, so programmatic changes
			// reach the form too.
			m_clsFormIncludeKbd.NotifyCheckedChanged(m_clsCheckBox.Checked);
		}

		private void _labelControl_Click(object sender, System.EventArgs e)
		{
			OnClick(e);
		}
	
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			if(this.Visible)
			{
				// The highlighted state is only known through BackColor, so calling setBackColor
				// with another color removes the highlight look at the next paint.
				if(this.BackColor == System.Drawing.SystemColors.Highlight)
				{
					this.ForeColor = System.Drawing.SystemColors.HighlightText;
					using(System.Drawing.Graphics gFocus = System.Drawing.Graphics.FromHwnd(Handle)) System.Windows.Forms.ControlPaint.DrawFocusRectangle(gFocus, ClientRectangle);
				}
				else
				{					
					this.ForeColor = System.Drawing.SystemColors.WindowText;
				}
			}
			base.OnPaint(pe);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
