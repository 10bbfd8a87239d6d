using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using HookSys;

namespace HookCS {
    public class FUserDicEdit : System.Windows.Forms.Form {
        public System.Windows.Forms.ListView lstWordMain;
        public System.Windows.Forms.ListViewItem lviWordEdit;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelWord;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelReadGuide;
        private System.Windows.Forms.Label labelRead;
        private System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.TextBox textBoxWord;
        public System.Windows.Forms.TextBox textBoxRead;

        public FUserDicEdit()
        {

            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string	wordstr, readstr;
            string	errstr;
            ListViewItem	lvitem;

            wordstr = textBoxWord.Text.Trim();
            readstr = textBoxRead.Text.Trim();
            if (wordstr == "" || readstr == "")
            {
                MessageBox.Show("単語と読みを入力してください。");
                return;
            }
            if (!Regex.IsMatch(readstr, "^(\\p{IsKatakana}|`)*$"))
            {
                MessageBox.Show("読みは全角カタカナで設定してください。");
                return;
            }
            if (this.textBoxWord.Enabled)
            {
                //登録
                errstr = THookSys.DicRegWord(wordstr, readstr);
                if (errstr != null)
                {
                    MessageBox.Show(errstr);
                }
                else
                {
                    lvitem = new ListViewItem(wordstr);
                    lvitem.SubItems.Add(readstr);
                    this.lstWordMain.Items.Add(lvitem);
                }
            }
            else
            {
                //編集
                errstr = THookSys.DicDelWord(wordstr);	//パラメータの先頭の単語で指定する
                if (errstr != null)
                {
                    MessageBox.Show(errstr);
                    return;
                }
                errstr = THookSys.DicRegWord(wordstr, readstr);
                if (errstr != null)
                {
                    MessageBox.Show(errstr);
                    THookSys.DicRegWord(wordstr, this.lviWordEdit.SubItems[1].Text);
                    return;
                }
                else
                {
                    this.lviWordEdit.SubItems[1].Text = readstr;
                }
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUserDicEdit));
            this.labelWord = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelReadGuide = new System.Windows.Forms.Label();
            this.labelRead = new System.Windows.Forms.Label();
            this.textBoxWord = new System.Windows.Forms.TextBox();
            this.textBoxRead = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelWord
            // 
            this.labelWord.AutoSize = true;
            this.labelWord.Location = new System.Drawing.Point(12, 15);
            this.labelWord.Name = "labelWord";
            this.labelWord.Size = new System.Drawing.Size(52, 12);
            this.labelWord.TabIndex = 8;
            this.labelWord.Text = "単語(&W)：";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(80, 141);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelReadGuide
            // 
            this.labelReadGuide.AutoSize = true;
            this.labelReadGuide.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelReadGuide.Location = new System.Drawing.Point(77, 69);
            this.labelReadGuide.Name = "labelReadGuide";
            this.labelReadGuide.Size = new System.Drawing.Size(269, 60);
            this.labelReadGuide.TabIndex = 12;
            this.labelReadGuide.Text = "読みは全角カタカナで入力してください。\r\nアクセント位置は半角アクセント記号(`)で\r\n指定できます。\r\n半角アクセント記号(`)はキーボードの(@)の上に\r\nあります。";
            // 
            // labelRead
            // 
            this.labelRead.AutoSize = true;
            this.labelRead.Location = new System.Drawing.Point(12, 40);
            this.labelRead.Name = "labelRead";
            this.labelRead.Size = new System.Drawing.Size(50, 12);
            this.labelRead.TabIndex = 10;
            this.labelRead.Text = "読み(&R)：";
            // 
            // textBoxWord
            // 
            this.textBoxWord.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxWord.Location = new System.Drawing.Point(70, 12);
            this.textBoxWord.Name = "textBoxWord";
            this.textBoxWord.Size = new System.Drawing.Size(291, 19);
            this.textBoxWord.TabIndex = 9;
            // 
            // textBoxRead
            // 
            this.textBoxRead.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.textBoxRead.Location = new System.Drawing.Point(70, 37);
            this.textBoxRead.Name = "textBoxRead";
            this.textBoxRead.Size = new System.Drawing.Size(291, 19);
            this.textBoxRead.TabIndex = 11;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(186, 141);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FUserDicEdit
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(377, 184);
            this.Controls.Add(this.labelWord);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelReadGuide);
            this.Controls.Add(this.labelRead);
            this.Controls.Add(this.textBoxWord);
            this.Controls.Add(this.textBoxRead);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FUserDicEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "単語登録 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
