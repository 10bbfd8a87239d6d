namespace HookCS
{
    partial class FWebKbd
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.web_Kbd = new System.Windows.Forms.WebBrowser();
            this.tim_Scan = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // web_Kbd
            // 
            this.web_Kbd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.web_Kbd.Location = new System.Drawing.Point(0, 0);
            this.web_Kbd.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_Kbd.Name = "web_Kbd";
            this.web_Kbd.Size = new System.Drawing.Size(1280, 130);
            this.web_Kbd.TabIndex = 0;
            this.web_Kbd.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.web_Kbd_Navigating);
            this.web_Kbd.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.web_Kbd_DocumentCompleted);
            // 
            // tim_Scan
            // 
            this.tim_Scan.Interval = 50;
            this.tim_Scan.Tick += new System.EventHandler(this.tim_Scan_Tick);
            // 
            // FWebKbd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(1280, 130);
            this.ControlBox = false;
            this.Controls.Add(this.web_Kbd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FWebKbd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Teal;
            this.Load += new System.EventHandler(this.FWebKbd_Load);
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.WebBrowser web_Kbd;
        internal System.Windows.Forms.Timer tim_Scan;
    }
}
