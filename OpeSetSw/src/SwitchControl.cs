/*
 * Builds and lays out the buttons for one switch: a tall main button with two action buttons
 * ("停止時", "移動時") beside it, plus a 2×5 grid of function buttons whose widths follow the columns of
 * the function ListView. The constructor creates and styles every button and positions them from
 * the switch index. The owner then adds them to panels with SetParentPanel, fills captions with
 * SetFuncText from Program.s_ssiEdit, and may call SetFuncRectProperty again when the base point
 * or column widths change, and SetFuncBackColor to mark a selection. ButtonEx forwards arrow keys
 * to the main form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OpeLib;

namespace OpeSetSw
{
	public class SwitchControl
	{	//	スイッチ個別コントロール(切替操作);
		//	主クラスへの参照
		private FormSetSwMain m_clsFormMain;
		private ListView m_lvFunc;

		//	表示サイズ
		public static int s_iControlWidth = 100;
		public static int s_iControlHeight = 26;
		/// <summary>
		/// Neighbouring buttons overlap by this many pixels, and each is this much larger, so their
		/// flat borders share one line instead of drawing double.
		/// </summary>
		public static int s_iControlAdjust = 1;

		public int m_iSwIndex;
		public ButtonEx m_buttonMain;
		public ButtonEx[] m_buttonsAction;
		/// <summary>
		/// First index is the action row (0 matches "停止時", 1 "移動時"); the second matches the
		/// ListView column index, so m_lvFunc needs at least five columns.
		/// </summary>
		public ButtonEx[,] m_buttonsFunc;

		public SwitchControl(FormSetSwMain clsFormMain, ListView lvFunc, int iSwIndex)
		{	//	スイッチ個別コントロール(切替操作);
			m_clsFormMain = clsFormMain;				//	主クラスへの参照
			m_lvFunc = lvFunc;							//	機能リストビューへの参照
			m_iSwIndex = iSwIndex;						//	編集中のスイッチ番号

			m_buttonMain = new ButtonEx(m_clsFormMain);
			m_buttonsAction = new ButtonEx[2];
			m_buttonsFunc = new ButtonEx[2, 5];
			for (int iCount = 0; iCount < m_buttonsAction.Length; iCount++)
				m_buttonsAction[iCount] = new ButtonEx(m_clsFormMain);
			for (int iCount = 0; iCount < 2; iCount++)
				for (int iCount2 = 0; iCount2 < 5; iCount2++)
					m_buttonsFunc[iCount, iCount2] = new ButtonEx(m_clsFormMain);

			//	メインのスイッチ部分
			m_buttonMain.Name = m_iSwIndex.ToString();				//	名称
			// Display numbering is one-based: index 0 shows "SW1".
			m_buttonMain.Text = "SW" + (m_iSwIndex + 1).ToString();	//	表示文字列
			// If styling fails, the constructor returns early and the layout calls at the end are
			// skipped, leaving the buttons at default position and size.
			if (!SetCommonProperty(m_buttonMain))
				return;

			for (int iCount = 0; iCount < 2; iCount++)
			{	//	切替の操作ボタンを初期化
				// Names concatenate switch, action and function digits, for example switch 3,
				// action 1 gives "31".
				m_buttonsAction[iCount].Name = m_iSwIndex.ToString() + iCount.ToString();	//	名称
				if (iCount == 0)	//	表示文字列
					m_buttonsAction[iCount].Text = "停止時";
				else
					m_buttonsAction[iCount].Text = "移動時";
				if (!SetCommonProperty(m_buttonsAction[iCount]))
					return;
			}
			for (int iCount = 0; iCount < 2; iCount++)
			{	//	各機能、割り当てイベントボタンを初期化
				for (int iCount2 = 0; iCount2 < 5; iCount2++)
				{	//	動作種別毎に機能・イベントをそれぞれ作成
					//	名称
					m_buttonsFunc[iCount, iCount2].Name = m_iSwIndex.ToString() + iCount.ToString() + iCount2.ToString();
					if (!SetCommonProperty(m_buttonsFunc[iCount, iCount2]))
						return;
				}
			}

			//	表示設定
			SetMainRectProperty(new Point(0, 0));
			// Base point (0,0) is only the initial layout; SetFuncRectProperty is public so it can
			// be rerun with another base.
			SetFuncRectProperty(new Point(0, 0));
		}

		public void SetFuncText()
		{	//	切替機能ボタンの表示文字列を設定する
			for (int iActionIndex = 0; iActionIndex < 2; iActionIndex++)
				for (int iFuncIndex = 0; iFuncIndex < 5; iFuncIndex++)
					m_buttonsFunc[iActionIndex, iFuncIndex].Text = GetEventName(Program.s_ssiEdit.stsSwInfo[m_iSwIndex].stsActionInfo[iActionIndex].stsFuncInfo[iFuncIndex]);
		}

		public void SetFuncBackColor(int iActionIndex, int iFuncIndex, bool bSelect)
		{	//	機能ボタンの背景色を更新
			if (bSelect)
			{	//	選択された
				m_buttonsFunc[iActionIndex, iFuncIndex].ForeColor = SystemColors.HighlightText;
				m_buttonsFunc[iActionIndex, iFuncIndex].BackColor = SystemColors.Highlight;
			}
			else
			{	//	選択解除された
				m_buttonsFunc[iActionIndex, iFuncIndex].ForeColor = SystemColors.ControlText;
				m_buttonsFunc[iActionIndex, iFuncIndex].BackColor = SystemColors.Control;
			}
		}

		private bool SetCommonProperty(Button buttonWork)
		{	//	共通プロパティの設定
			bool bReturn = true;
			try
			{
				// The flat style is what makes the one-pixel overlap from s_iControlAdjust look
				// like a single border.
				buttonWork.FlatStyle = FlatStyle.Flat;							//	フラットスタイル
				buttonWork.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left));
				buttonWork.BackColor = System.Drawing.SystemColors.Control;	//	背景色
				buttonWork.TextAlign = ContentAlignment.MiddleLeft;			//	テキスト表示位置
			}
			catch (System.ComponentModel.InvalidEnumArgumentException exc)
			{	//	列挙型が有効な値ではない場合
				MessageBox.Show(exc.Message, Program.TITLE, MessageBoxButtons.OK);
				bReturn = false;
			}
			return bReturn;
		}

		private void SetMainRectProperty(Point ptMainBase)
		{	//	インスタンス座標等の設定
			// Each switch occupies two control heights vertically, for example index 2 gives
			// 26*2*2 = 104.
			int iYAdjust = s_iControlHeight * 2 * m_iSwIndex;
			m_buttonMain.Location = new Point(ptMainBase.X - s_iControlAdjust, iYAdjust + ptMainBase.Y - s_iControlAdjust);	//	位置
			m_buttonMain.Size = new Size(s_iControlWidth + s_iControlAdjust, s_iControlHeight * 2 + s_iControlAdjust);		//	大きさ
			// Worked example for index 2 with base (0,0): the main button sits at (-1,103) with
			// size 101x53, so Right is 100. Action 0 goes at (99,103) with size 101x27 and Bottom
			// 130, and action 1 at (99,129).
			m_buttonsAction[0].Location = new Point(m_buttonMain.Right - s_iControlAdjust, m_buttonMain.Top);
			m_buttonsAction[0].Size = new Size(s_iControlWidth + s_iControlAdjust, s_iControlHeight + s_iControlAdjust);
			m_buttonsAction[1].Location = new Point(m_buttonMain.Right - s_iControlAdjust, m_buttonsAction[0].Bottom - s_iControlAdjust);
			m_buttonsAction[1].Size = new Size(s_iControlWidth + s_iControlAdjust, s_iControlHeight + s_iControlAdjust);

		}

		public void SetFuncRectProperty(Point ptFuncBase)
		{	//	機能ボタンのサイズ等を設定する
			for (int iActionIndex = 0; iActionIndex < 2; iActionIndex++)
			{	//	停止時と移動時
				//	１行に動作タイプ５つのボタンを並べる
				for (int iFuncIndex = 0; iFuncIndex < 5; iFuncIndex++)
				{	//	各機能・イベントボタン
					int iX, iY;
					//	X座標位置を決定する
					iY = s_iControlHeight * 2 * m_iSwIndex;
					// Each function button starts one pixel left of the previous one's right edge,
					// so the row tracks the summed column widths.
					if (iFuncIndex == 0)
						iX = ptFuncBase.X - s_iControlAdjust;
					else
						iX = m_buttonsFunc[iActionIndex, iFuncIndex - 1].Right - s_iControlAdjust;
					//	Y座標位置を決定する
					if (iActionIndex == 0)
						iY += ptFuncBase.Y;
					else
						iY = m_buttonsFunc[0, iFuncIndex].Bottom;
					//	位置を当てはめる
					if (m_buttonsFunc[iActionIndex, iFuncIndex].Location.X != iX || m_buttonsFunc[iActionIndex, iFuncIndex].Location.Y != iY - s_iControlAdjust)
						m_buttonsFunc[iActionIndex, iFuncIndex].Location = new Point(iX, iY - s_iControlAdjust);
					//	大きさを当てはめる
					if (m_buttonsFunc[iActionIndex, iFuncIndex].Size.Width != m_lvFunc.Columns[iFuncIndex].Width + s_iControlAdjust || m_buttonsFunc[iActionIndex, iFuncIndex].Height != s_iControlHeight + s_iControlAdjust)
						m_buttonsFunc[iActionIndex, iFuncIndex].Size = new Size(m_lvFunc.Columns[iFuncIndex].Width + s_iControlAdjust, s_iControlHeight+ s_iControlAdjust);
				}
			}
		}
		public bool SetParentPanel(Panel panelSw, Panel panelFunc)
		{	//	親パネルへの登録を行う
			bool bReturn = true;
			try
			{
				// The main and action buttons go into panelSw and the function grid into
				// panelFunc. If an Add throws, buttons already added stay in their panel, and the
				// caller only gets false after the message and event log entry.
				panelSw.Controls.Add(m_buttonMain);
				for (int iCount = 0; iCount < m_buttonsAction.Length; iCount++)
					panelSw.Controls.Add(m_buttonsAction[iCount]);
				for (int iActionIndex = 0; iActionIndex < 2; iActionIndex++)
					for (int iFuncIndex = 0; iFuncIndex < 5; iFuncIndex++)
						panelFunc.Controls.Add(m_buttonsFunc[iActionIndex, iFuncIndex]);
			}
			catch (System.Exception exc)
			{
				MessageBox.Show(exc.Message, Program.TITLE, MessageBoxButtons.OK);
				ComApi.OutputEventLog(exc);
				bReturn = false;
			}
			return bReturn;
		}
		public static string GetEventName(SwFuncInfo sfi)
		{	//	機能・イベントの名称取得
			//	※機能・イベントの名称・名称コードは外部から決定され、
			//	　Tagは内部処理化のため、独自に決定
			string strReturn = string.Empty;
			// NONE and any event type not listed give an empty string. MIX uses the stored mix
			// name. Every other listed type indexes a ComStrs table by iEventId, which must lie
			// inside that table's range.
			switch ((_OperationEventType)sfi.iEventType)
			{
				case _OperationEventType.NONE:		//	無し
					return strReturn;
				case _OperationEventType.MIX:			//	ミックス機能
					strReturn = sfi.strMixName;
					break;
				case _OperationEventType.LOCKKEY:		//	ロックキー機能
					strReturn = ComStrs.strsLockKeyEventType[sfi.iEventId];
					break;
				case _OperationEventType.ADV:		//	アドバンス機能
					strReturn = ComStrs.strsAdvEventType[sfi.iEventId];
					break;
				case _OperationEventType.READ:		//	読み込み機能
					strReturn = ComStrs.strsReadEventType[sfi.iEventId];
					break;
				case _OperationEventType.OPNV:		//	PVフェーダーＯＮ
					strReturn = ComStrs.strsOpnvEventType[sfi.iEventId];
					break;
				case _OperationEventType.SYS:	//	システムファンクション
					strReturn = ComStrs.strsSystemEventType[sfi.iEventId];
					break;
				case _OperationEventType.SW_ACTION:		//	スイッチ切替操作
					strReturn = ComStrs.strsSwtichActionType[sfi.iEventId];
					break;
				case _OperationEventType.SCAN_TYPE:		//	オートスキャン
					strReturn = ComStrs.strsScanType[sfi.iEventId];
					break;
				case _OperationEventType.MOUSE:	//	マウスイベント
					strReturn = ComStrs.strsMouseEventType[sfi.iEventId];
					break;
				case _OperationEventType.SCAN_KBD:	//	キーボードスキャンイベント
					strReturn = ComStrs.strsKbdScanEvent[sfi.iEventId];
					break;
			}
			return strReturn;
		}
	}
	public class ButtonEx : Button
	{	//	特殊キーを拾えるボタン
		private FormSetSwMain m_clsFormMain;

		public ButtonEx(FormSetSwMain clsFormMain) 
		{	//	初期化
			m_clsFormMain = clsFormMain;
		}
		protected override bool ProcessDialogKey(Keys keyData)
		{	//	特殊キーの短縮化
			// Keys.F16 | Keys.F17 covers the low eight bits, the same as Keys.KeyCode, so Shift,
			// Ctrl and Alt bits are stripped before matching.
			Keys keyCode = keyData & (Keys.F16 | Keys.F17);
			switch (keyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					// The full keyData, modifiers included, goes to the form, and returning true
					// stops the arrow key from moving focus between buttons.
					m_clsFormMain.NotifyKeyPress(keyData);
					return true;
				case Keys.Tab:
					// Tab is swallowed, so focus never leaves this button by Tab.
					return true;
			}
			return base.ProcessDialogKey(keyData);
		}
	}

}
