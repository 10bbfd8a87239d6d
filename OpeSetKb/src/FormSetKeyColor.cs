/*
 * Dialog for editing one font-and-color record. The caller copies a record in with SetFontInfo,
 * shows the form, and reads FontInfo afterwards. SetFontInfo must run before the form is shown,
 * because Load reads m_FontInfo once to fill the controls. The two color buttons hold the chosen
 * colors in their BackColor until OK writes every control back into m_FontInfo. DialogResult is OK
 * only after a successful OK click; any other way of closing reports Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetKb
{
	public partial class FormSetKeyColor : Form
	{
	#region 定数データ

		///------------------------------------------------------------
		/// <summary>
		///		フォントサイズの下限
		/// </summary>
		///------------------------------------------------------------
		private const int FONT_SIZE_MIN = 8;

		///------------------------------------------------------------
		/// <summary>
		///		フォントサイズの上限
		/// </summary>
		///------------------------------------------------------------
		private const int FONT_SIZE_MAX = 96;

	#endregion

	#region メンバ変数

		///------------------------------------------------------------
		/// <summary>
		///		フォント情報
		/// </summary>
		///------------------------------------------------------------
		private FontInfo m_FontInfo = new FontInfo();

	#endregion

	#region コンストラクタ

		///------------------------------------------------------------
		/// <summary>
		///		コンストラクタ
		/// </summary>
		///------------------------------------------------------------
		public FormSetKeyColor()
		{
			// InitializeComponent sets the size spinner's bounds from FONT_SIZE_MIN and
			// FONT_SIZE_MAX (8 to 96), and Load checks the stored size against those bounds.
			InitializeComponent();

			// 既定の結果はキャンセル
			DialogResult = DialogResult.Cancel;
		}

	#endregion

	#region プロパティ

		///------------------------------------------------------------
		/// <summary>
		///		フォント情報
		/// </summary>
		/// <value>得られたフォント情報</value>
		///------------------------------------------------------------
		public FontInfo FontInfo
		{
			// Returns the form's own record. After OK it holds the edited values; otherwise it
			// keeps the copied values, except for a size that Load may have reset.
			get { return m_FontInfo; }
		}

	#endregion

	#region パブリック メソッド

		///------------------------------------------------------------
		/// <summary>
		///		フォント情報を設定する
		/// </summary>
		/// <param name="fiOrg">元となるフォント情報</param>
		///------------------------------------------------------------
		public void SetFontInfo(ref FontInfo fiOrg)
		{
			// 元となるフォント情報のコピーを作成
			ComApi.CopyFontInfo(ref fiOrg, ref m_FontInfo);
		}

	#endregion

	#region イベント ハンドラ

		///------------------------------------------------------------
		/// <summary>
		///		画面表示の際の処理を行う
		/// </summary>
		/// <param name="sender">コントロール</param>
		/// <param name="e">イベント データ</param>
		///------------------------------------------------------------
		private void FormSetKeyColor_Load(object sender, EventArgs e)
		{
			try
			{
				// エンター・エスケープキーでのボタン動作を設定
				AcceptButton = buttonOK;
				CancelButton = buttonCancel;

				// ｺﾝﾎﾞﾎﾞｯｸｽにｼｽﾃﾑに登録されているﾌｫﾝﾄを登録
				System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
				// The list holds only installed family names, and the combo box is a drop-down
				// list, so only these names can be chosen.
				FontFamily[] afamFonts = ifc.Families;
				comboBoxFont.Items.Clear();
				foreach (FontFamily fam in afamFonts)
				{
					comboBoxFont.Items.Add(fam.Name);
				}

				// 初期表示するデータを設定
				int iIndex = comboBoxFont.FindStringExact(m_FontInfo.strName);
				// If the stored name is not installed, a fixed fallback name is tried. If that is
				// missing too, nothing is selected, and OK then stores the combo box's unselected
				// text.
				if (iIndex == -1)
				{
					iIndex = comboBoxFont.FindStringExact("ＭＳ Ｐゴシック");
				}
				if (iIndex != -1)
				{
					comboBoxFont.SelectedIndex = iIndex;
				}
				// The spinner throws if Value is set outside Minimum..Maximum, so an out-of-range
				// size is replaced first. For example, 4 becomes ComDefine.DEF_SIZE_FONT, while 12
				// is kept.
				if (m_FontInfo.iSize < numericUpDownFontSize.Minimum || m_FontInfo.iSize > numericUpDownFontSize.Maximum)
				{
					m_FontInfo.iSize = ComDefine.DEF_SIZE_FONT;
				}
				numericUpDownFontSize.Value = m_FontInfo.iSize;
				checkBoxBold.Checked = m_FontInfo.bBold;
				// Clearing the text makes the button show only its color swatch.
				buttonStringColor.Text = "";
				// iText and iBack are Win32 color integers; buttonOK_Click converts them back with
				// ColorTranslator.ToWin32.
				buttonStringColor.BackColor = ColorTranslator.FromWin32(m_FontInfo.iText);
				buttonBgColor.Text = "";
				buttonBgColor.BackColor = ColorTranslator.FromWin32(m_FontInfo.iBack);
			}
			catch (Exception exc)
			{
				// The form closes with the Cancel result set in the constructor, so the caller
				// sees a cancel.
				ComApi.OutputEventLog(exc);
				Close();
			}
		}

		///------------------------------------------------------------
		/// <summary>
		///		文字色のボタンがクリックされた時の処理を行う
		/// </summary>
		/// <param name="sender">コントロール</param>
		/// <param name="e">イベント データ</param>
		///------------------------------------------------------------
		private void buttonStringColor_Click(object sender, EventArgs e)
		{
			Color colorCur;
			Color colorNew;
			// The current color comes from the clicked button itself, and the button is repainted
			// only when the dialog returns a different color.
			colorCur = ((Button)sender).BackColor;
			colorNew = ComApi.GetColorDialogColor(colorCur);
			if (colorNew != colorCur)
			{
				buttonStringColor.BackColor = colorNew;
			}
		}

		///------------------------------------------------------------
		/// <summary>
		///		背景色のボタンがクリックされた時の処理を行う
		/// </summary>
		/// <param name="sender">コントロール</param>
		/// <param name="e">イベント データ</param>
		///------------------------------------------------------------
		private void buttonBgColor_Click(object sender, EventArgs e)
		{
			Color colorCur;
			Color colorNew;
			// Works the same way as the text color button, but for the background swatch.
			colorCur = ((Button)sender).BackColor;
			colorNew = ComApi.GetColorDialogColor(colorCur);
			if (colorNew != colorCur)
			{
				buttonBgColor.BackColor = colorNew;
			}
		}

		///------------------------------------------------------------
		/// <summary>
		///		OKボタンが押された時の処理を行う
		/// </summary>
		/// <param name="sender">コントロール</param>
		/// <param name="e">イベント データ</param>
		///------------------------------------------------------------
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// For a drop-down list, Text is the selected font name.
				m_FontInfo.strName = comboBoxFont.Text;
				m_FontInfo.iSize = (int)numericUpDownFontSize.Value;
				m_FontInfo.bBold = checkBoxBold.Checked;
				m_FontInfo.iText = ColorTranslator.ToWin32(buttonStringColor.BackColor);
				m_FontInfo.iBack = ColorTranslator.ToWin32(buttonBgColor.BackColor);

				// The result is set before Close so the caller of ShowDialog sees OK. If a step
				// above throws, the error is logged, the form stays open, and m_FontInfo may hold
				// only some of the new values.
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception exc)
			{
				ComApi.OutputEventLog(exc);
			}
		}

		///------------------------------------------------------------
		/// <summary>
		///		キャンセルボタンが押された時の処理を行う
		/// </summary>
		/// <param name="sender">コントロール</param>
		/// <param name="e">イベント データ</param>
		///------------------------------------------------------------
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// Pressing Escape reaches this handler as well, because Load makes this button the
				// CancelButton.
				DialogResult = DialogResult.Cancel;
				Close();
			}
			catch (Exception exc)
			{
				ComApi.OutputEventLog(exc);
			}
		}

		///------------------------------------------------------------
		/// <summary>
		///		フォントサイズから放れた時の処理を行う
		/// </summary>
		/// <param name="sender">コントロール</param>
		/// <param name="e">イベント データ</param>
		///------------------------------------------------------------
		private void numericUpDownFontSize_Leave(object sender, EventArgs e)
		{
			try
			{
				// Clearing the box's text leaves Value at its last valid number. Rewriting the
				// text keeps what is shown equal to the Value that OK reads.
				if (numericUpDownFontSize.Text.Equals(""))
				{
					numericUpDownFontSize.Text = numericUpDownFontSize.Value.ToString();
				}
			}
			catch (Exception exc)
			{
				ComApi.OutputEventLog(exc);
			}
		}

	#endregion
	}
}
