namespace OpeSetup
{
    partial class FormKbdPos
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxPosA = new System.Windows.Forms.CheckBox();
            this.checkBoxPosB = new System.Windows.Forms.CheckBox();
            this.checkBoxPosC = new System.Windows.Forms.CheckBox();
            this.checkBoxPosD = new System.Windows.Forms.CheckBox();
            this.groupBoxDisPosA = new System.Windows.Forms.GroupBox();
            this.labelUnitXA = new System.Windows.Forms.Label();
            this.labelUnitYA = new System.Windows.Forms.Label();
            this.numericUpDownXA = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYA = new System.Windows.Forms.NumericUpDown();
            this.comboBoxBasePosA = new System.Windows.Forms.ComboBox();
            this.labelXA = new System.Windows.Forms.Label();
            this.labelYA = new System.Windows.Forms.Label();
            this.labelBasePosA = new System.Windows.Forms.Label();
            this.groupBoxDisPosB = new System.Windows.Forms.GroupBox();
            this.labelUnitXB = new System.Windows.Forms.Label();
            this.labelUnitYB = new System.Windows.Forms.Label();
            this.numericUpDownXB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYB = new System.Windows.Forms.NumericUpDown();
            this.comboBoxBasePosB = new System.Windows.Forms.ComboBox();
            this.labelXB = new System.Windows.Forms.Label();
            this.labelYB = new System.Windows.Forms.Label();
            this.labelBasePosB = new System.Windows.Forms.Label();
            this.groupBoxDisPosC = new System.Windows.Forms.GroupBox();
            this.labelUnitXC = new System.Windows.Forms.Label();
            this.labelUnitYC = new System.Windows.Forms.Label();
            this.numericUpDownXC = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYC = new System.Windows.Forms.NumericUpDown();
            this.comboBoxBasePosC = new System.Windows.Forms.ComboBox();
            this.labelXC = new System.Windows.Forms.Label();
            this.labelYC = new System.Windows.Forms.Label();
            this.labelBasePosC = new System.Windows.Forms.Label();
            this.groupBoxDisPosD = new System.Windows.Forms.GroupBox();
            this.labelUnitXD = new System.Windows.Forms.Label();
            this.labelUnitYD = new System.Windows.Forms.Label();
            this.numericUpDownXD = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYD = new System.Windows.Forms.NumericUpDown();
            this.comboBoxBasePosD = new System.Windows.Forms.ComboBox();
            this.labelXD = new System.Windows.Forms.Label();
            this.labelYD = new System.Windows.Forms.Label();
            this.labelBasePosD = new System.Windows.Forms.Label();
            this.groupBoxDisPosA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYA)).BeginInit();
            this.groupBoxDisPosB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYB)).BeginInit();
            this.groupBoxDisPosC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYC)).BeginInit();
            this.groupBoxDisPosD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYD)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxPosA
            // 
            this.checkBoxPosA.AutoSize = true;
            this.checkBoxPosA.Location = new System.Drawing.Point(12, 12);
            this.checkBoxPosA.Name = "checkBoxPosA";
            this.checkBoxPosA.Size = new System.Drawing.Size(100, 16);
            this.checkBoxPosA.TabIndex = 0;
            this.checkBoxPosA.Text = "表示位置A(&1)：";
            this.checkBoxPosA.UseVisualStyleBackColor = true;
            this.checkBoxPosA.CheckedChanged += new System.EventHandler(this.checkBoxPosA_CheckedChanged);
            this.checkBoxPosA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxPosA_KeyDown);
            // 
            // checkBoxPosB
            // 
            this.checkBoxPosB.AutoSize = true;
            this.checkBoxPosB.Location = new System.Drawing.Point(12, 142);
            this.checkBoxPosB.Name = "checkBoxPosB";
            this.checkBoxPosB.Size = new System.Drawing.Size(100, 16);
            this.checkBoxPosB.TabIndex = 2;
            this.checkBoxPosB.Text = "表示位置B(&2)：";
            this.checkBoxPosB.UseVisualStyleBackColor = true;
            this.checkBoxPosB.CheckedChanged += new System.EventHandler(this.checkBoxPosB_CheckedChanged);
            this.checkBoxPosB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxPosB_KeyDown);
            // 
            // checkBoxPosC
            // 
            this.checkBoxPosC.AutoSize = true;
            this.checkBoxPosC.Location = new System.Drawing.Point(12, 272);
            this.checkBoxPosC.Name = "checkBoxPosC";
            this.checkBoxPosC.Size = new System.Drawing.Size(100, 16);
            this.checkBoxPosC.TabIndex = 4;
            this.checkBoxPosC.Text = "表示位置C(&3)：";
            this.checkBoxPosC.UseVisualStyleBackColor = true;
            this.checkBoxPosC.CheckedChanged += new System.EventHandler(this.checkBoxPosC_CheckedChanged);
            this.checkBoxPosC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxPosC_KeyDown);
            // 
            // checkBoxPosD
            // 
            this.checkBoxPosD.AutoSize = true;
            this.checkBoxPosD.Location = new System.Drawing.Point(12, 409);
            this.checkBoxPosD.Name = "checkBoxPosD";
            this.checkBoxPosD.Size = new System.Drawing.Size(100, 16);
            this.checkBoxPosD.TabIndex = 6;
            this.checkBoxPosD.Text = "表示位置D(&4)：";
            this.checkBoxPosD.UseVisualStyleBackColor = true;
            this.checkBoxPosD.CheckedChanged += new System.EventHandler(this.checkBoxPosD_CheckedChanged);
            this.checkBoxPosD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxPosD_KeyDown);
            // 
            // groupBoxDisPosA
            // 
            this.groupBoxDisPosA.Controls.Add(this.labelUnitXA);
            this.groupBoxDisPosA.Controls.Add(this.labelUnitYA);
            this.groupBoxDisPosA.Controls.Add(this.numericUpDownXA);
            this.groupBoxDisPosA.Controls.Add(this.numericUpDownYA);
            this.groupBoxDisPosA.Controls.Add(this.comboBoxBasePosA);
            this.groupBoxDisPosA.Controls.Add(this.labelXA);
            this.groupBoxDisPosA.Controls.Add(this.labelYA);
            this.groupBoxDisPosA.Controls.Add(this.labelBasePosA);
            this.groupBoxDisPosA.Location = new System.Drawing.Point(12, 27);
            this.groupBoxDisPosA.Name = "groupBoxDisPosA";
            this.groupBoxDisPosA.Size = new System.Drawing.Size(268, 100);
            this.groupBoxDisPosA.TabIndex = 1;
            this.groupBoxDisPosA.TabStop = false;
            // 
            // labelUnitXA
            // 
            this.labelUnitXA.AutoSize = true;
            this.labelUnitXA.Location = new System.Drawing.Point(162, 71);
            this.labelUnitXA.Name = "labelUnitXA";
            this.labelUnitXA.Size = new System.Drawing.Size(100, 12);
            this.labelUnitXA.TabIndex = 7;
            this.labelUnitXA.Text = "ドット [0～横サイズ]";
            // 
            // labelUnitYA
            // 
            this.labelUnitYA.AutoSize = true;
            this.labelUnitYA.Location = new System.Drawing.Point(162, 46);
            this.labelUnitYA.Name = "labelUnitYA";
            this.labelUnitYA.Size = new System.Drawing.Size(100, 12);
            this.labelUnitYA.TabIndex = 4;
            this.labelUnitYA.Text = "ドット [0～縦サイズ]";
            // 
            // numericUpDownXA
            // 
            this.numericUpDownXA.Location = new System.Drawing.Point(96, 69);
            this.numericUpDownXA.Name = "numericUpDownXA";
            this.numericUpDownXA.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownXA.TabIndex = 6;
            this.numericUpDownXA.Enter += new System.EventHandler(this.numericUpDownXA_Enter);
            this.numericUpDownXA.ValueChanged += new System.EventHandler(this.numericUpDownXA_ValueChanged);
            this.numericUpDownXA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownXA_KeyDown);
            // 
            // numericUpDownYA
            // 
            this.numericUpDownYA.Location = new System.Drawing.Point(96, 44);
            this.numericUpDownYA.Name = "numericUpDownYA";
            this.numericUpDownYA.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownYA.TabIndex = 3;
            this.numericUpDownYA.Enter += new System.EventHandler(this.numericUpDownYA_Enter);
            this.numericUpDownYA.ValueChanged += new System.EventHandler(this.numericUpDownYA_ValueChanged);
            this.numericUpDownYA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownYA_KeyDown);
            // 
            // comboBoxBasePosA
            // 
            this.comboBoxBasePosA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBasePosA.FormattingEnabled = true;
            this.comboBoxBasePosA.Location = new System.Drawing.Point(96, 18);
            this.comboBoxBasePosA.Name = "comboBoxBasePosA";
            this.comboBoxBasePosA.Size = new System.Drawing.Size(160, 20);
            this.comboBoxBasePosA.TabIndex = 1;
            this.comboBoxBasePosA.SelectedIndexChanged += new System.EventHandler(this.comboBoxBasePosA_SelectedIndexChanged);
            this.comboBoxBasePosA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxBasePosA_KeyDown);
            // 
            // labelXA
            // 
            this.labelXA.AutoSize = true;
            this.labelXA.Location = new System.Drawing.Point(15, 71);
            this.labelXA.Name = "labelXA";
            this.labelXA.Size = new System.Drawing.Size(73, 12);
            this.labelXA.TabIndex = 5;
            this.labelXA.Text = "横の距離(&C)：";
            // 
            // labelYA
            // 
            this.labelYA.AutoSize = true;
            this.labelYA.Location = new System.Drawing.Point(15, 46);
            this.labelYA.Name = "labelYA";
            this.labelYA.Size = new System.Drawing.Size(73, 12);
            this.labelYA.TabIndex = 2;
            this.labelYA.Text = "縦の距離(&B)：";
            // 
            // labelBasePosA
            // 
            this.labelBasePosA.AutoSize = true;
            this.labelBasePosA.Location = new System.Drawing.Point(15, 21);
            this.labelBasePosA.Name = "labelBasePosA";
            this.labelBasePosA.Size = new System.Drawing.Size(75, 12);
            this.labelBasePosA.TabIndex = 0;
            this.labelBasePosA.Text = "基準位置(&A)：";
            // 
            // groupBoxDisPosB
            // 
            this.groupBoxDisPosB.Controls.Add(this.labelUnitXB);
            this.groupBoxDisPosB.Controls.Add(this.labelUnitYB);
            this.groupBoxDisPosB.Controls.Add(this.numericUpDownXB);
            this.groupBoxDisPosB.Controls.Add(this.numericUpDownYB);
            this.groupBoxDisPosB.Controls.Add(this.comboBoxBasePosB);
            this.groupBoxDisPosB.Controls.Add(this.labelXB);
            this.groupBoxDisPosB.Controls.Add(this.labelYB);
            this.groupBoxDisPosB.Controls.Add(this.labelBasePosB);
            this.groupBoxDisPosB.Location = new System.Drawing.Point(12, 157);
            this.groupBoxDisPosB.Name = "groupBoxDisPosB";
            this.groupBoxDisPosB.Size = new System.Drawing.Size(268, 100);
            this.groupBoxDisPosB.TabIndex = 3;
            this.groupBoxDisPosB.TabStop = false;
            // 
            // labelUnitXB
            // 
            this.labelUnitXB.AutoSize = true;
            this.labelUnitXB.Location = new System.Drawing.Point(162, 71);
            this.labelUnitXB.Name = "labelUnitXB";
            this.labelUnitXB.Size = new System.Drawing.Size(100, 12);
            this.labelUnitXB.TabIndex = 7;
            this.labelUnitXB.Text = "ドット [0～横サイズ]";
            // 
            // labelUnitYB
            // 
            this.labelUnitYB.AutoSize = true;
            this.labelUnitYB.Location = new System.Drawing.Point(162, 46);
            this.labelUnitYB.Name = "labelUnitYB";
            this.labelUnitYB.Size = new System.Drawing.Size(100, 12);
            this.labelUnitYB.TabIndex = 4;
            this.labelUnitYB.Text = "ドット [0～縦サイズ]";
            // 
            // numericUpDownXB
            // 
            this.numericUpDownXB.Location = new System.Drawing.Point(96, 69);
            this.numericUpDownXB.Name = "numericUpDownXB";
            this.numericUpDownXB.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownXB.TabIndex = 6;
            this.numericUpDownXB.Enter += new System.EventHandler(this.numericUpDownXB_Enter);
            this.numericUpDownXB.ValueChanged += new System.EventHandler(this.numericUpDownXB_ValueChanged);
            this.numericUpDownXB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownXB_KeyDown);
            // 
            // numericUpDownYB
            // 
            this.numericUpDownYB.Location = new System.Drawing.Point(96, 44);
            this.numericUpDownYB.Name = "numericUpDownYB";
            this.numericUpDownYB.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownYB.TabIndex = 3;
            this.numericUpDownYB.Enter += new System.EventHandler(this.numericUpDownYB_Enter);
            this.numericUpDownYB.ValueChanged += new System.EventHandler(this.numericUpDownYB_ValueChanged);
            this.numericUpDownYB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownYB_KeyDown);
            // 
            // comboBoxBasePosB
            // 
            this.comboBoxBasePosB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBasePosB.FormattingEnabled = true;
            this.comboBoxBasePosB.Location = new System.Drawing.Point(96, 18);
            this.comboBoxBasePosB.Name = "comboBoxBasePosB";
            this.comboBoxBasePosB.Size = new System.Drawing.Size(160, 20);
            this.comboBoxBasePosB.TabIndex = 1;
            this.comboBoxBasePosB.SelectedIndexChanged += new System.EventHandler(this.comboBoxBasePosB_SelectedIndexChanged);
            this.comboBoxBasePosB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxBasePosB_KeyDown);
            // 
            // labelXB
            // 
            this.labelXB.AutoSize = true;
            this.labelXB.Location = new System.Drawing.Point(15, 71);
            this.labelXB.Name = "labelXB";
            this.labelXB.Size = new System.Drawing.Size(73, 12);
            this.labelXB.TabIndex = 5;
            this.labelXB.Text = "横の距離(&G)：";
            // 
            // labelYB
            // 
            this.labelYB.AutoSize = true;
            this.labelYB.Location = new System.Drawing.Point(15, 46);
            this.labelYB.Name = "labelYB";
            this.labelYB.Size = new System.Drawing.Size(72, 12);
            this.labelYB.TabIndex = 2;
            this.labelYB.Text = "縦の距離(&E)：";
            // 
            // labelBasePosB
            // 
            this.labelBasePosB.AutoSize = true;
            this.labelBasePosB.Location = new System.Drawing.Point(15, 21);
            this.labelBasePosB.Name = "labelBasePosB";
            this.labelBasePosB.Size = new System.Drawing.Size(75, 12);
            this.labelBasePosB.TabIndex = 0;
            this.labelBasePosB.Text = "基準位置(&D)：";
            // 
            // groupBoxDisPosC
            // 
            this.groupBoxDisPosC.Controls.Add(this.labelUnitXC);
            this.groupBoxDisPosC.Controls.Add(this.labelUnitYC);
            this.groupBoxDisPosC.Controls.Add(this.numericUpDownXC);
            this.groupBoxDisPosC.Controls.Add(this.numericUpDownYC);
            this.groupBoxDisPosC.Controls.Add(this.comboBoxBasePosC);
            this.groupBoxDisPosC.Controls.Add(this.labelXC);
            this.groupBoxDisPosC.Controls.Add(this.labelYC);
            this.groupBoxDisPosC.Controls.Add(this.labelBasePosC);
            this.groupBoxDisPosC.Location = new System.Drawing.Point(12, 287);
            this.groupBoxDisPosC.Name = "groupBoxDisPosC";
            this.groupBoxDisPosC.Size = new System.Drawing.Size(269, 107);
            this.groupBoxDisPosC.TabIndex = 5;
            this.groupBoxDisPosC.TabStop = false;
            // 
            // labelUnitXC
            // 
            this.labelUnitXC.AutoSize = true;
            this.labelUnitXC.Location = new System.Drawing.Point(162, 72);
            this.labelUnitXC.Name = "labelUnitXC";
            this.labelUnitXC.Size = new System.Drawing.Size(100, 12);
            this.labelUnitXC.TabIndex = 7;
            this.labelUnitXC.Text = "ドット [0～横サイズ]";
            // 
            // labelUnitYC
            // 
            this.labelUnitYC.AutoSize = true;
            this.labelUnitYC.Location = new System.Drawing.Point(162, 46);
            this.labelUnitYC.Name = "labelUnitYC";
            this.labelUnitYC.Size = new System.Drawing.Size(100, 12);
            this.labelUnitYC.TabIndex = 4;
            this.labelUnitYC.Text = "ドット [0～縦サイズ]";
            // 
            // numericUpDownXC
            // 
            this.numericUpDownXC.Location = new System.Drawing.Point(96, 70);
            this.numericUpDownXC.Name = "numericUpDownXC";
            this.numericUpDownXC.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownXC.TabIndex = 6;
            this.numericUpDownXC.Enter += new System.EventHandler(this.numericUpDownXC_Enter);
            this.numericUpDownXC.ValueChanged += new System.EventHandler(this.numericUpDownXC_ValueChanged);
            this.numericUpDownXC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownXC_KeyDown);
            // 
            // numericUpDownYC
            // 
            this.numericUpDownYC.Location = new System.Drawing.Point(96, 44);
            this.numericUpDownYC.Name = "numericUpDownYC";
            this.numericUpDownYC.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownYC.TabIndex = 3;
            this.numericUpDownYC.Enter += new System.EventHandler(this.numericUpDownYC_Enter);
            this.numericUpDownYC.ValueChanged += new System.EventHandler(this.numericUpDownYC_ValueChanged);
            this.numericUpDownYC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownYC_KeyDown);
            // 
            // comboBoxBasePosC
            // 
            this.comboBoxBasePosC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBasePosC.FormattingEnabled = true;
            this.comboBoxBasePosC.Location = new System.Drawing.Point(96, 18);
            this.comboBoxBasePosC.Name = "comboBoxBasePosC";
            this.comboBoxBasePosC.Size = new System.Drawing.Size(160, 20);
            this.comboBoxBasePosC.TabIndex = 1;
            this.comboBoxBasePosC.SelectedIndexChanged += new System.EventHandler(this.comboBoxBasePosC_SelectedIndexChanged);
            this.comboBoxBasePosC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxBasePosC_KeyDown);
            // 
            // labelXC
            // 
            this.labelXC.AutoSize = true;
            this.labelXC.Location = new System.Drawing.Point(15, 72);
            this.labelXC.Name = "labelXC";
            this.labelXC.Size = new System.Drawing.Size(72, 12);
            this.labelXC.TabIndex = 5;
            this.labelXC.Text = "横の距離(&J)：";
            // 
            // labelYC
            // 
            this.labelYC.AutoSize = true;
            this.labelYC.Location = new System.Drawing.Point(15, 46);
            this.labelYC.Name = "labelYC";
            this.labelYC.Size = new System.Drawing.Size(68, 12);
            this.labelYC.TabIndex = 2;
            this.labelYC.Text = "縦の距離(&I)：";
            // 
            // labelBasePosC
            // 
            this.labelBasePosC.AutoSize = true;
            this.labelBasePosC.Location = new System.Drawing.Point(15, 21);
            this.labelBasePosC.Name = "labelBasePosC";
            this.labelBasePosC.Size = new System.Drawing.Size(75, 12);
            this.labelBasePosC.TabIndex = 0;
            this.labelBasePosC.Text = "基準位置(&H)：";
            // 
            // groupBoxDisPosD
            // 
            this.groupBoxDisPosD.Controls.Add(this.labelUnitXD);
            this.groupBoxDisPosD.Controls.Add(this.labelUnitYD);
            this.groupBoxDisPosD.Controls.Add(this.numericUpDownXD);
            this.groupBoxDisPosD.Controls.Add(this.numericUpDownYD);
            this.groupBoxDisPosD.Controls.Add(this.comboBoxBasePosD);
            this.groupBoxDisPosD.Controls.Add(this.labelXD);
            this.groupBoxDisPosD.Controls.Add(this.labelYD);
            this.groupBoxDisPosD.Controls.Add(this.labelBasePosD);
            this.groupBoxDisPosD.Location = new System.Drawing.Point(12, 424);
            this.groupBoxDisPosD.Name = "groupBoxDisPosD";
            this.groupBoxDisPosD.Size = new System.Drawing.Size(268, 100);
            this.groupBoxDisPosD.TabIndex = 7;
            this.groupBoxDisPosD.TabStop = false;
            // 
            // labelUnitXD
            // 
            this.labelUnitXD.AutoSize = true;
            this.labelUnitXD.Location = new System.Drawing.Point(162, 71);
            this.labelUnitXD.Name = "labelUnitXD";
            this.labelUnitXD.Size = new System.Drawing.Size(100, 12);
            this.labelUnitXD.TabIndex = 7;
            this.labelUnitXD.Text = "ドット [0～横サイズ]";
            // 
            // labelUnitYD
            // 
            this.labelUnitYD.AutoSize = true;
            this.labelUnitYD.Location = new System.Drawing.Point(162, 46);
            this.labelUnitYD.Name = "labelUnitYD";
            this.labelUnitYD.Size = new System.Drawing.Size(100, 12);
            this.labelUnitYD.TabIndex = 4;
            this.labelUnitYD.Text = "ドット [0～縦サイズ]";
            // 
            // numericUpDownXD
            // 
            this.numericUpDownXD.Location = new System.Drawing.Point(96, 69);
            this.numericUpDownXD.Name = "numericUpDownXD";
            this.numericUpDownXD.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownXD.TabIndex = 6;
            this.numericUpDownXD.Enter += new System.EventHandler(this.numericUpDownXD_Enter);
            this.numericUpDownXD.ValueChanged += new System.EventHandler(this.numericUpDownXD_ValueChanged);
            this.numericUpDownXD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownXD_KeyDown);
            // 
            // numericUpDownYD
            // 
            this.numericUpDownYD.Location = new System.Drawing.Point(96, 44);
            this.numericUpDownYD.Name = "numericUpDownYD";
            this.numericUpDownYD.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownYD.TabIndex = 3;
            this.numericUpDownYD.Enter += new System.EventHandler(this.numericUpDownYD_Enter);
            this.numericUpDownYD.ValueChanged += new System.EventHandler(this.numericUpDownYD_ValueChanged);
            this.numericUpDownYD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownYD_KeyDown);
            // 
            // comboBoxBasePosD
            // 
            this.comboBoxBasePosD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBasePosD.FormattingEnabled = true;
            this.comboBoxBasePosD.Location = new System.Drawing.Point(96, 18);
            this.comboBoxBasePosD.Name = "comboBoxBasePosD";
            this.comboBoxBasePosD.Size = new System.Drawing.Size(160, 20);
            this.comboBoxBasePosD.TabIndex = 1;
            this.comboBoxBasePosD.SelectedIndexChanged += new System.EventHandler(this.comboBoxBasePosD_SelectedIndexChanged);
            this.comboBoxBasePosD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxBasePosD_KeyDown);
            // 
            // labelXD
            // 
            this.labelXD.AutoSize = true;
            this.labelXD.Location = new System.Drawing.Point(15, 71);
            this.labelXD.Name = "labelXD";
            this.labelXD.Size = new System.Drawing.Size(74, 12);
            this.labelXD.TabIndex = 5;
            this.labelXD.Text = "横の距離(&M)：";
            // 
            // labelYD
            // 
            this.labelYD.AutoSize = true;
            this.labelYD.Location = new System.Drawing.Point(15, 46);
            this.labelYD.Name = "labelYD";
            this.labelYD.Size = new System.Drawing.Size(71, 12);
            this.labelYD.TabIndex = 2;
            this.labelYD.Text = "縦の距離(&L)：";
            // 
            // labelBasePosD
            // 
            this.labelBasePosD.AutoSize = true;
            this.labelBasePosD.Location = new System.Drawing.Point(15, 21);
            this.labelBasePosD.Name = "labelBasePosD";
            this.labelBasePosD.Size = new System.Drawing.Size(74, 12);
            this.labelBasePosD.TabIndex = 0;
            this.labelBasePosD.Text = "基準位置(&K)：";
            // 
            // FormKbdPos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(296, 539);
            this.Controls.Add(this.groupBoxDisPosD);
            this.Controls.Add(this.groupBoxDisPosC);
            this.Controls.Add(this.groupBoxDisPosB);
            this.Controls.Add(this.groupBoxDisPosA);
            this.Controls.Add(this.checkBoxPosD);
            this.Controls.Add(this.checkBoxPosC);
            this.Controls.Add(this.checkBoxPosB);
            this.Controls.Add(this.checkBoxPosA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormKbdPos";
            this.Text = "FormSettingKeybdPosition";
            this.Load += new System.EventHandler(this.FormKbdPos_Load);
            this.groupBoxDisPosA.ResumeLayout(false);
            this.groupBoxDisPosA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYA)).EndInit();
            this.groupBoxDisPosB.ResumeLayout(false);
            this.groupBoxDisPosB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYB)).EndInit();
            this.groupBoxDisPosC.ResumeLayout(false);
            this.groupBoxDisPosC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYC)).EndInit();
            this.groupBoxDisPosD.ResumeLayout(false);
            this.groupBoxDisPosD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxPosA;
        private System.Windows.Forms.CheckBox checkBoxPosB;
        private System.Windows.Forms.CheckBox checkBoxPosC;
        private System.Windows.Forms.CheckBox checkBoxPosD;
        private System.Windows.Forms.GroupBox groupBoxDisPosA;
        private System.Windows.Forms.Label labelUnitXA;
        private System.Windows.Forms.Label labelUnitYA;
        private System.Windows.Forms.NumericUpDown numericUpDownXA;
        private System.Windows.Forms.NumericUpDown numericUpDownYA;
        private System.Windows.Forms.ComboBox comboBoxBasePosA;
        private System.Windows.Forms.Label labelXA;
        private System.Windows.Forms.Label labelYA;
        private System.Windows.Forms.Label labelBasePosA;
        private System.Windows.Forms.GroupBox groupBoxDisPosB;
        private System.Windows.Forms.Label labelUnitXB;
        private System.Windows.Forms.Label labelUnitYB;
        private System.Windows.Forms.NumericUpDown numericUpDownXB;
        private System.Windows.Forms.NumericUpDown numericUpDownYB;
        private System.Windows.Forms.ComboBox comboBoxBasePosB;
        private System.Windows.Forms.Label labelXB;
        private System.Windows.Forms.Label labelYB;
        private System.Windows.Forms.Label labelBasePosB;
        private System.Windows.Forms.GroupBox groupBoxDisPosC;
        private System.Windows.Forms.Label labelUnitXC;
        private System.Windows.Forms.Label labelUnitYC;
        private System.Windows.Forms.NumericUpDown numericUpDownXC;
        private System.Windows.Forms.NumericUpDown numericUpDownYC;
        private System.Windows.Forms.ComboBox comboBoxBasePosC;
        private System.Windows.Forms.Label labelXC;
        private System.Windows.Forms.Label labelYC;
        private System.Windows.Forms.Label labelBasePosC;
        private System.Windows.Forms.GroupBox groupBoxDisPosD;
        private System.Windows.Forms.Label labelUnitXD;
        private System.Windows.Forms.Label labelUnitYD;
        private System.Windows.Forms.NumericUpDown numericUpDownXD;
        private System.Windows.Forms.NumericUpDown numericUpDownYD;
        private System.Windows.Forms.ComboBox comboBoxBasePosD;
        private System.Windows.Forms.Label labelXD;
        private System.Windows.Forms.Label labelYD;
        private System.Windows.Forms.Label labelBasePosD;
    }
}
