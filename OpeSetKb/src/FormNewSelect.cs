/*
 * Lets the user choose how to create a new keyboard: by wizard, from a standard keyboard, or by
 * referencing one in a set. OK hides this dialog and opens the matching child dialog modally. If
 * the child returns OK, its result is copied into a public field, this dialog returns OK and
 * closes. Any other child result shows this dialog again so another choice can be made. The caller
 * reads the field that matches the choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpeLib;         //共通クラス
using OpeCtrlLib;     // 操作ＯＣＸ−ＤＬＬ用クラス

namespace OpeSetKb
{
	/// <summary>
	/// FormNewSelect の概要の説明です。
	/// </summary>
	public class FormNewSelect : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.GroupBox groupBoxForChoice;
		private System.Windows.Forms.RadioButton radioButtonWizard;
		private System.Windows.Forms.RadioButton radioButtonStd;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.RadioButton radioButtonRef;
		/// <summary>
		/// Only the field for the chosen method is filled; the others keep 0 or an empty string.
		/// </summary>
		public int XSize;
		public int YSize;
		public string StdKbdPath = "";
		public string RefKbdPath = "";

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewSelect));
			this.labelMessage = new System.Windows.Forms.Label();
			this.groupBoxForChoice = new System.Windows.Forms.GroupBox();
			this.radioButtonRef = new System.Windows.Forms.RadioButton();
			this.radioButtonStd = new System.Windows.Forms.RadioButton();
			this.radioButtonWizard = new System.Windows.Forms.RadioButton();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();

			this.groupBoxForChoice.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.AutoSize = true;
			this.labelMessage.Location = new System.Drawing.Point(12, 9);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(248, 12);
			this.labelMessage.TabIndex = 0;
			this.labelMessage.Text = "新しいｷｰﾎﾞｰﾄﾞを作成する方法を選択してください。";
			// 
			// groupBoxForChoice
			// 
			this.groupBoxForChoice.Controls.Add(this.radioButtonRef);
			this.groupBoxForChoice.Controls.Add(this.radioButtonStd);
			this.groupBoxForChoice.Controls.Add(this.radioButtonWizard);
			this.groupBoxForChoice.Location = new System.Drawing.Point(14, 24);
			this.groupBoxForChoice.Name = "groupBoxForChoice";
			this.groupBoxForChoice.Size = new System.Drawing.Size(192, 93);
			this.groupBoxForChoice.TabIndex = 1;
			this.groupBoxForChoice.TabStop = false;
			// 
			// radioButtonRef
			// 
			this.radioButtonRef.AutoSize = true;
			this.radioButtonRef.Location = new System.Drawing.Point(15, 62);
			this.radioButtonRef.Name = "radioButtonRef";
			this.radioButtonRef.Size = new System.Drawing.Size(163, 16);
			this.radioButtonRef.TabIndex = 2;
			this.radioButtonRef.TabStop = true;
			this.radioButtonRef.Text = "セット内のｷｰﾎﾞｰﾄﾞを参照(&R)";
			this.radioButtonRef.UseVisualStyleBackColor = true;
			// 
			// radioButtonStd
			// 
			this.radioButtonStd.AutoSize = true;
			this.radioButtonStd.Location = new System.Drawing.Point(15, 40);
			this.radioButtonStd.Name = "radioButtonStd";
			this.radioButtonStd.Size = new System.Drawing.Size(148, 16);
			this.radioButtonStd.TabIndex = 1;
			this.radioButtonStd.Text = "標準ｷｰﾎﾞｰﾄﾞから作成(&S)";
			this.radioButtonStd.UseVisualStyleBackColor = true;
			// 
			// radioButtonWizard
			// 
			this.radioButtonWizard.AutoSize = true;
			this.radioButtonWizard.Checked = true;
			this.radioButtonWizard.Location = new System.Drawing.Point(15, 18);
			this.radioButtonWizard.Name = "radioButtonWizard";
			this.radioButtonWizard.Size = new System.Drawing.Size(115, 16);
			this.radioButtonWizard.TabIndex = 0;
			this.radioButtonWizard.TabStop = true;
			this.radioButtonWizard.Text = "ｳｨｻﾞｰﾄﾞで作成(&W)";
			this.radioButtonWizard.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(135, 136);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(29, 136);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 24);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormNewSelect
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(264, 172);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxForChoice);
			this.Controls.Add(this.labelMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNewSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新規作成方法選択 - ｷｰﾎﾞｰﾄﾞ編集";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNewSelect_FormClosing);
			this.Load += new System.EventHandler(this.FormNewSelect_Load);
			this.groupBoxForChoice.ResumeLayout(false);
			this.groupBoxForChoice.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		// コンストラクタ
		public FormNewSelect()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 　ロードイベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">引数</param> 
		/// <returns></returns>
		private void FormNewSelect_Load(object sender, System.EventArgs e)
		{
			try
			{
				//デフォルトボタンの設定
				this.AcceptButton = this.buttonOK;
				// Esc clicks Cancel, which just closes the dialog.
				this.CancelButton = this.buttonCancel;
			}
			catch(Exception exc)
			{
				OpeLib.ComApi.OutputEventLog(exc);
				this.Close();
			}
		}

		/// <summary>
		/// 　ウィンドウが閉じる前のイベント処理
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">引数</param> 
		/// <returns></returns>
		private void FormNewSelect_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// 　ＯＫボタンクリックイベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">ボタンイベント引数</param> 
		/// <returns></returns>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Hidden rather than closed so it can reappear if the child dialog is cancelled.
				this.Visible = false;
				if (this.radioButtonWizard.Checked == true)
				{
					//キーフォーム作成
					FormMakeNewKb clsFormNewKbWizard = new FormMakeNewKb();
					System.Windows.Forms.DialogResult drFormNewKbWizardResult = clsFormNewKbWizard.ShowDialog();

					//キャンセルで戻ってきた場合
					if (DialogResult.OK != drFormNewKbWizardResult)
					{
						//自らを表示
						this.Visible = true;
						//フォームを使用解除
						clsFormNewKbWizard.Dispose();
					}
					else
					{
						// The size values are read from the wizard before it is disposed.
						this.XSize = clsFormNewKbWizard.XSize;
						this.YSize = clsFormNewKbWizard.YSize;
						// Setting DialogResult on a modal dialog makes ShowDialog return OK to the
						// caller.
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
						//フォームを使用解除
						clsFormNewKbWizard.Dispose();
						this.Close();
					}
				}
				else if(this.radioButtonStd.Checked == true)
				{
					//標準ｷｰﾎﾞｰﾄﾞから作成フォーム表示
					FormMakeStandardKb clsFormNewKbStd = new FormMakeStandardKb();
					System.Windows.Forms.DialogResult drFormNewKbStdResult = clsFormNewKbStd.ShowDialog();
					//戻すか？
					if (DialogResult.OK != drFormNewKbStdResult)
					{
						//自らを表示
						this.Visible = true;
						//フォームを使用解除
						clsFormNewKbStd.Dispose();
					}
					else
					{
						this.StdKbdPath = clsFormNewKbStd.StdKbdPath;
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
						//フォームを使用解除
						clsFormNewKbStd.Dispose();
						this.Close();
					}
				}
				else if(this.radioButtonRef.Checked == true)
				{
					//データ参照フォーム表示
					FormRefKbd clsFormRefKb = new FormRefKbd();
					System.Windows.Forms.DialogResult drFormRefKbdResult = clsFormRefKb.ShowDialog();

					// Any result other than OK, including closing the child window, counts as
					// going back.
					if (DialogResult.OK != drFormRefKbdResult)
					{
						//自らを表示
						this.Visible = true;
						//フォームを使用解除
						clsFormRefKb.Dispose();
					}
					else
					{
						this.RefKbdPath = clsFormRefKb.m_strKbdFile;
						this.DialogResult = System.Windows.Forms.DialogResult.OK;
						//フォームを使用解除
						clsFormRefKb.Dispose();
						this.Close();
					}
				}
			}
			catch(Exception exc)
			{
				OpeLib.ComApi.OutputEventLog(exc);
			}
		}

		/// <summary>
		/// 　キャンセルボタンクリックイベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">ボタンイベント引数</param> 
		/// <returns></returns>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Closing a modal dialog without a DialogResult makes ShowDialog return Cancel.
				this.Close();
			}
			catch(Exception exc)
			{
				OpeLib.ComApi.OutputEventLog(exc);
			}
		}
	}
}
