/*
 * Runs a modal dialog that edits one keyboard's font and color settings, held in an
 * OpeLib.KbdColorInfo, and shows a live preview. The caller sets KbdColorInfo, UseFont and
 * UseColor before showing the form. Load fills the font list, pushes the stored values into the
 * controls, then enables or disables the controls. Each color button shows its color as its
 * BackColor, and the eight preview boxes paint with those BackColors rather than the info fields,
 * so every UpdateCtrl method sets a button color before refreshing its preview. Edits go into
 * m_KbdColorInfo as they happen; OK or Cancel only sets DialogResult, and the caller reads the
 * properties back and decides by that result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpeSetKb
{
    public partial class FormSetKbColor : Form
    {
        /// <summary>
        /// Working copy of the settings. The KbdColorInfo setter fills it, UpdateDataAll reads it
        /// on load, and the control handlers overwrite it field by field while the dialog is open.
        /// </summary>
        private OpeLib.KbdColorInfo m_KbdColorInfo;
        /// <summary>
        /// Whether the keyboard uses its own font. It decides whether the font controls are enabled
        /// and whether the previews use m_KbdColorInfo or the program default font.
        /// </summary>
        private bool m_UseFont;
        /// <summary>
        /// Whether custom colors apply. It only sets the Enabled state of the color buttons and the
        /// share check box; the colors are still shown and previewed when it is false.
        /// </summary>
        private bool m_UseColor;

        /// <summary>
        /// Caption drawn centered in the normal-state preview box.
        /// </summary>
        private const string KEY_TEXT_NORMAL = "通常時";
        /// <summary>
        /// Caption drawn in the executing-state preview box.
        /// </summary>
        private const string KEY_TEXT_EXEC = "実行時";
        /// <summary>
        /// Caption drawn in the invalid-state preview box.
        /// </summary>
        private const string KEY_TEXT_INVALID = "無効時";
        private const string KEY_TEXT_LOCK1 = "ロック１";
        private const string KEY_TEXT_LOCK2 = "ロック２";
        private const string KEY_TEXT_GROUP = "グループ";
        private const string KEY_TEXT_SCAN = "スキャン";
        /// <summary>
        /// Caption of the continuous-input preview, which also gets the mark triangle drawn in its
        /// corner.
        /// </summary>
        private const string KEY_TEXT_CONT = "連続入力";


        //----------------------------------------------------------
        //  public methods
        //----------------------------------------------------------
        #region コンストラクタ
        //内容：Constructor処理；
        //--------------------
        public FormSetKbColor()
        {
            // Builds the controls and hooks every event handler declared in the designer part. The
            // DialogResult assignment after it makes the result read Cancel unless OK replaces it.
            InitializeComponent();

            //Cancel
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region KbdColorInfo
        //内容：KbdColorInfo
        //--------------------
        public OpeLib.KbdColorInfo KbdColorInfo
        {
            // Returns the working copy with every edit made in the dialog, even after Cancel, so
            // callers should check DialogResult before using it.
            get
            {
                return m_KbdColorInfo;
            }
            set
            {
                // Copies the incoming settings into m_KbdColorInfo through
                // OpeLib.ComApi.CopyKbdColorInfo. Set this before the form is shown, because Load
                // reads the field to fill the controls.
                OpeLib.ComApi.CopyKbdColorInfo(ref value, ref m_KbdColorInfo);
            }
        }
        #endregion

        #region UseFont
        //内容：UseFont
        //--------------------
        public bool UseFont
        {
            get
            {
                // After the dialog closes this holds the last state of checkBoxOnlyKbFont, which
                // its CheckedChanged handler keeps in step.
                return m_UseFont;
            }
            set
            {
                // Must be set before Load; UpdateCtrlFont copies it into checkBoxOnlyKbFont.
                m_UseFont = value;
            }
        }
        #endregion

        #region UseColor
        //内容：UseColor
        //--------------------
        public bool UseColor
        {
            get
            {
                // After the dialog closes this holds the last state of checkBoxColor.
                return m_UseColor;
            }
            set
            {
                // Must be set before Load; UpdateCtrlColor copies it into checkBoxColor.
                m_UseColor = value;
            }
        }
        #endregion


        //----------------------------------------------------------
        //  private event methods
        //----------------------------------------------------------
        #region FormSetKbColor_Load
        //内容：フォームのロード時；
        //--------------------
        private void FormSetKbdColor_Load(object sender, EventArgs e)
        {
            // Any failure while filling the controls is logged and the dialog closes, with the
            // Cancel result set in the constructor still in place.
            try
            {
                //Buttons
                AcceptButton = buttonOK;
                // Esc now clicks buttonCancel, which sets Cancel and closes. The AcceptButton line
                // above repeats the designer setting for Enter.
                CancelButton = buttonCancel;

                //FontFamily Collection
                System.Drawing.Text.InstalledFontCollection fontCollection = new System.Drawing.Text.InstalledFontCollection();
                // Lists every installed font family by name, so the combo box can only offer fonts
                // present on this machine; UpdateDataAll searches this list for the saved name.
                foreach (FontFamily fontFamily in fontCollection.Families)
                {
                    comboBoxFontName.Items.Add(fontFamily.Name);
                }

                //Update
                UpdateDataAll();
                // Data comes first, then control state. UpdateDataAll sets values whose change
                // events write back into m_KbdColorInfo, and UpdateCtrlAll then sets enable
                // states, button colors and previews from the settled data.
                UpdateCtrlAll();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
                // Closing from Load ends the dialog before the user can act.
                Close();
            }
        }
        #endregion


        //----------------------------------------------------------
        //  private update methods
        //----------------------------------------------------------
        #region UpdateDataAll
        //内容：コントロールの更新；
        //--------------------
        private void UpdateDataAll()
        {
            // Errors are logged and the rest of the assignments are skipped. For example, an
            // iFontSize of 100 exceeds the designer Maximum of 96, so the Value assignment throws
            // and the bold and share check boxes keep their defaults.
            try
            {
                // Whole-name match against the installed font list; FindStringExact returns -1
                // when the saved name is not installed.
                int idx = comboBoxFontName.FindStringExact(m_KbdColorInfo.strFontName);
                //見つからなければ
                if (idx == -1)
                {
                    // Fallback face. If it is installed, selecting it raises
                    // comboBoxFontName_SelectedIndexChanged, which overwrites strFontName, so a
                    // missing font is replaced by this name in the settings just by opening the
                    // dialog.
                    idx = comboBoxFontName.FindStringExact("ＭＳ Ｐゴシック");
                }
                //見つかった場合
                if (idx != -1)
                {
                    // Assigning the index raises SelectedIndexChanged, which stores the selected
                    // name and refreshes the previews. When neither name is found, no item is
                    // selected and strFontName keeps its old value.
                    comboBoxFontName.SelectedIndex = idx;
                }
                // Must lie in the 8 to 96 range set in the designer. A changed value raises
                // ValueChanged, which writes the same number back into m_KbdColorInfo.
                numericUpDownFontSize.Value = m_KbdColorInfo.iFontSize;
                // A CheckedChanged raised here only writes the same flag back into m_KbdColorInfo
                // and refreshes the previews.
                checkBoxBold.Checked = m_KbdColorInfo.bBold;
                // If the flag is true, this raises checkBoxShare_CheckedChanged, which stores the
                // same flag and recomputes the derived text buttons.
                checkBoxShare.Checked = m_KbdColorInfo.bNormalTextShare;
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Applies m_UseFont and m_UseColor to the controls; Load calls it once, after the data is
        /// in place.
        /// </summary>
        private void UpdateCtrlAll()
        {
            // Font group first, then colors; the two halves share no controls, so their order does
            // not change the result.
            UpdateCtrlFont();
            UpdateCtrlColor();
        }

        /// <summary>
        /// Setting checkBoxOnlyKbFont.Checked may raise its CheckedChanged handler, which already
        /// runs UpdateCtrlFontGrp. The direct call below covers the case where the check state does
        /// not change.
        /// </summary>
        private void UpdateCtrlFont()
        {
            checkBoxOnlyKbFont.Checked = m_UseFont;
            UpdateCtrlFontGrp();
        }

        /// <summary>
        /// Enables or disables the three font controls together from m_UseFont.
        /// </summary>
        private void UpdateCtrlFontGrp()
        {
            UpdateCtrlFontName();
            UpdateCtrlFontSize();
            UpdateCtrlBold();
        }

        /// <summary>
        /// Same pattern as UpdateCtrlFont. A change of checkBoxColor raises its handler, and the
        /// direct call covers an unchanged state.
        /// </summary>
        private void UpdateCtrlColor()
        {
            checkBoxColor.Checked = m_UseColor;
            UpdateCtrlColorGrp();
        }

        /// <summary>
        /// Recomputes every color button's enabled state and BackColor and repaints each preview.
        /// Load calls it, and so does every toggle of checkBoxColor.
        /// </summary>
        private void UpdateCtrlColorGrp()
        {
            UpdateCtrlNormalText();
            UpdateCtrlNormalBack();
            UpdateCtrlExecText();
            UpdateCtrlExecBack();
            UpdateCtrlInvalidText();
            UpdateCtrlInvalidBack();
            UpdateCtrlLock1Text();
            UpdateCtrlLock1Back();
            UpdateCtrlLock2Text();
            UpdateCtrlLock2Back();
            UpdateCtrlGrpText();
            UpdateCtrlGrpBack();
            UpdateCtrlScanText();
            UpdateCtrlScanBack();
            UpdateCtrlMark();
            UpdateCtrlFrame();
            // Only the share check box's enabled state follows m_UseColor; its checked state is
            // left alone.
            UpdateCtrlShare();

            // The earlier calls already refresh their own previews; this final call repaints all
            // eight once more.
            UpdateCtrlAllEx();
        }

        /// <summary>
        /// Recomputes the six text-color buttons whose shown color depends on bNormalTextShare.
        /// Normal text is not among them because it is the source color.
        /// </summary>
        private void UpdateCtrlTextShare()
        {
            UpdateCtrlExecText();
            UpdateCtrlInvalidText();
            UpdateCtrlLock1Text();
            UpdateCtrlLock2Text();
            UpdateCtrlGrpText();
            UpdateCtrlScanText();
        }

        /// <summary>
        /// Refresh invalidates and repaints each preview at once, so the paint handlers read the
        /// button colors and font fields as they stand now.
        /// </summary>
        private void UpdateCtrlAllEx()
        {
            pictureBoxNormalEx.Refresh();
            pictureBoxExecEx.Refresh();
            pictureBoxInvalidEx.Refresh();
            pictureBoxLock1Ex.Refresh();
            pictureBoxLock2Ex.Refresh();
            pictureBoxGrpEx.Refresh();
            pictureBoxScanEx.Refresh();
            pictureBoxMarkEx.Refresh();
        }

        /// <summary>
        /// Uses the same m_UseFont test as the size and bold helpers, so the font group is enabled
        /// or disabled as one.
        /// </summary>
        private void UpdateCtrlFontName()
        {
            bool bEnabled = false;
            if (m_UseFont)
            {
                bEnabled = true;
            }
            comboBoxFontName.Enabled = bEnabled;
        }
        
        /// <summary>
        /// A disabled size box keeps its value, and the previews use the program default font while
        /// m_UseFont is false.
        /// </summary>
        private void UpdateCtrlFontSize()
        {
            bool bEnabled = false;
            if (m_UseFont)
            {
                bEnabled = true;
            }
            numericUpDownFontSize.Enabled = bEnabled;
        }

        private void UpdateCtrlBold()
        {
            bool bEnabled = false;
            if (m_UseFont)
            {
                bEnabled = true;
            }
            checkBoxBold.Enabled = bEnabled;
        }

        /// <summary>
        /// The normal text color is the source for shared mode, so it stays enabled whenever colors
        /// are in use, unlike the six dependent text buttons.
        /// </summary>
        private void UpdateCtrlNormalText()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonNormalText.Enabled = bEnabled;
            // FromWin32 reads the stored value as 0x00BBGGRR, so 0x0000FF becomes red. The
            // button's BackColor is the value the previews paint with.
            buttonNormalText.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iNormalText);
            //通常時共通色
            if (m_KbdColorInfo.bNormalTextShare)
            {
                // In shared mode the exec, invalid, lock, group and scan text buttons derive from
                // this color, so they are recomputed and all previews are redrawn.
                UpdateCtrlTextShare();
                UpdateCtrlAllEx();
            }
            else
            {
                // Without sharing, only these two previews use the normal text color; the
                // continuous-input preview draws its caption with it too.
                pictureBoxNormalEx.Refresh();
                pictureBoxMarkEx.Refresh();
            }
        }

        private void UpdateCtrlNormalBack()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonNormalBack.Enabled = bEnabled;
            buttonNormalBack.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iNormalBack);
            // The continuous-input preview also paints on the normal background, so both boxes are
            // redrawn.
            pictureBoxNormalEx.Refresh();
            pictureBoxMarkEx.Refresh();
        }

        private void UpdateCtrlExecText()
        {
            bool bEnabled = false;
            // Disabled in shared mode because the color it shows is derived, not chosen.
            if (m_UseColor && (m_KbdColorInfo.bNormalTextShare == false))
            {
                bEnabled = true;
            }
            buttonExecText.Enabled = bEnabled;
            //反転文字色
            Color cl = ColorTranslator.FromWin32(m_KbdColorInfo.iExecText);
            if (m_KbdColorInfo.bNormalTextShare)
            {
                // Shared mode shows the inverse of the normal text color instead of iExecText.
                // iExecText itself stays untouched, so unchecking share brings it back. For
                // example, black normal text (0) shows here as white.
                cl = GetReverseColor(ColorTranslator.FromWin32(m_KbdColorInfo.iNormalText));
            }
            buttonExecText.BackColor = cl;
            pictureBoxExecEx.Refresh();
        }

        /// <summary>
        /// Background colors have no shared mode, so only m_UseColor decides whether this button is
        /// enabled.
        /// </summary>
        private void UpdateCtrlExecBack()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonExecBack.Enabled = bEnabled;
            buttonExecBack.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iExecBack);
            pictureBoxExecEx.Refresh();
        }

        private void UpdateCtrlInvalidText()
        {
            bool bEnabled = false;
            if (m_UseColor && (m_KbdColorInfo.bNormalTextShare == false))
            {
                bEnabled = true;
            }
            buttonInvalidText.Enabled = bEnabled;
            //通常文字色
            Color cl = ColorTranslator.FromWin32(m_KbdColorInfo.iInvalidText);
            if (m_KbdColorInfo.bNormalTextShare)
            {
                // In shared mode, invalid keys show the normal text color itself, not its inverse.
                // iInvalidText is kept for when sharing is turned off.
                cl = ColorTranslator.FromWin32(m_KbdColorInfo.iNormalText);
            }
            buttonInvalidText.BackColor = cl;
            pictureBoxInvalidEx.Refresh();
        }

        private void UpdateCtrlInvalidBack()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonInvalidBack.Enabled = bEnabled;
            buttonInvalidBack.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iInvalidBack);
            pictureBoxInvalidEx.Refresh();
        }

        private void UpdateCtrlLock1Text()
        {
            bool bEnabled = false;
            if (m_UseColor && (m_KbdColorInfo.bNormalTextShare == false))
            {
                bEnabled = true;
            }
            buttonLock1Text.Enabled = bEnabled;
            //通常文字色
            Color cl = ColorTranslator.FromWin32(m_KbdColorInfo.iLock1Text);
            if (m_KbdColorInfo.bNormalTextShare)
            {
                // Lock 1 follows the same shared rule as the invalid state: the plain normal text
                // color.
                cl = ColorTranslator.FromWin32(m_KbdColorInfo.iNormalText);
            }
            buttonLock1Text.BackColor = cl;
            pictureBoxLock1Ex.Refresh();
        }

        private void UpdateCtrlLock1Back()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonLock1Back.Enabled = bEnabled;
            buttonLock1Back.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iLock1Back);
            pictureBoxLock1Ex.Refresh();
        }

        private void UpdateCtrlLock2Text()
        {
            bool bEnabled = false;
            if (m_UseColor && (m_KbdColorInfo.bNormalTextShare == false))
            {
                bEnabled = true;
            }
            buttonLock2Text.Enabled = bEnabled;
            //通常文字色
            Color cl = ColorTranslator.FromWin32(m_KbdColorInfo.iLock2Text);
            if (m_KbdColorInfo.bNormalTextShare)
            {
                // Lock 2 also takes the plain normal text color in shared mode, and iLock2Text
                // stays as stored.
                cl = ColorTranslator.FromWin32(m_KbdColorInfo.iNormalText);
            }
            buttonLock2Text.BackColor = cl;
            pictureBoxLock2Ex.Refresh();
        }

        private void UpdateCtrlLock2Back()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonLock2Back.Enabled = bEnabled;
            buttonLock2Back.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iLock2Back);
            pictureBoxLock2Ex.Refresh();
        }

        private void UpdateCtrlGrpText()
        {
            bool bEnabled = false;
            if (m_UseColor && (m_KbdColorInfo.bNormalTextShare == false))
            {
                bEnabled = true;
            }
            buttonGrpText.Enabled = bEnabled;
            //通常文字色
            Color cl = ColorTranslator.FromWin32(m_KbdColorInfo.iGrpText);
            if (m_KbdColorInfo.bNormalTextShare)
            {
                // The group range also takes the plain normal text color when sharing, not the
                // inverse used by exec and scan.
                cl = ColorTranslator.FromWin32(m_KbdColorInfo.iNormalText);
            }
            buttonGrpText.BackColor = cl;
            pictureBoxGrpEx.Refresh();
        }

        private void UpdateCtrlGrpBack()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonGrpBack.Enabled = bEnabled;
            buttonGrpBack.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iGrpBack);
            pictureBoxGrpEx.Refresh();
        }

        private void UpdateCtrlScanText()
        {
            bool bEnabled = false;
            if (m_UseColor && (m_KbdColorInfo.bNormalTextShare == false))
            {
                bEnabled = true;
            }
            buttonScanText.Enabled = bEnabled;
            //反転文字色
            Color cl = ColorTranslator.FromWin32(m_KbdColorInfo.iScanText);
            if (m_KbdColorInfo.bNormalTextShare)
            {
                // Like the exec state, the scan cursor uses the inverted normal text color when
                // sharing, matching the guide label's note that both are shown reversed.
                cl = GetReverseColor(ColorTranslator.FromWin32(m_KbdColorInfo.iNormalText));
            }
            buttonScanText.BackColor = cl;
            pictureBoxScanEx.Refresh();
        }

        private void UpdateCtrlScanBack()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonScanBack.Enabled = bEnabled;
            buttonScanBack.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iScanBack);
            pictureBoxScanEx.Refresh();
        }

        private void UpdateCtrlMark()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonMark.Enabled = bEnabled;
            // The mark color does not depend on sharing; only the continuous-input preview draws
            // it.
            buttonMark.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iContinueMark);
            pictureBoxMarkEx.Refresh();
        }

        private void UpdateCtrlFrame()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            buttonFrame.Enabled = bEnabled;
            buttonFrame.BackColor = ColorTranslator.FromWin32(m_KbdColorInfo.iKbdFrame);
            // The preview panel fills the group box behind the eight sample boxes, so its
            // background shows the frame color around them. Changing BackColor repaints the panel
            // without a Refresh call.
            panelEx.BackColor = buttonFrame.BackColor;
        }

        private void UpdateCtrlShare()
        {
            bool bEnabled = false;
            if (m_UseColor)
            {
                bEnabled = true;
            }
            checkBoxShare.Enabled = bEnabled;
        }
        #endregion


        //----------------------------------------------------------
        //  private other methods
        //----------------------------------------------------------
        #region checkBoxOnlyKbFont_CheckedChanged
        //内容：チェックボックスのチェック時；
        //--------------------
        private void checkBoxOnlyKbFont_CheckedChanged(object sender, EventArgs e)
        {

            // Stores the new font choice, then enables or disables the three font controls to
            // match.
            m_UseFont = checkBoxOnlyKbFont.Checked;

            //Group
            UpdateCtrlFontGrp();
        }
        #endregion

        #region checkBoxColor_CheckedChanged
        //内容：チェックボックスのチェック時；
        //--------------------
        private void checkBoxColor_CheckedChanged(object sender, EventArgs e)
        {

            // Stores the flag and re-runs the whole color group, which enables or disables every
            // color button and repaints all previews.
            m_UseColor = checkBoxColor.Checked;

            //Group
            UpdateCtrlColorGrp();
        }
        #endregion

        #region numericUpDownFontSize_Leave
        //内容：数値入力のフォーカス離脱時；
        //補足：フォントサイズ用
        //--------------------
        private void numericUpDownFontSize_Leave(object sender, EventArgs e)
        {
            try
            {
                //テキストが空なら補完する
                if (numericUpDownFontSize.Text.Equals(""))
                {
                    // If the user clears the text and leaves, the box would show nothing while
                    // Value keeps its last number. Writing Value back as text restores the visible
                    // number; for example, an emptied box holding 12 shows 12 again.
                    numericUpDownFontSize.Text = numericUpDownFontSize.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonOK_Click
        //内容：ＯＫボタンのクリック時；
        //--------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                //OK
                DialogResult = DialogResult.OK;
                // DialogResult is set first, so Close ends ShowDialog with OK; the edited data
                // stays in the properties for the caller.
                Close();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonCancel_Click
        //内容：キャンセルボタンのクリック時；
        //--------------------
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                //Cancel
                DialogResult = DialogResult.Cancel;
                // Cancel does not undo edits already written into m_KbdColorInfo, so the caller
                // must ignore the properties on this result.
                Close();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region pictureBoxEx_Paint
        //内容：表示サンプルの描画時；
        //--------------------
        private void pictureBoxEx_Paint(object sender, PaintEventArgs e,
                                            string strText,
                                            string strFontName,
                                            int iFontSize,
                                            bool bBold,
                                            Color cText,
                                            Color cBack)
        {
            // Shared drawing for all previews: fills the whole box with cBack and centers strText
            // in cText with the chosen font. Errors are logged, so one failing preview does not
            // stop painting.
            try
            {
                Point pt = new Point(0, 0);
                // Covers the full PictureBox from its origin, whatever the clip area of this paint
                // is.
                Rectangle rect = new Rectangle(pt, ((PictureBox)sender).Size);
                FontStyle fs = FontStyle.Regular;
                if (bBold)
                {
                    // Only bold is added; every other style bit stays off.
                    fs |= FontStyle.Bold;
                }
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                Font f;
                try
                {
                    // The size is in points, the Font constructor's default unit, taken from the 8
                    // to 96 range or the default info.
                    f = new System.Drawing.Font(strFontName, iFontSize, fs);
                }
                catch (System.ArgumentException)
                {
                    // The Font constructor throws ArgumentException, for example when the face
                    // does not support the requested bold style. The fallback face is then used at
                    // the same size but in the regular style, so bold is dropped.
                    f = new System.Drawing.Font("ＭＳ Ｐゴシック", iFontSize);
                }
                SolidBrush brushForeColor = new SolidBrush(cText);
                SolidBrush brushBackColor = new SolidBrush(cBack);
                // Background first, then text, so the caption is drawn on top.
                e.Graphics.FillRectangle(brushBackColor, rect);
                e.Graphics.DrawString(strText, f, brushForeColor, rect, sf);
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region GetReverseColor
        //内容：反転色を求める；
        //引数：cSrc：元の色
        //戻値：反転色
        //補足：グレースケールを考慮していない
        //--------------------
        private Color GetReverseColor(Color cSrc)
        {
            // Stays 0, and so yields black, when the conversion fails.
            int RGB = 0;
            //Get
            try
            {
                // Packs the color as a Win32 value 0x00BBGGRR, the layout FromWin32 expects. For
                // example, R=0x12, G=0x34, B=0x56 gives "563412", which is 5649426.
                RGB = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                        cSrc.B,
                                                        cSrc.G,
                                                        cSrc.R),
                                        16);
                // Bitwise NOT inverts each channel and also sets the high byte. FromWin32 takes R,
                // G and B only from the low three bytes, so red 0x0000FF becomes 0xFFFFFF00, read
                // as cyan (R=0, G=255, B=255).
                RGB = ~RGB;
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
                RGB = 0;
            }
            //return
            return ColorTranslator.FromWin32(RGB);
        }
        #endregion


        //----------------------------------------------------------
        //  private other event methods
        //----------------------------------------------------------
        #region comboBoxFontName_SelectedIndexChanged
        //内容：コンボボックスの選択変更時；
        //--------------------
        private void comboBoxFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Temp
            m_KbdColorInfo.strFontName = comboBoxFontName.SelectedItem.ToString();
            //Refresh
            UpdateCtrlAllEx();
        }
        #endregion

        #region numericUpDownFontSize_ValueChanged
        //内容：フォントサイズの値変更時；
        //--------------------
        private void numericUpDownFontSize_ValueChanged(object sender, EventArgs e)
        {
            // Changes from the arrows, from typing or from UpdateDataAll all land here. The cast
            // to int loses nothing, because the box holds whole numbers from 8 to 96.
            try
            {
                //Temp
                m_KbdColorInfo.iFontSize = (int)numericUpDownFontSize.Value;
                //Refresh
                UpdateCtrlAllEx();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region checkBoxBold_CheckedChanged
        //内容：チェックボックスの値変更時；
        //--------------------
        private void checkBoxBold_CheckedChanged(object sender, EventArgs e)
        {
            //Temp
            m_KbdColorInfo.bBold = checkBoxBold.Checked;
            //Refresh
            UpdateCtrlAllEx();
        }
        #endregion

        #region buttonNormalText_Click
        //内容：通常時の文字色ボタンのクリック時；
        //--------------------
        private void buttonNormalText_Click(object sender, EventArgs e)
        {
            // Opens the color picker at the button's current color and stores a new choice in
            // iNormalText as a Win32 0x00BBGGRR integer. UpdateCtrlNormalText then repaints the
            // button, the previews and, when sharing, the derived text buttons.
            try
            {
                // The button's BackColor is the current color as shown; the designer wires only
                // buttonNormalText to this handler.
                Color cCurrent = ((Button)sender).BackColor;
                // OpeLib.ComApi.GetColorDialogColor returns the color to use; when it equals the
                // current one, nothing is stored or redrawn.
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iNormalText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlNormalText();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonNormalBack_Click
        //内容：通常時の背景ボタンのクリック時；
        //--------------------
        private void buttonNormalBack_Click(object sender, EventArgs e)
        {
            // Same pattern for the normal background. UpdateCtrlNormalBack also repaints the
            // continuous-input preview, which uses this background.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iNormalBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlNormalBack();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonExecText_Click
        //内容：実行時の文字色ボタンのクリック時；
        //--------------------
        private void buttonExecText_Click(object sender, EventArgs e)
        {
            // Reachable only with sharing off, because UpdateCtrlExecText disables the button in
            // shared mode; the stored iExecText then drives the preview directly.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iExecText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlExecText();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonExecBack_Click
        //内容：実行時の背景色ボタンのクリック時；
        //--------------------
        private void buttonExecBack_Click(object sender, EventArgs e)
        {
            // Stores iExecBack. The executing-state background is never derived, so it can be
            // edited whenever colors are enabled.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iExecBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlExecBack();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonInvalidText_Click
        //内容：無効時の文字色ボタンのクリック時；
        //--------------------
        private void buttonInvalidText_Click(object sender, EventArgs e)
        {
            // Writes iInvalidText. Like the other dependent text buttons it is disabled in shared
            // mode, so a choice here takes effect only when sharing is off.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                // The picker starts at the shown color; an unchanged result skips the store and
                // the redraw.
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iInvalidText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlInvalidText();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonInvalidBack_Click
        //内容：無効時の背景色ボタンのクリック時；
        //--------------------
        private void buttonInvalidBack_Click(object sender, EventArgs e)
        {
            // Writes iInvalidBack and repaints only the invalid-state button and preview.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iInvalidBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlInvalidBack();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonLock1Text_Click
        //内容：ﾛｯｸ１時の文字色ボタンのクリック時；
        //--------------------
        private void buttonLock1Text_Click(object sender, EventArgs e)
        {
            // Writes iLock1Text. The hex string is ordered blue, green, red, so the parsed number
            // has red in its lowest byte.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iLock1Text = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlLock1Text();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonLock1Back_Click
        //内容：ﾛｯｸ１時の背景色ボタンのクリック時；
        //--------------------
        private void buttonLock1Back_Click(object sender, EventArgs e)
        {
            // Writes iLock1Back. For example, picking pure blue (R=0, G=0, B=255) gives "FF0000",
            // stored as 16711680.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iLock1Back = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlLock1Back();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonLock2Text_Click
        //内容：ﾛｯｸ2時の文字色ボタンのクリック時；
        //--------------------
        private void buttonLock2Text_Click(object sender, EventArgs e)
        {
            // Writes iLock2Text and redraws the lock 2 text button and preview; it is enabled only
            // while sharing is off.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iLock2Text = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlLock2Text();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonLock2Back_Click
        //内容：ﾛｯｸ2時の背景色ボタンのクリック時；
        //--------------------
        private void buttonLock2Back_Click(object sender, EventArgs e)
        {
            // Writes iLock2Back; the lock 2 background is editable in either sharing mode.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iLock2Back = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlLock2Back();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonGrpText_Click
        //内容：ｸﾞﾙｰﾌﾟ内の文字色ボタンのクリック時；
        //--------------------
        private void buttonGrpText_Click(object sender, EventArgs e)
        {
            // Writes iGrpText, which the group preview shows only while sharing is off.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iGrpText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlGrpText();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonGrpBack_Click
        //内容：ｸﾞﾙｰﾌﾟ内の背景色ボタンのクリック時；
        //--------------------
        private void buttonGrpBack_Click(object sender, EventArgs e)
        {
            // Writes iGrpBack and redraws the group-range button and preview.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iGrpBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlGrpBack();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonScanText_Click
        //内容：ｽｷｬﾝｶｰｿﾙの文字色ボタンのクリック時；
        //--------------------
        private void buttonScanText_Click(object sender, EventArgs e)
        {
            // Writes iScanText. With sharing on, the scan text shows the inverted normal text
            // color instead, and this button is disabled.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iScanText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlScanText();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonScanBack_Click
        //内容：ｽｷｬﾝｶｰｿﾙの背景色ボタンのクリック時；
        //--------------------
        private void buttonScanBack_Click(object sender, EventArgs e)
        {
            // Writes iScanBack, the background behind the scan cursor sample.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iScanBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlScanBack();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonMark_Click
        //内容：連続入力チェックマークの文字色ボタンのクリック時；
        //--------------------
        private void buttonMark_Click(object sender, EventArgs e)
        {
            // Writes iContinueMark, the fill of the corner triangle in the continuous-input
            // preview.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iContinueMark = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlMark();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region buttonFrame_Click
        //内容：キーボード枠の色ボタンのクリック時；
        //--------------------
        private void buttonFrame_Click(object sender, EventArgs e)
        {
            // Writes iKbdFrame; UpdateCtrlFrame copies it to the preview panel's background.
            try
            {
                Color cCurrent = ((Button)sender).BackColor;
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(cCurrent);
                //Check
                if (cSelect != cCurrent)
                {
                    //Convert
                    m_KbdColorInfo.iKbdFrame = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}",
                                                                            cSelect.B,
                                                                            cSelect.G,
                                                                            cSelect.R),
                                                                16);
                    //Update
                    UpdateCtrlFrame();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region checkBoxShare_CheckedChanged
        //内容：通常時共通色のﾁｪｯｸﾎﾞｯｸｽ変更時；
        //--------------------
        private void checkBoxShare_CheckedChanged(object sender, EventArgs e)
        {
            //Temp
            m_KbdColorInfo.bNormalTextShare = checkBoxShare.Checked;

            //Refresh
            UpdateCtrlAllEx();
            // Each dependent text update refreshes its own preview after setting its button color,
            // so the previews end with the new colors even though the full refresh ran first.
            UpdateCtrlTextShare();
        }
        #endregion

        #region pictureBoxNormalEx_Paint
        //内容：表示サンプル（通常）の描画時；
        //--------------------
        private void pictureBoxNormalEx_Paint(object sender, PaintEventArgs e)
        {
            string strText = KEY_TEXT_NORMAL;
            string strFontName;
            int iFontSize;
            bool bBold;
            // Previews use the dialog's font only while the dedicated-font option is on. Otherwise
            // they show the default keyboard font from Program.s_DefKbdColorInfo, so the sample
            // matches the font that would be used.
            if (m_UseFont)
            {
                strFontName = m_KbdColorInfo.strFontName;
                iFontSize = m_KbdColorInfo.iFontSize;
                bBold = m_KbdColorInfo.bBold;
            }
            else
            {
                strFontName = Program.s_DefKbdColorInfo.strFontName;
                iFontSize = Program.s_DefKbdColorInfo.iFontSize;
                bBold = Program.s_DefKbdColorInfo.bBold;
            }
            // Colors come from the buttons, which already include the shared-mode derivation, not
            // from the info fields.
            Color cText = buttonNormalText.BackColor;
            Color cBack = buttonNormalBack.BackColor;

            //Paint
            pictureBoxEx_Paint(sender, e,
                                strText,
                                strFontName,
                                iFontSize,
                                bBold,
                                cText,
                                cBack);
        }
        #endregion

        #region pictureBoxExecEx_Paint
        //内容：表示サンプル（実行時）の描画時；
        //--------------------
        private void pictureBoxExecEx_Paint(object sender, PaintEventArgs e)
        {
            string strText = KEY_TEXT_EXEC;
            string strFontName;
            int iFontSize;
            bool bBold;
            // Same font choice as the normal preview, so changing the font option affects all
            // samples alike.
            if (m_UseFont)
            {
                strFontName = m_KbdColorInfo.strFontName;
                iFontSize = m_KbdColorInfo.iFontSize;
                bBold = m_KbdColorInfo.bBold;
            }
            else
            {
                strFontName = Program.s_DefKbdColorInfo.strFontName;
                iFontSize = Program.s_DefKbdColorInfo.iFontSize;
                bBold = Program.s_DefKbdColorInfo.bBold;
            }
            // In shared mode this text button holds the inverted normal text color, so the sample
            // shows that inverse.
            Color cText = buttonExecText.BackColor;
            Color cBack = buttonExecBack.BackColor;

            //Paint
            pictureBoxEx_Paint(sender, e,
                                strText,
                                strFontName,
                                iFontSize,
                                bBold,
                                cText,
                                cBack);
        }
        #endregion

        #region pictureBoxInvalidEx_Paint
        //内容：表示サンプル（無効時）の描画時；
        //--------------------
        private void pictureBoxInvalidEx_Paint(object sender, PaintEventArgs e)
        {
            string strText = KEY_TEXT_INVALID;
            string strFontName;
            int iFontSize;
            bool bBold;
            // Font selection matches the other previews: dialog values when m_UseFont, program
            // defaults otherwise.
            if (m_UseFont)
            {
                strFontName = m_KbdColorInfo.strFontName;
                iFontSize = m_KbdColorInfo.iFontSize;
                bBold = m_KbdColorInfo.bBold;
            }
            else
            {
                strFontName = Program.s_DefKbdColorInfo.strFontName;
                iFontSize = Program.s_DefKbdColorInfo.iFontSize;
                bBold = Program.s_DefKbdColorInfo.bBold;
            }
            // Shows the plain normal text color when sharing, because UpdateCtrlInvalidText put it
            // on this button.
            Color cText = buttonInvalidText.BackColor;
            Color cBack = buttonInvalidBack.BackColor;

            //Paint
            pictureBoxEx_Paint(sender, e,
                                strText,
                                strFontName,
                                iFontSize,
                                bBold,
                                cText,
                                cBack);
        }
        #endregion

        #region pictureBoxLock1Ex_Paint
        //内容：表示サンプル（ﾛｯｸ1時）の描画時；
        //--------------------
        private void pictureBoxLock1Ex_Paint(object sender, PaintEventArgs e)
        {
            string strText = "ﾛｯｸ1";
            string strFontName;
            int iFontSize;
            bool bBold;
            if (m_UseFont)
            {
                strFontName = m_KbdColorInfo.strFontName;
                iFontSize = m_KbdColorInfo.iFontSize;
                bBold = m_KbdColorInfo.bBold;
            }
            else
            {
                strFontName = Program.s_DefKbdColorInfo.strFontName;
                iFontSize = Program.s_DefKbdColorInfo.iFontSize;
                bBold = Program.s_DefKbdColorInfo.bBold;
            }
            // Lock 1 sample colors, with shared mode already applied by UpdateCtrlLock1Text.
            Color cText = buttonLock1Text.BackColor;
            Color cBack = buttonLock1Back.BackColor;

            //Paint
            pictureBoxEx_Paint(sender, e,
                                strText,
                                strFontName,
                                iFontSize,
                                bBold,
                                cText,
                                cBack);
        }
        #endregion

        #region pictureBoxLock2Ex_Paint
        //内容：表示サンプル（ﾛｯｸ2時）の描画時；
        //--------------------
        private void pictureBoxLock2Ex_Paint(object sender, PaintEventArgs e)
        {
            string strText = "ﾛｯｸ2";
            string strFontName;
            int iFontSize;
            bool bBold;
            if (m_UseFont)
            {
                strFontName = m_KbdColorInfo.strFontName;
                iFontSize = m_KbdColorInfo.iFontSize;
                bBold = m_KbdColorInfo.bBold;
            }
            else
            {
                strFontName = Program.s_DefKbdColorInfo.strFontName;
                iFontSize = Program.s_DefKbdColorInfo.iFontSize;
                bBold = Program.s_DefKbdColorInfo.bBold;
            }
            // Lock 2 sample colors, read from its two buttons.
            Color cText = buttonLock2Text.BackColor;
            Color cBack = buttonLock2Back.BackColor;

            //Paint
            pictureBoxEx_Paint(sender, e,
                                strText,
                                strFontName,
                                iFontSize,
                                bBold,
                                cText,
                                cBack);
        }
        #endregion

        #region pictureBoxGrpEx_Paint
        //内容：表示サンプル（ｸﾞﾙｰﾌﾟ時）の描画時；
        //--------------------
        private void pictureBoxGrpEx_Paint(object sender, PaintEventArgs e)
        {
            string strText = "ｸﾞﾙｰﾌﾟ";
            string strFontName;
            int iFontSize;
            bool bBold;
            if (m_UseFont)
            {
                strFontName = m_KbdColorInfo.strFontName;
                iFontSize = m_KbdColorInfo.iFontSize;
                bBold = m_KbdColorInfo.bBold;
            }
            else
            {
                strFontName = Program.s_DefKbdColorInfo.strFontName;
                iFontSize = Program.s_DefKbdColorInfo.iFontSize;
                bBold = Program.s_DefKbdColorInfo.bBold;
            }
            // Group-range sample colors, read from its two buttons.
            Color cText = buttonGrpText.BackColor;
            Color cBack = buttonGrpBack.BackColor;

            //Paint
            pictureBoxEx_Paint(sender, e,
                                strText,
                                strFontName,
                                iFontSize,
                                bBold,
                                cText,
                                cBack);
        }
        #endregion

        #region pictureBoxScanEx_Paint
        //内容：表示サンプル（ｽｷｬﾝ時）の描画時；
        //--------------------
        private void pictureBoxScanEx_Paint(object sender, PaintEventArgs e)
        {
            string strText = "ｽｷｬﾝ";
            string strFontName;
            int iFontSize;
            bool bBold;
            if (m_UseFont)
            {
                strFontName = m_KbdColorInfo.strFontName;
                iFontSize = m_KbdColorInfo.iFontSize;
                bBold = m_KbdColorInfo.bBold;
            }
            else
            {
                strFontName = Program.s_DefKbdColorInfo.strFontName;
                iFontSize = Program.s_DefKbdColorInfo.iFontSize;
                bBold = Program.s_DefKbdColorInfo.bBold;
            }
            // Scan text here is the inverted normal color in shared mode, as set by
            // UpdateCtrlScanText.
            Color cText = buttonScanText.BackColor;
            Color cBack = buttonScanBack.BackColor;

            //Paint
            pictureBoxEx_Paint(sender, e,
                                strText,
                                strFontName,
                                iFontSize,
                                bBold,
                                cText,
                                cBack);

        }
        #endregion

        #region pictureBoxMarkEx_Paint
        //内容：表示サンプル（連続入力）の描画時；
        //--------------------
        private void pictureBoxMarkEx_Paint(object sender, PaintEventArgs e)
        {
            // The continuous-input sample draws the normal-state colors and then adds the mark
            // triangle.
            string strText = KEY_TEXT_CONT;
            string strFontName;
            int iFontSize;
            bool bBold;
            if (m_UseFont)
            {
                strFontName = m_KbdColorInfo.strFontName;
                iFontSize = m_KbdColorInfo.iFontSize;
                bBold = m_KbdColorInfo.bBold;
            }
            else
            {
                strFontName = Program.s_DefKbdColorInfo.strFontName;
                iFontSize = Program.s_DefKbdColorInfo.iFontSize;
                bBold = Program.s_DefKbdColorInfo.bBold;
            }
            // Caption and background use the normal-state buttons, so a change to normal text or
            // background must also refresh this box, as UpdateCtrlNormalText and
            // UpdateCtrlNormalBack do.
            Color cText = buttonNormalText.BackColor;
            Color cBack = buttonNormalBack.BackColor;

            //Paint
            pictureBoxEx_Paint(sender, e,
                                strText,
                                strFontName,
                                iFontSize,
                                bBold,
                                cText,
                                cBack);

            //Mark
            Color cMark = buttonMark.BackColor;
            // Right triangle with 12-pixel legs in the bottom-right corner of the clip rectangle.
            // For a full repaint of the 120 by 24 box, the points are (120,24), (108,24) and
            // (120,12).
            SolidBrush brushMark = new SolidBrush(cMark);
            Point[] parrPoint = new Point[3];
            parrPoint[0] = new Point(e.ClipRectangle.Right,
                                        e.ClipRectangle.Bottom);
            parrPoint[1] = new Point(e.ClipRectangle.Right - 12,
                                        e.ClipRectangle.Bottom);
            parrPoint[2] = new Point(e.ClipRectangle.Right,
                                        e.ClipRectangle.Bottom - 12);
            try
            {
                // Drawn after the caption, so the mark sits on top of the background and text.
                e.Graphics.FillPolygon(brushMark, parrPoint);
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

    }
}
