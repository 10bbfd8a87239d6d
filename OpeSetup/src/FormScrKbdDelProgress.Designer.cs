using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OpeSetup
{
    partial class FormScrKbdDelProgress
    {
        //'必要なﾃﾞｻﾞｲﾅ数です
        private System.ComponentModel.IContainer components = null;

        //'使用されているすべてのﾘｿｰｽをｸﾘｰﾝｱｯﾌﾟします。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        //'デザイナ サポートに必要なﾒｿｯﾄﾞです - このﾒｿｯﾄﾞの内容を
        //'コード エディタで変更しないでください。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScrKbdDelProgress));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            //
            //buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(96, 47);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            //progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(268, 23);
            this.progressBar.TabIndex = 2;
            //
            //FormScrKbdDelProgress
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 83);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScrKbdDelProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "進捗状況 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
            this.Load += new System.EventHandler(this.FormScrKbdDelProgress_Load);
            this.ResumeLayout(false);
        }

        #endregion


        private Button buttonCancel;
        private ProgressBar progressBar;
    }
}
