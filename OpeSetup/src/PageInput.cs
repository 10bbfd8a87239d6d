/*
 * Edits the input settings held in Program.s_siEdit.stInputInfo for switch (scan), ten-key and
 * mouse input, and mirrors them into rows of the shared settings tree Program.s_clssTLVI. The
 * constructor writes the tree rows from the stored values. The Load handler then sets m_bLoaded,
 * copies the stored values into the controls, and sets which controls are enabled. Each control
 * event writes the model first, then rebuilds its tree row and enabled states from the model;
 * switch-input changes also refresh the scan and switch-sound pages. Times are kept as whole
 * milliseconds and shown as seconds with one decimal place. KeyDown handlers tell the main form
 * which tree row matches the focused control, and SetCtrlFocus goes the other way, from a tree row
 * to a control.
 */
using System;
using System.Windows.Forms;

namespace OpeSetup
{
    public partial class FormInput : FormEx
    {
        //--------------------------------------------------------------------
        /// <summary>
        /// デストラクタ
        /// </summary>
        //--------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // components holds only non-control components created by the designer. The form's own
            // controls are disposed by base.Dispose.
            if ((disposing) && (components != null))
            {
                // Disposing the container disposes each component that was added to it.
                components.Dispose();
            }
            // The base class disposes the child controls and releases the window, so it must run
            // even when components is null.
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ｺﾝﾎﾟｰﾈﾝﾄを初期化します
        /// </summary>
        //--------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.checkBoxUseSw = new System.Windows.Forms.CheckBox();
            this.checkBoxUseTenkey = new System.Windows.Forms.CheckBox();
            this.checkBoxUseMouse = new System.Windows.Forms.CheckBox();
            this.groupBoxUseTenkInp = new System.Windows.Forms.GroupBox();
            this.labelUnitKeyInputFixTime = new System.Windows.Forms.Label();
            this.numericUpDownKeyInputFixTime = new System.Windows.Forms.NumericUpDown();
            this.labelKeyInputFixTime = new System.Windows.Forms.Label();
            this.groupBoxUseInputSwitch = new System.Windows.Forms.GroupBox();
            this.groupBoxPTimeExecute = new System.Windows.Forms.GroupBox();
            this.labelUnitSwFuncValidTime = new System.Windows.Forms.Label();
            this.labelUnitSwInputFixTime = new System.Windows.Forms.Label();
            this.numericUpDownSwFuncValidTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSwInputFixTime = new System.Windows.Forms.NumericUpDown();
            this.labelSwFuncValidTime = new System.Windows.Forms.Label();
            this.labelSwInputFixTime = new System.Windows.Forms.Label();
            this.groupBoxPCntExeCute = new System.Windows.Forms.GroupBox();
            this.labelUnitSwFuncFixTime = new System.Windows.Forms.Label();
            this.numericUpDownSwFuncFixTime = new System.Windows.Forms.NumericUpDown();
            this.labelSwFuncFixTime = new System.Windows.Forms.Label();
            this.radioButtonPushCnt = new System.Windows.Forms.RadioButton();
            this.radioButtonPushTime = new System.Windows.Forms.RadioButton();
            this.groupBoxUseTenkInp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyInputFixTime)).BeginInit();
            this.groupBoxUseInputSwitch.SuspendLayout();
            this.groupBoxPTimeExecute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwFuncValidTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwInputFixTime)).BeginInit();
            this.groupBoxPCntExeCute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwFuncFixTime)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxUseSw
            // 
            this.checkBoxUseSw.AutoSize = true;
            this.checkBoxUseSw.Location = new System.Drawing.Point(12, 12);
            this.checkBoxUseSw.Name = "checkBoxUseSw";
            this.checkBoxUseSw.Size = new System.Drawing.Size(181, 16);
            this.checkBoxUseSw.TabIndex = 0;
            this.checkBoxUseSw.Text = "ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する(&A)";
            this.checkBoxUseSw.UseVisualStyleBackColor = true;
            this.checkBoxUseSw.CheckedChanged += new System.EventHandler(this.checkBoxUseInputSwitch_CheckedChanged);
            this.checkBoxUseSw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxUseSw_KeyDown);
            // 
            // checkBoxUseTenkey
            // 
            this.checkBoxUseTenkey.AutoSize = true;
            this.checkBoxUseTenkey.Location = new System.Drawing.Point(12, 237);
            this.checkBoxUseTenkey.Name = "checkBoxUseTenkey";
            this.checkBoxUseTenkey.Size = new System.Drawing.Size(145, 16);
            this.checkBoxUseTenkey.TabIndex = 2;
            this.checkBoxUseTenkey.Text = "ﾃﾝｷｰ入力を利用する(&K)";
            this.checkBoxUseTenkey.UseVisualStyleBackColor = true;
            this.checkBoxUseTenkey.CheckedChanged += new System.EventHandler(this.checkBoxUseTenkey_CheckedChanged);
            this.checkBoxUseTenkey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxUseTenkey_KeyDown);
            // 
            // checkBoxUseMouse
            // 
            this.checkBoxUseMouse.AutoSize = true;
            this.checkBoxUseMouse.Location = new System.Drawing.Point(12, 315);
            this.checkBoxUseMouse.Name = "checkBoxUseMouse";
            this.checkBoxUseMouse.Size = new System.Drawing.Size(140, 16);
            this.checkBoxUseMouse.TabIndex = 4;
            this.checkBoxUseMouse.Text = "ﾏｳｽ入力を利用する(&M)";
            this.checkBoxUseMouse.UseVisualStyleBackColor = true;
            this.checkBoxUseMouse.CheckedChanged += new System.EventHandler(this.checkBoxUseMouse_CheckedChanged);
            this.checkBoxUseMouse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxUseMouse_KeyDown);
            // 
            // groupBoxUseTenkInp
            // 
            this.groupBoxUseTenkInp.Controls.Add(this.labelUnitKeyInputFixTime);
            this.groupBoxUseTenkInp.Controls.Add(this.numericUpDownKeyInputFixTime);
            this.groupBoxUseTenkInp.Controls.Add(this.labelKeyInputFixTime);
            this.groupBoxUseTenkInp.Location = new System.Drawing.Point(12, 252);
            this.groupBoxUseTenkInp.Name = "groupBoxUseTenkInp";
            this.groupBoxUseTenkInp.Size = new System.Drawing.Size(372, 48);
            this.groupBoxUseTenkInp.TabIndex = 3;
            this.groupBoxUseTenkInp.TabStop = false;
            // 
            // labelUnitKeyInputFixTime
            // 
            this.labelUnitKeyInputFixTime.AutoSize = true;
            this.labelUnitKeyInputFixTime.Location = new System.Drawing.Point(283, 20);
            this.labelUnitKeyInputFixTime.Name = "labelUnitKeyInputFixTime";
            this.labelUnitKeyInputFixTime.Size = new System.Drawing.Size(75, 12);
            this.labelUnitKeyInputFixTime.TabIndex = 2;
            this.labelUnitKeyInputFixTime.Text = "秒 [0.0～10.0]";
            // 
            // numericUpDownKeyInputFixTime
            // 
            this.numericUpDownKeyInputFixTime.DecimalPlaces = 1;
            this.numericUpDownKeyInputFixTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownKeyInputFixTime.Location = new System.Drawing.Point(197, 18);
            this.numericUpDownKeyInputFixTime.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numericUpDownKeyInputFixTime.Name = "numericUpDownKeyInputFixTime";
            this.numericUpDownKeyInputFixTime.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownKeyInputFixTime.TabIndex = 1;
            this.numericUpDownKeyInputFixTime.Enter += new System.EventHandler(this.numericUpDownKeyInputFixTime_Enter);
            this.numericUpDownKeyInputFixTime.ValueChanged += new System.EventHandler(this.numericUpDownKeyInputFixTime_ValueChanged);
            this.numericUpDownKeyInputFixTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownKeyInputFixTime_KeyDown);
            // 
            // labelKeyInputFixTime
            // 
            this.labelKeyInputFixTime.AutoSize = true;
            this.labelKeyInputFixTime.Location = new System.Drawing.Point(46, 20);
            this.labelKeyInputFixTime.Name = "labelKeyInputFixTime";
            this.labelKeyInputFixTime.Size = new System.Drawing.Size(98, 12);
            this.labelKeyInputFixTime.TabIndex = 0;
            this.labelKeyInputFixTime.Text = "入力確定時間(&Z)：";
            // 
            // groupBoxUseInputSwitch
            // 
            this.groupBoxUseInputSwitch.Controls.Add(this.groupBoxPTimeExecute);
            this.groupBoxUseInputSwitch.Controls.Add(this.groupBoxPCntExeCute);
            this.groupBoxUseInputSwitch.Controls.Add(this.radioButtonPushCnt);
            this.groupBoxUseInputSwitch.Controls.Add(this.radioButtonPushTime);
            this.groupBoxUseInputSwitch.Location = new System.Drawing.Point(12, 27);
            this.groupBoxUseInputSwitch.Name = "groupBoxUseInputSwitch";
            this.groupBoxUseInputSwitch.Size = new System.Drawing.Size(372, 188);
            this.groupBoxUseInputSwitch.TabIndex = 1;
            this.groupBoxUseInputSwitch.TabStop = false;
            // 
            // groupBoxPTimeExecute
            // 
            this.groupBoxPTimeExecute.Controls.Add(this.labelUnitSwFuncValidTime);
            this.groupBoxPTimeExecute.Controls.Add(this.labelUnitSwInputFixTime);
            this.groupBoxPTimeExecute.Controls.Add(this.numericUpDownSwFuncValidTime);
            this.groupBoxPTimeExecute.Controls.Add(this.numericUpDownSwInputFixTime);
            this.groupBoxPTimeExecute.Controls.Add(this.labelSwFuncValidTime);
            this.groupBoxPTimeExecute.Controls.Add(this.labelSwInputFixTime);
            this.groupBoxPTimeExecute.Location = new System.Drawing.Point(33, 102);
            this.groupBoxPTimeExecute.Name = "groupBoxPTimeExecute";
            this.groupBoxPTimeExecute.Size = new System.Drawing.Size(329, 77);
            this.groupBoxPTimeExecute.TabIndex = 3;
            this.groupBoxPTimeExecute.TabStop = false;
            // 
            // labelUnitSwFuncValidTime
            // 
            this.labelUnitSwFuncValidTime.AutoSize = true;
            this.labelUnitSwFuncValidTime.Location = new System.Drawing.Point(250, 50);
            this.labelUnitSwFuncValidTime.Name = "labelUnitSwFuncValidTime";
            this.labelUnitSwFuncValidTime.Size = new System.Drawing.Size(75, 12);
            this.labelUnitSwFuncValidTime.TabIndex = 5;
            this.labelUnitSwFuncValidTime.Text = "秒 [0.1～10.0]";
            // 
            // labelUnitSwInputFixTime
            // 
            this.labelUnitSwInputFixTime.AutoSize = true;
            this.labelUnitSwInputFixTime.Location = new System.Drawing.Point(250, 18);
            this.labelUnitSwInputFixTime.Name = "labelUnitSwInputFixTime";
            this.labelUnitSwInputFixTime.Size = new System.Drawing.Size(75, 12);
            this.labelUnitSwInputFixTime.TabIndex = 2;
            this.labelUnitSwInputFixTime.Text = "秒 [0.0～10.0]";
            // 
            // numericUpDownSwFuncValidTime
            // 
            this.numericUpDownSwFuncValidTime.DecimalPlaces = 1;
            this.numericUpDownSwFuncValidTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwFuncValidTime.Location = new System.Drawing.Point(164, 50);
            this.numericUpDownSwFuncValidTime.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numericUpDownSwFuncValidTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwFuncValidTime.Name = "numericUpDownSwFuncValidTime";
            this.numericUpDownSwFuncValidTime.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownSwFuncValidTime.TabIndex = 4;
            this.numericUpDownSwFuncValidTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwFuncValidTime.Enter += new System.EventHandler(this.numericUpDownSwFuncValidTime_Enter);
            this.numericUpDownSwFuncValidTime.ValueChanged += new System.EventHandler(this.numericUpDownSwFuncValidTime_ValueChanged);
            this.numericUpDownSwFuncValidTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSwFuncValidTime_KeyDown);
            // 
            // numericUpDownSwInputFixTime
            // 
            this.numericUpDownSwInputFixTime.DecimalPlaces = 1;
            this.numericUpDownSwInputFixTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwInputFixTime.Location = new System.Drawing.Point(164, 16);
            this.numericUpDownSwInputFixTime.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numericUpDownSwInputFixTime.Name = "numericUpDownSwInputFixTime";
            this.numericUpDownSwInputFixTime.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownSwInputFixTime.TabIndex = 1;
            this.numericUpDownSwInputFixTime.Enter += new System.EventHandler(this.numericUpDownSwInputFixTime_Enter);
            this.numericUpDownSwInputFixTime.ValueChanged += new System.EventHandler(this.numericUpDownSwInputFixTime_ValueChanged);
            this.numericUpDownSwInputFixTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSwInputFixTime_KeyDown);
            // 
            // labelSwFuncValidTime
            // 
            this.labelSwFuncValidTime.AutoSize = true;
            this.labelSwFuncValidTime.Location = new System.Drawing.Point(13, 52);
            this.labelSwFuncValidTime.Name = "labelSwFuncValidTime";
            this.labelSwFuncValidTime.Size = new System.Drawing.Size(98, 12);
            this.labelSwFuncValidTime.TabIndex = 3;
            this.labelSwFuncValidTime.Text = "機能有効時間(&E)：";
            // 
            // labelSwInputFixTime
            // 
            this.labelSwInputFixTime.AutoSize = true;
            this.labelSwInputFixTime.Location = new System.Drawing.Point(13, 18);
            this.labelSwInputFixTime.Name = "labelSwInputFixTime";
            this.labelSwInputFixTime.Size = new System.Drawing.Size(94, 12);
            this.labelSwInputFixTime.TabIndex = 0;
            this.labelSwInputFixTime.Text = "入力確定時間(&I)：";
            // 
            // groupBoxPCntExeCute
            // 
            this.groupBoxPCntExeCute.Controls.Add(this.labelUnitSwFuncFixTime);
            this.groupBoxPCntExeCute.Controls.Add(this.numericUpDownSwFuncFixTime);
            this.groupBoxPCntExeCute.Controls.Add(this.labelSwFuncFixTime);
            this.groupBoxPCntExeCute.Location = new System.Drawing.Point(32, 31);
            this.groupBoxPCntExeCute.Name = "groupBoxPCntExeCute";
            this.groupBoxPCntExeCute.Size = new System.Drawing.Size(330, 46);
            this.groupBoxPCntExeCute.TabIndex = 1;
            this.groupBoxPCntExeCute.TabStop = false;
            // 
            // labelUnitSwFuncFixTime
            // 
            this.labelUnitSwFuncFixTime.AutoSize = true;
            this.labelUnitSwFuncFixTime.Location = new System.Drawing.Point(251, 19);
            this.labelUnitSwFuncFixTime.Name = "labelUnitSwFuncFixTime";
            this.labelUnitSwFuncFixTime.Size = new System.Drawing.Size(75, 12);
            this.labelUnitSwFuncFixTime.TabIndex = 2;
            this.labelUnitSwFuncFixTime.Text = "秒 [0.1～30.0]";
            // 
            // numericUpDownSwFuncFixTime
            // 
            this.numericUpDownSwFuncFixTime.DecimalPlaces = 1;
            this.numericUpDownSwFuncFixTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwFuncFixTime.Location = new System.Drawing.Point(165, 17);
            this.numericUpDownSwFuncFixTime.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            65536});
            this.numericUpDownSwFuncFixTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwFuncFixTime.Name = "numericUpDownSwFuncFixTime";
            this.numericUpDownSwFuncFixTime.Size = new System.Drawing.Size(80, 19);
            this.numericUpDownSwFuncFixTime.TabIndex = 1;
            this.numericUpDownSwFuncFixTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSwFuncFixTime.Enter += new System.EventHandler(this.numericUpDownSwFuncFixTime_Enter);
            this.numericUpDownSwFuncFixTime.ValueChanged += new System.EventHandler(this.numericUpDownSwFuncFixTime_ValueChanged);
            this.numericUpDownSwFuncFixTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSwFuncFixTime_KeyDown);
            // 
            // labelSwFuncFixTime
            // 
            this.labelSwFuncFixTime.AutoSize = true;
            this.labelSwFuncFixTime.Location = new System.Drawing.Point(14, 19);
            this.labelSwFuncFixTime.Name = "labelSwFuncFixTime";
            this.labelSwFuncFixTime.Size = new System.Drawing.Size(99, 12);
            this.labelSwFuncFixTime.TabIndex = 0;
            this.labelSwFuncFixTime.Text = "機能確定時間(&D)：\r\n";
            // 
            // radioButtonPushCnt
            // 
            this.radioButtonPushCnt.AutoSize = true;
            this.radioButtonPushCnt.Location = new System.Drawing.Point(15, 15);
            this.radioButtonPushCnt.Name = "radioButtonPushCnt";
            this.radioButtonPushCnt.Size = new System.Drawing.Size(150, 16);
            this.radioButtonPushCnt.TabIndex = 0;
            this.radioButtonPushCnt.TabStop = true;
            this.radioButtonPushCnt.Text = "押した回数で機能実行(&P)";
            this.radioButtonPushCnt.UseVisualStyleBackColor = true;
            this.radioButtonPushCnt.CheckedChanged += new System.EventHandler(this.radioButtonPushCnt_CheckedChanged);
            this.radioButtonPushCnt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radioButtonPushCnt_KeyDown);
            // 
            // radioButtonPushTime
            // 
            this.radioButtonPushTime.AutoSize = true;
            this.radioButtonPushTime.Location = new System.Drawing.Point(15, 86);
            this.radioButtonPushTime.Name = "radioButtonPushTime";
            this.radioButtonPushTime.Size = new System.Drawing.Size(170, 16);
            this.radioButtonPushTime.TabIndex = 2;
            this.radioButtonPushTime.TabStop = true;
            this.radioButtonPushTime.Text = "押している時間で機能実行(&R)";
            this.radioButtonPushTime.UseVisualStyleBackColor = true;
            this.radioButtonPushTime.CheckedChanged += new System.EventHandler(this.radioButtonPushTime_CheckedChanged);
            this.radioButtonPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.radioButtonPushTime_KeyDown);
            // 
            // FormInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(400, 340);
            this.Controls.Add(this.groupBoxUseInputSwitch);
            this.Controls.Add(this.groupBoxUseTenkInp);
            this.Controls.Add(this.checkBoxUseMouse);
            this.Controls.Add(this.checkBoxUseTenkey);
            this.Controls.Add(this.checkBoxUseSw);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormInput";
            this.Text = "FormSettingInputMethod";
            this.Load += new System.EventHandler(this.FormInputAbout_Load);
            this.groupBoxUseTenkInp.ResumeLayout(false);
            this.groupBoxUseTenkInp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyInputFixTime)).EndInit();
            this.groupBoxUseInputSwitch.ResumeLayout(false);
            this.groupBoxUseInputSwitch.PerformLayout();
            this.groupBoxPTimeExecute.ResumeLayout(false);
            this.groupBoxPTimeExecute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwFuncValidTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwInputFixTime)).EndInit();
            this.groupBoxPCntExeCute.ResumeLayout(false);
            this.groupBoxPCntExeCute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSwFuncFixTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region メンバ変数定義
        /// <summary>
        /// Stays null unless the designer adds a component that needs a container. Dispose checks
        /// for null for this reason.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its CheckedChanged handler writes bUseSw, then cascades into the execution type, the
        /// three switch times and the scan and switch-sound pages.
        /// </summary>
        private CheckBox checkBoxUseSw;
        /// <summary>
        /// Drives bUseTenkey, which gates only numericUpDownKeyInputFixTime and its tree row.
        /// </summary>
        private CheckBox checkBoxUseTenkey;
        /// <summary>
        /// Drives bUseMouse; no other control on this page depends on it.
        /// </summary>
        private CheckBox checkBoxUseMouse;
        /// <summary>
        /// Holds the ten-key time field and its labels; only the numeric field inside it is ever
        /// disabled, never the group box.
        /// </summary>
        private GroupBox groupBoxUseTenkInp;
        private Label labelUnitKeyInputFixTime;
        /// <summary>
        /// Shows the ten-key input-fix time in seconds, from 0.0 to 10.0 in steps of 0.1, and is
        /// enabled only while bUseTenkey is true.
        /// </summary>
        private NumericUpDown numericUpDownKeyInputFixTime;
        private Label labelKeyInputFixTime;
        /// <summary>
        /// Holds both execution-type radio buttons and the two time groups. Because both radio
        /// buttons sit in this one container, checking one unchecks the other.
        /// </summary>
        private GroupBox groupBoxUseInputSwitch;
        /// <summary>
        /// Holds the two times used under press-duration execution: the input-fix time and the
        /// function-valid time.
        /// </summary>
        private GroupBox groupBoxPTimeExecute;
        private Label labelUnitSwFuncValidTime;
        private Label labelUnitSwInputFixTime;
        /// <summary>
        /// The range is 0.1 to 10.0 seconds and the starting value is 0.1, so this time cannot be
        /// set to zero, unlike the input-fix time.
        /// </summary>
        private NumericUpDown numericUpDownSwFuncValidTime;
        /// <summary>
        /// The range is 0.0 to 10.0 seconds; zero is allowed and is stored as 0 ms.
        /// </summary>
        private NumericUpDown numericUpDownSwInputFixTime;
        private Label labelSwFuncValidTime;
        private Label labelSwInputFixTime;
        /// <summary>
        /// Holds the only time used under press-count execution, the function-fix time.
        /// </summary>
        private GroupBox groupBoxPCntExeCute;
        private Label labelUnitSwFuncFixTime;
        /// <summary>
        /// The range is 0.1 to 30.0 seconds, the widest of the four time fields, and it is stored
        /// as 100 to 30000 ms.
        /// </summary>
        private NumericUpDown numericUpDownSwFuncFixTime;
        private Label labelSwFuncFixTime;
        /// <summary>
        /// UpdateDataAll checks this button when iSwExecType equals PUSHCNT; its CheckedChanged
        /// handler writes that same value back.
        /// </summary>
        private RadioButton radioButtonPushCnt;
        /// <summary>
        /// UpdateDataAll checks this button for any iSwExecType value other than PUSHCNT, not only
        /// for PUSHTIME.
        /// </summary>
        private RadioButton radioButtonPushTime;
        /// <summary>
        /// False until the Load event has run. Other pages must not refresh this page's controls
        /// before then.
        /// </summary>
        public bool m_bLoaded;
        #endregion
    }
}
#region FormSettingInput
namespace OpeSetup
{
    /// <summary>
    /// 入力設定フォーム
    /// </summary>
    public partial class FormInput : FormEx
    {
        #region 初期化
        //--------------------------------------------------------------------
        /// <summary>
        /// 入力設定フォーム
        /// </summary>
        //--------------------------------------------------------------------
        public FormInput()
        {
            // The tree summary is filled in from the stored settings here, before Load runs, so
            // the settings tree shows this page's values even if the page is never opened.
            InitializeComponent();

            // 表示されているツリー項目を更新する
            UpdateTreeAll();
        }
        #endregion
        #region Setフォーカス
        //--------------------------------------------------------------------
        /// <summary>
        /// 指定インデックスに画面的な対応する項目にフォーカスを設定します
        /// </summary>
        /// <param name="iTreeItemIndex">コントロールのインデックス(0～19)</param>
        //--------------------------------------------------------------------
        public override void SetCtrlFocus(int iTreeItemIndex)
        {
            // The int from the tree is cast to Program._TreeItemIndex. Indexes that belong to
            // other pages match no case, and focus stays where it was.
            switch ((Program._TreeItemIndex)iTreeItemIndex)
            {
                // The top switch row maps to the master check box and not to the group box,
                // because the group box is not a tab stop.
                case Program._TreeItemIndex.INPUT_SCAN:
                    this.checkBoxUseSw.Focus();
                    break;
                // Focus goes to whichever radio button is checked, so the focused button matches
                // the current execution type.
                case Program._TreeItemIndex.INPUT_SCAN_EXECTYPE:
                    // Checked is read from the control, not the model. UpdateDataAll checks one of
                    // the two buttons in both of its branches, so one of them is checked here.
                    if (this.radioButtonPushCnt.Checked)
                    {
                        this.radioButtonPushCnt.Focus();
                    }
                    else
                    {
                        this.radioButtonPushTime.Focus();
                    }
                    break;
                // These three numeric fields may be disabled. Control.Focus returns false for a
                // control that cannot take focus, and focus then stays where it was.
                case Program._TreeItemIndex.INPUT_SCAN_FUNCFIXTIME:
                    this.numericUpDownSwFuncFixTime.Focus();
                    break;
                // This field sits in the press-duration group, so it is disabled under press-count
                // execution, and moving focus to it then has no effect.
                case Program._TreeItemIndex.INPUT_SCAN_INPUTFIXTIME:
                    this.numericUpDownSwInputFixTime.Focus();
                    break;
                case Program._TreeItemIndex.INPUT_SCAN_FUNCVALIDTIME:
                    this.numericUpDownSwFuncValidTime.Focus();
                    break;
                // The ten-key rows map to the ten-key check box and its time field in the same way
                // as the switch rows.
                case Program._TreeItemIndex.INPUT_TENKEY:
                    this.checkBoxUseTenkey.Focus();
                    break;
                case Program._TreeItemIndex.INPUT_TENKEY_INPUTFIXTIME:
                    this.numericUpDownKeyInputFixTime.Focus();
                    break;
                // Mouse input has only this one row, so its check box is the only target.
                case Program._TreeItemIndex.INPUT_MOUSE:
                    this.checkBoxUseMouse.Focus();
                    break;
            }
        }
        #endregion
        #region フォームイベント
        //--------------------------------------------------------------------
        /// <summary>
        /// 表示イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void FormInputAbout_Load(object sender, EventArgs e)
        {
            // Set before the data and control updates run; other pages test m_bLoaded before they
            // call UpdateCtrlAll on this page.
            m_bLoaded = true;

            // ﾃﾞｰﾀ更新
            UpdateDataAll();

            // ｺﾝﾄﾛｰﾙ更新
            UpdateCtrlAll();
        }
        #endregion
        #region 画面情報更新
        //--------------------------------------------------------------------
        /// <summary>
        /// コントロールのﾃﾞｰﾀ表示を更新します
        /// </summary>
        //--------------------------------------------------------------------
        public void UpdateDataAll()
        {
            // スキャン入力を利用する
            checkBoxUseSw.Checked = Program.s_siEdit.stInputInfo.bUseSw;

            // スキャン入力機能実行する種類
            if (Program.s_siEdit.stInputInfo.iSwExecType == (int)OpeLib._SwtichActionType.PUSHCNT)
            {
                // 押した回数
                radioButtonPushCnt.Checked = true;
            }
            else
            {
                // 押している時間
                radioButtonPushTime.Checked = true;
            }

            // Each Value assignment below throws ArgumentOutOfRangeException if the stored time
            // falls outside the control's Minimum–Maximum. The exception is logged, and the
            // remaining assignments in this block are skipped, including the ten-key and mouse
            // check boxes.
            try
            {
                // ｽｲｯﾁ機能確定時間
                numericUpDownSwFuncFixTime.Value = decimal.Round((decimal)(float)Program.s_siEdit.stInputInfo.iSwFuncFixTime / 1000, 1);

                // ｽｲｯﾁ入力確定時間
                numericUpDownSwInputFixTime.Value = decimal.Round((decimal)(float)Program.s_siEdit.stInputInfo.iSwInputFixTime / 1000, 1);

                // ｽｲｯﾁ機能有効時間
                numericUpDownSwFuncValidTime.Value = decimal.Round((decimal)(float)Program.s_siEdit.stInputInfo.iSwFuncValidTime / 1000, 1);

                // ﾃﾝｷｰ入力を利用する
                checkBoxUseTenkey.Checked = Program.s_siEdit.stInputInfo.bUseTenkey;

                // ﾃﾝｷｰ入力確定時間
                numericUpDownKeyInputFixTime.Value = decimal.Round((decimal)(float)Program.s_siEdit.stInputInfo.iKeyInputFixTime / 1000, 1);

                // ﾏｳｽ入力を利用する
                checkBoxUseMouse.Checked = Program.s_siEdit.stInputInfo.bUseMouse;
            }
            catch(Exception ex)
            {
                // An out-of-range stored value leaves that control and every later one in this
                // block at its previous state.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ツリー項目値をすべて更新します
        /// </summary>
        //--------------------------------------------------------------------
        public void UpdateTreeAll()
        {
            // ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する
            UpdateTreeUseSw();

            // ﾃﾝｷｰ入力を利用する
            UpdateTreeUseTenkey();

            // ﾏｳｽ入力を利用する
            UpdateTreeUseMouse();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾂﾘｰ項目「ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateTreeUseSw()
        {
            // ○ and × are the tree's summary text for on and off.
            string strValOne = string.Empty;

            // The model value is read here, not the check box, so the tree stays correct when this
            // runs from the constructor before the controls are loaded.
            if (Program.s_siEdit.stInputInfo.bUseSw)
            {
                strValOne = "○";
            }
            else
            {
                strValOne = "×";
            }

            // The row is found by casting the tree index to int, so each Program._TreeItemIndex
            // value must match its entry's position in s_clssTLVI. SubItems[1] is where every tree
            // method on this page writes its value text.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.INPUT_SCAN].SubItems[1].Text
                = strValOne;

            // ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する時の設定を更新する
            UpdateTreeSwExecType();

            // スキャン編集フォームが開いている場合
            if (null != Program.s_clsFormScan)
            {
                // ﾂﾘｰ表示を更新する
                Program.s_clsFormScan.UpdateTreeAll();
            }

            // スイッチ音編集フォームが開いている場合
            if (null != Program.s_clsFormKbdSwVoice)
            {
                // ﾂﾘｰ表示を更新する
                Program.s_clsFormKbdSwVoice.UpdateTreeAll();
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾂﾘｰ項目「ｽｲｯﾁ入力の機能実行方法」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateTreeSwExecType()
        {
            // Both branches below overwrite this, so the empty initial value is never written to
            // the tree.
            string strValOne = string.Empty;

            // When switch input is off, the execution type shows as 使用しない whatever iSwExecType
            // holds.
            if (Program.s_siEdit.stInputInfo.bUseSw)
            {
                // 押している時間 | 押した回数
                strValOne = OpeLib.ComStrs.strsSwtichActionType[Program.s_siEdit.stInputInfo.iSwExecType];
            }
            else
            {
                // The three timing rows show the same text when switch input is off, so the whole
                // switch branch reads 使用しない together.
                strValOne = "使用しない";
            }

            // This method has no try block, unlike the three timing methods it calls next, so any
            // exception from the lookup or the write goes to the caller.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.INPUT_SCAN_EXECTYPE].SubItems[1].Text
                = strValOne;

            // All three timing rows depend on bUseSw and iSwExecType, so they are refreshed
            // whenever the execution type row changes.
            UpdateTreeSwFuncFixTime();
            // This is called even when bUseSw is false, so these rows switch to 使用しない at the same
            // moment as the execution type row.
            UpdateTreeSwInputFixTime();
            // The order of the three calls does not matter: each one reads only the model and
            // writes only its own row.
            UpdateTreeSwFuncValidTime();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾂﾘｰ項目「機能実行を確定する時間」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateTreeSwFuncFixTime()
        {
            // The try covers the formatting and the tree write. An exception is logged, and the
            // row keeps its previous text.
            try
            {
                // Every branch below replaces the empty initial value before it is written.
                string strValOne = string.Empty;

                if (Program.s_siEdit.stInputInfo.bUseSw)
                {
                    // The function-fix time applies only to press-count execution. Under
                    // press-duration execution it shows 使用しない, matching the control that
                    // UpdateCtrlSwFuncFixTime disables.
                    if (Program.s_siEdit.stInputInfo.iSwExecType == (int)OpeLib._SwtichActionType.PUSHCNT)
                    {
                        // Stored milliseconds are shown as seconds with one decimal. For example,
                        // 1500 becomes "1.5秒".
                        strValOne = string.Format("{0:0.0}秒", (float)Program.s_siEdit.stInputInfo.iSwFuncFixTime / 1000);
                    }
                    else
                    {
                        // Under press-duration execution, iSwFuncFixTime stays in the model but
                        // this text is shown in its place.
                        strValOne = "使用しない";
                    }
                }
                else
                {
                    strValOne = "使用しない";
                }

                // With the control's 0.1 to 30.0 range, the text runs from 0.1秒 to 30.0秒. For
                // example, 30000 ms gives 30.0秒.
                Program.s_clssTLVI[(int)Program._TreeItemIndex.INPUT_SCAN_FUNCFIXTIME].SubItems[1].Text
                    = strValOne;
            }
            catch (Exception ex)
            {
                // Logging here keeps a failed row update from stopping the cascade in
                // UpdateTreeSwExecType, so the next row is still refreshed.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾂﾘｰ項目「入力内容を確定する時間」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateTreeSwInputFixTime()
        {
            try
            {
                string strValOne = string.Empty;

                // bUseSw is tested first, so when switch input is off the execution type is never
                // read.
                if (Program.s_siEdit.stInputInfo.bUseSw)
                {
                    // The input-fix time applies only to press-duration execution. This is the
                    // reverse of the function-fix time row.
                    if (Program.s_siEdit.stInputInfo.iSwExecType == (int)OpeLib._SwtichActionType.PUSHTIME)
                    {
                        // The float division gives seconds, and the 0.0 format keeps one decimal.
                        // A stored 0 shows as 0.0秒, which this control allows.
                        strValOne = string.Format("{0:0.0}秒", (float)Program.s_siEdit.stInputInfo.iSwInputFixTime / 1000);
                    }
                    else
                    {
                        // Under press-count execution the input-fix time is not used, so the
                        // stored value is not shown.
                        strValOne = "使用しない";
                    }
                }
                else
                {
                    // With switch input off, this row reads 使用しない whatever the execution type is.
                    strValOne = "使用しない";
                }

                // Writes the INPUT_SCAN_INPUTFIXTIME row, the same index that SetCtrlFocus maps to
                // numericUpDownSwInputFixTime.
                Program.s_clssTLVI[(int)Program._TreeItemIndex.INPUT_SCAN_INPUTFIXTIME].SubItems[1].Text
                    = strValOne;
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾂﾘｰ項目「機能を実行しない時間」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateTreeSwFuncValidTime()
        {
            try
            {
                string strValOne = string.Empty;

                if (Program.s_siEdit.stInputInfo.bUseSw)
                {
                    // The valid-time row follows the same rule as the input-fix time row: it
                    // applies only under PUSH_TIME.
                    if (Program.s_siEdit.stInputInfo.iSwExecType == (int)OpeLib._SwtichActionType.PUSHTIME)
                    {
                        // The valid-time control's minimum is 0.1 s, so any value set through it
                        // shows at least 0.1秒. For example, 2000 ms shows as 2.0秒.
                        strValOne = string.Format("{0:0.0}秒", (float)Program.s_siEdit.stInputInfo.iSwFuncValidTime / 1000);
                    }
                    else
                    {
                        // Press-count execution hides this time in the same way it hides the
                        // input-fix time.
                        strValOne = "使用しない";
                    }
                }
                else
                {
                    strValOne = "使用しない";
                }

                // Writes the INPUT_SCAN_FUNCVALIDTIME row, which
                // numericUpDownSwFuncValidTime_KeyDown also passes to the main form.
                Program.s_clssTLVI[(int)Program._TreeItemIndex.INPUT_SCAN_FUNCVALIDTIME].SubItems[1].Text
                    = strValOne;
            }
            catch (Exception ex)
            {
                // As in the other timing rows, the exception is logged and the previous row text
                // stays in place.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾂﾘｰ項目「ﾃﾝｷｰ入力を利用する」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateTreeUseTenkey()
        {
            string strValOne = string.Empty;

            if (Program.s_siEdit.stInputInfo.bUseTenkey)
            {
                strValOne = "○";
            }
            else
            {
                strValOne = "×";
            }

            // The mark is written before the time row is refreshed; that row depends on the same
            // bUseTenkey flag.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.INPUT_TENKEY].SubItems[1].Text
                = strValOne;

            // ﾃﾝｷｰ入力時の情報を更新する
            UpdateTreeKeyInputFixTime();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾂﾘｰ項目「入力内容を確定する時間」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateTreeKeyInputFixTime()
        {
            try
            {
                string strValOne = string.Empty;

                // The ten-key time depends only on bUseTenkey. Switch settings do not affect it.
                if (Program.s_siEdit.stInputInfo.bUseTenkey)
                {
                    // For example, 800 stored milliseconds shows as "0.8秒".
                    strValOne = string.Format("{0:0.0}秒", (float)Program.s_siEdit.stInputInfo.iKeyInputFixTime / 1000);
                }
                else
                {
                    // With ten-key input off, the stored time is kept but the row shows this text,
                    // and UpdateCtrlKeyInputFixTime disables the field.
                    strValOne = "使用しない";
                }

                Program.s_clssTLVI[(int)Program._TreeItemIndex.INPUT_TENKEY_INPUTFIXTIME].SubItems[1].Text
                    = strValOne;
            }
            catch (Exception ex)
            {
                // Logged here, so checkBoxUseTenkey_CheckedChanged and
                // numericUpDownKeyInputFixTime_ValueChanged both finish even if the row update
                // fails.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾂﾘｰ項目「ﾏｳｽ入力を利用する」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateTreeUseMouse()
        {
            string strValOne = string.Empty;

            // Mouse input shows only the on/off mark, and there is no dependent time row to
            // refresh after it.
            if (Program.s_siEdit.stInputInfo.bUseMouse)
            {
                strValOne = "○";
            }
            else
            {
                strValOne = "×";
            }

            Program.s_clssTLVI[(int)Program._TreeItemIndex.INPUT_MOUSE].SubItems[1].Text
                = strValOne;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ｺﾝﾄﾛｰﾙの情報を更新します
        /// </summary>
        //--------------------------------------------------------------------
        public void UpdateCtrlAll()
        {
            // ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する使用状態
            UpdateCtrlUseSw();

            // ﾃﾝｷｰ入力を利用する使用状態
            UpdateCtrlUseTenkey();

            // ﾏｳｽ入力を利用する使用状態
            UpdateCtrlUseMouse();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateCtrlUseSw()
        {
            // ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する時の設定を更新する
            UpdateCtrlSwExecType();

            // スキャン編集フォームが開いている場合
            if (true == Program.s_clsFormScan.m_bLoaded)
            {
                // ｺﾝﾄﾛｰﾙの表示を更新する
                Program.s_clsFormScan.UpdateCtrlAll();
            }

            // スイッチ音編集フォームが開いている場合
            if (true == Program.s_clsFormKbdSwVoice.m_bLoaded)
            {
                // ｺﾝﾄﾛｰﾙの表示を更新する
                Program.s_clsFormKbdSwVoice.UpdateCtrlAll();
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「ｽｲｯﾁ入力の機能実行方法」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateCtrlSwExecType()
        {
            // 機能割り当て方法しか動かない
            bool bEnabled = false;

            // The two radio buttons are enabled only while switch input is on. The three time
            // controls also check the execution type.
            if (Program.s_siEdit.stInputInfo.bUseSw)
            {
                // Both radio buttons use this one flag, so this method always enables or disables
                // them together.
                bEnabled = true;
            }

            // 押した回数で実行
            radioButtonPushCnt.Enabled = bEnabled;

            // 押している時間で実行
            radioButtonPushTime.Enabled = bEnabled;

            // 機能実行を確定する時間 の使用状態
            UpdateCtrlSwFuncFixTime();

            // 入力内容を確定する時間 の使用状態
            UpdateCtrlSwInputFixTime();

            // 機能を実行しない時間 の使用状態
            UpdateCtrlSwFuncValidTime();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「機能実行を確定する時間」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateCtrlSwFuncFixTime()
        {
            // Starts disabled; only the nested test below can turn it on.
            bool bEnabled = false;

            // With switch input off, the field is disabled whatever the execution type is.
            if (Program.s_siEdit.stInputInfo.bUseSw)
            {
                // Enabled only for switch input with press-count execution. This matches the text
                // UpdateTreeSwFuncFixTime writes to the tree.
                if (Program.s_siEdit.stInputInfo.iSwExecType == (int)OpeLib._SwtichActionType.PUSHCNT)
                {
                    bEnabled = true;
                }
            }

            // Disabling does not change Value, so the stored time is kept and shows again when the
            // field is enabled once more.
            numericUpDownSwFuncFixTime.Enabled = bEnabled;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「入力内容を確定する時間」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateCtrlSwInputFixTime()
        {
            bool bEnabled = false;

            if (Program.s_siEdit.stInputInfo.bUseSw)
            {
                // Enabled only for switch input with press-duration execution.
                if (Program.s_siEdit.stInputInfo.iSwExecType == (int)OpeLib._SwtichActionType.PUSHTIME)
                {
                    bEnabled = true;
                }
            }

            // Uses the same condition as UpdateTreeSwInputFixTime, so the field is editable
            // exactly when its tree row shows a time.
            numericUpDownSwInputFixTime.Enabled = bEnabled;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「機能を実行しない時間」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateCtrlSwFuncValidTime()
        {
            bool bEnabled = false;

            if (Program.s_siEdit.stInputInfo.bUseSw)
            {
                // Same condition as the input-fix time: switch input on and PUSH_TIME.
                if (Program.s_siEdit.stInputInfo.iSwExecType == (int)OpeLib._SwtichActionType.PUSHTIME)
                {
                    bEnabled = true;
                }
            }

            // Under press-count execution both press-duration fields end up disabled, and only the
            // function-fix field is enabled.
            numericUpDownSwFuncValidTime.Enabled = bEnabled;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「ﾃﾝｷｰ入力を利用す時の情報を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateCtrlUseTenkey()
        {
            // ﾃﾝｷｰ入力時の情報を更新する
            UpdateCtrlKeyInputFixTime();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「入力確定時間」を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateCtrlKeyInputFixTime()
        {
            // The ten-key time can be edited only while ten-key input is on.
            numericUpDownKeyInputFixTime.Enabled = Program.s_siEdit.stInputInfo.bUseTenkey;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「ﾏｳｽ入力を利用す時の情報を更新します
        /// </summary>
        //--------------------------------------------------------------------
        private void UpdateCtrlUseMouse()
        {
        }
        #endregion
        #region コントロールイベント
        //--------------------------------------------------------------------
        /// <summary>
        /// 「ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する」
        /// </summary>
        //--------------------------------------------------------------------
        private void checkBoxUseInputSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // The model is written first, because the tree and control updates that follow read
            // stored values, not the check box. This handler also runs when UpdateDataAll sets
            // Checked.
            Program.s_siEdit.stInputInfo.bUseSw = checkBoxUseSw.Checked;

            // 「ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する」を更新します
            UpdateTreeUseSw();

            // 「ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する」を更新します
            UpdateCtrlUseSw();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「押した回数で実行」
        /// </summary>
        //--------------------------------------------------------------------
        private void radioButtonPushCnt_CheckedChanged(object sender, EventArgs e)
        {
            // iSwExecType is set to PUSH_COUNT without reading the button's Checked state. The
            // tree and control states are then rebuilt from the model.
            Program.s_siEdit.stInputInfo.iSwExecType = (int)OpeLib._SwtichActionType.PUSHCNT;

            // ﾂﾘｰ項目「ｽｲｯﾁ入力の機能実行方法」を更新します
            UpdateTreeSwExecType();

            // 「ｽｲｯﾁ入力の機能実行方法」を更新します
            UpdateCtrlSwExecType();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「押している時間で実行」
        /// </summary>
        //--------------------------------------------------------------------
        private void radioButtonPushTime_CheckedChanged(object sender, EventArgs e)
        {
            // iSwExecType is set to PUSH_TIME without reading the button's Checked state. The tree
            // and control states are then rebuilt from the model.
            Program.s_siEdit.stInputInfo.iSwExecType = (int)OpeLib._SwtichActionType.PUSHTIME;

            // ﾂﾘｰ項目「ｽｲｯﾁ入力の機能実行方法」を更新します
            UpdateTreeSwExecType();

            // 「ｽｲｯﾁ入力の機能実行方法」を更新します
            UpdateCtrlSwExecType();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「機能実行を確定する時間」
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownSwFuncFixTime_ValueChanged(object sender, EventArgs e)
        {
            // Seconds are converted back to milliseconds and truncated to int. For example, 2.5
            // becomes 2500. With one decimal place and this control's 0.1–30.0 range, the stored
            // value is 100–30000.
            try
            {
                // スキャン入力時の確定時間
                Program.s_siEdit.stInputInfo.iSwFuncFixTime
                    = (int)((float)(numericUpDownSwFuncFixTime.Value * 1000));

                // Only this tree row changes. The enabled states do not depend on this value.
                UpdateTreeSwFuncFixTime();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the handler returns normally. For
                // example, 30.0 seconds times 1000 is exactly 30000 as a decimal, so the float and
                // int casts keep 30000.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「 入力内容を確定する時間」
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownSwInputFixTime_ValueChanged(object sender, EventArgs e)
        {
            // For example, 1.2 seconds is stored as 1200 ms. This control's 0.0–10.0 range allows
            // 0–10000.
            try
            {
                // スキャン入力時の確定時間
                Program.s_siEdit.stInputInfo.iSwInputFixTime
                    = (int)((float)(numericUpDownSwInputFixTime.Value * 1000));

                // Only this tree row is refreshed, because the enabled states depend on bUseSw and
                // iSwExecType, not on the time.
                UpdateTreeSwInputFixTime();
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, like the other time handlers on this page.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「 機能を実行に変わるまでの時間」
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownSwFuncValidTime_ValueChanged(object sender, EventArgs e)
        {
            // With this control's 0.1–10.0 range, the stored value is 100–10000 ms.
            try
            {
                // スキャン入力時の機能有効時間
                Program.s_siEdit.stInputInfo.iSwFuncValidTime
                    = (int)((float)(numericUpDownSwFuncValidTime.Value * 1000));

                // A control value of 0.1 is stored as 100 ms, and the tree then shows it as 0.1秒.
                UpdateTreeSwFuncValidTime();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「ﾃﾝｷｰ入力を利用する」
        /// </summary>
        //--------------------------------------------------------------------
        private void checkBoxUseTenkey_CheckedChanged(object sender, EventArgs e)
        {
            // The model is written before the refresh because both the tree row and the enabled
            // state read bUseTenkey from the model. Unlike the switch check box, this refreshes no
            // other page.
            Program.s_siEdit.stInputInfo.bUseTenkey = checkBoxUseTenkey.Checked;

            // 「ﾃﾝｷｰ入力を利用する」を更新します
            UpdateTreeUseTenkey();

            // 「ﾃﾝｷｰ入力を利用する」を更新します
            UpdateCtrlUseTenkey();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「入力確定時間」
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownKeyInputFixTime_ValueChanged(object sender, EventArgs e)
        {
            // Runs when UpdateDataAll sets Value, so the rounded value is written back to the
            // model. For example, a stored 1234 ms is loaded as 1.2 and saved again as 1200.
            try
            {
                // With this control's 0.0–10.0 range, the stored value is 0–10000 ms.
                Program.s_siEdit.stInputInfo.iKeyInputFixTime
                    = (int)((float)(numericUpDownKeyInputFixTime.Value * 1000));

                // For example, 0.8 seconds times 1000 is exactly 800 as a decimal, so the float
                // and int casts keep 800, and this row then shows 0.8秒.
                UpdateTreeKeyInputFixTime();
            }
            catch (Exception ex)
            {
                // Logged and not rethrown. If the failure comes before the refresh, the ten-key
                // tree row keeps its previous text.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 「ﾏｳｽ入力を利用する」
        /// </summary>
        //--------------------------------------------------------------------
        private void checkBoxUseMouse_CheckedChanged(object sender, EventArgs e)
        {
            // Only the tree is updated, because mouse input has no dependent controls on this
            // page.
            Program.s_siEdit.stInputInfo.bUseMouse = checkBoxUseMouse.Checked;

            // 「ﾏｳｽ入力を利用する」を更新します
            UpdateTreeUseMouse();
        }
        #endregion
        #region フォーカス取得時のIME制御
        //--------------------------------------------------------------------
        /// <summary>
        /// フォーカスを取得したとき、
        /// ｽｲｯﾁ入力：機能実行を確定する時間
        /// IMEをｵﾌにします
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownSwFuncFixTime_Enter(object sender, EventArgs e)
        {
            // IME is turned off when a numeric field gets focus, so digits typed go straight into
            // the value and not into a composition.
            OpeLib.ComApi.ChangeFepStatus(false);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// フォーカスを取得したとき、
        /// ｽｲｯﾁ入力：入力内容を確定する時間
        /// IMEをｵﾌにします
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownSwInputFixTime_Enter(object sender, EventArgs e)
        {
            // Same as the other numeric fields: IME off when focus arrives.
            OpeLib.ComApi.ChangeFepStatus(false);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// フォーカスを取得したとき、
        /// ｽｲｯﾁ入力：機能を実行しない時間
        /// IMEをｵﾌにします
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownSwFuncValidTime_Enter(object sender, EventArgs e)
        {
            // Same as the other numeric fields: IME off when focus arrives.
            OpeLib.ComApi.ChangeFepStatus(false);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// フォーカスを取得したとき、
        /// ﾃﾝｷｰ入力：入力確定時間
        /// IMEをｵﾌにします
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownKeyInputFixTime_Enter(object sender, EventArgs e)
        {
            // Same as the other numeric fields: IME off when focus arrives.
            OpeLib.ComApi.ChangeFepStatus(false);
        }
        #endregion
        #region KeyDownイベントはﾌｫｰﾑ側へ送る
        //--------------------------------------------------------------------
        /// <summary>
        /// ｽｲｯﾁ(ｽｷｬﾝ)入力を利用する KeyDown イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void checkBoxUseSw_KeyDown(object sender, KeyEventArgs e)
        {
            // 対応するﾂﾘｰﾋﾞｭｰを選択します
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INPUT_SCAN);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 押した回数で機能実行 KeyDown イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void radioButtonPushCnt_KeyDown(object sender, KeyEventArgs e)
        {
            // 対応するﾂﾘｰﾋﾞｭｰを選択します
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INPUT_SCAN_EXECTYPE);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 押している時間で機能実行 KeyDown イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void radioButtonPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // 対応するﾂﾘｰﾋﾞｭｰを選択します
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INPUT_SCAN_EXECTYPE);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 機能実行を確定する時間 KeyDown イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownSwFuncFixTime_KeyDown(object sender, KeyEventArgs e)
        {
            // 対応するﾂﾘｰﾋﾞｭｰを選択します
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INPUT_SCAN_FUNCFIXTIME);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 入力内容を確定する時間 KeyDown イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownSwInputFixTime_KeyDown(object sender, KeyEventArgs e)
        {
            // 対応するﾂﾘｰﾋﾞｭｰを選択します
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INPUT_SCAN_INPUTFIXTIME);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 機能を実行しない時間 KeyDown イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownSwFuncValidTime_KeyDown(object sender, KeyEventArgs e)
        {
            // 対応するﾂﾘｰﾋﾞｭｰを選択します
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INPUT_SCAN_FUNCVALIDTIME);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾃﾝｷｰ入力を利用する KeyDown イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void checkBoxUseTenkey_KeyDown(object sender, KeyEventArgs e)
        {
            // 対応するﾂﾘｰﾋﾞｭｰを選択します
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INPUT_TENKEY);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 入力内容を確定する時間 KeyDown イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void numericUpDownKeyInputFixTime_KeyDown(object sender, KeyEventArgs e)
        {
            // 対応するﾂﾘｰﾋﾞｭｰを選択します
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INPUT_TENKEY_INPUTFIXTIME);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ﾏｳｽ入力を利用する KeyDown イベント
        /// </summary>
        //--------------------------------------------------------------------
        private void checkBoxUseMouse_KeyDown(object sender, KeyEventArgs e)
        {
            // 対応するﾂﾘｰﾋﾞｭｰを選択します
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.INPUT_MOUSE);
        }
        #endregion
    }
}
#endregion
