/*
 * Edits the on-screen keyboard font and colours in Program.s_siEdit.stKbdColorInfo and shows each
 * value in three places: a swatch button's BackColor, a sample picture box, and a value cell in
 * the shared summary list Program.s_clssTLVI. A handler writes the setting, an UpdateCtrl method
 * recolours the swatch and repaints its sample, and an UpdateTree method rewrites the cell.
 * Samples paint from the swatches, so a swatch must change before its sample repaints. With the
 * share flag on, six state text colours are derived from the normal text colour, and every input
 * is enabled only while stScrKbdInfo.bUseScrKbd is set. The constructor writes the summary rows
 * and Load fills the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using OpeCtrlLib;

namespace OpeSetup
{
    /// <summary>
    /// A borderless, auto-scrolling page derived from FormEx. It keeps no private copy of the
    /// settings: every handler writes straight into Program.s_siEdit.stKbdColorInfo, and every
    /// Update method reads back from there, so changes are visible at once to any other code
    /// reading the same structure.
    /// </summary>
    public class FormKbdColor : FormEx
    {
        #region メンバ変数

        private System.ComponentModel.IContainer components;
        private Label labelFontName;
        private Label labelFontSize;
        private Label labelUnitFontSize;
        private Label labelNormal;
        /// <summary>
        /// Set to true on first Load. It tells other code whether the controls have been filled
        /// yet.
        /// </summary>
        public bool m_bLoaded = false;

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container when one exists, then always hands on to the base form
        /// so its own controls are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Drop-down list filled in Load with installed family names only, so its text can only
        /// ever be one of those names; a selection writes strFontName.
        /// </summary>
        private ComboBoxEx comboBoxExFontName;
        /// <summary>
        /// Limits 8 to 96 are set in InitializeComponent and match the range shown by
        /// labelUnitFontSize; the stored iFontSize is assigned to Value in UpdateDataAll, so a
        /// stored size outside this range throws there.
        /// </summary>
        private NumericUpDown numericUpDownFontSize;
        /// <summary>
        /// Mirrors bBold; the shared painter reads the setting, not this box, when choosing the
        /// font style.
        /// </summary>
        private CheckBox checkBoxBold;
        private Label labelExec;
        private Label labelInvalid;
        private Label labelLock1;
        private Label labelLock2;
        private Label labelGrp;
        private Label labelScan;
        private Label labelTextColor;
        private Label labelBackColor;
        private Label labelContInpMark;
        private Label labelKbd;
        /// <summary>
        /// Mirrors bNormalTextShare. The exec, invalid, lock, group and scan sample painters read
        /// this box's Checked state directly, while the Ctrl and Tree paths read the stored flag.
        /// </summary>
        private CheckBox checkBoxShare;
        private Label labelShare;
        /// <summary>
        /// Each colour button acts as a swatch: it has no text, and its BackColor is the effective
        /// colour for that state. Under sharing, the dependent text swatches hold the derived
        /// colour rather than their own stored one.
        /// </summary>
        private Button buttonNormalText;
        private Button buttonExecText;
        private Button buttonInvalidText;
        private Button buttonLock1Text;
        private Button buttonLock2Text;
        private Button buttonGrpText;
        private Button buttonScanText;
        /// <summary>
        /// Back-colour swatches are never derived; they always show their own stored value and stay
        /// enabled whenever the keyboard is in use.
        /// </summary>
        private Button buttonNormalBack;
        private Button buttonExecBack;
        private Button buttonInvalidBack;
        private Button buttonLock1Back;
        private Button buttonLock2Back;
        private Button buttonGrpBack;
        private Button buttonScanBack;
        /// <summary>
        /// Swatch for the continuous-input mark colour, drawn as a corner triangle in
        /// pictureBoxMarkEx.
        /// </summary>
        private Button buttonMark;
        /// <summary>
        /// Swatch for the keyboard frame colour, which UpdateCtrlFrame also copies to panelEx's
        /// background.
        /// </summary>
        private Button buttonFrame;
        private GroupBox groupBoxEx;
        private PictureBox pictureBoxMarkEx;
        /// <summary>
        /// Docked to fill groupBoxEx and parent of all eight sample boxes; its BackColor shows the
        /// frame colour in the gaps around the samples.
        /// </summary>
        private Panel panelEx;
        /// <summary>
        /// Each sample box is 120 by 24 pixels and has its own Paint handler that picks colours and
        /// a caption before calling the shared painter pictureBoxEx_Paint.
        /// </summary>
        private PictureBox pictureBoxNormalEx;
        private PictureBox pictureBoxScanEx;
        private PictureBox pictureBoxGrpEx;
        private PictureBox pictureBoxLock2Ex;
        private PictureBox pictureBoxExecEx;
        private PictureBox pictureBoxLock1Ex;
        private PictureBox pictureBoxInvalidEx;
        /// <summary>
        /// Builds the page layout and wires every event. Colour rows sit 30 pixels apart starting
        /// at y=110, with the text swatch at x=134 and the back swatch at x=200; for example the
        /// lock 1 row is at y=110+3*30=200. Each BeginInit and SuspendLayout at the start is paired
        /// with an EndInit or ResumeLayout at the end, so property changes are applied as a batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFontName = new System.Windows.Forms.Label();
            this.labelFontSize = new System.Windows.Forms.Label();
            this.labelUnitFontSize = new System.Windows.Forms.Label();
            this.labelNormal = new System.Windows.Forms.Label();
            this.comboBoxExFontName = new OpeCtrlLib.ComboBoxEx();
            this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.checkBoxBold = new System.Windows.Forms.CheckBox();
            this.labelExec = new System.Windows.Forms.Label();
            this.labelInvalid = new System.Windows.Forms.Label();
            this.labelLock1 = new System.Windows.Forms.Label();
            this.labelLock2 = new System.Windows.Forms.Label();
            this.labelGrp = new System.Windows.Forms.Label();
            this.labelScan = new System.Windows.Forms.Label();
            this.labelTextColor = new System.Windows.Forms.Label();
            this.labelBackColor = new System.Windows.Forms.Label();
            this.labelContInpMark = new System.Windows.Forms.Label();
            this.labelKbd = new System.Windows.Forms.Label();
            this.checkBoxShare = new System.Windows.Forms.CheckBox();
            this.labelShare = new System.Windows.Forms.Label();
            this.buttonNormalText = new System.Windows.Forms.Button();
            this.buttonExecText = new System.Windows.Forms.Button();
            this.buttonInvalidText = new System.Windows.Forms.Button();
            this.buttonLock1Text = new System.Windows.Forms.Button();
            this.buttonLock2Text = new System.Windows.Forms.Button();
            this.buttonGrpText = new System.Windows.Forms.Button();
            this.buttonScanText = new System.Windows.Forms.Button();
            this.buttonNormalBack = new System.Windows.Forms.Button();
            this.buttonExecBack = new System.Windows.Forms.Button();
            this.buttonInvalidBack = new System.Windows.Forms.Button();
            this.buttonLock1Back = new System.Windows.Forms.Button();
            this.buttonLock2Back = new System.Windows.Forms.Button();
            this.buttonGrpBack = new System.Windows.Forms.Button();
            this.buttonScanBack = new System.Windows.Forms.Button();
            this.buttonMark = new System.Windows.Forms.Button();
            this.buttonFrame = new System.Windows.Forms.Button();
            this.groupBoxEx = new System.Windows.Forms.GroupBox();
            this.panelEx = new System.Windows.Forms.Panel();
            this.pictureBoxMarkEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxScanEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxGrpEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxNormalEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxLock2Ex = new System.Windows.Forms.PictureBox();
            this.pictureBoxExecEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxLock1Ex = new System.Windows.Forms.PictureBox();
            this.pictureBoxInvalidEx = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
            this.groupBoxEx.SuspendLayout();
            this.panelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMarkEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrpEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNormalEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock2Ex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExecEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock1Ex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidEx)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFontName
            // 
            this.labelFontName.AutoSize = true;
            this.labelFontName.Location = new System.Drawing.Point(12, 15);
            this.labelFontName.Name = "labelFontName";
            this.labelFontName.Size = new System.Drawing.Size(53, 12);
            this.labelFontName.TabIndex = 0;
            this.labelFontName.Text = "ﾌｫﾝﾄ(&N)：";
            // 
            // labelFontSize
            // 
            this.labelFontSize.AutoSize = true;
            this.labelFontSize.Location = new System.Drawing.Point(12, 40);
            this.labelFontSize.Name = "labelFontSize";
            this.labelFontSize.Size = new System.Drawing.Size(78, 12);
            this.labelFontSize.TabIndex = 2;
            this.labelFontSize.Text = "ﾌｫﾝﾄｻｲｽﾞ(&P)：";
            // 
            // labelUnitFontSize
            // 
            this.labelUnitFontSize.AutoSize = true;
            this.labelUnitFontSize.Location = new System.Drawing.Point(162, 40);
            this.labelUnitFontSize.Name = "labelUnitFontSize";
            this.labelUnitFontSize.Size = new System.Drawing.Size(57, 12);
            this.labelUnitFontSize.TabIndex = 4;
            this.labelUnitFontSize.Text = "pt [8～96]";
            // 
            // labelNormal
            // 
            this.labelNormal.AutoSize = true;
            this.labelNormal.Location = new System.Drawing.Point(12, 116);
            this.labelNormal.Name = "labelNormal";
            this.labelNormal.Size = new System.Drawing.Size(75, 12);
            this.labelNormal.TabIndex = 8;
            this.labelNormal.Text = "通常状態(&B)：";
            // 
            // comboBoxExFontName
            // 
            this.comboBoxExFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExFontName.FormattingEnabled = true;
            this.comboBoxExFontName.Location = new System.Drawing.Point(96, 12);
            this.comboBoxExFontName.Name = "comboBoxExFontName";
            this.comboBoxExFontName.Size = new System.Drawing.Size(160, 20);
            this.comboBoxExFontName.TabIndex = 1;
            this.comboBoxExFontName.SelectedIndexChanged += new System.EventHandler(this.comboBoxExFontName_SelectedIndexChanged);
            this.comboBoxExFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxExFontName_KeyDown);
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.Location = new System.Drawing.Point(96, 38);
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
            this.numericUpDownFontSize.TabIndex = 3;
            this.numericUpDownFontSize.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownFontSize.Enter += new System.EventHandler(this.numericUpDownFontSize_Enter);
            this.numericUpDownFontSize.ValueChanged += new System.EventHandler(this.numericUpDownFontSize_ValueChanged);
            this.numericUpDownFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownFontSize_KeyDown);
            // 
            // checkBoxBold
            // 
            this.checkBoxBold.AutoSize = true;
            this.checkBoxBold.Location = new System.Drawing.Point(14, 63);
            this.checkBoxBold.Name = "checkBoxBold";
            this.checkBoxBold.Size = new System.Drawing.Size(121, 16);
            this.checkBoxBold.TabIndex = 5;
            this.checkBoxBold.Text = "太字で表示する(&L)：";
            this.checkBoxBold.UseVisualStyleBackColor = true;
            this.checkBoxBold.CheckedChanged += new System.EventHandler(this.checkBoxBold_CheckedChanged);
            this.checkBoxBold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxBold_KeyDown);
            // 
            // labelExec
            // 
            this.labelExec.AutoSize = true;
            this.labelExec.Location = new System.Drawing.Point(12, 146);
            this.labelExec.Name = "labelExec";
            this.labelExec.Size = new System.Drawing.Size(98, 12);
            this.labelExec.TabIndex = 11;
            this.labelExec.Text = "選択実行状態(&E)：";
            // 
            // labelInvalid
            // 
            this.labelInvalid.AutoSize = true;
            this.labelInvalid.Location = new System.Drawing.Point(12, 176);
            this.labelInvalid.Name = "labelInvalid";
            this.labelInvalid.Size = new System.Drawing.Size(75, 12);
            this.labelInvalid.TabIndex = 14;
            this.labelInvalid.Text = "無効状態(&D)：";
            // 
            // labelLock1
            // 
            this.labelLock1.AutoSize = true;
            this.labelLock1.Location = new System.Drawing.Point(12, 206);
            this.labelLock1.Name = "labelLock1";
            this.labelLock1.Size = new System.Drawing.Size(78, 12);
            this.labelLock1.TabIndex = 17;
            this.labelLock1.Text = "ﾛｯｸ１状態(&R)：";
            // 
            // labelLock2
            // 
            this.labelLock2.AutoSize = true;
            this.labelLock2.Location = new System.Drawing.Point(12, 236);
            this.labelLock2.Name = "labelLock2";
            this.labelLock2.Size = new System.Drawing.Size(77, 12);
            this.labelLock2.TabIndex = 20;
            this.labelLock2.Text = "ﾛｯｸ２状態(&K)：";
            // 
            // labelGrp
            // 
            this.labelGrp.AutoSize = true;
            this.labelGrp.Location = new System.Drawing.Point(12, 266);
            this.labelGrp.Name = "labelGrp";
            this.labelGrp.Size = new System.Drawing.Size(86, 12);
            this.labelGrp.TabIndex = 23;
            this.labelGrp.Text = "ｸﾞﾙｰﾌﾟ範囲(&G)：";
            // 
            // labelScan
            // 
            this.labelScan.AutoSize = true;
            this.labelScan.Location = new System.Drawing.Point(12, 296);
            this.labelScan.Name = "labelScan";
            this.labelScan.Size = new System.Drawing.Size(86, 12);
            this.labelScan.TabIndex = 26;
            this.labelScan.Text = "ｽｷｬﾝｶｰｿﾙ(&U)：";
            // 
            // labelTextColor
            // 
            this.labelTextColor.AutoSize = true;
            this.labelTextColor.Location = new System.Drawing.Point(141, 92);
            this.labelTextColor.Name = "labelTextColor";
            this.labelTextColor.Size = new System.Drawing.Size(41, 12);
            this.labelTextColor.TabIndex = 6;
            this.labelTextColor.Text = "文字色";
            // 
            // labelBackColor
            // 
            this.labelBackColor.AutoSize = true;
            this.labelBackColor.Location = new System.Drawing.Point(208, 92);
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Size = new System.Drawing.Size(41, 12);
            this.labelBackColor.TabIndex = 7;
            this.labelBackColor.Text = "背景色";
            // 
            // labelContInpMark
            // 
            this.labelContInpMark.AutoSize = true;
            this.labelContInpMark.Location = new System.Drawing.Point(12, 326);
            this.labelContInpMark.Name = "labelContInpMark";
            this.labelContInpMark.Size = new System.Drawing.Size(74, 12);
            this.labelContInpMark.TabIndex = 29;
            this.labelContInpMark.Text = "連続入力(&S)：";
            // 
            // labelKbd
            // 
            this.labelKbd.AutoSize = true;
            this.labelKbd.Location = new System.Drawing.Point(12, 356);
            this.labelKbd.Name = "labelKbd";
            this.labelKbd.Size = new System.Drawing.Size(82, 12);
            this.labelKbd.TabIndex = 31;
            this.labelKbd.Text = "ｷｰﾎﾞｰﾄﾞ枠(&Y)：";
            // 
            // checkBoxShare
            // 
            this.checkBoxShare.AutoSize = true;
            this.checkBoxShare.Location = new System.Drawing.Point(14, 392);
            this.checkBoxShare.Name = "checkBoxShare";
            this.checkBoxShare.Size = new System.Drawing.Size(218, 16);
            this.checkBoxShare.TabIndex = 33;
            this.checkBoxShare.Text = "通常状態の文字色を共通に利用する(&Z)";
            this.checkBoxShare.UseVisualStyleBackColor = true;
            this.checkBoxShare.CheckedChanged += new System.EventHandler(this.checkBoxShare_CheckedChanged);
            this.checkBoxShare.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxShare_KeyDown);
            // 
            // labelShare
            // 
            this.labelShare.AutoSize = true;
            this.labelShare.Location = new System.Drawing.Point(35, 411);
            this.labelShare.Name = "labelShare";
            this.labelShare.Size = new System.Drawing.Size(214, 12);
            this.labelShare.TabIndex = 34;
            this.labelShare.Text = "※選択実行状態とｽｷｬﾝｶｰｿﾙは反転表示";
            // 
            // buttonNormalText
            // 
            this.buttonNormalText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNormalText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonNormalText.Location = new System.Drawing.Point(134, 110);
            this.buttonNormalText.Name = "buttonNormalText";
            this.buttonNormalText.Size = new System.Drawing.Size(60, 24);
            this.buttonNormalText.TabIndex = 9;
            this.buttonNormalText.UseVisualStyleBackColor = true;
            this.buttonNormalText.Click += new System.EventHandler(this.buttonNormalText_Click);
            this.buttonNormalText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonNormalText_KeyDown);
            // 
            // buttonExecText
            // 
            this.buttonExecText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExecText.Location = new System.Drawing.Point(134, 140);
            this.buttonExecText.Name = "buttonExecText";
            this.buttonExecText.Size = new System.Drawing.Size(60, 24);
            this.buttonExecText.TabIndex = 12;
            this.buttonExecText.UseVisualStyleBackColor = true;
            this.buttonExecText.Click += new System.EventHandler(this.buttonExecText_Click);
            this.buttonExecText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonExecText_KeyDown);
            // 
            // buttonInvalidText
            // 
            this.buttonInvalidText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInvalidText.Location = new System.Drawing.Point(134, 170);
            this.buttonInvalidText.Name = "buttonInvalidText";
            this.buttonInvalidText.Size = new System.Drawing.Size(60, 24);
            this.buttonInvalidText.TabIndex = 15;
            this.buttonInvalidText.UseVisualStyleBackColor = true;
            this.buttonInvalidText.Click += new System.EventHandler(this.buttonInvalidText_Click);
            this.buttonInvalidText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonInvalidText_KeyDown);
            // 
            // buttonLock1Text
            // 
            this.buttonLock1Text.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLock1Text.Location = new System.Drawing.Point(134, 200);
            this.buttonLock1Text.Name = "buttonLock1Text";
            this.buttonLock1Text.Size = new System.Drawing.Size(60, 24);
            this.buttonLock1Text.TabIndex = 18;
            this.buttonLock1Text.UseVisualStyleBackColor = true;
            this.buttonLock1Text.Click += new System.EventHandler(this.buttonLock1Text_Click);
            this.buttonLock1Text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonLock1Text_KeyDown);
            // 
            // buttonLock2Text
            // 
            this.buttonLock2Text.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLock2Text.Location = new System.Drawing.Point(134, 230);
            this.buttonLock2Text.Name = "buttonLock2Text";
            this.buttonLock2Text.Size = new System.Drawing.Size(60, 24);
            this.buttonLock2Text.TabIndex = 21;
            this.buttonLock2Text.UseVisualStyleBackColor = true;
            this.buttonLock2Text.Click += new System.EventHandler(this.buttonLock2Text_Click);
            this.buttonLock2Text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonLock2Text_KeyDown);
            // 
            // buttonGrpText
            // 
            this.buttonGrpText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGrpText.Location = new System.Drawing.Point(134, 260);
            this.buttonGrpText.Name = "buttonGrpText";
            this.buttonGrpText.Size = new System.Drawing.Size(60, 24);
            this.buttonGrpText.TabIndex = 24;
            this.buttonGrpText.UseVisualStyleBackColor = true;
            this.buttonGrpText.Click += new System.EventHandler(this.buttonGrpText_Click);
            this.buttonGrpText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonGrpText_KeyDown);
            // 
            // buttonScanText
            // 
            this.buttonScanText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScanText.Location = new System.Drawing.Point(134, 290);
            this.buttonScanText.Name = "buttonScanText";
            this.buttonScanText.Size = new System.Drawing.Size(60, 24);
            this.buttonScanText.TabIndex = 27;
            this.buttonScanText.UseVisualStyleBackColor = true;
            this.buttonScanText.Click += new System.EventHandler(this.buttonScanText_Click);
            this.buttonScanText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonScanText_KeyDown);
            // 
            // buttonNormalBack
            // 
            this.buttonNormalBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNormalBack.Location = new System.Drawing.Point(200, 110);
            this.buttonNormalBack.Name = "buttonNormalBack";
            this.buttonNormalBack.Size = new System.Drawing.Size(60, 24);
            this.buttonNormalBack.TabIndex = 10;
            this.buttonNormalBack.UseVisualStyleBackColor = true;
            this.buttonNormalBack.Click += new System.EventHandler(this.buttonNormalBack_Click);
            this.buttonNormalBack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonNormalBack_KeyDown);
            // 
            // buttonExecBack
            // 
            this.buttonExecBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExecBack.Location = new System.Drawing.Point(200, 140);
            this.buttonExecBack.Name = "buttonExecBack";
            this.buttonExecBack.Size = new System.Drawing.Size(60, 24);
            this.buttonExecBack.TabIndex = 13;
            this.buttonExecBack.UseVisualStyleBackColor = true;
            this.buttonExecBack.Click += new System.EventHandler(this.buttonExecBack_Click);
            this.buttonExecBack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonExecBack_KeyDown);
            // 
            // buttonInvalidBack
            // 
            this.buttonInvalidBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInvalidBack.Location = new System.Drawing.Point(200, 170);
            this.buttonInvalidBack.Name = "buttonInvalidBack";
            this.buttonInvalidBack.Size = new System.Drawing.Size(60, 24);
            this.buttonInvalidBack.TabIndex = 16;
            this.buttonInvalidBack.UseVisualStyleBackColor = true;
            this.buttonInvalidBack.Click += new System.EventHandler(this.buttonInvalidBack_Click);
            this.buttonInvalidBack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonInvalidBack_KeyDown);
            // 
            // buttonLock1Back
            // 
            this.buttonLock1Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLock1Back.Location = new System.Drawing.Point(200, 200);
            this.buttonLock1Back.Name = "buttonLock1Back";
            this.buttonLock1Back.Size = new System.Drawing.Size(60, 24);
            this.buttonLock1Back.TabIndex = 19;
            this.buttonLock1Back.UseVisualStyleBackColor = true;
            this.buttonLock1Back.Click += new System.EventHandler(this.buttonLock1Back_Click);
            this.buttonLock1Back.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonLock1Back_KeyDown);
            // 
            // buttonLock2Back
            // 
            this.buttonLock2Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLock2Back.Location = new System.Drawing.Point(200, 230);
            this.buttonLock2Back.Name = "buttonLock2Back";
            this.buttonLock2Back.Size = new System.Drawing.Size(60, 24);
            this.buttonLock2Back.TabIndex = 22;
            this.buttonLock2Back.UseVisualStyleBackColor = true;
            this.buttonLock2Back.Click += new System.EventHandler(this.buttonLock2Back_Click);
            this.buttonLock2Back.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonLock2Back_KeyDown);
            // 
            // buttonGrpBack
            // 
            this.buttonGrpBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGrpBack.Location = new System.Drawing.Point(200, 260);
            this.buttonGrpBack.Name = "buttonGrpBack";
            this.buttonGrpBack.Size = new System.Drawing.Size(60, 24);
            this.buttonGrpBack.TabIndex = 25;
            this.buttonGrpBack.UseVisualStyleBackColor = true;
            this.buttonGrpBack.Click += new System.EventHandler(this.buttonGrpBack_Click);
            this.buttonGrpBack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonGrpBack_KeyDown);
            // 
            // buttonScanBack
            // 
            this.buttonScanBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScanBack.Location = new System.Drawing.Point(200, 290);
            this.buttonScanBack.Name = "buttonScanBack";
            this.buttonScanBack.Size = new System.Drawing.Size(60, 24);
            this.buttonScanBack.TabIndex = 28;
            this.buttonScanBack.UseVisualStyleBackColor = true;
            this.buttonScanBack.Click += new System.EventHandler(this.buttonScanBack_Click);
            this.buttonScanBack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonScanBack_KeyDown);
            // 
            // buttonMark
            // 
            this.buttonMark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMark.Location = new System.Drawing.Point(134, 320);
            this.buttonMark.Name = "buttonMark";
            this.buttonMark.Size = new System.Drawing.Size(126, 24);
            this.buttonMark.TabIndex = 30;
            this.buttonMark.UseVisualStyleBackColor = true;
            this.buttonMark.Click += new System.EventHandler(this.buttonMark_Click);
            this.buttonMark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonMark_KeyDown);
            // 
            // buttonFrame
            // 
            this.buttonFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFrame.Location = new System.Drawing.Point(134, 350);
            this.buttonFrame.Name = "buttonFrame";
            this.buttonFrame.Size = new System.Drawing.Size(126, 24);
            this.buttonFrame.TabIndex = 32;
            this.buttonFrame.UseVisualStyleBackColor = true;
            this.buttonFrame.Click += new System.EventHandler(this.buttonFrame_Click);
            this.buttonFrame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonFrame_KeyDown);
            // 
            // groupBoxEx
            // 
            this.groupBoxEx.Controls.Add(this.panelEx);
            this.groupBoxEx.Location = new System.Drawing.Point(266, 83);
            this.groupBoxEx.Name = "groupBoxEx";
            this.groupBoxEx.Size = new System.Drawing.Size(151, 285);
            this.groupBoxEx.TabIndex = 35;
            this.groupBoxEx.TabStop = false;
            this.groupBoxEx.Text = "表示例";
            // 
            // panelEx
            // 
            this.panelEx.Controls.Add(this.pictureBoxMarkEx);
            this.panelEx.Controls.Add(this.pictureBoxScanEx);
            this.panelEx.Controls.Add(this.pictureBoxGrpEx);
            this.panelEx.Controls.Add(this.pictureBoxNormalEx);
            this.panelEx.Controls.Add(this.pictureBoxLock2Ex);
            this.panelEx.Controls.Add(this.pictureBoxExecEx);
            this.panelEx.Controls.Add(this.pictureBoxLock1Ex);
            this.panelEx.Controls.Add(this.pictureBoxInvalidEx);
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx.Location = new System.Drawing.Point(3, 15);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(145, 267);
            this.panelEx.TabIndex = 36;
            // 
            // pictureBoxMarkEx
            // 
            this.pictureBoxMarkEx.Location = new System.Drawing.Point(12, 222);
            this.pictureBoxMarkEx.Name = "pictureBoxMarkEx";
            this.pictureBoxMarkEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxMarkEx.TabIndex = 7;
            this.pictureBoxMarkEx.TabStop = false;
            this.pictureBoxMarkEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMarkEx_Paint);
            // 
            // pictureBoxScanEx
            // 
            this.pictureBoxScanEx.Location = new System.Drawing.Point(12, 192);
            this.pictureBoxScanEx.Name = "pictureBoxScanEx";
            this.pictureBoxScanEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxScanEx.TabIndex = 42;
            this.pictureBoxScanEx.TabStop = false;
            this.pictureBoxScanEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxScanEx_Paint);
            // 
            // pictureBoxGrpEx
            // 
            this.pictureBoxGrpEx.Location = new System.Drawing.Point(12, 162);
            this.pictureBoxGrpEx.Name = "pictureBoxGrpEx";
            this.pictureBoxGrpEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxGrpEx.TabIndex = 41;
            this.pictureBoxGrpEx.TabStop = false;
            this.pictureBoxGrpEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGrpEx_Paint);
            // 
            // pictureBoxNormalEx
            // 
            this.pictureBoxNormalEx.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxNormalEx.Name = "pictureBoxNormalEx";
            this.pictureBoxNormalEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxNormalEx.TabIndex = 36;
            this.pictureBoxNormalEx.TabStop = false;
            this.pictureBoxNormalEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxNormalEx_Paint);
            // 
            // pictureBoxLock2Ex
            // 
            this.pictureBoxLock2Ex.Location = new System.Drawing.Point(12, 132);
            this.pictureBoxLock2Ex.Name = "pictureBoxLock2Ex";
            this.pictureBoxLock2Ex.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxLock2Ex.TabIndex = 40;
            this.pictureBoxLock2Ex.TabStop = false;
            this.pictureBoxLock2Ex.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLock2Ex_Paint);
            // 
            // pictureBoxExecEx
            // 
            this.pictureBoxExecEx.Location = new System.Drawing.Point(12, 42);
            this.pictureBoxExecEx.Name = "pictureBoxExecEx";
            this.pictureBoxExecEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxExecEx.TabIndex = 37;
            this.pictureBoxExecEx.TabStop = false;
            this.pictureBoxExecEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxExecEx_Paint);
            // 
            // pictureBoxLock1Ex
            // 
            this.pictureBoxLock1Ex.Location = new System.Drawing.Point(12, 102);
            this.pictureBoxLock1Ex.Name = "pictureBoxLock1Ex";
            this.pictureBoxLock1Ex.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxLock1Ex.TabIndex = 39;
            this.pictureBoxLock1Ex.TabStop = false;
            this.pictureBoxLock1Ex.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLock1Ex_Paint);
            // 
            // pictureBoxInvalidEx
            // 
            this.pictureBoxInvalidEx.Location = new System.Drawing.Point(12, 72);
            this.pictureBoxInvalidEx.Name = "pictureBoxInvalidEx";
            this.pictureBoxInvalidEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxInvalidEx.TabIndex = 38;
            this.pictureBoxInvalidEx.TabStop = false;
            this.pictureBoxInvalidEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxInvalidEx_Paint);
            // 
            // FormKbdColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(432, 436);
            this.Controls.Add(this.groupBoxEx);
            this.Controls.Add(this.buttonFrame);
            this.Controls.Add(this.buttonMark);
            this.Controls.Add(this.buttonExecBack);
            this.Controls.Add(this.buttonInvalidBack);
            this.Controls.Add(this.buttonLock1Back);
            this.Controls.Add(this.buttonLock2Back);
            this.Controls.Add(this.buttonGrpBack);
            this.Controls.Add(this.buttonScanBack);
            this.Controls.Add(this.buttonScanText);
            this.Controls.Add(this.buttonNormalBack);
            this.Controls.Add(this.buttonLock2Text);
            this.Controls.Add(this.buttonGrpText);
            this.Controls.Add(this.buttonInvalidText);
            this.Controls.Add(this.buttonLock1Text);
            this.Controls.Add(this.buttonExecText);
            this.Controls.Add(this.buttonNormalText);
            this.Controls.Add(this.labelShare);
            this.Controls.Add(this.checkBoxShare);
            this.Controls.Add(this.labelKbd);
            this.Controls.Add(this.labelContInpMark);
            this.Controls.Add(this.labelBackColor);
            this.Controls.Add(this.labelTextColor);
            this.Controls.Add(this.labelScan);
            this.Controls.Add(this.labelGrp);
            this.Controls.Add(this.labelLock2);
            this.Controls.Add(this.labelLock1);
            this.Controls.Add(this.labelInvalid);
            this.Controls.Add(this.labelExec);
            this.Controls.Add(this.checkBoxBold);
            this.Controls.Add(this.numericUpDownFontSize);
            this.Controls.Add(this.comboBoxExFontName);
            this.Controls.Add(this.labelNormal);
            this.Controls.Add(this.labelUnitFontSize);
            this.Controls.Add(this.labelFontSize);
            this.Controls.Add(this.labelFontName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormKbdColor";
            this.Text = "FormSetKbdColor";
            this.Load += new System.EventHandler(this.FormKbdColor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
            this.groupBoxEx.ResumeLayout(false);
            this.panelEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMarkEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrpEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNormalEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock2Ex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExecEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock1Ex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidEx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Fills the summary list as soon as the page is created, before it is ever shown. The
        /// input controls are filled later, on Load.
        /// </summary>
        public FormKbdColor() {
            // Creates the controls; the summary update below touches none of them, only the
            // settings and the shared list.
            InitializeComponent();

            // Needs Program.s_siEdit and Program.s_clssTLVI to exist before this page is
            // constructed, since every row write indexes the shared list directly.
            this.UpdateTreeAll();
        }

        #endregion

        #region 独自メソッド

        /// <summary>
        /// Moves focus to the control matching the summary-list row. An index belonging to another
        /// page is ignored.
        /// </summary>
        public override void SetCtrlFocus(int iTreeItemIndex) {
            // The incoming int is cast to the shared enum; any value without a case here,
            // including other pages' rows, falls through the switch with no effect.
            switch ((Program._TreeItemIndex)iTreeItemIndex) {
            case Program._TreeItemIndex.KBDCOL_FONTNAME:
                comboBoxExFontName.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_FONTSIZE:
                numericUpDownFontSize.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_BOLD:
                checkBoxBold.Focus();
                break;
            // A colour row has two swatches, but the row focuses the text swatch. Under sharing
            // that swatch is disabled for the dependent states, so Focus on it has no effect
            // there.
            case Program._TreeItemIndex.KBDCOL_NORMAL:
                buttonNormalText.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_EXEC:
                buttonExecText.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_INVALID:
                buttonInvalidText.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_LOCK1:
                buttonLock1Text.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_LOCK2:
                buttonLock2Text.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_GRP:
                buttonGrpText.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_SCAN:
                buttonScanText.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_MARK:
                buttonMark.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_FRAME:
                buttonFrame.Focus();
                break;
            case Program._TreeItemIndex.KBDCOL_SHARE:
                checkBoxShare.Focus();
                break;
            }
        }

        /// <summary>
        /// Fills the font list before applying the stored settings, so the saved font name can be
        /// found and selected.
        /// </summary>
        private void FormKbdColor_Load(object sender, EventArgs e) {
            // Set before the fill below, so it is true even when the fill throws and is caught.
            this.m_bLoaded = true;

            // The font list must be filled before UpdateDataAll, because FindStringExact there can
            // only find names already in the list.
            try {
                //コンボボックスにインストール済みフォント名を登録
                InstalledFontCollection fonts = new InstalledFontCollection();
                // Family names are added in the order the collection returns them, without sorting
                // or removing duplicates.
                foreach (FontFamily fontFamily in fonts.Families)
                    this.comboBoxExFontName.Items.Add(fontFamily.Name);

                //データコンボボックス更新（チェックは呼ばれない）
                this.UpdateDataAll();

                //コントロール更新（チェックは呼ばれない）
                this.UpdateCtrlAll();

            } catch (Exception ex) {
                // Any failure while filling is logged and the page stays open with whatever was
                // filled so far.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        #region コントロール更新メソッド

        #region データコントロール
        /// <summary>
        /// Copies the edited settings into the input controls. An unknown saved font falls back to
        /// a fixed face. If that face is not installed either, the selection is left unchanged.
        /// </summary>
        public void UpdateDataAll() {
            // Setting the controls here raises their change events, and those handlers write the
            // same values back into the settings and refresh the samples and rows.
            try {
                // FindStringExact returns -1 when no item matches. It matches the whole item text,
                // ignoring case.
                int index = this.comboBoxExFontName.FindStringExact(Program.s_siEdit.stKbdColorInfo.strFontName);
                // Covers both a saved name that is not installed and an empty saved name.
                if (index == -1) {
                    index = this.comboBoxExFontName.FindStringExact("ＭＳ Ｐゴシック");
                }
                // Setting SelectedIndex raises comboBoxExFontName_SelectedIndexChanged, which
                // stores the selected item's name. So when the fallback face is chosen, it
                // replaces the saved name in the settings.
                if (index != -1) {
                    this.comboBoxExFontName.SelectedIndex = index;
                }
                // Throws if the stored size lies outside 8..96. The exception is caught below, so
                // the remaining controls keep their previous state.
                this.numericUpDownFontSize.Value = Program.s_siEdit.stKbdColorInfo.iFontSize;
                // Raises checkBoxBold_CheckedChanged only if the value differs from the box's
                // current state; that handler stores the same flag back and repaints the samples.
                this.checkBoxBold.Checked = Program.s_siEdit.stKbdColorInfo.bBold;
                // If this changes the box's state, checkBoxShare_CheckedChanged runs at once and
                // recomputes the dependent swatches before UpdateCtrlAll runs in Load.
                this.checkBoxShare.Checked = Program.s_siEdit.stKbdColorInfo.bNormalTextShare;

            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        #endregion

        #region ツリー更新表示
        /// <summary>
        /// Rewrites the value column of every summary row this page owns.
        /// </summary>
        public void UpdateTreeAll() {
            // Each row is computed only from the settings, so the calls can run in any order and
            // may repeat without side effects.
            this.UpdateTreeFontName();
            this.UpdateTreeFontSize();
            this.UpdateTreeBold();
            this.UpdateTreeNormal();
            this.UpdateTreeExec();
            this.UpdateTreeInvalid();
            this.UpdateTreeLock1();
            this.UpdateTreeLock2();
            this.UpdateTreeGrp();
            this.UpdateTreeScan();
            this.UpdateTreeMark();
            this.UpdateTreeFrame();
            this.UpdateTreeShare();
        }
        /// <summary>
        /// Covers the summary rows whose text colour depends on the normal text colour while
        /// sharing is on.
        /// </summary>
        private void UpdateTreeTextShare() {
            // The normal row itself is left out; callers update it separately when the normal
            // colour changes.
            this.UpdateTreeExec();
            this.UpdateTreeInvalid();
            this.UpdateTreeLock1();
            this.UpdateTreeLock2();
            this.UpdateTreeGrp();
            this.UpdateTreeScan();
        }
        #endregion
        #region 表示コントロールの更新
        /// <summary>
        /// Applies the enabled state and colours to every control, then repaints all previews.
        /// </summary>
        public void UpdateCtrlAll() {
            // Enabled states and swatches are set before the final sample repaint, because the
            // painters read swatch colours.
            this.UpdateCtrlFontName();
            this.UpdateCtrlFontSize();
            this.UpdateCtrlBold();
            // Under sharing, this call already recomputes the dependent text swatches and repaints
            // every sample before the back swatches below are set. The closing UpdateCtrlAllEx
            // repaints again once all swatches are current.
            this.UpdateCtrlNormalText();
            this.UpdateCtrlNormalBack();
            this.UpdateCtrlExecText();
            this.UpdateCtrlExecBack();
            this.UpdateCtrlInvalidText();
            this.UpdateCtrlInvalidBack();
            this.UpdateCtrlLock1Text();
            this.UpdateCtrlLock1Back();
            this.UpdateCtrlLock2Text();
            this.UpdateCtrlLock2Back();
            this.UpdateCtrlGrpText();
            this.UpdateCtrlGrpBack();
            this.UpdateCtrlScanText();
            this.UpdateCtrlScanBack();
            this.UpdateCtrlMark();
            this.UpdateCtrlFrame();
            this.UpdateCtrlShare();
            // Final repaint, after every swatch holds its current colour.
            this.UpdateCtrlAllEx();
        }
        /// <summary>
        /// Covers the dependent text buttons that sharing locks and recolours.
        /// </summary>
        private void UpdateCtrlTextShare() {
            // Each of these recomputes its swatch from the stored share flag and repaints only its
            // own sample.
            this.UpdateCtrlExecText();
            this.UpdateCtrlInvalidText();
            this.UpdateCtrlLock1Text();
            this.UpdateCtrlLock2Text();
            this.UpdateCtrlGrpText();
            this.UpdateCtrlScanText();
        }
        /// <summary>
        /// Repaints all eight sample boxes. The frame colour is not handled here, because it lives
        /// in panelEx's background and is set by UpdateCtrlFrame.
        /// </summary>
        private void UpdateCtrlAllEx() {
            this.pictureBoxNormalEx.Refresh();
            this.pictureBoxExecEx.Refresh();
            this.pictureBoxInvalidEx.Refresh();
            this.pictureBoxLock1Ex.Refresh();
            this.pictureBoxLock2Ex.Refresh();
            this.pictureBoxGrpEx.Refresh();
            this.pictureBoxScanEx.Refresh();
            this.pictureBoxMarkEx.Refresh();
        }

        #endregion

        #region ツリー更新

        /// <summary>
        /// The summary cell shows "not used" instead of the font when the on-screen keyboard is
        /// disabled.
        /// </summary>
        private void UpdateTreeFontName() {
            // Shows the stored name as is, even before Load has replaced an unknown name with the
            // fallback face.
            string strEnable = string.Empty;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                strEnable = Program.s_siEdit.stKbdColorInfo.strFontName;
            } else {
                strEnable = "使用しない";
            }
            // Column 1 of each shared row is its value cell; the row is chosen by casting the enum
            // value to an index.
            Program.s_clssTLVI[(int)Program._TreeItemIndex.KBDCOL_FONTNAME].SubItems[1].Text = strEnable;
        }

        private void UpdateTreeFontSize() {
            try {
                string strEnable = string.Empty;
                if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                    // For a stored size of 12 the cell reads "12pt".
                    strEnable = string.Format("{0}pt", Program.s_siEdit.stKbdColorInfo.iFontSize);
                } else {
                    strEnable = "使用しない";
                }
                Program.s_clssTLVI[(int)Program._TreeItemIndex.KBDCOL_FONTSIZE].SubItems[1].Text = strEnable;
            } catch (Exception e) {
                OpeLib.ComApi.OutputEventLog(e);
            }
        }

        /// <summary>
        /// Writes a mark or cross for the bold flag, or the not-used text when the keyboard is off.
        /// </summary>
        private void UpdateTreeBold() {
            string strEnable = string.Empty;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                if (Program.s_siEdit.stKbdColorInfo.bBold) {
                    // Mark symbol for an enabled option; UpdateTreeShare uses the same pair.
                    strEnable = "○";
                } else {
                    strEnable = "×";
                }
            } else {
                strEnable = "使用しない";
            }
            Program.s_clssTLVI[(int)Program._TreeItemIndex.KBDCOL_BOLD].SubItems[1].Text = strEnable;
        }
        /// <summary>
        /// Writes one colour row of the summary list. The cell takes the effective text and back
        /// colours for that state, so the list previews the state the way the sample boxes do.
        /// </summary>
        private void UpdateTreeColor(Program._TreeItemIndex eTreeItemIndex) {
            // Text stays empty for the mark and frame rows, so their cell is a plain colour block.
            string strEnable = string.Empty;
            // System window colours are the defaults, so while the keyboard is off the not-used
            // text appears in ordinary list colours.
            Color cText = SystemColors.WindowText;
            Color cBack = SystemColors.Window;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                // Each case reads the stored COLORREF integers through FromWin32, which takes red
                // from the low byte and blue from the third byte.
                switch (eTreeItemIndex) {
                case Program._TreeItemIndex.KBDCOL_NORMAL:
                    strEnable = "通常時";
                    cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
                    cBack = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalBack);
                    break;
                case Program._TreeItemIndex.KBDCOL_EXEC:
                    strEnable = "実行時";
                    cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iExecText);
                    // Mirrors the sharing rule used by the preview: exec and scan get the inverted
                    // normal text colour, and the other states get it as is.
                    if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                        cText = GetReverseColor(ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText));
                    }
                    cBack = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iExecBack);
                    break;
                case Program._TreeItemIndex.KBDCOL_INVALID:
                    strEnable = "無効時";
                    cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iInvalidText);
                    // Invalid, lock 1, lock 2 and group take the normal text colour unchanged
                    // under sharing.
                    if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                        cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
                    }
                    cBack = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iInvalidBack);
                    break;
                case Program._TreeItemIndex.KBDCOL_LOCK1:
                    strEnable = "ﾛｯｸ1";
                    cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iLock1Text);
                    if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                        cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
                    }
                    cBack = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iLock1Back);
                    break;
                case Program._TreeItemIndex.KBDCOL_LOCK2:
                    strEnable = "ﾛｯｸ2";
                    cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iLock2Text);
                    if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                        cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
                    }
                    cBack = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iLock2Back);
                    break;
                case Program._TreeItemIndex.KBDCOL_GRP:
                    strEnable = "グループ";
                    cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iGrpText);
                    if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                        cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
                    }
                    cBack = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iGrpBack);
                    break;
                case Program._TreeItemIndex.KBDCOL_SCAN:
                    strEnable = "ｽｷｬﾝ";
                    cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iScanText);
                    if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                        cText = GetReverseColor(ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText));
                    }
                    cBack = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iScanBack);
                    break;
                // The mark and frame rows carry no text. Only the cell background shows the
                // colour, and the text stays empty.
                case Program._TreeItemIndex.KBDCOL_MARK:
                    // The cell background shows the mark colour; its text colour stays the window
                    // text default.
                    cBack = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iContinueMark);
                    break;
                case Program._TreeItemIndex.KBDCOL_FRAME:
                    cBack = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iKbdFrame);
                    break;
                }
            } else {
                strEnable = "使用しない";
            }
            // Text, fore and back colour are all written on every call, so switching the keyboard
            // off also resets a row's colours to the defaults.
            Program.s_clssTLVI[(int)eTreeItemIndex].SubItems[1].Text = strEnable;
            Program.s_clssTLVI[(int)eTreeItemIndex].SubItems[1].ForeColor = cText;
            Program.s_clssTLVI[(int)eTreeItemIndex].SubItems[1].BackColor = cBack;
        }
        private void UpdateTreeNormal() {
            this.UpdateTreeColor(Program._TreeItemIndex.KBDCOL_NORMAL);
        }
        private void UpdateTreeExec() {
            this.UpdateTreeColor(Program._TreeItemIndex.KBDCOL_EXEC);
        }
        private void UpdateTreeInvalid() {
            this.UpdateTreeColor(Program._TreeItemIndex.KBDCOL_INVALID);
        }
        private void UpdateTreeLock1() {
            this.UpdateTreeColor(Program._TreeItemIndex.KBDCOL_LOCK1);
        }
        private void UpdateTreeLock2() {
            this.UpdateTreeColor(Program._TreeItemIndex.KBDCOL_LOCK2);
        }
        private void UpdateTreeGrp() {
            this.UpdateTreeColor(Program._TreeItemIndex.KBDCOL_GRP);
        }
        private void UpdateTreeScan() {
            this.UpdateTreeColor(Program._TreeItemIndex.KBDCOL_SCAN);
        }
        private void UpdateTreeMark() {
            this.UpdateTreeColor(Program._TreeItemIndex.KBDCOL_MARK);
        }
        private void UpdateTreeFrame() {
            this.UpdateTreeColor(Program._TreeItemIndex.KBDCOL_FRAME);
        }
        /// <summary>
        /// Same three-way cell text as UpdateTreeBold, but for the share flag.
        /// </summary>
        private void UpdateTreeShare() {
            string strEnable = string.Empty;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                    strEnable = "○";
                } else {
                    strEnable = "×";
                }
            } else {
                strEnable = "使用しない";
            }
            Program.s_clssTLVI[(int)Program._TreeItemIndex.KBDCOL_SHARE].SubItems[1].Text = strEnable;
        }
        #endregion

        #region コントロール更新

        /// <summary>
        /// Every input on the page follows bUseScrKbd; the share-dependent text swatches also
        /// require the share flag to be off.
        /// </summary>
        private void UpdateCtrlFontName() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            comboBoxExFontName.Enabled = bEnable;
        }
        private void UpdateCtrlFontSize() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            numericUpDownFontSize.Enabled = bEnable;
        }
        private void UpdateCtrlBold() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            checkBoxBold.Enabled = bEnable;
        }
        private void UpdateCtrlNormalText() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonNormalText.Enabled = bEnable;
            // The swatch shows the stored colour and is the source the normal, mark and derived
            // samples paint from.
            buttonNormalText.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
            // While the share option is on, the six dependent text colours derive from the normal
            // text colour. They must be recomputed here, and every preview repainted, or they
            // would show the old colour.
            if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                // Must follow the swatch update above, since the derived swatches are computed
                // from the stored normal colour and the samples read the swatch.
                this.UpdateCtrlTextShare();
                this.UpdateCtrlAllEx();
            } else {
                // The continuous-input preview also paints with the normal text and back colours,
                // so it is refreshed alongside the normal preview.
                this.pictureBoxNormalEx.Refresh();
                this.pictureBoxMarkEx.Refresh();
            }
        }
        private void UpdateCtrlNormalBack() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonNormalBack.Enabled = bEnable;
            // The swatch colour is set before the two repaints below, so they read the new
            // background.
            buttonNormalBack.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalBack);
            this.pictureBoxNormalEx.Refresh();
            // The continuous-input preview uses the normal background as its base fill, so it must
            // repaint whenever that background changes.
            this.pictureBoxMarkEx.Refresh();
        }
        private void UpdateCtrlExecText() {
            bool bEnable = false;
            // The text colour button is locked while the share option is on, because its colour is
            // then derived and not chosen.
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && (!Program.s_siEdit.stKbdColorInfo.bNormalTextShare)) {
                bEnable = true;
            }
            // Disabling the swatch also stops its click handler from running, so no colour can be
            // picked for it while sharing is on.
            buttonExecText.Enabled = bEnable;
            // Starts from the stored colour; this value is shown only when sharing is off.
            Color cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iExecText);
            if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                // Under sharing, the exec state shows the inverse of the normal text colour. The
                // invalid, lock and group states instead show the normal colour unchanged. This
                // split must stay the same across the Ctrl, Tree and Paint paths.
                cText = GetReverseColor(ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText));
            }
            // The swatch holds the effective colour, so reading it later gives the shown colour,
            // not necessarily the stored one.
            buttonExecText.BackColor = cText;
            // Only this state's sample repaints; a text change affects no other sample.
            this.pictureBoxExecEx.Refresh();
        }
        private void UpdateCtrlExecBack() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonExecBack.Enabled = bEnable;
            buttonExecBack.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iExecBack);
            this.pictureBoxExecEx.Refresh();
        }
        private void UpdateCtrlInvalidText() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && (!Program.s_siEdit.stKbdColorInfo.bNormalTextShare)) {
                bEnable = true;
            }
            buttonInvalidText.Enabled = bEnable;
            // Under sharing the stored invalid text colour is kept but hidden; turning sharing off
            // shows it again unchanged.
            Color cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iInvalidText);
            if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
            }
            buttonInvalidText.BackColor = cText;
            this.pictureBoxInvalidEx.Refresh();
        }
        private void UpdateCtrlInvalidBack() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonInvalidBack.Enabled = bEnable;
            buttonInvalidBack.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iInvalidBack);
            this.pictureBoxInvalidEx.Refresh();
        }
        private void UpdateCtrlLock1Text() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && (!Program.s_siEdit.stKbdColorInfo.bNormalTextShare)) {
                bEnable = true;
            }
            buttonLock1Text.Enabled = bEnable;
            // Same pattern as the invalid state: stored colour unless sharing, then the plain
            // normal text colour.
            Color cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iLock1Text);
            if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
            }
            buttonLock1Text.BackColor = cText;
            this.pictureBoxLock1Ex.Refresh();
        }
        private void UpdateCtrlLock1Back() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonLock1Back.Enabled = bEnable;
            buttonLock1Back.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iLock1Back);
            this.pictureBoxLock1Ex.Refresh();
        }
        private void UpdateCtrlLock2Text() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && (!Program.s_siEdit.stKbdColorInfo.bNormalTextShare)) {
                bEnable = true;
            }
            buttonLock2Text.Enabled = bEnable;
            // Same pattern for lock 2.
            Color cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iLock2Text);
            if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
            }
            buttonLock2Text.BackColor = cText;
            this.pictureBoxLock2Ex.Refresh();
        }
        private void UpdateCtrlLock2Back() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonLock2Back.Enabled = bEnable;
            buttonLock2Back.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iLock2Back);
            this.pictureBoxLock2Ex.Refresh();
        }
        private void UpdateCtrlGrpText() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && (!Program.s_siEdit.stKbdColorInfo.bNormalTextShare)) {
                bEnable = true;
            }
            buttonGrpText.Enabled = bEnable;
            // Same pattern for the group state.
            Color cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iGrpText);
            if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText);
            }
            buttonGrpText.BackColor = cText;
            this.pictureBoxGrpEx.Refresh();
        }
        private void UpdateCtrlGrpBack() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonGrpBack.Enabled = bEnable;
            buttonGrpBack.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iGrpBack);
            this.pictureBoxGrpEx.Refresh();
        }
        private void UpdateCtrlScanText() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && (!Program.s_siEdit.stKbdColorInfo.bNormalTextShare)) {
                bEnable = true;
            }
            buttonScanText.Enabled = bEnable;
            // Starts from the stored scan text colour, which is shown only when sharing is off.
            Color cText = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iScanText);
            if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                // Scan, like exec, takes the inverse of the normal text colour under sharing.
                cText = GetReverseColor(ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iNormalText));
            }
            buttonScanText.BackColor = cText;
            this.pictureBoxScanEx.Refresh();
        }
        private void UpdateCtrlScanBack() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonScanBack.Enabled = bEnable;
            // The scan back colour is never derived, so it ignores the share flag.
            buttonScanBack.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iScanBack);
            this.pictureBoxScanEx.Refresh();
        }
        private void UpdateCtrlMark() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonMark.Enabled = bEnable;
            // The mark swatch feeds the triangle colour in pictureBoxMarkEx_Paint.
            buttonMark.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iContinueMark);
            this.pictureBoxMarkEx.Refresh();
        }
        private void UpdateCtrlFrame() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            buttonFrame.Enabled = bEnable;
            buttonFrame.BackColor = ColorTranslator.FromWin32(Program.s_siEdit.stKbdColorInfo.iKbdFrame);
            // The preview panel's background shows the keyboard frame colour. No picture box
            // repaints, because the frame is what shows around the sample keys.
            this.panelEx.BackColor = this.buttonFrame.BackColor;
        }
        private void UpdateCtrlShare() {
            bool bEnable = false;
            if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd) {
                bEnable = true;
            }
            // The share box follows only bUseScrKbd, so it stays usable even while it locks the
            // dependent swatches.
            checkBoxShare.Enabled = bEnable;
        }

        /// <summary>
        /// Shared painter for the preview samples. It fills the whole box with the back colour and
        /// centres the label in the chosen font, size and boldness. Any drawing error is logged and
        /// not raised into the paint loop.
        /// </summary>
        private void pictureBoxEx_Paint(object sender, PaintEventArgs e, string strText, Color cText, Color cBack) {
            // The sender must be a PictureBox; the cast fails for any other control, and that
            // exception is caught and logged like any drawing error.
            try {
                Point ptFrame = new Point(0, 0);
                // The rectangle starts at the box's top-left, so the fill covers the whole box
                // whatever area is being repainted.
                Rectangle rect = new Rectangle(ptFrame, ((PictureBox)sender).Size);
                // Only Bold is ever added, from the stored flag; italic and underline are never
                // set.
                FontStyle style = FontStyle.Regular;
                if (Program.s_siEdit.stKbdColorInfo.bBold) {
                    style |= FontStyle.Bold;
                }
                // Centring on both axes places the caption in the middle of the 120 by 24 box;
                // text wider than the box is clipped to the rectangle.
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                System.Drawing.Font font;
                // The Font constructor throws ArgumentException for some family names or styles.
                // In that case the sample falls back to a fixed face at the same size, without
                // bold.
                try {
                    // The size is in points, the Font constructor's default unit, so 8 to 96 pt
                    // shows at its real size and may overflow the box.
                    font = new Font(Program.s_siEdit.stKbdColorInfo.strFontName, Program.s_siEdit.stKbdColorInfo.iFontSize, style);
                } catch (ArgumentException) {
                    font = new Font("ＭＳ Ｐゴシック", Program.s_siEdit.stKbdColorInfo.iFontSize);
                }
                SolidBrush sbText = new SolidBrush(cText);
                SolidBrush sbBack = new SolidBrush(cBack);
                // The back fill must come first, or it would cover the text.
                e.Graphics.FillRectangle(sbBack, rect);
                // Draws with the brush built from cText, which each caller has already resolved
                // for the share rule.
                e.Graphics.DrawString(strText, font, sbText, rect, sf);
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        private void pictureBoxNormalEx_Paint(object sender, PaintEventArgs e) {
            // Previews read their colours from the buttons' BackColor rather than from the
            // settings. So the Ctrl update for a colour must run before its preview repaints.
            this.pictureBoxEx_Paint(sender, e, "通常時", this.buttonNormalText.BackColor, this.buttonNormalBack.BackColor);
        }
        /// <summary>
        /// Starts from the exec swatch; under sharing it recomputes from the normal swatch, which
        /// gives the same value the exec swatch already holds.
        /// </summary>
        private void pictureBoxExecEx_Paint(object sender, PaintEventArgs e) {
            Color cText = this.buttonExecText.BackColor;
            // Uses the check box state, which mirrors the stored share flag once loading has set
            // it.
            if (this.checkBoxShare.Checked) {
                cText = GetReverseColor(this.buttonNormalText.BackColor);
            }
            this.pictureBoxEx_Paint(sender, e, "実行時", cText, this.buttonExecBack.BackColor);
        }
        /// <summary>
        /// Under sharing the normal swatch colour is used unchanged, matching
        /// UpdateCtrlInvalidText.
        /// </summary>
        private void pictureBoxInvalidEx_Paint(object sender, PaintEventArgs e) {
            Color cText = this.buttonInvalidText.BackColor;
            if (this.checkBoxShare.Checked) {
                cText = this.buttonNormalText.BackColor;
            }
            this.pictureBoxEx_Paint(sender, e, "無効時", cText, this.buttonInvalidBack.BackColor);
        }
        /// <summary>
        /// Same rule as the invalid sample.
        /// </summary>
        private void pictureBoxLock1Ex_Paint(object sender, PaintEventArgs e) {
            Color cText = this.buttonLock1Text.BackColor;
            if (this.checkBoxShare.Checked) {
                cText = this.buttonNormalText.BackColor;
            }
            this.pictureBoxEx_Paint(sender, e, "ﾛｯｸ1", cText, this.buttonLock1Back.BackColor);
        }
        /// <summary>
        /// Same rule as the invalid sample.
        /// </summary>
        private void pictureBoxLock2Ex_Paint(object sender, PaintEventArgs e) {
            Color cText = this.buttonLock2Text.BackColor;
            if (this.checkBoxShare.Checked) {
                cText = this.buttonNormalText.BackColor;
            }
            this.pictureBoxEx_Paint(sender, e, "ﾛｯｸ2", cText, this.buttonLock2Back.BackColor);
        }
        /// <summary>
        /// Same rule as the invalid sample.
        /// </summary>
        private void pictureBoxGrpEx_Paint(object sender, PaintEventArgs e) {
            Color cText = this.buttonGrpText.BackColor;
            if (this.checkBoxShare.Checked) {
                cText = this.buttonNormalText.BackColor;
            }
            this.pictureBoxEx_Paint(sender, e, "グループ", cText, this.buttonGrpBack.BackColor);
        }
        /// <summary>
        /// Scan, like exec, inverts the normal swatch under sharing.
        /// </summary>
        private void pictureBoxScanEx_Paint(object sender, PaintEventArgs e) {
            Color cText = this.buttonScanText.BackColor;
            if (this.checkBoxShare.Checked) {
                cText = GetReverseColor(this.buttonNormalText.BackColor);
            }
            this.pictureBoxEx_Paint(sender, e, "ｽｷｬﾝ", cText, this.buttonScanBack.BackColor);
        }
        private void pictureBoxMarkEx_Paint(object sender, PaintEventArgs e) {
            // The continuous-input sample is drawn as a normal-state key, then overlaid with the
            // mark triangle.
            this.pictureBoxEx_Paint(sender, e, "連続入力", this.buttonNormalText.BackColor, this.buttonNormalBack.BackColor);

            //三角形を描く
            SolidBrush sbBack = new SolidBrush(buttonMark.BackColor);
            // Three vertices of a triangle, built below from the clip rectangle.
            Point[] ptMarkArray = new Point[3];
            // A right-angled triangle, 12 pixels on each leg, in the bottom-right corner of the
            // clip rectangle. The clip rectangle is the area being repainted, so a partial repaint
            // puts the corner at that area's edge rather than at the box's own corner.
            ptMarkArray[0] = new Point(e.ClipRectangle.Right, e.ClipRectangle.Bottom);
            // Twelve pixels left of the corner, on the bottom edge.
            ptMarkArray[1] = new Point(e.ClipRectangle.Right - 12, e.ClipRectangle.Bottom);
            // Twelve pixels above the corner, on the right edge.
            ptMarkArray[2] = new Point(e.ClipRectangle.Right, e.ClipRectangle.Bottom - 12);
            // Kept in its own try, since the shared painter above has already caught and logged
            // its own errors and returned normally.
            try {
                e.Graphics.FillPolygon(sbBack, ptMarkArray);
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        #endregion
        #endregion

        #endregion

        #region 独自イベント

        /// <summary>
        /// Also raised by UpdateDataAll during Load, so the loaded name is written back into the
        /// settings as soon as a selection is made.
        /// </summary>
        private void comboBoxExFontName_SelectedIndexChanged(object sender, EventArgs e) {
            // SelectedItem is non-null here, because the list is a drop-down list filled only from
            // the installed font names.
            Program.s_siEdit.stKbdColorInfo.strFontName = this.comboBoxExFontName.SelectedItem.ToString();
            // The samples repaint first because they read strFontName from the settings; then the
            // font row is rewritten.
            this.UpdateCtrlAllEx();
            this.UpdateTreeFontName();
        }

        /// <summary>
        /// Runs when Value is set from UpdateDataAll and when the user steps or commits a new
        /// number.
        /// </summary>
        private void numericUpDownFontSize_ValueChanged(object sender, EventArgs e) {
            try {
                // The value is an integer within 8..96, as the up-down control allows no decimal
                // places and enforces those limits.
                Program.s_siEdit.stKbdColorInfo.iFontSize = (int)this.numericUpDownFontSize.Value;
                // Every sample uses the same font size, so all of them repaint.
                this.UpdateCtrlAllEx();
                this.UpdateTreeFontSize();

            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        private void checkBoxBold_CheckedChanged(object sender, EventArgs e) {
            // The shared painter reads this flag, so it is stored before the repaint.
            Program.s_siEdit.stKbdColorInfo.bBold = this.checkBoxBold.Checked;
            this.UpdateCtrlAllEx();
            this.UpdateTreeBold();
        }

        private void buttonNormalText_Click(object sender, EventArgs e) {
            try {
                // Passes the swatch's current colour to the dialog helper; the comparison below
                // uses that same swatch.
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                // Saves only when the dialog returns a colour different from the button's current
                // one. Cancelling or picking the same colour leaves the settings and the summary
                // list untouched. This relies on the button's BackColor always mirroring the
                // stored setting.
                if (cSelect != ((Button)sender).BackColor) {
                    // Packs the picked colour into a Win32 COLORREF, with blue in the high byte
                    // and red in the low byte. For example R=0x12, G=0x34, B=0x56 gives the string
                    // "563412", which parses to 0x563412. ColorTranslator.FromWin32 reads that
                    // back as the same RGB. The alpha byte is dropped, so every stored colour is
                    // opaque.
                    Program.s_siEdit.stKbdColorInfo.iNormalText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    // The swatch and samples are updated before the rows; both read the stored
                    // value just written.
                    this.UpdateCtrlNormalText();
                    this.UpdateTreeNormal();
                    // Under sharing, the six dependent rows show a colour derived from this one,
                    // so they are rewritten too.
                    if (Program.s_siEdit.stKbdColorInfo.bNormalTextShare) {
                        this.UpdateTreeTextShare();
                    }
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Same flow as the normal text handler. Back colours are never shared, so only the normal
        /// row and samples change.
        /// </summary>
        private void buttonNormalBack_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    // Same BGR packing as every colour handler, so the stored value is a COLORREF
                    // that FromWin32 reads back.
                    Program.s_siEdit.stKbdColorInfo.iNormalBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlNormalBack();
                    this.UpdateTreeNormal();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Reachable only while sharing is off, since the swatch is disabled otherwise.
        /// </summary>
        private void buttonExecText_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iExecText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlExecText();
                    this.UpdateTreeExec();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Stores the exec back colour, then refreshes its swatch, its sample and the exec row.
        /// </summary>
        private void buttonExecBack_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iExecBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlExecBack();
                    this.UpdateTreeExec();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Reachable only while sharing is off; stores the invalid text colour.
        /// </summary>
        private void buttonInvalidText_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iInvalidText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlInvalidText();
                    this.UpdateTreeInvalid();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Stores the invalid back colour and refreshes that state's swatch, sample and row.
        /// </summary>
        private void buttonInvalidBack_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iInvalidBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlInvalidBack();
                    this.UpdateTreeInvalid();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Reachable only while sharing is off; stores the lock 1 text colour.
        /// </summary>
        private void buttonLock1Text_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iLock1Text = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlLock1Text();
                    this.UpdateTreeLock1();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Stores the lock 1 back colour and refreshes that state's swatch, sample and row.
        /// </summary>
        private void buttonLock1Back_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iLock1Back = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlLock1Back();
                    this.UpdateTreeLock1();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Reachable only while sharing is off; stores the lock 2 text colour.
        /// </summary>
        private void buttonLock2Text_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iLock2Text = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlLock2Text();
                    this.UpdateTreeLock2();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Stores the lock 2 back colour and refreshes that state's swatch, sample and row.
        /// </summary>
        private void buttonLock2Back_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iLock2Back = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlLock2Back();
                    this.UpdateTreeLock2();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Reachable only while sharing is off; stores the group text colour.
        /// </summary>
        private void buttonGrpText_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iGrpText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlGrpText();
                    this.UpdateTreeGrp();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Stores the group back colour and refreshes that state's swatch, sample and row.
        /// </summary>
        private void buttonGrpBack_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iGrpBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlGrpBack();
                    this.UpdateTreeGrp();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Reachable only while sharing is off; stores the scan text colour.
        /// </summary>
        private void buttonScanText_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iScanText = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlScanText();
                    this.UpdateTreeScan();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
        /// <summary>
        /// Stores the scan back colour and refreshes that state's swatch, sample and row.
        /// </summary>
        private void buttonScanBack_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iScanBack = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlScanBack();
                    this.UpdateTreeScan();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Stores the mark colour; only the mark swatch, its sample triangle and the mark row
        /// depend on it.
        /// </summary>
        private void buttonMark_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iContinueMark = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlMark();
                    this.UpdateTreeMark();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Stores the frame colour; the new colour reaches the preview through panelEx's
        /// background.
        /// </summary>
        private void buttonFrame_Click(object sender, EventArgs e) {
            try {
                Color cSelect = OpeLib.ComApi.GetColorDialogColor(((Button)sender).BackColor);
                if (cSelect != ((Button)sender).BackColor) {
                    Program.s_siEdit.stKbdColorInfo.iKbdFrame = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSelect.B, cSelect.G, cSelect.R), 16);
                    this.UpdateCtrlFrame();
                    this.UpdateTreeFrame();
                }
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        private void checkBoxShare_CheckedChanged(object sender, EventArgs e) {
            // Also raised by UpdateDataAll during Load when the loaded flag differs from the box's
            // current state.
            Program.s_siEdit.stKbdColorInfo.bNormalTextShare = this.checkBoxShare.Checked;
            // The flag is stored first, because every update below reads it from the settings and
            // not from the check box.
            this.UpdateCtrlAllEx();
            // Re-enables or locks the six dependent text buttons and recomputes their shown
            // colours for the new flag.
            this.UpdateCtrlTextShare();
            // Rewrites the share row's own mark before the dependent colour rows.
            this.UpdateTreeShare();
            // The summary rows for the dependent states change colour together with the share
            // flag.
            this.UpdateTreeTextShare();
        }

        /// <summary>
        /// Returns the RGB inverse of a colour, used for the exec and scan text under sharing. It
        /// is applied the same way in the Ctrl, Tree and Paint paths, so they agree.
        /// </summary>
        private Color GetReverseColor(Color cSrc) {
            // Holds the packed colour, then its bitwise inverse.
            Int32 iColor = 0;
            try {
                // Packs the colour the same way the click handlers store it, as a COLORREF with
                // blue in the high byte. The result always lies in 0..0xFFFFFF.
                iColor = Convert.ToInt32(string.Format("{0:X2}{1:X2}{2:X2}", cSrc.B, cSrc.G, cSrc.R), 16);
                // Bitwise NOT flips all 32 bits, which inverts each of R, G and B within the low
                // 24 bits. For example 0x563412 becomes 0xFFA9CBED, and FromWin32 reads only the
                // low three bytes as R=0xED, G=0xCB, B=0xA9, so 0x12 maps to 0xED (255-0x12). The
                // high byte set to 0xFF is ignored by FromWin32.
                iColor = ~iColor;
            } catch (Exception ex) {
                OpeLib.ComApi.OutputEventLog(ex);
                // If packing fails, the reverse colour falls back to the COLORREF value 0.
                iColor = 0;
            }
            // A packed value of 0 reads back as black.
            return ColorTranslator.FromWin32(iColor);
        }

        /// <summary>
        /// Switches the input method off when the size box gets focus, so digits go in directly.
        /// </summary>
        private void numericUpDownFontSize_Enter(object sender, EventArgs e) {
            OpeLib.ComApi.ChangeFepStatus(false);
        }

        /// <summary>
        /// Passes key presses to the main form, so navigation keys can move to the matching summary
        /// row.
        /// </summary>
        private void comboBoxExFontName_KeyDown(object sender, KeyEventArgs e) {
            // Tells the main form which summary row this control belongs to, together with the key
            // that was pressed.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_FONTNAME);
        }

        private void numericUpDownFontSize_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_FONTSIZE);
        }

        private void checkBoxBold_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_BOLD);
        }

        private void buttonNormalText_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_NORMAL);
        }

        /// <summary>
        /// The text and back swatches of a row report the same summary index, so both lead to the
        /// same row.
        /// </summary>
        private void buttonNormalBack_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_NORMAL);
        }

        private void buttonExecText_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_EXEC);
        }

        private void buttonExecBack_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_EXEC);
        }

        private void buttonInvalidText_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_INVALID);
        }

        private void buttonInvalidBack_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_INVALID);
        }

        private void buttonLock1Text_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_LOCK1);
        }

        private void buttonLock1Back_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_LOCK1);
        }

        private void buttonLock2Text_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_LOCK2);
        }

        private void buttonLock2Back_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_LOCK2);
        }

        private void buttonGrpText_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_GRP);
        }

        private void buttonGrpBack_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_GRP);
        }

        private void buttonScanText_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_SCAN);
        }

        private void buttonScanBack_KeyDown(object sender, KeyEventArgs e) {
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_SCAN);
        }

        private void buttonMark_KeyDown(object sender, KeyEventArgs e) {
            // The mark swatch reports the mark row.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_MARK);
        }

        private void buttonFrame_KeyDown(object sender, KeyEventArgs e) {
            // The frame swatch reports the frame row.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_FRAME);
        }

        private void checkBoxShare_KeyDown(object sender, KeyEventArgs e) {
            // The share box reports its own row, not the rows of the colours it controls.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.KBDCOL_SHARE);
        }

        #endregion
    }
}
