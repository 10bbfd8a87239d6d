namespace OpeSetup
{
    partial class FormUserDicEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserDicEdit));
            this.labelWord = new System.Windows.Forms.Label();
            this.labelRead = new System.Windows.Forms.Label();
            this.textBoxWord = new System.Windows.Forms.TextBox();
            this.textBoxRead = new System.Windows.Forms.TextBox();
            this.labelReadGuide = new System.Windows.Forms.Label();
            this.groupBoxPartOfSpeech = new System.Windows.Forms.GroupBox();
            this.labelModifierGuide = new System.Windows.Forms.Label();
            this.labelFunctionGuide = new System.Windows.Forms.Label();
            this.radioButtonUnknown = new System.Windows.Forms.RadioButton();
            this.radioButtonInterjection = new System.Windows.Forms.RadioButton();
            this.radioButtonModifier = new System.Windows.Forms.RadioButton();
            this.radioButtonFunction = new System.Windows.Forms.RadioButton();
            this.radioButtonVerb = new System.Windows.Forms.RadioButton();
            this.radioButtonNoun = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxPartOfSpeech.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelWord
            // 
            this.labelWord.AutoSize = true;
            this.labelWord.Location = new System.Drawing.Point(12, 15);
            this.labelWord.Name = "labelWord";
            this.labelWord.Size = new System.Drawing.Size(52, 12);
            this.labelWord.TabIndex = 0;
            this.labelWord.Text = "単語(&W)：";
            // 
            // labelRead
            // 
            this.labelRead.AutoSize = true;
            this.labelRead.Location = new System.Drawing.Point(12, 40);
            this.labelRead.Name = "labelRead";
            this.labelRead.Size = new System.Drawing.Size(50, 12);
            this.labelRead.TabIndex = 2;
            this.labelRead.Text = "読み(&R)：";
            // 
            // textBoxWord
            // 
            this.textBoxWord.Location = new System.Drawing.Point(70, 12);
            this.textBoxWord.Name = "textBoxWord";
            this.textBoxWord.Size = new System.Drawing.Size(291, 19);
            this.textBoxWord.TabIndex = 1;
            // 
            // textBoxRead
            // 
            this.textBoxRead.Location = new System.Drawing.Point(70, 37);
            this.textBoxRead.Name = "textBoxRead";
            this.textBoxRead.Size = new System.Drawing.Size(291, 19);
            this.textBoxRead.TabIndex = 3;
            // 
            // labelReadGuide
            // 
            this.labelReadGuide.AutoSize = true;
            this.labelReadGuide.Location = new System.Drawing.Point(77, 59);
            this.labelReadGuide.Name = "labelReadGuide";
            this.labelReadGuide.Size = new System.Drawing.Size(154, 12);
            this.labelReadGuide.TabIndex = 4;
            this.labelReadGuide.Text = "※全角ｶﾀｶﾅで入力してください";
            // 
            // groupBoxPartOfSpeech
            // 
            this.groupBoxPartOfSpeech.Controls.Add(this.labelModifierGuide);
            this.groupBoxPartOfSpeech.Controls.Add(this.labelFunctionGuide);
            this.groupBoxPartOfSpeech.Controls.Add(this.radioButtonUnknown);
            this.groupBoxPartOfSpeech.Controls.Add(this.radioButtonInterjection);
            this.groupBoxPartOfSpeech.Controls.Add(this.radioButtonModifier);
            this.groupBoxPartOfSpeech.Controls.Add(this.radioButtonFunction);
            this.groupBoxPartOfSpeech.Controls.Add(this.radioButtonVerb);
            this.groupBoxPartOfSpeech.Controls.Add(this.radioButtonNoun);
            this.groupBoxPartOfSpeech.Location = new System.Drawing.Point(14, 86);
            this.groupBoxPartOfSpeech.Name = "groupBoxPartOfSpeech";
            this.groupBoxPartOfSpeech.Size = new System.Drawing.Size(351, 165);
            this.groupBoxPartOfSpeech.TabIndex = 5;
            this.groupBoxPartOfSpeech.TabStop = false;
            this.groupBoxPartOfSpeech.Text = "品詞";
            // 
            // labelModifierGuide
            // 
            this.labelModifierGuide.AutoSize = true;
            this.labelModifierGuide.Location = new System.Drawing.Point(124, 97);
            this.labelModifierGuide.Name = "labelModifierGuide";
            this.labelModifierGuide.Size = new System.Drawing.Size(202, 12);
            this.labelModifierGuide.TabIndex = 5;
            this.labelModifierGuide.Text = "《形容詞・副詞および それらの相当語句》";
            // 
            // labelFunctionGuide
            // 
            this.labelFunctionGuide.AutoSize = true;
            this.labelFunctionGuide.Location = new System.Drawing.Point(124, 64);
            this.labelFunctionGuide.Name = "labelFunctionGuide";
            this.labelFunctionGuide.Size = new System.Drawing.Size(209, 24);
            this.labelFunctionGuide.TabIndex = 3;
            this.labelFunctionGuide.Text = "《冠詞・代名詞・前置詞・接続詞・助動詞・\r\n関係詞など\u3000おもに統語的関係を示す語》";
            // 
            // radioButtonUnknown
            // 
            this.radioButtonUnknown.AutoSize = true;
            this.radioButtonUnknown.Location = new System.Drawing.Point(15, 139);
            this.radioButtonUnknown.Name = "radioButtonUnknown";
            this.radioButtonUnknown.Size = new System.Drawing.Size(71, 16);
            this.radioButtonUnknown.TabIndex = 7;
            this.radioButtonUnknown.TabStop = true;
            this.radioButtonUnknown.Text = "未定義語";
            this.radioButtonUnknown.UseVisualStyleBackColor = true;
            // 
            // radioButtonInterjection
            // 
            this.radioButtonInterjection.AutoSize = true;
            this.radioButtonInterjection.Location = new System.Drawing.Point(15, 117);
            this.radioButtonInterjection.Name = "radioButtonInterjection";
            this.radioButtonInterjection.Size = new System.Drawing.Size(103, 16);
            this.radioButtonInterjection.TabIndex = 6;
            this.radioButtonInterjection.TabStop = true;
            this.radioButtonInterjection.Text = "間投語、感嘆詞";
            this.radioButtonInterjection.UseVisualStyleBackColor = true;
            // 
            // radioButtonModifier
            // 
            this.radioButtonModifier.AutoSize = true;
            this.radioButtonModifier.Location = new System.Drawing.Point(15, 95);
            this.radioButtonModifier.Name = "radioButtonModifier";
            this.radioButtonModifier.Size = new System.Drawing.Size(59, 16);
            this.radioButtonModifier.TabIndex = 4;
            this.radioButtonModifier.TabStop = true;
            this.radioButtonModifier.Text = "修飾語";
            this.radioButtonModifier.UseVisualStyleBackColor = true;
            // 
            // radioButtonFunction
            // 
            this.radioButtonFunction.AutoSize = true;
            this.radioButtonFunction.Location = new System.Drawing.Point(15, 62);
            this.radioButtonFunction.Name = "radioButtonFunction";
            this.radioButtonFunction.Size = new System.Drawing.Size(59, 16);
            this.radioButtonFunction.TabIndex = 2;
            this.radioButtonFunction.TabStop = true;
            this.radioButtonFunction.Text = "機能語";
            this.radioButtonFunction.UseVisualStyleBackColor = true;
            // 
            // radioButtonVerb
            // 
            this.radioButtonVerb.AutoSize = true;
            this.radioButtonVerb.Location = new System.Drawing.Point(15, 40);
            this.radioButtonVerb.Name = "radioButtonVerb";
            this.radioButtonVerb.Size = new System.Drawing.Size(47, 16);
            this.radioButtonVerb.TabIndex = 1;
            this.radioButtonVerb.TabStop = true;
            this.radioButtonVerb.Text = "動詞";
            this.radioButtonVerb.UseVisualStyleBackColor = true;
            // 
            // radioButtonNoun
            // 
            this.radioButtonNoun.AutoSize = true;
            this.radioButtonNoun.Location = new System.Drawing.Point(15, 18);
            this.radioButtonNoun.Name = "radioButtonNoun";
            this.radioButtonNoun.Size = new System.Drawing.Size(47, 16);
            this.radioButtonNoun.TabIndex = 0;
            this.radioButtonNoun.TabStop = true;
            this.radioButtonNoun.Text = "名詞";
            this.radioButtonNoun.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(85, 263);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(191, 263);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormUserDicEdit
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(377, 299);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxPartOfSpeech);
            this.Controls.Add(this.labelReadGuide);
            this.Controls.Add(this.textBoxRead);
            this.Controls.Add(this.textBoxWord);
            this.Controls.Add(this.labelRead);
            this.Controls.Add(this.labelWord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserDicEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "単語登録 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
            this.Load += new System.EventHandler(this.FormUserDicEdit_Load);
            this.groupBoxPartOfSpeech.ResumeLayout(false);
            this.groupBoxPartOfSpeech.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label labelWord;
        private System.Windows.Forms.Label labelRead;
        private System.Windows.Forms.TextBox textBoxWord;
        private System.Windows.Forms.TextBox textBoxRead;
        private System.Windows.Forms.Label labelReadGuide;
        private System.Windows.Forms.GroupBox groupBoxPartOfSpeech;
        private System.Windows.Forms.RadioButton radioButtonUnknown;
        private System.Windows.Forms.RadioButton radioButtonInterjection;
        private System.Windows.Forms.RadioButton radioButtonModifier;
        private System.Windows.Forms.RadioButton radioButtonFunction;
        private System.Windows.Forms.RadioButton radioButtonVerb;
        private System.Windows.Forms.RadioButton radioButtonNoun;
        private System.Windows.Forms.Label labelModifierGuide;
        private System.Windows.Forms.Label labelFunctionGuide;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
