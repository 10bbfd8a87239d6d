/*
 * Shows and edits the focus-emphasis settings held in Program.s_siEdit.stFocusInfo, and mirrors
 * them into the setup tree's list items in Program.s_clssTLVI. The constructor fills the tree text
 * first. On Load the controls are filled from the settings, and their Enabled states follow the
 * master flag bUseFocus. Each control's change handler writes its value straight back into
 * stFocusInfo and then refreshes only the tree row it affects, while the master checkbox also
 * re-enables or disables every sub-control and refreshes all rows. KeyDown handlers and
 * SetCtrlFocus link each control to its tree index in both directions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetup
{
    /// <summary>
    /// ﾌｫｰｶｽ強調
    /// </summary>
    public partial class FormFocus : FormEx
    {
        // 初期化ﾌﾗｸﾞ
        public Boolean m_bLoaded;

        public FormFocus()
        {
            // UpdateTreeAll reads only stFocusInfo, not the controls, so it can run right after
            // InitializeComponent, before Load has filled the controls with values.
            InitializeComponent();

            // TreeViewの表示
            UpdateTreeAll();
        }

        /// <summary>
        /// Maps a tree index to the control that should receive focus. The menu, window and link
        /// rows focus their highlight checkbox, the first of each pair, and any index not listed
        /// leaves focus where it is. This is the reverse of the mapping used by the KeyDown
        /// handlers below.
        /// </summary>
        public override void SetCtrlFocus(int iTreeItemIndex)
        {
            switch ((Program._TreeItemIndex)iTreeItemIndex)
            {
                case Program._TreeItemIndex.FOCUS: checkBoxUseFocus.Focus(); break;

                case Program._TreeItemIndex.FOCUS_MENU: checkBoxMenuHighlight.Focus(); break;
                case Program._TreeItemIndex.FOCUS_WND: checkBoxWndHighlight.Focus(); break;
                case Program._TreeItemIndex.FOCUS_LINK: checkBoxLinkHighlight.Focus(); break;
                case Program._TreeItemIndex.FOCUS_COLOR: buttonColor.Focus(); break;
                case Program._TreeItemIndex.FOCUS_VOLUME: numericUpDownVolume.Focus(); break;
            }
        }

        /// <summary>
        /// ﾌｫｰﾑ読み込み時
        /// </summary>
        private void FormFocus_Load(object sender, EventArgs e)
        {
            // 初期化完了
            m_bLoaded = true;

            // 表示の更新
            UpdateDataAll();
            // Runs after UpdateDataAll so the Enabled states match bUseFocus. Setting Checked in
            // UpdateDataAll has already raised the change handlers for any box whose value
            // differed from its default of unchecked.
            UpdateCtrlAll();
        }

        /// <summary>
        /// ﾃﾞｰﾀ表示の更新
        /// </summary>
        public void UpdateDataAll()
        {
            // Assigning Checked raises CheckedChanged only when the value changes, and those
            // handlers write the same value back into stFocusInfo and refresh tree rows.
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside 0..10 (default
            // Minimum 0, Maximum 10). For example, an iVolume of 12 lands in the catch after all
            // checkboxes are already set, and the spinner keeps its prior value.
            try
            {
                checkBoxUseFocus.Checked = Program.s_siEdit.stFocusInfo.bUseFocus;
                checkBoxMenuHighlight.Checked = Program.s_siEdit.stFocusInfo.bMenuHighlight;
                checkBoxMenuVoice.Checked = Program.s_siEdit.stFocusInfo.bMenuVoice;
                checkBoxWndHighlight.Checked = Program.s_siEdit.stFocusInfo.bWndHighlight;
                checkBoxWndVoice.Checked = Program.s_siEdit.stFocusInfo.bWndVoice;
                checkBoxLinkHighlight.Checked = Program.s_siEdit.stFocusInfo.bLinkHighlight;
                checkBoxLinkVoice.Checked = Program.s_siEdit.stFocusInfo.bLinkVoice;
                numericUpDownVolume.Value = Program.s_siEdit.stFocusInfo.iVolume;
            }
            catch (Exception ex)
            {
                // The exception is only logged, not rethrown, so FormFocus_Load still goes on to
                // UpdateCtrlAll.
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// TreeViewの情報表示を更新
        /// </summary>
        public void UpdateTreeAll()
        {
            // The master row refresh already cascades to every child row, so this single call
            // covers the whole focus section of the tree.
            UpdateTreeUseFocus();
        }

        /// <summary>
        /// TreeViewのﾌｫｰｶｽ強調の情報表示を更新
        /// </summary>
        public void UpdateTreeUseFocus()
        {
            string _strTemp = String.Empty;

            // The master row shows ○ or ×, and every child row is then refreshed too, because each
            // child's text also depends on bUseFocus.
            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                _strTemp = "○";
            }
            else
            {
                _strTemp = "×";
            }

            // 全体
            Program.s_clssTLVI[(int)Program._TreeItemIndex.FOCUS].SubItems[1].Text = _strTemp;

            // 各項目
            UpdateTreeMenu();
            UpdateTreeWnd();
            UpdateTreeLink();
            UpdateTreeColor();
            UpdateTreeVolume();
        }

        /// <summary>
        /// TreeViewのﾒﾆｭｰﾌｫｰｶｽの情報表示を更新
        /// </summary>
        private void UpdateTreeMenu()
        {
            string _strTemp = String.Empty;

            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                // Combines the two flags into one label: both gives 強調 + 音声, highlight only gives
                // 強調, voice only gives 音声, and neither gives 使用しない. Example: bMenuHighlight true
                // and bMenuVoice false gives 強調.
                if (Program.s_siEdit.stFocusInfo.bMenuHighlight && Program.s_siEdit.stFocusInfo.bMenuVoice)
                {
                    _strTemp = "強調 + 音声";
                }
                else if (Program.s_siEdit.stFocusInfo.bMenuHighlight)
                {
                    _strTemp = "強調";
                }
                else if (Program.s_siEdit.stFocusInfo.bMenuVoice)
                {
                    _strTemp = "音声";
                }
                else
                {
                    _strTemp = "使用しない";
                }
            }
            else
            {
                // With the master flag off, the row reads 使用しない whatever the sub-flags hold, and
                // the flags themselves stay unchanged.
                _strTemp = "使用しない";
            }

            // Only the second column, SubItems[1], of the row is rewritten.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.FOCUS_MENU].SubItems[1].Text = _strTemp;
        }

        /// <summary>
        /// TreeViewのｳｨﾝﾄﾞｳﾌｫｰｶｽの情報表示を更新
        /// </summary>
        private void UpdateTreeWnd()
        {
            string _strTemp = String.Empty;

            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                // Same precedence as UpdateTreeMenu, applied to the window flags.
                if (Program.s_siEdit.stFocusInfo.bWndHighlight && Program.s_siEdit.stFocusInfo.bWndVoice)
                {
                    _strTemp = "強調 + 音声";
                }
                else if (Program.s_siEdit.stFocusInfo.bWndHighlight)
                {
                    _strTemp = "強調";
                }
                else if (Program.s_siEdit.stFocusInfo.bWndVoice)
                {
                    _strTemp = "音声";
                }
                else
                {
                    _strTemp = "使用しない";
                }
            }
            else
            {
                _strTemp = "使用しない";
            }

            Program.s_clssTLVI[(int)Program._TreeItemIndex.FOCUS_WND].SubItems[1].Text = _strTemp;
        }

        /// <summary>
        /// TreeViewのIEﾘﾝｸﾌｫｰｶｽの情報表示を更新
        /// </summary>
        private void UpdateTreeLink()
        {
            string _strTemp = String.Empty;

            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                // Same precedence as UpdateTreeMenu, applied to the link flags.
                if (Program.s_siEdit.stFocusInfo.bLinkHighlight && Program.s_siEdit.stFocusInfo.bLinkVoice)
                {
                    _strTemp = "強調 + 音声";
                }
                else if (Program.s_siEdit.stFocusInfo.bLinkHighlight)
                {
                    _strTemp = "強調";
                }
                else if (Program.s_siEdit.stFocusInfo.bLinkVoice)
                {
                    _strTemp = "音声";
                }
                else
                {
                    _strTemp = "使用しない";
                }
            }
            else
            {
                _strTemp = "使用しない";
            }

            Program.s_clssTLVI[(int)Program._TreeItemIndex.FOCUS_LINK].SubItems[1].Text = _strTemp;
        }

        /// <summary>
        /// TreeViewの強調色の情報表示を更新
        /// </summary>
        private void UpdateTreeColor()
        {
            string _strTemp = String.Empty;
            // When the feature is on, the text stays empty and the cell's back color shows the
            // stored color itself. When it is off, the cell gets 使用しない on the default window
            // background, so switching off also clears a previously shown color.
            Color _colorTemp = SystemColors.Window;

            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                // iColor is read as a Win32 COLORREF, with red in the low byte, then green, then
                // blue; for example, 0x0000FF becomes pure red.
                _colorTemp = ColorTranslator.FromWin32(Program.s_siEdit.stFocusInfo.iColor);
            }
            else
            {
                _strTemp = "使用しない";
            }

            Program.s_clssTLVI[(int)Program._TreeItemIndex.FOCUS_COLOR].SubItems[1].Text = _strTemp;
            Program.s_clssTLVI[(int)Program._TreeItemIndex.FOCUS_COLOR].SubItems[1].BackColor = _colorTemp;
        }

        /// <summary>
        /// TreeViewの音声の音量の情報表示を更新
        /// </summary>
        private void UpdateTreeVolume()
        {
            string _strTemp = String.Empty;

            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                // The number is shown as plain text; for example, iVolume 7 becomes "7".
                _strTemp = String.Format("{0}", Program.s_siEdit.stFocusInfo.iVolume);
            }
            else
            {
                _strTemp = "使用しない";
            }

            Program.s_clssTLVI[(int)Program._TreeItemIndex.FOCUS_VOLUME].SubItems[1].Text = _strTemp;
        }

        /// <summary>
        /// 全てのｺﾝﾄﾛｰﾙの状態更新
        /// </summary>
        public void UpdateCtrlAll()
        {
            UpdateCtrlUseFocus();
        }

        /// <summary>
        /// ﾌｫｰｶｽ強調のｺﾝﾄﾛｰﾙの状態更新
        /// </summary>
        private void UpdateCtrlUseFocus()
        {
            // Every sub-control follows one rule: it is enabled exactly when bUseFocus is true.
            // Only Enabled changes, so checked states and stored flags survive turning the feature
            // off and on again.
            UpdateCtrlMenuHighlight();
            UpdateCtrlMenuVoice();
            UpdateCtrlWndHighlight();
            UpdateCtrlWndVoice();
            UpdateCtrlLinkHighlight();
            UpdateCtrlLinkVoice();
            UpdateCtrlColor();
            UpdateCtrlVolume();
        }

        /// <summary>
        /// ﾒﾆｭｰﾌｫｰｶｽの強調のｺﾝﾄﾛｰﾙの状態更新
        /// </summary>
        private void UpdateCtrlMenuHighlight()
        {
            Boolean _bEnabled = false;
            
            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                _bEnabled = true;
            }
            checkBoxMenuHighlight.Enabled = _bEnabled;
        }

        /// <summary>
        /// ﾒﾆｭｰﾌｫｰｶｽの音声のｺﾝﾄﾛｰﾙの状態更新
        /// </summary>
        private void UpdateCtrlMenuVoice()
        {
            Boolean _bEnabled = false;
            
            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                _bEnabled = true;
            }
            checkBoxMenuVoice.Enabled = _bEnabled;
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳﾌｫｰｶｽの強調のｺﾝﾄﾛｰﾙの状態更新
        /// </summary>
        private void UpdateCtrlWndHighlight()
        {
            Boolean _bEnabled = false;
            
            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                _bEnabled = true;
            }
            checkBoxWndHighlight.Enabled = _bEnabled;
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳﾌｫｰｶｽの音声のｺﾝﾄﾛｰﾙの状態更新
        /// </summary>
        private void UpdateCtrlWndVoice()
        {
            Boolean _bEnabled = false;
            
            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                _bEnabled = true;
            }
            checkBoxWndVoice.Enabled = _bEnabled;
        }

        /// <summary>
        /// IEﾘﾝｸﾌｫｰｶｽの強調のｺﾝﾄﾛｰﾙの状態更新
        /// </summary>
        private void UpdateCtrlLinkHighlight()
        {
            Boolean _bEnabled = false;

            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                _bEnabled = true;
            }
            checkBoxLinkHighlight.Enabled = _bEnabled;
        }

        /// <summary>
        /// IEﾘﾝｸﾌｫｰｶｽの音声のｺﾝﾄﾛｰﾙの状態更新
        /// </summary>
        private void UpdateCtrlLinkVoice()
        {
            Boolean _bEnabled = false;
            
            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                _bEnabled = true;
            }
            checkBoxLinkVoice.Enabled = _bEnabled;
        }

        /// <summary>
        /// 強調色の状態更新
        /// </summary>
        private void UpdateCtrlColor()
        {
            Boolean _bEnabled = false;
            
            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                _bEnabled = true;
            }
            buttonColor.Enabled = _bEnabled;
            // The back color is set even while the button is disabled. buttonColor_Click later
            // compares the dialog result against this value to detect a change.
            buttonColor.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stFocusInfo.iColor);
        }

        /// <summary>
        /// 音声の音量ｺﾝﾄﾛｰﾙの状態更新
        /// </summary>
        private void UpdateCtrlVolume()
        {
            Boolean _bEnabled = false;

            if (Program.s_siEdit.stFocusInfo.bUseFocus)
            {
                _bEnabled = true;
            }
            numericUpDownVolume.Enabled = _bEnabled;
        }

        /// <summary>
        /// ﾌｫｰｶｽ利用時
        /// </summary>
        private void checkBoxUseFocus_CheckedChanged(object sender, EventArgs e)
        {
            // The flag must be stored before the refresh calls, because UpdateCtrlUseFocus and
            // UpdateTreeUseFocus read stFocusInfo rather than the checkbox.
            Program.s_siEdit.stFocusInfo.bUseFocus = checkBoxUseFocus.Checked;
            UpdateCtrlUseFocus();
            UpdateTreeUseFocus();
        }

        /// <summary>
        /// ﾒﾆｭｰﾌｫｰｶｽ強調利用時
        /// </summary>
        private void checkBoxMenuHighlight_CheckedChanged(object sender, EventArgs e)
        {
            // Only this pair's tree row is refreshed, because no Enabled state depends on this
            // flag.
            Program.s_siEdit.stFocusInfo.bMenuHighlight = checkBoxMenuHighlight.Checked;
            UpdateTreeMenu();
        }

        /// <summary>
        /// ﾒﾆｭｰﾌｫｰｶｽ音声利用時
        /// </summary>
        private void checkBoxMenuVoice_CheckedChanged(object sender, EventArgs e)
        {
            Program.s_siEdit.stFocusInfo.bMenuVoice = checkBoxMenuVoice.Checked;
            UpdateTreeMenu();
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳﾌｫｰｶｽ強調利用時
        /// </summary>
        private void checkBoxWndHighlight_CheckedChanged(object sender, EventArgs e)
        {
            Program.s_siEdit.stFocusInfo.bWndHighlight = checkBoxWndHighlight.Checked;
            UpdateTreeWnd();
        }

        /// <summary>
        /// ｳｨﾝﾄﾞｳﾌｫｰｶｽ音声利用時
        /// </summary>
        private void checkBoxWndVoice_CheckedChanged(object sender, EventArgs e)
        {
            Program.s_siEdit.stFocusInfo.bWndVoice = checkBoxWndVoice.Checked;
            UpdateTreeWnd();
        }

        /// <summary>
        /// IEﾘﾝｸ強調利用時
        /// </summary>
        private void checkBoxLinkHighlight_CheckedChanged(object sender, EventArgs e)
        {
            Program.s_siEdit.stFocusInfo.bLinkHighlight = checkBoxLinkHighlight.Checked;
            UpdateTreeLink();
        }

        /// <summary>
        /// IEﾘﾝｸ音声利用時
        /// </summary>
        private void checkBoxLinkVoice_CheckedChanged(object sender, EventArgs e)
        {
            Program.s_siEdit.stFocusInfo.bLinkVoice = checkBoxLinkVoice.Checked;
            UpdateTreeLink();
        }

        /// <summary>
        /// 色ﾎﾞﾀﾝｸﾘｯｸ時
        /// </summary>
        private void buttonColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's current back color, set by UpdateCtrlColor from iColor, is passed
                // in as the starting color. Nothing is stored unless the returned color differs
                // from it.
                Color _color = ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (_color != ((Button)sender).BackColor)
                {
                    // Formats blue, green and red as six hex digits and parses them as one number,
                    // which gives the COLORREF layout 0x00BBGGRR that FromWin32 reads back.
                    // Example: R=0x12, G=0x34, B=0x56 gives "563412", which is 0x563412.
                    Program.s_siEdit.stFocusInfo.iColor = Convert.ToInt32(String.Format("{0:X2}{1:X2}{2:X2}", _color.B, _color.G, _color.R), 16);
                    // Both the button and the tree cell are repainted from the new iColor.
                    UpdateCtrlColor();
                    UpdateTreeColor();
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// 音声の音量値変更時
        /// </summary>
        private void numericUpDownVolume_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Value is a decimal bounded to 0..10 by the control's range. The cast stores it
                // as int, and the tree row text then follows.
                Program.s_siEdit.stFocusInfo.iVolume = (int)numericUpDownVolume.Value;
                UpdateTreeVolume();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// 音声の音量ﾌｨｰﾙﾄﾞﾌｫｰｶｽ取得
        /// </summary>
        private void numericUpDownVolume_Enter(object sender, EventArgs e)
        {
            // Wired to Enter, so this runs whenever the field gains focus, including through
            // SetCtrlFocus with FOCUS_VOLUME.
            ComApi.ChangeFepStatus(false);
        }

        private void checkBoxUseFocus_KeyDown(object sender, KeyEventArgs e)
        {
            // Each KeyDown handler hands the key event and its own tree index to the main setup
            // form.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.FOCUS);
        }

        private void checkBoxMenuHighlight_KeyDown(object sender, KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.FOCUS_MENU);
        }

        private void checkBoxMenuVoice_KeyDown(object sender, KeyEventArgs e)
        {
            // The voice checkbox reports the same FOCUS_MENU index as its highlight partner,
            // matching the single tree row that both checkboxes update.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.FOCUS_MENU);
        }

        private void checkBoxWndHighlight_KeyDown(object sender, KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.FOCUS_WND);
        }

        private void checkBoxWndVoice_KeyDown(object sender, KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.FOCUS_WND);
        }

        private void checkBoxLinkHighlight_KeyDown(object sender, KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.FOCUS_LINK);
        }

        private void checkBoxLinkVoice_KeyDown(object sender, KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.FOCUS_LINK);
        }

        private void buttonColor_KeyDown(object sender, KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.FOCUS_COLOR);
        }

        private void numericUpDownVolume_KeyDown(object sender, KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.FOCUS_VOLUME);
        }

    }
}
