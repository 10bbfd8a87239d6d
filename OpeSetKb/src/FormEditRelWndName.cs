/*
 * Edits a window name in a dialog. The constructor stores the starting name in the public NewName,
 * the Load handler copies it into the text box, and OK writes the box back to NewName only when it
 * is not empty, then closes with DialogResult.OK. Program.s_bImeControl decides whether the IME
 * starts on. IME changes made in the box are mirrored onto the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetKb {
	/// <summary>
	/// 対応ウィンドウ名編集ダイアログ.
	/// </summary>
	public class FormEditRelWndName : System.Windows.Forms.Form {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Label.
		/// </summary>
		private System.Windows.Forms.Label labelRelationWnd;
		/// <summary>
		/// 対応ウィンドウ名称.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxNewName;
		/// <summary>
		/// キャンセル ボタン.
		/// </summary>
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// OK ボタン.
		/// </summary>
		private System.Windows.Forms.Button buttonOK;

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditRelWndName));
			this.labelRelationWnd = new System.Windows.Forms.Label();
			this.textBoxNewName = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelRelationWnd
			// 
			this.labelRelationWnd.AutoSize = true;
			this.labelRelationWnd.Location = new System.Drawing.Point(12, 9);
			this.labelRelationWnd.Name = "labelRelationWnd";
			this.labelRelationWnd.Size = new System.Drawing.Size(232, 12);
			this.labelRelationWnd.TabIndex = 0;
			this.labelRelationWnd.Text = "対応ｳｨﾝﾄﾞｳ名称を入力（編集）してください(&N)：";
			// 
			// textBoxNewName
			// 
			this.textBoxNewName.Location = new System.Drawing.Point(27, 36);
			this.textBoxNewName.Name = "textBoxNewName";
			this.textBoxNewName.Size = new System.Drawing.Size(267, 19);
			this.textBoxNewName.TabIndex = 1;
			this.textBoxNewName.Enter += new System.EventHandler(this.textBoxNewName_Enter);
			this.textBoxNewName.ImeModeChanged += new System.EventHandler(this.textBoxNewName_ImeModeChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(210, 89);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(104, 89);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormEditRelWndName
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(322, 125);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxNewName);
			this.Controls.Add(this.labelRelationWnd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEditRelWndName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "対応ｳｨﾝﾄﾞｳ名編集 - ｷｰﾎﾞｰﾄﾞ編集";
			this.Load += new System.EventHandler(this.FormEditRelWndName_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region メンバー変数/メソッド
		/// <summary>
		/// [Public]変更する対応ウィンドウ名
		/// </summary>
		public string NewName = "";
		/// <summary>
		/// FormEditRelWndName Constructor.
		/// </summary>
		/// <param name="strName"></param>
		public FormEditRelWndName(string strName) {
			// InitializeComponent must run first; the name is only held here and reaches the text
			// box in the Load handler.
			InitializeComponent();
			// 名称を表示する
			NewName = strName;
		}
		#endregion

		#region イベントメソッド
		/// <summary>
		/// FormEditRelWndName Load event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormEditRelWndName_Load(object sender, System.EventArgs e) {
			try {
				this.AcceptButton = this.buttonOK;
				this.CancelButton = this.buttonCancel;

				// IMEオン・オフ
				if (Program.s_bImeControl) {
					// With s_bImeControl set the form starts with the IME on, otherwise off;
					// SetImeMode later falls back to this form-level mode.
					this.ImeMode = ImeMode.On;
				} else {
					this.ImeMode = ImeMode.Off;
				}

				this.textBoxNewName.Text = NewName;
			} catch (Exception ex) {
				// Any failure during setup is logged and the dialog closes before the user can
				// edit.
				ComApi.OutputEventLog(ex);
				this.Close();
			}
		}
		/// <summary>
		/// OKボタン Click event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			try {
				// ｳｨﾝﾄﾞｳ名称がﾌﾞﾗﾝｸだったらｴﾗｰ
				if (this.textBoxNewName.Text.Equals("")) {
					// エラーメッセージ表示
					MessageBox.Show("ｳｨﾝﾄﾞｳ名称を入力してください。", Program.TITLE, MessageBoxButtons.OK);
					// Only an exactly empty string is rejected, so a name of spaces passes;
					// returning keeps the dialog open with focus back in the box.
					this.textBoxNewName.Focus();
					return;
				}

				// Within this class NewName is written only here after the constructor, so
				// cancelling leaves the starting name in place.
				this.NewName = this.textBoxNewName.Text;
				// The OK button has no DialogResult of its own, so it is set here; Cancel closes
				// through the DialogResult.Cancel set on its button.
				this.DialogResult = DialogResult.OK;
				this.Close();
			} catch (Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}
		/// <summary>
		/// 名称入力欄Enter event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxNewName_Enter(object sender, System.EventArgs e) {
			SetImeMode();
		}
		/// <summary>
		/// 名称入力欄ImeModeChanged event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxNewName_ImeModeChanged(object sender, System.EventArgs e) {
			// Copies the box's IME mode to the form, so the mode SetImeMode falls back to follows
			// the last change made in the box.
			this.ImeMode = this.textBoxNewName.ImeMode;
		}
		#endregion

		#region privateメソッド
		/// <summary>
		/// IMEオン・オフ.
		/// </summary>
		private void SetImeMode() {
			if (Program.s_bImeControl) {
				this.textBoxNewName.ImeMode = ImeMode.On;
			} else {
				// Without IME control the box takes the form's mode, which is Off from Load unless
				// a change in the box has since been copied onto the form.
				this.textBoxNewName.ImeMode = this.ImeMode;
			}
		}
		#endregion
	}
}
