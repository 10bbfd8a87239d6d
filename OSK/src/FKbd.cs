/*
 * Hosts an always-on-top keyboard window whose layout, drawing, key actions and audio are all held
 * in Glb. Loading sets window styles, then the first instance reads setup, registers its handle
 * and loads a layout, while any later instance loads the menu layout. A click is mapped from
 * cursor position to a key in the current keyboard and executed. Both timers forward to Glb, the
 * action timer only once the current action's scan time has passed. The drawing bitmap is rebuilt
 * whenever the picture box is resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace OSK
{
    public partial class FKbd : Form
    {
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        /// <summary>
        /// Extended style that keeps the window from being activated when clicked, so focus stays
        /// with the window the user was working in.
        /// </summary>
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const int WS_EX_LAYERED = 0x00080000;

        /// <summary>
        /// Static, so it is shared by every FKbd instance: only the first load does the full setup.
        /// </summary>
        public static bool bInitialized = false;

        public System.Drawing.Graphics KbdGrp;
        public System.Drawing.Bitmap KbdBmp;
        public bool KbdVisible = false;

        public FKbd()
        {
            InitializeComponent();
        }

        private unsafe void FKbd_Load(object sender, EventArgs e)
        {
            //ツールウィンドウに拡張
            Glb.SetWindowLong(this.Handle, GWL_EXSTYLE, Glb.GetWindowLong(this.Handle, GWL_EXSTYLE) | WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE | WS_EX_LAYERED);

            //初回起動時
            Glb.SetKbdVisible(false);
            if (!bInitialized)
            {
                bInitialized = true;

                //動作ｼｽﾃﾑ共通情報読込
                Glb.ReadSetupInfo();

                //OSK初期値設定
                Glb.InitOSK();

                //本体ﾊﾝﾄﾞﾙ格納
                Glb.SetFKbd(this.Handle.ToPointer());

                if (File.Exists(Glb.gModDir + @"\モダン.kbd"))
                {
                    //拡張ｷｰﾎﾞｰﾄﾞがあれば、
                    Glb.LoadKbdIni(Glb.gModDir + @"\", "モダン.kbd");
                }
                else
                {
                    //初期レイアウト作成
                    Glb.ChangeKbd(Glb.KbdList);
                }
            }
            else
            {
                //ﾒﾆｭｰ用ﾚｲｱｳﾄ
                Glb.LoadKbdIni(Glb.gKbdDir, "OpenaviMenu.kbd");
            }

            //音声初期化
            Glb.ScanSts = EScanSts.eScanStop;
            Glb.ClearSw();
            Glb.StartAudio();

            UpdateKbdBmp();

            if (Glb.Invoker != EInvoker.ByOpenavi)
            {
                Glb.PaintKbd();
            }
        }

        private unsafe void FKbd_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only when a background form exists and this form is the current one does control
            // pass back to it; otherwise audio is ended.
            if (Glb.gFKbdBG != null && Glb.gFKbd == this)
            {
                Glb.gFKbd = Glb.gFKbdBG;
                Glb.gFKbdBG = null;
                Glb.SetFKbd(Glb.gFKbd.Handle.ToPointer());

                //ｷｰﾎﾞｰﾄﾞｽﾀｯｸから削除
                Glb.gKbd = Glb.KbdStack[Glb.KbdStackUserTopIdx];
                while (Glb.KbdStackUserTopIdx < Glb.KbdStack.Count)
                {
                    Glb.KbdStack.RemoveAt(Glb.KbdStack.Count - 1);
                }
            }
            else
            {
                //音声解放
                Glb.EndAudio();
            }
        }

        private void FKbd_Paint(object sender, PaintEventArgs e)
        {
            Glb.PaintKbd();
        }

        protected override void WndProc(ref Message m)
        {
            // Default handling runs first, then Glb sees every message.
            base.WndProc(ref m);
            Glb.gGlb.WndProc(ref m);
        }

        //O-NAVI起動監視
        private void tim_Main_Tick(object sender, EventArgs e)
        {
            Glb.gGlb.OnMainTick();
        }


        //ﾀｲﾏｰ
        private void tim_Act_Tick(object sender, EventArgs e)
        {
            // Does nothing if there is no action, the action doesn't use the timer, or the timer
            // is off.
            if (Glb.CurAct == null || !Glb.CurAct.UseTimer || !tim_Act.Enabled)
            {
                return;
            }
            // With ScanTime 500, ActTick runs only once 500 ms have passed since LastTick, which
            // is reset after ActTick ends.
            if ((DateTime.Now - Glb.LastTick).TotalMilliseconds < Glb.CurAct.ScanTime)
            {
                return;
            }
            Glb.ActTick();
            Glb.LastTick = System.DateTime.Now;
        }

        //クリック
        private void FKbd_Click(object sender, EventArgs e)
        {
            //スリープ解除
            Glb.Wakeup();

            // Wakeup runs for every form, but only the current form handles keys.
            if (Glb.gFKbd != this)
            {
                return;
            }

            //座標
            Point pt = this.PointToClient(Cursor.Position);
            // The picture box fills the form from (0,0), so form client points match keyboard
            // points.
            TKey k = Glb.gKbd.RootGrp.GetKeyByPoint(pt);

            //クリック処理
            if (k != null && k.EnableCtr)
            {
                Glb.ExecKey(k);
            }
        }

        public void UpdateKbdBmp()
        {
            // Cleared before disposal so the picture box never holds a disposed bitmap; the null
            // check covers the first call.
            pct_Kbd.BackgroundImage = null;
            if (KbdGrp != null)
            {
                KbdGrp.Dispose();
                KbdBmp.Dispose();
            }
            // A zero client width or height is raised to one pixel, since the constructor rejects zero.
            KbdBmp = new Bitmap(
                Math.Max(1, pct_Kbd.ClientSize.Width),
                Math.Max(1, pct_Kbd.ClientSize.Height),
                System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            KbdGrp = Graphics.FromImage(KbdBmp);
        }


        private void pct_Kbd_SizeChanged(object sender, EventArgs e)
        {
            UpdateKbdBmp();
            // UpdateKbdBmp clears the background, so the new bitmap is attached again here.
            pct_Kbd.BackgroundImage = KbdBmp;
        }
    }

}
