/*
 * Sound-effect settings page that keeps the controls and the fields of
 * Program.s_siEdit.stSoundEffectInfo in step, and writes a summary text into column 1 of the
 * matching rows of Program.s_clssTLVI. The constructor fills the row texts from the data alone.
 * Load fills the combo boxes, copies the data into the controls and sets which controls are
 * enabled. After that, each change handler writes one field back and refreshes only the rows that
 * depend on it. Both the enabled states and the row texts also depend on stInputInfo.bUseSw and
 * stScrKbdInfo.bUseScrKbd, which this page reads but never writes. SetCtrlFocus and the KeyDown
 * handlers map tree rows to controls and back.
 */
using System;
using System.Windows.Forms;
using OpeSetup;


namespace OpeSetup
{
    /// <summary>
    /// 音声読み上げ設定
    /// </summary>
    public partial class FormKbdSwVoice : FormEx
    {
        //------------------------------------------------------------
        // 内部メンバー
        //------------------------------------------------------------
        /// <summary>
        /// FormClosedイベントの呼び出しが必要
        /// </summary>
        public bool m_bLoaded = false;

        //--------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------
        public FormKbdSwVoice()
        {
            InitializeComponent();
            // Row texts are built only from s_siEdit and never from the controls, so they can be
            // filled here, before Load has populated the combo boxes; control contents and enabled
            // states wait for Load.
            UpdateTreeAll();
        }

        //--------------------------------------------------
        // CtrlFocus( UpDown
        //--------------------------------------------------
        public override void SetCtrlFocus(int iTreeItemIndex)
        {
            // Maps a tree row index to the control that edits it, for example EFFECT_KBD_MV to
            // numericUpDownMoveVolume; an index matching no case leaves focus unchanged. Keep
            // these pairs identical to the indices passed by the KeyDown handlers at the end of
            // the class.
            switch ( (Program._TreeItemIndex)iTreeItemIndex )
            {
            //--------------------------------------------------
            // オンスクリーンキーボード
            //--------------------------------------------------
            case Program._TreeItemIndex.EFFECT_KBD:
                checkBoxKbd.Focus();
                break;
            case Program._TreeItemIndex.EFFECT_KBD_MG:
                comboBoxMoveGrpScan.Focus();
                break;
            case Program._TreeItemIndex.EFFECT_KBD_MK:
                comboBoxMoveKeyScan.Focus();
                break;
            case Program._TreeItemIndex.EFFECT_KBD_MA:
                comboBoxMoveReadAfterMove.Focus();
                break;
            case Program._TreeItemIndex.EFFECT_KBD_MV:
                numericUpDownMoveVolume.Focus();
                break;
            case Program._TreeItemIndex.EFFECT_KBD_SG:
                comboBoxSelectGrpScan.Focus();
                break;
            case Program._TreeItemIndex.EFFECT_KBD_SK:
                comboBoxSelectKeyScan.Focus();
                break;
            case Program._TreeItemIndex.EFFECT_KBD_SA:
                comboBoxSelectReadAfterMove.Focus();
                break;
            case Program._TreeItemIndex.EFFECT_KBD_SV:
                numericUpDownSelectVolume.Focus();
                break;

            //--------------------------------------------------
            // スイッチ
            //--------------------------------------------------
            case Program._TreeItemIndex.EFFECT_SW:
                checkBoxSw.Focus();
                break;
            case Program._TreeItemIndex.EFFECT_SW_VOLUME:
                numericUpDownSwVolume.Focus();
                break;
            }
        }

        #region コントロールイベント
        /// <summary>
        /// Runs once when the page is first shown; combo contents are added here, so running it
        /// twice would duplicate the items.
        /// </summary>
        private void FormKbdSwVoice_Load(object sender, EventArgs e)
        {
            // Set before the try, so the flag is already true even when the setup below throws and
            // is only logged.
            m_bLoaded = true;

            try
            {
                // コンボボックスの選択肢追加
                for ( int i = 0 ; i < 3 ; i++ )
                {
                    // The combo boxes must be filled before UpdateDataAll, because assigning
                    // SelectedIndex on an empty ComboBox throws. The item counts also fix the
                    // valid stored values: the four scan-type fields must be 0 to 2, and the
                    // read-after-move fields 0 to 3, because this list has three entries and the
                    // next has four.
                    comboBoxMoveGrpScan.Items.Add(OpeLib.ComStrs.strsScanEffectType[i]);
                    comboBoxMoveKeyScan.Items.Add(OpeLib.ComStrs.strsScanEffectType[i]);
                    comboBoxSelectGrpScan.Items.Add(OpeLib.ComStrs.strsScanEffectType[i]);
                    comboBoxSelectKeyScan.Items.Add(OpeLib.ComStrs.strsScanEffectType[i]);
                }
                // Both read-after-move combos share the four-entry list that the row texts later
                // index with the same stored value.
                for ( int i = 0 ; i < 4 ; i++ )
                {
                    comboBoxMoveReadAfterMove.Items.Add(OpeLib.ComStrs.strsScanMoveAfterReadType[i]);
                    comboBoxSelectReadAfterMove.Items.Add(OpeLib.ComStrs.strsScanMoveAfterReadType[i]);
                }
                // Data is copied first and enabled states are computed last. Copying raises the
                // change handlers, which write the same values back and refresh each row.
                // UpdateCtrlAll then disables whatever the gating flags rule out.
                UpdateDataAll();
                UpdateCtrlAll();
            }
            catch ( Exception ex )
            {
                // Logged and swallowed, so the page still opens with whatever controls were filled
                // before the failure.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region 内部メソッド
        //--------------------------------------------------
        // データ 更新
        //--------------------------------------------------
        public void UpdateDataAll()
        {
            // The assignments stop at the first one that throws, and later controls keep their
            // previous state. For example, an iMoveVolume of 11 exceeds the designer Maximum of
            // 10, so NumericUpDown throws and none of the selection-time controls or the switch
            // settings are loaded.
            try
            {
                // Each assignment that changes a control raises its change handler. The handler
                // stores the control's value back into the same field and refreshes that row.
                // Every handler writes only its own field, so this copy order cannot overwrite a
                // field before it is read.
                checkBoxKbd.Checked             = Program.s_siEdit.stSoundEffectInfo.bKbd;
                comboBoxMoveGrpScan.SelectedIndex = Program.s_siEdit.stSoundEffectInfo.iMoveGrpScanType;
                comboBoxMoveKeyScan.SelectedIndex = Program.s_siEdit.stSoundEffectInfo.iMoveKeyScanType;
                comboBoxMoveReadAfterMove.SelectedIndex = Program.s_siEdit.stSoundEffectInfo.iMoveReadAfterMoveType;
                // The int is widened to decimal; with the default Minimum of 0 and the designer
                // Maximum of 10, only 0 to 10 is accepted.
                numericUpDownMoveVolume.Value     = Program.s_siEdit.stSoundEffectInfo.iMoveVolume;
                comboBoxSelectGrpScan.SelectedIndex = Program.s_siEdit.stSoundEffectInfo.iSelectGrpScanType;
                comboBoxSelectKeyScan.SelectedIndex = Program.s_siEdit.stSoundEffectInfo.iSelectKeyScanType;
                comboBoxSelectReadAfterMove.SelectedIndex = Program.s_siEdit.stSoundEffectInfo.iSelectReadAfterMoveType;
                numericUpDownSelectVolume.Value     = Program.s_siEdit.stSoundEffectInfo.iSelectVolume;
                checkBoxSw.Checked              = Program.s_siEdit.stSoundEffectInfo.bSw;
                numericUpDownSwVolume.Value         = Program.s_siEdit.stSoundEffectInfo.iSwVolume;
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        #region ツリー 更新
        /// <summary>
        /// Refreshes every row this page owns. The texts depend on flags from other settings, so
        /// rerun it after any of those change.
        /// </summary>
        public void UpdateTreeAll()
        {
            UpdateTreeKbd();
            UpdateTreeSw();
        }

        /// <summary>
        /// ツリー更新 オンスクリーンキーボード
        /// </summary>
        public void UpdateTreeKbd()
        {
            // Three outcomes: "使用しない" when switches or the on-screen keyboard are off, otherwise
            // "○" or "×" from bKbd. For example, bUseSw true, bUseScrKbd true and bKbd false gives
            // "×".
            string strText = string.Empty;

            if ( Program.s_siEdit.stInputInfo.bUseSw )
            {
                if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
                {
                    if ( Program.s_siEdit.stSoundEffectInfo.bKbd )
                        strText = "○";
                    else
                        strText = "×";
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

            // Column 0 is left alone; only the value column is written. The eight child rows are
            // refreshed next because each of them also depends on bKbd.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_KBD].SubItems[1].Text = strText;
            UpdateTreeMoveGrpScan();
            UpdateTreeMoveKeyScan();
            UpdateTreeMoveReadAfterMove();
            UpdateTreeMoveVolume();
            UpdateTreeSelectGrpScan();
            UpdateTreeSelectKeyScan();
            UpdateTreeSelectReadAfterMove();
            UpdateTreeSelectVolume();
        }
        /// <summary>
        /// Child rows show the chosen value only when all three flags, bUseSw, bUseScrKbd and bKbd,
        /// are true. In the "×" example above, this row shows "使用しない" rather than the stored
        /// choice.
        /// </summary>
        private void UpdateTreeMoveGrpScan()
        {
            string strText = string.Empty;
            if ( Program.s_siEdit.stInputInfo.bUseSw )
            {
                if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
                {
                    // The stored index is used directly as an array index. A value of -1, or one
                    // past the three entries, throws IndexOutOfRangeException. This method has no
                    // try, so the caller's catch is what logs it.
                    if ( Program.s_siEdit.stSoundEffectInfo.bKbd )
                        strText = OpeLib.ComStrs.strsScanEffectType[Program.s_siEdit.stSoundEffectInfo.iMoveGrpScanType];
                    else
                        strText = "使用しない";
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
            // Writes the row text in every branch, including the "使用しない" branches.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_KBD_MG].SubItems[1].Text = strText;
        }
        private void UpdateTreeMoveKeyScan()
        {
            string strText = string.Empty;
            if ( Program.s_siEdit.stInputInfo.bUseSw )
            {
                if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
                {
                    if ( Program.s_siEdit.stSoundEffectInfo.bKbd )
                        strText = OpeLib.ComStrs.strsScanEffectType[Program.s_siEdit.stSoundEffectInfo.iMoveKeyScanType];
                    else
                        strText = "使用しない";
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
            Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_KBD_MK].SubItems[1].Text = strText;
        }
        /// <summary>
        /// Same three-level rule as the scan rows, but it indexes the four-entry read-after-move
        /// list, so the stored value must be 0 to 3.
        /// </summary>
        private void UpdateTreeMoveReadAfterMove()
        {
            string strText = string.Empty;
            if ( Program.s_siEdit.stInputInfo.bUseSw )
            {
                if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
                {
                    if ( Program.s_siEdit.stSoundEffectInfo.bKbd )
                        strText = OpeLib.ComStrs.strsScanMoveAfterReadType[Program.s_siEdit.stSoundEffectInfo.iMoveReadAfterMoveType];
                    else
                        strText = "使用しない";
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
            Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_KBD_MA].SubItems[1].Text = strText;
        }
        /// <summary>
        /// Unlike the list-based rows, the volume rows wrap their own work in a try. A failure is
        /// logged here instead of reaching the caller.
        /// </summary>
        private void UpdateTreeMoveVolume()
        {
            try
            {
                string strText = string.Empty;
                if ( Program.s_siEdit.stInputInfo.bUseSw )
                {
                    if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
                    {
                        // Formats the number as plain text: a stored 7 gives "7". No range check
                        // is made here; the NumericUpDown limits apply only when the value comes
                        // from the control.
                        if ( Program.s_siEdit.stSoundEffectInfo.bKbd )
                            strText = string.Format("{0}",Program.s_siEdit.stSoundEffectInfo.iMoveVolume);
                        else
                            strText = "使用しない";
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
                Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_KBD_MV].SubItems[1].Text = strText;
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Selection-time counterpart of UpdateTreeMoveGrpScan, using the same three-flag rule and
        /// the three-entry scan list.
        /// </summary>
        private void UpdateTreeSelectGrpScan()
        {
            string strText = string.Empty;
            if ( Program.s_siEdit.stInputInfo.bUseSw )
            {
                if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
                {
                    if ( Program.s_siEdit.stSoundEffectInfo.bKbd )
                        strText = OpeLib.ComStrs.strsScanEffectType[Program.s_siEdit.stSoundEffectInfo.iSelectGrpScanType];
                    else
                        strText = "使用しない";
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
            Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_KBD_SG].SubItems[1].Text = strText;
        }
        /// <summary>
        /// Selection-time key scan row, using the same rule as its movement-time counterpart.
        /// </summary>
        private void UpdateTreeSelectKeyScan()
        {
            string strText = string.Empty;
            if ( Program.s_siEdit.stInputInfo.bUseSw )
            {
                if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
                {
                    if ( Program.s_siEdit.stSoundEffectInfo.bKbd )
                        strText = OpeLib.ComStrs.strsScanEffectType[Program.s_siEdit.stSoundEffectInfo.iSelectKeyScanType];
                    else
                        strText = "使用しない";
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
            Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_KBD_SK].SubItems[1].Text = strText;
        }
        /// <summary>
        /// Selection-time row, indexing the four-entry read-after-move list with
        /// iSelectReadAfterMoveType.
        /// </summary>
        private void UpdateTreeSelectReadAfterMove()
        {
            string strText = string.Empty;
            if ( Program.s_siEdit.stInputInfo.bUseSw )
            {
                if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
                {
                    if ( Program.s_siEdit.stSoundEffectInfo.bKbd )
                        strText = OpeLib.ComStrs.strsScanMoveAfterReadType[Program.s_siEdit.stSoundEffectInfo.iSelectReadAfterMoveType];
                    else
                        strText = "使用しない";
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
            Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_KBD_SA].SubItems[1].Text = strText;
        }
        /// <summary>
        /// Selection-time volume row; it formats iSelectVolume the same way UpdateTreeMoveVolume
        /// formats iMoveVolume.
        /// </summary>
        private void UpdateTreeSelectVolume()
        {
            try
            {
                string strText = string.Empty;
                if ( Program.s_siEdit.stInputInfo.bUseSw )
                {
                    if ( Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
                    {
                        if ( Program.s_siEdit.stSoundEffectInfo.bKbd )
                            strText = string.Format("{0}",Program.s_siEdit.stSoundEffectInfo.iSelectVolume);
                        else
                            strText = "使用しない";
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
                Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_KBD_SV].SubItems[1].Text = strText;
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// ツリー更新 スイッチ音
        /// </summary>
        private void UpdateTreeSw()
        {
            string strText = string.Empty;

            // The switch rows are gated only by bUseSw and bSw; bUseScrKbd is not consulted here,
            // unlike in UpdateCtrlSw.
            if (Program.s_siEdit.stInputInfo.bUseSw)
            {
                if (Program.s_siEdit.stSoundEffectInfo.bSw)
                    strText = "○";
                else
                    strText = "×";
            }
            else
            {
                strText = "使用しない";
            }

            Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_SW].SubItems[1].Text = strText;
            // The volume row depends on bSw, so it is refreshed with the parent row.
            UpdateTreeSwVolume();
        }
        private void UpdateTreeSwVolume()
        {
            try
            {
                string strText = string.Empty;
                if ( Program.s_siEdit.stInputInfo.bUseSw )
                {
                    // For example, bUseSw true, bSw true and iSwVolume 4 gives "4"; bSw false
                    // gives "使用しない" while the parent row shows "×".
                    if ( Program.s_siEdit.stSoundEffectInfo.bSw )
                        strText = string.Format("{0}",Program.s_siEdit.stSoundEffectInfo.iSwVolume);
                    else
                        strText = "使用しない";
                }
                else
                {
                    strText = "使用しない";
                }
                Program.s_clssTLVI[(int)Program._TreeItemIndex.EFFECT_SW_VOLUME].SubItems[1].Text = strText;
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region コントロール 更新
        /// <summary>
        /// Recomputes the Enabled state of all eleven input controls from the current flags; it
        /// changes no data.
        /// </summary>
        public void UpdateCtrlAll()
        {
            UpdateCtrlKbd();
            UpdateCtrlSw();
        }
        public void UpdateCtrlKbd()
        {
            // The check box itself is gated only by the two outside flags, not by bKbd, because it
            // is the control that sets bKbd. Gating it on bKbd would leave no way to turn it back
            // on.
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
            {
                bEnabled = true;
            }
            checkBoxKbd.Enabled = bEnabled;
            // Child controls are refreshed here too, since turning the outside flags off must also
            // disable them.
            UpdateCtrlMoveGrpScan();
            UpdateCtrlMoveKeyScan();
            UpdateCtrlMoveAfterReadMove();
            UpdateCtrlMoveVolume();
            UpdateCtrlSelectGrpScan();
            UpdateCtrlSelectKeyScan();
            UpdateCtrlSelectAfterReadMove();
            UpdateCtrlSelectVolume();
        }
        /// <summary>
        /// Each child control needs all three flags. This matches the rule the child rows use to
        /// show a value instead of "使用しない".
        /// </summary>
        private void UpdateCtrlMoveGrpScan()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd
                 && Program.s_siEdit.stSoundEffectInfo.bKbd )
            {
                bEnabled = true;
            }
            comboBoxMoveGrpScan.Enabled = bEnabled;
        }
        private void UpdateCtrlMoveKeyScan()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd
                 && Program.s_siEdit.stSoundEffectInfo.bKbd )
            {
                bEnabled = true;
            }
            comboBoxMoveKeyScan.Enabled = bEnabled;
        }
        private void UpdateCtrlMoveAfterReadMove()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd
                 && Program.s_siEdit.stSoundEffectInfo.bKbd )
            {
                bEnabled = true;
            }
            comboBoxMoveReadAfterMove.Enabled = bEnabled;
        }
        private void UpdateCtrlMoveVolume()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd
                 && Program.s_siEdit.stSoundEffectInfo.bKbd )
            {
                bEnabled = true;
            }
            numericUpDownMoveVolume.Enabled = bEnabled;
        }
        private void UpdateCtrlSelectGrpScan()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd
                 && Program.s_siEdit.stSoundEffectInfo.bKbd )
            {
                bEnabled = true;
            }
            comboBoxSelectGrpScan.Enabled = bEnabled;
        }
        private void UpdateCtrlSelectKeyScan()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd
                 && Program.s_siEdit.stSoundEffectInfo.bKbd )
            {
                bEnabled = true;
            }
            comboBoxSelectKeyScan.Enabled = bEnabled;
        }
        private void UpdateCtrlSelectAfterReadMove()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd
                 && Program.s_siEdit.stSoundEffectInfo.bKbd )
            {
                bEnabled = true;
            }
            comboBoxSelectReadAfterMove.Enabled = bEnabled;
        }
        private void UpdateCtrlSelectVolume()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd
                 && Program.s_siEdit.stSoundEffectInfo.bKbd )
            {
                bEnabled = true;
            }
            numericUpDownSelectVolume.Enabled = bEnabled;
        }

        /// <summary>
        /// The switch check box is enabled only when both bUseSw and bUseScrKbd are true. With
        /// bUseSw true, bUseScrKbd false and bSw true, the tree shows "○" and the volume, but
        /// checkBoxSw and its volume box are disabled.
        /// </summary>
        private void UpdateCtrlSw()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd )
            {
                bEnabled = true;
            }
            checkBoxSw.Enabled = bEnabled;
            UpdateCtrlSwVolume();
        }
        /// <summary>
        /// Volume is editable only while the switch check box's flag bSw is also true.
        /// </summary>
        private void UpdateCtrlSwVolume()
        {
            bool bEnabled = false;
            if (    Program.s_siEdit.stInputInfo.bUseSw
                 && Program.s_siEdit.stScrKbdInfo.bUseScrKbd
                 && Program.s_siEdit.stSoundEffectInfo.bSw )
            {
                bEnabled = true;
            }
            numericUpDownSwVolume.Enabled = bEnabled;
        }
        #endregion
        #endregion

        #region コントロール イベント
        //--------------------------------------------------
        // オンスクリーンキーボード操作時の設定
        //--------------------------------------------------
        private void checkBoxKbd_CheckedChanged(object sender, EventArgs e)
        {
            // The field is written before the refreshes because UpdateCtrlKbd and UpdateTreeKbd
            // read bKbd from s_siEdit, not from the check box. Reversing the order would show the
            // previous state.
            Program.s_siEdit.stSoundEffectInfo.bKbd = checkBoxKbd.Checked;
            UpdateCtrlKbd();
            UpdateTreeKbd();
        }
        //--------------------------------------------------
        // グループスキャンのスキャン設定 移動時
        //--------------------------------------------------
        private void comboBoxMoveGrpScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when the selection is cleared. That value is stored, and the
                // row refresh then throws when it indexes the text list; the catch below logs it.
                Program.s_siEdit.stSoundEffectInfo.iMoveGrpScanType = comboBoxMoveGrpScan.SelectedIndex;
                UpdateTreeMoveGrpScan();
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        //--------------------------------------------------
        // キースキャン設定 移動時
        //--------------------------------------------------
        private void comboBoxMoveKeyScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.s_siEdit.stSoundEffectInfo.iMoveKeyScanType = comboBoxMoveKeyScan.SelectedIndex;
                UpdateTreeMoveKeyScan();
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        //--------------------------------------------------
        // 移動時 読み上げ完了後移動設定
        //--------------------------------------------------
        private void comboBoxMoveReadAfterMove_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The value must stay 0 to 3 for the row text lookup in
                // UpdateTreeMoveReadAfterMove.
                Program.s_siEdit.stSoundEffectInfo.iMoveReadAfterMoveType = comboBoxMoveReadAfterMove.SelectedIndex;
                UpdateTreeMoveReadAfterMove();
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        //--------------------------------------------------
        // 音量 移動時
        //--------------------------------------------------
        private void numericUpDownMoveVolume_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The decimal-to-int cast drops any fraction. With the control's default of no
                // decimal places and a 0 to 10 range, the stored value is a whole number in that
                // range.
                Program.s_siEdit.stSoundEffectInfo.iMoveVolume = (int)numericUpDownMoveVolume.Value;
                UpdateTreeMoveVolume();
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        //--------------------------------------------------
        // グループスキャンのスキャン設定 選択時
        //--------------------------------------------------
        private void comboBoxSelectGrpScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.s_siEdit.stSoundEffectInfo.iSelectGrpScanType = comboBoxSelectGrpScan.SelectedIndex;
                UpdateTreeSelectGrpScan();
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        //--------------------------------------------------
        // キースキャン設定 選択時
        //--------------------------------------------------
        private void comboBoxSelectKeyScan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.s_siEdit.stSoundEffectInfo.iSelectKeyScanType = comboBoxSelectKeyScan.SelectedIndex;
                UpdateTreeSelectKeyScan();
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        //--------------------------------------------------
        // 選択時 読み上げ完了後移動設定
        //--------------------------------------------------
        private void comboBoxSelectReadAfterMove_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Program.s_siEdit.stSoundEffectInfo.iSelectReadAfterMoveType = comboBoxSelectReadAfterMove.SelectedIndex;
                UpdateTreeSelectReadAfterMove();
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        //--------------------------------------------------
        // 音量 選択時
        //--------------------------------------------------
        private void numericUpDownSelectVolume_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same conversion and range as the movement-time volume.
                Program.s_siEdit.stSoundEffectInfo.iSelectVolume = (int)numericUpDownSelectVolume.Value;
                UpdateTreeSelectVolume();
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        //--------------------------------------------------
        // スイッチ操作時の効果音出力
        //--------------------------------------------------
        private void checkBoxSw_CheckedChanged(object sender, EventArgs e)
        {
            // Only the volume box's Enabled state is refreshed. checkBoxSw's own state does not
            // depend on bSw, so UpdateCtrlSw is not needed here.
            Program.s_siEdit.stSoundEffectInfo.bSw = checkBoxSw.Checked;
            UpdateCtrlSwVolume();
            UpdateTreeSw();
        }
        //--------------------------------------------------
        // スイッチ音音量
        //--------------------------------------------------
        private void numericUpDownSwVolume_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Stored as a whole number from 0 to 10; the row refresh then shows it unchanged.
                Program.s_siEdit.stSoundEffectInfo.iSwVolume = (int)numericUpDownSwVolume.Value;
                UpdateTreeSwVolume();
            }
            catch ( Exception ex )
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------
        // NumericUpDown Enter
        //--------------------------------------------------
        private void numericUpDownMoveVolume_Enter(object sender, System.EventArgs e)
        {
            // Each of the three volume boxes makes this same call when it gains focus. No other
            // control does, so a new numeric input needs its own Enter handler wired the same way
            // in the designer.
            OpeLib.ComApi.ChangeFepStatus(false);
        }
        private void numericUpDownSelectVolume_Enter(object sender, System.EventArgs e)
        {
            OpeLib.ComApi.ChangeFepStatus(false);
        }
        private void numericUpDownSwVolume_Enter(object sender, System.EventArgs e)
        {
            OpeLib.ComApi.ChangeFepStatus(false);
        }
        
        // キーダウン 移動時
        private void checkBoxKbd_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Each KeyDown handler passes the key event and its control's tree row index to
            // SetTreeItemFocus. Every index here is the one SetCtrlFocus maps back to the same
            // control, so changing a pair on one side needs the same change on the other.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_KBD);
        }
        private void comboBoxMoveGrpScan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_KBD_MG);
        }
        private void comboBoxMoveKeyScan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_KBD_MK);
        }
        private void comboBoxMoveReadAfterMove_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_KBD_MA);
        }
        private void numericUpDownMoveVolume_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_KBD_MV);
        }

        // キーダウン 選択時
        private void comboBoxSelectGrpScan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Selection-time handlers follow the same pattern, each using its own EFFECT_KBD_S row
            // index.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_KBD_SG);
        }
        private void comboBoxSelectKeyScan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_KBD_SK);
        }
        private void comboBoxSelectReadAfterMove_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_KBD_SA);
        }
        private void numericUpDownSelectVolume_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_KBD_SV);
        }
        private void checkBoxSw_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The switch controls report EFFECT_SW and EFFECT_SW_VOLUME, the same rows
            // SetCtrlFocus maps to checkBoxSw and numericUpDownSwVolume.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_SW);
        }
        private void numericUpDownSwVolume_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.EFFECT_SW_VOLUME);
        }
        #endregion
    }
}
