/*
 * Lets the user edit the list of window names tied to a keyboard, up to ComDefine.MAX_CNT_REL_WND
 * entries. The constructor copies in a count and an entry array. On Load, the upper list shows
 * those names, and the lower list gets the titles of visible top-level windows, found through
 * EnumWindows and a static callback that writes into the list box whose handle it receives. Names
 * are added by typing them or by editing a running window's title, and removed with Delete. On OK
 * they are written back into the public RelWndInfo and RelWndNum fields.
 */
#define OPE_DLLCALL_CHECK
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using OpeLib;

namespace OpeSetKb {
    /// <summary>
    /// 対応ウィンドウ設定フォーム
    /// </summary>
    public partial class FormSetRelationWnd : Form {
        [DllImport("User32.Dll", EntryPoint = "GetWindowRect")]
        static extern int GetWindowRect(IntPtr hWnd, out RECT rect);
        [DllImport("User32.Dll", EntryPoint = "GetWindowLong")]
        static extern int GetWindowLong(IntPtr hWnd, int nStyle);
        [DllImport("User32.Dll", EntryPoint = "IsWindowVisible")]
        static extern int IsWindowVisible(IntPtr hWnd);
        [DllImport("User32.Dll", EntryPoint = "GetClassName", CharSet = CharSet.Unicode)]
        static extern int GetClassName(IntPtr hWnd, StringBuilder s, int nMaxCount);
        [DllImport("User32.Dll", EntryPoint = "GetWindowText", CharSet = CharSet.Unicode)]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder s, int nMaxCount);
        [DllImport("user32.Dll")]
        static extern int EnumWindows(EnumWindowCallBack x, IntPtr y);
        /// <summary>
        /// Offsets passed to GetWindowLong to read the window style and the extended style.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;
        /// <summary>
        /// Style bits the callback uses to drop tool windows that have no system menu and are not
        /// forced onto the taskbar.
        /// </summary>
        private const int WS_SYSMENU = 524288;
        private const int WS_EX_TOOLWINDOW = 128;
        private const int WS_EX_APPWINDOW = 262144;
        /// <summary>
        /// Explorer window classes are listed under fixed display names instead of their titles,
        /// and Load uses these names to move such entries to the end of the running list.
        /// </summary>
        private const string CNAME_EXPLORER = "ExploreWClass";
        private const string CNAME_CABINET = "CabinetWClass";
        private const string WNAME_EXPLORER = "[W]エクスプローラ";
        private const string WNAME_CABINET = "[W]マイコンピュータ";

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct RECT {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        /// <summary>
        /// Matches the EnumWindows callback: returning true keeps enumerating, false stops it.
        /// </summary>
        private delegate Boolean EnumWindowCallBack(IntPtr hwnd, IntPtr lParam);

        /// <summary>
        /// 対応ウィンドウ数
        /// </summary>
        public int RelWndNum;
        /// <summary>
        /// 対応ウィンドウ情報リスト
        /// </summary>
        public OpeLib.RelWndInfo[] RelWndInfo = new OpeLib.RelWndInfo[ComDefine.MAX_CNT_REL_WND];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iRelWndNum">対応ウィンドウ数</param>
        /// <param name="stRelWndInfo">対応ウィンドウ情報リスト</param>
        public FormSetRelationWnd(int iRelWndNum,ref OpeLib.RelWndInfo[] stRelWndInfo) {
            // The caller's array must hold at least MAX_CNT_REL_WND entries, or indexing it
            // throws; each slot is passed to ComApi.CopyRelWndInfo with this form's matching slot
            // as the target.
            InitializeComponent();
            for (int i = 0; i < ComDefine.MAX_CNT_REL_WND; i++) {
                ComApi.CopyRelWndInfo(ref stRelWndInfo[i],ref RelWndInfo[i]);
            }
            this.RelWndNum = iRelWndNum;
        }

        /// <summary>
        /// このフォームが開いたときに発生するイベント
        /// </summary>
        private void FormSetRelationWnd_Load(object sender, EventArgs e) {
            try {
                this.AcceptButton = this.buttonOK;
                this.CancelButton = this.buttonCancel;

                // 対応ウィンドウのリストを初期化する
                this.listBoxExRelationWnd.Items.Clear();
                // Shows the first RelWndNum entries in array order; a count above the array length
                // throws, is logged, and closes the form.
                for (int i = 0; i < this.RelWndNum; i++) {
                    this.listBoxExRelationWnd.Items.Add(this.RelWndInfo[i].strName);
                }

                if (this.listBoxExRelationWnd.Items.Count > 0) {
                    this.listBoxExRelationWnd.SelectedIndex = 0;
                }

                // 現在起動中のウィンドウのリストを取得する
                this.listBoxExStartingWnd.Items.Clear();
                // The callback is static, so the list box handle goes in as lParam and the
                // callback recovers the control with Control.FromHandle.
                EnumWindows(new EnumWindowCallBack(EnumWinCallBack),this.listBoxExStartingWnd.Handle);
                // Turning sorting on orders the collected titles once; turning it off again keeps
                // that order while letting the Add below append at the end instead of re-sorting.
                this.listBoxExStartingWnd.Sorted = true;
                this.listBoxExStartingWnd.Sorted = false;

                // 「エクスプローラ」と「マイコンピュータ」を別の場所に登録する
                for (int i = 0; i < this.listBoxExStartingWnd.Items.Count; i++) {
                    // Moves the front item to the end for as long as it is one of the two Explorer
                    // names, so those sink below other titles. Example: [W]エクスプローラ, [W]マイコンピュータ,
                    // Untitled becomes Untitled, [W]エクスプローラ, [W]マイコンピュータ. The loop runs at most
                    // Count times, so a list made only of these names stops after one full turn.
                    if (!this.listBoxExStartingWnd.Items[0].ToString().Equals(WNAME_EXPLORER) &&
                        !this.listBoxExStartingWnd.Items[0].ToString().Equals(WNAME_CABINET)) {
                        break;
                    }
                    this.listBoxExStartingWnd.Items.Add(this.listBoxExStartingWnd.Items[0].ToString());
                    this.listBoxExStartingWnd.Items.RemoveAt(0);
                }

                if (this.listBoxExStartingWnd.Items.Count > 0) {
                    this.listBoxExStartingWnd.SelectedIndex = 0;
                }

                SetControlEnable();
            }
            catch (Exception ex) {
                // Exceptionを発行する
                OpeLib.ComApi.OutputEventLog(ex);
                Close();
            }
        }

        /// <summary>
        /// ウィンドウリスト取得コールバック
        /// </summary>
        /// <param name="hwnd">ウィンドウハンドル</param>
        /// <param name="lParam">ユーザ定義値</param>
        /// <returns>TRUE:続行 FALSE:終了</returns>
        static bool EnumWinCallBack(IntPtr hwnd, IntPtr lParam) {
            try {
                // ユーザ定義ポインタの確認
                if (hwnd == IntPtr.Zero || lParam == IntPtr.Zero) {
                    // Returning false here ends the whole enumeration, not just this window.
                    return false;
                }

                // ウィンドウのスタイルを取得する
                int wndStyle = GetWindowLong(hwnd, GWL_STYLE);
                int wndStyleEx = GetWindowLong(hwnd, GWL_EXSTYLE);

                // 処理対象かどうかを検査する
                // ※ウィンドウが不可視か、あるいは、システムメニュー無しかつ
                //   拡張ツールウィンドウかつアプリケーションウィンドウ無しの場合は表示しない
                if (IsWindowVisible(hwnd) == 0
                 || ((wndStyle & WS_SYSMENU) == 0
                   && (wndStyleEx & WS_EX_TOOLWINDOW) != 0
                   && (wndStyleEx & WS_EX_APPWINDOW) == 0)) {
                    return true;
                }

                // ユーザ定義ポインタの型変換
                ListBox listBoxExStartingWnd = (ListBox)Control.FromHandle(lParam);
                RECT winRect;
                // Buffer sizes come from ComDefine.MAX_LEN_CLASS and MAX_LEN_TITLE; longer class
                // names or titles come back cut to that capacity.
                StringBuilder className = new StringBuilder(ComDefine.MAX_LEN_CLASS);
                StringBuilder wndText = new StringBuilder(ComDefine.MAX_LEN_TITLE);

                // クラス名を取得する
                GetClassName(hwnd, className, className.Capacity);
                // A window whose class name cannot be read is skipped.
                if (className.Length > 0) {
                    // ExploreWClass確認
                    if (className.ToString().Equals(CNAME_EXPLORER)) {
                        listBoxExStartingWnd.Items.Add(WNAME_EXPLORER);
                        return true;
                    }
                    // CabinetWClass確認
                    if (className.ToString().Equals(CNAME_CABINET)) {
                        listBoxExStartingWnd.Items.Add(WNAME_CABINET);
                        return true;
                    }

                    // ウィンドウテキストを取得する
                    GetWindowText(hwnd, wndText, wndText.Capacity);
                    // A rectangle with zero or negative width or height drops the window, unless
                    // its title equals or contains one of the two titles checked below.
                    GetWindowRect(hwnd, out winRect);
                    if ((winRect.left >= winRect.right) || (winRect.top >= winRect.bottom)) {
                        // 座標が不正なウィンドウは、特定のタイトルを除いて除外する
                        if (!wndText.ToString().Equals("imorning") && !wndText.ToString().Contains("TVfunSTUDIO")) {
                            return true;
                        }
                    }

                    // タイトルにキャプションが入っているか確認する
                    if (wndText.ToString().Length <= 0 || wndText.ToString().Equals("Program Manager")) {
                        return true;
                    }

                    // Windows are listed by title with no duplicate check, so two windows with the
                    // same title appear twice.
                    listBoxExStartingWnd.Items.Add(wndText.ToString());
                }

                return true;
            }
            catch (Exception ex) {
                // Exceptionを発行する
                OpeLib.ComApi.OutputEventLog(ex);
                // An error for one window is logged, and enumeration continues with the next.
                return true;
            }
        }

        /// <summary>
        /// ボタンコントロールのEnable状態を設定する
        /// </summary>
        private void SetControlEnable() {
            // Delete is enabled only when the upper list has a selection, and edit-and-add only
            // when the lower list has one.
            try {
                // 削除ボタン
                if (this.listBoxExRelationWnd.SelectedIndex >= 0) {
                    this.buttonDelete.Enabled = true;
                }
                else {
                    this.buttonDelete.Enabled = false;
                }

                // 編集して追加ボタン
                if (this.listBoxExStartingWnd.SelectedIndex >= 0) {
                    this.buttonEditAdd.Enabled = true;
                }
                else {
                    this.buttonEditAdd.Enabled = false;
                }
            }
            catch (Exception ex) {
                // Exceptionを発行する
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// 新規ウィンドウ名の追加
        /// </summary>
        /// <param name="strName">追加する名前</param>
        private void AddNewName(string strName) {
            try {
                // Opens the edit dialog prefilled with strName (empty for a brand-new name);
                // NewName is read only after OK.
                FormEditRelWndName objFormEditRelWndName = new FormEditRelWndName(strName);
                DialogResult dlgResult = objFormEditRelWndName.ShowDialog();
                if (dlgResult == DialogResult.OK) {
                    strName = objFormEditRelWndName.NewName;

                    // 重複していなければリストに追加
                    if (this.listBoxExRelationWnd.FindStringExact(strName) < 0) {
                        // FindStringExact ignores case, so a name that differs from an existing
                        // one only in case counts as a duplicate and is silently dropped; a new
                        // name is appended and selected.
                        this.listBoxExRelationWnd.Items.Add(strName);
                        this.listBoxExRelationWnd.SelectedIndex = this.listBoxExRelationWnd.Items.Count - 1;
                    }
                }
                // Disposes the dialog whether the user pressed OK or Cancel.
                objFormEditRelWndName.Dispose();
                SetControlEnable();
            }
            catch (Exception ex) {
                // Exceptionを発行する
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// リストに新規追加ボタン
        /// </summary>
        private void buttonNewAdd_Click(object sender, EventArgs e) {
            AddNewName("");
        }

        /// <summary>
        /// 起動中リストから編集して追加ボタン
        /// </summary>
        private void buttonEditAdd_Click(object sender, EventArgs e) {
            try {
                if (this.listBoxExStartingWnd.SelectedIndex >= 0) {
                    AddNewName(this.listBoxExStartingWnd.SelectedItem.ToString());
                }
            }
            catch (Exception ex) {
                // Exceptionを発行する
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// リストから削除ボタン
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e) {
            try {
                if (this.listBoxExRelationWnd.SelectedIndex >= 0) {
                    // Keeps the selection at the deleted row, or on the new last row if the last
                    // one was removed. Example: with three names, deleting index 2 selects index
                    // 1, and deleting index 0 selects the former second item, now at index 0.
                    // Deleting the only name leaves no selection, and SetControlEnable then
                    // disables Delete.
                    int iDeletePos = this.listBoxExRelationWnd.SelectedIndex;
                    this.listBoxExRelationWnd.Items.RemoveAt(this.listBoxExRelationWnd.SelectedIndex);
                    if (iDeletePos >= this.listBoxExRelationWnd.Items.Count) {
                        if (this.listBoxExRelationWnd.Items.Count > 0) {
                            this.listBoxExRelationWnd.SelectedIndex = this.listBoxExRelationWnd.Items.Count - 1;
                        }
                    }
                    else {
                        this.listBoxExRelationWnd.SelectedIndex = iDeletePos;
                    }
                    SetControlEnable();
                }
            }
            catch (Exception ex) {
                // Exceptionを発行する
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// ウィンドウ名設定OKボタン
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            // Runs before the form closes with the OK button's DialogResult. Slots below
            // Items.Count receive the list names in display order, and the remaining slots up to
            // MAX_CNT_REL_WND are set to null.
            for (int i=0; i<ComDefine.MAX_CNT_REL_WND; i++) {
                if (i < this.listBoxExRelationWnd.Items.Count) {
                    this.RelWndInfo[i].strName = this.listBoxExRelationWnd.Items[i].ToString();
                }
                else {
                    this.RelWndInfo[i].strName = null;
                }
            }
            this.RelWndNum = this.listBoxExRelationWnd.Items.Count;
        }
    }
}
