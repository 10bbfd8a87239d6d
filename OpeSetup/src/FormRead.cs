/*
 * Provides the settings page for the read-aloud feature. It edits the read type, display position,
 * font name, size, bold flag, and text and background colours held in Program.s_siEdit.stReadInfo.
 * Each edit flows one way: a control event writes the shared setting, an UpdateCtrl* method resets
 * enabling and redraws the preview, and an UpdateTree* method rewrites the matching cell in
 * Program.s_clssTLVI. Both chains start at the read type and cascade to every dependent row, and
 * they key off stVoiceInfo.bUseVoice and whether iReadType equals _ReadType.VIEW_ON. The
 * constructor fills the tree cells at once, but the combo lists, control values and enabling wait
 * for Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using OpeLib;
using OpeCtrlLib;

namespace OpeSetup
{
	/// <summary>
	/// Borderless settings page that holds no settings of its own except the two colours mirrored
	/// into the colour buttons; everything else is read from and written to Program.s_siEdit.
	/// </summary>
	public class FormRead : FormEx
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelRead;
		private System.Windows.Forms.ComboBox comboBoxReadType;
		private System.Windows.Forms.GroupBox groupBoxExpanDisp;
		private System.Windows.Forms.CheckBox checkBoxBold;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Label labelUnitFontSize;
		private OpeCtrlLib.ComboBoxEx comboBoxExFontName;
		private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
		private System.Windows.Forms.Label labelFontSize;
		private System.Windows.Forms.Label labelFontName;
		private System.Windows.Forms.GroupBox groupBoxEx;
		/// <summary>
		/// Docked to fill the sample group box; its Paint handler draws the sample text from the
		/// current font settings and colour buttons.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxEx;
		/// <summary>
		/// Its BackColor is the working copy of the text colour: the preview paints with it and the
		/// colour dialog starts from it.
		/// </summary>
		private System.Windows.Forms.Button buttonText;
		private System.Windows.Forms.ComboBox comboBoxViewPosType;
		private System.Windows.Forms.Label labelViewPos;
		private System.Windows.Forms.Label labelBack;
		private System.Windows.Forms.Label labelText;

		/// <summary>
		/// Set to true as the first step of Load and never cleared here, so it marks that the combo
		/// lists have been filled.
		/// </summary>
		public bool m_bLoaded = false;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing )
		{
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
			this.labelRead = new System.Windows.Forms.Label();
			this.comboBoxReadType = new System.Windows.Forms.ComboBox();
			this.groupBoxExpanDisp = new System.Windows.Forms.GroupBox();
			this.checkBoxBold = new System.Windows.Forms.CheckBox();
			this.buttonBack = new System.Windows.Forms.Button();
			this.labelUnitFontSize = new System.Windows.Forms.Label();
			this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
			this.labelFontSize = new System.Windows.Forms.Label();
			this.labelFontName = new System.Windows.Forms.Label();
			this.groupBoxEx = new System.Windows.Forms.GroupBox();
			this.pictureBoxEx = new System.Windows.Forms.PictureBox();
			this.buttonText = new System.Windows.Forms.Button();
			this.comboBoxViewPosType = new System.Windows.Forms.ComboBox();
			this.labelViewPos = new System.Windows.Forms.Label();
			this.labelBack = new System.Windows.Forms.Label();
			this.labelText = new System.Windows.Forms.Label();
			this.comboBoxExFontName = new OpeCtrlLib.ComboBoxEx();
			this.groupBoxExpanDisp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
			this.groupBoxEx.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx)).BeginInit();
			this.SuspendLayout();
			// 
			// labelRead
			// 
			this.labelRead.AutoSize = true;
			this.labelRead.Location = new System.Drawing.Point(12, 15);
			this.labelRead.Name = "labelRead";
			this.labelRead.Size = new System.Drawing.Size(129, 12);
			this.labelRead.TabIndex = 0;
			this.labelRead.Text = "読み上げ機能の設定(&K)：";
			// 
			// comboBoxReadType
			// 
			this.comboBoxReadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxReadType.FormattingEnabled = true;
			this.comboBoxReadType.Location = new System.Drawing.Point(162, 12);
			this.comboBoxReadType.Name = "comboBoxReadType";
			this.comboBoxReadType.Size = new System.Drawing.Size(160, 20);
			this.comboBoxReadType.TabIndex = 1;
			this.comboBoxReadType.SelectedIndexChanged += new System.EventHandler(this.comboBoxReadType_SelectedIndexChanged);
			this.comboBoxReadType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxReadType_KeyDown);
			// 
			// groupBoxExpanDisp
			// 
			this.groupBoxExpanDisp.Controls.Add(this.checkBoxBold);
			this.groupBoxExpanDisp.Controls.Add(this.buttonBack);
			this.groupBoxExpanDisp.Controls.Add(this.labelUnitFontSize);
			this.groupBoxExpanDisp.Controls.Add(this.comboBoxExFontName);
			this.groupBoxExpanDisp.Controls.Add(this.numericUpDownFontSize);
			this.groupBoxExpanDisp.Controls.Add(this.labelFontSize);
			this.groupBoxExpanDisp.Controls.Add(this.labelFontName);
			this.groupBoxExpanDisp.Controls.Add(this.groupBoxEx);
			this.groupBoxExpanDisp.Controls.Add(this.buttonText);
			this.groupBoxExpanDisp.Controls.Add(this.comboBoxViewPosType);
			this.groupBoxExpanDisp.Controls.Add(this.labelViewPos);
			this.groupBoxExpanDisp.Controls.Add(this.labelBack);
			this.groupBoxExpanDisp.Controls.Add(this.labelText);
			this.groupBoxExpanDisp.Location = new System.Drawing.Point(12, 33);
			this.groupBoxExpanDisp.Name = "groupBoxExpanDisp";
			this.groupBoxExpanDisp.Size = new System.Drawing.Size(323, 311);
			this.groupBoxExpanDisp.TabIndex = 2;
			this.groupBoxExpanDisp.TabStop = false;
			// 
			// checkBoxBold
			// 
			this.checkBoxBold.AutoSize = true;
			this.checkBoxBold.Location = new System.Drawing.Point(17, 95);
			this.checkBoxBold.Name = "checkBoxBold";
			this.checkBoxBold.Size = new System.Drawing.Size(121, 16);
			this.checkBoxBold.TabIndex = 10;
			this.checkBoxBold.Text = "太字で表示する(&L)：";
			this.checkBoxBold.UseVisualStyleBackColor = true;
			this.checkBoxBold.CheckedChanged += new System.EventHandler(this.checkBoxBold_CheckedChanged);
			this.checkBoxBold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxBold_KeyDown);
			// 
			// buttonBack
			// 
			this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBack.Location = new System.Drawing.Point(148, 150);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(100, 24);
			this.buttonBack.TabIndex = 14;
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			this.buttonBack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonBack_KeyDown);
			// 
			// labelUnitFontSize
			// 
			this.labelUnitFontSize.AutoSize = true;
			this.labelUnitFontSize.Location = new System.Drawing.Point(214, 72);
			this.labelUnitFontSize.Name = "labelUnitFontSize";
			this.labelUnitFontSize.Size = new System.Drawing.Size(57, 12);
			this.labelUnitFontSize.TabIndex = 9;
			this.labelUnitFontSize.Text = "pt [8～96]";
			// 
			// numericUpDownFontSize
			// 
			this.numericUpDownFontSize.Location = new System.Drawing.Point(148, 70);
			this.numericUpDownFontSize.Maximum = new decimal(new int[] {
            96,
            0,
            0,
            0});
			this.numericUpDownFontSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDownFontSize.Name = "numericUpDownFontSize";
			this.numericUpDownFontSize.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownFontSize.TabIndex = 8;
			this.numericUpDownFontSize.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.numericUpDownFontSize.Enter += new System.EventHandler(this.numericUpDownFontSize_Enter);
			this.numericUpDownFontSize.ValueChanged += new System.EventHandler(this.numericUpDownFontSize_ValueChanged);
			this.numericUpDownFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownFontSize_KeyDown);
			// 
			// labelFontSize
			// 
			this.labelFontSize.AutoSize = true;
			this.labelFontSize.Location = new System.Drawing.Point(15, 72);
			this.labelFontSize.Name = "labelFontSize";
			this.labelFontSize.Size = new System.Drawing.Size(78, 12);
			this.labelFontSize.TabIndex = 7;
			this.labelFontSize.Text = "ﾌｫﾝﾄｻｲｽﾞ(&S)：";
			// 
			// labelFontName
			// 
			this.labelFontName.AutoSize = true;
			this.labelFontName.Location = new System.Drawing.Point(15, 47);
			this.labelFontName.Name = "labelFontName";
			this.labelFontName.Size = new System.Drawing.Size(53, 12);
			this.labelFontName.TabIndex = 5;
			this.labelFontName.Text = "ﾌｫﾝﾄ(&N)：";
			// 
			// groupBoxEx
			// 
			this.groupBoxEx.Controls.Add(this.pictureBoxEx);
			this.groupBoxEx.Location = new System.Drawing.Point(17, 198);
			this.groupBoxEx.Name = "groupBoxEx";
			this.groupBoxEx.Size = new System.Drawing.Size(293, 100);
			this.groupBoxEx.TabIndex = 15;
			this.groupBoxEx.TabStop = false;
			this.groupBoxEx.Text = "表示例";
			// 
			// pictureBoxEx
			// 
			this.pictureBoxEx.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxEx.Location = new System.Drawing.Point(3, 15);
			this.pictureBoxEx.Name = "pictureBoxEx";
			this.pictureBoxEx.Size = new System.Drawing.Size(287, 82);
			this.pictureBoxEx.TabIndex = 0;
			this.pictureBoxEx.TabStop = false;
			this.pictureBoxEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxEx_Paint);
			// 
			// buttonText
			// 
			this.buttonText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonText.Location = new System.Drawing.Point(148, 120);
			this.buttonText.Name = "buttonText";
			this.buttonText.Size = new System.Drawing.Size(100, 24);
			this.buttonText.TabIndex = 12;
			this.buttonText.UseVisualStyleBackColor = true;
			this.buttonText.Click += new System.EventHandler(this.buttonText_Click);
			this.buttonText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonText_KeyDown);
			// 
			// comboBoxViewPosType
			// 
			this.comboBoxViewPosType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxViewPosType.FormattingEnabled = true;
			this.comboBoxViewPosType.Location = new System.Drawing.Point(148, 18);
			this.comboBoxViewPosType.Name = "comboBoxViewPosType";
			this.comboBoxViewPosType.Size = new System.Drawing.Size(160, 20);
			this.comboBoxViewPosType.TabIndex = 4;
			this.comboBoxViewPosType.SelectedIndexChanged += new System.EventHandler(this.comboBoxViewPosType_SelectedIndexChanged);
			this.comboBoxViewPosType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxViewPosType_KeyDown);
			// 
			// labelViewPos
			// 
			this.labelViewPos.AutoSize = true;
			this.labelViewPos.Location = new System.Drawing.Point(15, 21);
			this.labelViewPos.Name = "labelViewPos";
			this.labelViewPos.Size = new System.Drawing.Size(74, 12);
			this.labelViewPos.TabIndex = 3;
			this.labelViewPos.Text = "表示位置(&P)：";
			// 
			// labelBack
			// 
			this.labelBack.AutoSize = true;
			this.labelBack.Location = new System.Drawing.Point(15, 156);
			this.labelBack.Name = "labelBack";
			this.labelBack.Size = new System.Drawing.Size(63, 12);
			this.labelBack.TabIndex = 13;
			this.labelBack.Text = "背景色(&B)：";
			// 
			// labelText
			// 
			this.labelText.AutoSize = true;
			this.labelText.Location = new System.Drawing.Point(15, 126);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(63, 12);
			this.labelText.TabIndex = 11;
			this.labelText.Text = "文字色(&C)：";
			// 
			// comboBoxExFontName
			// 
			this.comboBoxExFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExFontName.FormattingEnabled = true;
			this.comboBoxExFontName.IntegralHeight = false;
			this.comboBoxExFontName.Location = new System.Drawing.Point(148, 44);
			this.comboBoxExFontName.Name = "comboBoxExFontName";
			this.comboBoxExFontName.Size = new System.Drawing.Size(160, 20);
			this.comboBoxExFontName.TabIndex = 6;
			this.comboBoxExFontName.SelectedIndexChanged += new System.EventHandler(this.comboBoxExFontName_SelectedIndexChanged);
			this.comboBoxExFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxExFontName_KeyDown);
			// 
			// FormRead
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(350, 358);
			this.Controls.Add(this.groupBoxExpanDisp);
			this.Controls.Add(this.comboBoxReadType);
			this.Controls.Add(this.labelRead);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormRead";
			this.Text = "FormSetMagnifyWnd";
			this.Load += new System.EventHandler(this.FormRead_Load);
			this.groupBoxExpanDisp.ResumeLayout(false);
			this.groupBoxExpanDisp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
			this.groupBoxEx.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Builds the controls, then fills the tree cells straight from the settings.
		/// </summary>
		public FormRead()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			// The tree updates read only Program.s_siEdit and never this form's controls, so they
			// can run here before Load has filled any list.
			UpdateTreeAll();
		}

		/// <summary>
		/// ｺﾝﾄﾛｰﾙにﾌｫｰｶｽを移動する
		/// </summary>
		/// <param name="iTreeItemIndex">TreeViewのインデックス</param>
		public override void SetCtrlFocus(int iTreeItemIndex)
		{
			// Maps a tree row back to the control that edits it. The KeyDown handlers at the end
			// of the class pass the same indices the other way, and any index not listed here
			// leaves focus unchanged.
			switch ((Program._TreeItemIndex)iTreeItemIndex)
			{
				case Program._TreeItemIndex.READ:
					this.comboBoxReadType.Focus();
					break;
				case Program._TreeItemIndex.READ_POS:
					this.comboBoxViewPosType.Focus();
					break;
				case Program._TreeItemIndex.READ_FONTNAME:
					this.comboBoxExFontName.Focus();
					break;
				case Program._TreeItemIndex.READ_FONTSIZE:
					this.numericUpDownFontSize.Focus();
					break;
				case Program._TreeItemIndex.READ_BOLD:
					this.checkBoxBold.Focus();
					break;
				case Program._TreeItemIndex.READ_TEXT:
					this.buttonText.Focus();
					break;
				case Program._TreeItemIndex.READ_BACK:
					this.buttonBack.Focus();
					break;
			}
		}

		/// <summary>
		/// Loadイベントトリガ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormRead_Load(object sender, System.EventArgs e)
		{
			// Loadイベント実行済み
			this.m_bLoaded = true;

			// One try covers the whole load, so a failure at any step is logged and every later
			// step, including UpdateDataAll and UpdateCtrlAll, is skipped.
			try
			{
				//コンボ項目初期化
				for (int i = 0; i < 3; i++)
				{
					// List positions must match stored values, because the change handler saves
					// SelectedIndex directly as iReadType. Position 0 is the first string in
					// ComStrs.strsReadType, and so on.
					this.comboBoxReadType.Items.Add(ComStrs.strsReadType[i]);
				}

				// フォント名
				InstalledFontCollection collFont = new InstalledFontCollection();
				// Adds each installed family name in the order the collection returns them; the
				// name is later matched with FindStringExact and saved as strName.
				foreach (FontFamily f in collFont.Families)
				{
					this.comboBoxExFontName.Items.Add(f.Name);
				}

				{
					// 表示位置
					for (int i = 0; i < 6; i++)
					{
						// As with the read type, list position equals the stored iViewPosType, so
						// only values 0 to 5 can be shown.
						this.comboBoxViewPosType.Items.Add(ComStrs.strsViewPositionType[i]);
					}

					//入力制御情報読み込み
					UpdateDataAll();

					//コントロール設定更新
					UpdateCtrlAll();
				}
			}
			catch (Exception a_exp)
			{
				//例外発生

				//ｲﾍﾞﾝﾄﾛｸﾞ出力
				ComApi.OutputEventLog(a_exp);
			}

		}
		/// <summary>
		/// データをコントロールに反映する
		/// </summary>
		public void UpdateDataAll()
		{
			// Setting SelectedIndex, Value or Checked to a different value raises the change
			// events, so the handlers below also run here, write the same value back and refresh
			// the controls and tree. This needs Load to have filled the lists first. An index
			// beyond a list, or a size outside 8–96, makes the setter throw; the catch logs it and
			// the assignments after it are skipped.
			try
			{
				// 読み上げタイプ
				this.comboBoxReadType.SelectedIndex = Program.s_siEdit.stReadInfo.iReadType;

				// 表示位置
				this.comboBoxViewPosType.SelectedIndex = Program.s_siEdit.stReadInfo.iViewPosType;

				// フォント名
				int index = this.comboBoxExFontName.FindStringExact(Program.s_siEdit.stReadInfo.stFontInfo.strName);
				if (index == -1)
				{
					// デフォルトはＭＳ Ｐゴシック
					index = this.comboBoxExFontName.FindStringExact("ＭＳ Ｐゴシック");
				}
				// If neither the saved name nor the default family is installed, the selection is
				// left as it is, and strName keeps the saved name.
				if (index != -1)
				{
					this.comboBoxExFontName.SelectedIndex = index;
				}

				// フォントサイズ
				this.numericUpDownFontSize.Value = Program.s_siEdit.stReadInfo.stFontInfo.iSize;

				// 太字指定
				this.checkBoxBold.Checked = Program.s_siEdit.stReadInfo.stFontInfo.bBold;
			}
			catch (Exception a_exp)
			{
				//例外発生

				//ｲﾍﾞﾝﾄﾛｸﾞ出力
				ComApi.OutputEventLog(a_exp);
			}
		}
		/// <summary>
		/// 何を選択するかTreeを更新
		/// </summary>
		public void UpdateTreeAll()
		{
			// 読み上げタイプ
			UpdateTreeReadType();
		}
		/// <summary>
		/// 何を選択するかTreeを変更
		/// </summary>
		private void UpdateTreeReadType()
		{
			// The read-type row depends only on whether voice is used; iReadType is not checked
			// here. The method then cascades to every dependent row so one call refreshes the
			// whole read section.
			string strText = string.Empty;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				strText = ComStrs.strsReadType[Program.s_siEdit.stReadInfo.iReadType];
			}
			else
			{
				strText = "使用しない";
			}
			// SubItems[1] is the value column of the row for this setting.
			Program.s_clssTLVI[(int)Program._TreeItemIndex.READ].SubItems[1].Text = strText;

			// 表示位置
			UpdateTreeViewPosType();

			// フォント名
			UpdateTreeFontName();

			// フォントサイズ
			UpdateTreeFontSize();

			// 太字指定
			UpdateTreeBold();

			// 表示文字色指定
			UpdateTreeText();

			// 表示背景色指定
			UpdateTreeBack();
		}
		/// <summary>
		/// 何を選択するかTreeを変更
		/// </summary>
		private void UpdateTreeViewPosType()
		{
			string strText = string.Empty;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				// The dependent rows show a value only when voice is on and the read type is
				// VIEW_ON. For example, with voice on and any other read type the cell reads
				// 使用しない.
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					strText = ComStrs.strsViewPositionType[Program.s_siEdit.stReadInfo.iViewPosType];
				}
				else
				{
					strText = "使用しない";
				}
			}
			else
			{
				strText = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.READ_POS].SubItems[1].Text = strText;
		}
		/// <summary>
		/// 何を選択するかTreeを変更
		/// </summary>
		private void UpdateTreeFontName()
		{
			string strText = string.Empty;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					strText = Program.s_siEdit.stReadInfo.stFontInfo.strName;
				}
				else
				{
					strText = "使用しない";
				}
			}
			else
			{
				strText = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.READ_FONTNAME].SubItems[1].Text = strText;
		}
		/// <summary>
		/// 何を選択するかTreeを変更
		/// </summary>
		private void UpdateTreeFontSize()
		{
			try
			{
				string strText = string.Empty;
				if (Program.s_siEdit.stVoiceInfo.bUseVoice)
				{
					if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
					{
						// For example, iSize 12 shows as "12pt".
						strText = string.Format("{0}pt", Program.s_siEdit.stReadInfo.stFontInfo.iSize);
					}
					else
					{
						strText = "使用しない";
					}
				}
				else
				{
					strText = "使用しない";
				}
				Program.s_clssTLVI[(int)Program._TreeItemIndex.READ_FONTSIZE].SubItems[1].Text = strText;
			}
			catch (Exception a_exp)
			{
				//例外発生

				//ｲﾍﾞﾝﾄﾛｸﾞ出力
				ComApi.OutputEventLog(a_exp);
			}
		}
		/// <summary>
		/// 何を選択するかTreeを変更
		/// </summary>
		private void UpdateTreeBold()
		{
			string strText = string.Empty;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					// A shown row gives ○ for bold and × for regular.
					if (Program.s_siEdit.stReadInfo.stFontInfo.bBold)
					{
						strText = "○";
					}
					else
					{
						strText = "×";
					}
				}
				else
				{
					strText = "使用しない";
				}
			}
			else
			{
				strText = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.READ_BOLD].SubItems[1].Text = strText;
		}
		/// <summary>
		/// 何を選択するかTreeを変更
		/// </summary>
		private void UpdateTreeText()
		{
			string strText = string.Empty;
			// Window colour is the neutral background used whenever the colour is not shown.
			Color c = SystemColors.Window;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					// ColorArg->Colorﾌｫｰﾏｯﾄに変換
					c = ColorTranslator.FromWin32(Program.s_siEdit.stReadInfo.stFontInfo.iText);
				}
				else
				{
					strText = "使用しない";
				}
			}
			else
			{
				strText = "使用しない";
			}
			// When the row is shown the text stays empty, so the cell's background colour is the
			// displayed value. Otherwise the cell shows 使用しない on the window colour.
			Program.s_clssTLVI[(int)Program._TreeItemIndex.READ_TEXT].SubItems[1].Text = strText;
			Program.s_clssTLVI[(int)Program._TreeItemIndex.READ_TEXT].SubItems[1].BackColor = c;
		}
		/// <summary>
		/// 何を選択するかTreeを変更
		/// </summary>
		private void UpdateTreeBack()
		{
			string strText = string.Empty;
			Color c = SystemColors.Window;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					// ColorArg->Colorﾌｫｰﾏｯﾄに変換
					c = ColorTranslator.FromWin32(Program.s_siEdit.stReadInfo.stFontInfo.iBack);
				}
				else
				{
					strText = "使用しない";
				}
			}
			else
			{
				strText = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.READ_BACK].SubItems[1].Text = strText;
			Program.s_clssTLVI[(int)Program._TreeItemIndex.READ_BACK].SubItems[1].BackColor = c;
		}

		/// <summary>
		/// コントロール設定更新
		/// </summary>
		public void UpdateCtrlAll()
		{
			// 読み上げタイプ
			UpdateCtrlReadType();
		}
		/// <summary>
		/// コントロール設定更新
		/// </summary>
		private void UpdateCtrlReadType()
		{
			// The read-type combo depends only on voice being used. Every control below also needs
			// iReadType to equal VIEW_ON.
			bool bEnabled = false;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				bEnabled = true;
			}
			// After this, the cascade resets enabling for each dependent control, so one call
			// brings the whole page in line with the settings.
			this.comboBoxReadType.Enabled = bEnabled;

			// 表示位置
			UpdateCtrlViewPosType();

			// フォント名
			UpdateCtrlFontName();

			// フォントサイズ
			UpdateCtrlFontSize();

			// 太字指定
			UpdateCtrlBold();

			// 文字色指定
			UpdateCtrlText();

			// 背景色指定
			UpdateCtrlBack();
		}
		/// <summary>
		/// コントロール設定更新
		/// </summary>
		private void UpdateCtrlViewPosType()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					bEnabled = true;
				}
			}
			this.comboBoxViewPosType.Enabled = bEnabled;
		}
		/// <summary>
		/// コントロール設定更新
		/// </summary>
		private void UpdateCtrlFontName()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					bEnabled = true;
				}
			}
			this.comboBoxExFontName.Enabled = bEnabled;
			// Refresh repaints the preview at once, so it matches the setting just changed.
			this.pictureBoxEx.Refresh();
		}
		/// <summary>
		/// コントロール設定更新
		/// </summary>
		private void UpdateCtrlFontSize()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					bEnabled = true;
				}
			}
			this.numericUpDownFontSize.Enabled = bEnabled;
			this.pictureBoxEx.Refresh();
		}
		/// <summary>
		/// コントロール設定更新
		/// </summary>
		private void UpdateCtrlBold()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					bEnabled = true;
				}
			}
			this.checkBoxBold.Enabled = bEnabled;
			this.pictureBoxEx.Refresh();
		}
		/// <summary>
		/// コントロール設定更新
		/// </summary>
		private void UpdateCtrlText()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					bEnabled = true;
				}
			}
			this.buttonText.Enabled = bEnabled;
			// BackColor is copied even when the button is disabled, because the preview and the
			// colour dialog both read the colour from the button.
			this.buttonText.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stReadInfo.stFontInfo.iText);
			this.pictureBoxEx.Refresh();
		}
		/// <summary>
		/// コントロール設定更新
		/// </summary>
		private void UpdateCtrlBack()
		{
			bool bEnabled = false;
			if (Program.s_siEdit.stVoiceInfo.bUseVoice)
			{
				if (Program.s_siEdit.stReadInfo.iReadType == (int)_ReadType.VIEW_ON)
				{
					bEnabled = true;
				}
			}
			this.buttonBack.Enabled = bEnabled;
			this.buttonBack.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stReadInfo.stFontInfo.iBack);
			this.pictureBoxEx.Refresh();
		}

		/// <summary>
		/// 読み上げタイプ変更
		/// </summary>
		private void comboBoxReadType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The new index is stored as the read type. Both full cascades follow because the
				// read type decides enabling and text for every other row.
				Program.s_siEdit.stReadInfo.iReadType = this.comboBoxReadType.SelectedIndex;

				UpdateCtrlReadType();
				UpdateTreeReadType();
			}
			catch (Exception a_exp)
			{
				//例外発生

				//ｲﾍﾞﾝﾄﾛｸﾞ出力
				ComApi.OutputEventLog(a_exp);
			}
		}
		/// <summary>
		/// 表示位置変更
		/// </summary>
		private void comboBoxViewPosType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Only the position's own tree cell is refreshed, since no control or preview
				// depends on the display position.
				Program.s_siEdit.stReadInfo.iViewPosType = this.comboBoxViewPosType.SelectedIndex;

				UpdateTreeViewPosType();
			}
			catch (Exception a_exp)
			{
				//例外発生

				//ｲﾍﾞﾝﾄﾛｸﾞ出力
				ComApi.OutputEventLog(a_exp);
			}
		}
		/// <summary>
		/// フォント名称変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBoxExFontName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stores the chosen family name as shown in the list, then redraws the preview and the
			// tree cell.
			Program.s_siEdit.stReadInfo.stFontInfo.strName = this.comboBoxExFontName.SelectedItem.ToString();

			UpdateCtrlFontName();
			UpdateTreeFontName();
		}
		/// <summary>
		/// フォントサイズ変更
		/// </summary>
		private void numericUpDownFontSize_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The control limits the value to 8–96, so the cast to int keeps a whole point
				// size in that range.
				Program.s_siEdit.stReadInfo.stFontInfo.iSize = (int)this.numericUpDownFontSize.Value;

				UpdateCtrlFontSize();
				UpdateTreeFontSize();
			}
			catch (Exception a_exp)
			{
				//例外発生

				//ｲﾍﾞﾝﾄﾛｸﾞ出力
				ComApi.OutputEventLog(a_exp);
			}
		}
		/// <summary>
		/// 太字表示指定
		/// </summary>
		private void checkBoxBold_CheckedChanged(object sender, System.EventArgs e)
		{
			// The flag feeds both the preview's font style and the ○/× tree text.
			Program.s_siEdit.stReadInfo.stFontInfo.bBold = this.checkBoxBold.Checked;

			UpdateCtrlBold();
			UpdateTreeBold();
		}
		/// <summary>
		/// 文字色指定
		/// </summary>
		private void buttonText_Click(object sender, System.EventArgs e)
		{
			try
			{
				// 選択に失敗した場合は現在の色
				Color ColorInit = ((Button)sender).BackColor;
				// The dialog starts from the button's current colour, which UpdateCtrlText keeps
				// equal to the stored iText.
				Color cRet = ColorInit;

				// カラーダイアログを開く
				cRet = ComApi.GetColorDialogColor(ColorInit);

				// 変更していれば反映する。
				if (cRet != ColorInit)
				{
					// Packs the colour as 0x00BBGGRR to match ColorTranslator.FromWin32. For
					// example, R=0x12, G=0x34, B=0x56 formats as "563412" and parses to 5649426.
					// UpdateCtrlText then copies the new colour back into the button so the next
					// comparison uses it.
					Program.s_siEdit.stReadInfo.stFontInfo.iText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cRet.B, cRet.G, cRet.R), 16);

					UpdateCtrlText();
					UpdateTreeText();
				}
			}
			catch (Exception a_exp)
			{
				//例外発生

				//ｲﾍﾞﾝﾄﾛｸﾞ出力
				ComApi.OutputEventLog(a_exp);
			}
		}
		/// <summary>
		/// 背景色指定クリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonBack_Click(object sender, System.EventArgs e)
		{
			try
			{
				// 選択に失敗した場合は現在の色
				Color ColorInit = ((Button)sender).BackColor;
				Color cRet = ColorInit;

				// カラーダイアログを開く
				cRet = ComApi.GetColorDialogColor(ColorInit);

				// 変更していれば反映する。
				if (cRet != ColorInit)
				{
					// Packs the colour in the same blue-green-red order as the text colour above,
					// so FromWin32 reads back the chosen colour.
					Program.s_siEdit.stReadInfo.stFontInfo.iBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cRet.B, cRet.G, cRet.R), 16);

					UpdateCtrlBack();
					UpdateTreeBack();
				}
			}
			catch (Exception a_exp)
			{
				//例外発生

				//ｲﾍﾞﾝﾄﾛｸﾞ出力
				ComApi.OutputEventLog(a_exp);
			}
		}
		/// <summary>
		/// 表示例ペイントイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxEx_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				// The colours come from the two buttons rather than the settings, so the preview
				// is current only after UpdateCtrlText and UpdateCtrlBack have run.
				Color cText = this.buttonText.BackColor;
				Color cBack = this.buttonBack.BackColor;

				string strMsg = "あAa";			// 表示例用のサンプル文字列

				Point pt = new Point(0, 0);
				// The rectangle covers the whole box from its top-left corner, and the format
				// centres the sample both ways inside it.
				Rectangle rect = new Rectangle(pt, ((PictureBox)sender).Size);

				FontStyle FS = FontStyle.Regular;
				// Bold is added to the regular style only when the setting asks for it.
				if (Program.s_siEdit.stReadInfo.stFontInfo.bBold)
				{
					FS |= FontStyle.Bold;
				}
				StringFormat sfFormat = new StringFormat();
				sfFormat.LineAlignment = StringAlignment.Center;
				sfFormat.Alignment = StringAlignment.Center;
				Font ft;
				// If building the saved font throws ArgumentException, the default family is used
				// at the same size without the bold style. If that also throws, the outer catch
				// logs it and nothing is drawn.
				try
				{
					ft = new System.Drawing.Font(Program.s_siEdit.stReadInfo.stFontInfo.strName, Program.s_siEdit.stReadInfo.stFontInfo.iSize, FS);
				}
				catch (System.ArgumentException)
				{
					//指定されたフォントが存在しない時はデフォルトを設定
					ft = new System.Drawing.Font("ＭＳ Ｐゴシック", Program.s_siEdit.stReadInfo.stFontInfo.iSize);
				}
				SolidBrush brText = new SolidBrush(cText);
				SolidBrush brBack = new SolidBrush(cBack);
				// The background is filled before the text is drawn, so the text lands on top of
				// it.
				e.Graphics.FillRectangle(brBack, rect);
				e.Graphics.DrawString(strMsg, ft, brText, rect, sfFormat);
			}
			catch (Exception a_exp)
			{
				//例外発生

				//ｲﾍﾞﾝﾄﾛｸﾞ出力
				ComApi.OutputEventLog(a_exp);
			}
		}

		/// <summary>
		/// 数値入力ﾌｫｰｶｽ取得ｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownFontSize_Enter(object sender, System.EventArgs e)
		{
			// 数値しか入力出来ないから半角英数にしとく
			ComApi.ChangeFepStatus(false);
		}

		/// <summary>
		/// TreeView操作のキー入力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBoxReadType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Each KeyDown hands the key and its own tree row index to the main setup form. This
			// is the reverse of SetCtrlFocus, which maps the same indices to controls.
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.READ);
		}
		private void comboBoxViewPosType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.READ_POS);
		}
		private void comboBoxExFontName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.READ_FONTNAME);
		}
		private void numericUpDownFontSize_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.READ_FONTSIZE);
		}
		private void checkBoxBold_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.READ_BOLD);
		}
		private void buttonText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.READ_TEXT);
		}
		private void buttonBack_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.READ_BACK);
		}
	}
}
