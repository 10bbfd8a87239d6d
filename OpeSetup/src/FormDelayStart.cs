using System;
using System.Windows.Forms;
using Microsoft.Win32;
using OpeLib;

namespace OpeSetup
{
	/// <summary>
	/// ｵﾍﾟﾚｰﾄﾅﾋﾞ起動調整画面
	/// ｵﾍﾟﾚｰﾄﾅﾋﾞは起動時、CPU使用率がこの値(%)を下回るまで待ちます(0:待たない)。
	/// 値はﾚｼﾞｽﾄﾘ(ｵﾍﾟﾚｰﾄﾅﾋﾞ TT)の DelayStart に保存します。
	/// </summary>
	public class FormDelayStart : Form
	{
		private const string DELAYSTARTNAME = "DelayStart";

		private Label labelGuide;
		private NumericUpDown numericUpDownUsage;
		private Label labelUnit;
		private Button buttonOK;
		private Button buttonCancel;

		public FormDelayStart()
		{
			this.labelGuide = new Label();
			this.numericUpDownUsage = new NumericUpDown();
			this.labelUnit = new Label();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.labelGuide.AutoSize = true;
			this.labelGuide.Location = new System.Drawing.Point( 12, 12 );
			this.labelGuide.Text = "起動時、CPU使用率が次の値を下回るまで待ちます(0:待たない)。";
			this.numericUpDownUsage.Location = new System.Drawing.Point( 14, 36 );
			this.numericUpDownUsage.Size = new System.Drawing.Size( 60, 19 );
			// The default Minimum of 0 and no decimals keep the value within 0–100, so the uint
			// cast on save never sees a negative.
			this.numericUpDownUsage.Maximum = 100;
			this.labelUnit.AutoSize = true;
			this.labelUnit.Location = new System.Drawing.Point( 80, 39 );
			this.labelUnit.Text = "%";
			// Because OK carries DialogResult.OK, the dialog closes after the click handler runs;
			// saving lives in that handler.
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 174, 70 );
			this.buttonOK.Size = new System.Drawing.Size( 100, 24 );
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler( this.buttonOK_Click );
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 280, 70 );
			this.buttonCancel.Size = new System.Drawing.Size( 100, 24 );
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.ClientSize = new System.Drawing.Size( 392, 106 );
			this.Controls.AddRange( new Control[] { this.labelGuide, this.numericUpDownUsage, this.labelUnit, this.buttonOK, this.buttonCancel } );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "ｵﾍﾟﾚｰﾄﾅﾋﾞ起動調整 - " + Program.TITLE;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;

			// 未設定(uint.MaxValue)は0扱い
			uint uiUsage = ComApi.GetRegistryDWord( Registry.CurrentUser, ComDefine.REGKEY_OPENAVI, DELAYSTARTNAME );
			// Any stored value above 100, not only the unset marker, is shown as 0.
			this.numericUpDownUsage.Value = ( uiUsage <= 100 ) ? uiUsage : 0;
		}

		private void buttonOK_Click( object sender, EventArgs e )
		{
			// Written on every OK, even when the value is unchanged, so an unset entry becomes
			// explicit.
			ComApi.SetRegistryDWord( Registry.CurrentUser, ComDefine.REGKEY_OPENAVI, DELAYSTARTNAME, (uint)this.numericUpDownUsage.Value );
		}
	}
}
