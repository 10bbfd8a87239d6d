/*
 * Lets the user resize a keyboard layout, both in dots and in keys per column and row. The
 * constructor keeps the four starting values, and the Load handler sets each spinner's range and
 * then its value. OK runs CheckValue before copying the spinners into the public KbdSize and
 * KeyNum and closing with DialogResult.OK. CheckValue rejects cleared fields and a key grid that
 * is too large, and asks for confirmation when either key count shrinks. The Leave handlers put a
 * cleared spinner's text back to its last value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpeCtrlLib;
using OpeLib;

namespace OpeSetKb {
	/// <summary>
	/// FormSetSize の概要の説明です。
	/// </summary>
	public class FormSetSize : System.Windows.Forms.Form {
		#region コントロール配置に必要な変数
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// サイズ Label.
		/// </summary>
		private System.Windows.Forms.Label labelSize;
		/// <summary>
		/// 縦 Label.
		/// </summary>
		private System.Windows.Forms.Label labelSizeX;
		/// <summary>
		/// 横 NumericUpDown.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownSizeX;
		/// <summary>
		/// ドット Label.
		/// </summary>
		private System.Windows.Forms.Label labelSizeDotX;
		/// <summary>
		/// キー数 Label.
		/// </summary>
		private System.Windows.Forms.Label labelKeyNum;
		/// <summary>
		/// 横 NumericUpDown.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownKeyNumX;
		/// <summary>
		/// 横 Label.
		/// </summary>
		private System.Windows.Forms.Label labelKeyNumX;
		/// <summary>
		/// 縦 NumericUpDown.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownKeyNumY;
		/// <summary>
		/// 縦 Label.
		/// </summary>
		private System.Windows.Forms.Label labelKeyNumY;
		/// <summary>
		/// ドット Label.
		/// </summary>
		private System.Windows.Forms.Label labelSizeDotY;
		/// <summary>
		/// 縦 NumericUpDown.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownSizeY;
		/// <summary>
		/// 横 Label.
		/// </summary>
		private System.Windows.Forms.Label labelSizeY;
		/// <summary>
		/// キャンセル ボタン.
		/// </summary>
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// OK ボタン.
		/// </summary>
		private System.Windows.Forms.Button buttonOK;
		#endregion

		#region メンバー変数/メソッド
		/// <summary>
		/// サイズ変更される値(キーボードサイズ).
		/// </summary>
		public Size KbdSize = new Size(0, 0);
		/// <summary>
		/// キー数変更される値(キー数).
		/// </summary>
		public Size KeyNum = new Size(0, 0);
		/// <summary>
		/// 変更前サイズ(キーボードサイズY[ドット]).
		/// </summary>
		int iInitKbdSizeY;
		/// <summary>
		/// 変更前サイズ(キーボードサイズX[ドット]).
		/// </summary>
		int iInitKbdSizeX;
		/// <summary>
		/// 変更前サイズ(キー数Y).
		/// </summary>
		int iInitKeyNumY;
		/// <summary>
		/// 変更前サイズ(キー数X).
		/// </summary>
		int iInitKeyNumX;

		/// <summary>
		/// FormSetSize コンストラクタ
		/// </summary>
		/// <param name="iKbdSizeY"></param>
		/// <param name="iKbdSizeX"></param>
		/// <param name="iKeyNumY"></param>
		/// <param name="iKeyNumX"></param>
		public FormSetSize(int iKbdSizeY, int iKbdSizeX, int iKeyNumY, int iKeyNumX) {
			InitializeComponent();
			// The result starts as Cancel and only buttonOK_Click sets OK, so KbdSize and KeyNum
			// stay 0 by 0 unless OK succeeds.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

			// サイズ変更前の値セット
			iInitKbdSizeY = iKbdSizeY;
			iInitKbdSizeX = iKbdSizeX;
			// Besides seeding the spinners in Load, the starting key counts are what CheckValue
			// compares against to detect a shrinking grid.
			iInitKeyNumY = iKeyNumY;
			iInitKeyNumX = iKeyNumX;
		}
		#endregion

		#region イベントメソッド
		/// <summary>
		/// FormSetSize Load event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormSetSize_Load(object sender, System.EventArgs e) {
			try {
				this.AcceptButton = this.buttonOK;
				this.CancelButton = this.buttonCancel;

				// Ranges are set before each Value because a NumericUpDown throws when Value falls
				// outside Minimum to Maximum. The size spinners come from the designer with the
				// default 0 to 100 range, so a starting height of 300 would fail if Value were set
				// first.
				Rectangle rectScreenBounds = ComApi.GetAllScreenBounds();

				// Each dot size runs from the caption button size up to the matching dimension of
				// the rectangle from ComApi.GetAllScreenBounds.
				this.numericUpDownSizeY.Minimum = SystemInformation.CaptionButtonSize.Height;
				this.numericUpDownSizeY.Maximum = rectScreenBounds.Height;
				this.numericUpDownSizeY.Value = iInitKbdSizeY;
				this.numericUpDownSizeX.Minimum = SystemInformation.CaptionButtonSize.Width;
				this.numericUpDownSizeX.Maximum = rectScreenBounds.Width;
				this.numericUpDownSizeX.Value = iInitKbdSizeX;
				// Each key axis allows 1 to 64.
				this.numericUpDownKeyNumY.Minimum = 1;
				this.numericUpDownKeyNumY.Maximum = ComDefine.MAX_CNT_KEY_Y;
				this.numericUpDownKeyNumY.Value = iInitKeyNumY;
				this.numericUpDownKeyNumX.Minimum = 1;
				this.numericUpDownKeyNumX.Maximum = ComDefine.MAX_CNT_KEY_X;
				this.numericUpDownKeyNumX.Value = iInitKeyNumX;
			} catch (Exception ex) {
				// Any failure here, including a starting value outside its range, is logged and
				// the dialog closes before the user can edit.
				ComApi.OutputEventLog(ex);
				this.Close();
			}
		}
		/// <summary>
		/// OK ボタン Click event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			try {
				// CheckValue has already shown any message or confirmation; returning keeps the
				// dialog open.
				if (this.CheckValue() == false) {
					return;
				}

				// Width takes the X spinner and Height the Y spinner, for both the dot size and
				// the key counts.
				KbdSize.Width = (int)this.numericUpDownSizeX.Value;
				KbdSize.Height = (int)this.numericUpDownSizeY.Value;
				KeyNum.Width = (int)this.numericUpDownKeyNumX.Value;
				KeyNum.Height = (int)this.numericUpDownKeyNumY.Value;

				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			} catch (Exception exp) {
				ComApi.OutputEventLog(exp);
			}
		}
		/// <summary>
		/// キャンセル ボタン Click event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonCancel_Click(object sender, System.EventArgs e) {
			try {
				// Also reached by Esc, since Load makes this the CancelButton.
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.Close();
			} catch (Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}
		/// <summary>
		/// 入力値チェック.
		/// </summary>
		/// <returns></returns>
		private bool CheckValue() {
			try {
				// A NumericUpDown keeps its last Value when the user clears its text, so the text
				// itself is checked. The first empty field, in the order SizeY, SizeX, KeyNumY,
				// KeyNumX, gets the message and focus.
				if (this.numericUpDownSizeY.Text.Equals("")) {
					ShowSizeErrMsg();
					this.numericUpDownSizeY.Focus();
					return false;
				}
				if (this.numericUpDownSizeX.Text.Equals("")) {
					ShowSizeErrMsg();
					this.numericUpDownSizeX.Focus();
					return false;
				}
				if (this.numericUpDownKeyNumY.Text.Equals("")) {
					ShowKeyErrMsg();
					this.numericUpDownKeyNumY.Focus();
					return false;
				}
				if (this.numericUpDownKeyNumX.Text.Equals("")) {
					ShowKeyErrMsg();
					this.numericUpDownKeyNumX.Focus();
					return false;
				}
				// Each axis can be within its own maximum while the whole grid is not; the product
				// of both counts must not exceed ComDefine.MAX_CNT_KEY_ALL, and focus goes to the
				// Y count.
				if (this.numericUpDownKeyNumY.Value * this.numericUpDownKeyNumX.Value > ComDefine.MAX_CNT_KEY_ALL) {
					ShowKeyErrMsg();
					this.numericUpDownKeyNumY.Focus();
					return false;
				}

				// キーの数が変更前より減る場合は確認ダイアログ表示する
				if (this.numericUpDownKeyNumX.Value < this.iInitKeyNumX ||
					this.numericUpDownKeyNumY.Value < this.iInitKeyNumY) {
					// Either axis counts on its own: going from 4 by 3 to 8 by 2 asks for
					// confirmation because Y dropped, even though the key total rises from 12 to
					// 16.
					string strMsg = "ｷｰの数を減らすと設定されている内容が削除されます。よろしいですか？";
					System.Windows.Forms.DialogResult dlgRslt =
						System.Windows.Forms.MessageBox.Show(strMsg, "ｷｰﾎﾞｰﾄﾞ編集",
						System.Windows.Forms.MessageBoxButtons.OKCancel);
					// Cancelling the confirmation keeps the dialog open with the new values still
					// in the spinners.
					if (dlgRslt == System.Windows.Forms.DialogResult.Cancel) {
						return false;
					}
				}
			} catch (Exception exp) {
				// Any exception counts as a failed check, so the dialog stays open.
				ComApi.OutputEventLog(exp);
				return false;
			}
			return true;
		}
		/// <summary>
		/// サイズ不正メッセージ出力.
		/// </summary>
		private void ShowSizeErrMsg() {
			try {
				// The limits are read from the spinners themselves, so the message shows the
				// caption-button and screen bounds set in Load.
				string strMsg = "ｷｰﾎﾞｰﾄﾞｻｲｽﾞが不正です。以下の範囲で設定してください。\r\n" +
					"縦:" + this.numericUpDownSizeY.Minimum.ToString() + "～" + this.numericUpDownSizeY.Maximum.ToString()
					+ " 横:" + this.numericUpDownSizeX.Minimum.ToString() + "～" + this.numericUpDownSizeX.Maximum.ToString();

				System.Windows.Forms.MessageBox.Show(strMsg, "ｷｰﾎﾞｰﾄﾞ編集",
					System.Windows.Forms.MessageBoxButtons.OK);
			} catch (Exception exp) {
				ComApi.OutputEventLog(exp);
			}
		}
		/// <summary>
		/// キー数不正メッセージ出力.
		/// </summary>
		private void ShowKeyErrMsg() {
			// Unlike the size message, these limits come from the ComDefine constants that Load
			// also uses as spinner maximums. There is no try block here, so an exception reaches
			// the catch in CheckValue.
			string strMsg = "ｷｰの数が不正です。以下の範囲で設定してください。\r\n" +
				"縦:1～" + ComDefine.MAX_CNT_KEY_Y.ToString() + " 横:1～" + ComDefine.MAX_CNT_KEY_X.ToString() + " (但し、縦×横は" + ComDefine.MAX_CNT_KEY_ALL.ToString() + "以下)";

			System.Windows.Forms.MessageBox.Show(strMsg, "ｷｰﾎﾞｰﾄﾞ編集",
				System.Windows.Forms.MessageBoxButtons.OK);
		}
		/// <summary>
		/// キーボードサイズY.
		/// 編集が終了したとき、空のままだったら直前の値を入れる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSizeY_Leave(object sender, System.EventArgs e) {
			try {
				if (this.numericUpDownSizeY.Text.Equals("")) {
					// Restores the cleared text from the Value the control kept, so text and value
					// agree again; the other three Leave handlers do the same for their own
					// spinners.
					this.numericUpDownSizeY.Text = this.numericUpDownSizeY.Value.ToString();
				}
			} catch (Exception exp) {
				ComApi.OutputEventLog(exp);
			}
		}
		/// <summary>
		/// キーボードサイズX.
		/// 編集が終了したとき、空のままだったら直前の値を入れる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownSizeX_Leave(object sender, System.EventArgs e) {
			try {
				if (this.numericUpDownSizeX.Text.Equals("")) {
					this.numericUpDownSizeX.Text = this.numericUpDownSizeX.Value.ToString();
				}
			} catch (Exception exp) {
				ComApi.OutputEventLog(exp);
			}
		}
		/// <summary>
		/// キー数Y.
		/// 編集が終了したとき、空のままだったら直前の値を入れる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownKeyNumY_Leave(object sender, System.EventArgs e) {
			try {
				if (this.numericUpDownKeyNumY.Text.Equals("")) {
					this.numericUpDownKeyNumY.Text = this.numericUpDownKeyNumY.Value.ToString();
				}
			} catch (Exception exp) {
				ComApi.OutputEventLog(exp);
			}
		}
		/// <summary>
		/// キー数X.
		/// 編集が終了したとき、空のままだったら直前の値を入れる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numericUpDownKeyNumX_Leave(object sender, System.EventArgs e) {
			try {
				if (this.numericUpDownKeyNumX.Text.Equals("")) {
					this.numericUpDownKeyNumX.Text = this.numericUpDownKeyNumX.Value.ToString();
				}
			} catch (Exception exp) {
				ComApi.OutputEventLog(exp);
			}
		}
		#endregion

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetSize));
			this.labelSize = new System.Windows.Forms.Label();
			this.labelSizeX = new System.Windows.Forms.Label();
			this.numericUpDownSizeX = new System.Windows.Forms.NumericUpDown();
			this.labelSizeDotX = new System.Windows.Forms.Label();
			this.labelKeyNum = new System.Windows.Forms.Label();
			this.numericUpDownKeyNumX = new System.Windows.Forms.NumericUpDown();
			this.labelKeyNumX = new System.Windows.Forms.Label();
			this.numericUpDownKeyNumY = new System.Windows.Forms.NumericUpDown();
			this.labelKeyNumY = new System.Windows.Forms.Label();
			this.labelSizeDotY = new System.Windows.Forms.Label();
			this.numericUpDownSizeY = new System.Windows.Forms.NumericUpDown();
			this.labelSizeY = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyNumX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyNumY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeY)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSize
			// 
			this.labelSize.AutoSize = true;
			this.labelSize.Location = new System.Drawing.Point(12, 14);
			this.labelSize.Name = "labelSize";
			this.labelSize.Size = new System.Drawing.Size(37, 12);
			this.labelSize.TabIndex = 0;
			this.labelSize.Text = "ｻｲｽﾞ：";
			// 
			// labelSizeX
			// 
			this.labelSizeX.AutoSize = true;
			this.labelSizeX.Location = new System.Drawing.Point(67, 14);
			this.labelSizeX.Name = "labelSizeX";
			this.labelSizeX.Size = new System.Drawing.Size(39, 12);
			this.labelSizeX.TabIndex = 1;
			this.labelSizeX.Text = "縦(&H)：";
			// 
			// numericUpDownSizeX
			// 
			this.numericUpDownSizeX.Location = new System.Drawing.Point(265, 12);
			this.numericUpDownSizeX.Name = "numericUpDownSizeX";
			this.numericUpDownSizeX.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownSizeX.TabIndex = 5;
			this.numericUpDownSizeX.Leave += new System.EventHandler(this.numericUpDownSizeX_Leave);
			// 
			// labelSizeDotX
			// 
			this.labelSizeDotX.AutoSize = true;
			this.labelSizeDotX.Location = new System.Drawing.Point(178, 14);
			this.labelSizeDotX.Name = "labelSizeDotX";
			this.labelSizeDotX.Size = new System.Drawing.Size(26, 12);
			this.labelSizeDotX.TabIndex = 3;
			this.labelSizeDotX.Text = "ﾄﾞｯﾄ";
			// 
			// labelKeyNum
			// 
			this.labelKeyNum.AutoSize = true;
			this.labelKeyNum.Location = new System.Drawing.Point(12, 39);
			this.labelKeyNum.Name = "labelKeyNum";
			this.labelKeyNum.Size = new System.Drawing.Size(49, 12);
			this.labelKeyNum.TabIndex = 7;
			this.labelKeyNum.Text = "ｷｰの数：";
			// 
			// numericUpDownKeyNumX
			// 
			this.numericUpDownKeyNumX.Location = new System.Drawing.Point(265, 37);
			this.numericUpDownKeyNumX.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this.numericUpDownKeyNumX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownKeyNumX.Name = "numericUpDownKeyNumX";
			this.numericUpDownKeyNumX.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownKeyNumX.TabIndex = 11;
			this.numericUpDownKeyNumX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownKeyNumX.Leave += new System.EventHandler(this.numericUpDownKeyNumX_Leave);
			// 
			// labelKeyNumX
			// 
			this.labelKeyNumX.AutoSize = true;
			this.labelKeyNumX.Location = new System.Drawing.Point(67, 39);
			this.labelKeyNumX.Name = "labelKeyNumX";
			this.labelKeyNumX.Size = new System.Drawing.Size(38, 12);
			this.labelKeyNumX.TabIndex = 8;
			this.labelKeyNumX.Text = "縦(&Y)：";
			// 
			// numericUpDownKeyNumY
			// 
			this.numericUpDownKeyNumY.Location = new System.Drawing.Point(112, 37);
			this.numericUpDownKeyNumY.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this.numericUpDownKeyNumY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownKeyNumY.Name = "numericUpDownKeyNumY";
			this.numericUpDownKeyNumY.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownKeyNumY.TabIndex = 9;
			this.numericUpDownKeyNumY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownKeyNumY.Leave += new System.EventHandler(this.numericUpDownKeyNumY_Leave);
			// 
			// labelKeyNumY
			// 
			this.labelKeyNumY.AutoSize = true;
			this.labelKeyNumY.Location = new System.Drawing.Point(219, 39);
			this.labelKeyNumY.Name = "labelKeyNumY";
			this.labelKeyNumY.Size = new System.Drawing.Size(38, 12);
			this.labelKeyNumY.TabIndex = 10;
			this.labelKeyNumY.Text = "横(&X)：";
			// 
			// labelSizeDotY
			// 
			this.labelSizeDotY.AutoSize = true;
			this.labelSizeDotY.Location = new System.Drawing.Point(331, 14);
			this.labelSizeDotY.Name = "labelSizeDotY";
			this.labelSizeDotY.Size = new System.Drawing.Size(26, 12);
			this.labelSizeDotY.TabIndex = 6;
			this.labelSizeDotY.Text = "ﾄﾞｯﾄ";
			// 
			// numericUpDownSizeY
			// 
			this.numericUpDownSizeY.Location = new System.Drawing.Point(112, 12);
			this.numericUpDownSizeY.Name = "numericUpDownSizeY";
			this.numericUpDownSizeY.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownSizeY.TabIndex = 2;
			this.numericUpDownSizeY.Leave += new System.EventHandler(this.numericUpDownSizeY_Leave);
			// 
			// labelSizeY
			// 
			this.labelSizeY.AutoSize = true;
			this.labelSizeY.Location = new System.Drawing.Point(219, 14);
			this.labelSizeY.Name = "labelSizeY";
			this.labelSizeY.Size = new System.Drawing.Size(40, 12);
			this.labelSizeY.TabIndex = 4;
			this.labelSizeY.Text = "横(&W)：";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(257, 71);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(151, 71);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 24);
			this.buttonOK.TabIndex = 12;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// FormSetSize
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 106);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.numericUpDownKeyNumY);
			this.Controls.Add(this.labelKeyNumY);
			this.Controls.Add(this.labelSizeDotY);
			this.Controls.Add(this.numericUpDownSizeY);
			this.Controls.Add(this.labelSizeY);
			this.Controls.Add(this.numericUpDownKeyNumX);
			this.Controls.Add(this.labelKeyNumX);
			this.Controls.Add(this.labelKeyNum);
			this.Controls.Add(this.labelSizeDotX);
			this.Controls.Add(this.numericUpDownSizeX);
			this.Controls.Add(this.labelSizeX);
			this.Controls.Add(this.labelSize);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetSize";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ｻｲｽﾞ変更 - ｷｰﾎﾞｰﾄﾞ編集";
			this.Load += new System.EventHandler(this.FormSetSize_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyNumX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyNumY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownSizeY)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
