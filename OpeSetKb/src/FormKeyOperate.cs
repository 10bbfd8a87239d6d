/*
 * Edits a list of key-operation strings that the dialog shares with its caller. A list box shows
 * that list plus a trailing add row, and a scrollable grid of 155 generated key buttons (5 columns
 * by 31 rows) lets the user pick a key. On load the list box is filled first; then the grid is
 * built and labelled from a key-code table chosen by the Shift, Ctrl and Alt check boxes.
 * m_iSelectKeyIndex is the shared cursor: mouse clicks and NotifyKeyPress move it through
 * SetButtonExFocus. Insert combines the checked modifiers with that button's key code, and Insert,
 * Delete and Clear change the list and list box together so their indexes stay aligned.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using OpeLib;
using OpeCtrlLib;

/// <summary>
///		作業名　：　(ｷｰﾎﾞｰﾄﾞ編集)ｷｰ操作編集画面
///		ﾌｧｲﾙ名　：　FormKeyOperate.cs
///		概　　要　：　(ｷｰﾎﾞｰﾄﾞ編集)ｷｰ操作編集画面のｺﾝﾄﾛｰﾙを記述する。
///		作　成　日　：　2012/10/30
///		計　算　式　：　無し
///		特　　　記　：　無し
/// </summary>
namespace OpeSetKb
{
	public partial class FormKeyOperate : Form
	{

		#region 定数の定義

		/// <summary>
		///		コントロールの横幅
		/// </summary>
		public static int s_iControlWidth = 64;
		/// <summary>
		///		コントロールの縦幅
		/// </summary>
		public static int s_iControlLength = 30;
		/// <summary>
		///		キーレイアウト画面上のキーボタンの横列数
		///		（HUIPアプリのソフトキーボードの仕様と同様の数）
		///		※ソフトキーボードと異なり10キーは含まない。
		/// </summary>
		public static int s_iKeyWidthNum = 5;
		/// <summary>
		///		キーレイアウト画面上のキーボタンの縦列数
		///		（HUIPアプリのソフトキーボードの仕様と同様の数）
		///		※ソフトキーボードと異なり10キーは含まない。
		/// </summary>
		public static int s_iKeyLengthNum = 31;
		/// <summary>
		///		コントロール調整値（座標微調整用）
		/// </summary>
		public static int s_iControlAdjustOnece = 1;

		#endregion

		#region フィールドの定義

		/// <summary>
		///		キーボタンの数
		/// </summary>
		private int m_iKeyNum = 155;
		/// <summary>
		/// キーの配列
		/// </summary>
		public ButtonKOEx[] m_buttonKey;
		/// <summary>
		///		キー振分リスト
		/// </summary>
		public ArrayList m_arrayEvent;
		/// <summary>
		///		選択したキーボタンのインデックス
		/// </summary>
		public int m_iSelectKeyIndex;

		#endregion

		#region コンストラクタ

		/// <summary>
		///		コンストラクタ
		/// </summary>
		/// <param name="arrayEvent">
		///		キー振分リスト
		/// </param>
		public FormKeyOperate(ref ArrayList arrayEvent)
		{
			InitializeComponent();
			// Keeps the caller's ArrayList object itself, so Insert, Delete and Clear change the
			// caller's list as soon as those buttons are clicked, before OK or Cancel.
			m_arrayEvent = arrayEvent;
			// -1 means no key button is highlighted yet; SetButtonExFocus then skips restoring the
			// old button's colors.
			m_iSelectKeyIndex = -1;
		}

		#endregion

		#region ユーザコントロール定義

		/// <summary>
		///		必須項目を入力する
		/// </summary>
		/// <returns>
		///		成功したか否か true：成功、false：エラー
		/// </returns>
		private bool InitForm()
		{
			bool bRes = true;

			try
			{
				// キー操作種別リストボックス
				// （初期表示では、[ - 操作追加 - ]まで含める）
				foreach (string strEventMng in m_arrayEvent)
				{
					// Each stored string is turned into display text, so list-box row i always
					// shows m_arrayEvent[i].
					listBoxExKeyEvent.Items.Add(ComApi.GetEventViewString(strEventMng));
				}
				// The add row has no counterpart in m_arrayEvent, so the list box holds Count + 1
				// rows and selecting the last row means insert at the end.
				listBoxExKeyEvent.Items.Add(Program.s_strAdd);
				// Selecting the first row raises SelectedIndexChanged, which sets the button
				// states; with an empty list that row is the add row, so Delete starts disabled.
				listBoxExKeyEvent.SelectedIndex = 0;
				
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
				// Failures are logged and reported as false so the load handler closes the dialog.
				bRes = false;
			}

			return bRes;

		}


		/// <summary>
		///	キーボタンのフォーカスを変更する
		/// </summary>
		/// <param name="iIndex">
		///		キーボタンのインデックス
		///		（フォーカスを設定するキーボタンのインデックス）
		/// </param>
		private void SetButtonExFocus(int iIndex)
		{
			// Restores the previous button's default colors before moving the highlight; iIndex
			// must be within 0 to 154.
			if (m_iSelectKeyIndex != -1)
			{
				// フォーカスを外す
				m_buttonKey[m_iSelectKeyIndex].ForeColor = System.Drawing.SystemColors.ControlText;
				m_buttonKey[m_iSelectKeyIndex].BackColor = System.Drawing.SystemColors.ButtonHighlight;
			}
			// キーボタンのインデックスを退避
			m_iSelectKeyIndex = iIndex;
			// キーボタンにフォーカスを設定
			m_buttonKey[m_iSelectKeyIndex].ForeColor = System.Drawing.SystemColors.HighlightText;
			m_buttonKey[m_iSelectKeyIndex].BackColor = System.Drawing.SystemColors.Highlight;
		}

		/// <summary>
		///		キーのコントロールを初期化する
		/// </summary>
		/// <returns>
		///		成功したか否か true：成功、false：エラー
		/// </returns>
		private bool InitKeyCtrl()
		{
			bool bRes = true;
			try
			{
				// One slot per button: 31 rows of 5 give exactly the 155 of m_iKeyNum.
				m_buttonKey = new ButtonKOEx[m_iKeyNum];

				string sPoint = String.Empty;
				// iNo counts in the same row-major order as k + j * 5, so each button's Name is
				// its own array index, which buttonKey_MouseClick parses back.
				int iNo = 0;
				for (int j = 0; j < s_iKeyLengthNum; j++)
				{
					for (int k = 0; k < s_iKeyWidthNum; k++)
					{
						m_buttonKey[k + j * s_iKeyWidthNum] = new ButtonKOEx(this);
						m_buttonKey[k + j * s_iKeyWidthNum].Name = iNo.ToString();
						// Subtracting the column and row numbers spaces buttons 63 by 29 pixels,
						// so each 64 by 30 button overlaps its neighbour by one pixel; for k = 2,
						// j = 3 the point is (125, 86).
						m_buttonKey[k + j * s_iKeyWidthNum].Location =
							new System.Drawing.Point(k * s_iControlWidth - s_iControlAdjustOnece - k, j * s_iControlLength - s_iControlAdjustOnece - j);
						m_buttonKey[k + j * s_iKeyWidthNum].Size = new System.Drawing.Size(s_iControlWidth, s_iControlLength);
						// A failed property setup returns false at once, and the load handler then
						// closes the dialog.
						bRes = SetCommonProperty(m_buttonKey[k + j * s_iKeyWidthNum]);
						if (bRes == false)
						{
							return false;
						}
						// 作成したキーボタンをパネルに追加
						panelKeyEvent.Controls.Add(m_buttonKey[k + j * s_iKeyWidthNum]);
						// Every button reports clicks to buttonKey_MouseClick, which moves the
						// highlight.
						m_buttonKey[k + j * s_iKeyWidthNum].MouseClick += new MouseEventHandler(buttonKey_MouseClick);

						iNo++;
					}
				}

				// コントロール設定
				UpdateCtrlKey();

				// 先頭のキーボタンのフォーカス設定
				m_buttonKey[0].Select();
				// The highlight must follow the focus given to button 0, because arrow keys,
				// Insert and panel entry all read m_iSelectKeyIndex.
				SetButtonExFocus(0);
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
				bRes = false;
			}
			return bRes;
		}

		/// <summary>
		///	キーボタンのプロパティを初期化する
		/// </summary>
		/// <returns>
		///	成功したか否か true：成功、false：エラー
		/// </returns>
		private bool SetCommonProperty(Button buttonKey)
		{
			bool bRes = true;

			try
			{
				// Flat style with a ButtonHighlight background is the unselected look that
				// SetButtonExFocus restores.
				buttonKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				buttonKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
				buttonKey.BackColor = System.Drawing.SystemColors.ButtonHighlight;
				buttonKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
				bRes = false;
			}

			return bRes;
		}

		#endregion


		#region 共通関数の定義

		/// <summary>
		///		右のキーボタンのインデックスを取得する
		/// </summary>
		/// <param name="iSelectKeyIndex">
		///		選択されているボタンのインデックス
		/// </param>
		/// <returns>
		///		移動先のキーボタンのインデックス
		/// </returns>
		private int GetRightKeyIndex(int iSelectKeyIndex)
		{
			// 選択されているボタンのインデックスを戻り値に初期設定
			int iRes = iSelectKeyIndex;
			// If the next index would start a new row, the button is in the last column and the
			// index is returned unchanged: 4 stays 4 because 5 % 5 == 0, while 7 gives 8.
			try
			{
				// 選択されているインデックスに１を加えた値を移動先のインデックスとするとき１行の最大インデックスを超えない場合
				if (((iSelectKeyIndex + 1) % s_iKeyWidthNum) != 0)
				{
					// 移動先のインデックスを返す
					iRes = iSelectKeyIndex + 1;
				}
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
			}
			return iRes;
		}
		/// <summary>
		///		左のキーボタンのインデックスを取得する
		/// </summary>
		/// <param name="iSelectKeyIndex">
		///		選択されているボタンのインデックス
		/// </param>
		/// <returns>
		///		移動先のキーボタンのインデックス
		/// </returns>
		private int GetLeftKeyIndex(int iSelectKeyIndex)
		{
			// 選択されているボタンのインデックスを戻り値に初期設定
			int iRes = iSelectKeyIndex;
			// Indexes divisible by 5 are the first column, so 5 stays 5 while 7 moves to 6.
			try
			{
				// 選択されているインデックスが１行の先頭でない場合
				if (iSelectKeyIndex % s_iKeyWidthNum != 0)
				{
					// 移動先のインデックスを返す
					iRes = iSelectKeyIndex - 1;
				}
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
			}
			return iRes;
		}
		/// <summary>
		///		上のキーボタンのインデックスを取得する
		/// </summary>
		/// <param name="iSelectKeyIndex">
		///		選択されているボタンのインデックス
		/// </param>
		/// <returns>
		///		移動先のキーボタンのインデックス
		/// </returns>
		private int GetUpKeyIndex(int iSelectKeyIndex)
		{
			// 選択されているボタンのインデックスを戻り値に初期設定
			int iRes = iSelectKeyIndex;
			// Only the first row (0 to 4) has nothing above it: 8 moves to 3, while 3 stays.
			try
			{
				// 選択されているインデックスから１行分の数を引いた値を移動先のインデックスとするとき１列の最小インデックス以上の場合
				if (iSelectKeyIndex - s_iKeyWidthNum >= 0)
				{
					// 移動先のインデックスを返す
					iRes = iSelectKeyIndex - s_iKeyWidthNum;
				}
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
			}
			return iRes;
		}
		/// <summary>
		///		下のキーボタンのインデックスを取得する
		/// </summary>
		/// <param name="iSelectKeyIndex">
		///		選択されているボタンのインデックス
		/// </param>
		/// <returns>
		///		移動先のキーボタンのインデックス
		/// </returns>
		private int GetDownKeyIndex(int iSelectKeyIndex)
		{
			// 選択されているボタンのインデックスを戻り値に初期設定
			int iRes = iSelectKeyIndex;
			// The last row is 150 to 154: 152 + 5 = 157 is not below 155, so 152 stays, while 149
			// moves to 154.
			try
			{
				// 選択されているインデックスに１行分の数を加えた値を
				// 移動先のインデックスとするときキーボタンの数を超えない場合
				if (iSelectKeyIndex + s_iKeyWidthNum < m_iKeyNum)
				{
					// 移動先のインデックスを返す
					iRes = iSelectKeyIndex + s_iKeyWidthNum;
				}
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
			}
			return iRes;
		}

		#endregion

		#region 各ボタンのイベントメソッド

		#region ユーザコントロールのイベント

		/// <summary>
		///		フォームロード時処理
		/// </summary>
		/// <param name="sender">無し</param>
		/// <param name="e">無し</param>
		private void FormKeyOperation_Load(object sender, EventArgs e)
		{
			// InitForm must run before InitKeyCtrl; a failure in either closes the dialog.
			try
			{
				AcceptButton = buttonOK;
				// Esc then presses buttonCancel, whose DialogResult.Cancel closes the dialog.
				CancelButton = buttonCancel;

				// コントロールの初期化をする(必須項目を入力する)
				bool bRet = InitForm();
				if (bRet == false)
				{
					// 終了
					Close();
				}
				// キーのコントロールを初期化する
				bRet = InitKeyCtrl();
				if (bRet == false)
				{
					// 終了
					Close();
				}
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
				Close();
			}
		}

		#endregion


		#region キー操作種別の挿入/削除/クリアボタンのイベントメソッド

		/// <summary>
		///		すべてのコントロールの状態を更新する
		/// </summary>
		public void UpdateCtrlAll()
		{
			// キー操作種別挿入コントロール
			UpdateCtrlInsert();
			// キー操作種別削除コントロール
			UpdateCtrlDelete();
			// キー操作種別クリアコントロール
			UpdateCtrlClear();
		}

		/// <summary>
		///		キー操作種別挿入コントロールの状態を更新する
		/// </summary>
		private void UpdateCtrlInsert()
		{
			// 初期値
			bool bEnable = false;

			// キー操作種別リストコントロールの選択が入っている場合
			if (listBoxExKeyEvent.SelectedItems.Count > 0)
			{
				// 有効
				bEnable = true;
			}
			// キー操作種別挿入ボタン
			buttonInsert.Enabled = bEnable;
		}
		/// <summary>
		///		キー操作種別削除コントロールの状態を更新する
		/// </summary>
		private void UpdateCtrlDelete()
		{
			// 初期値
			bool bEnable = false;

			// キー操作種別リストコントロールの選択が入っている場合
			if ((listBoxExKeyEvent.SelectedItems.Count > 0) && (listBoxExKeyEvent.SelectedIndex != listBoxExKeyEvent.Items.Count - 1))
			{
				// 有効
				bEnable = true;
			}
			// キー操作種別削除ボタン
			buttonDelete.Enabled = bEnable;
		}
		/// <summary>
		///		キー操作種別クリアコントロールの状態を更新する
		/// </summary>
		private void UpdateCtrlClear()
		{
			// 初期値
			bool bEnable = false;

			// キー操作種別件数が１件以上の場合
			if (m_arrayEvent.Count > 0)
			{
				// 有効
				bEnable = true;
			}

			// キー操作種別クリアボタン
			buttonClear.Enabled = bEnable;
		}

		/// <summary>
		///		キー操作種別挿入ボタンのクリック時処理
		/// </summary>
		/// <param name="sender">無し</param>
		/// <param name="e">無し</param>
		private void buttonInsert_Click(object sender, EventArgs e)
		{
			try
			{
				// An empty result means the highlighted button has no key code under the current
				// table, or building failed, so nothing is inserted.
				string strEventMng = GetMngEvent();
				if (!string.IsNullOrEmpty(strEventMng))
				{
					//--------------------------
					//	データ
					//--------------------------
					string strEventView = ComApi.GetEventViewString(strEventMng);
					// キー操作種別を挿入する
					int index = listBoxExKeyEvent.SelectedIndex;
					// The same index is used in both collections so row i stays matched to
					// m_arrayEvent[i]. With the add row selected, the index equals Count, so the
					// entry is appended; with two entries, index 2 appends and the new row lands
					// before the add row.
					m_arrayEvent.Insert(index, strEventMng);
					listBoxExKeyEvent.Items.Insert(index, strEventView);
					// スクロールバー更新
					listBoxExKeyEvent.EnsureVisible(index + 1);


					//--------------------------
					//	ｺﾝﾄﾛｰﾙ制御
					//--------------------------
					UpdateCtrlAll();
				}
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}
		/// <summary>
		///		キー操作種別削除ボタンのクリック時処理
		/// </summary>
		/// <param name="sender">無し</param>
		/// <param name="e">無し</param>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// Delete is enabled only while a row other than the trailing add row is selected,
			// which keeps this index inside m_arrayEvent.
			try
			{
				//--------------------------
				//	データ
				//--------------------------

				int indexSelect = listBoxExKeyEvent.SelectedIndex;
				// キー操作種別を削除する
				m_arrayEvent.RemoveAt(listBoxExKeyEvent.SelectedIndex);
				listBoxExKeyEvent.Items.RemoveAt(listBoxExKeyEvent.SelectedIndex);

				// Re-selecting the old position picks the row that moved up into it. With three
				// entries, deleting index 2 leaves e0, e1 and the add row, and selects the add
				// row. The add row always remains, so the index exists.
				listBoxExKeyEvent.SelectedIndex = indexSelect;

			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}
		/// <summary>
		///		キー操作種別クリアボタンのクリック時処理
		/// </summary>
		/// <param name="sender">無し</param>
		/// <param name="e">無し</param>
		private void buttonClear_Click(object sender, EventArgs e)
		{
			try
			{

				//--------------------------
				//	データ
				//--------------------------


				// キー操作種別を削除する(すべてクリアして、操作追加を入れる)
				m_arrayEvent.Clear();
				listBoxExKeyEvent.Items.Clear();
				// The add row is put back so the list box keeps its Count + 1 shape while
				// m_arrayEvent is empty.
				listBoxExKeyEvent.Items.Add(Program.s_strAdd);
				// Selecting it raises SelectedIndexChanged, which leaves Insert enabled and
				// disables Delete and Clear.
				listBoxExKeyEvent.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}
		/// <summary>
		///		キー操作種別リストコントロールの選択変更時処理
		/// </summary>
		/// <param name="sender">無し</param>
		/// <param name="e">無し</param>
		private void listBoxExKeyEvent_SelectedIndexChanged(object sender, EventArgs e)
		{
			// コントロールの状態を更新する
			UpdateCtrlAll();
		}

		#endregion

		#region OKボタンのイベント

		/// <summary>
		/// Builds the stored string for the highlighted key. Each checked modifier is formatted
		/// through ComStrs.strsMixEventMngType[6] and followed by "+", in the fixed order SHIFT,
		/// CTRL, ALT, WIN, and the button's key code is formatted last. With Shift and Alt checked,
		/// this gives format(SHIFT) + "+" + format(ALT) + "+" + format(code).
		/// </summary>
		private string GetMngEvent()
		{
			string strEvent = string.Empty;

			try
			{
				// A button without text has no key code in the current table, so the result stays
				// empty. An index of -1 throws here, is caught, and also gives empty.
				if (!string.IsNullOrEmpty(m_buttonKey[m_iSelectKeyIndex].Text))
				{
					if (checkBoxShift.Checked)
					{
						strEvent += string.Format(ComStrs.strsMixEventMngType[6], "SHIFT");
						strEvent += "+";
					}

					if (checkBoxCtrl.Checked)
					{
						strEvent += string.Format(ComStrs.strsMixEventMngType[6], "CTRL");
						strEvent += "+";
					}

					if (checkBoxAlt.Checked)
					{
						strEvent += string.Format(ComStrs.strsMixEventMngType[6], "ALT");
						strEvent += "+";
					}

					if (checkBoxWindows.Checked)
					{
						strEvent += string.Format(ComStrs.strsMixEventMngType[6], "WIN");
						strEvent += "+";
					}

					strEvent += string.Format(ComStrs.strsMixEventMngType[6], m_buttonKey[m_iSelectKeyIndex].m_strKeyCode);
				}
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
				// Discards any partly built text so a failure yields no entry at all.
				strEvent = string.Empty;
			}

			return strEvent;
		}

		/// <summary>
		///		OKボタンのクリック時処理
		/// </summary>
		/// <param name="sender">無し</param>
		/// <param name="e">無し</param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		///		キャンセルボタンのクリック時処理
		/// </summary>
		/// <param name="sender">無し</param>
		/// <param name="e">無し</param>
		private void buttonCancel_Click(object sender, EventArgs e)
		{

		}

		#endregion


		#region キーボタンのイベント

		/// <summary>
		///		キーボタンのクリック時処理
		/// </summary>
		/// <param name="sender">無し</param>
		/// <param name="e">無し</param>
		private void buttonKey_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// Name holds the button's array index as text, set in InitKeyCtrl, so parsing it
				// gives the index to highlight.
				SetButtonExFocus(int.Parse(((Button)sender).Name));
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		#endregion

		#region カーソルキー押下時処理

		/// <summary>
		///		キー押下を通知する
		/// </summary>
		/// <param name="keyData">
		///		キーデータ
		/// </param>
		public void NotifyKeyPress(Keys keyData)
		{
			// Masking with Keys.KeyCode drops the modifier bits, so Shift+Left moves like Left;
			// any key other than the four arrows does nothing.
			try
			{
				// SHIFT/CTRLキーの除去
				Keys key = (keyData & Keys.KeyCode);

				string strEvent = String.Empty;
				int iGetIndex;
				// Each arrow case moves input focus and the highlight together, keeping
				// m_iSelectKeyIndex on the focused button; at an edge the helper returns the same
				// index and nothing moves.
				switch (key)
				{
					// 左カーソルキー
					case Keys.Left:
						{
							// 左のキーボタンを指すインデックスを取得
							iGetIndex = GetLeftKeyIndex(m_iSelectKeyIndex);
							// インデックスに該当するキーボタンにフォーカスを設定
							m_buttonKey[iGetIndex].Select();
							// ボタンの状態を更新
							SetButtonExFocus(iGetIndex);
						}
						break;

					// 右カーソルキー
					case Keys.Right:
						{
							// 右のキーボタンを指すインデックスを取得
							iGetIndex = GetRightKeyIndex(m_iSelectKeyIndex);
							// インデックスに該当するキーボタンにフォーカスを設定
							m_buttonKey[iGetIndex].Select();
							// ボタンの状態を更新
							SetButtonExFocus(iGetIndex);
						}
						break;

					// 上カーソルキー
					case Keys.Up:
						{
							// 上のキーボタンを指すインデックスを取得
							iGetIndex = GetUpKeyIndex(m_iSelectKeyIndex);
							// インデックスに該当するキーボタンにフォーカスを設定
							m_buttonKey[iGetIndex].Select();
							// ボタンの状態を更新
							SetButtonExFocus(iGetIndex);

							// スクロールバー処理のためのインデックス取得
							int iIndex = iGetIndex / s_iKeyWidthNum;
							// スクロールバー処理
							if (iIndex > 0)
							{
								// 選択ボタンの一つ（行）前のボタン
								panelKeyEvent.ScrollControlIntoView(m_buttonKey[(iIndex - 1) * s_iKeyWidthNum]);
							}
						}
						// Scrolling the first button of the row above into view keeps one row of
						// context visible: index 12 is row 2, so button 5 is shown. Row 0 has no
						// row above and is not scrolled.
						break;

					// 下カーソルキー
					case Keys.Down:
						{
							// 下のキーボタンを指すインデックスを取得
							iGetIndex = GetDownKeyIndex(m_iSelectKeyIndex);
							// インデックスに該当するキーボタンにフォーカスを設定
							m_buttonKey[iGetIndex].Select();
							// ボタンの状態を更新
							SetButtonExFocus(iGetIndex);

							// スクロールバー処理のためのインデックス取得
							int iIndex = iGetIndex / s_iKeyWidthNum;
							// スクロールバー処理
							if (iIndex + 1 < m_buttonKey.Length / s_iKeyWidthNum)
							{
								// 選択ボタンの一つ（行）後のボタン
								panelKeyEvent.ScrollControlIntoView(m_buttonKey[(iIndex + 1) * s_iKeyWidthNum]);
							}
						}
						// Down likewise shows the row below. There are 155 / 5 = 31 rows, so index
						// 152 in row 30 fails 31 < 31 and is not scrolled, while index 12 scrolls
						// button 15 into view.
						break;
				}
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
			}
		}
		#endregion

		#endregion

		#region 操作選択にチェックボックス

		/// <summary>
		/// Picks a neighbour of panelKeyEvent (tab index 10) in tab order: bShift true gives
		/// checkBoxWindows (9), false gives buttonOK (11).
		/// </summary>
		public void SetNextFocus(bool bShift)
		{
			if (bShift)
			{
				checkBoxWindows.Focus();
			}
			else
			{
				buttonOK.Focus();
			}
		}

		/// <summary>
		/// SHIFTチェックボックスチェック変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxShift_CheckedChanged(object sender, EventArgs e)
		{
			// Relabels every key button for the new modifier combination, then focuses button 0;
			// m_iSelectKeyIndex itself is not changed here.
			try
			{
				// コントロール設定
				UpdateCtrlKey();
				m_buttonKey[0].Select();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// CTRLチェックボックスチェック変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxCtrl_CheckedChanged(object sender, EventArgs e)
		{
			// Same refresh as for Shift; Ctrl changes the table only when Alt is also checked.
			try
			{
				// コントロール設定
				UpdateCtrlKey();
				m_buttonKey[0].Select();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// ALTチェックボックスチェック変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxAlt_CheckedChanged(object sender, EventArgs e)
		{
			// Alt changes the table only together with Ctrl.
			try
			{
				// コントロール設定
				UpdateCtrlKey();
				m_buttonKey[0].Select();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// WINチェックボックスチェック変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxWindows_CheckedChanged(object sender, EventArgs e)
		{
			// UpdateCtrlKey does not read checkBoxWindows, so the labels come out the same; only
			// GetMngEvent uses this box.
			try
			{
				// コントロール設定
				UpdateCtrlKey();
				m_buttonKey[0].Select();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// キーコントロール更新
		/// </summary>
		private void UpdateCtrlKey()
		{
			try
			{
				// SHIFTチェックボックスの状況取得
				bool bShift = checkBoxShift.Checked;
				// CTRLチェックボックスの状況取得
				bool bCtrl = checkBoxCtrl.Checked;
				// ALTチェックボックスの状況取得
				bool bAlt = checkBoxAlt.Checked;
				// キーボタンコントロール定義
				string[] strsKeyCode;
				// Tables are tested from most modifiers to fewest. Shift+Ctrl without Alt
				// therefore uses the Shift table, and Ctrl or Alt alone uses the normal table.
				if ((bShift == true) && (bCtrl == true) && (bAlt == true))
				{
					strsKeyCode = ComStrs.strsKeyCodeShiftCtrlAlt;
				}
				else if ((bCtrl == true) && (bAlt == true))
				{
					strsKeyCode = ComStrs.strsKeyCodeCtrlAlt;
				}
				else if (bShift == true)
				{
					strsKeyCode = ComStrs.strsKeyCodeShift;
				}
				else
				{
					strsKeyCode = ComStrs.strsKeyCodeNormal;
				}

				// ShiftチェックBoxのSHIFT状態によって、キーコードが入力されているものと、されていないものがある
				for (int iLoop = 0; iLoop < m_buttonKey.Length; iLoop++)
				{
					// If a table is shorter than 155, the remaining buttons get an empty code and
					// empty text, which GetMngEvent treats as no key.
					if (iLoop < strsKeyCode.Length)
					{
						m_buttonKey[iLoop].m_strKeyCode = strsKeyCode[iLoop];
						// The caption is display text, while m_strKeyCode keeps the raw code that
						// GetMngEvent stores.
						m_buttonKey[iLoop].Text = ComApi.GetViewKeyCodeString(strsKeyCode[iLoop]);
					}
					else
					{
						m_buttonKey[iLoop].m_strKeyCode = String.Empty;
						m_buttonKey[iLoop].Text = String.Empty;
					}
				}
			}
			catch (Exception e)
			{
				ComApi.OutputEventLog(e);
			}
		}

		private void panelKeyEvent_Enter(object sender, EventArgs e)
		{
			try
			{
				// When focus enters the panel, it is handed to the highlighted button so the
				// keyboard cursor resumes there; before the grid exists, the error is only logged.
				m_buttonKey[m_iSelectKeyIndex].Select();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		#endregion
	}
}
