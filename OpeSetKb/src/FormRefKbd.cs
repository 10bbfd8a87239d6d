/*
 * Dialog that lists the .kbd files in the KeyBoard folder under Program.s_SetRootPath, showing
 * each name without its extension. OK is enabled only while an item is selected. On OK,
 * m_strKbdFile receives the full path rebuilt from that name. The button's DialogResult then
 * closes the form with OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using OpeLib;
using OpeCtrlLib;

namespace OpeSetKb
{
	/// <summary>
	/// ｷｰﾎﾞｰﾄﾞ参照画面表示クラスです。
	/// </summary>
	public class FormRefKbd : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private ListBoxEx listBoxExRefKbd;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Set only by the OK click; stays null after Cancel.
		/// </summary>
		public string	m_strKbdFile;

		/// <summary>
		/// 使用されているリソースに、後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.listBoxExRefKbd = new OpeCtrlLib.ListBoxEx();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "参照ｷｰﾎﾞｰﾄﾞ(&R)";
			// 
			// listBoxExRefKbd
			// 
			this.listBoxExRefKbd.FormattingEnabled = true;
			this.listBoxExRefKbd.ItemHeight = 12;
			this.listBoxExRefKbd.Location = new System.Drawing.Point(14, 24);
			this.listBoxExRefKbd.Name = "listBoxExRefKbd";
			this.listBoxExRefKbd.Size = new System.Drawing.Size(206, 172);
			this.listBoxExRefKbd.TabIndex = 1;
			this.listBoxExRefKbd.SelectedIndexChanged += new System.EventHandler(this.listBoxExRefKbd_SelectedIndexChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(14, 211);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(120, 211);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormRefKbd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(238, 248);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.listBoxExRefKbd);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormRefKbd";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ｷｰﾎﾞｰﾄﾞ参照 - ｷｰﾎﾞｰﾄﾞ編集";
			this.Load += new System.EventHandler(this.FormRefKbd_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// フォームの新しいインスタンスを、初期化します。
		/// </summary>
		public FormRefKbd()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void FormRefKbd_Load(object sender, System.EventArgs e)
		{
			try {
				//ボタンAcceptボタン/キャンセルボタンを設定する
				this.AcceptButton = this.buttonOK;
				this.CancelButton = this.buttonCancel;

				//参照ｷｰﾎﾞｰﾄﾞ表示
				string[] strFiles = Directory.GetFiles(Program.s_SetRootPath + "\\KeyBoard", "*.kbd");
				foreach(string strFile in strFiles) {
					this.listBoxExRefKbd.Items.Add(Path.GetFileNameWithoutExtension(strFile));
				}
				// Nothing is selected after filling the list, so OK starts disabled.
				UpdateCtrlOK();
			}
			catch(Exception ex)
			{
				//イベントログ登録
				ComApi.OutputEventLog(ex);

				Close();
				return;
			}
		}

		private void UpdateCtrlOK() {
			if (this.listBoxExRefKbd.SelectedIndices.Count > 0) {
				this.buttonOK.Enabled	= true;
			}
			else {
				this.buttonOK.Enabled	= false;
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Example: selecting "Basic" gives root\KeyBoard\Basic.kbd. SelectedItem is non-null
			// because OK is enabled only with a selection.
			this.m_strKbdFile = Program.s_SetRootPath + "\\KeyBoard\\" + this.listBoxExRefKbd.SelectedItem.ToString() + ".kbd";
		}

		private void listBoxExRefKbd_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateCtrlOK();
		}
	}
}
