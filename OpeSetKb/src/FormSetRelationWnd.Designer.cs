namespace OpeSetKb {
    partial class FormSetRelationWnd {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetRelationWnd));
            this.labelRelationWnd = new System.Windows.Forms.Label();
            this.listBoxExRelationWnd = new OpeCtrlLib.ListBoxEx();
            this.buttonNewAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonEditAdd = new System.Windows.Forms.Button();
            this.labelStartingWnd = new System.Windows.Forms.Label();
            this.listBoxExStartingWnd = new OpeCtrlLib.ListBoxEx();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelRelationWnd
            // 
            this.labelRelationWnd.AutoSize = true;
            this.labelRelationWnd.Location = new System.Drawing.Point(12, 9);
            this.labelRelationWnd.Name = "labelRelationWnd";
            this.labelRelationWnd.Size = new System.Drawing.Size(228, 12);
            this.labelRelationWnd.TabIndex = 0;
            this.labelRelationWnd.Text = "このｷｰﾎﾞｰﾄﾞに設定されている対応ｳｨﾝﾄﾞｳ(&L)：";
            // 
            // listBoxExRelationWnd
            // 
            this.listBoxExRelationWnd.FormattingEnabled = true;
            this.listBoxExRelationWnd.ItemHeight = 12;
            this.listBoxExRelationWnd.Location = new System.Drawing.Point(24, 24);
            this.listBoxExRelationWnd.Name = "listBoxExRelationWnd";
            this.listBoxExRelationWnd.ScrollAlwaysVisible = true;
            this.listBoxExRelationWnd.Size = new System.Drawing.Size(350, 88);
            this.listBoxExRelationWnd.TabIndex = 1;
            // 
            // buttonNewAdd
            // 
            this.buttonNewAdd.Location = new System.Drawing.Point(390, 25);
            this.buttonNewAdd.Name = "buttonNewAdd";
            this.buttonNewAdd.Size = new System.Drawing.Size(100, 24);
            this.buttonNewAdd.TabIndex = 2;
            this.buttonNewAdd.Text = "新規追加(&A)";
            this.buttonNewAdd.UseVisualStyleBackColor = true;
            this.buttonNewAdd.Click += new System.EventHandler(this.buttonNewAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(390, 55);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 24);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "削除(&D)";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonEditAdd
            // 
            this.buttonEditAdd.Location = new System.Drawing.Point(390, 141);
            this.buttonEditAdd.Name = "buttonEditAdd";
            this.buttonEditAdd.Size = new System.Drawing.Size(100, 24);
            this.buttonEditAdd.TabIndex = 6;
            this.buttonEditAdd.Text = "編集して追加(&M)";
            this.buttonEditAdd.UseVisualStyleBackColor = true;
            this.buttonEditAdd.Click += new System.EventHandler(this.buttonEditAdd_Click);
            // 
            // labelStartingWnd
            // 
            this.labelStartingWnd.AutoSize = true;
            this.labelStartingWnd.Location = new System.Drawing.Point(12, 126);
            this.labelStartingWnd.Name = "labelStartingWnd";
            this.labelStartingWnd.Size = new System.Drawing.Size(135, 12);
            this.labelStartingWnd.TabIndex = 4;
            this.labelStartingWnd.Text = "現在起動中のｳｨﾝﾄﾞｳ(&W)：";
            // 
            // listBoxExStartingWnd
            // 
            this.listBoxExStartingWnd.FormattingEnabled = true;
            this.listBoxExStartingWnd.ItemHeight = 12;
            this.listBoxExStartingWnd.Location = new System.Drawing.Point(24, 141);
            this.listBoxExStartingWnd.Name = "listBoxExStartingWnd";
            this.listBoxExStartingWnd.ScrollAlwaysVisible = true;
            this.listBoxExStartingWnd.Size = new System.Drawing.Size(350, 88);
            this.listBoxExStartingWnd.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(284, 244);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(390, 244);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSetRelationWnd
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 284);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listBoxExStartingWnd);
            this.Controls.Add(this.labelStartingWnd);
            this.Controls.Add(this.buttonEditAdd);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNewAdd);
            this.Controls.Add(this.listBoxExRelationWnd);
            this.Controls.Add(this.labelRelationWnd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetRelationWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "対応ｳｨﾝﾄﾞｳ設定 - ｷｰﾎﾞｰﾄﾞ編集";
            this.Load += new System.EventHandler(this.FormSetRelationWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelRelationWnd;
        private OpeCtrlLib.ListBoxEx listBoxExRelationWnd;
        private System.Windows.Forms.Button buttonNewAdd;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonEditAdd;
        private System.Windows.Forms.Label labelStartingWnd;
        private OpeCtrlLib.ListBoxEx listBoxExStartingWnd;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
