/*
 * Hosts an HTML on-screen keyboard in a borderless, topmost WebBrowser form and drives it with a
 * single switch. When a page finishes loading, the elements under its body are mirrored into a
 * TScanKbd tree, a yellow frame DIV is added, and a JScript class deriving from TUserCS is
 * generated with one OnClick_N function per BUTTON that has an ope-action; it is compiled to a DLL
 * beside the page and loaded. The 50 ms timer then steps the frame across siblings, while a switch
 * press either descends into the highlighted node or clicks it if it is a button. Mouse clicks,
 * hooked keys and switch presses all end in ClickBtn, which invokes the matching OnClick_N by
 * reflection. Timer mode, scan time and last-tick time are shared through TGlb.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using mshtml;
using HookSys;
using Microsoft.JScript;
using System.CodeDom.Compiler;
using System.Reflection;

namespace HookCS
{
    public partial class FWebKbd : Form {
        /// <summary>
        /// Subtracted from the frame's left and top in SetCurScanKbd; it matches the 4px border set
        /// on the frame, so the border is drawn just outside the highlighted element.
        /// </summary>
        const int FW = 4;
        /// <summary>
        /// RootScan is the slimmed tree built from body; CurScan is the node the frame currently
        /// highlights, moved by OnSwitchUp and tim_Scan_Tick.
        /// </summary>
        TScanKbd RootScan;
        TScanKbd CurScan;
        /// <summary>
        /// Null between Navigating and the next DocumentCompleted; Doc_Click, OnHookKeyUp and
        /// ShowCandList test it to ignore input while no page is ready.
        /// </summary>
        System.Windows.Forms.HtmlDocument Doc = null;
        mshtml.IHTMLElement FrameScan;
        internal string dirHTML;
        /// <summary>
        /// Buttons in the order SetScript numbered them, so each entry's index equals its ope-id
        /// and its OnClick_ suffix.
        /// </summary>
        List<TScan> vBtn;
        /// <summary>
        /// Null until LoadJS succeeds; ClickBtn checks this before looking up a method.
        /// </summary>
        TUserCS UserObj;

        public FWebKbd() {
            InitializeComponent();
            TGlb.WebKbd=this;
            TGlb.tim_Scan = this.tim_Scan;
        }
        private void FWebKbd_Load(object sender, EventArgs e) {
            // The compiled DLL and the XML settings are written into this same folder, next to
            // Main.htm.
            dirHTML = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\fentato\OpeNavi\TT\１スイッチスキャン\html";
            string path_src = dirHTML  + @"\Main.htm";
            web_Kbd.Navigate("file://" + path_src);
        }

        private void web_Kbd_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            THookSys.Log("Document Completed");
            IHTMLDocument2 doc;
            try{
                Doc = web_Kbd.Document;
                // Attached on each completed document; Navigating detaches it first, so a reload
                // does not leave two handlers firing per click.
                Doc.Click +=new HtmlElementEventHandler(Doc_Click);
                doc = (IHTMLDocument2)Doc.DomDocument;
            }catch(Exception){
                THookSys.Log( "Can't get Doc");
                return;
            }        
            doc.body.setAttribute("ttope", new THookSys() , 1);

            //---裏側からスキャンの基本情報を作成
            RootScan = new TScanKbd(doc.body);
            //--- 子要素からスキャンの木を作成
            DmpScanKbd(0, RootScan);
            //---空の Scan を削除
            RootScan=(TScanKbd)RootScan.Slim();
            THookSys.Log("--------------------------------------------------");
            RootScan.Dmp(0);
            

            //---スキャンフレームを作る
            FrameScan = doc.createElement("<DIV style='position:absolute;'></DIV>");
            // Starts hidden; SetCurScanKbd moves, sizes and shows it, and OnSwitchUp hides it
            // again once a button is chosen.
            FrameScan.style.borderStyle = "ridge";
            FrameScan.style.borderColor = "yellow";
            FrameScan.style.borderWidth = "4px";
            FrameScan.style.left = "40";
            FrameScan.style.top = "20";
            FrameScan.style.width = "100";
            FrameScan.style.height = "100";
            FrameScan.style.visibility = "hidden";

            IHTMLDOMNode body = (IHTMLDOMNode)doc.body;
            IHTMLDOMNode eln= (IHTMLDOMNode)FrameScan;
            body.appendChild(eln);

            // The page's file name without extension names the script files, so Main.htm yields
            // Main.dll and Main.xml in dirHTML.
            InitJS(Path.GetFileNameWithoutExtension(web_Kbd.Document.Url.ToString() ));
        }
        //-----------------------------------------------------------------------
        private void web_Kbd_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if(Doc !=null){
                Doc.Click  -=new HtmlElementEventHandler(Doc_Click);
                Doc=null;
                THookSys.Log("doc click イベント ハンドラーを削除");
            }
        }
        //-----------------------------------------------------------------------
        void Doc_Click(object sender, HtmlElementEventArgs e)
        {
            if(Doc==null)
            {
                THookSys.Log("doc click: doc is null");
                return;
            }
            // Only a focused element carrying an ope-id does anything; clicks elsewhere fall
            // through the ClickBtn checks.
            ClickBtn(Doc.ActiveElement);
        }
        //-----------------------------------------------------------------------
        private void SetScript(StringBuilder src1, TScanKbd sca1) {
            // Only BUTTON elements whose ope-action is a string are numbered.
            if (sca1.EleScan.tagName == "BUTTON") {
                object att = sca1.EleScan.getAttribute("ope-action", 0);
                if (att != null && att is string)
                {
                    THookSys.Log("action:" + att);
                    // Stored as an int, which is why the IHTMLElement overload of ClickBtn accepts
                    // only an int.
                    sca1.EleScan.setAttribute("ope-id", vBtn.Count, 0);

                    // Example: the third such button, with ope-action 'a','b', gets function
                    // OnClick_2(){ DoAction([ 'a','b' ]) }. The attribute text is pasted unchanged
                    // as the array contents, and the doubled braces print as single braces.
                    src1.Append(string.Format("function OnClick_{0}(){{ DoAction([ {1} ]) }}\r\n", vBtn.Count, att));

                    vBtn.Add(sca1);
                }
            }

            // Pre-order recursion numbers a parent before its descendants, so the same page always
            // yields the same numbering; this keeps a reused DLL's OnClick_N in step with the
            // ope-ids set on this load.
            foreach (TScan sc1 in sca1.ChildScan) {
                SetScript(src1, (TScanKbd)sc1);
            }
        }

        //-----------------------------------------------------------------------
        private void DmpScanKbd(int nest, TScanKbd sca1) {

            THookSys.Log(new string(' ', nest * 4) + sca1.EleScan.tagName);

            IHTMLElementCollection ec;
            TScanKbd sca2;
            try{
                // If the children can't be read, the node stays a leaf and the rest of the tree is
                // still built.
                ec = (IHTMLElementCollection)sca1.EleScan.children;
            }catch(Exception){
                THookSys.Log( "Can't get Child");
                return;
            }       
            foreach (IHTMLElement ele in ec)
            {
                sca2= new TScanKbd(ele);
                sca1.ChildScan.Add(sca2);
                DmpScanKbd(nest + 1, sca2);
            }
        }

        //-----------------------------------------------------------------------
        void ClickBtn(HtmlElement ele1)
        {
            if (ele1 != null)
            {
                // Through HtmlElement the attribute comes back as text, so the int stored by
                // SetScript arrives as digits such as "2"; an empty string means no ope-id.
                string id = ele1.GetAttribute("ope-id");
                if (id != null && id != "")
                {
                    ClickBtn(id, ele1.InnerText);
                }
            }
        }

        //-----------------------------------------------------------------------
        void ClickBtn(IHTMLElement ele1)
        {
            if (ele1 != null)
            {
                object att = ele1.getAttribute("ope-id", 0);
                // Through the COM interface the raw value comes back, so only the int written by
                // SetScript passes.
                if (att != null && att is int)
                {
                    ClickBtn(att.ToString(),  ele1.innerText);
                }
            }
        }

        //-----------------------------------------------------------------------
        void ClickBtn(string id1,string name1)
        {
            try
            {
                if (UserObj == null)
                {
                    MessageBox.Show("ユーザーオブジェクトがありません。");
                    return;
                }

                string fname = "OnClick_" + id1;
                MethodInfo mi = UserObj.GetType().GetMethod(fname);
                if (mi == null) {
                    MessageBox.Show(string.Format("メソッドがありません。[{0}]",fname));
                    return;
                }

                THookSys.Log("クリック:" + name1);
                // Failures in the lookup or inside the script end in a message box rather than
                // propagating into the event or timer handler.
                mi.Invoke(UserObj, null);

            }catch(Exception e){
                MessageBox.Show(string.Format("スクリプト実行エラー\r\n{0}",e.Message));
            }
        }
        //-----------------------------------------------------------------------
        public void OnSwitchUp() {

            THookSys.Log("スイッチ アップ");

            switch (TGlb.TimerMode)
            {
            case ETimerMode.eNoTimer:
                //--- キーボードのタイマー起動 
                TGlb.StartTimer(ETimerMode.eKbdTimer);
                // The first press starts scanning at the root's first child.
                SetCurScanKbd((TScanKbd)RootScan.ChildScan[0]);
                break;
            case ETimerMode.eKbdTimer:
                if (CurScan.IsButton)
                {
                    // Switching back to eNoTimer means the next press restarts scanning from the
                    // root.
                    TGlb.TimerMode = ETimerMode.eNoTimer;
                    tim_Scan.Enabled = false;
                    FrameScan.style.visibility = "hidden";

                    ClickBtn(this.CurScan.EleScan);
                }
                else
                {
                    // Descends one level; the timer then cycles among this child and its siblings.
                    SetCurScanKbd((TScanKbd)CurScan.ChildScan[0]);
                }
                break;
            case ETimerMode.eUserTimer:
                UserObj.OnUserSwitchUp();
                break;
            case ETimerMode.eSheetTimer:
                TGlb.Sheet.OnSwitchUp();
                break;
            }
            // Resetting LastTick makes tim_Scan_Tick wait a full ScanTime before its next step, so
            // the frame does not move right after a press.
            TGlb.LastTick = DateTime.Now;
        }

        //-----------------------------------------------------------------------
        public void OnHookKeyUp(int key1)
        {
            if (Doc == null)
            {
                return;
            }

            string kname = TGlb.KeyName(key1);
            // Keys that TGlb has no name for are ignored.
            if (kname == "")
            {
                return;
            }

            // Every element whose ope-accesskey matches is clicked, so one key can fire several
            // buttons.
            foreach (HtmlElement ele in Doc.All)
            {
                if (ele.GetAttribute("ope-accesskey") == kname)
                {
                    ClickBtn(ele);             
                }
            }
        }

        //------------------------------------------------------------
        private void tim_Scan_Tick(object sender, EventArgs e) {
            //---前回のタイマー実行から、デフォルトのスキャン時間が経過してなかったら何もしない。
            if ((DateTime.Now - TGlb.LastTick).TotalMilliseconds < TGlb.ScanTime) {
                return;
            }

            // In eNoTimer the timer does nothing.
            switch (TGlb.TimerMode)
            {
            case ETimerMode.eUserTimer:
                UserObj.OnTick();
                break;
            case ETimerMode.eKbdTimer:
                //---------------------Tick
                THookSys.Log("タイマー "+CurScan.EleScan.tagName);
                // Moves to the next sibling and wraps around. Example: with three siblings and the
                // cursor at index 2, ix becomes 3, which is not below the count of 3, so it resets
                // to 0.
                int ix = CurScan.UpScan.ChildScan.IndexOf(CurScan);
                ix++;
                if (CurScan.UpScan.ChildScan.Count <= ix)
                {
                    ix = 0;
                }
                SetCurScanKbd((TScanKbd)CurScan.UpScan.ChildScan[ix]);
                break;
            case ETimerMode.eSheetTimer:
                TGlb.Sheet.OnTick();
                break;
            }
            TGlb.LastTick = DateTime.Now;
        }
        //---------------------------------------------------------
        void SetCurScanKbd(TScanKbd scan1) {

            // CurScan changes before the rectangle check, so when no rectangle is returned the
            // cursor has moved while the frame stays where it was.
            CurScan = scan1;
            IHTMLElement ele1 = CurScan.EleScan;
            IHTMLElement2 ele2 = ((IHTMLElement2)ele1);
            IHTMLStyle style = CurScan.EleScan.style;

            IHTMLRect rect=ele2.getBoundingClientRect();
            if (rect == null)
            {
                THookSys.Log("Set Cur Scan: 矩形が得られない。");
                return;
            }
            //---テーブルなら上に配置を変える
            if (CurScan.EleScan.tagName == "TBODY" || CurScan.EleScan.tagName == "TR")
            {
                IHTMLElement ele;
                IHTMLRect rect2 = null;
                // The loop runs to the top of the tree, and each TABLE ancestor overwrites
                // rect.right, so with nested tables the outermost table's right edge wins; left,
                // top and bottom are unchanged.
                for(ele=CurScan.EleScan.parentElement; ele !=null;ele=ele.parentElement){
                    if (ele.tagName == "TABLE"){
                        rect2 = ((IHTMLElement2)ele).getBoundingClientRect();
                        if (rect2 != null)
                        {
                            THookSys.Log(string.Format("table loc:{0} {1} {2} {3}", rect2.left, rect2.top, rect2.right, rect2.bottom));
                            rect.right = rect2.right;
                        }
                    }
                }
                
            }
            //---

            THookSys.Log(string.Format("acc loc:{0} {1} {2} {3}", rect.left, rect.top, rect.right, rect.bottom));

            // Example: an element at left 100, top 50, right 300, bottom 90 gives a frame at left
            // 96, top 46, width 200, height 40.
            FrameScan.style.left = rect.left-FW;
            FrameScan.style.top  = rect.top  -FW;
            FrameScan.style.width  = rect.right - rect.left;
            FrameScan.style.height =rect.bottom - rect.top ;
            FrameScan.style.visibility = "visible";
         }

        //---------------------------------------------------------
        public void InitJS( string fname ) {

            // Opens the package and the class; the generated functions are appended after Hello,
            // and "}}" closes both.
            const string base_src =
                   "import System.Windows.Forms;\r\n"
                  +"import HookCS;\r\n"
                  +"package UserJS {\r\n"
                  +"public class UserJS extends TUserCS {\r\n"
                  +"\r\n"
                  + "function Hello(){\r\n"
                  +"\tLog(\"スクリプトからこんにちは\");\r\n"
                  +"}\r\n\r\n"
                  ;

            //--- バーコードのイベント（クリック）を定義

            vBtn = new List<TScan>();

            // Runs on every load, even when the DLL is reused, because it also writes the ope-id
            // attributes into the live DOM.
            StringBuilder sCL_BTN = new StringBuilder();
            SetScript(sCL_BTN, RootScan);

            string path_dll = dirHTML + "\\" + fname + ".dll";
            string path_htm = dirHTML + "\\" + fname + ".htm";

            TGlb.pathXML =dirHTML+"\\"+ fname + ".xml";
            // When the XML is absent, TGlb.Kbd keeps its previous value; a new TKBD is created
            // only if nothing is set.
            if (File.Exists(TGlb.pathXML))
            {
                TGlb.Kbd=(TKBD)THook.ReadXML(typeof(TKBD), TGlb.pathXML);
            }
            if (TGlb.Kbd == null)
            {
                TGlb.Kbd = new TKBD();
            }

            //---スクリプトのコンパイル
            if (!File.Exists(path_dll) || (new FileInfo(path_dll)).LastWriteTime < (new FileInfo(path_htm)).LastWriteTime)
            {


                // Reached only when the DLL is missing or older than the page, so an unchanged
                // page reuses the DLL already on disk.
                JScriptCodeProvider provider = null;
                provider = new JScriptCodeProvider();

                CompilerParameters cp = new CompilerParameters();
                cp.GenerateExecutable = false;
                cp.OutputAssembly = path_dll;
                cp.GenerateInMemory = false;
                cp.TreatWarningsAsErrors = false;
                cp.ReferencedAssemblies.Add("system.windows.forms.dll");

                
                // References HookCS.dll from the running program's folder, so the script can
                // extend TUserCS.
                cp.ReferencedAssemblies.Add(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\HookCS.dll");

                string src = base_src + sCL_BTN.ToString()+"}}";

                //---コンパイル
                CompilerResults cr;
                cr = provider.CompileAssemblyFromSource(cp, src);

            
                // Warnings also count as failure here. The full source and errors are shown, and
                // LoadJS is skipped, so UserObj keeps whatever value it had before.
                if (cr.Errors.HasErrors || cr.Errors.HasWarnings)
                {
                    StringBuilder errs=new StringBuilder();
                    foreach (CompilerError ce in cr.Errors)
                    {
                        errs.Append(ce.ErrorText + "");
                    }
                    MessageBox.Show(string.Format("コンパイルエラー\r\n{0}\r\n\r\n{1}",src,errs.ToString()));
                    return;
                }
            }

            //---アセンブリのロード
            LoadJS(path_dll);
        }

        //------------------------------------------------
        private void LoadJS(string path_dll)
        {
            try
            {
                Assembly assm=Assembly.LoadFrom(path_dll) ;
                // If the type is not found, the instance is null and the following GetType call
                // throws; a type not deriving from TUserCS fails the cast. Either case ends in the
                // message box.
                UserObj =(TUserCS)assm.CreateInstance("UserJS.UserJS");

                TGlb.UserObj = UserObj;

                MethodInfo mi = UserObj.GetType().GetMethod("Hello");
                // Calling Hello confirms that the loaded script actually runs.
                mi.Invoke(UserObj, null);

            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("スクリプト実行エラー\r\n{0}", e.Message));
            }
        }


        //------------------------------------------------
        public void ShowCandList(string s1)
        {
            if (Doc == null) {
                return;
            }
            // Candidates are tab-separated, and empty entries are dropped.
            string[] ss1 = s1.Split(new char[] {'\t' }, StringSplitOptions.RemoveEmptyEntries);
            HtmlElement ele,ele1;
            HtmlElement ele_tr = null;

            ele = Doc.GetElementById("cand-list");
            if (ele == null)
            {
                return;
            }
            ele1 = ele.Parent;
            // cand-list's parent must be a table; every row of that table is deleted before
            // refilling.
            IHTMLTable tbl = ele1.DomElement as IHTMLTable;
            while (tbl.rows.length != 0)
            {
                tbl.deleteRow(0);
            }
            // Cells per row, chosen so there are at most five rows. Example: 12 candidates give 3
            // per row, with rows started at 0, 3, 6 and 9. With no candidates this is 0, but the
            // loop body never runs, so nothing is divided by it.
            int n_row_max= (int)Math.Ceiling(ss1.Length / 5.0);

            for (int i = 0; i < ss1.Length; i++)
            {
                if (i % n_row_max == 0)
                {
                    ele_tr = Doc.CreateElement("<tr></tr>");
                    // New rows go under the cand-list element itself, not directly under the
                    // table.
                    ele.AppendChild(ele_tr);
                }
                HtmlElement ele_td = Doc.CreateElement("<td></td>");
                ele_tr.AppendChild(ele_td);
                ele_td.InnerText = ss1[i];
            }
            THookSys.Log("tbl:"+ele.InnerHtml);
        }
    }
}
