/*
 * Shows a small modal dialog where the user picks a spacing in dots, from 0 to 8. The caller
 * passes the current value to the constructor, and the Load handler copies it into the spin box.
 * The OK handler copies the spin box back into m_iSpaceValue before the form closes, and the
 * caller reads that field afterwards. Each event handler catches its own exceptions and logs them
 * through OpeLib.ComApi.OutputEventLog.
 */
using System;
using System.Windows.Forms;

namespace OpeSetKb
{
	/// <summary>
	/// 空白列数の設定を行う
	/// </summary>
	public class FormSetSpace : System.Windows.Forms.Form
	{

		/// <summary>
		/// Holds the value passed in. After OK it holds the chosen spacing in dots, 0 to 8.
		/// </summary>
		public int m_iSpaceValue;    //!< 空白列数


		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelInterval;
		/// <summary>
		/// The designer limits this to 0 through 8, with the default minimum of 0; its decimal
		/// Value is cast to int when OK is clicked.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDownInterval;
		private System.Windows.Forms.Label labelDot;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
        /// FormSetSpaceのコンストラクタ
		/// </summary>
		public FormSetSpace(int iSpace)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
            this.DialogResult = DialogResult.Cancel;
            // If the dialog is cancelled, this stays at the value passed in.
            m_iSpaceValue = iSpace;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal; the base class cleanup
			// runs in both cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetSpace));
            this.labelInterval = new System.Windows.Forms.Label();
            this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
            this.labelDot = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(12, 14);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(50, 12);
            this.labelInterval.TabIndex = 0;
            this.labelInterval.Text = "間隔(&S)：";
            // 
            // numericUpDownInterval
            // 
            this.numericUpDownInterval.Location = new System.Drawing.Point(68, 12);
            this.numericUpDownInterval.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDownInterval.Name = "numericUpDownInterval";
            this.numericUpDownInterval.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownInterval.TabIndex = 1;
            this.numericUpDownInterval.Leave += new System.EventHandler(this.numericUpDownInterval_Leave);
            // 
            // labelDot
            // 
            this.labelDot.AutoSize = true;
            this.labelDot.Location = new System.Drawing.Point(136, 14);
            this.labelDot.Name = "labelDot";
            this.labelDot.Size = new System.Drawing.Size(58, 12);
            this.labelDot.TabIndex = 2;
            this.labelDot.Text = "ﾄﾞｯﾄ[0～8]";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 52);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(118, 52);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSetSpace
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 88);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelDot);
            this.Controls.Add(this.numericUpDownInterval);
            this.Controls.Add(this.labelInterval);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetSpace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "行列の間隔 - ｷｰﾎﾞｰﾄﾞ編集";
            this.Load += new System.EventHandler(this.FormSetSpace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion


        /// <summary>
        /// FormSetSpaceロード時（最初の表示直前）に呼ばれるメソッド
        /// </summary>
        private void FormSetSpace_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Enter then presses buttonOK, which runs buttonOK_Click and closes the form with
                // OK.
                this.AcceptButton = buttonOK;
                // Esc triggers buttonCancel, whose DialogResult of Cancel closes the form.
                this.CancelButton = buttonCancel;

                // A value outside the control's range 0 to 8 throws here. The error is logged and
                // the dialog closes with Cancel.
                this.numericUpDownInterval.Value = m_iSpaceValue;
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
                // m_iSpaceValue is not touched on this path, so the caller still reads the value
                // it passed in.
                Close();
            }
        }


        /// <summary>
        /// ＯＫボタンをクリックすると呼ばれるメソッド
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // buttonOK's own DialogResult closes the form after this handler, so this line
                // only copies the value.
                m_iSpaceValue = (int)numericUpDownInterval.Value;
            }
            catch (Exception ex)
            {
                // If the copy fails, the form still closes with OK, and m_iSpaceValue keeps the
                // value passed in.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }


        /// <summary>
        ///  この項目の入力が終わったときに呼ばれるメソッド
        /// </summary>
        private void numericUpDownInterval_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // When the user erases the text, Value still holds the last valid number. Writing
                // it back keeps the field from being left blank.
                if (numericUpDownInterval.Text.Equals(""))
                {
                    // For example, if the box showed 5 and the user cleared it, leaving the box
                    // puts 5 back.
                    numericUpDownInterval.Text = numericUpDownInterval.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }
    }
}
