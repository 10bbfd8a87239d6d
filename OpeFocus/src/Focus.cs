/*
 * A borderless, disabled, topmost popup form is drawn as a colored frame around a target rectangle
 * on screen. The constructor stores the form's automation element and its native window class
 * name, the latter in a static field shared with the static EnumWindows callback. MoveFocus
 * positions and sizes the frame with SetWindowPos, optionally choosing a Z-order slot through
 * ListViewCallBack, and then cuts out the interior with a window region so only a border of
 * iFrameSize pixels remains. SetVisible depends on the width and height last recorded by
 * MoveFocus, so MoveFocus should run before it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Forms;

namespace OpeFocus
{
    /// <summary>
    /// フォーカスウィンドウ
    /// </summary>
    public class Focus : System.Windows.Forms.Form
    {

        #region フィールド変数

        /// <summary>
        /// ネイティブコードのhWND
        /// </summary>
        private static IntPtr s_hWnd;

        /// <summary>
        /// クラス名
        /// </summary>
        private static string m_strMyClass;

        /// <summary>
        /// フォーカスオートメーション要素
        /// </summary>
        private AutomationElement m_aeFocus = null;

        /// <summary>
        /// フォーカスの幅
        /// </summary>
        private double m_dbFocusWidth;

        /// <summary>
        /// フォーカスの高さ
        /// </summary>
        private double m_dbFocusHeight;

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region DllImport

        /// <summary>
        /// コールバック関数定義
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        public delegate bool EnumWindowCallBack(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// User32.DllのEnumWindows
        /// </summary>
        /// <param name="ipEnumFunc"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.Dll")]
        private static extern int EnumWindows(EnumWindowCallBack ipEnumFunc, IntPtr lParam);

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public Focus()
        {
            // The designer defaults (red, 100x100, borderless, topmost, disabled) are applied
            // first; the color and window style set below then override them.
            InitializeComponent();
            // フォーカスウィンドウのオートメーション要素
            m_aeFocus = AutomationElement.FromHandle( Handle );

            // 自身のウィンドウクラスを保持
            StringBuilder oClass = new StringBuilder( 1024 );
            OpeLib.ComWin32.GetClassName( Handle, oClass, oClass.Capacity + 1 );
            // The class name goes into a static field, so all instances share it and the most
            // recently constructed Focus decides which class ListViewCallBack skips.
            m_strMyClass = oClass.ToString();

            // The form starts hidden; only MoveFocus or SetVisible shows it.
            Visible = false;
            // フォーカスウィンドウの色指定
            BackColor = ColorTranslator.FromWin32( Program.s_stFocusInfo.iColor );

            // ウィンドウスタイルを設定（WS_POPUP | WS_DISABLED）
            uint uiStyle = OpeLib.ComWin32.WS_POPUP | OpeLib.ComWin32.WS_DISABLED;
            // GWL_STYLE
            OpeLib.ComWin32.SetWindowLong( this.Handle, OpeLib.ComWin32.GWL_STYLE, (int)uiStyle );
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal, not when called from the
            // finalizer.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Focus
            // 
            this.AccessibleName = "Focuswindow";
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size( 100, 100 );
            this.ControlBox = false;
            this.Enabled = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Focus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout( false );
        }

        #endregion

        #region 公開処理

        /// <summary>
        /// フォーカスオートメーション要素を取得
        /// </summary>
        /// <returns>AutomationElement フォーカスオートメーション要素</returns>
        public AutomationElement GetFocusElement()
        {
            return m_aeFocus;
        }

        /// <summary>
        /// ListViewコールバック
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        public static bool ListViewCallBack(IntPtr hWnd, IntPtr lParam)
        {
            // EnumWindows walks top-level windows from the top of the Z-order downward, and lParam
            // carries the target handle. Returning false on reaching the target stops the walk, so
            // s_hWnd ends up as the nearest window above the target. If the target is the first
            // window, s_hWnd keeps HWND_TOPMOST.
            if (hWnd != lParam)
            {
                // ウィンドウクラスを取得
                StringBuilder oClass = new StringBuilder(1024);
                OpeLib.ComWin32.GetClassName(hWnd, oClass, oClass.Capacity + 1);
                string strClassName = oClass.ToString();

                // 自分自身はチェックしない
                if (!String.IsNullOrEmpty( strClassName ) && !String.IsNullOrEmpty( m_strMyClass ) && strClassName.Equals( m_strMyClass ))
                {
                    // Windows with this form's class are passed over so the frame never places
                    // itself relative to itself.
                    Program.DebugTrace( "ListViewCallBack() : 除外 : class={0}, My={1}", strClassName, m_strMyClass );
                    // 次のハンドルをセット
                    return true;
                }

                // Each later window overwrites the earlier one, leaving the last non-frame window
                // seen before the target.
                s_hWnd = hWnd;
                // チェック中はメッセージループへ戻る
                return true;
            }
            return false;
        }

        /// <summary>
        /// フォーカスウィンドウを移動する
        /// </summary>
        /// <param name="rcTarget">Rect　対象オブジェクトの座標</param>
        /// <param name="iFrameSize">int　オブジェクトを囲む赤枠の大きさ</param>
        public void MoveFocus( Rect rcTarget, int iFrameSize, IntPtr hWnd )
        {
            Program.DebugTrace( "MoveFocus() start" );
            Program.DebugTrace( "MoveFocus() : rcTarget : ({0}, {1}), ({2}, {3})", rcTarget.Left, rcTarget.Top, rcTarget.Right, rcTarget.Bottom );
            // フォーカスウィンドウの位置を移動
            m_dbFocusWidth = rcTarget.Right - rcTarget.Left;
            m_dbFocusHeight = rcTarget.Bottom - rcTarget.Top;

            // A zero or negative size hides the frame, and SetVisible then keeps it hidden until a
            // valid rectangle arrives.
            if (m_dbFocusWidth > 0 && m_dbFocusHeight > 0)
            {
                // HWND_TOPMOST
                s_hWnd = new IntPtr( -1 );

                // リストビューかツリービューである場合
                if (hWnd != IntPtr.Zero)
                {
                    // The window found during enumeration becomes the insert-after handle, so the
                    // frame sits just above the list or tree window rather than above everything.
                    EnumWindows( ListViewCallBack, hWnd );
                }
                Program.DebugTrace( "SetWindowPos() start" );
                // Flag 0x0010 is SWP_NOACTIVATE, so moving the frame never
                // takes activation from the target.
                bool bRet = UnmanagedClass.SetWindowPos( this.Handle,
                        s_hWnd,
                        (int)(rcTarget.Left - iFrameSize),
                        (int)(rcTarget.Top - iFrameSize),
                        (int)(m_dbFocusWidth + (double)iFrameSize * 2),
                        (int)(m_dbFocusHeight + (double)iFrameSize * 2),
                        0x0010u );
                Program.DebugTrace( "SetWindowPos() end : bRet={0}", bRet );

                // 内部をクリッピングする
                Rect rectWindow = new Rect(Left, Top, Width, Height);
                
                // The outer region covers the whole window. For a 200x100 target with a frame of
                // 3, the window is 206x106, the outer region is (0,0)-(207,107), the inner region
                // is (3,3)-(203,103), and the difference leaves a 3-pixel ring around a 200x100
                // hole.
                IntPtr cpRect = UnmanagedClass.CreateRectRgn( 0, 0, (int)rectWindow.Width + 1, (int)rectWindow.Height + 1 );
                IntPtr CbpRect = UnmanagedClass.CreateRectRgn(
                iFrameSize, iFrameSize,
                    (int)( rectWindow.Right - iFrameSize - rectWindow.Left ),
                    (int)( rectWindow.Bottom - rectWindow.Top - iFrameSize ) );
                // RGN_DIFF
                UnmanagedClass.CombineRgn( cpRect, cpRect, CbpRect, 4 );
                // Once SetWindowRgn succeeds, the system owns cpRect, so only the inner region is
                // deleted here.
                UnmanagedClass.SetWindowRgn( this.Handle, cpRect, true );
                UnmanagedClass.DeleteObject( CbpRect );
                this.Visible = true;
            }
            else
            {
                this.Visible = false;
            }
            Program.DebugTrace( "MoveFocus() end" );
        }

        /// <summary>
        /// フォーカスウィンドウの表示／非表示
        /// </summary>
        /// <param name="bVisible">bool　表示／非表示</param>
        public void SetVisible( bool bVisible )
        {
            // While the last rectangle was empty, a request to show is ignored and the frame is
            // only ever hidden.
            if( m_dbFocusWidth <= 0 || m_dbFocusHeight <= 0 )
            {
                if( Visible )
                {
                    Visible = false;
                    return;
                }
            }
            else
            {
                // Visible is assigned only when it changes, avoiding redundant show or hide calls.
                if( Visible != bVisible )
                {
                    Visible = bVisible;
                }
            }
        }

        /// <summary>
        /// クラス名を取得する
        /// </summary>
        /// <returns>string　クラス名</returns>
        public string GetWndClassName()
        {
            // This returns the shared static class name, which is the one captured by the last
            // constructed instance.
            return m_strMyClass;
        }

        #endregion
    }
}
