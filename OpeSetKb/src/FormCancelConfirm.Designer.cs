namespace OpeSetKb {
    partial class FormCancelConfirm {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCancelConfirm));
            this.labelMsg1 = new System.Windows.Forms.Label();
            this.labelMsg2 = new System.Windows.Forms.Label();
            this.listBoxExKeyList = new OpeCtrlLib.ListBoxEx();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMsg1
            // 
            this.labelMsg1.AutoSize = true;
            this.labelMsg1.Location = new System.Drawing.Point(12, 9);
            this.labelMsg1.Name = "labelMsg1";
            this.labelMsg1.Size = new System.Drawing.Size(220, 12);
            this.labelMsg1.TabIndex = 0;
            this.labelMsg1.Text = "以下のキーの編集内容がキャンセルされます。";
            // 
            // labelMsg2
            // 
            this.labelMsg2.AutoSize = true;
            this.labelMsg2.Location = new System.Drawing.Point(12, 25);
            this.labelMsg2.Name = "labelMsg2";
            this.labelMsg2.Size = new System.Drawing.Size(97, 12);
            this.labelMsg2.TabIndex = 1;
            this.labelMsg2.Text = "よろしいでしょうか？";
            // 
            // listBoxExKeyList
            // 
            this.listBoxExKeyList.FormattingEnabled = true;
            this.listBoxExKeyList.ItemHeight = 12;
            this.listBoxExKeyList.Location = new System.Drawing.Point(72, 49);
            this.listBoxExKeyList.Name = "listBoxExKeyList";
            this.listBoxExKeyList.Size = new System.Drawing.Size(95, 160);
            this.listBoxExKeyList.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(137, 230);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(31, 230);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // FormCancelConfirm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 266);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listBoxExKeyList);
            this.Controls.Add(this.labelMsg2);
            this.Controls.Add(this.labelMsg1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCancelConfirm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormCancelConfirm";
            this.Load += new System.EventHandler(this.FormCancelConfirm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelMsg1;
        private System.Windows.Forms.Label labelMsg2;
        private OpeCtrlLib.ListBoxEx listBoxExKeyList;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
    }
}
