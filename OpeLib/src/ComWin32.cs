using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OpeLib
{
    /// <summary>
    /// Win32API定義クラス
    /// </summary>
    public class ComWin32
    {
        /* ***** Win32API */

        ///<summary>
        /// ウィンドウ域を描画する通知メッセージ
        ///</summary>
        public const uint WM_PAINT = 0x0F;

        ///<summary>
        /// IMEコントロールの通知メッセージ
        ///</summary>
        public const uint WM_IME_CONTROL = 0x0283;
        ///<summary>
        /// フロント言語バー制御の通知メッセージ
        ///</summary>
        public const uint IMC_SETFEPSTATE = 0x0006;

        ///<summary>
        /// ウィンドウが垂直スクロールしたことの通知メッセージ
        ///</summary>
        public const uint WM_VSCROLL = 0x0115;

        ///<summary>
        /// スライダつまみドラッグ中メッセージ
        ///</summary>
        public const int SB_THUMBTRACK = 5;

        ///<summary>
        /// 水平スクロールバー
        ///</summary>
        public const int SB_HORZ = 0;

        ///<summary>
        /// 垂直スクロールバー
        ///</summary>
        public const int SB_VERT = 1;

        /// <summary>
        /// コントロール関連メッセージ定義
        /// </summary>
        public const int LVM_FIRST = (0x1000);
        /// <summary>
        /// 0x1000 + 20 = 0x1014 (4116). This is numerically equal to MSG_OPENAVI_FIRST + 20, so its
        /// meaning depends on the class of the window that receives it. It is sent only to
        /// list-view controls.
        /// </summary>
        public const int LVM_SCROLL = (LVM_FIRST + 20);

        ///<summary>
        /// ウィンドウ表示状態変更コマンド，元の表示状態に戻す
        ///</summary>
        public const int SW_RESTORE = 9;

        ///<summary>
        /// ウィンドウスタイル取得・設定用オフセット
        ///</summary>
        public const int GWL_STYLE = -16;

        ///<summary>
        /// 拡張ウィンドウスタイル取得・設定用オフセット
        ///</summary>
        public const int GWL_EXSTYLE = -20;

        ///<summary>
        /// ウィンドウのスタイル定義
        ///</summary>
        public const uint WS_POPUP = 0x80000000;

        ///<summary>
        /// ウィンドウのスタイル定義
        ///</summary>
        public const int WS_CHILD = 0x40000000;

        ///<summary>
        /// ウィンドウのスタイル定義
        ///</summary>
        public const uint WS_DISABLED = 0x08000000;

        ///<summary>
        /// 拡張ウィンドウのスタイル定義
        ///</summary>
        public const uint WS_EX_TOOLWINDOW = 0x00000080;

        ///<summary>
        /// ウィンドウのルート/ウィンドウ取得用
        ///</summary>
        public const uint GA_ROOT = 0x00000002;

        ///<summary>
        /// フォアグラウンドアプリケーションのタイムアウト時間
        ///</summary>
        public const int SPI_GETFOREGROUNDLOCKTIMEOUT = 0x00002000;	//getter
        /// <summary>
        /// The setter takes the new timeout in pvParam by value, so use the uint overload. The
        /// getter needs the ref overload to receive the value.
        /// </summary>
        public const int SPI_SETFOREGROUNDLOCKTIMEOUT = 0x00002001;	//setter

        //フック用定数
        public const int WH_KEYBOARD_LL = 13;	// グローバルキーボードフック

        //設定画面(OpeSetMgr)から子ウィンドウ(OpeSetKb/OpeSetSw)へのメッセージ(ComMsg.MSG_SET_*)
        public const int WM_SUB_CLOSE_ALL_WINDOW_NOTICE = ComMsg.MSG_SET_CLOSE_SELF;	// 終了通知
        public const int WM_SUB_GET_CLOSE_STATE = ComMsg.MSG_SET_GET_CLOSESTATE;		// 終了結果取得(_CloseState)
        public const int WM_SUB_SAVE_CHECK_NOTICE = ComMsg.MSG_SET_SAVE_SELF;			// 保存確認通知
        public const int WM_SUB_GET_SAVE_STATE = ComMsg.MSG_SET_GET_SAVESTATE;			// 保存結果取得(_SaveState)
        public const int WM_SUB_UPDATE_SETINFO_SELF_OPE = ComMsg.MSG_SET_UPDATE_SETINFO;	// 設定情報更新通知

        /* ***** Win32API */

        /// <summary>
        /// 整数値情報取得処理(便利関数)
        /// </summary>
        /// <param name="strAppName">情報を探したいセクション名</param>
        /// <param name="strKeyName">情報を探したい項目名</param>
        /// <param name="iDefault">情報が見つからない場合のデフォルト値</param>
        /// <param name="strFileName">iniファイルの絶対パス</param>
        /// <returns>取得データサイズ</returns>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern uint GetPrivateProfileInt(
            string strAppName,
            string strKeyName,
            int iDefault,
            string strFileName
            );

        /// <summary>
        /// 文字列値情報取得処理(便利関数)
        /// </summary>
        /// <param name="strAppName">情報を探したいセクション名</param>
        /// <param name="strKeyName">情報を探したい項目名</param>
        /// <param name="strDefault">情報が見つからない場合のデフォルト値</param>
        /// <param name="strReturnedString">情報を返す文字列型バッファのポインタ</param>
        /// <param name="uiSize">情報を返す文字列型バッファのサイズ</param>
        /// <param name="strFileName">iniファイルの絶対パス</param>
        /// <returns>取得データサイズ</returns>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern uint GetPrivateProfileString(
            string strAppName,
            string strKeyName,
            string strDefault,
            StringBuilder strReturnedString,
            uint uiSize,
            string strFileName
            );

        /// <summary>
        /// iniファイル書き込み
        /// </summary>
        /// <param name="strAppName">書き込みたいセクション名</param>
        /// <param name="strKeyName">書き込みたい項目名</param>
        /// <param name="strString">書き込みたい値</param>
        /// <param name="strFileName">iniファイルの絶対パス</param>
        /// <returns>true:成功false:失敗</returns>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern bool WritePrivateProfileString(
            string strAppName,
            string strKeyName,
            string strString,
            string strFileName
            );

        /// <summary>
        /// ファイルの属性を取得するAPI
        /// </summary>
        /// <param name="strFileName">ファイル名</param>
        /// <returns>属性データ用uint値</returns>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern UInt32 GetFileAttributes(
            string strFileName
            );

        /// <summary>
        /// メッセージ送信
        /// </summary>
        /// <param name="hWnd">メッセージ送信対象となるウィンドウのハンドル</param>
        /// <param name="Msg">送信メッセージ</param>
        /// <param name="wParam">メッセージ固有の情報</param>
        /// <param name="lParam">メッセージ固有の情報</param>
        /// <returns>0：WM_COPYDATA メッセージを使用した場合，送信先アプリケーションがメッセージを処理した場合は 0 以外の値 ，送信先アプリケーションがメッセージを処理しなかった場合は 0 </returns>
        [DllImport("User32.dll", EntryPoint = "SendMessageW", SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// メッセージ送信
        /// </summary>
        /// <param name="hWnd">メッセージ送信対象となるウィンドウのハンドル</param>
        /// <param name="Msg">送信メッセージ</param>
        /// <param name="wParam">メッセージ固有の情報</param>
        /// <param name="lParam">メッセージ固有の情報</param>
        /// <returns> 非0：成功，0：失敗</returns>
        [DllImport("User32.dll", EntryPoint = "PostMessageW", SetLastError = true)]
        public static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// ウィンドウのハンドルがもつスクロールバーのつまみ位置を設定する
        /// </summary>
        /// <param name="hWnd">スクロールバーを持つウィンドウハンドル</param>
        /// <param name="nBar">設定したいスクロールバー：<para>水平スクロールバー：SB_HORZ，垂直スクロールバー：SB_VERT</para></param>
        /// <param name="nPos">設定位置，スクロールバーの最小値と最大値と範囲内の値を指定</param>
        /// <param name="bRedraw">スクロールバーを再描画するかどうか</param>
        /// <returns>成功：スクロールバーの前の位置，失敗：0</returns>
        [DllImport("User32.dll", SetLastError = true)]
        public static extern IntPtr SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        /// <summary>
        /// ウィンドウのハンドルがもつスクロールバーのつまみ位置を取得する
        /// </summary>
        /// <param name="hWnd">スクロールバーを持つウィンドウのハンドル</param>
        /// <param name="nBar">触りたいスクロールバー<para>水平スクロールバー：SB_HORZ，垂直スクロールバー：SB_VERT</para></param>
        /// <returns>成功：スクロールバーの現在位置値を戻す，失敗：0</returns>
        [DllImport("User32.dll", SetLastError = true)]
        public static extern int GetScrollPos(IntPtr hWnd, int nBar);

        /// <summary>
        /// フォアグラウンド（フォーカスがあるのウィンドウ）をhWndで設定したウィンドウにセットする
        /// </summary>
        /// <param name="hWnd">フォアグラウンドにしたいウィンドウのハンドル</param>
        /// <returns>非0：成功、0：失敗</returns>
        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// フォアグラウンド（フォーカスがあるのウィンドウ）を取得する
        /// </summary>
        /// <returns>取得したウィンドウのハンドル</returns>
        [DllImport("User32.dll")]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// カーソル位置座標からウィンドウのハンドルを取得する
        /// </summary>
        /// <param name="stPoint">アクティブなウィンドウの上にあるカーソルの位置座標</param>
        /// <returns>取得したウィンドウのハンドル</returns>
        [DllImport("User32.dll")]
        public static extern IntPtr WindowFromPoint(CS_POINT stPoint);

        /// <summary>
        /// 指定したウィンドウハンドルに対応するウィンドウ座標を取得する。
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <param name="stRect">ウィンドウ座標の出力先RECT構造体</param>
        /// <returns>non-zero:成功、0:失敗（GetLastErrorでエラーの取得可能）</returns>
        [DllImport("User32.Dll")]
        public static extern int GetWindowRect(IntPtr hWnd, out CS_RECT stRect);

        /// <summary>
        /// 2つの矩形の共通領域を得る
        /// </summary>
        /// <param name="stDst">返す矩形</param>
        /// <param name="stSrc1">もとになる矩形</param>
        /// <param name="stSrc2">もとになる矩形</param>
        /// <returns>成功でTrue, 失敗でFalse</returns>
        [DllImport("User32.Dll")]
        public static extern bool IntersectRect(out CS_RECT stDst, ref CS_RECT stSrc1, ref CS_RECT stSrc2);


        /// <summary>
        /// 指定されたウィンドウの表示状態を設定
        /// <para>注意事項：別スレッドが所有するウィンドウに対して使用する</para>
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="iCmdShow">ウィンドウの表示方法</param>
        /// <returns>非0：正常終了、0：ウィンドウが非表示だった</returns>
        [DllImport("User32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int iCmdShow);

        /// <summary>
        /// 指定されたウィンドウの最小化を取得
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <returns>非0：指定したウィンドウが最小化、0：その他</returns>
        [DllImport("User32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        /// <summary>
        /// 指定した文字列に一致するウィンドウハンドルを取得する
        /// </summary>
        /// <param name="strClassName">クラス名</param>
        /// <param name="strWindowName">ウィンドウ名</param>
        /// <returns>FindWindowで検索出来たウィンドウのハンドル</returns>
        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(
            string strClassName,
            string strWindowName
            );

        /// <summary>
        /// ウィンドウに関連した32ビット(long)値を取り出す
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <param name="nIndex">取り出す値のオフセット</param>
        /// <returns>ウィンドウハンドルに関連する32ビット長整数値</returns>
        [DllImport("User32.dll")]
        public static extern int GetWindowLong(
            IntPtr hWnd,
            int nIndex
            );

        /// <summary>
        /// ウィンドウの属性情報を置き換え
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <param name="nIndex">置き換えを行うウィンドウについての32ビット長整数値のオフセット</param>
        /// <param name="dwNewLong">置き換えをおこなう値のオフセット</param>
        /// <returns>最後に設定された令32ビット長整数値。関数に失敗すると、0を返し、より詳しいエラー情報を把握したい場合はGetLastErrorを使用すること</returns>
        [DllImport("User32.dll")]
        public static extern int SetWindowLong(
            IntPtr hWnd,
            int nIndex,
            int dwNewLong
            );

        /// <summary>
        ///指定したウィンドウがをウィンドウであるか調べる
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <returns>True:指定したウィンドウはウィンドウ、False;指定したウィンドウはウィンドウ内に存在しないウィンドウ</returns>
        [DllImport("user32.dll")]
        public static extern bool IsWindow(IntPtr hWnd);

        /// <summary>
        /// 指定したウィンドウの表示状態を取得
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <returns>非0：ウィンドウは表示状態、0：ウィンドウが非表示状態</returns>
        [DllImport("user32.dll")]
        public static extern int IsWindowVisible(IntPtr hWnd);

        /// <summary>
        /// 指定したウィンドウのクラス名を取得する
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル：クラス名を取得するウィンドウハンドル</param>
        /// <param name="lpClassName">クラス名を取得した文字列の格納先</param>
        /// <param name="nMaxCount">文字列の最大値</param>
        /// <returns>取得文字数（取得した文字列中，終端のnull文字は含まない</returns>
        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetClassName(
            IntPtr hWnd,
            System.Text.StringBuilder lpClassName,
            int nMaxCount
            );

        /// <summary>
        /// 指定したウィンドウのタイトルバーの文字列を取得
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル：取得したいウィンドウのハンドル</param>
        /// <param name="lpString">ウィンドウのタイトルバーの文字列の格納先</param>
        /// <param name="nMaxCount">取得したい文字列の最大値</param>
        /// <returns>成功：取得した文字列の長さ終端のNULL文字を含まない，失敗：0，GetLastErrorでエラー取得可能</returns>
        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetWindowText(
            IntPtr hWnd,
            System.Text.StringBuilder lpString,
            int nMaxCount
            );

        /// <summary>
        /// The delegate passed to EnumWindows must stay referenced until the call returns.
        /// Returning false from it stops the enumeration early.
        /// </summary>
        public delegate bool WNDENUMPROC(IntPtr hWnd, int lParam);
        /// <summary>
        /// EnumWindows visits only top-level windows. lParam is handed unchanged to each callback.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool EnumWindows(
            WNDENUMPROC lpEnumFunc,
            int lParam
            );

        /// <summary>
        /// 指定したウィンドウの特定の先祖を取得
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <param name="gaFlags">取得する祖先</param>
        /// <returns>成功；戻り値</returns>
        [DllImport("User32.dll")]
        public static extern IntPtr GetAncestor(
            IntPtr hWnd,
            uint gaFlags
            );

        /// <summary>
        /// キーが押されているかどうかのキー状態と前回の呼び出し時点からの押下かを調べる
        /// </summary>
        /// <param name="vKey">調べたい仮想キー取得の数値Keysで変更可能</param>
        /// <returns>負数(0x8000ビットをセットされているとき) :呼び出し時点で押されている , 0以外(最下位ビットがセットされているとき)　:呼び出し時点まで押されている , 0:押されていない</returns>
        [DllImport("User32.dll")]
        public static extern short GetAsyncKeyState(System.Windows.Forms.Keys vKey);

        /// <summary>
        /// ウィンドウを作成したスレッドのIDを取得する
        /// </summary>
        /// <param name="hWnd">ウィンドウのハンドル</param>
        /// <param name="dwProcessId">指定した32ビット値を受け取るバッファへのポインタ</param>
        /// <returns>ウィンドウを作成したスレッドの識別子</returns>
        [DllImport("User32.dll", SetLastError = true)]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, ref uint dwProcessId);

        /// <summary>
        /// スレッドの入力処理メカニズムを別のスレッドに結びつけるか関連付けを解除する
        /// （このAPI経由でウィンドウあるスレッドから別のスレッドへの（切り替えをすることでウィンドウを最小化から元に戻せる）
        /// </summary>
        /// <param name="idAttach">結合または分離したいスレッドの識別子</param>
        /// <param name="idAttachTo">入力の処理方法を変更したいスレッドの識別子</param>
        /// <param name="fAttach">指定したスレッド間の結合を作成するか解除するか(TRUE:作成、FALSE:解除)</param>
        /// <returns>成功：0以外、失敗：0</returns>
        [DllImport("User32.dll", SetLastError = true)]
        public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

        /// <summary>
        /// システム全体のパラメータを照会または設定する
        /// </summary>
        /// <param name="uiAction">照会または設定するシステムパラメータ</param>
        /// <param name="uiParam">特定のシステムパラメータに合せたパラメータ</param>
        /// <param name="pvParam">特定のシステムパラメータに合せたデータ</param>
        /// <param name="fWinIni">ユーザプロファイルの更新オプション(3つは更新と通知オプション、1つ現在のユーザのみへの変更をプロファイルデータベースに書き込む)</param>
        /// <returns>成功：非0、失敗：0</returns>
        [DllImport("User32.dll", EntryPoint = "SystemParametersInfoW", SetLastError = true)]
        public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref uint pvParam, uint fWinIni);

        /// <summary>
        /// システム全体のパラメータを照会または設定する
        /// </summary>
        /// <param name="uiAction">照会または設定するシステムパラメータ</param>
        /// <param name="uiParam">特定のシステムパラメータに合せたパラメータ</param>
        /// <param name="pvParam">特定のシステムパラメータに合せたデータ</param>
        /// <param name="fWinIni">ユーザプロファイルの更新オプション(3つは更新と通知オプション、1つ現在のユーザのみへの変更をプロファイルデータベースに書き込む)</param>
        /// <returns>成功：非0、失敗：0</returns>
        [DllImport("User32.dll", EntryPoint = "SystemParametersInfoW", SetLastError = true)]
        public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, uint pvParam, uint fWinIni);

        /// <summary>
        /// 指定したウィンドウのIMEウィンドウのウィンドウハンドルを取得
        /// </summary>
        /// <param name="hWnd">対象のウィンドウハンドル</param>
        /// <returns>成功：取得したIMEウィンドウのウィンドウハンドル 、失敗：0</returns>
        [DllImport("imm32.dll")]
        public static extern IntPtr ImmGetDefaultIMEWnd(IntPtr hWnd);

        /// <summary>
        /// フック処理する関数を定義するためのデリゲート
        /// </summary>
        /// <param name="nCode">フックプロシージャが処理を行うかどうか判定する，解釈方法はフック型によって異なる</param>
        /// <param name="wParam">追加したフック固有の情報，解釈法法は異なる</param>
        /// <param name="lParam">追加したフック固有の情報，解釈法法は異なる</param>
        /// <returns>呼出し元へ返される値は，常に侵入してきたイベントをシステムが処理するかどうかを指定する</returns>
        public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// フック付からイベントを取得する為にフック手順を設置する
        /// </summary>
        /// <param name="idHook">フック型</param>
        /// <param name="lpfn">フック処理プロシージャのアドレス</param>
        /// <param name="hInstance">フック処理プロシージャのアドレスを含むDLL へのハンドル</param>
        /// <param name="threadId">フック処理プロシージャを関連づけるスレッドID</param>
        /// <returns>成功：フック処理プロシージャのハンドル、失敗：0</returns>
        [DllImport("User32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = CharSet.Auto)]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        /// <summary>
        /// フック手順はフックのチェーン上で次のフック手順に渡します
        /// </summary>
        /// <param name="idHook">フック型</param>
        /// <returns>非0：成功</returns>
        [DllImport("User32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = CharSet.Auto)]
        public static extern bool UnhookWindowsHookEx(int idHook);

        /// <summary>
        /// フックプロシージャのチェーン上で、次のフックプロシージャにフック情報を渡す
        /// </summary>
        /// <param name="idHook">現在のフックプロシージャからの戻り値</param>
        /// <param name="nCode">フックプロシージャに渡すフック型</param>
        /// <param name="wParam">フック型に依存する追加情報</param>
        /// <param name="lParam">フック型に依存する追加情報</param>
        [DllImport("User32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = CharSet.Auto)]
        public static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 指定したモジュールのインスタンスハンドルを取得
        /// </summary>
        /// <param name="lpModuleName">モジュール名</param>
        /// <returns>成功：アプリケーションまたはDLLのハンドル、失敗：null、GetLastErrorでエラー取得可能</returns>
        [DllImport("Kernel32.dll", SetLastError = true)]
        public static extern IntPtr GetModuleHandle(string lpModuleName);
    }
}
