/*
 * Asks for the size of a new keyboard's key grid as a number of rows and columns, and returns it
 * through the public XSize and YSize fields. Load replaces the designer's limits and defaults with
 * ComDefine values. OK runs CheckValue, copies both values, sets DialogResult to OK and closes.
 * Cancel, or any other way of closing, leaves DialogResult as Cancel, so callers should read the
 * sizes only after an OK result.
 */
using System;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetKb
{
	/// <summary>
	/// ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ新規作成画面のｸﾗｽ。
	/// </summary>
	public partial class FormMakeNewKb : Form
	{
		/// <summary>
		/// 横ｻｲｽﾞ取得
		/// </summary>
		public int XSize = 1;
		/// <summary>
		/// 縦ｻｲｽﾞ取得
		/// </summary>
		public int YSize = 1;

		/// <summary>
		/// ｺﾝｽﾄﾗｸﾀ
		/// </summary>
		public FormMakeNewKb()
		{
			InitializeComponent();
			// Set here so that closing by the title bar or through a Load error reports Cancel.
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// ﾌｫｰﾑﾛｰﾄﾞ時の処理
		/// </summary>
		/// <param name="sender">ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄへの参照</param>
		/// <param name="e">ｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
		private void FormMakeNewKb_Load(object sender, EventArgs e)
		{
			try
			{
				this.AcceptButton = this.buttonOK;
				this.CancelButton = this.buttonCancel;
				// Maximum must be set before Value, because NumericUpDown throws when Value falls
				// outside Minimum to Maximum, and the designer's limits of 48 and 64 might not
				// hold the defaults.
				this.numericUpDownKeyNumY.Maximum = ComDefine.MAX_CNT_KEY_Y;
				this.numericUpDownKeyNumX.Maximum = ComDefine.MAX_CNT_KEY_X;
				this.numericUpDownKeyNumY.Value = ComDefine.DEF_CNT_KEY_Y;
				this.numericUpDownKeyNumX.Value = ComDefine.DEF_CNT_KEY_X;
			}
			catch (Exception ex)
			{
				// A failed Load only logs and closes, so the caller sees the Cancel result set in
				// the constructor.
				ComApi.OutputEventLog(ex);
				this.Close();
			}
		}
		/// <summary>
		/// OKﾎﾞﾀﾝｸﾘｯｸ時の処理
		/// </summary>
		/// <param name="sender">ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄへの参照</param>
		/// <param name="e">ｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// 値ﾁｪｯｸ
				if (!CheckValue())
				{
					return;
				}
				//格納・更新
				XSize = (int)this.numericUpDownKeyNumX.Value;
				YSize = (int)this.numericUpDownKeyNumY.Value;

				//本画面終了
				this.DialogResult = DialogResult.OK;
				// DialogResult is set to OK before Close so that ShowDialog returns OK.
				this.Close();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}
		/// <summary>
		/// ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ時の処理
		/// </summary>
		/// <param name="sender">ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄへの参照</param>
		/// <param name="e">ｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}

		#region 値ﾁｪｯｸ
		/// <summary>
		/// 値ﾁｪｯｸ
		/// </summary>
		/// <returns>返却値</returns>
		private bool CheckValue()
		{
			try
			{

				// Text can be empty while Value still holds the last valid number, so an emptied
				// field is rejected instead of being quietly used.
				if (this.numericUpDownKeyNumY.Text.Equals(""))
				{
					ShowErrMsg();
					this.numericUpDownKeyNumY.Focus();
					return false;
				}
				if (this.numericUpDownKeyNumX.Text.Equals(""))
				{
					ShowErrMsg();
					this.numericUpDownKeyNumX.Focus();
					return false;
				}
				// Each axis is already held to its own range, so only the product is checked; for
				// example, 10 rows × 20 columns gives 200 keys against MAX_CNT_KEY_ALL.
				if (this.numericUpDownKeyNumY.Value * this.numericUpDownKeyNumX.Value > ComDefine.MAX_CNT_KEY_ALL)
				{
					ShowErrMsg();
					this.numericUpDownKeyNumY.Focus();
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
				// Any exception counts as invalid input, so OK never closes on unchecked values.
				return false;
			}
		}
		/// <summary>
		/// ｴﾗｰﾒｯｾｰｼﾞ表示
		/// </summary>
		private void ShowErrMsg()
		{
			// The message uses the same ComDefine limits that Load applied, so the text matches
			// the ranges that are enforced.
			MessageBox.Show("ｷｰの数が不正です。以下の範囲で設定してください。" + "\r\n"
					  + "縦:1～" + ComDefine.MAX_CNT_KEY_Y.ToString() + " 横:1～" + ComDefine.MAX_CNT_KEY_X.ToString() + " (但し、縦×横は" + ComDefine.MAX_CNT_KEY_ALL.ToString() + "以下)"
					  , "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
		}
		#endregion
		/// <summary>
		/// 縦ND Leave時の処理
		/// </summary>
		/// <param name="sender">ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄへの参照</param>
		/// <param name="e">ｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
		private void numericUpDownKeyNumY_Leave(object sender, EventArgs e)
		{
			try
			{
				if (this.numericUpDownKeyNumY.Text.Equals(""))
				{
					// Refills the cleared text with the value that is still held, so the field
					// shows the number that would be used.
					this.numericUpDownKeyNumY.Text = this.numericUpDownKeyNumY.Value.ToString();
				}
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}
		/// <summary>
		/// 横ND Leave時の処理
		/// </summary>
		/// <param name="sender">ｲﾍﾞﾝﾄ発生ｵﾌﾞｼﾞｪｸﾄへの参照</param>
		/// <param name="e">ｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
		private void numericUpDownKeyNumX_Leave(object sender, EventArgs e)
		{
			try
			{
				if (this.numericUpDownKeyNumX.Text.Equals(""))
				{
					this.numericUpDownKeyNumX.Text = this.numericUpDownKeyNumX.Value.ToString();
				}
			}
			catch (Exception ex)
			{
				ComApi.OutputEventLog(ex);
			}
		}
	}

}
