using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HookSys;

namespace HookCS
{
    /// <summary>
    /// １スイッチスキャンのキーボード（FWebKbd）とスクリプトの共通情報・タイマー
    /// </summary>
    public class TGlb
    {
        public const int DefScanTime = 1000;                // スキャン間隔(ms)

        public static Form MainForm;
        public static FWebKbd WebKbd;
        public static Timer tim_Scan;
        public static TSheet Sheet;                         // 画面に重ねる描画用シート
        public static TUserCS UserObj;                      // ページのスクリプト
        public static TKBD Kbd;                             // ページのジャンプポイント
        public static string pathXML;

        public static TAct RootAct;
        public static TAct CurAct;
        public static bool FirstTimer;                      // 次のタイマーで CurAct を開始
        public static DateTime ActStartTime;
        public static DateTime LastTick;
        public static int ScanTime = DefScanTime;
        public static ETimerMode TimerMode = ETimerMode.eNoTimer;

        public static double MouseDirStart;
        public static double MouseDir;
        public static double MouseSpeed = 100;              // 画素/秒
        public static Point MouseMoveOrg;
        public static List<TAcc> vScreenAcc = new List<TAcc>();
        public static int CurPnt;

        public static Pen BPen = new Pen(Color.Blue, 4);
        public static Pen YPen = new Pen(Color.Yellow, 4);
        public static Font AutoFont = new Font("MS UI Gothic", 9);
        public static Brush AutoBrs = Brushes.Red;

        //１スイッチスキャンのキーボードを開始
        public static void StartWebKbd()
        {
            // Sheet is created before the form so it already exists while the form runs.
            Sheet = new TSheet();
            MainForm = new FWebKbd();
            // Blocks until MainForm closes.
            Application.Run(MainForm);
        }

        public static void StartTimer(ETimerMode mode)
        {
            StartTimer(mode, DefScanTime);
        }

        public static void StartTimer(ETimerMode mode, int scan_time)
        {
            // tim_Scan must already be assigned. LastTick is reset so the first interval counts
            // from this call.
            TimerMode = mode;
            ScanTime = scan_time;
            LastTick = DateTime.Now;
            tim_Scan.Enabled = true;
        }

        public static void StopTimer()
        {
            TimerMode = ETimerMode.eNoTimer;
            tim_Scan.Enabled = false;
        }

        //ope-accesskey に書くキーの名前（Keys の名前、なければ空）
        public static string KeyName(int key1)
        {
            // Only single defined values give a name. A key combined with a modifier flag is not a
            // defined value and yields an empty string.
            return Enum.IsDefined(typeof(Keys), key1) ? ((Keys)key1).ToString() : "";
        }

        //周期(PeriodAct)に対する経過の割合
        public static double Progress()
        {
            // A PeriodAct of 0 gives infinity or NaN, not an exception.
            return (DateTime.Now - ActStartTime).TotalMilliseconds / CurAct.PeriodAct;
        }

        //今の周の中の割合 (0～1)
        public static double Percent()
        {
            double per = Progress();
            // Example: a Progress of 2.3 gives 0.3.
            return per - Math.Floor(per);
        }

        //cnt 番目の領域の線の位置 (0～1)：div 個ずつ 1/div ずらす
        public static double OffsetPercent(double round1, int cnt, int div)
        {
            // Example with round1 0.3 and div 4: cnt 5 gives 0.3 - 0.25 = 0.05, and cnt 3 gives
            // -0.45, wrapped to 0.55. A div of 0 throws DivideByZeroException at the %.
            double per = round1 - (double)(cnt % div) / div;
            return per - Math.Floor(per);
        }

        //線が領域の先頭 1/div にあれば対象
        public static bool InTarget(double per, int div)
        {
            // With div 4 the line must lie in the first quarter.
            return per < 1.0 / div;
        }
    }
}
