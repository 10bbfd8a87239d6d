// Stands in for the event side of UI Automation (System.Windows.Automation.Automation), which Mono does
// not have. Only focus changes are ever reported, so only focus handlers are kept; the others are
// accepted and never called. The system's part is played by RaiseFocusChanged (an addition of this
// stand-in, for callers in this process such as tests) and by a focus feed: when the environment variable OPE_UIA_FOCUS names a text
// file, a thread of the stand-in reports each line added to it as a focus change to a described element.
// A line holds, separated by tabs, the control type name
// (Button, MenuItem, Hyperlink, ...), the name, "left,top,width,height" in screen pixels and, optionally,
// the window class name (IEFrame: an element of a browser window). Its parent is the desktop. The feed hands
// each change to the thread that registered the first focus handler (through its SynchronizationContext),
// because Mono's Windows Forms cannot show or hide a window from another thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace System.Windows.Automation
{
    /// <summary>
    /// イベントハンドラの登録・削除
    /// </summary>
    public static class Automation
    {
        //! フォーカス変更ハンドラ
        private static readonly List<AutomationFocusChangedEventHandler> s_lstFocus = new List<AutomationFocusChangedEventHandler>();
        //! フォーカス通知ファイルの読込スレッド
        private static Thread s_thFeed = null;
        //! 通知を渡す先（登録したスレッド）
        private static SynchronizationContext s_ctxFeed = null;

        public static void AddAutomationFocusChangedEventHandler( AutomationFocusChangedEventHandler eventHandler )
        {
            lock( s_lstFocus )
            {
                s_lstFocus.Add( eventHandler );
                string strFeed = Environment.GetEnvironmentVariable( "OPE_UIA_FOCUS" );
                if( s_thFeed == null && !String.IsNullOrEmpty( strFeed ) )
                {
                    s_ctxFeed = SynchronizationContext.Current;
                    s_thFeed = new Thread( () => ReadFeed( strFeed ) );
                    s_thFeed.IsBackground = true;
                    s_thFeed.Start();
                }
            }
        }

        public static void AddAutomationEventHandler( AutomationEvent eventId, AutomationElement element, TreeScope scope, AutomationEventHandler eventHandler )
        {
        }

        public static void AddAutomationPropertyChangedEventHandler( AutomationElement element, TreeScope scope, AutomationPropertyChangedEventHandler eventHandler, params AutomationProperty[] properties )
        {
        }

        public static void RemoveAutomationPropertyChangedEventHandler( AutomationElement element, AutomationPropertyChangedEventHandler eventHandler )
        {
        }

        public static void RemoveAllEventHandlers()
        {
            lock( s_lstFocus )
            {
                s_lstFocus.Clear();
            }
        }

        /// <summary>
        /// フォーカス変更を通知する（この代替だけのもの：システムの役を担う）
        /// </summary>
        /// <param name="element">フォーカスを得た要素</param>
        public static void RaiseFocusChanged( AutomationElement element )
        {
            AutomationFocusChangedEventHandler[] handlers;
            lock( s_lstFocus )
            {
                handlers = s_lstFocus.ToArray();
            }
            foreach( AutomationFocusChangedEventHandler handler in handlers )
            {
                handler( element, new AutomationFocusChangedEventArgs() );
            }
        }

        /// <summary>
        /// フォーカス通知ファイルに追加された行を順にフォーカス変更として通知する
        /// </summary>
        private static void ReadFeed( string strFeed )
        {
            int iDone = 0;
            while( true )
            {
                Thread.Sleep( 200 );
                string[] lines;
                try
                {
                    lines = File.ReadAllLines( strFeed );
                }
                catch( IOException )
                {
                    continue;
                }
                for( ; iDone < lines.Length; iDone++ )
                {
                    string[] cols = lines[iDone].Split( '\t' );
                    ControlType ct;
                    if( cols.Length < 3 || !ControlType.s_dicByName.TryGetValue( cols[0].Trim(), out ct ) )
                    {
                        continue;
                    }
                    Rect rc;
                    try
                    {
                        rc = Rect.Parse( cols[2] );
                    }
                    catch( Exception )
                    {
                        continue;
                    }
                    AutomationElement ae = new AutomationElement( ct, cols[1], ( cols.Length > 3 ) ? cols[3].Trim() : "", rc );
                    if( s_ctxFeed != null )
                    {
                        s_ctxFeed.Post( state => RaiseFocusChanged( ae ), null );
                    }
                    else
                    {
                        RaiseFocusChanged( ae );
                    }
                }
            }
        }
    }
}
