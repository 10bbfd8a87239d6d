/*
 * Edits the indicator settings in Program.s_siEdit.stIndicatorInfo and mirrors each one as a text
 * summary in the Program.s_clssTLVI row chosen by Program._TreeItemIndex. The constructor fills
 * those rows right away. The Load handler fills the two lists, UpdateDataAll copies the settings
 * into the controls, and UpdateCtrlAll enables or disables the controls from bUseIndicator. Each
 * change handler writes its control's value back into s_siEdit and then refreshes its own row; the
 * use-indicator checkbox refreshes every row and control. KeyDown handlers pass a control's tree
 * index to the main setup form, and SetCtrlFocus maps a tree index back to a control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using OpeLib;
using Microsoft.Win32;
using OpeSetup.Properties;

namespace OpeSetup
{
	/// <summary>
	/// インジケーターフォーム
	/// </summary>
	public partial class FormIndicator : FormEx
	{
		/// <summary>ロード済みか否か</summary>
		public bool m_bLoaded = false;

		/// <summary>
		/// インジケーターフォームを生成します。
		/// </summary>
		public FormIndicator()
			: base()
		{
			// The controls must exist before any handler can be wired or read.
			InitializeComponent();
			// Runs before the form is loaded, so the tree rows show the current settings even if
			// this page is never displayed. Program.s_siEdit and Program.s_clssTLVI must therefore
			// be ready before the form is constructed.
			UpdateTreeAll();
		}

		/// <summary>
		/// 指定された項目にフォーカスをセットする
		/// </summary>
		/// <param name="iTreeItemIndex">項目のインデックス</param>
		public override void SetCtrlFocus(int iTreeItemIndex)
		{
			// Maps a tree row back to the control that edits it; any index not listed here is
			// ignored and focus stays where it is.
			switch ((Program._TreeItemIndex)iTreeItemIndex)
			{
				case Program._TreeItemIndex.INDICATOR:
					this.checkBoxUseIndicator.Focus();
					break;
				case Program._TreeItemIndex.INDICATOR_POS:
					this.comboBoxViewPos.Focus();
					break;
				case Program._TreeItemIndex.INDICATOR_FONTNAME:
					this.comboBoxExFontName.Focus();
					break;
				case Program._TreeItemIndex.INDICATOR_FONTSIZE:
					this.numericUpDownFontSize.Focus();
					break;
				case Program._TreeItemIndex.INDICATOR_BOLD:
					this.checkBoxBold.Focus();
					break;
				case Program._TreeItemIndex.INDICATOR_TEXT:
					this.buttonText.Focus();
					break;
				case Program._TreeItemIndex.INDICATOR_BACK:
					this.buttonBack.Focus();
					break;
				case Program._TreeItemIndex.INDICATOR_TIME:
					this.numericUpDownViewTime.Focus();
					break;
			}
		}

		/// <summary>
		/// フォームロード時処理
		/// </summary>
		/// <param name="sender">(未使用)</param>
		/// <param name="e">(未使用)</param>
		private void FormIndicator_Load(object sender, EventArgs e)
		{
			// Set first, before anything in the try block can fail, so the flag is true even when
			// loading throws.
			this.m_bLoaded = true;

			try
			{
				int index;
				// Adds exactly five entries, indices 0 to 4. The list index is stored directly as
				// iBasePosType, so list order must match the order of
				// ComStrs.strsBasePositionType.
				for (index = 0; index <= 4; index++)
				{
					comboBoxViewPos.Items.Add(ComStrs.strsBasePositionType[index]);
				}

				// Only the family names of installed fonts are listed, so a stored font name that
				// is not installed cannot be selected.
				System.Drawing.Text.InstalledFontCollection fonts =
					new System.Drawing.Text.InstalledFontCollection();
				foreach (FontFamily font1 in fonts.Families)
				{
					comboBoxExFontName.Items.Add(font1.Name);
				}

				// Must follow the list fills, because UpdateDataAll selects by index and by exact
				// name in these lists.
				UpdateDataAll();
				// Runs after the data is in the controls so that the enabled states match the
				// loaded bUseIndicator.
				UpdateCtrlAll();
			}
			catch (Exception ex)
			{
				// Any failure while loading is logged and the page stays open, possibly with
				// partly filled lists.
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// コントロールの表示を現在の設定値を基に更新する。
		/// </summary>
		public void UpdateDataAll()
		{
			try
			{
				// Assigning the same value does not raise CheckedChanged, so this does not re-run
				// the tree and control refresh unless the value differs.
				checkBoxUseIndicator.Checked = Program.s_siEdit.stIndicatorInfo.bUseIndicator;
				// Changing SelectedIndex raises comboBoxViewPos_SelectedIndexChanged, which writes
				// the same index back and refreshes its tree row.
				this.comboBoxViewPos.SelectedIndex = Program.s_siEdit.stIndicatorInfo.stViewPosInfo.iBasePosType;
				// Exact match on the stored name; -1 means it is not among the installed family
				// names.
				int index = this.comboBoxExFontName.FindStringExact(Program.s_siEdit.stIndicatorInfo.stFontInfo.strName);
				if (index == -1)
				{
					// Falls back to one fixed family name. If that is also missing, the selection
					// is left unchanged and strName keeps its stored value.
					index = this.comboBoxExFontName.FindStringExact("ＭＳ Ｐゴシック");
				}
				if (index != -1)
				{
					this.comboBoxExFontName.SelectedIndex = index;
				}
				// NumericUpDown rejects values outside 8 to 96 by throwing. For example, iSize 100
				// jumps to the catch block, so the bold and view time controls are not updated.
				this.numericUpDownFontSize.Value = Program.s_siEdit.stIndicatorInfo.stFontInfo.iSize;
				checkBoxBold.Checked = Program.s_siEdit.stIndicatorInfo.stFontInfo.bBold;
				// Converts milliseconds to seconds with one decimal. For example, 2500 becomes
				// 2.5. A value of 1234 becomes 1.2, and the ValueChanged handler then stores 1200.
				// Values outside 1.0 to 30.0 seconds throw, just as the font size does.
				this.numericUpDownViewTime.Value = Decimal.Round(Program.s_siEdit.stIndicatorInfo.iViewTime / 1000m, 1);
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// TreeViewの表示を現在の設定値を基に更新する。
		/// </summary>
		public void UpdateTreeAll()
		{
			// Every tree row for this page hangs off the use-indicator row, so refreshing it
			// refreshes them all.
			UpdateTreeUseIndicator();
		}

		/// <summary>
		/// TreeView上の項目[インジケーター表示を利用する]の表示を現在の設定値を基に更新する。
		/// </summary>
		private void UpdateTreeUseIndicator()
		{
			// Shows ○ when the indicator is used and × when it is not.
			string strValue = String.Empty;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				strValue = "○";
			}
			else
			{
				strValue = "×";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR].SubItems[1].Text = strValue;

			// Each of the following rows also depends on bUseIndicator and reads "使用しない" while the
			// indicator is off, so all of them are redone whenever this flag changes.
			UpdateTreeViewPos();
			UpdateTreeFontName();
			UpdateTreeFontSize();
			UpdateTreeBold();
			UpdateTreeText();
			UpdateTreeBack();
			UpdateTreeViewTime();
		}

		/// <summary>
		/// TreeView上の項目[表示位置]の表示を現在の設定値を基に更新する。
		/// </summary>
		private void UpdateTreeViewPos()
		{
			string strValue = string.Empty;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				// iBasePosType is used as an index into the same string table that fills
				// comboBoxViewPos.
				strValue = ComStrs.strsBasePositionType[Program.s_siEdit.stIndicatorInfo.stViewPosInfo.iBasePosType];
			}
			else
			{
				strValue = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR_POS].SubItems[1].Text = strValue;
		}

		/// <summary>
		/// TreeView上の項目[フォント]の表示を現在の設定値を基に更新する。
		/// </summary>
		private void UpdateTreeFontName()
		{
			string strValue = string.Empty;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				strValue = Program.s_siEdit.stIndicatorInfo.stFontInfo.strName;
			}
			else
			{
				strValue = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR_FONTNAME].SubItems[1].Text = strValue;
		}

		/// <summary>
		/// TreeView上の項目[フォントサイズ]の表示を現在の設定値を基に更新する。
		/// </summary>
		private void UpdateTreeFontSize()
		{
			try
			{
				string strValue = string.Empty;
				if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
				{
					// For example, iSize 12 is shown as "12pt".
					strValue = string.Format("{0}pt",
						Program.s_siEdit.stIndicatorInfo.stFontInfo.iSize);
				}
				else
				{
					strValue = "使用しない";
				}
				Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR_FONTSIZE].SubItems[1].Text = strValue;
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// TreeView上の項目[太字で表示する]の表示を現在の設定値を基に更新する。
		/// </summary>
		private void UpdateTreeBold()
		{
			string strValue = string.Empty;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				if (Program.s_siEdit.stIndicatorInfo.stFontInfo.bBold)
				{
					strValue = "○";
				}
				else
				{
					strValue = "×";
				}
			}
			else
			{
				strValue = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR_BOLD].SubItems[1].Text = strValue;
		}

		/// <summary>
		/// TreeView上の項目[文字色]の表示を現在の設定値を基に更新する。
		/// </summary>
		private void UpdateTreeText()
		{
			string strValue = string.Empty;
			// This stays at the window color when the indicator is off, so no stale color remains
			// on the row.
			System.Drawing.Color color = System.Drawing.SystemColors.Window;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				// iText is read as a Win32 COLORREF with red in the low byte, the same layout that
				// buttonText_Click writes. While in use, the row shows the color as its background
				// with empty text.
				color = ColorTranslator.FromWin32(Program.s_siEdit.stIndicatorInfo.stFontInfo.iText);
			}
			else
			{
				strValue = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR_TEXT].SubItems[1].Text = strValue;
			Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR_TEXT].SubItems[1].BackColor = color;
		}

		/// <summary>
		/// TreeView上の項目[背景色]の表示を現在の設定値を基に更新する。
		/// </summary>
		private void UpdateTreeBack()
		{
			string strValue = string.Empty;
			System.Drawing.Color color = System.Drawing.SystemColors.Window;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				// Same layout and display rule as UpdateTreeText, using iBack.
				color = ColorTranslator.FromWin32(Program.s_siEdit.stIndicatorInfo.stFontInfo.iBack);
			}
			else
			{
				strValue = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR_BACK].SubItems[1].Text = strValue;
			Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR_BACK].SubItems[1].BackColor = color;
		}

		/// <summary>
		/// TreeView上の項目[表示時間]の表示を現在の設定値を基に更新する。
		/// </summary>
		private void UpdateTreeViewTime()
		{
			try
			{
				string strValue = string.Empty;
				if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
				{
					// Milliseconds to seconds with one decimal. For example, 2500 is shown as
					// "2.5秒".
					strValue = string.Format("{0:0.0}秒",
						Program.s_siEdit.stIndicatorInfo.iViewTime / 1000.0f);
				}
				else
				{
					strValue = "使用しない";
				}
				Program.s_clssTLVI[(int)Program._TreeItemIndex.INDICATOR_TIME].SubItems[1].Text = strValue;
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// コントロールの状態を現在の設定値を基に更新する。
		/// </summary>
		public void UpdateCtrlAll()
		{
			// Only changes which controls are enabled and the button colors; control values are
			// set by UpdateDataAll.
			UpdateCtrlUseIndicator();
		}

		/// <summary>
		/// 現在の設定値に基づき、[インジケーター表示を利用する]の利用可否を反映。
		/// </summary>
		private void UpdateCtrlUseIndicator()
		{
			// The use-indicator checkbox itself stays enabled; only the seven dependent controls
			// follow bUseIndicator.
			UpdateCtrlViewPos();
			UpdateCtrlFontName();
			UpdateCtrlFontSize();
			UpdateCtrlBold();
			UpdateCtrlText();
			UpdateCtrlBack();
			UpdateCtrlViewTime();
		}

		/// <summary>
		/// 現在の設定値に基づき、[表示位置]の利用可否を反映。
		/// </summary>
		private void UpdateCtrlViewPos()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				bEnabled = true;
			}
			this.comboBoxViewPos.Enabled = bEnabled;
		}

		/// <summary>
		/// 現在の設定値に基づき、[フォント]の利用可否を反映。
		/// </summary>
		private void UpdateCtrlFontName()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				bEnabled = true;
			}
			this.comboBoxExFontName.Enabled = bEnabled;
		}

		/// <summary>
		/// 現在の設定値に基づき、[フォントサイズ]の利用可否を反映。
		/// </summary>
		private void UpdateCtrlFontSize()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				bEnabled = true;
			}
			this.numericUpDownFontSize.Enabled = bEnabled;
		}

		/// <summary>
		/// 現在の設定値に基づき、[太字で表示する]の利用可否を反映。
		/// </summary>
		private void UpdateCtrlBold()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				bEnabled = true;
			}
			this.checkBoxBold.Enabled = bEnabled;
		}

		/// <summary>
		/// 現在の設定値に基づき、[文字色]の利用可否を反映。
		/// </summary>
		private void UpdateCtrlText()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				bEnabled = true;
			}
			this.buttonText.Enabled = bEnabled;
			// The button's back color shows the stored color even while the button is disabled.
			// buttonText_Click uses this color as the dialog's starting value and as the
			// "unchanged" test.
			this.buttonText.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stIndicatorInfo.stFontInfo.iText);
		}

		/// <summary>
		/// 現在の設定値に基づき、[背景色]の利用可否を反映。
		/// </summary>
		private void UpdateCtrlBack()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				bEnabled = true;
			}
			this.buttonBack.Enabled = bEnabled;
			// Same rule as UpdateCtrlText: buttonBack_Click reads this back color as the current
			// color.
			this.buttonBack.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stIndicatorInfo.stFontInfo.iBack);
		}

		/// <summary>
		/// 現在の設定値に基づき、[表示時間]の利用可否を反映。
		/// </summary>
		private void UpdateCtrlViewTime()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stIndicatorInfo.bUseIndicator)
			{
				bEnabled = true;
			}
			this.numericUpDownViewTime.Enabled = bEnabled;
		}

		/// <summary>
		/// [インジケーター表示を利用する]CheckBoxのチェック状態変更イベント
		/// </summary>
		/// <param name="sender">[インジケーター表示を利用する]CheckBox</param>
		/// <param name="e">(未使用)</param>
		private void checkBoxUseIndicator_CheckedChanged(object sender, EventArgs e)
		{
			// The setting is written before both refreshes because they read s_siEdit rather than
			// the checkbox.
			Program.s_siEdit.stIndicatorInfo.bUseIndicator = checkBoxUseIndicator.Checked;
			UpdateCtrlUseIndicator();
			UpdateTreeUseIndicator();
		}

		/// <summary>
		/// [表示位置]ComboBoxの選択変更イベント
		/// </summary>
		/// <param name="sender">[表示位置]ComboBox</param>
		/// <param name="e">(未使用)</param>
		private void comboBoxViewPos_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The list index is stored as is; it indexes ComStrs.strsBasePositionType when the
				// tree row is refreshed.
				Program.s_siEdit.stIndicatorInfo.stViewPosInfo.iBasePosType = comboBoxViewPos.SelectedIndex;
				UpdateTreeViewPos();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// [フォント]ComboBoxの選択変更イベント
		/// </summary>
		/// <param name="sender">[フォント]ComboBox</param>
		/// <param name="e">(未使用)</param>
		private void comboBoxExFontName_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Stores the displayed family name, which UpdateDataAll later finds again with
			// FindStringExact.
			Program.s_siEdit.stIndicatorInfo.stFontInfo.strName = comboBoxExFontName.SelectedItem.ToString();
			UpdateTreeFontName();
		}

		/// <summary>
		/// [フォントサイズ]NumericUpDownの値変更イベント
		/// </summary>
		/// <param name="sender">[フォントサイズ]NumericUpDown</param>
		/// <param name="e">(未使用)</param>
		private void numericUpDownFontSize_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The control has no decimal places, so the cast keeps the whole value, for
				// example 14.
				Program.s_siEdit.stIndicatorInfo.stFontInfo.iSize = (int)(numericUpDownFontSize.Value);
				UpdateTreeFontSize();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// [太字で表示する]CheckBoxのチェック状態変更イベント
		/// </summary>
		/// <param name="sender">[太字で表示する]CheckBox</param>
		/// <param name="e">(未使用)</param>
		private void checkBoxBold_CheckedChanged(object sender, EventArgs e)
		{
			Program.s_siEdit.stIndicatorInfo.stFontInfo.bBold = checkBoxBold.Checked;
			UpdateTreeBold();
		}

		#region ■ 文字色／背景色 ボタン

		/// <summary>
		/// 文字色ボタンのクリックイベント
		/// </summary>
		/// <param name="sender">ボタン</param>
		/// <param name="e">(未使用)</param>
		private void buttonText_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog starts from the button's current back color, which UpdateCtrlText set
				// from iText.
				System.Drawing.Color colorNew = ComApi.GetColorDialogColor(((Button)sender).BackColor);
				// Nothing is stored or refreshed when the returned color equals the current one.
				if (colorNew != ((Button)sender).BackColor)
				{
					// Builds BGR hex and parses it to an int in Win32 COLORREF layout. For
					// example, R=0x12, G=0x34, B=0x56 gives "563412", which is 0x563412, and
					// ColorTranslator.FromWin32 reads that back as the same color.
					Program.s_siEdit.stIndicatorInfo.stFontInfo.iText =
						Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", colorNew.B, colorNew.G, colorNew.R), 16);

					// The button is recolored before the tree row so that the next click compares
					// against the new color.
					UpdateCtrlText();
					UpdateTreeText();
				}
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// 背景色ボタンのクリックイベント
		/// </summary>
		/// <param name="sender">ボタン</param>
		/// <param name="e">(未使用)</param>
		private void buttonBack_Click(object sender, EventArgs e)
		{
			try
			{
				System.Drawing.Color colorNew = ComApi.GetColorDialogColor(((Button)sender).BackColor);
				if (colorNew != ((Button)sender).BackColor)
				{
					// Same BGR packing as buttonText_Click, stored in iBack.
					Program.s_siEdit.stIndicatorInfo.stFontInfo.iBack =
						Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", colorNew.B, colorNew.G, colorNew.R), 16);

					UpdateCtrlBack();
					UpdateTreeBack();
				}
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		#endregion

		/// <summary>
		/// [表示時間]NumericUpDownの値変更イベント
		/// </summary>
		/// <param name="sender">[表示時間]NumericUpDown</param>
		/// <param name="e">(未使用)</param>
		private void numericUpDownViewTime_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Seconds to milliseconds. For example, 2.5 gives 2500m and then 2500. The range
				// 1.0 to 30.0 keeps the result between 1000 and 30000.
				Program.s_siEdit.stIndicatorInfo.iViewTime = (int)(float)(numericUpDownViewTime.Value * 1000m);
				UpdateTreeViewTime();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// NumericUpDownフォーカス受信イベント
		/// </summary>
		/// <param name="sender">フォーカスを受け取ったNumericUpDown</param>
		/// <param name="e">(未使用)</param>
		private void numericUpDownFontSize_Enter(object sender, EventArgs e)
		{
			// Called each time the font size field gains focus, before any typing.
			ComApi.ChangeFepStatus(false);
		}

		/// <summary>
		/// [表示時間]NumericUpDownフォーカス受信イベント
		/// </summary>
		/// <param name="sender">フォーカスを受け取ったNumericUpDown</param>
		/// <param name="e">(未使用)</param>
		private void numericUpDownViewTime_Enter(object sender, EventArgs e)
		{
			// Same call as for the font size field, made when the view time field gains focus.
			ComApi.ChangeFepStatus(false);
		}

		/// <summary>
		/// [インジケーター表示を利用する]CheckBoxキーダウンイベント
		/// </summary>
		/// <param name="sender">[インジケーター表示を利用する]CheckBox</param>
		/// <param name="e">キーイベント引数</param>
		private void checkBoxUseIndicator_KeyDown(object sender, KeyEventArgs e)
		{
			// ツリー位置フォーカスセット処理
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INDICATOR);
		}

		/// <summary>
		/// [表示位置]ComboBoxのキーダウンイベント
		/// </summary>
		/// <param name="sender">[表示位置]ComboBox</param>
		/// <param name="e">キーイベント引数</param>
		private void comboBoxViewPos_KeyDown(object sender, KeyEventArgs e)
		{
			// ツリー位置フォーカスセット処理
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INDICATOR_POS);
		}

		/// <summary>
		/// [フォント]ComboBoxのキーダウンイベント
		/// </summary>
		/// <param name="sender">[フォント]ComboBox</param>
		/// <param name="e">キーイベント引数</param>
		private void comboBoxExFontName_KeyDown(object sender, KeyEventArgs e)
		{
			// ツリー位置フォーカスセット処理
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INDICATOR_FONTNAME);
		}

		/// <summary>
		/// [フォントサイズ]NumericUpDownのキーダウンイベント
		/// </summary>
		/// <param name="sender">[フォントサイズ]NumericUpDown</param>
		/// <param name="e">キーイベント引数</param>
		private void numericUpDownFontSize_KeyDown(object sender, KeyEventArgs e)
		{
			// ツリー位置フォーカスセット処理
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INDICATOR_FONTSIZE);
		}

		/// <summary>
		/// [太字で表示する]CheckBoxのキーダウンイベント
		/// </summary>
		/// <param name="sender">[太字で表示する]CheckBox</param>
		/// <param name="e">キーイベント引数</param>
		private void checkBoxBold_KeyDown(object sender, KeyEventArgs e)
		{
			// ツリー位置フォーカスセット処理
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INDICATOR_BOLD);
		}

		/// <summary>
		/// [文字色]ButtonのKeyDownイベント
		/// </summary>
		/// <param name="sender">[文字色]Button</param>
		/// <param name="e">キーイベント引数</param>
		private void buttonText_KeyDown(object sender, KeyEventArgs e)
		{
			// ツリー位置フォーカスセット処理
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INDICATOR_TEXT);
		}

		/// <summary>
		/// [背景色]ButtonのKeyDownイベント
		/// </summary>
		/// <param name="sender">[背景色]Button</param>
		/// <param name="e">キーイベント引数</param>
		private void buttonBack_KeyDown(object sender, KeyEventArgs e)
		{
			// ツリー位置フォーカスセット処理
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INDICATOR_BACK);
		}

		/// <summary>
		/// [表示時間]NumericUpDownのKeyDownイベント
		/// </summary>
		/// <param name="sender">[表示時間]NumericUpDown</param>
		/// <param name="e">キーイベント引数</param>
		private void numericUpDownViewTime_KeyDown(object sender, KeyEventArgs e)
		{
			// ツリー位置フォーカスセット処理
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INDICATOR_TIME);
		}
	}
}
