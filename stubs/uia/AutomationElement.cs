// Stands in for the UIAutomationClient elements of UI Automation (namespace System.Windows.Automation),
// which Mono does not have: AutomationElement, its Current information, the raw-view TreeWalker and the
// patterns OpeFocus (004) and HookCS (001) use. An element is either a Windows Forms control of this
// process (found by its handle, its parent being the control's parent and, for a form, the desktop), an
// element described by the focus feed (see Automation), or the desktop (RootElement). The control type
// comes from AccessibleRole when it is set, otherwise from the kind of control; the class name is the
// control's type name.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace System.Windows.Automation
{
    /// <summary>
    /// オートメーション要素
    /// </summary>
    public sealed class AutomationElement
    {
        public static readonly AutomationProperty BoundingRectangleProperty = new AutomationProperty( "AutomationElementIdentifiers.BoundingRectangleProperty" );
        public static readonly AutomationProperty HasKeyboardFocusProperty = new AutomationProperty( "AutomationElementIdentifiers.HasKeyboardFocusProperty" );

        /// <summary>
        /// AccessibleRole からコントロール種類への対応
        /// </summary>
        private static readonly Dictionary<AccessibleRole, ControlType> s_dicRole = new Dictionary<AccessibleRole, ControlType>
        {
            { AccessibleRole.MenuItem, ControlType.MenuItem },
            { AccessibleRole.Link, ControlType.Hyperlink },
            { AccessibleRole.PushButton, ControlType.Button },
            { AccessibleRole.SplitButton, ControlType.SplitButton },
            { AccessibleRole.CheckButton, ControlType.CheckBox },
            { AccessibleRole.RadioButton, ControlType.RadioButton },
            { AccessibleRole.Text, ControlType.Edit },
            { AccessibleRole.StaticText, ControlType.Text },
            { AccessibleRole.ComboBox, ControlType.ComboBox },
            { AccessibleRole.List, ControlType.List },
            { AccessibleRole.ListItem, ControlType.ListItem },
            { AccessibleRole.Outline, ControlType.Tree },
            { AccessibleRole.OutlineItem, ControlType.TreeItem },
            { AccessibleRole.Table, ControlType.DataGrid },
            { AccessibleRole.Row, ControlType.DataItem },
            { AccessibleRole.SpinButton, ControlType.Spinner },
            { AccessibleRole.Slider, ControlType.Slider },
            { AccessibleRole.PageTab, ControlType.TabItem },
            { AccessibleRole.Document, ControlType.Document },
            { AccessibleRole.Window, ControlType.Window },
            { AccessibleRole.Pane, ControlType.Pane },
            { AccessibleRole.Client, ControlType.Pane },
        };

        //! この処理内のコントロール（なければ記述された要素かデスクトップ）
        private readonly Control m_control;
        //! 記述された要素の種類・名前・クラス名・矩形
        private readonly ControlType m_ctDesc;
        private readonly string m_strName;
        private readonly string m_strClass;
        private readonly Rect m_rcDesc;

        private AutomationElement( Control control )
        {
            m_control = control;
        }

        internal AutomationElement( ControlType ct, string strName, string strClass, Rect rc )
        {
            m_ctDesc = ct;
            m_strName = strName;
            m_strClass = strClass;
            m_rcDesc = rc;
        }

        /// <summary>
        /// デスクトップ
        /// </summary>
        public static AutomationElement RootElement
        {
            get
            {
                return new AutomationElement( ControlType.Pane, "Desktop", "#32769", new Rect( 0, 0, SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height ) );
            }
        }

        /// <summary>
        /// ウィンドウハンドルから要素を取得
        /// </summary>
        public static AutomationElement FromHandle( IntPtr hwnd )
        {
            // Only handles of this process's Windows Forms controls resolve here, while UI
            // Automation resolves any window handle.
            Control control = Control.FromHandle( hwnd );
            if( control == null )
            {
                throw new ElementNotAvailableException();
            }
            return new AutomationElement( control );
        }

        /// <summary>
        /// 現在のプロパティ
        /// </summary>
        public AutomationElementInformation Current
        {
            get
            {
                return new AutomationElementInformation( this );
            }
        }

        /// <summary>
        /// パターン取得（未対応なら InvalidOperationException）
        /// </summary>
        public object GetCurrentPattern( AutomationPattern pattern )
        {
            object ptn;
            if( !TryGetCurrentPattern( pattern, out ptn ) )
            {
                throw new InvalidOperationException( "Unsupported pattern." );
            }
            return ptn;
        }

        /// <summary>
        /// パターン取得
        /// </summary>
        public bool TryGetCurrentPattern( AutomationPattern pattern, out object patternObject )
        {
            patternObject = null;
            // Only the Window, ExpandCollapse and Invoke patterns are offered here. UI Automation
            // supports many more.
            ControlType ct = Current.ControlType;
            if( pattern == WindowPattern.Pattern && ct == ControlType.Window )
            {
                patternObject = new WindowPattern();
            }
            else if( pattern == ExpandCollapsePattern.Pattern && m_control is ComboBox )
            {
                patternObject = new ExpandCollapsePattern( (ComboBox)m_control );
            }
            else if( pattern == InvokePattern.Pattern && m_control is Button )
            {
                patternObject = new InvokePattern( (Button)m_control );
            }
            return patternObject != null;
        }

        /// <summary>
        /// プロパティ値の取得
        /// </summary>
        public object GetCurrentPropertyValue( AutomationProperty property, bool ignoreDefaultValue )
        {
            // Only ValueProperty is read here and ignoreDefaultValue is ignored. UI Automation
            // returns every registered property, or NotSupported for one the element lacks,
            // instead of throwing.
            if( property == ValuePattern.ValueProperty )
            {
                return ( m_control != null ) ? m_control.Text : m_strName;
            }
            throw new ArgumentException( "Unsupported property." );
        }

        /// <summary>
        /// 親要素（デスクトップは null）
        /// </summary>
        internal AutomationElement GetParent()
        {
            if( m_control == null )
            {
                return ( m_strClass == "#32769" ) ? null : RootElement;
            }
            if( m_control.Parent == null )
            {
                return RootElement;
            }
            return new AutomationElement( m_control.Parent );
        }

        /// <summary>
        /// 最初の子要素（なければ null）
        /// </summary>
        internal AutomationElement GetFirstChild()
        {
            // The desktop has no children here, unlike UI Automation, where the top-level windows
            // are its children.
            if( m_control == null || m_control.Controls.Count == 0 )
            {
                return null;
            }
            return new AutomationElement( m_control.Controls[0] );
        }

        /// <summary>
        /// 次の兄弟要素（なければ null）
        /// </summary>
        internal AutomationElement GetNextSibling()
        {
            // A form has no siblings here, whereas in UI Automation the other top-level windows
            // are its siblings.
            if( m_control == null || m_control.Parent == null )
            {
                return null;
            }
            int idx = m_control.Parent.Controls.IndexOf( m_control ) + 1;
            return ( idx < m_control.Parent.Controls.Count ) ? new AutomationElement( m_control.Parent.Controls[idx] ) : null;
        }

        /// <summary>
        /// コントロールの種類
        /// </summary>
        private ControlType GetControlType()
        {
            ControlType ct;
            if( m_control == null )
            {
                return m_ctDesc;
            }
            if( s_dicRole.TryGetValue( m_control.AccessibleRole, out ct ) )
            {
                return ct;
            }
            if( m_control is Form ) return ControlType.Window;
            if( m_control is ButtonBase )
            {
                if( m_control is CheckBox ) return ControlType.CheckBox;
                if( m_control is RadioButton ) return ControlType.RadioButton;
                return ControlType.Button;
            }
            if( m_control is TextBoxBase ) return ControlType.Edit;
            if( m_control is ComboBox ) return ControlType.ComboBox;
            if( m_control is ListBox || m_control is ListView ) return ControlType.List;
            if( m_control is TreeView ) return ControlType.Tree;
            if( m_control is DataGridView ) return ControlType.DataGrid;
            if( m_control is LinkLabel ) return ControlType.Hyperlink;
            if( m_control is Label ) return ControlType.Text;
            if( m_control is UpDownBase ) return ControlType.Spinner;
            if( m_control is TrackBar ) return ControlType.Slider;
            return ControlType.Pane;
        }

        /// <summary>
        /// 画面上の矩形（表示されていなければ Rect.Empty）
        /// </summary>
        private Rect GetBoundingRectangle()
        {
            if( m_control == null )
            {
                return m_rcDesc;
            }
            if( !m_control.Visible )
            {
                return Rect.Empty;
            }
            System.Drawing.Rectangle rc = ( m_control.Parent == null ) ? m_control.Bounds : m_control.Parent.RectangleToScreen( m_control.Bounds );
            return new Rect( rc.X, rc.Y, rc.Width, rc.Height );
        }

        /// <summary>
        /// 要素のプロパティ
        /// </summary>
        public struct AutomationElementInformation
        {
            private readonly AutomationElement m_ae;

            internal AutomationElementInformation( AutomationElement ae )
            {
                m_ae = ae;
            }

            public ControlType ControlType
            {
                get { return m_ae.GetControlType(); }
            }

            public string LocalizedControlType
            {
                get { return m_ae.GetControlType().LocalizedControlType; }
            }

            public string Name
            {
                get
                {
                    Control c = m_ae.m_control;
                    if( c == null )
                    {
                        return m_ae.m_strName;
                    }
                    return String.IsNullOrEmpty( c.AccessibleName ) ? c.Text : c.AccessibleName;
                }
            }

            public string ClassName
            {
                // Gives the .NET type name, where UI Automation reports the window class name.
                get { return ( m_ae.m_control == null ) ? m_ae.m_strClass : m_ae.m_control.GetType().Name; }
            }

            public int NativeWindowHandle
            {
                get { return ( m_ae.m_control != null && m_ae.m_control.IsHandleCreated ) ? m_ae.m_control.Handle.ToInt32() : 0; }
            }

            public Rect BoundingRectangle
            {
                get { return m_ae.GetBoundingRectangle(); }
            }

            public bool IsEnabled
            {
                get { return ( m_ae.m_control == null ) || m_ae.m_control.Enabled; }
            }

            public bool IsKeyboardFocusable
            {
                get { return ( m_ae.m_control == null ) || m_ae.m_control.CanFocus; }
            }

            public string AcceleratorKey
            {
                // Always empty here, unlike UI Automation, which reports the element's keys.
                get { return ""; }
            }

            public string AccessKey
            {
                get { return ""; }
            }
        }
    }

    /// <summary>
    /// 要素ツリーの探索（生ビュー）
    /// </summary>
    public sealed class TreeWalker
    {
        public static readonly TreeWalker RawViewWalker = new TreeWalker();

        private TreeWalker() { }

        /// <summary>
        /// 親要素（デスクトップなら null）
        /// </summary>
        public AutomationElement GetParent( AutomationElement element )
        {
            return element.GetParent();
        }

        /// <summary>
        /// 最初の子要素（なければ null）
        /// </summary>
        public AutomationElement GetFirstChild( AutomationElement element )
        {
            return element.GetFirstChild();
        }

        /// <summary>
        /// 次の兄弟要素（なければ null）
        /// </summary>
        public AutomationElement GetNextSibling( AutomationElement element )
        {
            return element.GetNextSibling();
        }
    }

    /// <summary>
    /// ウィンドウパターン
    /// </summary>
    public class WindowPattern
    {
        /// <summary>
        /// Only identifiers here. UI Automation's WindowPattern can also close the window and
        /// change its state.
        /// </summary>
        public static readonly AutomationPattern Pattern = new AutomationPattern( "WindowPatternIdentifiers.Pattern" );
        public static readonly AutomationEvent WindowOpenedEvent = new AutomationEvent( "WindowPatternIdentifiers.WindowOpenedEvent" );
        public static readonly AutomationEvent WindowClosedEvent = new AutomationEvent( "WindowPatternIdentifiers.WindowClosedEvent" );
    }

    /// <summary>
    /// 値パターン
    /// </summary>
    public class ValuePattern
    {
        public static readonly AutomationProperty ValueProperty = new AutomationProperty( "ValuePatternIdentifiers.ValueProperty" );
    }

    /// <summary>
    /// スクロールパターン
    /// </summary>
    public class ScrollPattern
    {
        public static readonly AutomationProperty HorizontalScrollPercentProperty = new AutomationProperty( "ScrollPatternIdentifiers.HorizontalScrollPercentProperty" );
        public static readonly AutomationProperty VerticalScrollPercentProperty = new AutomationProperty( "ScrollPatternIdentifiers.VerticalScrollPercentProperty" );
    }

    /// <summary>
    /// 展開・折りたたみパターン（コンボボックス）
    /// </summary>
    public class ExpandCollapsePattern
    {
        public static readonly AutomationPattern Pattern = new AutomationPattern( "ExpandCollapsePatternIdentifiers.Pattern" );
        public static readonly AutomationProperty ExpandCollapseStateProperty = new AutomationProperty( "ExpandCollapsePatternIdentifiers.ExpandCollapseStateProperty" );

        private readonly ComboBox m_combo;

        internal ExpandCollapsePattern( ComboBox combo )
        {
            m_combo = combo;
        }

        public ExpandCollapsePatternInformation Current
        {
            get { return new ExpandCollapsePatternInformation( m_combo.DroppedDown ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed ); }
        }

        public struct ExpandCollapsePatternInformation
        {
            internal ExpandCollapsePatternInformation( ExpandCollapseState state )
            {
                ExpandCollapseState = state;
            }

            public ExpandCollapseState ExpandCollapseState { get; private set; }
        }
    }

    /// <summary>
    /// 実行パターン（ボタン）
    /// </summary>
    public class InvokePattern
    {
        public static readonly AutomationPattern Pattern = new AutomationPattern( "InvokePatternIdentifiers.Pattern" );

        private readonly Button m_button;

        internal InvokePattern( Button button )
        {
            m_button = button;
        }

        /// <summary>
        /// クリック（無効なら ElementNotEnabledException）
        /// </summary>
        public void Invoke()
        {
            if( !m_button.Enabled )
            {
                throw new ElementNotEnabledException();
            }
            m_button.PerformClick();
        }
    }
}
