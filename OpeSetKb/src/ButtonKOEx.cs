using System;
using System.Windows.Forms;

namespace OpeSetKb
{
	public class ButtonKOEx : Button
	{	//	特殊キーを拾えるキー操作ボタン
		private FormKeyOperate m_clsFormKeyOperate;
		public string m_strKeyCode = String.Empty;		// ボタンのキーコード名

		public ButtonKOEx(FormKeyOperate clsFormKeyOperate)
		{	//	初期化
			m_clsFormKeyOperate = clsFormKeyOperate;
		}
		/// <summary>
		/// Arrow keys and Tab are dialog keys that would normally move focus between controls
		/// before the button sees them. Returning true stops that default handling.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{	//	特殊キーの短縮化
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					// カーソルキーはボタン間の移動としてフォームに通知する
					m_clsFormKeyOperate.NotifyKeyPress(keyData);
					return true;
				case Keys.Tab:
					// Tabはキーパネルの外の前後のコントロールへ
					m_clsFormKeyOperate.SetNextFocus((keyData & Keys.Shift) == Keys.Shift);
					return true;
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
