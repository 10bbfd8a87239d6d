using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OpeSetup
{
    partial class FormUserDicMain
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なﾒｿｯﾄﾞです。
        /// このﾒｿｯﾄﾞの内容をｺｰﾄﾞ ｴﾃﾞｨﾀで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserDicMain));
            this.buttonSortWord = new System.Windows.Forms.Button();
            this.buttonSortRead = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.listViewExReadWord = new OpeCtrlLib.ListViewEx();
            this.columnHeaderWord = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRead = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            //
            //buttonSortWord
            //
            this.buttonSortWord.Location = new System.Drawing.Point(312, 12);
            this.buttonSortWord.Name = "buttonSortWord";
            this.buttonSortWord.Size = new System.Drawing.Size(100, 24);
            this.buttonSortWord.TabIndex = 1;
            this.buttonSortWord.Text = "単語でｿｰﾄ(&W)";
            this.buttonSortWord.UseVisualStyleBackColor = true;
            this.buttonSortWord.Click += new System.EventHandler(this.buttonSortWord_Click);
            //
            //buttonSortRead
            //
            this.buttonSortRead.Location = new System.Drawing.Point(312, 42);
            this.buttonSortRead.Name = "buttonSortRead";
            this.buttonSortRead.Size = new System.Drawing.Size(100, 24);
            this.buttonSortRead.TabIndex = 2;
            this.buttonSortRead.Text = "読みでｿｰﾄ(&R)";
            this.buttonSortRead.UseVisualStyleBackColor = true;
            this.buttonSortRead.Click += new System.EventHandler(this.buttonSortRead_Click);
            //
            //buttonAdd
            //
            this.buttonAdd.Location = new System.Drawing.Point(312, 93);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(100, 24);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "追加(&A)...";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            //
            //buttonEdit
            //
            this.buttonEdit.Location = new System.Drawing.Point(312, 123);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(100, 24);
            this.buttonEdit.TabIndex = 4;
            this.buttonEdit.Text = "修正(&M)...";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            //
            //buttonDelete
            //
            this.buttonDelete.Location = new System.Drawing.Point(312, 153);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 24);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Text = "削除(&D)...";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            //
            //buttonImport
            //
            this.buttonImport.Location = new System.Drawing.Point(312, 210);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(100, 24);
            this.buttonImport.TabIndex = 6;
            this.buttonImport.Text = "ｲﾝﾎﾟｰﾄ(&I)...";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            //
            //buttonExport
            //
            this.buttonExport.Location = new System.Drawing.Point(312, 240);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(100, 24);
            this.buttonExport.TabIndex = 7;
            this.buttonExport.Text = "ｴｸｽﾎﾟｰﾄ(&E)...";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            //
            //buttonClose
            //
            this.buttonClose.Location = new System.Drawing.Point(312, 305);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 24);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "閉じる(&X)";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            //listViewExReadWord
            //
            this.listViewExReadWord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderWord,
            this.columnHeaderRead});
            this.listViewExReadWord.FullRowSelect = true;
            this.listViewExReadWord.HideSelection = false;
            this.listViewExReadWord.Location = new System.Drawing.Point(12, 12);
            this.listViewExReadWord.Name = "listViewExReadWord";
            this.listViewExReadWord.Size = new System.Drawing.Size(294, 317);
            this.listViewExReadWord.TabIndex = 0;
            this.listViewExReadWord.UseCompatibleStateImageBehavior = false;
            this.listViewExReadWord.View = System.Windows.Forms.View.Details;
            this.listViewExReadWord.SelectedIndexChanged += new System.EventHandler(this.listViewExReadWord_SelectedIndexChanged);
            this.listViewExReadWord.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewExReadWord_ColumnClick);
            //
            //columnHeaderWord
            //
            this.columnHeaderWord.Text = "単語";
            this.columnHeaderWord.Width = 130;
            //
            //columnHeaderRead
            //
            this.columnHeaderRead.Text = "読み";
            this.columnHeaderRead.Width = 130;
            //
            //FormUserDicMain
            //
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 341);
            this.Controls.Add(this.listViewExReadWord);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonSortRead);
            this.Controls.Add(this.buttonSortWord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserDicMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "読み上げ用単語編集 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
            this.Load += new System.EventHandler(this.FormUserDicMain_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private OpeCtrlLib.ListViewEx listViewExReadWord;
        private System.Windows.Forms.ColumnHeader columnHeaderWord;
        private System.Windows.Forms.ColumnHeader columnHeaderRead;
        private System.Windows.Forms.Button buttonSortWord;
        private System.Windows.Forms.Button buttonSortRead;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonClose;
    }
}
