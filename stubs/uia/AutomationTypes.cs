// Stands in for the UIAutomationTypes part of UI Automation (namespace System.Windows.Automation), which
// Mono does not have: the identifiers, control types, scopes, states, event arguments, handlers and
// exceptions that OpeFocus (004) and HookCS (001) use.
using System;
using System.Collections.Generic;

namespace System.Windows.Automation
{
    /// <summary>
    /// プロパティ・イベント・パターンの識別子
    /// </summary>
    public class AutomationIdentifier
    {
        /// <summary>
        /// UI Automation identifiers also carry a numeric Id. This stub keeps only the programmatic
        /// name.
        /// </summary>
        internal AutomationIdentifier( string strName )
        {
            ProgrammaticName = strName;
        }

        /// <summary>
        /// 識別名
        /// </summary>
        public string ProgrammaticName { get; private set; }
    }

    /// <summary>
    /// プロパティ識別子
    /// </summary>
    public class AutomationProperty : AutomationIdentifier
    {
        internal AutomationProperty( string strName ) : base( strName ) { }
    }

    /// <summary>
    /// イベント識別子
    /// </summary>
    public class AutomationEvent : AutomationIdentifier
    {
        internal AutomationEvent( string strName ) : base( strName ) { }
    }

    /// <summary>
    /// パターン識別子
    /// </summary>
    public class AutomationPattern : AutomationIdentifier
    {
        internal AutomationPattern( string strName ) : base( strName ) { }
    }

    /// <summary>
    /// コントロールの種類
    /// </summary>
    public class ControlType : AutomationIdentifier
    {
        /// <summary>
        /// 名前（"Button" など）から種類を引く表（フォーカス通知ファイルの読込用）
        /// </summary>
        internal static readonly Dictionary<string, ControlType> s_dicByName = new Dictionary<string, ControlType>( StringComparer.OrdinalIgnoreCase );

        private ControlType( string strName, string strLocalized ) : base( "ControlType." + strName )
        {
            // These are fixed English names. UI Automation gives LocalizedControlType in the
            // current UI language.
            LocalizedControlType = strLocalized;
            s_dicByName[strName] = this;
        }

        /// <summary>
        /// 表示用の種類名
        /// </summary>
        public string LocalizedControlType { get; private set; }

        public static readonly ControlType Button = new ControlType( "Button", "button" );
        public static readonly ControlType CheckBox = new ControlType( "CheckBox", "check box" );
        public static readonly ControlType ComboBox = new ControlType( "ComboBox", "combo box" );
        public static readonly ControlType DataGrid = new ControlType( "DataGrid", "data grid" );
        public static readonly ControlType DataItem = new ControlType( "DataItem", "data item" );
        public static readonly ControlType Document = new ControlType( "Document", "document" );
        public static readonly ControlType Edit = new ControlType( "Edit", "edit" );
        public static readonly ControlType Hyperlink = new ControlType( "Hyperlink", "link" );
        public static readonly ControlType List = new ControlType( "List", "list" );
        public static readonly ControlType ListItem = new ControlType( "ListItem", "list item" );
        public static readonly ControlType MenuItem = new ControlType( "MenuItem", "menu item" );
        public static readonly ControlType Pane = new ControlType( "Pane", "pane" );
        public static readonly ControlType RadioButton = new ControlType( "RadioButton", "radio button" );
        public static readonly ControlType Slider = new ControlType( "Slider", "slider" );
        public static readonly ControlType Spinner = new ControlType( "Spinner", "spinner" );
        public static readonly ControlType SplitButton = new ControlType( "SplitButton", "split button" );
        public static readonly ControlType TabItem = new ControlType( "TabItem", "tab item" );
        public static readonly ControlType Text = new ControlType( "Text", "text" );
        public static readonly ControlType Tree = new ControlType( "Tree", "tree" );
        public static readonly ControlType TreeItem = new ControlType( "TreeItem", "tree item" );
        public static readonly ControlType Window = new ControlType( "Window", "window" );
    }

    /// <summary>
    /// イベントの監視範囲
    /// </summary>
    [Flags]
    public enum TreeScope
    {
        Element = 1,
        Children = 2,
        Descendants = 4,
        Subtree = 7,
        Parent = 8,
        Ancestors = 16,
    }

    /// <summary>
    /// 展開状態
    /// </summary>
    public enum ExpandCollapseState
    {
        Collapsed = 0,
        Expanded = 1,
        PartiallyExpanded = 2,
        LeafNode = 3,
    }

    /// <summary>
    /// イベント情報
    /// </summary>
    public class AutomationEventArgs : EventArgs
    {
    }

    /// <summary>
    /// フォーカス変更イベント情報
    /// </summary>
    public sealed class AutomationFocusChangedEventArgs : AutomationEventArgs
    {
    }

    /// <summary>
    /// プロパティ変更イベント情報（通知しないので作られない）
    /// </summary>
    public sealed class AutomationPropertyChangedEventArgs : AutomationEventArgs
    {
    }

    public delegate void AutomationEventHandler( object sender, AutomationEventArgs e );

    public delegate void AutomationFocusChangedEventHandler( object sender, AutomationFocusChangedEventArgs e );

    public delegate void AutomationPropertyChangedEventHandler( object sender, AutomationPropertyChangedEventArgs e );

    /// <summary>
    /// 要素が既に存在しない
    /// </summary>
    public class ElementNotAvailableException : InvalidOperationException
    {
        public ElementNotAvailableException() : base( "The element is not available." ) { }
    }

    /// <summary>
    /// 要素が無効状態
    /// </summary>
    public class ElementNotEnabledException : InvalidOperationException
    {
        public ElementNotEnabledException() : base( "The element is not enabled." ) { }
    }
}
