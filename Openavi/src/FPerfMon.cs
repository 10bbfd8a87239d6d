/*
 * Shows an always-on-top window that reads total processor usage once a second, keeps the last ten
 * readings, and draws them as a line graph against a horizontal line at mUsage percent. The Load
 * handler creates the pens, panel graphics and sample arrays that each tick uses. The window
 * closes itself after 300 seconds, or once ten ticks have passed and every held reading is below
 * mUsage. Closing stops the timer and releases the graphics.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Openavi
{
   public class FPerfMon : Form
   {
      /// <summary>
      /// Threshold in percent, on the same 0 to 100 scale as the graph.
      /// </summary>
      public int mUsage;
      public Graphics mGr;
      public Point[] vPnt;
      /// <summary>
      /// Counts ticks. From the tenth tick on, all ten slots hold real readings rather than the
      /// arrays' initial zeros.
      /// </summary>
      public int Idx;
      public float[] vVal;
      public Pen mGreenPen;
      public Pen mBluePen;
      public DateTime mStartTime;
      private Timer mTimer;
      private PerformanceCounter mPerformanceCounter;
      private Panel mGraph;
      private IContainer components;

      public FPerfMon()
      {
         bool Ok = false;
         try
         {
            InitializeComponent();
            Ok = true;
         }
         finally
         {
            if (!Ok) base.Dispose(true);
         }
      }

      private void DisposeComponents()
      {
         if (components != null)
            components.Dispose();
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.mTimer = new System.Windows.Forms.Timer(this.components);
         this.mPerformanceCounter = new System.Diagnostics.PerformanceCounter();
         this.mGraph = new System.Windows.Forms.Panel();
         ((System.ComponentModel.ISupportInitialize)(this.mPerformanceCounter)).BeginInit();
         this.SuspendLayout();
         // 
         // mTimer
         // 
         this.mTimer.Enabled = true;
         this.mTimer.Interval = 1000;
         this.mTimer.Tick += new System.EventHandler(this.mTimer_Tick);
         // 
         // mPerformanceCounter
         // 
         this.mPerformanceCounter.CategoryName = "Processor";
         this.mPerformanceCounter.CounterName = "% Processor Time";
         this.mPerformanceCounter.InstanceName = "_Total";
         // 
         // mGraph
         // 
         this.mGraph.BackColor = System.Drawing.SystemColors.Control;
         this.mGraph.Location = new System.Drawing.Point(0, 3);
         this.mGraph.Name = "mGraph";
         this.mGraph.Size = new System.Drawing.Size(389, 142);
         this.mGraph.TabIndex = 0;
         // 
         // FPerfMon
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.Black;
         this.ClientSize = new System.Drawing.Size(389, 148);
         this.Controls.Add(this.mGraph);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FPerfMon";
         this.Text = "オペレートナビ起動調整";
         this.TopMost = true;
         this.Load += new System.EventHandler(this.FPerfMon_Load);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FPerfMon_FormClosing);
         ((System.ComponentModel.ISupportInitialize)(this.mPerformanceCounter)).EndInit();
         this.ResumeLayout(false);

      }

      private void FPerfMon_Load(object sender,EventArgs e)
      {
         mGreenPen = new Pen(Color.Lime,2);
         mBluePen = new Pen(Color.Pink,2);

         mGr = mGraph.CreateGraphics();

         vPnt = new Point[10];
         vVal = new float[10];

         Idx = 0;
         mStartTime = DateTime.Now;
      }

      private void mTimer_Tick(object sender,EventArgs e)
      {
         TimeSpan ts;
         int i;
         int Wd;
         bool IsFlat;
         int Below,LineY,XSum;
         float Unit;
         //  表示時間が300秒を超えたら閉じる。
         ts = DateTime.Now - mStartTime;
         if (300.0<ts.TotalSeconds)
         {
            Close();
            return;
         }

         mGr.Clear(Color.Black);

         // データを１つずつ移動する。
         i = 0;
         // Shifts readings one slot left, dropping the oldest, so the newest reading always lands
         // in vVal[9].
         do
         {
            vVal[i] = vVal[i + 1];
            i = i + 1;
         }
         while (i<9);
         vVal[9] = mPerformanceCounter.NextValue();

         Idx = Idx + 1;
         if (10<=Idx)
         {
            IsFlat = true;
            for (i = 0; i < 10; i++)
            {
               Below = 0;
               if(vVal[i]<mUsage)
                  Below = 1;
               // Stays true only if every one of the ten readings is below mUsage.
               IsFlat = (IsFlat && (Below != 0));
            }
            if (IsFlat)
            {
               Close();
               return;
            }
         }

         Wd = mGraph.ClientSize.Width;
         Unit = mGraph.ClientSize.Height;

         i = 0;
         XSum = 0;
         do
         {
            // XSum grows by Wd each pass, so point i sits at i*Wd/9. With Wd 389, the points fall
            // at 0, 43, 86 and so on, up to 389.
            vPnt[i].X = XSum / 9;
            // Maps 100% to the top and 0% to the bottom. A 25% reading with height 142 gives
            // 75*142/100 = 106.
            vPnt[i].Y = (int)((100.0 - vVal[i]) * Unit /100.0);
            i = i + 1;
            XSum = Wd + XSum;
         }
         while (i < 10);
         mGr.DrawLines(mGreenPen, vPnt);
         LineY = (100 - mUsage) * (int)Unit / 100;
         mGr.DrawLine(mBluePen, 0, LineY, Wd, LineY);
      }

      private void FPerfMon_FormClosing(object sender,FormClosingEventArgs e)
      {
         // Stops further ticks from drawing with graphics that are disposed on the next line.
         mTimer.Enabled = false;
         if (mGr != null)
            mGr.Dispose();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            try
            {
               DisposeComponents();
            }
            finally
            {
               base.Dispose(true);
            }
         }
         else
            base.Dispose(false);
      }
   }
}
