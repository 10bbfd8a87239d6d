namespace OpeSetup
{
    partial class FormMakeStdSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMakeStdSet));
            this.labelGuide = new System.Windows.Forms.Label();
            this.labelStdSet = new System.Windows.Forms.Label();
            this.labelSetOutline = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.listBoxExStdSet = new OpeCtrlLib.ListBoxEx();
            this.textBoxOutline = new System.Windows.Forms.TextBox();
            this.splitContainerStdSet = new System.Windows.Forms.SplitContainer();
            this.splitContainerStdSet.Panel1.SuspendLayout();
            this.splitContainerStdSet.Panel2.SuspendLayout();
            this.splitContainerStdSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGuide
            // 
            this.labelGuide.AutoSize = true;
            this.labelGuide.Location = new System.Drawing.Point(12, 12);
            this.labelGuide.Name = "labelGuide";
            this.labelGuide.Size = new System.Drawing.Size(184, 12);
            this.labelGuide.TabIndex = 0;
            this.labelGuide.Text = "引用する標準ｾｯﾄを選択してください。";
            // 
            // labelStdSet
            // 
            this.labelStdSet.AutoSize = true;
            this.labelStdSet.Location = new System.Drawing.Point(3, 0);
            this.labelStdSet.Name = "labelStdSet";
            this.labelStdSet.Size = new System.Drawing.Size(93, 12);
            this.labelStdSet.TabIndex = 2;
            this.labelStdSet.Text = "標準ｾｯﾄ一覧(&L)：";
            // 
            // labelSetOutline
            // 
            this.labelSetOutline.AutoSize = true;
            this.labelSetOutline.Location = new System.Drawing.Point(3, 0);
            this.labelSetOutline.Name = "labelSetOutline";
            this.labelSetOutline.Size = new System.Drawing.Size(61, 12);
            this.labelSetOutline.TabIndex = 4;
            this.labelSetOutline.Text = "【ｾｯﾄ概要】";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(208, 313);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(314, 313);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // listBoxExStdSet
            // 
            this.listBoxExStdSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxExStdSet.FormattingEnabled = true;
            this.listBoxExStdSet.ItemHeight = 12;
            this.listBoxExStdSet.Location = new System.Drawing.Point(3, 15);
            this.listBoxExStdSet.Name = "listBoxExStdSet";
            this.listBoxExStdSet.ScrollAlwaysVisible = true;
            this.listBoxExStdSet.Size = new System.Drawing.Size(394, 100);
            this.listBoxExStdSet.TabIndex = 3;
            this.listBoxExStdSet.SelectedIndexChanged += new System.EventHandler(this.listBoxExStdSet_SelectedIndexChanged);
            // 
            // textBoxOutline
            // 
            this.textBoxOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOutline.Location = new System.Drawing.Point(5, 15);
            this.textBoxOutline.Multiline = true;
            this.textBoxOutline.Name = "textBoxOutline";
            this.textBoxOutline.ReadOnly = true;
            this.textBoxOutline.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxOutline.Size = new System.Drawing.Size(392, 111);
            this.textBoxOutline.TabIndex = 5;
            this.textBoxOutline.WordWrap = false;
            // 
            // splitContainerStdSet
            // 
            this.splitContainerStdSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerStdSet.IsSplitterFixed = true;
            this.splitContainerStdSet.Location = new System.Drawing.Point(14, 39);
            this.splitContainerStdSet.Name = "splitContainerStdSet";
            this.splitContainerStdSet.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerStdSet.Panel1
            // 
            this.splitContainerStdSet.Panel1.Controls.Add(this.labelStdSet);
            this.splitContainerStdSet.Panel1.Controls.Add(this.listBoxExStdSet);
            // 
            // splitContainerStdSet.Panel2
            // 
            this.splitContainerStdSet.Panel2.Controls.Add(this.labelSetOutline);
            this.splitContainerStdSet.Panel2.Controls.Add(this.textBoxOutline);
            this.splitContainerStdSet.Size = new System.Drawing.Size(400, 253);
            this.splitContainerStdSet.SplitterDistance = 120;
            this.splitContainerStdSet.TabIndex = 1;
            this.splitContainerStdSet.TabStop = false;
            // 
            // FormMakeStdSet
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(432, 349);
            this.Controls.Add(this.splitContainerStdSet);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelGuide);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMakeStdSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新規作成(引用)\u3000- ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
            this.Load += new System.EventHandler(this.FormMakeStdSet_Load);
            this.splitContainerStdSet.Panel1.ResumeLayout(false);
            this.splitContainerStdSet.Panel1.PerformLayout();
            this.splitContainerStdSet.Panel2.ResumeLayout(false);
            this.splitContainerStdSet.Panel2.PerformLayout();
            this.splitContainerStdSet.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label labelGuide;
        private System.Windows.Forms.Label labelStdSet;
        private System.Windows.Forms.Label labelSetOutline;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private OpeCtrlLib.ListBoxEx listBoxExStdSet;
        private System.Windows.Forms.TextBox textBoxOutline;
        private System.Windows.Forms.SplitContainer splitContainerStdSet;
    }
}
