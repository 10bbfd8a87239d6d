namespace OSK
{
    partial class FKbd
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Timer tim_Main;
        public System.Windows.Forms.Timer tim_Act;
        public System.Windows.Forms.PictureBox pct_Kbd;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FKbd));
            this.tim_Main = new System.Windows.Forms.Timer(this.components);
            this.tim_Act = new System.Windows.Forms.Timer(this.components);
            this.pct_Kbd = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pct_Kbd)).BeginInit();
            this.SuspendLayout();
            // 
            // tim_Main
            // 
            this.tim_Main.Enabled = true;
            this.tim_Main.Interval = 10;
            this.tim_Main.Tick += new System.EventHandler(this.tim_Main_Tick);
            // 
            // tim_Act
            // 
            this.tim_Act.Tick += new System.EventHandler(this.tim_Act_Tick);
            // 
            // pct_Kbd
            // 
            this.pct_Kbd.BackColor = System.Drawing.SystemColors.Control;
            this.pct_Kbd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pct_Kbd.Location = new System.Drawing.Point(0, 0);
            this.pct_Kbd.Name = "pct_Kbd";
            this.pct_Kbd.Size = new System.Drawing.Size(264, 242);
            this.pct_Kbd.TabIndex = 0;
            this.pct_Kbd.TabStop = false;
            this.pct_Kbd.SizeChanged += new System.EventHandler(this.pct_Kbd_SizeChanged);
            this.pct_Kbd.Click += new System.EventHandler(this.FKbd_Click);
            // 
            // FKbd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(264, 242);
            this.Controls.Add(this.pct_Kbd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FKbd";
            this.ShowInTaskbar = false;
            this.Text = "[かな] オペレートナビ";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FKbd_FormClosed);
            this.Load += new System.EventHandler(this.FKbd_Load);
            this.Click += new System.EventHandler(this.FKbd_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FKbd_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pct_Kbd)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
