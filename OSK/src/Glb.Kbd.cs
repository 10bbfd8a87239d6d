using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using OpeLib;
using HookSys;

namespace OSK
{
    /// <summary>
    /// セットの読込、キーボードの表示と切替、描画の道具
    /// </summary>
    public partial class Glb : TCns
    {
        public static Glb gGlb;                                 // メッセージ処理
        public static FKbd gFKbd;                               // 操作中のキーボード画面
        public static FKbd gFKbdBG;                             // メニュー表示中の背景のキーボード画面
        public static TKbd gKbd;                                // 表示中のキーボード
        public static List<TKbd> KbdStack = new List<TKbd>();   // 前に表示したキーボード
        public static int KbdStackUserTopIdx;                   // メニューを開いた時のスタックの位置
        public static string s_strSetFile;                      // セットファイル
        public static SetupInfo s_siEdit;                       // セットの設定
        public static string gKbdDir;                           // セットのキーボードフォルダ（\で終わる）
        public static string gModDir;                           // OpeKB.exe のフォルダ
        public static EInvoker Invoker = EInvoker.ByOpeKB;      // 起動のされ方
        public static IntPtr hMain;                             // O-NAVI のウィンドウ
        public static TSheet Sheet;                             // 画面に重ねる描画用シート
        public static bool Dirty;

        public static Pen BlackPen = new Pen(Color.Black);
        public static Pen EdgePen = new Pen(Color.Black, 8);
        public static Pen WhiteEdgePen = new Pen(Color.White, 8);
        public static Pen YPen = new Pen(Color.Yellow, 4);
        public static Pen GPen = new Pen(Color.Green, 4);
        public static Pen WhitePen = new Pen(Color.White, 4);
        public static readonly IntPtr iHWND_TOPMOST = new IntPtr(-1);

        private static Dictionary<int, Brush> dicBrs = new Dictionary<int, Brush>();
        private static Dictionary<string, Font> dicFont = new Dictionary<string, Font>();
        private static SoundPlayer Player;

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);
        [DllImport("user32.dll")]
        private static extern bool SetLayeredWindowAttributes(IntPtr hwnd, int crKey, byte bAlpha, int dwFlags);

        //動作ｼｽﾃﾑ共通情報読込（引数: セットファイル.ope [EInvokerの番号]、なければ現在のセット）
        public static void ReadSetupInfo()
        {
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the executable, so args[1] is the first argument. The extension check
            // ignores case. Any other first argument falls back to the registry set.
            if (args.Length >= 2 && string.Compare(Path.GetExtension(args[1]), ComDefine.EXT_OPESETUP, true) == 0)
            {
                s_strSetFile = args[1];
                if (args.Length >= 3)
                {
                    // A third argument that is not an integer makes int.Parse throw.
                    Invoker = (EInvoker)int.Parse(args[2]);
                }
            }
            else
            {
                s_strSetFile = ComApi.GetRegistryString(Registry.CurrentUser, ComDefine.REGKEY_OPENAVI, ComDefine.REGSUBKEY_NORMALSETFILE);
            }
            ComApi.AllocSetupInfo(ref s_siEdit);
            ComApi.InitSetupInfo(ref s_siEdit, s_strSetFile);
        }

        //OSK初期値設定
        public static void InitOSK()
        {
            gModDir = Path.GetDirectoryName(Application.ExecutablePath);
            // Ends with a backslash so a keyboard file name can be appended directly, as ChangeKbd
            // does.
            gKbdDir = Path.GetDirectoryName(s_strSetFile) + ComDefine.FOLDER_KEYBOARD + "\\";
            DefScanTime = s_siEdit.stScanInfo.iScanSpanLo;
            for (int i = 0; i < PrevKey.Length; i++)
            {
                PrevKey[i] = TDicKbd.NO_KEY;
            }
            CurLineStart.X = Int32.MaxValue;
            CurRect.X = Int32.MaxValue;
            Sheet = new TSheet();
        }

        //本体ハンドル格納
        public static unsafe void SetFKbd(void* hwnd)
        {
            // FromHandle gives null for a handle with no control in this process, leaving gFKbd
            // null; SetKbdVisible and PaintKbd then do nothing.
            gFKbd = (FKbd)Control.FromHandle(new IntPtr(hwnd));
        }

        //キーボードの表示／非表示（レイヤードウィンドウの不透明度）
        public static void SetKbdVisible(bool visible)
        {
            if (gFKbd == null)
            {
                return;
            }
            gFKbd.KbdVisible = visible;
            // LWA_ALPHA applies only bAlpha: 0 makes the window fully transparent while it stays
            // open, 255 makes it opaque.
            SetLayeredWindowAttributes(gFKbd.Handle, 0, (byte)(visible ? 255 : 0), LWA_ALPHA);
        }

        //キーボードファイルを読んで表示
        public static void LoadKbdIni(string kbd_dir, string kbd_file)
        {
            ShowKbd(new TKbd(kbd_dir, kbd_file));
        }

        //キーボード切替（F("…")、SetKeyboard）。ファイルがなければ今のキーボードのまま
        public static void ChangeKbd(string kbd_file)
        {
            string kbd_path = gKbdDir + kbd_file;
            // A missing file is only logged, with no exception to the caller.
            if (!File.Exists(kbd_path))
            {
                ComApi.OutputEventLog(new FileNotFoundException("Could not find file '" + kbd_path + "'.", kbd_path));
                return;
            }
            LoadKbdIni(gKbdDir, kbd_file);
        }

        //ＫＢ切替：セットに登録されたキーボードの一覧
        public static List<TKeyBase> KbdList
        {
            get
            {
                List<TKeyBase> list = new List<TKeyBase>();
                // Only entries marked bView are listed, in registration order.
                for (int i = 0; i < s_siEdit.stScrKbdInfo.iEntryKbdNum; i++)
                {
                    EntryKbdInfo eki = s_siEdit.stScrKbdInfo.stsEntryKbdInfo[i];
                    if (eki.bView)
                    {
                        list.Add(new TKeyBase(Path.GetFileNameWithoutExtension(eki.strName), _OperationEventType.MIX, 0,
                            string.Format(ComStrs.strsMixEventMngType[(int)_MixEventType.KBD], eki.strName), 0));
                    }
                }
                return list;
            }
        }

        //キーの一覧からキーボードを作って表示（2列に並べる）
        public static void ChangeKbd(List<TKeyBase> keys)
        {
            TKbd kbd = new TKbd();
            kbd.KbdDir = gKbdDir;
            kbd.NameKbd = KbdListName;
            ComApi.AllocSetKbdInfo(ref kbd.mKbd);
            ComApi.InitSetKbdInfo(ref kbd.mKbd, string.Empty);
            kbd.iKeyNumX = kbd.mKbd.iKeyNumX = 2;
            // Rows are half the key count rounded up, at least 1: 5 keys give 3 rows, 0 keys give
            // 1 row. Each row is 50 high, so 3 rows give 150.
            kbd.iKeyNumY = kbd.mKbd.iKeyNumY = Math.Max(1, (keys.Count + 1) / 2);
            kbd.iKbdSizeY = kbd.mKbd.iKbdSizeY = 50 * kbd.iKeyNumY;
            kbd.iKbdSizeX = kbd.mKbd.iKbdSizeX;
            kbd.isColSpace = kbd.mKbd.isColSpase;
            kbd.isRowSpace = kbd.mKbd.isRowSpase;
            kbd.RootGrp = new TGrp(kbd, null);
            foreach (TKeyBase kb in keys)
            {
                kbd.RootGrp.ChildCtr.Add(new TKey(kbd, kbd.RootGrp, kb.TextKB, kb.EventTypeKB, kb.EventIdKB, kb.StrEventKB));
            }
            kbd.RootGrp.SetRowCol(0, 0);
            kbd.InitKbd();
            ShowKbd(kbd);
        }

        private static void ShowKbd(TKbd kbd1)
        {
            // ファイルに色の指定がなければセットの色
            if (!kbd1.mKbd.bColor)
            {
                kbd1.SetKbdColorInfo(s_siEdit.stKbdColorInfo);
            }
            if (gKbd != null)
            {
                // The shown keyboard is pushed before being replaced, so every switch grows the
                // stack.
                KbdStack.Add(gKbd);
            }
            gKbd = kbd1;
            // The current control belongs to the old keyboard, so scanning stops and starts over
            // on the new one.
            CurCtr = null;
            ScanSts = EScanSts.eScanStop;
            gFKbd.Text = string.Format("[{0}] オペレートナビ", kbd1.NameKbd);
            // キーを描く幅（列の間隔を含む）
            kbd1.mKbdW = kbd1.ColX[kbd1.ColX.Length - 1] + kbd1.mBtnW;
            gFKbd.ClientSize = new Size(kbd1.mKbdW, kbd1.mKbdH);
            SetKbdVisible(true);
            PaintKbd();
        }

        //メニュー用キーボードを開く（閉じるとFKbd_FormClosedで元に戻る）
        public static void OpenMenu()
        {
            // Stack entries from this index on are the ones pushed while the menu is open.
            KbdStackUserTopIdx = KbdStack.Count;
            // The form must be saved before gFKbd is overwritten by the menu form.
            gFKbdBG = gFKbd;
            gFKbd = new FKbd();
            gFKbd.Show();
        }

        public static void PaintKbd()
        {
            if (gFKbd == null || gKbd == null || gFKbd.KbdGrp == null)
            {
                return;
            }
            // Clearing with the frame colour makes it show in the gaps between keys.
            gFKbd.KbdGrp.Clear(ColorTranslator.FromWin32(gKbd.mKbd.stKbdColorInfo.iKbdFrame));
            gKbd.RootGrp.Paint(gFKbd.KbdGrp, false);
            // Assigning the image again and invalidating forces the picture box to repaint.
            gFKbd.pct_Kbd.BackgroundImage = gFKbd.KbdBmp;
            gFKbd.pct_Kbd.Invalidate();
        }

        public static Brush GetBrs(int color)
        {
            Brush brs;
            // One brush per Win32 colour, shared and kept for the process; callers must not
            // dispose it.
            if (!dicBrs.TryGetValue(color, out brs))
            {
                brs = new SolidBrush(ColorTranslator.FromWin32(color));
                dicBrs.Add(color, brs);
            }
            return brs;
        }

        // keep: 作ったフォントを使い回す
        public static Font GetFont(string name, int size, FontStyle style, bool keep)
        {
            // E.g. name "A", size 12, Bold gives "A\t12\tBold".
            string key = string.Format("{0}\t{1}\t{2}", name, size, style);
            Font fnt;
            if (!dicFont.TryGetValue(key, out fnt))
            {
                fnt = new Font(name, size, style);
                // Without keep the caller owns the new font, unless an earlier keep call already
                // cached the same key.
                if (keep)
                {
                    dicFont.Add(key, fnt);
                }
            }
            return fnt;
        }

        // edging: キートップの画像を縁取る（ファイルの中身から作る: Mono の GDI+ は \ のパスを読めない）
        public static Bitmap GetBmp(string path, bool edging)
        {
            Bitmap bmp = new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
            if (edging)
            {
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    // Width-1 and Height-1 keep the one-pixel frame inside the bitmap.
                    gr.DrawRectangle(BlackPen, 0, 0, bmp.Width - 1, bmp.Height - 1);
                }
            }
            return bmp;
        }

        public static void N(string str1)
        {
            THookSys.Log(str1);
        }

        //音声初期化
        public static void StartAudio()
        {
            Player = new SoundPlayer();
        }

        //音声解放
        public static void EndAudio()
        {
            // Only valid after StartAudio; Player is null otherwise.
            Player.Dispose();
            Player = null;
        }

        //W("…")：セットのSoundフォルダの音
        private static void PlayWav(string wav_file)
        {
            try
            {
                Player.SoundLocation = Path.GetDirectoryName(s_strSetFile) + ComDefine.FOLDER_SOUND + "\\" + wav_file;
                // ここで読む（Mono の Play は別スレッドで読み、ないファイルの例外がここで捕まらない）
                Player.Load();
                Player.Play();
            }
            catch (Exception e)
            {
                // A missing or unreadable sound is logged and not thrown.
                ComApi.OutputEventLog(e);
            }
        }

        //O-NAVIへ操作を通知
        private static void NotifyMain(_OperationEventType event_type, long event_id)
        {
            // The event type goes in the high 16 bits and the id in the low 16: type 3, id 5 give
            // 0x00030005. An id must fit in 16 bits or it mixes into the type.
            ComWin32.PostMessage(hMain, WM_APP, (IntPtr)EShortMsg.eActionOpnvOpeEvent, (IntPtr)(((int)event_type << 16) | (int)event_id));
        }
    }
}
