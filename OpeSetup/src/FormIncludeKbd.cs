/*
 * Lets the user pick keyboard layout files from the standard sets under the program folder and
 * from other sets in the app-data folder, previews the selected layout, and copies the ticked ones
 * into the current set's KeyBoard folder. On Load, InitTreeViewEx fills each tree with set nodes
 * and layout child nodes and embeds a checkbox in every layout node. NotifyCheckedChanged keeps a
 * running tick count that enables OK only while it is above zero. Selecting a node or entering a
 * tree calls SetKbdImage, which builds the .kbd and .ope paths from the node and its parent and
 * shows the bitmap obtained for them. On OK, GetCheckedKbdFile turns ticked nodes into file paths,
 * and buttonOK_Click copies each one, asking for a new name on a name clash and recording copied
 * names in the public m_arrayKbdName.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using OpeLib;

namespace OpeSetup
{
    ///////////////////////////////////////
    // ｷｰﾎﾞｰﾄﾞ取込ウィンドウクラス
    ///////////////////////////////////////
    public class FormIncludeKbd : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the two TreeViewEx controls, which receive it in their constructors, and is
        /// disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // メンバ変数の定義
        private System.Windows.Forms.Label labelGuide;
        private System.Windows.Forms.Label labelStdKbd;
        /// <summary>
        /// Holds sets found under the program path's Set folder, excluding Default. Only their
        /// layout child nodes carry checkboxes.
        /// </summary>
        private TreeViewEx treeViewExStdKbd;
        private System.Windows.Forms.Label labelRelKbd;
        /// <summary>
        /// Holds sets found in the app-data folder, excluding the current set named by
        /// Program.s_strSetName.
        /// </summary>
        private TreeViewEx treeViewExRelKbd;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Scrolls automatically, and the picture box inside it sizes itself to its image, so a
        /// large layout picture can be scrolled instead of cut off.
        /// </summary>
        private System.Windows.Forms.Panel panelKbd;
        private System.Windows.Forms.PictureBox pictureBoxKbd;
        /// <summary>
        /// Names (with ".kbd") of the files the OK click copied into the current set, in copy
        /// order. It stays empty until then, and after an exception it keeps the files copied
        /// before it.
        /// </summary>
        public ArrayList m_arrayKbdName;
        /// <summary>
        /// Running count of ticked boxes across both trees. It starts at 0, and each tick must be
        /// matched by one untick for it to return to 0.
        /// </summary>
        private int m_iCheckedCnt;

        /// <summary>
        /// Which tree the preview picture currently comes from. NONE means nothing is shown or a
        /// set node cleared it.
        /// </summary>
        enum KbdType
        {
            NONE,
            STD,
            REL
        }
        private ArrayList m_arraySetNode;
        /// <summary>
        /// Lets the Enter handlers skip a redraw when the preview already comes from the tree being
        /// entered.
        /// </summary>
        private KbdType m_ktImage;

        ///////////////////////////////////////
        // コンストラクタ
        ///////////////////////////////////////
        public FormIncludeKbd()
        {
            // Runs first so the controls exist before any field or handler touches them.
            InitializeComponent();
            m_arrayKbdName = new ArrayList();
            // These starting values match a form with nothing ticked and no picture shown.
            m_iCheckedCnt = 0;
            m_arraySetNode = new ArrayList();
            m_ktImage = KbdType.NONE;
        }

        ///////////////////////////////////////
        // ウインドウロードイベントハンドラ
        ///////////////////////////////////////
        private void FormIncludeKbd_Load(object sender, System.EventArgs e)
        {
            // ｴﾝﾀｰｷｰ、ESCｷｰ処理登録
            this.AcceptButton = this.buttonOK;
            // Enter and Esc now act as OK and Cancel, and both buttons carry a DialogResult, so
            // either one closes the dialog.
            this.CancelButton = this.buttonCancel;

            // 標準ｷｰﾎﾞｰﾄﾞ一覧
            this.InitTreeViewEx(this.treeViewExStdKbd,
                                ComApi.GetOpeProgramFilesPath() + "\\Set",
                                true);

            // 別ｾｯﾄに登録済みのｷｰﾎﾞｰﾄﾞ一覧
            this.InitTreeViewEx(this.treeViewExRelKbd,
                                ComApi.GetOpeAppDataPath(),
                                false);

            // OKﾎﾞﾀﾝ
            this.buttonOK.Enabled = false;
        }

        // tree初期化
        private void InitTreeViewEx(TreeViewEx clsTreeViewEx, string strBaseDir, bool bStd)
        {
            // A set whose KeyBoard subfolder cannot be listed is logged and skipped. Any other
            // failure is logged and ends listing for this tree. Sets added so far stay, but they
            // get no checkboxes and no first-node selection.
            try
            {
                // 標準：C:\OpeNaviPlus\Set配下ディレクトリ列挙
                // 別ｾｯﾄ：C:\Documents And Settings\All Users\Application Data\OpeNaviPlus配下ディレクトリ列挙
                string[] arrayDir = Directory.GetDirectories(strBaseDir);
                // A subfolder becomes a set node only if it is not excluded and ComApi.IsSetDir
                // accepts it.
                foreach (string strPath in arrayDir)
                {
                    // For a folder path this gives the last folder name, e.g. "...\Set\SetA" gives
                    // "SetA". That text is later used to rebuild file paths.
                    string strDir = Path.GetFileName(strPath);

                    // 標準？
                    if (bStd)
                    {
                        // Defaultは除外
                        if(String.Compare(strDir, "Default", true) == 0)
                        {
                            // The compare ignores case, so "DEFAULT" or "default" is skipped too.
                            continue;
                        }
                    }
                    else
                    {
                        // 現在ｾｯﾄは除外
                        if(String.Compare(strDir, Program.s_strSetName, true) == 0)
                        {
                            // The compare ignores case. The current set is where layouts are
                            // copied to, so it is not offered as a source.
                            continue;
                        }
                    }

                    // OpeNaviｾｯﾄﾃﾞｨﾚｸﾄﾘ？
                    if(ComApi.IsSetDir(strPath))
                    {
                        // ﾎﾟｲﾝﾀﾉｰﾄﾞ作成
                        TreeNode cPTN = new TreeNode(strDir);
                        // Expanded before it is added, so each set shows its layouts opened.
                        cPTN.Expand();

                        // C:\OpeNaviPlus\Set\ｾｯﾄﾃﾞｨﾚｸﾄﾘ\KeyBoard配下ﾌｧｲﾙ列挙
                        // C:\Documents And Settings\All Users\Application Data\OpeNaviPlus\ｾｯﾄﾃﾞｨﾚｸﾄﾘ\KeyBoard配下ﾌｧｲﾙ列挙
                        string strPath2 = strPath + "\\KeyBoard";
                        // Every file is listed whatever its extension. The node text drops the
                        // extension, and GetCheckedKbdFile rebuilds the path with ".kbd".
                        string[] arrayFile;
                        try
                        {
                            // A failure here skips this set before its node is added, so the tree
                            // never shows a set with a partial list.
                            arrayFile = Directory.GetFiles(strPath2);
                        }
                        catch (Exception ex)
                        {
                            ComApi.OutputEventLog(ex);
                            continue;
                        }
                        // A set with an empty KeyBoard folder is still added, as a node with no
                        // children.
                        foreach (string strPath3 in arrayFile)
                        {
                            string strFile = Path.GetFileNameWithoutExtension(strPath3);
                            TreeNode cFTN = new TreeNode(strFile);
                            cPTN.Nodes.Add(cFTN);
                        }

                        // treeviewに追加
                        clsTreeViewEx.Nodes.Add(cPTN);
                    }
                }

                // 子ﾉｰﾄﾞにﾁｪｯｸﾎﾞｯｸｽｺﾝﾄﾛｰﾙ追加と埋め込み
                foreach (TreeNode cPTN in clsTreeViewEx.Nodes)
                {
                    // Only layout nodes get a checkbox. This runs after all sets are added.
                    foreach (TreeNode cFTN in cPTN.Nodes)
                    {
                        // Each checkbox gets the layout node's text and a reference to this form.
                        clsTreeViewEx.AddEmbeddedControl(cFTN,
                                                         new CheckBoxEx(cFTN.Text, true, this));
                    }
                }

                // treeviewの１番目のﾉｰﾄﾞ選択
                if (clsTreeViewEx.Nodes.Count > 0)
                {
                    // 先頭選択
                    clsTreeViewEx.SelectedNode = clsTreeViewEx.Nodes[0];
                    // 先頭が見えるようにｽｸﾛｰﾙ
                    clsTreeViewEx.Nodes[0].EnsureVisible();
                }
            }
            catch (Exception ex)
            {
                // Reached, for example, when the base folder itself cannot be listed; the tree
                // then stays empty.
                ComApi.OutputEventLog(ex);
            }
        }

        // 標準ｷｰﾎﾞｰﾄﾞtreeviewﾉｰﾄﾞ選択処理
        private void treeViewExStdKbd_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A set node clears the picture, and a layout node shows its preview.
            this.SetKbdImage(KbdType.STD,
                             this.treeViewExStdKbd.SelectedNode);
        }

        // 別ｾｯﾄ登録済みのｷｰﾎﾞｰﾄﾞtreeviewﾉｰﾄﾞ選択処理
        private void treeViewExRelKbd_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.SetKbdImage(KbdType.REL,
                             this.treeViewExRelKbd.SelectedNode);
        }

        // checkboxﾁｪﾝｼﾞﾊﾝﾄﾞﾗ
        public void NotifyCheckedChanged(bool bChecked)
        {
            // OK is enabled only while the count is above 0.
            if (bChecked)
            {
                // Example: ticking two boxes gives 2, unticking one gives 1 and OK stays enabled,
                // unticking the other gives 0 and OK is disabled.
                m_iCheckedCnt++;
            }
            else
            {
                m_iCheckedCnt--;
            }

            if (m_iCheckedCnt > 0)
            {
                // チェックされてたらOKﾎﾞﾀﾝ有効化
                buttonOK.Enabled = true;
            }
            else
            {
                buttonOK.Enabled = false;
            }
        }

        // OKﾎﾞﾀﾝｸﾘｯｸ
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // buttonOK has DialogResult OK, so the dialog closes with OK after this handler even
            // if an exception was logged.
            try
            {
                // 物理ﾌｧｲﾙ名を取得
                ArrayList arrayKbdFile = new ArrayList();
                // Standard sets first, then other sets; copies and clash prompts follow this
                // order.
                this.GetCheckedKbdFile(this.treeViewExStdKbd,
                                       ComApi.GetOpeProgramFilesPath() + "\\Set",
                                       true,
                                       ref arrayKbdFile);
                // Both calls append to the same list, so standard-set paths come before other-set
                // paths.
                this.GetCheckedKbdFile(this.treeViewExRelKbd,
                                       ComApi.GetOpeAppDataPath(),
                                       false,
                                       ref arrayKbdFile);

                // 保存先を取得
                string strDir = ComApi.GetOpeAppDataPath() +
                                "\\" + Program.s_strSetName +
                                "\\KeyBoard";
                // The target folder is read again before each copy.
                string[] arrayFile = Directory.GetFiles(strDir);

                // ﾌｧｲﾙ名ﾁｪｯｸ
                foreach (string strPath2 in arrayKbdFile)
                {
                    // Starts true, so a file with no name clash is copied under its own name.
                    bool bCopy = true;
                    // Because the folder is re-read here, a file copied earlier in this loop
                    // counts as a clash for a later one. For example, if two sets both hold
                    // Basic.kbd, the second one prompts.
                    arrayFile = Directory.GetFiles(strDir);
                    // Includes ".kbd", because GetCheckedKbdFile built every source path with that
                    // extension.
                    string strFile2 = Path.GetFileName(strPath2);

                    // The name comparison below is exact and case-sensitive.
                    foreach (string strPath3 in arrayFile)
                    {
                        string strFile3 = Path.GetFileName(strPath3);

                        // 同じﾌｧｲﾙ名がある？
                        if (strFile2 == strFile3)
                        {
                            // 名前を変えて保存する？
                            FormSaveAs cFormSA = new FormSaveAs(Path.GetFileNameWithoutExtension(strFile2), Program.s_bAutoIme);
                            // The finally block disposes the rename dialog even if ShowDialog
                            // throws.
                            try
                            {
                                DialogResult result = cFormSA.ShowDialog();
                                if (result == DialogResult.OK)
                                {
                                    // The dialog gives a name without extension, e.g. "abc"
                                    // becomes "abc.kbd".
                                    strFile2 = cFormSA.m_strSaveFileName + ".kbd";
                                }
                                else
                                {
                                    // Cancel skips only this file; the rest are still copied.
                                    bCopy = false;
                                }

                                // Only the first clash prompts. The new name is not compared with
                                // the folder again here.
                                break;
                            }
                            finally
                            {
                                if (cFormSA != null)
                                {
                                    ((IDisposable)cFormSA).Dispose();
                                    cFormSA = null;
                                }
                            }
                        }
                    }

                    // ﾌｧｲﾙを取り込んで利用する？
                    if (bCopy)
                    {
                        // Uses the name from the rename dialog if one was given. The source path
                        // stays the same.
                        string strKbdFile = strDir + "\\" + strFile2;
                        // Overwrite is on, so a file with the target name is replaced.
                        File.Copy(strPath2, strKbdFile, true);

                        // kbd名取得
                        m_arrayKbdName.Add(Path.GetFileName(strFile2));
                    }
                }
            }
            catch (Exception ex)
            {
                // Only logged, with no message to the user. Any remaining files in the list are
                // not copied.
                ComApi.OutputEventLog(ex);
            }
        }

        // チェックがついたﾉｰﾄﾞ情報取得
        private void GetCheckedKbdFile(TreeViewEx clsTreeViewEx,
                                       string strBaseDir,
                                       bool bStd,
                                       ref ArrayList arrayKbdFile)
        {
            try
            {
                // 子ﾉｰﾄﾞのCheckBoxﾁｪｯｸ
                foreach (TreeNode cPTN in clsTreeViewEx.Nodes)
                {
                    foreach (TreeNode cFTN in cPTN.Nodes)
                    {
                        // The node path is "set\layout", so the split gives the set and layout
                        // names. For example, "SetA\Basic" becomes
                        // strBaseDir\SetA\KeyBoard\Basic.kbd.
                        if (clsTreeViewEx.GetChecked(cFTN))
                        {
                            // ﾌﾙﾊﾟｽ取得
                            string[] strNodePath = cFTN.FullPath.Split(new char[]{'\\'});

                            // kbdファイル名取得
                            string strChildPath = strBaseDir +
                                                  "\\" + strNodePath[0] +
                                                  "\\KeyBoard\\" + strNodePath[1] +
                                                  ".kbd";

                            arrayKbdFile.Add(strChildPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Paths added before a failure stay in the list, and the caller goes on to copy
                // them.
                ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// Entering a tree by focus may not change its selection, so AfterSelect would not fire.
        /// This handler shows that tree's selected layout again.
        /// </summary>
        private void treeViewExStdKbd_Enter(object sender, EventArgs e)
        {
            // The preview is redrawn only when focus moves in from the other tree; re-entering the
            // same tree keeps it.
            if (m_ktImage != KbdType.STD)
            {
                SetKbdImage(KbdType.STD,
                            this.treeViewExStdKbd.SelectedNode);
            }
        }

        private void treeViewExRelKbd_Enter(object sender, EventArgs e)
        {
            // Same as the standard-tree handler: the preview is redrawn only when it came from the
            // other tree or from none.
            if (m_ktImage != KbdType.REL)
            {
                SetKbdImage(KbdType.REL,
                            this.treeViewExRelKbd.SelectedNode);
            }
        }

        // ｷｰﾎﾞｰﾄﾞ画像表示
        private void SetKbdImage(KbdType kt,
                                 TreeNode tn)
        {
            // Null when the tree has no nodes or no selection. The current picture is then left as
            // it is.
            if (tn == null)
            {
                return;
            }

            // 親ﾉｰﾄﾞ選択中？
            if (tn.Nodes.Count > 0)
            {
                // ﾋﾟｸﾁｬｸﾘｱ
                this.pictureBoxKbd.Image = null;
                // Reset to NONE so that entering either tree afterwards redraws the preview.
                m_ktImage = KbdType.NONE;
            }
            else
            {
                // 親ﾉｰﾄﾞ以外だったら画像表示
                if (tn.Level > 0)
                {
                    // Reached only for layout nodes. A set node with no children is at level 0 and
                    // skips this block, so it leaves the current picture.
                    string strKbdFile = String.Empty;
                    string strOpeFile = String.Empty;
                    // The shown callers pass only STD or REL here.
                    switch(kt)
                    {
                        // 標準ｷｰﾎﾞｰﾄﾞ一覧
                        case KbdType.STD:
                            // e.g. set "SetA", layout "Basic": Set\SetA\KeyBoard\Basic.kbd with
                            // Set\SetA\SetA.ope.
                            strKbdFile = ComApi.GetOpeProgramFilesPath() +
                                         "\\Set\\" +
                                         tn.Parent.Text +
                                         "\\KeyBoard\\" +
                                         tn.Text + ".kbd";
                            strOpeFile = ComApi.GetOpeProgramFilesPath() +
                                         "\\Set\\" + tn.Parent.Text + "\\" + tn.Parent.Text + ".ope";
                            break;

                        // 別ｾｯﾄ済みのｷｰﾎﾞｰﾄﾞ一覧
                        case KbdType.REL:
                            // For example, set "SetB" with layout "Basic" gives
                            // AppData\SetB\KeyBoard\Basic.kbd together with AppData\SetB\SetB.ope.
                            strKbdFile = ComApi.GetOpeAppDataPath() +
                                         "\\" + tn.Parent.Text +
                                         "\\KeyBoard\\" +
                                         tn.Text + ".kbd";
                            strOpeFile = ComApi.GetOpeAppDataPath() +
                                         "\\" + tn.Parent.Text + "\\" + tn.Parent.Text + ".ope";
                            break;
                    }

                    // A zero handle is treated as no image. Nothing is drawn and m_ktImage keeps
                    // its old value.
                    IntPtr stBmp = ComApi.GetKbdImageBmpHandle(strKbdFile, strOpeFile);
                    if(stBmp != IntPtr.Zero)
                    {
                        // Image.FromHbitmap copies the bitmap, so the handle can be released right
                        // after.
                        this.pictureBoxKbd.Image = Image.FromHbitmap(stBmp);
                        ComApi.ReleaseBmpHandle(stBmp);
                        // Updated only when a bitmap was obtained. On failure the previous picture
                        // and tree stay recorded.
                        m_ktImage = kt;
                    }
                }
            }
        }

        ///////////////////////////////////////
        // Disposeメソッドのオーバーライド
        ///////////////////////////////////////
        protected override void Dispose( bool disposing )
        {
            // disposing is true for an explicit Dispose. The container then disposes the
            // components it holds, including both trees.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base class disposes the form's own resources in both the explicit and the
            // finalizer path.
            base.Dispose( disposing );
        }
        #region Windows Form デザイナで生成されたコード
        ///////////////////////////////////////
        // デザイン サポートに必要なメソッド
        ///////////////////////////////////////
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIncludeKbd));
            this.labelGuide = new System.Windows.Forms.Label();
            this.labelStdKbd = new System.Windows.Forms.Label();
            this.labelRelKbd = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelKbd = new System.Windows.Forms.Panel();
            this.pictureBoxKbd = new System.Windows.Forms.PictureBox();
            this.treeViewExStdKbd = new TreeViewEx(this.components);
            this.treeViewExRelKbd = new TreeViewEx(this.components);
            this.panelKbd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxKbd)).BeginInit();
            this.SuspendLayout();
            // 
            // labelGuide
            // 
            this.labelGuide.AutoSize = true;
            this.labelGuide.Location = new System.Drawing.Point(12, 12);
            this.labelGuide.Name = "labelGuide";
            this.labelGuide.Size = new System.Drawing.Size(212, 12);
            this.labelGuide.TabIndex = 0;
            this.labelGuide.Text = "ｾｯﾄに取り込むｷｰﾎﾞｰﾄﾞを選択してください。";
            // 
            // labelStdKbd
            // 
            this.labelStdKbd.AutoSize = true;
            this.labelStdKbd.Location = new System.Drawing.Point(12, 50);
            this.labelStdKbd.Name = "labelStdKbd";
            this.labelStdKbd.Size = new System.Drawing.Size(119, 12);
            this.labelStdKbd.TabIndex = 1;
            this.labelStdKbd.Text = "標準ｷｰﾎﾞｰﾄﾞ一覧(&B)：";
            // 
            // labelRelKbd
            // 
            this.labelRelKbd.AutoSize = true;
            this.labelRelKbd.Location = new System.Drawing.Point(12, 217);
            this.labelRelKbd.Name = "labelRelKbd";
            this.labelRelKbd.Size = new System.Drawing.Size(191, 12);
            this.labelRelKbd.TabIndex = 3;
            this.labelRelKbd.Text = "別ｾｯﾄに登録済みのｷｰﾎﾞｰﾄﾞ一覧(&L)：";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(382, 378);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 24);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(488, 378);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelKbd
            // 
            this.panelKbd.AutoScroll = true;
            this.panelKbd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelKbd.Controls.Add(this.pictureBoxKbd);
            this.panelKbd.Location = new System.Drawing.Point(288, 52);
            this.panelKbd.Name = "panelKbd";
            this.panelKbd.Size = new System.Drawing.Size(300, 320);
            this.panelKbd.TabIndex = 5;
            // 
            // pictureBoxKbd
            // 
            this.pictureBoxKbd.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxKbd.Name = "pictureBoxKbd";
            this.pictureBoxKbd.Size = new System.Drawing.Size(128, 128);
            this.pictureBoxKbd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxKbd.TabIndex = 0;
            this.pictureBoxKbd.TabStop = false;
            // 
            // treeViewExStdKbd
            // 
            this.treeViewExStdKbd.Location = new System.Drawing.Point(23, 65);
            this.treeViewExStdKbd.Name = "treeViewExStdKbd";
            this.treeViewExStdKbd.Size = new System.Drawing.Size(250, 140);
            this.treeViewExStdKbd.TabIndex = 2;
            this.treeViewExStdKbd.Enter += new System.EventHandler(this.treeViewExStdKbd_Enter);
            this.treeViewExStdKbd.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewExStdKbd_AfterSelect);
            // 
            // treeViewExRelKbd
            // 
            this.treeViewExRelKbd.Location = new System.Drawing.Point(23, 232);
            this.treeViewExRelKbd.Name = "treeViewExRelKbd";
            this.treeViewExRelKbd.Size = new System.Drawing.Size(250, 140);
            this.treeViewExRelKbd.TabIndex = 4;
            this.treeViewExRelKbd.Enter += new System.EventHandler(this.treeViewExRelKbd_Enter);
            this.treeViewExRelKbd.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewExRelKbd_AfterSelect);
            // 
            // FormIncludeKbd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 414);
            this.Controls.Add(this.panelKbd);
            this.Controls.Add(this.treeViewExStdKbd);
            this.Controls.Add(this.treeViewExRelKbd);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelRelKbd);
            this.Controls.Add(this.labelStdKbd);
            this.Controls.Add(this.labelGuide);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormIncludeKbd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ｷｰﾎﾞｰﾄﾞ取込 - ｵﾍﾟﾚｰﾄﾅﾋﾞ設定";
            this.Load += new System.EventHandler(this.FormIncludeKbd_Load);
            this.panelKbd.ResumeLayout(false);
            this.panelKbd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxKbd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
