/*
 * Tracks keyboard focus across the desktop through UI Automation, draws a highlight frame around
 * the focused control, and can send that control's name or value to a separate voice window. A
 * hidden, zero-size form installs a native hook and subscribes to focus, window, expand/collapse,
 * scroll and bounding-rectangle events. On a focus change, CheckFocusItem picks highlight and
 * voice modes from the settings in Program, and GoFocus stores the element in m_aeTarget. Each
 * frame move is handed to a short-lived thread that Invokes MoveFocusWindowSub on the form's
 * thread, which clips the target's rectangle to its nearest container and moves the Focus window.
 * Later events that move the target or its ancestors read m_aeTarget again to reposition the
 * frame, and WndProc takes messages to close, stop sound, change voice settings and switch sound
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation;
using OpeLib;

namespace OpeFocus
{
    //! <summary>
    //! 強調メイン処理
    //! </summary>
    public class OpeFocus : Form
    {
        //! 制御定義
        //@{
        private const string CLASS_IEFRAME = "IEFrame";
        /// <summary>
        /// IsIEControle compares the class name of the window found by GetTopLevelWindow against
        /// both names; a match makes CheckFocusItem use its browser list of control types and the
        /// link settings.
        /// </summary>
        private const string CLASS_IESERVER = "Internet Explorer_Server";
        //@}
        //! モード定義
        //@{
        private const uint MODE_NON = 0x00;
        /// <summary>
        /// MODE_FOCUS and MODE_VOICE use separate bits (the low 16 and the high 16), so
        /// CheckFocusItem can OR them and GoFocus can test each with a mask. With both enabled the
        /// mode is 0xFFFFFFFF, with voice only it is 0xFFFF0000, and MODE_NON means neither
        /// applies.
        /// </summary>
        private const uint MODE_FOCUS = 0x0FFFF;
        private const uint MODE_VOICE = 0xFFFF0000;
        //@}

        //! 音声管理ウィンドウハンドル
        private IntPtr m_hVoice = IntPtr.Zero;
        //! シーケンシャル番号
        private int m_iSeqential = 0;
        //! 強調枠オブジェクト
        private Focus m_focusWindow = null;
        //! ターゲット構造体
        private AutomationElement m_aeTarget = null;
        //! 座標情報保存用
        private Rect m_oldRect = new Rect(0, 0, 0, 0);
        //! 排他処理用
        private bool m_bExeFlg = false;
        //! 音声停止フラグ
        private bool m_bItemSoundStop = false;
        //! 移動処理用デリゲート関数定義
        private delegate void MoveFocusDelegate();
        //! バウンドエリア変更用イベントハンドラ
        private AutomationPropertyChangedEventHandler m_BoundingRectangleChangedHandler = null;

        #region DLL操作用定義
        /// <summary>
        /// JAWSメッセージを受信処理へ配置
        /// </summary>
        /// <param name="hMainWnd">制御ウィンドウハンドル</param>
        /// <param name="hVoiceWnd">音声管理ハンドル</param>
        /// <param name="fi">フォーカス強調情報構造体</param>
        /// <param name="vi">音声情報構造体</param>
        [DllImport("OpeFocusMsaa.dll", CharSet = CharSet.Unicode)]
        public static extern void InstallEventHook(
            IntPtr hMainWnd,
            IntPtr hVoiceWnd,
            ref FocusInfo fi,
            ref VoiceInfo vi);

        /// <summary>
        /// JAWSメッセージを受信処理を解除
        /// </summary>
        [DllImport("OpeFocusMsaa.dll", CharSet = CharSet.Unicode)]
        public static extern void UninstallEventHook();

        /// <summary>
        /// 音声・効果音停止
        /// </summary>
        [DllImport("OpeFocusMsaa.dll", CharSet = CharSet.Unicode)]
        public static extern void StopFocusSound();

        /// <summary>
        /// 音声・効果音停止処理の状態を設定
        /// </summary>
        /// <param name="bMode">変更モード（True:有効、False：無効）</param>
        [DllImport("OpeFocusMsaa.dll", CharSet = CharSet.Unicode)]
        public static extern void SetSoundMode(bool bMode);

        /// <summary>
        /// 音声情報設定
        /// </summary>
        /// <param name="vi">音声情報構造体</param>
        [DllImport("OpeFocusMsaa.dll", CharSet = CharSet.Unicode)]
        public static extern void SetVoiceInfo(ref VoiceInfo vi);
        #endregion

        #region Windowsフォーム デザイナで生成されたコード 
        //! <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
		{
            // The designer container is disposed only on an explicit Dispose; the Focus frame
            // window held in m_focusWindow is not released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(100, 100);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpeFocus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "フォーカス強調";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OpeFocus_FormClosed);
            this.Activated += new System.EventHandler(this.OpeFocus_Activated);
            this.Load += new System.EventHandler(this.OpeFocus_Load);
            this.ResumeLayout(false);
		}
		#endregion

        //! <summary>コンストラクタ</summary>
        public OpeFocus()
        {
            // Only layout and the Load, Activated and FormClosed wiring happen here; hooks and
            // automation handlers are set up later in OpeFocus_Load.
            InitializeComponent();
        }

        #region イベントハンドラ
        /// <summary>
        /// ウィンドウ生成通知
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OpeFocus_Load(object sender, EventArgs e)
        {
            // Any failure below is logged and the form keeps running, possibly with only some of
            // the handlers registered.
            try
            {
                this.Text = "フォーカス強調";

                //位置と大きさの設定
                Location = new System.Drawing.Point(0, 0);
                // The form is placed at the origin with zero size and hidden, so it shows nothing
                // itself; the visible highlight is the separate Focus window created in
                // MoveFocusWindowSub.
                this.Width = 0;
                this.Height = 0;
                this.Visible = false;

                //音声管理の取得（なければ後でチェック）
                m_hVoice = ComWin32.FindWindow("#32770", "音声/効果音管理");

                // The voice window handle may still be zero here; PlayVoice and GetVoiceStatus
                // repeat the lookup when it is needed. The form's own handle and the shared
                // FocusInfo and VoiceInfo structures are passed to the native hook by reference.
                InstallEventHook(this.Handle, m_hVoice, ref Program.s_stFocusInfo, ref Program.s_stVoiceInfo);

                // UI Automation の通知を登録
                m_BoundingRectangleChangedHandler = new AutomationPropertyChangedEventHandler(OnBoundingRectangleChanged);
                // The bounding-rectangle handler created just above is kept in a field because
                // AddAutomationEventForWindow attaches it to each window and
                // RemoveAutomationEventForWindow needs the same delegate instance to detach it.
                // Focus changes are tracked globally, and the handlers below watch the whole
                // subtree under the root element.
                Automation.AddAutomationFocusChangedEventHandler(OnFocusChanged);
                Automation.AddAutomationEventHandler(WindowPattern.WindowOpenedEvent, AutomationElement.RootElement, TreeScope.Subtree, OnWindowOpened);
                Automation.AddAutomationEventHandler(WindowPattern.WindowClosedEvent, AutomationElement.RootElement, TreeScope.Subtree, OnWindowClosed);
                // Expand/collapse, scroll and keyboard-focus property changes can move the target
                // without a new focus event; each handler filters by its relation to m_aeTarget
                // before calling MoveFocusWindow.
                Automation.AddAutomationPropertyChangedEventHandler(AutomationElement.RootElement, TreeScope.Subtree, OnExpandCollapseStateChenged, ExpandCollapsePattern.ExpandCollapseStateProperty);
                Automation.AddAutomationPropertyChangedEventHandler(AutomationElement.RootElement, TreeScope.Subtree, OnVScrollPercentChanged, ScrollPattern.VerticalScrollPercentProperty);
                Automation.AddAutomationPropertyChangedEventHandler(AutomationElement.RootElement, TreeScope.Subtree, OnHScrollPercentChanged, ScrollPattern.HorizontalScrollPercentProperty);
                Automation.AddAutomationPropertyChangedEventHandler(AutomationElement.RootElement, TreeScope.Subtree, OnHasKeyboardFocusChanged, AutomationElement.HasKeyboardFocusProperty);

                this.Visible = false;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// 終了通知（ウィンドウ）
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        void OpeFocus_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Closing undoes Load: the native hook is removed and every UI Automation handler
                // is detached, including the per-window bounding-rectangle handlers. The Focus
                // frame window is not closed here.
                UninstallEventHook();
                Automation.RemoveAllEventHandlers();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// メインウィンドウ最小化？
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        void OpeFocus_Activated(object sender, EventArgs e)
        {
            // Each time the form is activated it hides itself again, keeping the zero-size window
            // out of view.
            this.Hide();
        }
        #region Windows通知用処理
        /// <summary>
        /// ウィンドウにイベントハンドラを配置
        /// </summary>
        /// <param name="ae">イベント元オブジェクト情報</param>
        private void AddAutomationEventForWindow(AutomationElement ae)
        {
            try
            {
                // Three prefix tests skip a window: its class starts with "OpeNaviPanel_", its
                // name starts with this form's Text, or its name starts with the frame's window
                // class name. Each compare stops after the pattern's length, so a class
                // "OpeNaviPanel_Main" matches the first test.
                if (String.Compare(ae.Current.ClassName, 0, "OpeNaviPanel_", 0, "OpeNaviPanel_".Length) == 0)
                {
                    return;
                }
                if (String.Compare(ae.Current.Name, 0, Text, 0, Text.Length) == 0)
                {
                    return;
                }

                String strTmp;
                if (m_focusWindow != null)
                {
                    // Before the first highlight there is no frame, so only the first two
                    // exclusions apply.
                    strTmp = m_focusWindow.GetWndClassName();
                    if (String.Compare(ae.Current.Name, 0, strTmp, 0, strTmp.Length) == 0)
                    {
                        return;
                    }
                }
            
                // Element scope means the handler fires when this window itself moves or resizes,
                // not for changes inside it; OnBoundingRectangleChanged then decides whether the
                // window relates to the target.
                Automation.AddAutomationPropertyChangedEventHandler(
                    ae,
                    TreeScope.Element,
                    m_BoundingRectangleChangedHandler,
                    AutomationElement.BoundingRectangleProperty);
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// ウィンドウからイベントハンドラを削除
        /// </summary>
        /// <param name="ae">イベント元オブジェクト情報</param>
        private void RemoveAutomationEventForWindow(AutomationElement ae)
        {
            // The null check covers a close notification arriving before Load has created the
            // shared handler.
            if (m_BoundingRectangleChangedHandler != null)
            {
                Automation.RemoveAutomationPropertyChangedEventHandler(ae, m_BoundingRectangleChangedHandler);
            }
        }
        #endregion

        /// <summary>
        /// フォーカス移動検知
        /// </summary>
        /// <param name="src">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト情報</param>
        private void OnFocusChanged(object src, AutomationFocusChangedEventArgs e)
        {
            uint uiMode = 0;

            Program.DebugTrace("* OnFocusChanged Called! *");
            if (src == null)
            {
                return;
            }

            try
            {
                // Check re-entrance
                if (m_bExeFlg) return;
                // While one focus event is being handled, further ones return at once and are
                // dropped rather than queued; the finally block clears the flag even when
                // processing throws.
                m_bExeFlg = true;

                AutomationElement aeElement = src as AutomationElement;
                if (aeElement != null)
                    {
                    Program.DebugTrace("** OnFocusChanged Called! ** : type=[{0}], Name=[{1}], class=[{2}]",
                        aeElement.Current.LocalizedControlType,
                        aeElement.Current.Name,
                        aeElement.Current.ClassName);
                    //フォーカス対象チェック
                    uiMode = CheckFocusItem(aeElement);
                    // A nonzero mode means highlight, voice or both apply. Focus landing again on
                    // an element that CompareElement treats as equal to the target skips GoFocus,
                    // so the frame is not moved and nothing is read again. Items with mode zero go
                    // to StopFocus, which may hide the frame but keeps m_aeTarget.
                    if (uiMode != MODE_NON)
                    {
                        //前回と同じ場合は過度な処理をしない
                        if ((m_aeTarget == null) || !CompareElement(aeElement, m_aeTarget))
                        {
                            Program.DebugTrace("＃＃＃ OnFocusChanged() ＃＃＃ type=[{0}, Name=[{1}]", aeElement.Current.LocalizedControlType, aeElement.Current.Name);
                            // 枠と音声の処理
                            GoFocus(aeElement, uiMode);
                        }
                        Program.DebugTrace("*** OnFocusChanged Called! ***");
                        }
                    else
                        {
                        // フォーカス強調無効ならオフ
                        StopFocus(aeElement);
                    }
                    }
                    else
                    {
                    // A source that is not an AutomationElement discards the frame and the target
                    // through ClearTarget.
                    ClearTarget();
                }
            }
            catch(Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
            finally
            {
                // Restore the exec flag.
                m_bExeFlg = false;
            }
        }

        /// <summary>
        /// ウィンドウ生成通知
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnWindowOpened(object sender, AutomationEventArgs e)
        {
            try
            {
                // Every window opened anywhere under the root gets its own bounds handler, subject
                // to the exclusions in AddAutomationEventForWindow.
                AutomationElement aeSender = sender as AutomationElement;
                if (aeSender == null)
                {
                    return;
            }
                Program.DebugTrace("* OnWindowOpened Called! * : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);

                // ウィンドウにイベントハンドラを配置
                AddAutomationEventForWindow(aeSender);
            }
            catch(Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// ウィンドウ破棄通知
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnWindowClosed(object sender, AutomationEventArgs e)
        {
            try
            {
                AutomationElement aeSender = sender as AutomationElement;
                if (aeSender == null)
                {
                    return;
                }

                Program.DebugTrace("* OnWindowClosed Called! * : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);

                // ウィンドウからイベントハンドラを削除
                RemoveAutomationEventForWindow(aeSender);

                // フォーカス強調枠を非表示にする。
                if (m_focusWindow != null)
                {
                    // The frame is hidden whichever window closed, by moving it to a zero
                    // rectangle. Resetting m_oldRect keeps the next move to the previous position
                    // from being skipped as unchanged in MoveFocusWindowSub.
                    m_focusWindow.MoveFocus(new Rect(0, 0, 0, 0), 0, IntPtr.Zero);
                    m_oldRect = new Rect(0, 0, 0, 0);
                }
            }
            catch(Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// バウンドエリアが変更した通知
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト情報</param>
        /// <remarks>
        /// 主に、スクロールやスクロール頻発発生時に枠表示位置が不正になるのを補正する処理
        /// </remarks>
        private void OnBoundingRectangleChanged(object sender, AutomationPropertyChangedEventArgs e)
        {
            try
            {
                AutomationElement aeSender = sender as AutomationElement;
                if (aeSender == null)
                    {
                    return;
                }
                Program.DebugTrace("* OnBoundingRectangleChanged Called! * : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);

                // The frame follows only when the sender is the target itself or a window ancestor
                // found by IsParent. Any other window moving goes to StopFocus, which still keeps
                // the frame when the sender's native handle equals that of the element from the
                // frame's GetFocusElement.
                if ((m_aeTarget == null) || !((CompareElement(m_aeTarget, aeSender)) || (IsParent(aeSender))))
                {
                    StopFocus(aeSender);
                    return;
                }
                // 枠の位置を再計算して表示
                MoveFocusWindow();
            }
            catch(Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// コンボボックス開閉状態変化通知
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト情報</param>
        private void OnExpandCollapseStateChenged(object sender, AutomationPropertyChangedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            try
            {
                AutomationElement aeSender = sender as AutomationElement;
                if (aeSender == null)
            {
                    return;
                }

                // Pane and Window senders are ignored. Otherwise a target must exist, and the
                // sender must be an ancestor of it or be a tree item.
                Program.DebugTrace("* OnExpandCollapseStateChenged Called! * : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);

                // ポップアップ、及びないは除外
                if ((aeSender.Current.ControlType == ControlType.Pane) || (aeSender.Current.ControlType == ControlType.Window))
                {
                    return;
                }
                // 操作対象以外も除外
                if ((m_aeTarget == null) || !(IsParent(aeSender) || (aeSender.Current.ControlType == ControlType.TreeItem)))
                {
                    return;
                }

                // 操作非対象はそのまま
                if (aeSender.Current.ControlType == ControlType.ComboBox)
                {
                    try
                    {
                        // When a combo box has just collapsed, the box itself becomes the target,
                        // so the frame goes back to it from whatever item inside it was targeted;
                        // a box that expands keeps the old target. A failure to read the pattern
                        // is logged, and the reposition below still runs.
                        ExpandCollapsePattern expandcollapsepattern = (ExpandCollapsePattern)aeSender.GetCurrentPattern(ExpandCollapsePattern.Pattern);
                        // 非展開時は対象要素を更新
                        if (expandcollapsepattern.Current.ExpandCollapseState == ExpandCollapseState.Collapsed)
                        {
                            m_aeTarget = aeSender;
                        }
                    }
                    catch(Exception ex)
                    {
                        ComApi.OutputEventLog(ex);
                    }
                }

                Program.DebugTrace("### OnExpandCollapseStateChenged() ### : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);
                // 枠の位置を再計算して表示
                MoveFocusWindow();
            }
            catch(Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// V-スクロール変化通知
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト情報</param>
        private void OnVScrollPercentChanged(object sender, AutomationPropertyChangedEventArgs e)
        {
            try
            {
                AutomationElement aeSender = sender as AutomationElement;
                if (aeSender == null)
                {
                    return;
                }

                // The frame moves on a vertical scroll only when the scrolling element is a Tree
                // or DataGrid and an ancestor of the target; scrolling anywhere else is ignored.
                Program.DebugTrace("* OnVScrollPercentChanged Called! * : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);

                // 操作対象以外は除外
                if ((m_aeTarget == null) || !(IsParent(aeSender)))
                {
                    return;
                }

                //指定ツリー以外は除外
                if ((aeSender.Current.ControlType != ControlType.Tree) && (aeSender.Current.ControlType != ControlType.DataGrid))
                {
                    return;
                }

                Program.DebugTrace("### OnVScrollPercentChanged() ### : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);
                // 枠の位置を再計算して表示
                MoveFocusWindow();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// H-スクロール変化通知
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト情報</param>
        private void OnHScrollPercentChanged(object sender, AutomationPropertyChangedEventArgs e)
        {
            try
            {
                AutomationElement aeSender = sender as AutomationElement;
                if (aeSender == null)
                {
                    return;
                }

                // Same filters as OnVScrollPercentChanged, applied to the horizontal scroll
                // percentage.
                Program.DebugTrace("* OnHScrollPercentChanged Called! * : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);

                // 操作対象以外は除外
                if ((m_aeTarget == null) || !(IsParent(aeSender)))
                {
                    return;
                }

                //指定ツリー以外は除外
                if ((aeSender.Current.ControlType != ControlType.Tree) && (aeSender.Current.ControlType != ControlType.DataGrid))
                {
                    return;
                }

                Program.DebugTrace("### OnHScrollPercentChanged() ### : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);
                // 枠の位置を再計算して表示
                MoveFocusWindow();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// キーボードフォーカス通知
        /// </summary>
        /// <param name="sender">イベント元オブジェクト</param>
        /// <param name="e">イベントオブジェクト情報</param>
        private void OnHasKeyboardFocusChanged(object sender, AutomationPropertyChangedEventArgs e)
        {
            try
            {
                if (sender == null)
                {
                    return;
                }

                AutomationElement aeSender = sender as AutomationElement;
                if (aeSender == null)
                {
                    return;
                }

                // Only enabled spinners go on. Unlike OnFocusChanged, this path has no re-entrance
                // flag and no same-target check, so each keyboard-focus gain on a spinner runs
                // GoFocus again and may read it aloud again.
                Program.DebugTrace("* OnHasKeyboardFocusChanged Called! * : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);
                //コンボボックス変更監視すると邪魔になるのでスピナーに限る
                if (aeSender.Current.ControlType != ControlType.Spinner)
                {
                    return;
                }
                if (!aeSender.Current.IsEnabled)
                {
                    return;
                }

                Program.DebugTrace("### OnHasKeybordFocus() ### : type=[{0}], Name=[{1}], class=[{2}]", aeSender.Current.LocalizedControlType, aeSender.Current.Name, aeSender.Current.ClassName);
                //フォーカス対象チェック
                uint uiMode = CheckFocusItem(aeSender);
                if (uiMode != MODE_NON)
                {
                    GoFocus(aeSender, uiMode);
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// IEコントロールかチェック
        /// </summary>
        /// <param name="ae">チェック対象要素情報</param>
        /// <returns>IEのウィンドウ上の要素ならtrue</returns>
        private bool IsIEControle(AutomationElement ae)
        {
            try
            {
                // A null top-level window, which GetTopLevelWindow returns when the walk fails or
                // runs out of parents, counts as not being in a browser.
                AutomationElement tlw = GetTopLevelWindow(ae);
                if (tlw == null)
                {
                    return false;
                }
                if (tlw.Current.ClassName.Equals(CLASS_IEFRAME) || (tlw.Current.ClassName.Equals(CLASS_IESERVER)))
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                return false;
            }
        }

        /// <summary>
        /// トップレベルウィンドウ情報の取得
        /// </summary>
        /// <param name="ae">対象要素情報</param>
        /// <returns>ウィンドウ（ペイン）要素情報</returns>
        private AutomationElement GetTopLevelWindow(AutomationElement ae)
        {
            AutomationElement result;
            // The raw view walker is used so that parents hidden from the control and content
            // views are still visited.
            TreeWalker tw = TreeWalker.RawViewWalker;
            // Start from the specified element.
            AutomationElement topaeWindow,currernt = ae;
            bool bControllWindow = false;
                    
            //親を位置する要素がなくなる、もしくはRootなら抜ける

            IntPtr hWnd = (IntPtr)currernt.Current.NativeWindowHandle;
            Program.DebugTrace("GetTopLevelWindow() [First]: type=[{0}], Name=[{1}], class=[{2}]", currernt.Current.LocalizedControlType, currernt.Current.Name, currernt.Current.ClassName);
            Program.DebugTrace("GetTopLevelWindow() [First#]: type=[{0}], Name=[{1}], class=[{2}]",
                AutomationElement.RootElement.Current.LocalizedControlType,
                AutomationElement.RootElement.Current.Name,
                AutomationElement.RootElement.Current.ClassName);
            try
            {
                // The root element is returned as it is, since it has no parent to walk to.
                if (CompareElement(currernt, AutomationElement.RootElement))
                {
                    result = currernt;
                    return result;
                }
                do
                                {
                    // Each step reads the current element's parent. A missing parent gives null,
                    // and a parent that is the root ends the walk, returning the element just
                    // below the root.
                    topaeWindow = tw.GetParent(currernt);
                    if (topaeWindow == null)
                                    {
                        result = null;
                        return result;
                    }
                    //親がRootなら処理範囲外
                    if (CompareElement(topaeWindow, AutomationElement.RootElement))
                    {
                                        break;
                                    }
                    //コントロールウィンドウのハンドルとwindowのハンドルを比較して重なっているならループ
                    IntPtr hTopWnd = (IntPtr)topaeWindow.Current.NativeWindowHandle;
                    // Parents without a native window handle (zero) are stepped through without
                    // style or overlap checks.
                    if (hTopWnd != IntPtr.Zero)
                    {
                        // GWL_STYLE
                        int style = ComWin32.GetWindowLong(hTopWnd, ComWin32.GWL_STYLE);
                        // WS_CHILD
                        if ((style & ComWin32.WS_CHILD) == 0)
                        {
                            // A parent without WS_CHILD ends the loop only after currernt has
                            // moved to it, so that window is returned. For an edit box inside a
                            // top-level dialog, the first parent is the dialog and it is returned.
                            bControllWindow = true;
                        }
                        if (hWnd != IntPtr.Zero)
                        {
                            CS_RECT rect1, rect2, rectInter;
                            bool bRet;

                            // rect1 is always the starting element's window rectangle, not the
                            // current step's. If it does not overlap the parent's rectangle, the
                            // walk stops and returns the element below that parent.
                            ComWin32.GetWindowRect(hWnd, out rect1);
                            ComWin32.GetWindowRect(hTopWnd, out rect2);
                            bRet = ComWin32.IntersectRect(out rectInter, ref rect1, ref rect2);
                            if (!bRet)
                            {
                                break;
                            }
                        }
                    }

                    currernt = topaeWindow;

                } while (!bControllWindow);
            }
            catch (ElementNotAvailableException)
                                {
                                // The element or one of its parents disappeared during the walk;
                                // null tells callers no window was found.
                                currernt = null;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                currernt = null;
            }

            return currernt;
        }

        /// <summary>
        /// 親をチェック
        /// </summary>
        /// <param name="ae">検知対象</param>
        /// <returns>チェック結果（取り敢えずRoleで回避）</returns>
        private bool IsParent(AutomationElement ae)
        {
            bool bRet = false;

            // IsParent reports whether ae is a strict ancestor of m_aeTarget within the target's
            // window. The target itself is never compared with ae.
            if ((ae == null) || (m_aeTarget == null))
            {
                return false;
            }
            // A target that no longer passes IsWindow is forgotten here, which makes every later
            // filter that needs a target reject events until a new focus event sets one.
            if (!IsWindow(m_aeTarget))
            {
                m_aeTarget = null;
            return false;
    }

            TreeWalker tw = TreeWalker.RawViewWalker;
            AutomationElement pWindow = null;
            try
            {
                // まずはコントロール本体
                pWindow = m_aeTarget;
                // The walk stops at the first ancestor that equals ae (true), and also on a
                // missing parent, at a keyboard-focusable Window, at the root, or when the element
                // just reached fails IsWindow.
                do
                {
                    if (!(IsWindow(pWindow)))
                    {
                        break;
                    }

                    pWindow = tw.GetParent(pWindow);
                    if (pWindow == null)
                    {
                        break;
            }

                    if (CompareElement(pWindow, ae))
                    {
                        bRet = true;
                        break;
                    }
                    // A focusable Window ancestor marks the edge of the target's own window;
                    // ancestors above it are not tested.
                    if (pWindow.Current.ControlType == ControlType.Window)
                    {
                        if (pWindow.Current.IsKeyboardFocusable)
                        {
                            break;
                        }
                    }
                } while (!CompareElement(pWindow, AutomationElement.RootElement));
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }

            return bRet;
        }

        /// <summary>
        /// ウィンドウかどうかを確認
        /// </summary>
        /// <param name="ae">ウィンドウ判定対象</param>
        private bool IsWindow(AutomationElement ae)
        {
            bool result = false;
            try
            {
                if (ae != null)
                {
                if (ae.Current.ControlType == ControlType.Window || ae.Current.ControlType == ControlType.Pane)
                {
                    // Window and Pane elements count only with a positive native handle that
                    // Windows still reports as a window; a pane without its own handle fails here.
                    if ((ae.Current.NativeWindowHandle > 0) && ComWin32.IsWindow((IntPtr)ae.Current.NativeWindowHandle))
                    {
                        result = true;
            }
        }
                    else if (ae.Current.IsEnabled)
                    {
                        // Elements of any other control type count when enabled, so the ancestor
                        // walk in IsParent passes through enabled controls and stops at a disabled
                        // one.
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// フォーカス対象か判定
        /// </summary>
        /// <param name="ae">チェック対象要素情報</param>
        /// <returns>チェック結果</returns>
        private uint CheckFocusItem(AutomationElement ae)
        {
            object ptn;
            bool isIE;
            uint uiMode = MODE_NON;

            try
            {
                // Anything that exposes the window pattern is never highlighted or read, whatever
                // the settings.
                if (ae.TryGetCurrentPattern(WindowPattern.Pattern, out ptn))
                {
                    // ウィンドウ系は無視
                    return uiMode;
                }
                // メニュー
                if (ae.Current.ControlType == ControlType.MenuItem)
                {
                    // Menu items are handled before the browser test and use the menu settings,
                    // both inside and outside a browser.
                    if (Program.s_stFocusInfo.bMenuHighlight)
                    {
                        //メニュー強調
                        uiMode = MODE_FOCUS;
                    }
                    if (Program.s_stFocusInfo.bMenuVoice)
                    {
                        //メニュー音声
                        uiMode |= MODE_VOICE;
                    }
                    return uiMode;
                }

                //IE上の要素かどうかで対象を切り替える
                isIE = IsIEControle(ae);

                // Outside a browser the wider list applies, including Document, Spinner, DataItem,
                // Slider, TabItem and SplitButton; inside a browser only the shorter list counts,
                // and Hyperlink is allowed only there.
                if (!isIE)
                {
                    if (ae.Current.ControlType == ControlType.ListItem
                        || ae.Current.ControlType == ControlType.TreeItem
                        || ae.Current.ControlType == ControlType.DataItem
                        || ae.Current.ControlType == ControlType.Edit
                        || ae.Current.ControlType == ControlType.Spinner
                        || ae.Current.ControlType == ControlType.Text
                        || ae.Current.ControlType == ControlType.Button
                        || ae.Current.ControlType == ControlType.CheckBox
                        || ae.Current.ControlType == ControlType.RadioButton
                        || ae.Current.ControlType == ControlType.SplitButton
                        || ae.Current.ControlType == ControlType.TabItem
                        || ae.Current.ControlType == ControlType.Slider
                        // IE系で画面参照するのでこの対応
                        || ae.Current.ControlType == ControlType.Document
                        || ae.Current.ControlType == ControlType.ComboBox)
                    {
                        // Each flag sets its own bit range: highlight only gives MODE_FOCUS, voice
                        // only gives MODE_VOICE, and a type outside the list stays MODE_NON.
                        if (Program.s_stFocusInfo.bWndHighlight)
                        {
                            uiMode = MODE_FOCUS;
                        }
                        if (Program.s_stFocusInfo.bWndVoice)
                        {
                            uiMode |= MODE_VOICE;
                        }
                    }
                }
                else
                {
                    if (ae.Current.ControlType == ControlType.Hyperlink
                        || ae.Current.ControlType == ControlType.ListItem
                        || ae.Current.ControlType == ControlType.TreeItem
                        || ae.Current.ControlType == ControlType.Text
                        || ae.Current.ControlType == ControlType.Edit
                        || ae.Current.ControlType == ControlType.Button
                        || ae.Current.ControlType == ControlType.CheckBox
                        || ae.Current.ControlType == ControlType.RadioButton
                        || ae.Current.ControlType == ControlType.ComboBox)
                    {
                        if (Program.s_stFocusInfo.bLinkHighlight)
                        {
                            //IE強調
                            uiMode = MODE_FOCUS;
                        }
                        if (Program.s_stFocusInfo.bLinkVoice)
                        {
                            //IE音声
                            uiMode |= MODE_VOICE;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If reading any property fails, the element is treated as not eligible.
                ComApi.OutputEventLog(ex);
                return MODE_NON;
            }
            return uiMode;
        }

        /// <summary>
        /// 強調枠を移動処理
        /// </summary>
        /// <param name="ae">対象要素情報</param>
        /// <param name="uiMode">処理モード</param>
        private void GoFocus(AutomationElement ae, uint uiMode)
        {
            try
            {
            //要素をセットして、枠の移動処理を連動させる（これがキモになる）
            m_aeTarget = ae;
            // m_aeTarget is set before the move is queued because the worker thread started by
            // MoveFocusWindow reads the target when it runs, not when it is called.
            if ((uiMode & MODE_FOCUS) == MODE_FOCUS)
            {
                    //強調枠設置
                    MoveFocusWindow();
                }
                // Voice is tested on its own, so an element can be read aloud while the frame
                // stays where it was.
                if ((uiMode & MODE_VOICE) == MODE_VOICE)
                {
                    //音声
                    PlayVoice(ae);
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// フォーカス枠の移動
        /// </summary>
        private void MoveFocusWindowSub()
        {
            try
            {
                if (m_aeTarget == null)
                {
                    return;
                }
                // A zero-size result from GetFocusRect is not Rect.Empty, so it still reaches the
                // comparison with m_oldRect below.
                Rect tgtRect = GetFocusRect();
                if (tgtRect.IsEmpty)
                {
                    return;
                }
                // 過度に動かさないようにしたい処理
                if (tgtRect.Equals(m_oldRect))
                {
                    return;
                }
                m_oldRect = tgtRect;

                // The frame is created lazily on the first move and again after ClearTarget has
                // discarded it.
                if (m_focusWindow == null)
                {
                    m_focusWindow = new Focus();
                }

                AutomationElement topWindow = GetTopLevelWindow(m_aeTarget);
                // The frame gets the clipped rectangle, the value 3 and the native handle of the
                // target's top-level window from GetTopLevelWindow.
                m_focusWindow.MoveFocus(tgtRect, 3, (IntPtr)topWindow.Current.NativeWindowHandle);
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Delegateの関数から呼ばれるためのプロキシ
        /// </summary>
        private void MoveFocusWindowProc()
        {
            // Invoke blocks this worker thread until the form's thread has run MoveFocusWindowSub;
            // the event handler that started the worker has already returned.
            this.Invoke(new MoveFocusDelegate(MoveFocusWindowSub));
        }

        /// <summary>
        /// ThreadでGUIスレッドとして動かすためのwrapper
        /// </summary>
        private void MoveFocusWindow()
        {
            try
            {
                // A new thread is started for every reposition request, so several moves can be
                // queued on the form's thread in the order their Invoke calls arrive.
                Thread thAccessEvent = new Thread(MoveFocusWindowProc);
                thAccessEvent.Start();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// 強調対象要素情報の矩形を取得
        /// </summary>
        /// <returns>矩形情報</returns>
        private Rect GetFocusRect()
        {
            Rect tgtRect = new Rect(0, 0, 0, 0), pTgtRect;
            TreeWalker tw = TreeWalker.RawViewWalker;

            try
            {
                //スクロール処理中の中間点表示を避けるため
                if (m_aeTarget == null)
                {
                    return tgtRect;
                }
                // A target with an empty bounding rectangle gives the zero rectangle, which
                // MoveFocusWindowSub compares and may send to the frame like any other.
                if (m_aeTarget.Current.BoundingRectangle.IsEmpty)
                {
                    return tgtRect;
                }
                tgtRect = m_aeTarget.Current.BoundingRectangle;

                // Only the nearest DataGrid, List, Pane or Window ancestor clips the rectangle;
                // the loop breaks after it, after a missing parent or at the root.
                AutomationElement pWindow = m_aeTarget;
                // スクロールの影響を受けない
                do
                {
                    // 一つ接続しているウィンドウ取得
                    pWindow = tw.GetParent(pWindow);
                    // 存在しなければ無視
                    if (pWindow == null)
                    {
                        break;
                    }
                    // ルートなら無視
                    if (CompareElement(pWindow, AutomationElement.RootElement))
                    {
                        break;
                    }
                    // とりあえず、データグリッド、リスト、ペイン、ウィンドウのサイズに収まるよう調整
                    if ((pWindow.Current.ControlType == ControlType.DataGrid)
                        || (pWindow.Current.ControlType == ControlType.List)
                        || (pWindow.Current.ControlType == ControlType.Pane)
                        || (pWindow.Current.ControlType == ControlType.Window))
                    {
                        // Horizontal clipping example: a target from left 90 to right 130 inside a
                        // container ending at right 100 gets width 100 - 90 = 10. A target wholly
                        // left or right of the container gets width 0, and the vertical checks
                        // still run.
                        pTgtRect = pWindow.Current.BoundingRectangle;
                        // 横方向にはみ出している
                        if (tgtRect.Right < pTgtRect.Left || tgtRect.Left > pTgtRect.Right)
                        {
                            tgtRect.Width = 0;
                        }
                        else if (tgtRect.Left < pTgtRect.Left)
                        {
                            tgtRect.Width = tgtRect.Right - pTgtRect.Left;
                            tgtRect.X = pTgtRect.Left;
                        }
                        else if (tgtRect.Right > pTgtRect.Right)
                        {
                            tgtRect.Width = pTgtRect.Right - tgtRect.Left;
                        }
                        // 縦方向にはみ出してる
                        if (tgtRect.Bottom < pTgtRect.Top || tgtRect.Top > pTgtRect.Bottom)
                        {
                            // Vertical clipping example: a target from top 50 to bottom 70 in a
                            // container whose top is 60 becomes Y 60 with height 70 - 60 = 10. A
                            // target wholly above or below gets height 0.
                            tgtRect.Height = 0;
                            break;
                        }
                        else if (tgtRect.Top < pTgtRect.Top)
                        {
                            tgtRect.Height = tgtRect.Bottom - pTgtRect.Top;
                            tgtRect.Y = pTgtRect.Top;
                            break;
                        }
                        else if (tgtRect.Bottom > pTgtRect.Bottom)
                        {
                            tgtRect.Height = pTgtRect.Bottom - tgtRect.Top;
                        }
                        // Reaching this break means a container was used, whether or not the
                        // rectangle needed trimming.
                        break;
                    }
                } while (pWindow.Current.ControlType != ControlType.Window);
            }
            catch(Exception ex)
            {
                // On any failure the zero rectangle is returned, and MoveFocusWindowSub treats it
                // like any other rectangle.
                ComApi.OutputEventLog(ex);
                tgtRect = new Rect(0, 0, 0, 0);
            }

            return tgtRect;
        }

        /// <summary>
        /// 要素情報、矩形情報のクリア
        /// </summary>
        private void ClearTarget()
        {
            try
            {
                //枠の更新（非表示）
                if (m_focusWindow == null)
                {
                    return;
                }

                // Unlike StopFocus, this closes and discards the frame and forgets the target. Both
                // forget the last rectangle. The next MoveFocusWindowSub therefore creates a new frame and
                // always moves it. When no frame exists, nothing is reset.
                m_focusWindow.SetVisible(false);
                m_focusWindow.Close();
                m_focusWindow = null;
                m_aeTarget = null;
                m_oldRect = new Rect(0, 0, 0, 0);
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// フォーカスを外した処理
        /// </summary>
        private void StopFocus(AutomationElement ae)
        {
            try
            {
                if (m_focusWindow != null)
                {
                    // The frame is moved away only when its element has a positive native handle
                    // and the event's element is null or has a different handle; events from the
                    // same native window leave it in place.
                    AutomationElement topWindow = m_focusWindow.GetFocusElement();
                    if ((topWindow != null) && (topWindow.Current.NativeWindowHandle > 0))
                    {
                        // 同じウィンドウの場合は枠を削除しない
                        if ((ae == null) || (ae.Current.NativeWindowHandle != topWindow.Current.NativeWindowHandle))
                        {
                            // とりあえず枠は外に置いておく
                            Rect rect = new Rect(0, 0, 0, 0);
                            // Moving to a zero rectangle hides the frame without closing it, and
                            // m_aeTarget is kept, so later bounds or scroll events for the same
                            // target can show it again.
                            m_focusWindow.MoveFocus(rect, 0, IntPtr.Zero);
                            m_oldRect = rect;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// 要素？の音読処理
        /// </summary>
        /// <param name="ae">対象要素情報</param>
        private void PlayVoice(AutomationElement ae)
        {
            try
            {
                // スペースキー1個で音声止め
                if (m_bItemSoundStop)
                {
                    // A set flag suppresses exactly one read and is then cleared.
                    m_bItemSoundStop = false;
                    return;
                }
                //システム情報の取得でエラーが起きているとだめなので
                if (m_hVoice == IntPtr.Zero)
                {
                    //音声管理の取得（なければ後でチェック）
                    m_hVoice = ComWin32.FindWindow("#32770", "音声/効果音管理");
                    // Without a voice window nothing is sent; the lookup is tried again on the
                    // next read.
                    if (m_hVoice == IntPtr.Zero)
                    {
                        return;
                    }
                }

                // 音声格納構造体
                VoiceReadInfo vri = new VoiceReadInfo();
                // Each message carries a copy of the current shared voice settings, so a change
                // from MSG_OPEFOCUS_VPRMCHG applies from the next read on.
                ComApi.CopyVoiceInfo(ref Program.s_stVoiceInfo, ref vri.stVoiceInfo);
                vri.iProgramId = 7;

                //入力中は入力中のものを、それ以外は通常のを読み上げさせる。
                string strRead;
                if (ae.Current.ControlType == ControlType.Edit)
                {
                    // For edit fields the current text value is read instead of the label; the
                    // second argument asks for a null value rather than a not-supported marker
                    // when the value cannot be read.
                    strRead = ae.GetCurrentPropertyValue(ValuePattern.ValueProperty, false).ToString();
                }
                else
                {
                    strRead = ae.Current.Name;
                }
                vri.iReadLength = strRead.Length;
                vri.strRead = strRead;
                // 音読番号
                m_iSeqential++;
                // The counter grows by one per message sent, giving each read its own sequence
                // number within this process run.
                vri.iSeqential = m_iSeqential;
                vri.iPriority = 99;
                // The structure is copied into unmanaged memory and sent by WM_COPYDATA with
                // MSG_VOICE_SPEECH as dwData, so the voice window's process can read it.
                IntPtr ipMem = Marshal.AllocHGlobal(Marshal.SizeOf(vri));
                Marshal.StructureToPtr(vri, ipMem, true);
                // コピーデータ
                CS_COPYDATASTRUCT ccd = new CS_COPYDATASTRUCT();
                ccd.cbData = (uint)Marshal.SizeOf(vri);
                ccd.dwData = (IntPtr)ComMsg.MSG_VOICE_SPEECH;
                ccd.lpData = ipMem;
                IntPtr ipMem2 = Marshal.AllocHGlobal(Marshal.SizeOf(ccd));
                Marshal.StructureToPtr(ccd, ipMem2, true);
                // 送信（WM_COPYDATA）
                ComWin32.SendMessage(m_hVoice, ComMsg.WM_COPYDATA, IntPtr.Zero, ipMem2);
                // SendMessage returns only after the voice window has handled WM_COPYDATA, so both
                // blocks can be freed right away.
                Marshal.FreeHGlobal(ipMem2);
                Marshal.FreeHGlobal(ipMem);
            }
            catch (Exception ex)
            {
                // Clearing the handle makes the next read look the voice window up again.
                m_hVoice = IntPtr.Zero;
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// 有効な音声制御ウィンドウがあるかどうかのチェック
        /// </summary>
        /// <param name="element">対象要素情報</param>
        private void GetVoiceStatus(AutomationElement element)
        {
            // 他処理で取れていない場合のみ取得
            try
            {
                // Only the handle is refreshed here; with no voice window found it stays zero and
                // PlayVoice sends nothing.
                if (m_hVoice == IntPtr.Zero)
                {
                    //音声管理の取得（なければ後でチェック）
                    m_hVoice = ComWin32.FindWindow("#32770", "音声/効果音管理");
                    if (m_hVoice == IntPtr.Zero)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                m_hVoice = IntPtr.Zero;
            }
        }
        #endregion

        #region MFCメッセージ処理
        /// <summary>
        /// MFC処理からDot.NetのUIが取れない対策
        /// </summary>
        /// <param name="m">メッセージ情報</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The base handler runs first, so standard messages are processed normally before the
            // custom commands below.
            base.WndProc(ref m);
            switch ((uint)m.Msg)
            {
                //JWS開始・終了メッセージ
                case ComMsg.MSG_OPEFOCUS_CLOSE:
                    try
                    {
                        //フォーカス枠を非表示にする。
                        if (m_focusWindow != null)
                        {
                            m_focusWindow.MoveFocus(new Rect(0, 0, 0, 0), 0, IntPtr.Zero);
                        }
                        // Close raises FormClosed, which removes the native hook and all
                        // automation handlers after the frame has been moved out of view.
                        Close();
                    }
                    catch (Exception ex)
                    {
                        ComApi.OutputEventLog(ex);
                    }
                    break;
                //音声・効果音処理停止
                case ComMsg.MSG_OPEFOCUS_SNDSTOP:
                    // Stopping sound is delegated entirely to the native library.
                    StopFocusSound();
                    break;
                //音声情報設定
                case ComMsg.MSG_OPEFOCUS_VPRMCHG:
                    //VoiceInfoの前に音声情報を上書き
                    Program.s_stVoiceInfo.iSpeed = (int)m.WParam;
                    // Speed comes from wParam, and lParam packs volume in its high word and tune
                    // in its low word: lParam 0x00320005 gives volume 50 and tune 5. The updated
                    // structure is then passed to the native library.
                    Program.s_stVoiceInfo.iVolume = HighOrder(m.LParam);
                    Program.s_stVoiceInfo.iTune = LowOrder(m.LParam);
                    SetVoiceInfo(ref Program.s_stVoiceInfo);
                    break;
                //効果音・音声有効処理
                case ComMsg.MSG_OPEFOCUS_SETSNDMODE:
                    // Any nonzero wParam enables sound and zero disables it.
                    Boolean bEnableKind = ((int)m.WParam) != 0 ? true : false;
                    SetSoundMode(bEnableKind);
                    break;
            }
        }

        /// <summary>
        /// 上位16ビットの取得
        /// </summary>
        /// <param name="ipParam">対象データ</param>
        /// <returns>上位16ビットの値</returns>
        private int HighOrder(IntPtr ipParam)
        {
            int iRet = 0;
            try
            {
                // In a 64-bit process a value outside the Int32 range makes ToInt32 throw; the
                // catch then returns 0.
                iRet = ipParam.ToInt32();
                iRet = (iRet >> 16) & 0xffff;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                iRet = 0;
            }
            return iRet;
        }

        /// <summary>
        /// 下位16ビットの取得
        /// </summary>
        /// <param name="ipParam">対象データ</param>
        /// <returns>下位16ビットの値</returns>
        private int LowOrder(IntPtr ipParam)
        {
            int iRet = 0;
            try
            {
                // Masking keeps bits 0 to 15, so 0x00320005 gives 5; the same out-of-range failure
                // returns 0.
                iRet = ipParam.ToInt32();
                iRet &= 0xffff;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                iRet = 0;
            }
            return iRet;
        }

        /// <summary>
        /// 二つの要素が同じかどうかを比較
        /// </summary>
        /// <param name="ae1">対象要素１</param>
        /// <param name="ae2">対象要素２</param>
        /// <returns>チェック結果</returns>
        /// <remarks>
        /// 一意に決まるものが多いので、ほとんど比較して等しくなる要素があれば等しいと見なす。
        /// </remarks>
        private bool CompareElement(AutomationElement ae1, AutomationElement ae2)
        {
            bool bRet = false;
            if ((ae1 == null) && (ae2 == null))
            {
                bRet = true;
                return bRet;
            }
            if ((ae1 != null) && (ae2 != null))
            {
                // Elements count as equal when control type, localized type, name, class and
                // native handle all match. Two distinct items sharing all five, such as same-named
                // buttons in one window, compare equal, and two nulls also compare equal.
                if ((ae1.Current.LocalizedControlType == ae2.Current.LocalizedControlType)
                    && (ae1.Current.Name.Equals(ae2.Current.Name))
                    && (ae1.Current.ControlType == ae2.Current.ControlType)
                    && (ae1.Current.ClassName.Equals(ae2.Current.ClassName))
                    && (ae1.Current.NativeWindowHandle == ae2.Current.NativeWindowHandle))
                {
                    bRet = true;
        }
            }
            return bRet;
        }
        #endregion
    }
}
