namespace OpeSetKb
{
    partial class FormSetKbColor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetKbColor));
            this.labelFont = new System.Windows.Forms.Label();
            this.labelFontSize = new System.Windows.Forms.Label();
            this.labelPt = new System.Windows.Forms.Label();
            this.comboBoxFontName = new System.Windows.Forms.ComboBox();
            this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
            this.checkBoxBold = new System.Windows.Forms.CheckBox();
            this.checkBoxOnlyKbFont = new System.Windows.Forms.CheckBox();
            this.groupBoxOnlyKbdFontSet = new System.Windows.Forms.GroupBox();
            this.checkBoxColor = new System.Windows.Forms.CheckBox();
            this.groupBoxSetColor = new System.Windows.Forms.GroupBox();
            this.buttonFrame = new System.Windows.Forms.Button();
            this.buttonMark = new System.Windows.Forms.Button();
            this.buttonExecBack = new System.Windows.Forms.Button();
            this.buttonInvalidBack = new System.Windows.Forms.Button();
            this.buttonLock1Back = new System.Windows.Forms.Button();
            this.buttonLock2Back = new System.Windows.Forms.Button();
            this.buttonGrpBack = new System.Windows.Forms.Button();
            this.buttonScanBack = new System.Windows.Forms.Button();
            this.buttonScanText = new System.Windows.Forms.Button();
            this.buttonNormalBack = new System.Windows.Forms.Button();
            this.buttonLock2Text = new System.Windows.Forms.Button();
            this.buttonGrpText = new System.Windows.Forms.Button();
            this.buttonInvalidText = new System.Windows.Forms.Button();
            this.buttonLock1Text = new System.Windows.Forms.Button();
            this.buttonExecText = new System.Windows.Forms.Button();
            this.buttonNormalText = new System.Windows.Forms.Button();
            this.labelNormalTextShareGuide = new System.Windows.Forms.Label();
            this.checkBoxShare = new System.Windows.Forms.CheckBox();
            this.labelKbFrame = new System.Windows.Forms.Label();
            this.labelContiInputMark = new System.Windows.Forms.Label();
            this.labelBgColor = new System.Windows.Forms.Label();
            this.labelStringColor = new System.Windows.Forms.Label();
            this.labelScanCursor = new System.Windows.Forms.Label();
            this.labelGroupRange = new System.Windows.Forms.Label();
            this.labelRock2 = new System.Windows.Forms.Label();
            this.labelRock1 = new System.Windows.Forms.Label();
            this.labelInvalid = new System.Windows.Forms.Label();
            this.labelSelectExecute = new System.Windows.Forms.Label();
            this.labelNormal = new System.Windows.Forms.Label();
            this.groupBoxExamDisp = new System.Windows.Forms.GroupBox();
            this.panelEx = new System.Windows.Forms.Panel();
            this.pictureBoxMarkEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxScanEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxGrpEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxLock2Ex = new System.Windows.Forms.PictureBox();
            this.pictureBoxLock1Ex = new System.Windows.Forms.PictureBox();
            this.pictureBoxInvalidEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxExecEx = new System.Windows.Forms.PictureBox();
            this.pictureBoxNormalEx = new System.Windows.Forms.PictureBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.colorDialogSelect = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
            this.groupBoxOnlyKbdFontSet.SuspendLayout();
            this.groupBoxSetColor.SuspendLayout();
            this.groupBoxExamDisp.SuspendLayout();
            this.panelEx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMarkEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrpEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock2Ex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock1Ex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExecEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNormalEx)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFont
            // 
            this.labelFont.AutoSize = true;
            this.labelFont.Location = new System.Drawing.Point(15, 21);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(53, 12);
            this.labelFont.TabIndex = 0;
            this.labelFont.Text = "ﾌｫﾝﾄ(&N)：";
            // 
            // labelFontSize
            // 
            this.labelFontSize.AutoSize = true;
            this.labelFontSize.Location = new System.Drawing.Point(15, 47);
            this.labelFontSize.Name = "labelFontSize";
            this.labelFontSize.Size = new System.Drawing.Size(78, 12);
            this.labelFontSize.TabIndex = 2;
            this.labelFontSize.Text = "ﾌｫﾝﾄｻｲｽﾞ(&P)：";
            // 
            // labelPt
            // 
            this.labelPt.AutoSize = true;
            this.labelPt.Location = new System.Drawing.Point(165, 47);
            this.labelPt.Name = "labelPt";
            this.labelPt.Size = new System.Drawing.Size(53, 12);
            this.labelPt.TabIndex = 4;
            this.labelPt.Text = "pt[8～96]";
            // 
            // comboBoxFontName
            // 
            this.comboBoxFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontName.FormattingEnabled = true;
            this.comboBoxFontName.Location = new System.Drawing.Point(99, 18);
            this.comboBoxFontName.Name = "comboBoxFontName";
            this.comboBoxFontName.Size = new System.Drawing.Size(160, 20);
            this.comboBoxFontName.TabIndex = 1;
            this.comboBoxFontName.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontName_SelectedIndexChanged);
            // 
            // numericUpDownFontSize
            // 
            this.numericUpDownFontSize.Location = new System.Drawing.Point(99, 45);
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
            this.numericUpDownFontSize.ValueChanged += new System.EventHandler(this.numericUpDownFontSize_ValueChanged);
            this.numericUpDownFontSize.Leave += new System.EventHandler(this.numericUpDownFontSize_Leave);
            // 
            // checkBoxBold
            // 
            this.checkBoxBold.AutoSize = true;
            this.checkBoxBold.Location = new System.Drawing.Point(17, 70);
            this.checkBoxBold.Name = "checkBoxBold";
            this.checkBoxBold.Size = new System.Drawing.Size(121, 16);
            this.checkBoxBold.TabIndex = 5;
            this.checkBoxBold.Text = "太字で表示する(&L)：";
            this.checkBoxBold.UseVisualStyleBackColor = true;
            this.checkBoxBold.CheckedChanged += new System.EventHandler(this.checkBoxBold_CheckedChanged);
            // 
            // checkBoxOnlyKbFont
            // 
            this.checkBoxOnlyKbFont.AutoSize = true;
            this.checkBoxOnlyKbFont.Location = new System.Drawing.Point(12, 12);
            this.checkBoxOnlyKbFont.Name = "checkBoxOnlyKbFont";
            this.checkBoxOnlyKbFont.Size = new System.Drawing.Size(220, 16);
            this.checkBoxOnlyKbFont.TabIndex = 0;
            this.checkBoxOnlyKbFont.Text = "このｷｰﾎﾞｰﾄﾞ専用のﾌｫﾝﾄを設定する(&A)：";
            this.checkBoxOnlyKbFont.UseVisualStyleBackColor = true;
            this.checkBoxOnlyKbFont.CheckedChanged += new System.EventHandler(this.checkBoxOnlyKbFont_CheckedChanged);
            // 
            // groupBoxOnlyKbdFontSet
            // 
            this.groupBoxOnlyKbdFontSet.Controls.Add(this.comboBoxFontName);
            this.groupBoxOnlyKbdFontSet.Controls.Add(this.labelFont);
            this.groupBoxOnlyKbdFontSet.Controls.Add(this.labelFontSize);
            this.groupBoxOnlyKbdFontSet.Controls.Add(this.labelPt);
            this.groupBoxOnlyKbdFontSet.Controls.Add(this.numericUpDownFontSize);
            this.groupBoxOnlyKbdFontSet.Controls.Add(this.checkBoxBold);
            this.groupBoxOnlyKbdFontSet.Location = new System.Drawing.Point(21, 28);
            this.groupBoxOnlyKbdFontSet.Name = "groupBoxOnlyKbdFontSet";
            this.groupBoxOnlyKbdFontSet.Size = new System.Drawing.Size(424, 93);
            this.groupBoxOnlyKbdFontSet.TabIndex = 1;
            this.groupBoxOnlyKbdFontSet.TabStop = false;
            // 
            // checkBoxColor
            // 
            this.checkBoxColor.AutoSize = true;
            this.checkBoxColor.Location = new System.Drawing.Point(12, 136);
            this.checkBoxColor.Name = "checkBoxColor";
            this.checkBoxColor.Size = new System.Drawing.Size(122, 16);
            this.checkBoxColor.TabIndex = 2;
            this.checkBoxColor.Text = "配色を設定する(&C)：";
            this.checkBoxColor.UseVisualStyleBackColor = true;
            this.checkBoxColor.CheckedChanged += new System.EventHandler(this.checkBoxColor_CheckedChanged);
            // 
            // groupBoxSetColor
            // 
            this.groupBoxSetColor.Controls.Add(this.buttonFrame);
            this.groupBoxSetColor.Controls.Add(this.buttonMark);
            this.groupBoxSetColor.Controls.Add(this.buttonExecBack);
            this.groupBoxSetColor.Controls.Add(this.buttonInvalidBack);
            this.groupBoxSetColor.Controls.Add(this.buttonLock1Back);
            this.groupBoxSetColor.Controls.Add(this.buttonLock2Back);
            this.groupBoxSetColor.Controls.Add(this.buttonGrpBack);
            this.groupBoxSetColor.Controls.Add(this.buttonScanBack);
            this.groupBoxSetColor.Controls.Add(this.buttonScanText);
            this.groupBoxSetColor.Controls.Add(this.buttonNormalBack);
            this.groupBoxSetColor.Controls.Add(this.buttonLock2Text);
            this.groupBoxSetColor.Controls.Add(this.buttonGrpText);
            this.groupBoxSetColor.Controls.Add(this.buttonInvalidText);
            this.groupBoxSetColor.Controls.Add(this.buttonLock1Text);
            this.groupBoxSetColor.Controls.Add(this.buttonExecText);
            this.groupBoxSetColor.Controls.Add(this.buttonNormalText);
            this.groupBoxSetColor.Controls.Add(this.labelNormalTextShareGuide);
            this.groupBoxSetColor.Controls.Add(this.checkBoxShare);
            this.groupBoxSetColor.Controls.Add(this.labelKbFrame);
            this.groupBoxSetColor.Controls.Add(this.labelContiInputMark);
            this.groupBoxSetColor.Controls.Add(this.labelBgColor);
            this.groupBoxSetColor.Controls.Add(this.labelStringColor);
            this.groupBoxSetColor.Controls.Add(this.labelScanCursor);
            this.groupBoxSetColor.Controls.Add(this.labelGroupRange);
            this.groupBoxSetColor.Controls.Add(this.labelRock2);
            this.groupBoxSetColor.Controls.Add(this.labelRock1);
            this.groupBoxSetColor.Controls.Add(this.labelInvalid);
            this.groupBoxSetColor.Controls.Add(this.labelSelectExecute);
            this.groupBoxSetColor.Controls.Add(this.labelNormal);
            this.groupBoxSetColor.Controls.Add(this.groupBoxExamDisp);
            this.groupBoxSetColor.Location = new System.Drawing.Point(21, 151);
            this.groupBoxSetColor.Name = "groupBoxSetColor";
            this.groupBoxSetColor.Size = new System.Drawing.Size(424, 373);
            this.groupBoxSetColor.TabIndex = 3;
            this.groupBoxSetColor.TabStop = false;
            // 
            // buttonFrame
            // 
            this.buttonFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFrame.Location = new System.Drawing.Point(128, 291);
            this.buttonFrame.Name = "buttonFrame";
            this.buttonFrame.Size = new System.Drawing.Size(126, 24);
            this.buttonFrame.TabIndex = 26;
            this.buttonFrame.UseVisualStyleBackColor = true;
            this.buttonFrame.Click += new System.EventHandler(this.buttonFrame_Click);
            // 
            // buttonMark
            // 
            this.buttonMark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMark.Location = new System.Drawing.Point(128, 261);
            this.buttonMark.Name = "buttonMark";
            this.buttonMark.Size = new System.Drawing.Size(126, 24);
            this.buttonMark.TabIndex = 24;
            this.buttonMark.UseVisualStyleBackColor = true;
            this.buttonMark.Click += new System.EventHandler(this.buttonMark_Click);
            // 
            // buttonExecBack
            // 
            this.buttonExecBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExecBack.Location = new System.Drawing.Point(194, 81);
            this.buttonExecBack.Name = "buttonExecBack";
            this.buttonExecBack.Size = new System.Drawing.Size(60, 24);
            this.buttonExecBack.TabIndex = 7;
            this.buttonExecBack.UseVisualStyleBackColor = true;
            this.buttonExecBack.Click += new System.EventHandler(this.buttonExecBack_Click);
            // 
            // buttonInvalidBack
            // 
            this.buttonInvalidBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInvalidBack.Location = new System.Drawing.Point(194, 111);
            this.buttonInvalidBack.Name = "buttonInvalidBack";
            this.buttonInvalidBack.Size = new System.Drawing.Size(60, 24);
            this.buttonInvalidBack.TabIndex = 10;
            this.buttonInvalidBack.UseVisualStyleBackColor = true;
            this.buttonInvalidBack.Click += new System.EventHandler(this.buttonInvalidBack_Click);
            // 
            // buttonLock1Back
            // 
            this.buttonLock1Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLock1Back.Location = new System.Drawing.Point(194, 141);
            this.buttonLock1Back.Name = "buttonLock1Back";
            this.buttonLock1Back.Size = new System.Drawing.Size(60, 24);
            this.buttonLock1Back.TabIndex = 13;
            this.buttonLock1Back.UseVisualStyleBackColor = true;
            this.buttonLock1Back.Click += new System.EventHandler(this.buttonLock1Back_Click);
            // 
            // buttonLock2Back
            // 
            this.buttonLock2Back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLock2Back.Location = new System.Drawing.Point(194, 171);
            this.buttonLock2Back.Name = "buttonLock2Back";
            this.buttonLock2Back.Size = new System.Drawing.Size(60, 24);
            this.buttonLock2Back.TabIndex = 16;
            this.buttonLock2Back.UseVisualStyleBackColor = true;
            this.buttonLock2Back.Click += new System.EventHandler(this.buttonLock2Back_Click);
            // 
            // buttonGrpBack
            // 
            this.buttonGrpBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGrpBack.Location = new System.Drawing.Point(194, 201);
            this.buttonGrpBack.Name = "buttonGrpBack";
            this.buttonGrpBack.Size = new System.Drawing.Size(60, 24);
            this.buttonGrpBack.TabIndex = 19;
            this.buttonGrpBack.UseVisualStyleBackColor = true;
            this.buttonGrpBack.Click += new System.EventHandler(this.buttonGrpBack_Click);
            // 
            // buttonScanBack
            // 
            this.buttonScanBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScanBack.Location = new System.Drawing.Point(194, 231);
            this.buttonScanBack.Name = "buttonScanBack";
            this.buttonScanBack.Size = new System.Drawing.Size(60, 24);
            this.buttonScanBack.TabIndex = 22;
            this.buttonScanBack.UseVisualStyleBackColor = true;
            this.buttonScanBack.Click += new System.EventHandler(this.buttonScanBack_Click);
            // 
            // buttonScanText
            // 
            this.buttonScanText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScanText.Location = new System.Drawing.Point(128, 231);
            this.buttonScanText.Name = "buttonScanText";
            this.buttonScanText.Size = new System.Drawing.Size(60, 24);
            this.buttonScanText.TabIndex = 21;
            this.buttonScanText.UseVisualStyleBackColor = true;
            this.buttonScanText.Click += new System.EventHandler(this.buttonScanText_Click);
            // 
            // buttonNormalBack
            // 
            this.buttonNormalBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNormalBack.Location = new System.Drawing.Point(194, 51);
            this.buttonNormalBack.Name = "buttonNormalBack";
            this.buttonNormalBack.Size = new System.Drawing.Size(60, 24);
            this.buttonNormalBack.TabIndex = 4;
            this.buttonNormalBack.UseVisualStyleBackColor = true;
            this.buttonNormalBack.Click += new System.EventHandler(this.buttonNormalBack_Click);
            // 
            // buttonLock2Text
            // 
            this.buttonLock2Text.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLock2Text.Location = new System.Drawing.Point(128, 171);
            this.buttonLock2Text.Name = "buttonLock2Text";
            this.buttonLock2Text.Size = new System.Drawing.Size(60, 24);
            this.buttonLock2Text.TabIndex = 15;
            this.buttonLock2Text.UseVisualStyleBackColor = true;
            this.buttonLock2Text.Click += new System.EventHandler(this.buttonLock2Text_Click);
            // 
            // buttonGrpText
            // 
            this.buttonGrpText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGrpText.Location = new System.Drawing.Point(128, 201);
            this.buttonGrpText.Name = "buttonGrpText";
            this.buttonGrpText.Size = new System.Drawing.Size(60, 24);
            this.buttonGrpText.TabIndex = 18;
            this.buttonGrpText.UseVisualStyleBackColor = true;
            this.buttonGrpText.Click += new System.EventHandler(this.buttonGrpText_Click);
            // 
            // buttonInvalidText
            // 
            this.buttonInvalidText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInvalidText.Location = new System.Drawing.Point(128, 111);
            this.buttonInvalidText.Name = "buttonInvalidText";
            this.buttonInvalidText.Size = new System.Drawing.Size(60, 24);
            this.buttonInvalidText.TabIndex = 9;
            this.buttonInvalidText.UseVisualStyleBackColor = true;
            this.buttonInvalidText.Click += new System.EventHandler(this.buttonInvalidText_Click);
            // 
            // buttonLock1Text
            // 
            this.buttonLock1Text.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLock1Text.Location = new System.Drawing.Point(128, 141);
            this.buttonLock1Text.Name = "buttonLock1Text";
            this.buttonLock1Text.Size = new System.Drawing.Size(60, 24);
            this.buttonLock1Text.TabIndex = 12;
            this.buttonLock1Text.UseVisualStyleBackColor = true;
            this.buttonLock1Text.Click += new System.EventHandler(this.buttonLock1Text_Click);
            // 
            // buttonExecText
            // 
            this.buttonExecText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExecText.Location = new System.Drawing.Point(128, 81);
            this.buttonExecText.Name = "buttonExecText";
            this.buttonExecText.Size = new System.Drawing.Size(60, 24);
            this.buttonExecText.TabIndex = 6;
            this.buttonExecText.UseVisualStyleBackColor = true;
            this.buttonExecText.Click += new System.EventHandler(this.buttonExecText_Click);
            // 
            // buttonNormalText
            // 
            this.buttonNormalText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNormalText.Location = new System.Drawing.Point(128, 51);
            this.buttonNormalText.Name = "buttonNormalText";
            this.buttonNormalText.Size = new System.Drawing.Size(60, 24);
            this.buttonNormalText.TabIndex = 3;
            this.buttonNormalText.UseVisualStyleBackColor = true;
            this.buttonNormalText.Click += new System.EventHandler(this.buttonNormalText_Click);
            // 
            // labelNormalTextShareGuide
            // 
            this.labelNormalTextShareGuide.AutoSize = true;
            this.labelNormalTextShareGuide.Location = new System.Drawing.Point(40, 349);
            this.labelNormalTextShareGuide.Name = "labelNormalTextShareGuide";
            this.labelNormalTextShareGuide.Size = new System.Drawing.Size(214, 12);
            this.labelNormalTextShareGuide.TabIndex = 28;
            this.labelNormalTextShareGuide.Text = "※選択実行状態とｽｷｬﾝｶｰｿﾙは反転表示";
            // 
            // checkBoxShare
            // 
            this.checkBoxShare.AutoSize = true;
            this.checkBoxShare.Location = new System.Drawing.Point(17, 330);
            this.checkBoxShare.Name = "checkBoxShare";
            this.checkBoxShare.Size = new System.Drawing.Size(218, 16);
            this.checkBoxShare.TabIndex = 27;
            this.checkBoxShare.Text = "通常状態の文字色を共通に利用する(&Z)";
            this.checkBoxShare.UseVisualStyleBackColor = true;
            this.checkBoxShare.CheckedChanged += new System.EventHandler(this.checkBoxShare_CheckedChanged);
            // 
            // labelKbFrame
            // 
            this.labelKbFrame.AutoSize = true;
            this.labelKbFrame.Location = new System.Drawing.Point(15, 297);
            this.labelKbFrame.Name = "labelKbFrame";
            this.labelKbFrame.Size = new System.Drawing.Size(82, 12);
            this.labelKbFrame.TabIndex = 25;
            this.labelKbFrame.Text = "ｷｰﾎﾞｰﾄﾞ枠(&Y)：";
            // 
            // labelContiInputMark
            // 
            this.labelContiInputMark.AutoSize = true;
            this.labelContiInputMark.Location = new System.Drawing.Point(15, 267);
            this.labelContiInputMark.Name = "labelContiInputMark";
            this.labelContiInputMark.Size = new System.Drawing.Size(74, 12);
            this.labelContiInputMark.TabIndex = 23;
            this.labelContiInputMark.Text = "連続入力(&S)：";
            // 
            // labelBgColor
            // 
            this.labelBgColor.AutoSize = true;
            this.labelBgColor.Location = new System.Drawing.Point(204, 27);
            this.labelBgColor.Name = "labelBgColor";
            this.labelBgColor.Size = new System.Drawing.Size(41, 12);
            this.labelBgColor.TabIndex = 1;
            this.labelBgColor.Text = "背景色";
            // 
            // labelStringColor
            // 
            this.labelStringColor.AutoSize = true;
            this.labelStringColor.Location = new System.Drawing.Point(138, 27);
            this.labelStringColor.Name = "labelStringColor";
            this.labelStringColor.Size = new System.Drawing.Size(41, 12);
            this.labelStringColor.TabIndex = 0;
            this.labelStringColor.Text = "文字色";
            // 
            // labelScanCursor
            // 
            this.labelScanCursor.AutoSize = true;
            this.labelScanCursor.Location = new System.Drawing.Point(15, 237);
            this.labelScanCursor.Name = "labelScanCursor";
            this.labelScanCursor.Size = new System.Drawing.Size(86, 12);
            this.labelScanCursor.TabIndex = 20;
            this.labelScanCursor.Text = "ｽｷｬﾝｶｰｿﾙ(&U)：";
            // 
            // labelGroupRange
            // 
            this.labelGroupRange.AutoSize = true;
            this.labelGroupRange.Location = new System.Drawing.Point(15, 207);
            this.labelGroupRange.Name = "labelGroupRange";
            this.labelGroupRange.Size = new System.Drawing.Size(86, 12);
            this.labelGroupRange.TabIndex = 17;
            this.labelGroupRange.Text = "ｸﾞﾙｰﾌﾟ範囲(&G)：";
            // 
            // labelRock2
            // 
            this.labelRock2.AutoSize = true;
            this.labelRock2.Location = new System.Drawing.Point(15, 177);
            this.labelRock2.Name = "labelRock2";
            this.labelRock2.Size = new System.Drawing.Size(77, 12);
            this.labelRock2.TabIndex = 14;
            this.labelRock2.Text = "ﾛｯｸ２状態(&K)：";
            // 
            // labelRock1
            // 
            this.labelRock1.AutoSize = true;
            this.labelRock1.Location = new System.Drawing.Point(15, 147);
            this.labelRock1.Name = "labelRock1";
            this.labelRock1.Size = new System.Drawing.Size(78, 12);
            this.labelRock1.TabIndex = 11;
            this.labelRock1.Text = "ﾛｯｸ１状態(&R)：";
            // 
            // labelInvalid
            // 
            this.labelInvalid.AutoSize = true;
            this.labelInvalid.Location = new System.Drawing.Point(15, 117);
            this.labelInvalid.Name = "labelInvalid";
            this.labelInvalid.Size = new System.Drawing.Size(75, 12);
            this.labelInvalid.TabIndex = 8;
            this.labelInvalid.Text = "無効状態(&D)：";
            // 
            // labelSelectExecute
            // 
            this.labelSelectExecute.AutoSize = true;
            this.labelSelectExecute.Location = new System.Drawing.Point(15, 87);
            this.labelSelectExecute.Name = "labelSelectExecute";
            this.labelSelectExecute.Size = new System.Drawing.Size(98, 12);
            this.labelSelectExecute.TabIndex = 5;
            this.labelSelectExecute.Text = "選択実行状態(&E)：";
            // 
            // labelNormal
            // 
            this.labelNormal.AutoSize = true;
            this.labelNormal.Location = new System.Drawing.Point(15, 57);
            this.labelNormal.Name = "labelNormal";
            this.labelNormal.Size = new System.Drawing.Size(75, 12);
            this.labelNormal.TabIndex = 2;
            this.labelNormal.Text = "通常状態(&B)：";
            // 
            // groupBoxExamDisp
            // 
            this.groupBoxExamDisp.Controls.Add(this.panelEx);
            this.groupBoxExamDisp.Location = new System.Drawing.Point(260, 18);
            this.groupBoxExamDisp.Name = "groupBoxExamDisp";
            this.groupBoxExamDisp.Size = new System.Drawing.Size(151, 291);
            this.groupBoxExamDisp.TabIndex = 29;
            this.groupBoxExamDisp.TabStop = false;
            this.groupBoxExamDisp.Text = "表示例";
            // 
            // panelEx
            // 
            this.panelEx.Controls.Add(this.pictureBoxMarkEx);
            this.panelEx.Controls.Add(this.pictureBoxScanEx);
            this.panelEx.Controls.Add(this.pictureBoxGrpEx);
            this.panelEx.Controls.Add(this.pictureBoxLock2Ex);
            this.panelEx.Controls.Add(this.pictureBoxLock1Ex);
            this.panelEx.Controls.Add(this.pictureBoxInvalidEx);
            this.panelEx.Controls.Add(this.pictureBoxExecEx);
            this.panelEx.Controls.Add(this.pictureBoxNormalEx);
            this.panelEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx.Location = new System.Drawing.Point(3, 15);
            this.panelEx.Name = "panelEx";
            this.panelEx.Size = new System.Drawing.Size(145, 273);
            this.panelEx.TabIndex = 1;
            // 
            // pictureBoxMarkEx
            // 
            this.pictureBoxMarkEx.Location = new System.Drawing.Point(12, 228);
            this.pictureBoxMarkEx.Name = "pictureBoxMarkEx";
            this.pictureBoxMarkEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxMarkEx.TabIndex = 15;
            this.pictureBoxMarkEx.TabStop = false;
            this.pictureBoxMarkEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMarkEx_Paint);
            // 
            // pictureBoxScanEx
            // 
            this.pictureBoxScanEx.Location = new System.Drawing.Point(12, 198);
            this.pictureBoxScanEx.Name = "pictureBoxScanEx";
            this.pictureBoxScanEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxScanEx.TabIndex = 14;
            this.pictureBoxScanEx.TabStop = false;
            this.pictureBoxScanEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxScanEx_Paint);
            // 
            // pictureBoxGrpEx
            // 
            this.pictureBoxGrpEx.Location = new System.Drawing.Point(12, 168);
            this.pictureBoxGrpEx.Name = "pictureBoxGrpEx";
            this.pictureBoxGrpEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxGrpEx.TabIndex = 13;
            this.pictureBoxGrpEx.TabStop = false;
            this.pictureBoxGrpEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGrpEx_Paint);
            // 
            // pictureBoxLock2Ex
            // 
            this.pictureBoxLock2Ex.Location = new System.Drawing.Point(12, 138);
            this.pictureBoxLock2Ex.Name = "pictureBoxLock2Ex";
            this.pictureBoxLock2Ex.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxLock2Ex.TabIndex = 12;
            this.pictureBoxLock2Ex.TabStop = false;
            this.pictureBoxLock2Ex.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLock2Ex_Paint);
            // 
            // pictureBoxLock1Ex
            // 
            this.pictureBoxLock1Ex.Location = new System.Drawing.Point(12, 108);
            this.pictureBoxLock1Ex.Name = "pictureBoxLock1Ex";
            this.pictureBoxLock1Ex.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxLock1Ex.TabIndex = 11;
            this.pictureBoxLock1Ex.TabStop = false;
            this.pictureBoxLock1Ex.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLock1Ex_Paint);
            // 
            // pictureBoxInvalidEx
            // 
            this.pictureBoxInvalidEx.Location = new System.Drawing.Point(12, 78);
            this.pictureBoxInvalidEx.Name = "pictureBoxInvalidEx";
            this.pictureBoxInvalidEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxInvalidEx.TabIndex = 10;
            this.pictureBoxInvalidEx.TabStop = false;
            this.pictureBoxInvalidEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxInvalidEx_Paint);
            // 
            // pictureBoxExecEx
            // 
            this.pictureBoxExecEx.Location = new System.Drawing.Point(12, 48);
            this.pictureBoxExecEx.Name = "pictureBoxExecEx";
            this.pictureBoxExecEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxExecEx.TabIndex = 9;
            this.pictureBoxExecEx.TabStop = false;
            this.pictureBoxExecEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxExecEx_Paint);
            // 
            // pictureBoxNormalEx
            // 
            this.pictureBoxNormalEx.Location = new System.Drawing.Point(12, 18);
            this.pictureBoxNormalEx.Name = "pictureBoxNormalEx";
            this.pictureBoxNormalEx.Size = new System.Drawing.Size(120, 24);
            this.pictureBoxNormalEx.TabIndex = 8;
            this.pictureBoxNormalEx.TabStop = false;
            this.pictureBoxNormalEx.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxNormalEx_Paint);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(239, 539);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(345, 539);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormSetKbColor
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 576);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxSetColor);
            this.Controls.Add(this.checkBoxColor);
            this.Controls.Add(this.groupBoxOnlyKbdFontSet);
            this.Controls.Add(this.checkBoxOnlyKbFont);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetKbColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ｷｰﾎﾞｰﾄﾞ配色 - ｷｰﾎﾞｰﾄﾞ編集";
            this.Load += new System.EventHandler(this.FormSetKbdColor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
            this.groupBoxOnlyKbdFontSet.ResumeLayout(false);
            this.groupBoxOnlyKbdFontSet.PerformLayout();
            this.groupBoxSetColor.ResumeLayout(false);
            this.groupBoxSetColor.PerformLayout();
            this.groupBoxExamDisp.ResumeLayout(false);
            this.panelEx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMarkEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGrpEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock2Ex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock1Ex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInvalidEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExecEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNormalEx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFont;
        private System.Windows.Forms.Label labelFontSize;
        private System.Windows.Forms.Label labelPt;
        private System.Windows.Forms.ComboBox comboBoxFontName;
        private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
        private System.Windows.Forms.CheckBox checkBoxBold;
        private System.Windows.Forms.CheckBox checkBoxOnlyKbFont;
        private System.Windows.Forms.GroupBox groupBoxOnlyKbdFontSet;
        private System.Windows.Forms.CheckBox checkBoxColor;
        private System.Windows.Forms.GroupBox groupBoxSetColor;
        private System.Windows.Forms.GroupBox groupBoxExamDisp;
        private System.Windows.Forms.Button buttonFrame;
        private System.Windows.Forms.Button buttonMark;
        private System.Windows.Forms.Button buttonExecBack;
        private System.Windows.Forms.Button buttonInvalidBack;
        private System.Windows.Forms.Button buttonLock1Back;
        private System.Windows.Forms.Button buttonLock2Back;
        private System.Windows.Forms.Button buttonGrpBack;
        private System.Windows.Forms.Button buttonScanBack;
        private System.Windows.Forms.Button buttonScanText;
        private System.Windows.Forms.Button buttonNormalBack;
        private System.Windows.Forms.Button buttonLock2Text;
        private System.Windows.Forms.Button buttonGrpText;
        private System.Windows.Forms.Button buttonInvalidText;
        private System.Windows.Forms.Button buttonLock1Text;
        private System.Windows.Forms.Button buttonExecText;
        private System.Windows.Forms.Button buttonNormalText;
        private System.Windows.Forms.Label labelNormalTextShareGuide;
        private System.Windows.Forms.CheckBox checkBoxShare;
        private System.Windows.Forms.Label labelKbFrame;
        private System.Windows.Forms.Label labelContiInputMark;
        private System.Windows.Forms.Label labelBgColor;
        private System.Windows.Forms.Label labelStringColor;
        private System.Windows.Forms.Label labelScanCursor;
        private System.Windows.Forms.Label labelGroupRange;
        private System.Windows.Forms.Label labelRock2;
        private System.Windows.Forms.Label labelRock1;
        private System.Windows.Forms.Label labelInvalid;
        private System.Windows.Forms.Label labelSelectExecute;
        private System.Windows.Forms.Label labelNormal;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panelEx;
        private System.Windows.Forms.PictureBox pictureBoxMarkEx;
        private System.Windows.Forms.PictureBox pictureBoxScanEx;
        private System.Windows.Forms.PictureBox pictureBoxGrpEx;
        private System.Windows.Forms.PictureBox pictureBoxLock2Ex;
        private System.Windows.Forms.PictureBox pictureBoxLock1Ex;
        private System.Windows.Forms.PictureBox pictureBoxInvalidEx;
        private System.Windows.Forms.PictureBox pictureBoxExecEx;
        private System.Windows.Forms.PictureBox pictureBoxNormalEx;
        private System.Windows.Forms.ColorDialog colorDialogSelect;
    }
}
