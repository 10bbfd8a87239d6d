/*
 * Edits a sequence of mix-event strings in a modal dialog and hands the result back to the
 * caller's list. Three lists share the work: the caller's list, written only on OK; a one-step
 * undo backup; and a working list that the list box mirrors row for row. Each editing handler
 * takes the backup, then changes the working list and the list box at the same index so they stay
 * aligned. UpdateCtrlListButton and UpdateCtrlOperate recompute which buttons and inputs are
 * enabled from the selection, the first letter of the entries and the checked operation type.
 */
using System;
using System.Collections;

using System.IO;

using System.Windows.Forms;

namespace OpeSetKb
{
	/// <summary>
	/// 複合操作列編集フォーム
	/// </summary>
	public class FormMix : System.Windows.Forms.Form
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="arrayEvent">Event array</param>
		public FormMix(ref ArrayList arrayEvent)
		{
			// Any exception here is only written to the event log; the constructor still returns,
			// and the form is created with whatever was set up before the failure.
			try {
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Keep the caller's list itself so that OK can write the result back into it in
				// place; Back and Edit are separate lists filled with the same entries.
				m_arrayEventBase = arrayEvent;
				// Back starts equal to the incoming list, so it holds a valid state before the
				// first edit; Undo stays disabled until a change is made anyway.
				m_arrayEventBack.AddRange(arrayEvent);
                m_arrayEventEdit.AddRange(arrayEvent);

			} catch (Exception ex) {
				OpeLib.ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not on the
			// finalizer path where disposing is false; base.Dispose then handles the form and its
			// controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMix));
            this.labelMix = new System.Windows.Forms.Label();
            this.listBoxExMixEvent = new OpeCtrlLib.ListBoxEx();
            this.buttonRepeat = new System.Windows.Forms.Button();
            this.buttonUndo = new System.Windows.Forms.Button();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.groupBoxSelectEvent = new System.Windows.Forms.GroupBox();
            this.panelType = new System.Windows.Forms.Panel();
            this.radioButtonPause = new System.Windows.Forms.RadioButton();
            this.radioButtonString = new System.Windows.Forms.RadioButton();
            this.radioButtonKb = new System.Windows.Forms.RadioButton();
            this.radioButtonSound = new System.Windows.Forms.RadioButton();
            this.radioButtonMouse = new System.Windows.Forms.RadioButton();
            this.radioButtonKey = new System.Windows.Forms.RadioButton();
            this.buttonKeyInput = new System.Windows.Forms.Button();
            this.buttonKeyOperate = new System.Windows.Forms.Button();
            this.buttonMouseOperate = new System.Windows.Forms.Button();
            this.buttonRefSound = new System.Windows.Forms.Button();
            this.comboBoxKb = new System.Windows.Forms.ComboBox();
            this.textBoxSound = new System.Windows.Forms.TextBox();
            this.textBoxString = new System.Windows.Forms.TextBox();
            this.labelSec = new System.Windows.Forms.Label();
            this.numericUpDownPause = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxSelectEvent.SuspendLayout();
            this.panelType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMix
            // 
            this.labelMix.AutoSize = true;
            this.labelMix.Location = new System.Drawing.Point(12, 12);
            this.labelMix.Name = "labelMix";
            this.labelMix.Size = new System.Drawing.Size(87, 12);
            this.labelMix.TabIndex = 0;
            this.labelMix.Text = "複合操作列(&O)：";
            // 
            // listBoxExMixEvent
            // 
            this.listBoxExMixEvent.FormattingEnabled = true;
            this.listBoxExMixEvent.ItemHeight = 12;
            this.listBoxExMixEvent.Location = new System.Drawing.Point(105, 12);
            this.listBoxExMixEvent.Name = "listBoxExMixEvent";
            this.listBoxExMixEvent.ScrollAlwaysVisible = true;
            this.listBoxExMixEvent.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxExMixEvent.Size = new System.Drawing.Size(400, 88);
            this.listBoxExMixEvent.TabIndex = 1;
            this.listBoxExMixEvent.SelectedIndexChanged += new System.EventHandler(this.listBoxExMixEvent_SelectedIndexChanged);
            // 
            // buttonRepeat
            // 
            this.buttonRepeat.Location = new System.Drawing.Point(299, 106);
            this.buttonRepeat.Name = "buttonRepeat";
            this.buttonRepeat.Size = new System.Drawing.Size(100, 24);
            this.buttonRepeat.TabIndex = 2;
            this.buttonRepeat.Text = "繰り返し設定(&R)";
            this.buttonRepeat.UseVisualStyleBackColor = true;
            this.buttonRepeat.Click += new System.EventHandler(this.buttonRepeat_Click);
            // 
            // buttonUndo
            // 
            this.buttonUndo.Location = new System.Drawing.Point(405, 106);
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Size = new System.Drawing.Size(100, 24);
            this.buttonUndo.TabIndex = 3;
            this.buttonUndo.Text = "元に戻す(&B)";
            this.buttonUndo.UseVisualStyleBackColor = true;
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // buttonInsert
            // 
            this.buttonInsert.Location = new System.Drawing.Point(193, 136);
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.Size = new System.Drawing.Size(100, 24);
            this.buttonInsert.TabIndex = 4;
            this.buttonInsert.Text = "操作列挿入(&I)";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(299, 136);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 24);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Text = "操作列削除(&D)";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(405, 136);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(100, 24);
            this.buttonClear.TabIndex = 6;
            this.buttonClear.Text = "操作列ｸﾘｱ(&C)";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // groupBoxSelectEvent
            // 
            this.groupBoxSelectEvent.Controls.Add(this.panelType);
            this.groupBoxSelectEvent.Controls.Add(this.buttonKeyInput);
            this.groupBoxSelectEvent.Controls.Add(this.buttonKeyOperate);
            this.groupBoxSelectEvent.Controls.Add(this.buttonMouseOperate);
            this.groupBoxSelectEvent.Controls.Add(this.buttonRefSound);
            this.groupBoxSelectEvent.Controls.Add(this.comboBoxKb);
            this.groupBoxSelectEvent.Controls.Add(this.textBoxSound);
            this.groupBoxSelectEvent.Controls.Add(this.textBoxString);
            this.groupBoxSelectEvent.Controls.Add(this.labelSec);
            this.groupBoxSelectEvent.Controls.Add(this.numericUpDownPause);
            this.groupBoxSelectEvent.Location = new System.Drawing.Point(14, 175);
            this.groupBoxSelectEvent.Name = "groupBoxSelectEvent";
            this.groupBoxSelectEvent.Size = new System.Drawing.Size(491, 206);
            this.groupBoxSelectEvent.TabIndex = 7;
            this.groupBoxSelectEvent.TabStop = false;
            this.groupBoxSelectEvent.Text = "操作選択";
            // 
            // panelType
            // 
            this.panelType.Controls.Add(this.radioButtonPause);
            this.panelType.Controls.Add(this.radioButtonString);
            this.panelType.Controls.Add(this.radioButtonKb);
            this.panelType.Controls.Add(this.radioButtonSound);
            this.panelType.Controls.Add(this.radioButtonMouse);
            this.panelType.Controls.Add(this.radioButtonKey);
            this.panelType.Location = new System.Drawing.Point(14, 24);
            this.panelType.Name = "panelType";
            this.panelType.Size = new System.Drawing.Size(94, 171);
            this.panelType.TabIndex = 0;
            // 
            // radioButtonPause
            // 
            this.radioButtonPause.AutoSize = true;
            this.radioButtonPause.Location = new System.Drawing.Point(3, 3);
            this.radioButtonPause.Name = "radioButtonPause";
            this.radioButtonPause.Size = new System.Drawing.Size(74, 16);
            this.radioButtonPause.TabIndex = 0;
            this.radioButtonPause.TabStop = true;
            this.radioButtonPause.Text = "ポーズ(&P)：";
            this.radioButtonPause.UseVisualStyleBackColor = true;
            this.radioButtonPause.CheckedChanged += new System.EventHandler(this.radioButtonPause_CheckedChanged);
            // 
            // radioButtonString
            // 
            this.radioButtonString.AutoSize = true;
            this.radioButtonString.Location = new System.Drawing.Point(3, 33);
            this.radioButtonString.Name = "radioButtonString";
            this.radioButtonString.Size = new System.Drawing.Size(68, 16);
            this.radioButtonString.TabIndex = 1;
            this.radioButtonString.TabStop = true;
            this.radioButtonString.Text = "文字(&S)：";
            this.radioButtonString.UseVisualStyleBackColor = true;
            this.radioButtonString.CheckedChanged += new System.EventHandler(this.radioButtonString_CheckedChanged);
            // 
            // radioButtonKb
            // 
            this.radioButtonKb.AutoSize = true;
            this.radioButtonKb.Location = new System.Drawing.Point(3, 63);
            this.radioButtonKb.Name = "radioButtonKb";
            this.radioButtonKb.Size = new System.Drawing.Size(89, 16);
            this.radioButtonKb.TabIndex = 2;
            this.radioButtonKb.TabStop = true;
            this.radioButtonKb.Text = "ｷｰﾎﾞｰﾄﾞ(&N)：";
            this.radioButtonKb.UseVisualStyleBackColor = true;
            this.radioButtonKb.CheckedChanged += new System.EventHandler(this.radioButtonKb_CheckedChanged);
            // 
            // radioButtonSound
            // 
            this.radioButtonSound.AutoSize = true;
            this.radioButtonSound.Location = new System.Drawing.Point(3, 93);
            this.radioButtonSound.Name = "radioButtonSound";
            this.radioButtonSound.Size = new System.Drawing.Size(80, 16);
            this.radioButtonSound.TabIndex = 3;
            this.radioButtonSound.TabStop = true;
            this.radioButtonSound.Text = "音再生(&F)：";
            this.radioButtonSound.UseVisualStyleBackColor = true;
            this.radioButtonSound.CheckedChanged += new System.EventHandler(this.radioButtonSound_CheckedChanged);
            // 
            // radioButtonMouse
            // 
            this.radioButtonMouse.AutoSize = true;
            this.radioButtonMouse.Location = new System.Drawing.Point(4, 123);
            this.radioButtonMouse.Name = "radioButtonMouse";
            this.radioButtonMouse.Size = new System.Drawing.Size(69, 16);
            this.radioButtonMouse.TabIndex = 4;
            this.radioButtonMouse.TabStop = true;
            this.radioButtonMouse.Text = "ﾏｳｽ(&M)：";
            this.radioButtonMouse.UseVisualStyleBackColor = true;
            this.radioButtonMouse.CheckedChanged += new System.EventHandler(this.radioButtonMouse_CheckedChanged);
            // 
            // radioButtonKey
            // 
            this.radioButtonKey.AutoSize = true;
            this.radioButtonKey.Location = new System.Drawing.Point(4, 153);
            this.radioButtonKey.Name = "radioButtonKey";
            this.radioButtonKey.Size = new System.Drawing.Size(83, 16);
            this.radioButtonKey.TabIndex = 5;
            this.radioButtonKey.TabStop = true;
            this.radioButtonKey.Text = "ｷｰｺｰﾄﾞ(&K)：";
            this.radioButtonKey.UseVisualStyleBackColor = true;
            this.radioButtonKey.CheckedChanged += new System.EventHandler(this.radioButtonKey_CheckedChanged);
            // 
            // buttonKeyInput
            // 
            this.buttonKeyInput.Location = new System.Drawing.Point(220, 173);
            this.buttonKeyInput.Name = "buttonKeyInput";
            this.buttonKeyInput.Size = new System.Drawing.Size(100, 24);
            this.buttonKeyInput.TabIndex = 9;
            this.buttonKeyInput.Text = "直接打鍵入力(&J)";
            this.buttonKeyInput.UseVisualStyleBackColor = true;
            this.buttonKeyInput.Click += new System.EventHandler(this.buttonKeyInput_Click);
            // 
            // buttonKeyOperate
            // 
            this.buttonKeyOperate.Location = new System.Drawing.Point(114, 173);
            this.buttonKeyOperate.Name = "buttonKeyOperate";
            this.buttonKeyOperate.Size = new System.Drawing.Size(100, 24);
            this.buttonKeyOperate.TabIndex = 8;
            this.buttonKeyOperate.Text = "ｷｰ操作(&T)";
            this.buttonKeyOperate.UseVisualStyleBackColor = true;
            this.buttonKeyOperate.Click += new System.EventHandler(this.buttonKeyOperate_Click);
            // 
            // buttonMouseOperate
            // 
            this.buttonMouseOperate.Location = new System.Drawing.Point(114, 143);
            this.buttonMouseOperate.Name = "buttonMouseOperate";
            this.buttonMouseOperate.Size = new System.Drawing.Size(100, 24);
            this.buttonMouseOperate.TabIndex = 7;
            this.buttonMouseOperate.Text = "ﾏｳｽ操作(&E)";
            this.buttonMouseOperate.UseVisualStyleBackColor = true;
            this.buttonMouseOperate.Click += new System.EventHandler(this.buttonMouseOperate_Click);
            // 
            // buttonRefSound
            // 
            this.buttonRefSound.Location = new System.Drawing.Point(370, 113);
            this.buttonRefSound.Name = "buttonRefSound";
            this.buttonRefSound.Size = new System.Drawing.Size(100, 24);
            this.buttonRefSound.TabIndex = 6;
            this.buttonRefSound.Text = "参照(&L)";
            this.buttonRefSound.UseVisualStyleBackColor = true;
            this.buttonRefSound.Click += new System.EventHandler(this.buttonRefSound_Click);
            // 
            // comboBoxKb
            // 
            this.comboBoxKb.FormattingEnabled = true;
            this.comboBoxKb.Location = new System.Drawing.Point(114, 86);
            this.comboBoxKb.Name = "comboBoxKb";
            this.comboBoxKb.Size = new System.Drawing.Size(250, 20);
            this.comboBoxKb.TabIndex = 4;
            // 
            // textBoxSound
            // 
            this.textBoxSound.Location = new System.Drawing.Point(114, 116);
            this.textBoxSound.Name = "textBoxSound";
            this.textBoxSound.Size = new System.Drawing.Size(250, 19);
            this.textBoxSound.TabIndex = 5;
            this.textBoxSound.Enter += new System.EventHandler(this.textBoxSound_Enter);
            this.textBoxSound.ImeModeChanged += new System.EventHandler(this.textBoxSound_ImeModeChanged);
            // 
            // textBoxString
            // 
            this.textBoxString.Location = new System.Drawing.Point(114, 56);
            this.textBoxString.Name = "textBoxString";
            this.textBoxString.Size = new System.Drawing.Size(250, 19);
            this.textBoxString.TabIndex = 3;
            this.textBoxString.Enter += new System.EventHandler(this.textBoxString_Enter);
            this.textBoxString.ImeModeChanged += new System.EventHandler(this.textBoxString_ImeModeChanged);
            // 
            // labelSec
            // 
            this.labelSec.AutoSize = true;
            this.labelSec.Location = new System.Drawing.Point(200, 29);
            this.labelSec.Name = "labelSec";
            this.labelSec.Size = new System.Drawing.Size(71, 12);
            this.labelSec.TabIndex = 2;
            this.labelSec.Text = "秒[0.1～60.0]";
            // 
            // numericUpDownPause
            // 
            this.numericUpDownPause.DecimalPlaces = 1;
            this.numericUpDownPause.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownPause.Location = new System.Drawing.Point(114, 27);
            this.numericUpDownPause.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            65536});
            this.numericUpDownPause.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownPause.Name = "numericUpDownPause";
            this.numericUpDownPause.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownPause.TabIndex = 1;
            this.numericUpDownPause.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownPause.Leave += new System.EventHandler(this.numericUpDownPause_Leave);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(299, 396);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(405, 396);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormMix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 433);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxSelectEvent);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonInsert);
            this.Controls.Add(this.buttonUndo);
            this.Controls.Add(this.buttonRepeat);
            this.Controls.Add(this.listBoxExMixEvent);
            this.Controls.Add(this.labelMix);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "複合操作列編集 - ｷｰﾎﾞｰﾄﾞ編集";
            this.Load += new System.EventHandler(this.FormMix_Load);
            this.groupBoxSelectEvent.ResumeLayout(false);
            this.groupBoxSelectEvent.PerformLayout();
            this.panelType.ResumeLayout(false);
            this.panelType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPause)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Label labelMix;
        /// <summary>
        /// Set to MultiExtended in InitializeComponent, so several rows can be selected at once;
        /// Repeat and Delete work on SelectedIndices, while Insert works on one row.
        /// </summary>
        private OpeCtrlLib.ListBoxEx listBoxExMixEvent;
        private Button buttonRepeat;
        private Button buttonUndo;
        private Button buttonInsert;
        private Button buttonDelete;
        private Button buttonClear;
        private GroupBox groupBoxSelectEvent;
        private ComboBox comboBoxKb;
        private TextBox textBoxSound;
        private TextBox textBoxString;
        private Label labelSec;
        /// <summary>
        /// Holds seconds with one decimal place, from 0.1 to 60.0 in steps of 0.1; InsertMixEvent
        /// turns Value into milliseconds.
        /// </summary>
        private NumericUpDown numericUpDownPause;
        private RadioButton radioButtonKey;
        private RadioButton radioButtonMouse;
        private RadioButton radioButtonSound;
        private RadioButton radioButtonKb;
        private RadioButton radioButtonString;
        private RadioButton radioButtonPause;
        private Button buttonKeyOperate;
        private Button buttonMouseOperate;
        private Button buttonRefSound;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonKeyInput;
        private Panel panelType;

        /// <summary>
        /// The caller's own list, held by reference. It is only written in buttonOK_Click, so
        /// cancelling leaves the caller's data untouched.
        /// </summary>
        private ArrayList m_arrayEventBase = new ArrayList();   // 複合操作列
        /// <summary>
        /// State before the most recent change. Every editing action refills it first, so undo goes
        /// back exactly one step.
        /// </summary>
        private ArrayList m_arrayEventBack = new ArrayList();   // 複合操作列(Undo用バックアップ)
        /// <summary>
        /// Working copy shown in the list box. Entry i here is row i there; the list box always has
        /// one extra last row, the "add" item, which has no entry here.
        /// </summary>
        private ArrayList m_arrayEventEdit = new ArrayList();   // 複合操作列(編集用)

        #region New Event

		/// <summary>
		/// Fills the keyboard combo box from the KeyBoard folder, shows each working entry as a row
		/// plus the closing add row, and sets the initial button, type and IME states.
		/// </summary>
		private void FormMix_Load(object sender, System.EventArgs e)
		{
			try {
                // Enter then triggers OK and Esc triggers Cancel; both buttons carry a
                // DialogResult, so either one closes the dialog.
                AcceptButton = buttonOK;
                CancelButton = buttonCancel;

                // ｷｰﾎﾞｰﾄﾞﾃﾞｰﾀﾌｧｲﾙの読込み
                comboBoxKb.Items.Clear();
                // If the KeyBoard folder is missing, GetFiles throws; the catch below logs it and
                // closes the form.
                string strDir = Program.s_SetRootPath + @"\KeyBoard";
                DirectoryInfo info = new DirectoryInfo(strDir);
                // Only files directly in the folder that match *.kbd are listed, in the order
                // GetFiles returns them; no sorting is done here.
                FileInfo[] files = info.GetFiles("*.kbd");
                foreach (FileInfo file in files) {
                    comboBoxKb.Items.Add(Path.GetFileNameWithoutExtension(file.Name));
                }
                // With no keyboard files, SelectedIndex stays -1 and InsertMixEvent later refuses
                // the keyboard type with a message.
                if (comboBoxKb.Items.Count > 0) {
                    comboBoxKb.SelectedIndex = 0;
                }

                // 複合操作列を設定
                for (int i = 0; i < m_arrayEventEdit.Count; ++i) {
                    // Rows are added in entry order, so row i shows entry i; the stored string
                    // stays in m_arrayEventEdit and only its display text goes into the list box.
                    string strEventView = OpeLib.ComApi.GetEventViewString((string)m_arrayEventEdit[i]);
                    listBoxExMixEvent.Items.Add(strEventView);
                }
                // "追加..."を設定
                listBoxExMixEvent.Items.Add(Program.s_strAdd);
                // Row 0 exists even with no entries, because the "add" row was just appended.
                listBoxExMixEvent.SelectedIndex = 0;

                // Delete and Clear start disabled when the add row is the only row.
                if (listBoxExMixEvent.Items.Count <= 1) {
                    buttonDelete.Enabled = false;
                    buttonClear.Enabled = false;
                }
                else {
                    buttonDelete.Enabled = true;
                    buttonClear.Enabled = true;
                }
                // Nothing has changed yet, so there is no step to undo.
                buttonUndo.Enabled = false;
                // The radio buttons start unchecked, so this raises CheckedChanged, which sets up
                // both button states and the input controls.
                radioButtonKey.Checked = true;

                // When IME control is off, this starting mode is what SetImeMode later copies to
                // the text boxes; when it is on, the boxes are forced on regardless.
                if (Program.s_bImeControl) {
                    ImeMode = ImeMode.On;
                }
                else {
                    ImeMode = ImeMode.Off;
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);

                // The form is closed on any load failure rather than shown half-filled.
                Close();
			}
        }

        /// <summary>
        /// Enables only the inputs for the checked operation type and disables the rest. The if
        /// chain takes the first checked button; the radio buttons share panelType, so WinForms
        /// keeps at most one of them checked. With none checked, every input is disabled.
        /// </summary>
        private void UpdateCtrlOperate()
        {
            bool bEnablePause = false;
            bool bEnableString = false;
            bool bEnableSound = false;
            bool bEnableMouse = false;
            bool bEnableKey = false;
            bool bEnableKb = false;
            if (radioButtonPause.Checked) {
                bEnablePause = true;
            }
            else if (radioButtonString.Checked) {
                bEnableString = true;
            }
            else if (radioButtonSound.Checked) {
                bEnableSound = true;
            }
            else if (radioButtonMouse.Checked) {
                bEnableMouse = true;
            }
            else if (radioButtonKey.Checked) {
                bEnableKey = true;
            }
            else if (radioButtonKb.Checked) {
                bEnableKb = true;
            }
            // Every input control is written each time, so switching type also disables the
            // controls of the previous type.
            numericUpDownPause.Enabled = bEnablePause;
            textBoxString.Enabled = bEnableString;
            textBoxSound.Enabled = bEnableSound;
            buttonRefSound.Enabled = bEnableSound;
            buttonMouseOperate.Enabled = bEnableMouse;
            buttonKeyOperate.Enabled = bEnableKey;
            // The key type has two ways to add steps, the key operation dialog and direct key
            // input, so both buttons follow the same flag.
            buttonKeyInput.Enabled = bEnableKey;
            comboBoxKb.Enabled = bEnableKb;
        }

        /// <summary>
        /// Wraps the contiguous selection in a repeat block. arrayEvent[0] goes before the first
        /// selected row and arrayEvent[1] after the last one.
        /// </summary>
        private void buttonRepeat_Click(object sender, System.EventArgs e)
        {
            try {
                // 操作列を作成
                ArrayList arrayEvent = new ArrayList();
                DialogResult result = DialogResult.None;
                // arrayEvent is passed by reference; after OK its entries 0 and 1 are read as the
                // start and end markers, and fewer than two entries throw into the catch below,
                // which only logs.
                FormSetRepeat form = new FormSetRepeat(ref arrayEvent);
                result = form.ShowDialog();
                if (result == DialogResult.OK) {
                    // The backup is taken only after OK, so a cancelled dialog leaves the undo
                    // state as it was.
                    m_arrayEventBack.Clear();
                    m_arrayEventBack.AddRange(m_arrayEventEdit);
                    buttonUndo.Enabled = true;
                    // Both display strings are built before anything is inserted, so a failure
                    // here leaves the working list and the list box unchanged.
                    string strRepeatX = OpeLib.ComApi.GetEventViewString((string)arrayEvent[0]);
                    string strRepeat = OpeLib.ComApi.GetEventViewString((string)arrayEvent[1]);
                    // The button is enabled only for a contiguous selection that excludes the add
                    // row, so the first and last selected indexes bound the block.
                    int iRepeatIndex = listBoxExMixEvent.SelectedIndices[0];
                    // SelectedIndices is in ascending order, so this is one past the last selected
                    // row.
                    int iRepeatXIndex = listBoxExMixEvent.SelectedIndices[listBoxExMixEvent.SelectedIndices.Count - 1] + 1;
                    // Insert the later entry first so that iRepeatIndex still points at the same
                    // row. With rows 2..4 selected, arrayEvent[1] goes to 5, then arrayEvent[0]
                    // goes to 2 and the closing entry moves to 6.
                    m_arrayEventEdit.Insert(iRepeatXIndex, arrayEvent[1]);
                    m_arrayEventEdit.Insert(iRepeatIndex, arrayEvent[0]);
                    // The list box gets the same two inserts in the same order, keeping row i
                    // equal to entry i.
                    listBoxExMixEvent.Items.Insert(iRepeatXIndex, strRepeat);
                    listBoxExMixEvent.Items.Insert(iRepeatIndex, strRepeatX);
                    // The new markers change what the selected rows may do; for example, a row now
                    // inside the block can no longer be wrapped again.
                    UpdateCtrlListButton();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

		/// <summary>
		/// Single-level undo: restore the backup, rebuild every row plus the "add" row, and disable
		/// itself until the next change.
		/// </summary>
		private void buttonUndo_Click(object sender, System.EventArgs e)
		{
			try {
                // Back is copied rather than assigned, so a later edit that refills Back does not
                // also change the working list.
                m_arrayEventEdit.Clear();
                m_arrayEventEdit.AddRange(m_arrayEventBack);
                buttonUndo.Enabled = false;
                listBoxExMixEvent.Items.Clear();
                for (int i = 0; i < m_arrayEventEdit.Count; ++i) {
                    string strEventView = OpeLib.ComApi.GetEventViewString((string)m_arrayEventEdit[i]);
                    listBoxExMixEvent.Items.Add(strEventView);
                }
                // "追加..."を設定
                listBoxExMixEvent.Items.Add(Program.s_strAdd);
                // Selection returns to the first row, which always exists because the add row was
                // just added.
                listBoxExMixEvent.SelectedIndex = 0;
                // Checking the same button again raises no CheckedChanged, so the button states
                // may not be recomputed here.
                radioButtonKey.Checked = true;
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);

                // A failure while rebuilding closes the dialog without writing back, so the
                // caller's list keeps its old entries.
                Close();
			}
		}

        /// <summary>
        /// Adds one pause, string, sound or keyboard step before the selected row. String input is
        /// checked first and refused, with no change and no backup, when it holds one of the
        /// blocked pairs.
        /// </summary>
        private void buttonInsert_Click(object sender, System.EventArgs e)
        {
            try {
                // Refuse typed text containing these character pairs; the message asks the user to
                // enter them as separate steps. Entries are read back by prefix and by "(" and ","
                // (see IsMouseMoveEvent).
                if (radioButtonString.Checked) {
                    // For example, the text a("b holds ( followed directly by " and is refused,
                    // while a(b" is accepted because the two characters are not adjacent.
                    if (textBoxString.Text.Contains("(\"")) {
                        MessageBox.Show("( と \" は、分割して登録してください。", Program.TITLE);
                        return;
                    }
                    if (textBoxString.Text.Contains("\")")) {
                        MessageBox.Show("\" と ) は、分割して登録してください。", Program.TITLE);
                        return;
                    }
                    if (textBoxString.Text.Contains("),")) {
                        MessageBox.Show(") と , は、分割して登録してください。", Program.TITLE);
                        return;
                    }
                }
                // The backup is taken even if InsertMixEvent ends up adding nothing; undo then
                // restores the same list.
                m_arrayEventBack.Clear();
                m_arrayEventBack.AddRange(m_arrayEventEdit);
                buttonUndo.Enabled = true;
                // InsertMixEvent reads the selected row and the checked type; Insert is enabled
                // only for a single selection, so there is one target row.
                InsertMixEvent();
                // Recomputes the list buttons, since the list may now have entries to delete or
                // clear.
                UpdateCtrlListButton();
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

		/// <summary>
		/// Removes the selected rows. Selecting a repeat start or end also removes the matching
		/// markers, and any block left empty is dropped.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			try {
                m_arrayEventBack.Clear();
                m_arrayEventBack.AddRange(m_arrayEventEdit);
                buttonUndo.Enabled = true;

                // With several rows selected, SelectedIndex is the lowest one; the cursor goes
                // back to that position after deletion.
                int iBaseIndex = listBoxExMixEvent.SelectedIndex;

                // Collects every index to remove, without duplicates, before anything is removed,
                // so the marker searches below see the unchanged list.
                ArrayList arrayInt = new ArrayList();
                // Selected rows are handled from the bottom up; the collected set does not depend
                // on this order because duplicates are skipped.
                for (int i = listBoxExMixEvent.SelectedIndices.Count - 1; i >= 0; --i) {
                    int iRepeatIndex = listBoxExMixEvent.SelectedIndices[i];
                    // The last row is the "add" item and is never deleted. Indexes already
                    // collected through another marker are skipped.
                    if (iRepeatIndex != listBoxExMixEvent.Items.Count - 1 && !arrayInt.Contains(iRepeatIndex)) {
                        // Deleting an end marker ("C") also takes the nearest entry above it that
                        // starts with "R".
                        if (((string)m_arrayEventEdit[iRepeatIndex]).Substring(0, 1) == "C") { // 終端
                            // Example: with entries R, P, C in rows 0 to 2, selecting row 2
                            // collects 2 and then 0, so the pause in row 1 stays and only the two
                            // markers go.
                            arrayInt.Add(iRepeatIndex);
                            for (int j = iRepeatIndex - 1; j >= 0; --j) {
                                if (((string)m_arrayEventEdit[j]).Substring(0, 1) == "R") { // 始端
                                    if (!arrayInt.Contains(j)) { arrayInt.Add(j); }
                                    break;
                                }
                            }
                        }
                        else if (((string)m_arrayEventEdit[iRepeatIndex]).Substring(0, 1) == "R") { // 始端
                            // The reverse case: a start marker takes the nearest entry below it
                            // that starts with C.
                            arrayInt.Add(iRepeatIndex);
                            for (int j = iRepeatIndex + 1; j < m_arrayEventEdit.Count; ++j) {
                                if (((string)m_arrayEventEdit[j]).Substring(0, 1) == "C") { // 終端
                                    if (!arrayInt.Contains(j)) { arrayInt.Add(j); }
                                    break;
                                }
                            }
                        }
                        else {
                            // An ordinary step is removed alone, even when it sits inside a repeat
                            // block.
                            arrayInt.Add(iRepeatIndex);
                        }
                    }
                }
                // Remove from the highest index down, so indexes still waiting to be removed keep
                // pointing at the same rows.
                arrayInt.Sort();
                // Each index is removed from both the working list and the list box, keeping row i
                // equal to entry i.
                for (int k = arrayInt.Count - 1; k >= 0; --k) {
                    m_arrayEventEdit.RemoveAt((int)arrayInt[k]);
                    listBoxExMixEvent.Items.RemoveAt((int)arrayInt[k]);
                }

                // A start marker directly followed by an end marker is an empty block; both are
                // removed. Walking downward keeps the lower indexes valid.
                for (int i = m_arrayEventEdit.Count - 1; i >= 0; --i) {
                    // Example: entries R, P, C with only P deleted become R, C; at i = 1 the entry
                    // is C and nothing happens, at i = 0 both are removed and the list is empty.
                    if (((string)m_arrayEventEdit[i]).Substring(0, 1) == "R" &&
                        ((string)m_arrayEventEdit[i + 1]).Substring(0, 1) == "C") {
                        m_arrayEventEdit.RemoveAt(i + 1);
                        listBoxExMixEvent.Items.RemoveAt(i + 1);
                        m_arrayEventEdit.RemoveAt(i);
                        listBoxExMixEvent.Items.RemoveAt(i);
                    }
                }

                // Keep the cursor at the same position. If that row is gone, fall back to the last
                // row, the "add" item.
                if (iBaseIndex < listBoxExMixEvent.Items.Count) {
                    listBoxExMixEvent.SelectedIndex = iBaseIndex;
                }
                else {
                    listBoxExMixEvent.SelectedIndex = listBoxExMixEvent.Items.Count - 1;
                }
                // Recomputes the button states for the new selection and row count.
                UpdateCtrlListButton();
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);

                Close();
            }
		}

		/// <summary>
		/// Empties the working list in one step; the backup holds the full list, so a single Undo
		/// brings every entry back.
		/// </summary>
		private void buttonClear_Click(object sender, System.EventArgs e)
		{
			try {
                m_arrayEventBack.Clear();
                m_arrayEventBack.AddRange(m_arrayEventEdit);
                buttonUndo.Enabled = true;

                m_arrayEventEdit.Clear();
                listBoxExMixEvent.Items.Clear();
                // "追加..."を設定
                listBoxExMixEvent.Items.Add(Program.s_strAdd);
                // Only the add row is left, so it becomes the selection and UpdateCtrlListButton
                // turns Delete and Clear off.
                listBoxExMixEvent.SelectedIndex = 0;

                UpdateCtrlListButton();
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);

                Close();
			}
		}

        /// <summary>
        /// Inserts one entry before the selected row. With the "add" row selected, this appends at
        /// the end. If input is missing, a message is shown and nothing is inserted.
        /// </summary>
        private void InsertMixEvent()
        {
			try {
                // The new entry goes in at this index in both lists, which pushes the selected row
                // down by one.
                int iIndex = listBoxExMixEvent.SelectedIndex;

                string strEvent = "";
                string strEventView = "";
                if (radioButtonPause.Checked) {
                    // Seconds to milliseconds, e.g. 1.5 gives 1500. The control's range of 0.1 to
                    // 60.0 gives 100 to 60000.
                    strEvent = string.Format(OpeLib.ComStrs.strsMixEventMngType[1], ((int)(float)(numericUpDownPause.Value * 1000)).ToString());
                }
                else if (radioButtonString.Checked) {
                    if (textBoxString.Text != "") {
                        // The text is placed inside the S format as typed; nothing is escaped.
                        strEvent = string.Format(OpeLib.ComStrs.strsMixEventMngType[2], textBoxString.Text);
                    }
                    else {
                        MessageBox.Show("文字を入力してください", Program.TITLE, MessageBoxButtons.OK);
                    }
                }
                else if (radioButtonSound.Checked) {
                    if (textBoxSound.Text != "") {
                        // The sound name is stored as the box's text: a bare file name or a full
                        // path as set by buttonRefSound_Click, or whatever was typed.
                        strEvent = string.Format(OpeLib.ComStrs.strsMixEventMngType[4], textBoxSound.Text);
                    }
                    else {
                        MessageBox.Show("ファイルを入力してください", Program.TITLE, MessageBoxButtons.OK);
                    }
                }
                else if (radioButtonKb.Checked) {
                    // The stored name comes from Text; the combo box keeps the default editable
                    // style, so typed text can differ from the selected item.
                    if (comboBoxKb.SelectedIndex >= 0) {
                        // The combo box lists names without the extension, so ".kbd" is added back
                        // here.
                        strEvent = string.Format(OpeLib.ComStrs.strsMixEventMngType[3], comboBoxKb.Text + ".kbd");
                    }
                    else {
                        MessageBox.Show("ｷｰﾎﾞｰﾄﾞを選択してください", Program.TITLE, MessageBoxButtons.OK);
                    }
                }
                // An empty strEvent means validation failed or no inserting type is checked (mouse
                // and key use their own buttons).
                if (strEvent != "") {
                    // Entry and row go in at the same index; with the add row selected, the index
                    // equals the entry count, so the step is appended.
                    m_arrayEventEdit.Insert(iIndex, strEvent);
                    strEventView = OpeLib.ComApi.GetEventViewString(strEvent);
                    listBoxExMixEvent.Items.Insert(iIndex, strEventView);
                    this.listBoxExMixEvent.EnsureVisible(iIndex + 1);
                    // At least one entry now exists, so Clear becomes usable; buttonInsert_Click
                    // has already enabled Undo before this call.
                    buttonUndo.Enabled = true;
                    buttonClear.Enabled = true;
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
			}
        }

        /// <summary>
        /// CheckedChanged is raised for the button losing its check as well as the one gaining it,
        /// so switching between two types runs these updates twice; both runs read the controls'
        /// current state.
        /// </summary>
        private void radioButtonPause_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

        private void radioButtonString_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

        private void radioButtonKb_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

        private void radioButtonSound_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

		/// <summary>
		/// Lets the user pick a WAV file, starting in the Sound folder under the set root, and
		/// writes the choice into the sound text box; nothing is inserted until Insert is pressed.
		/// </summary>
		private void buttonRefSound_Click(object sender, System.EventArgs e)
		{
			try {
                // Create Open FileDialog
                using (OpenFileDialog dlgOpenFile = new OpenFileDialog()) {
                    // Set file dialog title
                    string strTitle = Program.TITLE;
                    // This string is compared with the chosen file's folder below, so it must
                    // match what GetDirectoryName returns for a file in that folder, with no
                    // trailing separator.
                    string strPath = Program.s_SetRootPath + @"\Sound";

                    dlgOpenFile.Title = "ﾌｧｲﾙを開く - " + strTitle;
                    dlgOpenFile.InitialDirectory = strPath;
                    dlgOpenFile.FileName = "";
                    dlgOpenFile.Filter = "WAVﾌｧｲﾙ(*.wav)|*.wav";
                    dlgOpenFile.CheckFileExists = true;
                    dlgOpenFile.CheckPathExists = true;
                    // CheckFileExists and CheckPathExists make the dialog refuse names that do not
                    // exist, so FileName is an existing path when OK is returned.
                    if (dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        string strFullPath = dlgOpenFile.FileName;
                        string strBasePath = Path.GetDirectoryName(strFullPath);
                        // Files in the Sound folder are stored by bare name, and other files by
                        // full path. The comparison is exact and case-sensitive.
                        if (strBasePath.Equals(strPath)) {
                            textBoxSound.Text = Path.GetFileName(strFullPath);
                        }
                        else {
                            textBoxSound.Text = strFullPath;
                        }
                    }
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
		}

        private void radioButtonMouse_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

		/// <summary>
		/// Opens the mouse operation dialog, which fills arrayEvent through the reference; on OK
		/// every returned entry is inserted before the selected row.
		/// </summary>
		private void buttonMouseOperate_Click(object sender, System.EventArgs e)
		{
			try {
                ArrayList arrayEvent = new ArrayList();
                DialogResult result = DialogResult.None;
                FormMouseOperate form = new FormMouseOperate(ref arrayEvent);
                result = form.ShowDialog();
                if (result == DialogResult.OK) {
                    m_arrayEventBack.Clear();
                    m_arrayEventBack.AddRange(m_arrayEventEdit);
                    buttonUndo.Enabled = true;

                    // With the add row selected, this equals the entry count and the whole block
                    // is appended at the end.
                    int iBaseIndex = listBoxExMixEvent.SelectedIndex;
                    // Insert from the last entry to the first at the same index, so the block
                    // keeps its order. [a,b,c] at index 2 ends up as a,b,c in rows 2 to 4.
                    for (int i = arrayEvent.Count - 1; i >= 0; --i) {
                        // Each entry becomes one row; entry and row share the index, so the two
                        // lists stay aligned.
                        string strEventView = OpeLib.ComApi.GetEventViewString(arrayEvent[i].ToString());
                        m_arrayEventEdit.Insert(iBaseIndex, (string)arrayEvent[i]);
                        listBoxExMixEvent.Items.Insert(iBaseIndex, strEventView);
                    }
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
		}

        private void radioButtonKey_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCtrlListButton();
            UpdateCtrlOperate();
        }

		/// <summary>
		/// Same flow as the mouse operation, with FormKeyOperate supplying the entries.
		/// </summary>
		private void buttonKeyOperate_Click(object sender, System.EventArgs e)
		{
			try {
                DialogResult result = DialogResult.None;
                ArrayList arrayEvent = new ArrayList();
                FormKeyOperate form = new FormKeyOperate(ref arrayEvent);
                result = form.ShowDialog();
                // 操作列に追加
                if (result == DialogResult.OK) {
                    m_arrayEventBack.Clear();
                    m_arrayEventBack.AddRange(m_arrayEventEdit);
                    buttonUndo.Enabled = true;
                    int iBaseIndex = listBoxExMixEvent.SelectedIndex;
                    // Same reverse insertion as the mouse operation, so the order is kept.
                    for (int i = arrayEvent.Count - 1; i >= 0; --i) {
                        string strEventView = OpeLib.ComApi.GetEventViewString(arrayEvent[i].ToString());
                        m_arrayEventEdit.Insert(iBaseIndex, (string)arrayEvent[i]);
                        listBoxExMixEvent.Items.Insert(iBaseIndex, strEventView);
                    }
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
		}

        /// <summary>
        /// Same flow again, with FormKeyInput supplying the entries for direct key input.
        /// </summary>
        private void buttonKeyInput_Click(object sender, System.EventArgs e)
        {
			try {
                ArrayList arrayEvent = new ArrayList();
                DialogResult result = DialogResult.None;
                FormKeyInput form = new FormKeyInput(ref arrayEvent);
                result = form.ShowDialog();
                if (result == DialogResult.OK) {
                    m_arrayEventBack.Clear();
                    m_arrayEventBack.AddRange(m_arrayEventEdit);
                    buttonUndo.Enabled = true;

                    int iBaseIndex = listBoxExMixEvent.SelectedIndex;
                    // Same reverse insertion as the mouse operation, so the order is kept.
                    for (int i = arrayEvent.Count - 1; i >= 0; --i) {
                        string strEventView = OpeLib.ComApi.GetEventViewString(arrayEvent[i].ToString());
                        m_arrayEventEdit.Insert(iBaseIndex, (string)arrayEvent[i]);
                        listBoxExMixEvent.Items.Insert(iBaseIndex, strEventView);
                    }
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// If copying fails, the exception is logged and the dialog still closes with OK.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
			try {
                // 操作列に追加
                m_arrayEventBase.Clear();
                // Copy into the caller's list in place rather than replacing it. The designer sets
                // DialogResult.OK on this button, which closes the dialog.
                m_arrayEventBase.AddRange(m_arrayEventEdit);
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
			}
		}

        /// <summary>
        /// Nothing to do here; the DialogResult.Cancel set in InitializeComponent closes the
        /// dialog.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Every selection change re-evaluates the list buttons, since what may be repeated,
        /// inserted or deleted depends on the selected rows.
        /// </summary>
        private void listBoxExMixEvent_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UpdateCtrlListButton();
        }

        #endregion

        #region Operation

        /// <summary>
        /// Sets which list buttons are enabled from the selection and the checked operation type.
        /// </summary>
        private void UpdateCtrlListButton()
        {
            // Every button starts enabled and each rule below can only turn one off, so a button
            // ends enabled only when no rule objects.
            try {
                bool bEnableUnRepeat = true;
                bool bEnableInsert = true;
                bool bEnableDelete = true;
                bool bEnableClear = true;
                // A count of 1 means only the "add" row exists, so there is nothing to clear.
                if (listBoxExMixEvent.Items.Count <= 1) {
                    bEnableClear = false;
                }
                // With no selection there is nothing to insert before, wrap or delete; only Clear
                // can stay on.
                if (listBoxExMixEvent.SelectedIndices.Count == 0) {
                    bEnableUnRepeat = false;
                    bEnableInsert = false;
                    bEnableDelete = false;
                }
                else if (listBoxExMixEvent.SelectedIndices.Count == 1) {
                    int iSelectedIndex = listBoxExMixEvent.SelectedIndex;
                    // The add row can still take an insert, which appends, but it cannot be
                    // wrapped or deleted.
                    if (iSelectedIndex == listBoxExMixEvent.Items.Count - 1) {
                        // "追加..."が選択されている場合(一番最後)
                        bEnableUnRepeat = false;
                        bEnableDelete = false;
                    }
                    else {
                        // A single marker row, R or C, or a keyboard step F, cannot be wrapped.
                        if (((string)m_arrayEventEdit[iSelectedIndex]).Substring(0, 1) == "R") { // "R"(繰り返し設定)
                            bEnableUnRepeat = false;
                        }
                        else if (((string)m_arrayEventEdit[iSelectedIndex]).Substring(0, 1) == "C") { // "C"(繰り返し設定(X))
                            bEnableUnRepeat = false;
                        }
                        else if (((string)m_arrayEventEdit[iSelectedIndex]).Substring(0, 1) == "F") { // "F"(繰り返し設定)
                            bEnableUnRepeat = false;
                        }
                        else if (IsInsertRepeat(iSelectedIndex - 1)) { // 繰り返し設定中
                            bEnableUnRepeat = false;
                        }
                        else if (IsMouseMoveEvent(iSelectedIndex)) { // "M"ﾏｳｽ操作中
                            bEnableUnRepeat = false;
                        }
                    }
                }
                else {
                    // Insertion needs one target row, so it is off for a multiple selection.
                    bEnableInsert = false;
                    // Each selected row must not be the add row, must be followed directly by the
                    // next selected index and must not be a marker, keyboard or mouse-move step.
                    // For example, rows 2, 3, 5 fail at row 3, because the next selected index is
                    // not 4.
                    for (int i = 0; i < listBoxExMixEvent.SelectedIndices.Count; ++i) {
                        int iIndex = listBoxExMixEvent.SelectedIndices[i];
                        // The add row holds no entry, so it cannot go inside a block; meeting it
                        // ends the loop with Repeat off.
                        if (iIndex == listBoxExMixEvent.Items.Count - 1) {
                            bEnableUnRepeat = false;
                            break;
                        }
                        else if (i < listBoxExMixEvent.SelectedIndices.Count - 1 &&
                            iIndex != listBoxExMixEvent.SelectedIndices[i + 1] - 1) {
                            bEnableUnRepeat = false;
                            break;
                        }
                        else {
                            if (((string)m_arrayEventEdit[iIndex]).Substring(0, 1) == "R") { // "R"(繰り返し設定)
                                bEnableUnRepeat = false;
                                break;
                            }
                            else if (((string)m_arrayEventEdit[iIndex]).Substring(0, 1) == "C") { // "C"(繰り返し設定(X))
                                bEnableUnRepeat = false;
                                break;
                            }
                            else if (((string)m_arrayEventEdit[iIndex]).Substring(0, 1) == "F") { // "F"(繰り返し設定)
                                bEnableUnRepeat = false;
                                break;
                            }
                            else if (IsMouseMoveEvent(iIndex)) { // "M"ﾏｳｽ操作中
                                bEnableUnRepeat = false;
                                break;
                            }
                        }
                    }
                    // Only the row above the first selected row needs checking, because a marker
                    // inside the selection already disables wrapping.
                    if (IsInsertRepeat(listBoxExMixEvent.SelectedIndices[0] - 1)) { // 繰り返し設定中
                        bEnableUnRepeat = false;
                    }
                }
                // Mouse and key steps are added through their own dialogs, not through Insert.
                if (radioButtonMouse.Checked) {
                    bEnableInsert = false;
                }
                else if (radioButtonKey.Checked) {
                    bEnableInsert = false;
                }
                // Delete stays on for any multiple selection; buttonDelete_Click skips the add row
                // if it is among the selected rows.
                buttonRepeat.Enabled = bEnableUnRepeat;
                buttonInsert.Enabled = bEnableInsert;
                buttonDelete.Enabled = bEnableDelete;
                buttonClear.Enabled = bEnableClear;
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Scans upward from iBaseIndex. Returns true when an "R" is met before any "C", meaning
        /// the position is inside an open block. With -1, the loop does not run and the result is
        /// false.
        /// </summary>
        private bool IsInsertRepeat(int iBaseIndex)
        {
            // Example: with entries R, P, C, S and a base index of 3, the scan checks S, then C,
            // and stops with false because the block closes above row 3.
            try {
                bool bResult = false;
                for (int i = iBaseIndex; i >= 0; --i) {
                    // Only the first character decides; any exception is logged and counted as not
                    // inside a block.
                    if (((string)m_arrayEventEdit[i]).Substring(0, 1) == "R") {
                        bResult = true;
                        break;
                    }
                    else if (((string)m_arrayEventEdit[i]).Substring(0, 1) == "C") {
                        break;
                    }
                }
                return bResult;
            }
            catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the number between "M(" and the first comma. Codes up to 51 count as mouse-move
        /// entries. If the number cannot be parsed, the exception is logged and the result is
        /// false.
        /// </summary>
        private bool IsMouseMoveEvent(int iBaseIndex)
        {
            try {
                bool bResult = false;
                // Example: "M(5,10,20)" splits at commas into "M(5", "10" and "20)"; removing "M("
                // leaves "5", so the code is 5 and the result is true.
                if (((string)m_arrayEventEdit[iBaseIndex]).Substring(0, 1) == "M") {
                    string[] strEventParams = ((string)m_arrayEventEdit[iBaseIndex]).Split(',');
                    int iMouseEvent = Convert.ToInt32(strEventParams[0].Replace("M(", ""));
                    if (iMouseEvent <= 51) {
                        bResult = true;
                    }
                }
                return bResult;
            }
            catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
                return false;
            }
        }

		private void numericUpDownPause_Leave(object sender, System.EventArgs e)
		{
			try {
                // If the user erased the text, show Value again so the field is not left blank.
                if (numericUpDownPause.Text.Equals("")) {
                    numericUpDownPause.Text = numericUpDownPause.Value.ToString();
                }
            }
			catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
			}
		}

        private void textBoxString_Enter(object sender, EventArgs e)
        {
            // Entering either box reapplies the IME rule, since the user may have changed the mode
            // while in the other box.
            SetImeMode();
        }

        private void textBoxSound_Enter(object sender, EventArgs e)
        {
            SetImeMode();
        }

        /// <summary>
        /// Copy the box's IME mode back to the form. Without IME control, SetImeMode hands the
        /// form's mode to the boxes on the next Enter, so the user's last choice carries over.
        /// </summary>
        private void textBoxString_ImeModeChanged(object sender, EventArgs e)
        {
            ImeMode = textBoxString.ImeMode;
        }

        private void textBoxSound_ImeModeChanged(object sender, EventArgs e)
        {
            ImeMode = textBoxSound.ImeMode;
        }

        /// <summary>
        /// With IME control on, both boxes are forced on. Otherwise they take the form's current
        /// mode.
        /// </summary>
        private void SetImeMode()
        {
            if (Program.s_bImeControl) {
                textBoxString.ImeMode = ImeMode.On;
                textBoxSound.ImeMode = ImeMode.On;
            }
            else {
                textBoxString.ImeMode = this.ImeMode;
                textBoxSound.ImeMode = this.ImeMode;
            }
        }

        #endregion
    }
}
