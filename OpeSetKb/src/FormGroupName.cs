/*
 * Dialog for editing a group name and, optionally, a recorded sound file used for reading it
 * aloud. The caller sets GroupName, RecFileName, RecFileUse and RecFileAvailable before showing
 * it, and the Load handler copies them into the controls. The browse button fills the path box. OK
 * validates the input and may pass a file from another folder to ComApi, asking for a new name if
 * one clashes. It then writes the fields back and sets DialogResult to OK; any other way out
 * reports Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using OpeLib;

namespace OpeSetKb
{
	/// <summary>
	/// ｸﾞﾙｰﾌﾟ名設定画面表示クラスです。
	/// </summary>
	public class FormGroupName : System.Windows.Forms.Form
	{
		/// <summary>
		/// Input only: when false the checkbox is disabled, so the user cannot change RecFileUse
		/// here.
		/// </summary>
		public bool		RecFileAvailable;
		/// <summary>
		/// In/out: initial checkbox state, written back from the checkbox on OK.
		/// </summary>
		public bool		RecFileUse;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelGroupName;
		private System.Windows.Forms.TextBox textBoxGroupName;
		private System.Windows.Forms.CheckBox checkBoxRecUse;
		private System.Windows.Forms.Label labelRecFile;
		private System.Windows.Forms.TextBox textBoxRecFilePath;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonRefRecFile;

		/// <summary>
		/// In/out: the caller's values are shown on Load and replaced on OK; RecFileName becomes ""
		/// when the checkbox is off.
		/// </summary>
		public string	GroupName			= "";
		public string	RecFileName			= "";

		/// <summary>
		/// フォームの新しいインスタンスを、初期化します。
		/// </summary>
		public FormGroupName()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
              // Cancel is the default result, so closing by the title bar or Esc reports Cancel;
              // buttonOK has no DialogResult of its own, so only buttonOK_Click can change this.
              DialogResult = DialogResult.Cancel;
		}

		private void FormGroupName_Load(object sender, EventArgs e)
		{
			try {
				//ボタンAcceptボタン/キャンセルボタンを設定する
				this.AcceptButton = this.buttonOK;
				this.CancelButton = this.buttonCancel;

				//IME有効化定義
				if (Program.s_bImeControl) {
					this.ImeMode	= ImeMode.On;
				}
				else {
					this.ImeMode	= ImeMode.Off;
				}

				//初期状態設定
				this.checkBoxRecUse.Enabled			= this.RecFileAvailable;
				this.textBoxGroupName.Text			= this.GroupName;
				this.textBoxRecFilePath.Text		= this.RecFileName;
				this.checkBoxRecUse.Checked			= this.RecFileUse;
				this.labelRecFile.Enabled			= this.checkBoxRecUse.Checked;
				this.textBoxRecFilePath.Enabled		= this.checkBoxRecUse.Checked;
				this.buttonRefRecFile.Enabled		= this.checkBoxRecUse.Checked;

				this.textBoxGroupName.Focus();
			}
			catch(Exception ex)
			{
				//イベントログ登録
				ComApi.OutputEventLog(ex);

				// A failed Load closes the dialog, which then reports Cancel.
				Close();
				return;
			}
		}

		private void buttonRefRecFile_Click(object sender, EventArgs e)
		{
			try {
				//録音ﾌｧｲﾙ保存ﾌｫﾙﾀﾞ情報
				string strRecPath = Program.s_SetRootPath + "\\Sound";

				//OpenFileDialogオブジェクトを作成
				OpenFileDialog ofd = new OpenFileDialog();

				//起動ﾌｫﾙﾀﾞ設定
				ofd.InitialDirectory = strRecPath;

				//ﾌｧｲﾙ名はｸﾘｱ
				ofd.FileName = "";

				//ﾌｨﾙﾀ設定
				ofd.Filter = "Windowsｳｪﾌﾞ(*.wav)|*.wav";

				//存在するファイル名を指定する
				ofd.CheckFileExists = true;
				//存在するパスを指定しないときにエラーを表示する
				ofd.CheckPathExists = true;
			
				//ダイアログを表示する
				if(ofd.ShowDialog()
					!= DialogResult.OK)
				{
					//[ｷｬﾝｾﾙ]が押された
					return;
				}

				//選択されたﾌｧｲﾙﾊﾟｽを表示する
				string strFilePath = ofd.FileName;
				
				//OpenFileDialogオブジェクトを破棄
				ofd.Dispose();

				// Example: with root C:\Set, picking C:\Set\Sound\a.wav stores "a.wav", while
				// C:\Other\a.wav or a subfolder of Sound keeps the full path; Equals is
				// case-sensitive.
				string strDirPath = Path.GetDirectoryName(strFilePath);
				if (strDirPath.Equals(strRecPath)) {
					this.textBoxRecFilePath.Text = Path.GetFileName(strFilePath);
				}
				else {
					this.textBoxRecFilePath.Text = strFilePath;
				}
			}
			catch(Exception ex)
			{
				//イベントログ登録
				ComApi.OutputEventLog(ex);
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try {
				string strSubDirPath	= string.Empty;
				SubDirListInfo subInfo	= new SubDirListInfo();
				bool b;

				//ｸﾞﾙｰﾌﾟ名 入力ﾁｪｯｸ
				if (this.textBoxGroupName.Text.Equals(""))
				{
					MessageBox.Show("ｸﾞﾙｰﾌﾟ名を入力して下さい。", Program.TITLE, MessageBoxButtons.OK);
					this.textBoxGroupName.Focus();
					return;
				}
				// 録音ﾌｧｲﾙ名 入力ﾁｪｯｸ
				if ((this.checkBoxRecUse.Checked) && (this.textBoxRecFilePath.Text.Equals("")))
				{
					MessageBox.Show("録音ﾌｧｲﾙ名を入力して下さい。", Program.TITLE, MessageBoxButtons.OK);
					this.textBoxRecFilePath.Focus();
					return;
				}
				//同一ﾌｧｲﾙ存在ﾁｪｯｸ(録音ﾌｧｲﾙ)
				if (this.checkBoxRecUse.Checked) {
					string strFilePath = this.textBoxRecFilePath.Text;
					string strDirPath = Path.GetDirectoryName(strFilePath);
					// A bare name such as "a.wav" has an empty directory part and skips this block
					// entirely.
					if (!strDirPath.Equals("")) {
						//指定ﾌｧｲﾙ存在 ﾁｪｯｸ
						subInfo.strFile = strFilePath;
						b = ComApi.GetSubDirListInfo(Program.s_SetRootPath + "\\Sound", ref subInfo);
						// Only when the lookup returns false is a target name chosen and the entry
						// recorded with SetSubDirListInfo.
						if (!b) {
							//ﾌｧｲﾙ存在する場合は、ﾌｧｲﾙ名称の確認を行う
							string strConfirmPath = Program.s_SetRootPath + "\\Sound" +"\\" + Path.GetFileName(strFilePath);
							// A same-named file already in Sound triggers FormConfirmCopy to ask
							// for another name; cancelling it leaves this dialog open with nothing
							// saved.
							if(File.Exists(strConfirmPath)){
								//確認ﾀﾞｲｱﾛｸﾞ生成
								FormConfirmCopy fcc = new FormConfirmCopy();
								fcc.SrcFilePath		= strFilePath;
								fcc.FolderPath		= Program.s_SetRootPath + "\\Sound";
								fcc.DefFileName		= Path.GetFileName(strFilePath);
								DialogResult dr		= fcc.ShowDialog();
								if (dr == DialogResult.Cancel) {
									//ﾌｧｲﾙ上書き確認 はｷｬﾝｾﾙされた場合は、終了する
									return;
								}
								// NewFileName is read before Dispose.
								strSubDirPath			= fcc.NewFileName;		//入力されたﾌｧｲﾙ名称を保持
								fcc.Dispose();
							}
							else {
								strSubDirPath			= Path.GetFileName(strFilePath);
							}
							subInfo.strFileName		= strSubDirPath;
							subInfo.bCopy			= false;
							b = ComApi.SetSubDirListInfo(Program.s_SetRootPath + "\\Sound", ref subInfo);
						}
					}
				}

				//ｸﾞﾙｰﾌﾟ名情報保持
				this.GroupName = this.textBoxGroupName.Text;
				this.RecFileUse = this.checkBoxRecUse.Checked;
				if (this.checkBoxRecUse.Checked) {
					// The box text is stored as-is; strSubDirPath is passed only to ComApi.
					this.RecFileName = this.textBoxRecFilePath.Text;
				}
				else {
					this.RecFileName = "";
				}

                // Reached only after every check passes; setting DialogResult closes the modal
                // dialog.
                DialogResult = DialogResult.OK;
            }
			catch(Exception ex)
			{
				//イベントログ登録
				ComApi.OutputEventLog(ex);
			}
		}

		/// <summary>
		/// Keeps the label, path box and browse button enabled in step with the checkbox.
		/// </summary>
		private void checkBoxRecUse_CheckedChanged(object sender, EventArgs e)
		{
			this.labelRecFile.Enabled			= this.checkBoxRecUse.Checked;
			this.textBoxRecFilePath.Enabled		= this.checkBoxRecUse.Checked;
			this.buttonRefRecFile.Enabled		= this.checkBoxRecUse.Checked;
		}

		private void textBoxGroupName_Enter(object sender, EventArgs e)
		{
			SetImeMode();
		}

		private void textBoxRecFilePath_Enter(object sender, EventArgs e)						
		{
			SetImeMode();
		}

		/// <summary>
		/// Copies the box's IME mode to the form so that SetImeMode's else branch later restores
		/// the last mode used.
		/// </summary>
		private void textBoxGroupName_ImeModeChanged(object sender, EventArgs e)
		{
			this.ImeMode			= this.textBoxGroupName.ImeMode;
		}

		private void textBoxRecFilePath_ImeModeChanged(object sender, EventArgs e)
		{
			this.ImeMode			= this.textBoxRecFilePath.ImeMode;
		}

		// IME制御
		private void SetImeMode()
		{
			//IME有効化ﾁｪｯｸ
			if (Program.s_bImeControl) {
				this.textBoxGroupName.ImeMode = ImeMode.On;
				this.textBoxRecFilePath.ImeMode = ImeMode.On;
			}
			else {
				// When IME control is off, both boxes take the form's mode, which Load set to Off
				// and the ImeModeChanged handlers keep updating.
				this.textBoxGroupName.ImeMode = this.ImeMode;
				this.textBoxRecFilePath.ImeMode = this.ImeMode;
			}

		}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGroupName));
			this.labelGroupName = new System.Windows.Forms.Label();
			this.textBoxGroupName = new System.Windows.Forms.TextBox();
			this.checkBoxRecUse = new System.Windows.Forms.CheckBox();
			this.labelRecFile = new System.Windows.Forms.Label();
			this.textBoxRecFilePath = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonRefRecFile = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelGroupName
			// 
			this.labelGroupName.AutoSize = true;
			this.labelGroupName.Location = new System.Drawing.Point(12, 23);
			this.labelGroupName.Name = "labelGroupName";
			this.labelGroupName.Size = new System.Drawing.Size(74, 12);
			this.labelGroupName.TabIndex = 0;
			this.labelGroupName.Text = "ｸﾞﾙｰﾌﾟ名(&N)：";
			// 
			// textBoxGroupName
			// 
			this.textBoxGroupName.Location = new System.Drawing.Point(109, 20);
			this.textBoxGroupName.Name = "textBoxGroupName";
			this.textBoxGroupName.Size = new System.Drawing.Size(202, 19);
			this.textBoxGroupName.TabIndex = 1;
			this.textBoxGroupName.Enter += new System.EventHandler(this.textBoxGroupName_Enter);
			this.textBoxGroupName.ImeModeChanged += new System.EventHandler(this.textBoxGroupName_ImeModeChanged);
			// 
			// checkBoxRecUse
			// 
			this.checkBoxRecUse.AutoSize = true;
			this.checkBoxRecUse.Location = new System.Drawing.Point(14, 58);
			this.checkBoxRecUse.Name = "checkBoxRecUse";
			this.checkBoxRecUse.Size = new System.Drawing.Size(199, 16);
			this.checkBoxRecUse.TabIndex = 2;
			this.checkBoxRecUse.Text = "読み上げに録音ﾌｧｲﾙを使用する(&W)";
			this.checkBoxRecUse.UseVisualStyleBackColor = true;
			this.checkBoxRecUse.CheckedChanged += new System.EventHandler(this.checkBoxRecUse_CheckedChanged);
			// 
			// labelRecFile
			// 
			this.labelRecFile.AutoSize = true;
			this.labelRecFile.Enabled = false;
			this.labelRecFile.Location = new System.Drawing.Point(12, 90);
			this.labelRecFile.Name = "labelRecFile";
			this.labelRecFile.Size = new System.Drawing.Size(91, 12);
			this.labelRecFile.TabIndex = 3;
			this.labelRecFile.Text = "録音ﾌｧｲﾙ名(&V)：";
			// 
			// textBoxRecFilePath
			// 
			this.textBoxRecFilePath.Enabled = false;
			this.textBoxRecFilePath.Location = new System.Drawing.Point(109, 87);
			this.textBoxRecFilePath.Name = "textBoxRecFilePath";
			this.textBoxRecFilePath.Size = new System.Drawing.Size(202, 19);
			this.textBoxRecFilePath.TabIndex = 4;
			this.textBoxRecFilePath.Enter += new System.EventHandler(this.textBoxRecFilePath_Enter);
			this.textBoxRecFilePath.ImeModeChanged += new System.EventHandler(this.textBoxRecFilePath_ImeModeChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(317, 123);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(211, 123);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 24);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonRefRecFile
			// 
			this.buttonRefRecFile.Enabled = false;
			this.buttonRefRecFile.Location = new System.Drawing.Point(317, 84);
			this.buttonRefRecFile.Name = "buttonRefRecFile";
			this.buttonRefRecFile.Size = new System.Drawing.Size(100, 24);
			this.buttonRefRecFile.TabIndex = 5;
			this.buttonRefRecFile.Text = "参照(&F)";
			this.buttonRefRecFile.UseVisualStyleBackColor = true;
			this.buttonRefRecFile.Click += new System.EventHandler(this.buttonRefRecFile_Click);
			// 
			// FormGroupName
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(430, 159);
			this.Controls.Add(this.buttonRefRecFile);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxRecFilePath);
			this.Controls.Add(this.labelRecFile);
			this.Controls.Add(this.checkBoxRecUse);
			this.Controls.Add(this.textBoxGroupName);
			this.Controls.Add(this.labelGroupName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGroupName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ｸﾞﾙｰﾌﾟ名設定 - ｷｰﾎﾞｰﾄﾞ編集";
			this.Load += new System.EventHandler(this.FormGroupName_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
