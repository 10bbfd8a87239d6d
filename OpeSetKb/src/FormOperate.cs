/*
 * Edits the action assigned to one keyboard key: no action, a mixed sequence of events, or one
 * entry picked from one of six drop-down lists. A caller passes a key in through SetKeyInfo. The
 * form keeps a working copy in m_KeyInfo and mirrors it into the radio buttons and combo boxes
 * with DispKeyInfo. After each user change, AppBtnControl compares the controls against that copy
 * and enables the apply button only when they differ, so the button's Enabled state serves as the
 * flag for unapplied edits that OK, previous/next, key-top and closing all consult. Applying
 * writes the controls back into m_KeyInfo and raises ChangeApplication, while moving between keys
 * and listing edited keys are left to subscribers of KeyMoveRequest and ChangeKeyList.
 */
using OpeCtrlLib;
using OpeLib;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace OpeSetKb {
  public partial class FormOperate : Form {
    private IContainer components;
    /// <summary>
    /// Working copy of the key being edited; it changes only through SetKeyInfo and
    /// ExecApprication, and CheckChangeing treats it as the baseline the controls are compared
    /// against.
    /// </summary>
    private KeyInfo m_KeyInfo = default(KeyInfo);
    /// <summary>
    /// Name of the current key, shown in the window title and added to the list of keys whose edits
    /// a cancel would discard.
    /// </summary>
    private string m_KeyXYName = "";
    /// <summary>
    /// Native bitmap handle for the key image; DispKeyInfo releases the previous handle before
    /// asking for a new one, so only one handle is held at a time.
    /// </summary>
    private IntPtr m_hImage = IntPtr.Zero;
    /// <summary>
    /// Entries of the mixed event sequence as separate strings, split from strEvent when a key of
    /// type 1 is loaded and joined back by MakeInternalMixStr.
    /// </summary>
    private ArrayList m_arrayEvent = new ArrayList();
    private GroupBox groupBoxKeyTop;
    private Panel panelImage;
    private PictureBox pictureBoxImage;
    private Label labelReadValue;
    private Label labelRead;
    private Label labelDispImage;
    private GroupBox groupBoxOperate;
    private Panel panelType;
    private RadioButton radioButtonNone;
    private RadioButton radioButtonExec_Ap;
    private RadioButton radioButtonSys;
    private RadioButton radioButtonOpnv;
    private RadioButton radioButtonRead;
    private RadioButton radioButtonAdv;
    private RadioButton radioButtonLockKey;
    private RadioButton radioButtonMix;
    private TextBox textBoxMix;
    private ComboBox comboBoxExec_Ap;
    private ComboBox comboBoxSys;
    private ComboBoxEx comboBoxExOpnv;
    private ComboBox comboBoxRead;
    private ComboBox comboBoxAdv;
    private ComboBox comboBoxLockKey;
    private Button buttonMixEdit;
    private Button buttonApplication;
    private Button buttonKeyTop;
    private Button buttonOK;
    private Button buttonPrevKey;
    private Button buttonNextKey;
    private Button buttonCancel;
    public delegate void EvChangeApplication(object sender, KeyInfo stKeyInfo);
    public delegate void EvKeyMoveRequest(object sender, FormOperate._OperateMoveType eMove);
    /// <summary>
    /// The subscriber returns the names of keys that currently hold edits; FormOperate_FormClosing
    /// adds the current key to this list before deciding whether to ask for confirmation.
    /// </summary>
    public delegate ArrayList EvChangeKeyList(object sender);
        public event FormOperate.EvChangeApplication ChangeApplication;
        public event FormOperate.EvKeyMoveRequest KeyMoveRequest;
        public event FormOperate.EvChangeKeyList ChangeKeyList;

        public FormOperate() {
            this.InitializeComponent();
            try {
                // Making Cancel the default result means closing through the title bar or Escape
                // is treated like the Cancel button in FormOperate_FormClosing.
                this.DialogResult = DialogResult.Cancel;
                this.comboBoxLockKey.Items.Clear();
                // Each list skips the leading entries of its string table, so combo index i shows
                // table entry i+1 (i+2 for the advanced list); ExecApprication and DispKeyInfo
                // rely on these same offsets to convert between index and event id.
                for (int index = 1; index < 5; ++index)
                    this.comboBoxLockKey.Items.Add(ComStrs.strsLockKeyEventType[index]);
                this.comboBoxLockKey.SelectedIndex = 0;
                this.comboBoxAdv.Items.Clear();
                // Advanced entries start at table index 2, so the first item (combo index 0) is
                // event id 2.
                for (int index = 2; index <= 7; ++index)
                    this.comboBoxAdv.Items.Add(ComStrs.strsAdvEventType[index]);
                this.comboBoxAdv.SelectedIndex = 0;
                this.comboBoxRead.Items.Clear();
                for (int index = 1; index < 24; ++index)
                    this.comboBoxRead.Items.Add(ComStrs.strsReadEventType[index]);
                this.comboBoxRead.SelectedIndex = 0;
                this.comboBoxExOpnv.Items.Clear();
                for (int index = 1; index < 74; ++index)
                    this.comboBoxExOpnv.Items.Add(ComStrs.strsOpnvEventType[index]);
                this.comboBoxExOpnv.SelectedIndex = 0;
                this.comboBoxSys.Items.Clear();
                for (int index = 1; index < 18; ++index)
                    this.comboBoxSys.Items.Add(ComStrs.strsSystemEventType[index]);
                this.comboBoxSys.SelectedIndex = 0;
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
        }

        public enum _OperateMoveType
        {
            PREVIOUS,
            NEXT,
        }

        private void FormOperate_Load(object sender, EventArgs e) {
            try {
                this.AcceptButton = this.buttonOK;
                this.CancelButton = this.buttonCancel;
                this.DispKeyInfo();
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
                this.Close();
            }
        }

        /// <summary>
        /// Loads a new key into the form, which may already be open when stepping to the previous
        /// or next key. The incoming struct is copied rather than kept, so edits reach the caller
        /// only through ChangeApplication.
        /// </summary>
        public void SetKeyInfo(ref KeyInfo stKeyInfo, string sKeyXYName, bool bPrevEnable, bool bNextEnable) {
            try {
                ComApi.CopyKeyInfo(ref stKeyInfo, ref this.m_KeyInfo);
                this.m_arrayEvent.Clear();
                // Only a mixed-type key (type 1) has its event string split into separate entries;
                // for every other type m_arrayEvent stays empty.
                if (this.m_KeyInfo.iEventType == 1 && !stKeyInfo.strEvent.Equals(""))
                    this.m_arrayEvent.AddRange(ComApi.DivMixEvent(stKeyInfo.strEvent));
                this.m_KeyXYName = sKeyXYName;
                this.textBoxMix.Text = "";
                // All lists are reset to their first item so a selection left over from the
                // previous key does not show; DispKeyInfo then selects the saved entry for the
                // key's own type.
                this.comboBoxLockKey.SelectedIndex = 0;
                this.comboBoxAdv.SelectedIndex = 0;
                this.comboBoxRead.SelectedIndex = 0;
                this.comboBoxExOpnv.SelectedIndex = 0;
                this.comboBoxSys.SelectedIndex = 0;
                // The application list is filled only in FormOperate_Shown and may be empty, where
                // setting index 0 would throw.
                if (this.comboBoxExec_Ap.Items.Count > 0)
                    this.comboBoxExec_Ap.SelectedIndex = 0;
                this.DispKeyInfo();
                this.buttonPrevKey.Enabled = bPrevEnable;
                this.buttonNextKey.Enabled = bNextEnable;
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation only when the form is closing with a Cancel result; closing after
        /// OK or key-top skips the check.
        /// </summary>
        private void FormOperate_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                if (this.DialogResult != DialogResult.Cancel)
                    return;
                ArrayList alKeyNameList = new ArrayList();
                if (this.ChangeKeyList != null)
                    alKeyNameList = this.ChangeKeyList(this);
                // An enabled apply button means the current key holds unapplied edits, so its name
                // is added to the list unless the subscriber already reported it.
                if (this.buttonApplication.Enabled) {
                    bool bListadd = false;
                    foreach (string sKeyName in alKeyNameList) {
                        if (sKeyName.Equals(this.m_KeyXYName)) {
                            bListadd = true;
                            break;
                        }
                    }
                    if (!bListadd)
                        alKeyNameList.Add(this.m_KeyXYName);
                }
                // With one key or none in the list, the form closes without asking; for example,
                // pending edits on only the current key are dropped silently.
                if (alKeyNameList.Count <= 1)
                    return;
                // Cancelling the confirmation dialog sets e.Cancel and keeps the editor open; any
                // other answer lets the close go ahead.
                if (new FormCancelConfirm(alKeyNameList, "ｷｬﾝｾﾙ確認", "以下のｷｰの編集内容がｷｬﾝｾﾙされます。").ShowDialog() != DialogResult.Cancel)
                    return;
                e.Cancel = true;
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
        }

        private void buttonPrevKey_Click(object sender, EventArgs e) {
            // Pending edits are settled first (apply, discard, or stay), and the subscriber
            // performs the actual move, usually by calling SetKeyInfo with the neighbouring key.
            if (!this.CheckApprication() || this.KeyMoveRequest == null)
                return;
            this.KeyMoveRequest(this, FormOperate._OperateMoveType.PREVIOUS);
        }

        private void buttonNextKey_Click(object sender, EventArgs e) {
            if (!this.CheckApprication() || this.KeyMoveRequest == null)
                return;
            this.KeyMoveRequest(this, FormOperate._OperateMoveType.NEXT);
        }

        private void buttonApplication_Click(object sender, EventArgs e) {
            this.ExecApprication();
        }

        /// <summary>
        /// Closes with a Retry result after settling pending edits, so the caller can tell this
        /// exit apart from OK and Cancel.
        /// </summary>
        private void buttonKeyTop_Click(object sender, EventArgs e) {
            try {
                if (!this.CheckApprication())
                    return;
                this.DialogResult = DialogResult.Retry;
                this.Close();
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            try {
                // ExecApprication disables the button only when it succeeds, so a second check of
                // Enabled tells whether the apply finished; if it did not, the dialog stays open.
                if (this.buttonApplication.Enabled)
                    this.ExecApprication();
                if (this.buttonApplication.Enabled)
                    return;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            try {
                this.Close();
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Hands FormMix a copy of the entries, so cancelling that dialog leaves m_arrayEvent and
        /// the text box untouched; FormMix takes the list by ref, so the result is read back from
        /// the local variable.
        /// </summary>
        private void buttonMixEdit_Click(object sender, EventArgs e) {
            try {
                ArrayList arrayEvent = new ArrayList();
                arrayEvent.AddRange(this.m_arrayEvent);
                if (new FormMix(ref arrayEvent).ShowDialog() == DialogResult.OK) {
                    this.m_arrayEvent.Clear();
                    this.m_arrayEvent.AddRange(arrayEvent);
                    this.textBoxMix.Text = this.MakeDispMixStr();
                }
                // Runs on both outcomes because the sequence may now match or differ from the
                // stored one.
                this.AppBtnControl();
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
                MessageBox.Show(ex.Message, Program.TITLE, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Each radio handler enables only the input that belongs to its own type and then
        /// recomputes the apply button; a handler runs for the button being unchecked as well as
        /// the one being checked.
        /// </summary>
        private void radioButtonMix_CheckedChanged(object sender, EventArgs e) {
            this.textBoxMix.Enabled = this.radioButtonMix.Checked;
            this.buttonMixEdit.Enabled = this.radioButtonMix.Checked;
            this.AppBtnControl();
        }

        private void radioButtonLockKey_CheckedChanged(object sender, EventArgs e) {
            this.comboBoxLockKey.Enabled = this.radioButtonLockKey.Checked;
            this.AppBtnControl();
        }

        private void radioButtonAdv_CheckedChanged(object sender, EventArgs e) {
            this.comboBoxAdv.Enabled = this.radioButtonAdv.Checked;
            this.AppBtnControl();
        }

        private void radioButtonRead_CheckedChanged(object sender, EventArgs e) {
            this.comboBoxRead.Enabled = this.radioButtonRead.Checked;
            this.AppBtnControl();
        }

        private void radioButtonOpnv_CheckedChanged(object sender, EventArgs e) {
            this.comboBoxExOpnv.Enabled = this.radioButtonOpnv.Checked;
            this.AppBtnControl();
        }

        private void radioButtonSys_CheckedChanged(object sender, EventArgs e) {
            this.comboBoxSys.Enabled = this.radioButtonSys.Checked;
            this.AppBtnControl();
        }

        private void radioButtonExec_Ap_CheckedChanged(object sender, EventArgs e) {
            this.comboBoxExec_Ap.Enabled = this.radioButtonExec_Ap.Checked;
            this.AppBtnControl();
        }

        private void radioButtonNone_CheckedChanged(object sender, EventArgs e) {
            this.AppBtnControl();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user selection, so the programmatic SelectedIndex
        /// changes in SetKeyInfo and DispKeyInfo do not reach these handlers.
        /// </summary>
        private void comboBoxLockKey_SelectionChangeCommitted(object sender, EventArgs e) {
            this.AppBtnControl();
        }

        private void comboBoxAdv_SelectionChangeCommitted(object sender, EventArgs e) {
            this.AppBtnControl();
        }

        private void comboBoxRead_SelectionChangeCommitted(object sender, EventArgs e) {
            this.AppBtnControl();
        }

        private void comboBoxExOpnv_SelectionChangeCommitted(object sender, EventArgs e) {
            this.AppBtnControl();
        }

        private void comboBoxSys_SelectionChangeCommitted(object sender, EventArgs e) {
            this.AppBtnControl();
        }

        private void comboBoxExec_Ap_SelectionChangeCommitted(object sender, EventArgs e) {
            this.AppBtnControl();
        }

        /// <summary>
        /// Returns false when the user chooses Cancel or when Yes does not complete the apply. Yes
        /// applies and No discards, and both otherwise let the caller go on.
        /// </summary>
        private bool CheckApprication() {
            // With no pending edits, the caller may go on at once without a prompt.
            if (!this.buttonApplication.Enabled)
                return true;
            switch (MessageBox.Show("編集されています。適用しますか？", "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.YesNoCancel)) {
                case DialogResult.Cancel:
                return false;
                case DialogResult.No:
                return true;
                default:
                this.ExecApprication();
                // ExecApprication disables the button only on success, so the inverted state
                // reports whether the apply went through.
                return !this.buttonApplication.Enabled;
            }
        }

        /// <summary>
        /// Writes the selected action into m_KeyInfo and reports it through ChangeApplication.
        /// Before that, for a changed mixed sequence, it registers any referenced sound file that
        /// lives outside the Sound folder.
        /// </summary>
        private void ExecApprication() {
            try {
                string strSubDirName = string.Empty;
                SubDirListInfo stSubDirListInfo = new SubDirListInfo();
                bool bRet = false;
                if (this.radioButtonMix.Checked && !this.m_KeyInfo.strEvent.Equals(this.MakeInternalMixStr())) {
                    for (int index = 0; index < this.m_arrayEvent.Count; ++index) {
                        // The first two characters of this table entry serve as the prefix that
                        // marks a sound entry within the sequence.
                        string strSndFile = ComStrs.strsMixEventMngType[4].Substring(0, 2);
                        if (((string)this.m_arrayEvent[index]).StartsWith(strSndFile, StringComparison.Ordinal)) {
                            // The path is the text between the first two double quotes; for an
                            // entry like X"C:\s\a.wav" the split gives saPath[1] = C:\s\a.wav.
                            string[] saPath = ((string)this.m_arrayEvent[index]).Split('"');
                            string strPath = Path.GetDirectoryName(saPath[1]);
                            // A bare file name has an empty directory part and is skipped; only
                            // entries that carry a directory are looked up and registered.
                            if (!strPath.Equals(string.Empty)) {
                                stSubDirListInfo.strFile = saPath[1];
                                // A false result means the file is not yet recorded for the Sound
                                // folder, so a file name for it is chosen and recorded below.
                                bRet = ComApi.GetSubDirListInfo(Program.s_SetRootPath + "\\Sound", ref stSubDirListInfo);
                                if (!bRet) {
                                    // A file with the same name already in the Sound folder leads
                                    // to a prompt for another name; cancelling it returns before
                                    // m_KeyInfo is touched, so the apply button stays enabled and
                                    // the apply counts as not done.
                                    if (File.Exists(Program.s_SetRootPath + "\\Sound\\" + Path.GetFileName(saPath[1]))) {
                                        FormConfirmCopy formConfirmCopy = new FormConfirmCopy();
                                        formConfirmCopy.SrcFilePath = saPath[1];
                                        formConfirmCopy.FolderPath = Program.s_SetRootPath + "\\Sound";
                                        formConfirmCopy.DefFileName = Path.GetFileName(saPath[1]);
                                        if (formConfirmCopy.ShowDialog() == DialogResult.Cancel)
                                            return;
                                        strSubDirName = formConfirmCopy.NewFileName;
                                        formConfirmCopy.Dispose();
                                    }
                                    else
                                        strSubDirName = Path.GetFileName(saPath[1]);
                                    stSubDirListInfo.strFileName = strSubDirName;
                                    stSubDirListInfo.bCopy = false;
                                    bRet = ComApi.SetSubDirListInfo(Program.s_SetRootPath + "\\Sound", ref stSubDirListInfo);
                                }
                            }
                        }
                    }
                }
                // Clears both fields first, so values from the previous type never survive a type
                // change.
                this.m_KeyInfo.strEvent = "";
                this.m_KeyInfo.iEventId = 0;
                if (this.radioButtonNone.Checked)
                    this.m_KeyInfo.iEventType = 0;
                else if (this.radioButtonMix.Checked) {
                    this.m_KeyInfo.iEventType = 1;
                    this.m_KeyInfo.strEvent = this.MakeInternalMixStr();
                }
                else if (this.radioButtonLockKey.Checked) {
                    this.m_KeyInfo.iEventType = 2;
                    // The id is the combo index plus the same offset used when the list was
                    // filled; for example, combo index 0 in the advanced list gives id 2.
                    this.m_KeyInfo.iEventId = this.comboBoxLockKey.SelectedIndex + 1;
                }
                else if (this.radioButtonAdv.Checked) {
                    this.m_KeyInfo.iEventType = 3;
                    this.m_KeyInfo.iEventId = this.comboBoxAdv.SelectedIndex + 2;
                }
                else if (this.radioButtonRead.Checked) {
                    this.m_KeyInfo.iEventType = 4;
                    this.m_KeyInfo.iEventId = this.comboBoxRead.SelectedIndex + 1;
                }
                else if (this.radioButtonOpnv.Checked) {
                    this.m_KeyInfo.iEventType = 5;
                    this.m_KeyInfo.iEventId = this.comboBoxExOpnv.SelectedIndex + 1;
                }
                else if (this.radioButtonSys.Checked) {
                    this.m_KeyInfo.iEventType = 6;
                    this.m_KeyInfo.iEventId = this.comboBoxSys.SelectedIndex + 1;
                }
                else if (this.radioButtonExec_Ap.Checked) {
                    this.m_KeyInfo.iEventType = 7;
                    // With the application list empty or nothing selected, the event string stays
                    // empty.
                    if (this.comboBoxExec_Ap.SelectedItem != null)
                        this.m_KeyInfo.strEvent = this.comboBoxExec_Ap.SelectedItem.ToString();
                }
                if (this.ChangeApplication != null)
                    this.ChangeApplication(this, this.m_KeyInfo);
                // Disabling the button marks the edits as applied; an exception before this line
                // leaves it enabled, so callers see the apply as failed.
                this.buttonApplication.Enabled = false;
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Shows m_KeyInfo in the title, image, reading label and controls, then recomputes the
        /// apply button. It runs on Load, on Shown and from SetKeyInfo.
        /// </summary>
        private void DispKeyInfo() {
            try {
                this.Text = string.Format("操作列設定[{0}] - ｷｰﾎﾞｰﾄﾞ編集", this.m_KeyXYName);
                ComApi.ReleaseBmpHandle(this.m_hImage);
                this.m_hImage = IntPtr.Zero;
                try {
                    this.Cursor = Cursors.WaitCursor;
                    // The image is sized to the panel minus two pixels each way; a failure here is
                    // logged, and the rest of the display still runs.
                    this.m_hImage = ComApi.GetKeyImageBmpHandleFromInfo(Program.s_SetRootPath, ref Program.s_DefKbdColorInfo, Program.s_ssiBase.bFont, Program.s_ssiBase.bColor, ref Program.s_ssiBase.stKbdColorInfo, ref this.m_KeyInfo, this.panelImage.Size.Width - 2, this.panelImage.Size.Height - 2);
                    if (this.m_hImage != IntPtr.Zero) {
                        this.pictureBoxImage.Image = Image.FromHbitmap(this.m_hImage);
                        this.pictureBoxImage.Left = 0;
                        this.pictureBoxImage.Top = 0;
                        this.pictureBoxImage.Width = this.pictureBoxImage.Image.Width;
                        this.pictureBoxImage.Height = this.pictureBoxImage.Image.Height;
                    }
                }
                catch (Exception ex) {
                    ComApi.OutputEventLog(ex);
                }
                finally {
                    this.Cursor = Cursors.Default;
                }
                this.labelReadValue.Text = this.m_KeyInfo.strReadText;
                switch (this.m_KeyInfo.iEventType) {
                    // The combo index is set before the radio button, and checking the radio fires
                    // its CheckedChanged handler, which enables the matching combo and recomputes
                    // the apply button.
                    case 0:
                        this.radioButtonNone.Checked = true;
                        break;
                    case 1:
                        this.textBoxMix.Text = this.MakeDispMixStr();
                        this.radioButtonMix.Checked = true;
                        break;
                    case 2:
                        // The index is the stored id minus the offset used to fill the list, the
                        // reverse of the conversion in ExecApprication.
                        this.comboBoxLockKey.SelectedIndex = this.m_KeyInfo.iEventId - 1;
                        this.radioButtonLockKey.Checked = true;
                        break;
                    case 3:
                        this.comboBoxAdv.SelectedIndex = this.m_KeyInfo.iEventId - 2;
                        this.radioButtonAdv.Checked = true;
                        break;
                    case 4:
                        this.comboBoxRead.SelectedIndex = this.m_KeyInfo.iEventId - 1;
                        this.radioButtonRead.Checked = true;
                        break;
                    case 5:
                        this.comboBoxExOpnv.SelectedIndex = this.m_KeyInfo.iEventId - 1;
                        this.radioButtonOpnv.Checked = true;
                        break;
                    case 6:
                        this.comboBoxSys.SelectedIndex = this.m_KeyInfo.iEventId - 1;
                        this.radioButtonSys.Checked = true;
                        break;
                    case 7:
                        // FindStringExact returns -1 when the shortcut is no longer listed, and
                        // that leaves the list with no selection.
                        this.comboBoxExec_Ap.SelectedIndex = this.comboBoxExec_Ap.FindStringExact(this.m_KeyInfo.strEvent);
                        this.radioButtonExec_Ap.Checked = true;
                        break;
                }
                // Recomputes the button even when the radio was already checked and so fired no
                // CheckedChanged event.
                this.AppBtnControl();
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
        }

        private void AppBtnControl() {
            if (this.CheckChangeing())
                this.buttonApplication.Enabled = true;
            else
                this.buttonApplication.Enabled = false;
        }

        /// <summary>
        /// Returns true when the controls differ from m_KeyInfo: either the radio for the stored
        /// type is not checked, or its selection or sequence differs from the stored value. Only
        /// the block for the stored type can return true, and an exception reports no change.
        /// </summary>
        private bool CheckChangeing() {
            try {
                if (this.m_KeyInfo.iEventType == 0 && !this.radioButtonNone.Checked)
                    return true;
                string strMixEvent = this.MakeInternalMixStr();
                if (this.m_KeyInfo.iEventType == 1 && (!this.radioButtonMix.Checked || !this.m_KeyInfo.strEvent.Equals(strMixEvent)))
                    return true;
                if (this.m_KeyInfo.iEventType == 2) {
                    if (!this.radioButtonLockKey.Checked || this.comboBoxLockKey.SelectedIndex != this.m_KeyInfo.iEventId - 1)
                        return true;
                }
                if (this.m_KeyInfo.iEventType == 3) {
                    if (!this.radioButtonAdv.Checked || this.comboBoxAdv.SelectedIndex != this.m_KeyInfo.iEventId - 2)
                        return true;
                }
                if (this.m_KeyInfo.iEventType == 4) {
                    if (!this.radioButtonRead.Checked || this.comboBoxRead.SelectedIndex != this.m_KeyInfo.iEventId - 1)
                        return true;
                }
                if (this.m_KeyInfo.iEventType == 5) {
                    if (!this.radioButtonOpnv.Checked || this.comboBoxExOpnv.SelectedIndex != this.m_KeyInfo.iEventId - 1)
                        return true;
                }
                if (this.m_KeyInfo.iEventType == 6) {
                    if (!this.radioButtonSys.Checked || this.comboBoxSys.SelectedIndex != this.m_KeyInfo.iEventId - 1)
                        return true;
                }
                // When no shortcut is selected, the key counts as unchanged only if its stored
                // event string is empty.
                if (this.comboBoxExec_Ap.SelectedItem != null) {
                    if (this.m_KeyInfo.iEventType == 7 && (!this.radioButtonExec_Ap.Checked || !this.comboBoxExec_Ap.SelectedItem.ToString().Equals(this.m_KeyInfo.strEvent)))
                        return true;
                }
                else if (this.m_KeyInfo.iEventType == 7 && (!this.radioButtonExec_Ap.Checked || !this.m_KeyInfo.strEvent.Equals("")))
                    return true;
                return false;
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Shortcut names are read only once the form is shown, and DispKeyInfo runs again so a
        /// type-7 key can now find its entry; a missing or unreadable Application folder leaves the
        /// list empty.
        /// </summary>
        private void FormOperate_Shown(object sender, EventArgs e) {
            this.comboBoxExec_Ap.Items.Clear();
            try {
                foreach (FileInfo file in new DirectoryInfo(Program.s_SetRootPath + "\\Application").GetFiles("*.lnk"))
                    this.comboBoxExec_Ap.Items.Add(Path.GetFileNameWithoutExtension(file.Name));
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
            this.DispKeyInfo();
        }

        /// <summary>
        /// Joins the non-empty entries with commas, for example "A", "" and "B" give "A,B", and an
        /// empty list gives an empty string; the result is what gets stored in strEvent and
        /// compared against it.
        /// </summary>
        private string MakeInternalMixStr() {
            string str = "";
            foreach (string s in this.m_arrayEvent) {
                if (s != string.Empty) {
                    if (str != string.Empty)
                        str += ",";
                    str += s;
                }
            }
            return str;
        }

        /// <summary>
        /// Builds the same comma-joined sequence, but from each entry's display text, for the
        /// read-only text box.
        /// </summary>
        private string MakeDispMixStr() {
            string strDisp = "";
            foreach (string strEvent in this.m_arrayEvent) {
                if (strEvent != string.Empty) {
                    string strEventView = ComApi.GetEventViewString(strEvent);
                    if (strDisp != string.Empty)
                        strDisp += ",";
                    strDisp += strEventView;
                }
            }
            return strDisp;
        }
    }
}
