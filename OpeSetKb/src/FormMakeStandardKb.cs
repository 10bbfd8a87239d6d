/*
 * Dialog for choosing a keyboard file (.kbd) to base a new keyboard on. It lists standard
 * keyboards from the program's "Set" folder and keyboards registered in sibling set folders, and
 * shows a preview bitmap of the selected one. On OK it leaves the chosen paths in the public
 * StdKbdPath and StdOpePath fields for the caller to read. Load must run first because it fills
 * m_StdKbdPath and m_RootPath, which both selection handlers use to build paths. The native bitmap
 * handle m_hImage is shared by DispKbdImage and FormClosing, and it is released before each new
 * preview and again when the form closes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace OpeSetKb
{
	/// <summary>
	/// 標準キーボードから作成を行うフォームクラス
	/// </summary>
	public class FormMakeStandardKb : System.Windows.Forms.Form
	{

		/// <summary>
		/// Selected .kbd path, built in a select handler as folder + set + "\KeyBoard\" + name +
		/// ".kbd". It is empty while a set-level node is selected, and Load previews whatever it
		/// holds.
		/// </summary>
		public String StdKbdPath = "";                  //!< 標準キーボードのパス
        /// <summary>
        /// Set's .ope path, built as folder + set + "\" + set + ".ope". For example, set "A" gives
        /// "...\A\A.ope".
        /// </summary>
        public String StdOpePath = "";                  //!< 標準キーボードの表示オペレーション

		/// <summary>
		/// Parent folder of Program.s_SetRootPath including its trailing backslash, set in Load and
		/// used for the registered-keyboard tree.
		/// </summary>
		private String m_RootPath = "";                 //!< ルートパス
		/// <summary>
		/// Program-files path plus "\Set\", set in Load and used for the standard-keyboard tree.
		/// </summary>
		private String m_StdKbdPath = "";               //!< 標準キーボードのパス

        /// <summary>
        /// Native bitmap from GetKbdImageBmpHandle. IntPtr.Zero means no image is held.
        /// </summary>
        private IntPtr m_hImage = IntPtr.Zero;          //!< 表示しているキーボードイメージへのハンドル

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelSelectMakeStandardKb;
		private System.Windows.Forms.Label labelStandardKb;
		private System.Windows.Forms.Label labelRegisteredKb;
		private System.Windows.Forms.TreeView treeViewRegisteredKb;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panelKngImage;
		private System.Windows.Forms.PictureBox pictureBoxKbImage;
		private System.Windows.Forms.TreeView treeViewStandardKbd;

		/// <summary>
        /// FormMakeStandardKbのコンストラクタ
		/// </summary>
		public FormMakeStandardKb()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Cancel is the default result, so closing by any route other than buttonOK_Click
			// reports Cancel.
			this.DialogResult = DialogResult.Cancel;
		}
		/// <summary>
		/// 使用しているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                                                                           typeof(FormMakeStandardKb));
			this.labelSelectMakeStandardKb = new System.Windows.Forms.Label();
			this.labelStandardKb = new System.Windows.Forms.Label();
			this.labelRegisteredKb = new System.Windows.Forms.Label();
			this.treeViewRegisteredKb = new System.Windows.Forms.TreeView();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelKngImage = new System.Windows.Forms.Panel();
			this.pictureBoxKbImage = new System.Windows.Forms.PictureBox();
			this.treeViewStandardKbd = new System.Windows.Forms.TreeView();
			this.panelKngImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKbImage)).BeginInit();
			this.SuspendLayout();
			//
			// labelSelectMakeStandardKb
			//
			this.labelSelectMakeStandardKb.AutoSize = true;
			this.labelSelectMakeStandardKb.Location = new System.Drawing.Point(12, 12);
			this.labelSelectMakeStandardKb.Name = "labelSelectMakeStandardKb";
			this.labelSelectMakeStandardKb.Size = new System.Drawing.Size(226, 12);
			this.labelSelectMakeStandardKb.TabIndex = 0;
			this.labelSelectMakeStandardKb.Text = "作成の基準とするｷｰﾎﾞｰﾄﾞを選択してください。";
			//
			// labelStandardKb
			//
			this.labelStandardKb.AutoSize = true;
			this.labelStandardKb.Location = new System.Drawing.Point(12, 50);
			this.labelStandardKb.Name = "labelStandardKb";
			this.labelStandardKb.Size = new System.Drawing.Size(119, 12);
			this.labelStandardKb.TabIndex = 1;
			this.labelStandardKb.Text = "標準ｷｰﾎﾞｰﾄﾞ一覧(&B)：";
			//
			// labelRegisteredKb
			//
			this.labelRegisteredKb.AutoSize = true;
			this.labelRegisteredKb.Location = new System.Drawing.Point(12, 217);
			this.labelRegisteredKb.Name = "labelRegisteredKb";
			this.labelRegisteredKb.Size = new System.Drawing.Size(191, 12);
			this.labelRegisteredKb.TabIndex = 3;
			this.labelRegisteredKb.Text = "別ｾｯﾄに登録済みのｷｰﾎﾞｰﾄﾞ一覧(&L)：";
			//
			// treeViewRegisteredKb
			//
			this.treeViewRegisteredKb.HideSelection = false;
			this.treeViewRegisteredKb.Location = new System.Drawing.Point(23, 232);
			this.treeViewRegisteredKb.Name = "treeViewRegisteredKb";
			this.treeViewRegisteredKb.Size = new System.Drawing.Size(250, 140);
			this.treeViewRegisteredKb.TabIndex = 4;
			this.treeViewRegisteredKb.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(
                                                         this.treeViewRegisteredKb_AfterSelect);
			//
			// buttonOK
			//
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
			this.buttonCancel.Location = new System.Drawing.Point(488, 378);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			//
			// panelKngImage
			//
			this.panelKngImage.AutoScroll = true;
			this.panelKngImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelKngImage.Controls.Add(this.pictureBoxKbImage);
			this.panelKngImage.Location = new System.Drawing.Point(288, 52);
			this.panelKngImage.Name = "panelKngImage";
			this.panelKngImage.Size = new System.Drawing.Size(300, 320);
			this.panelKngImage.TabIndex = 5;
			//
			// pictureBoxKbImage
			//
			this.pictureBoxKbImage.Location = new System.Drawing.Point(3, 3);
			this.pictureBoxKbImage.Name = "pictureBoxKbImage";
			this.pictureBoxKbImage.Size = new System.Drawing.Size(128, 128);
			this.pictureBoxKbImage.TabIndex = 6;
			this.pictureBoxKbImage.TabStop = false;
			//
			// treeViewStandardKbd
			//
			this.treeViewStandardKbd.HideSelection = false;
			this.treeViewStandardKbd.Location = new System.Drawing.Point(23, 65);
			this.treeViewStandardKbd.Name = "treeViewStandardKbd";
			this.treeViewStandardKbd.Size = new System.Drawing.Size(250, 140);
			this.treeViewStandardKbd.TabIndex = 2;
			this.treeViewStandardKbd.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(
                                                        this.treeViewStandardKbd_AfterSelect);
			//
			// FormMakeStandardKb
			//
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 414);
			this.Controls.Add(this.treeViewStandardKbd);
			this.Controls.Add(this.panelKngImage);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.treeViewRegisteredKb);
			this.Controls.Add(this.labelRegisteredKb);
			this.Controls.Add(this.labelStandardKb);
			this.Controls.Add(this.labelSelectMakeStandardKb);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMakeStandardKb";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "標準ｷｰﾎﾞｰﾄﾞから作成 - ｷｰﾎﾞｰﾄﾞ編集";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(
                                   this.FormMakeStandardKb_FormClosing);
			this.Load += new System.EventHandler(this.FormMakeStandardKb_Load);
			this.panelKngImage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKbImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


        /// <summary>
        /// FormMakeStandardKbロード時（最初の表示直前）に呼ばれるメソッド
        /// </summary>
        private void FormMakeStandardKb_Load(object sender, System.EventArgs e)
        {
            // Any failure while filling the trees is logged and the dialog closes with its result
            // still Cancel.
            try
            {
                this.AcceptButton = buttonOK;
                this.CancelButton = buttonCancel;

                //標準キーボードフォルダパスを取得
                m_StdKbdPath = OpeLib.ComApi.GetOpeProgramFilesPath() + "\\Set\\";

                //ルートパスを取得
                int iPos = Program.s_SetRootPath.LastIndexOf("\\");
                // For s_SetRootPath "C:\Sets\Mine", iPos points at the last backslash and
                // m_RootPath becomes "C:\Sets\". With no backslash, iPos is -1 and m_RootPath
                // becomes empty.
                m_RootPath = Program.s_SetRootPath.Substring(0, iPos + 1);

                //標準キーボード一覧をツリーにセット
                treeViewStandardKbd.Nodes.Clear();
                treeViewRegisteredKb.Nodes.Clear();
                DirectoryInfo dirinfo = new DirectoryInfo(m_StdKbdPath);
                DirectoryInfo[] Dirs = dirinfo.GetDirectories();
                foreach (DirectoryInfo dir in Dirs)
                {
                    // The folder named Default is left out, matched case-insensitively.
                    if (String.Compare(Path.GetFileName(dir.Name), "Default", true) == 0)
                        continue;

                    DirectoryInfo KbdDirinfo = null;
                    TreeNode parentNode = null;
                    FileInfo[] Infos = null;
                    try
                    {
                        KbdDirinfo = new DirectoryInfo(m_StdKbdPath + dir.Name + "\\KeyBoard");
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    parentNode = new TreeNode(dir.Name);
                    parentNode.Expand();

                    try
                    {
                        Infos = KbdDirinfo.GetFiles("*.kbd");
                    }
                    catch (Exception)
                    {
                        // A set whose KeyBoard folder cannot be read, for example because it does
                        // not exist, is skipped and gets no node.
                        continue;
                    }

                    foreach (FileInfo info in Infos)
                    {
                        // Node text is the file name without ".kbd"; the select handlers append
                        // the extension again.
                        TreeNode cNode = new TreeNode(Path.GetFileNameWithoutExtension(info.Name));
                        parentNode.Nodes.Add(cNode);
                    }
                    // A set folder with no .kbd files still appears as a parent node with no
                    // children.
                    treeViewStandardKbd.Nodes.Add(parentNode);
                }
                if (treeViewStandardKbd.Nodes.Count > 0)
                {
                    // Only a set-level node is selected here, so no keyboard is chosen until the
                    // user picks a child node.
                    treeViewStandardKbd.SelectedNode = treeViewStandardKbd.Nodes[0];
                    treeViewStandardKbd.Nodes[0].EnsureVisible();
                }

                //登録済み一覧をツリーにセット
                dirinfo = new DirectoryInfo(m_RootPath);
                Dirs = dirinfo.GetDirectories();
                foreach (DirectoryInfo dir in Dirs)
                {
                    // The current set's own folder (Program.s_SetName, case-insensitive) is
                    // excluded, so this tree shows only other sets.
                    if (String.Compare(Path.GetFileName(dir.Name), Program.s_SetName, true) == 0)
                        continue;

                    DirectoryInfo KbdDirinfo = null;
                    TreeNode parentNode = null;
                    FileInfo[] Infos = null;
                    try
                    {
                        KbdDirinfo = new DirectoryInfo(m_RootPath + dir.Name + "\\KeyBoard");
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    parentNode = new TreeNode(dir.Name);
                    parentNode.Expand();

                    try
                    {
                        Infos = KbdDirinfo.GetFiles("*.kbd");
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    foreach (FileInfo info in Infos)
                    {
                        TreeNode cNode = new TreeNode(Path.GetFileNameWithoutExtension(info.Name));
                        parentNode.Nodes.Add(cNode);
                    }
                    treeViewRegisteredKb.Nodes.Add(parentNode);
                }
                if (treeViewRegisteredKb.Nodes.Count > 0)
                {
                    treeViewRegisteredKb.SelectedNode = treeViewRegisteredKb.Nodes[0];
                    treeViewRegisteredKb.Nodes[0].EnsureVisible();
                }

                // Previews the paths currently held in the public fields; an empty StdKbdPath
                // clears the picture.
                DispKbdImage(StdKbdPath, StdOpePath);

                // OK stays disabled until a keyboard (child) node is selected in either tree.
                buttonOK.Enabled = false;
            }
            catch (Exception ex)
            {
                // The error is logged and the dialog is closed.
                OpeLib.ComApi.OutputEventLog(ex);
                Close();
            }
        }


        /// <summary>
        /// ＯＫボタンをクリックすると呼ばれるメソッド
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The caller reads this result together with StdKbdPath and StdOpePath, which the
                // select handlers have already filled.
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }


        /// <summary>
        /// ｷｬﾝｾﾙボタンをクリックすると呼ばれるメソッド
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;

                Close();
            }
            catch (Exception ex)
            {
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }


////////////////////////////////////////////////////////////////////////////////


        /// <summary>
        /// ツリービューを別の項目をクリックすると呼ばれるメソッド
        /// </summary>
        private void treeViewStandardKbd_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Clearing the other tree's selection keeps a single selection across both trees, so
            // the public paths always match the visible choice.
            treeViewRegisteredKb.SelectedNode = null;

            // Level 0 nodes are set folders, not keyboards, so the paths are emptied and OK is
            // disabled.
            if (e.Node.Level == 0)
            {
                StdKbdPath = "";
                StdOpePath = "";

                DispKbdImage(StdKbdPath, StdOpePath);

                buttonOK.Enabled = false;
                return;
            }

            TreeNode pNode = e.Node.Parent;
            // Set "Std1" with node "Main" gives m_StdKbdPath + "Std1\KeyBoard\Main.kbd".
            StdKbdPath = m_StdKbdPath + pNode.Text + "\\KeyBoard\\" + e.Node.Text + ".kbd";
            StdOpePath = m_StdKbdPath + pNode.Text + "\\" + pNode.Text + ".ope";

            DispKbdImage(StdKbdPath, StdOpePath);

            buttonOK.Enabled = true;

        }


        /// <summary>
        /// ツリービューを別の項目をクリックすると呼ばれるメソッド
        /// </summary>
        private void treeViewRegisteredKb_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeViewStandardKbd.SelectedNode = null;

            if (e.Node.Level == 0)
            {
                StdKbdPath = "";
                StdOpePath = "";

                DispKbdImage(StdKbdPath, StdOpePath);

                buttonOK.Enabled = false;
                return;
            }

            TreeNode pNode = e.Node.Parent;
            // The same path layout as the standard tree, but rooted at m_RootPath, the folder that
            // holds the sibling sets.
            StdKbdPath = m_RootPath + pNode.Text + "\\KeyBoard\\" + e.Node.Text + ".kbd";
            StdOpePath = m_RootPath + pNode.Text + "\\" + pNode.Text + ".ope";

            DispKbdImage(StdKbdPath, StdOpePath);

            buttonOK.Enabled = true;

        }


////////////////////////////////////////////////////////////////////////////////



        /// <summary>
        /// 指定したキーボードを表示するメソッド
        /// </summary>
        /// <param name="sStdKbdPath">表示したいキーボードパス</param>
        private void DispKbdImage(String sStdKbdPath, String sStrOpePath)
        {
            try
            {
                //前回の表示画像を解放
                OpeLib.ComApi.ReleaseBmpHandle(m_hImage);
                // The field is reset before the new handle is requested, so if that request
                // throws, no already-released handle is left in the field.
                m_hImage = IntPtr.Zero;

                //キーボードパスの指定がなければ、表示しない
                if (sStdKbdPath.Equals(""))
                {
                    // An empty path clears the picture and leaves m_hImage at Zero.
                    pictureBoxKbImage.Image = null;
                }
                else
                {
                    //選択中のキーボードイメージを表示
                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        m_hImage = OpeLib.ComApi.GetKbdImageBmpHandle(sStdKbdPath, sStrOpePath);
                        // When no handle comes back, the picture box keeps whatever image it
                        // showed before.
                        if (m_hImage != IntPtr.Zero)
                        {
                            //キーボードイメージをピクチャボックスに表示
                            pictureBoxKbImage.Image = Image.FromHbitmap(m_hImage);
                            pictureBoxKbImage.Left = 0;
                            pictureBoxKbImage.Top = 0;
                            // The picture box is sized to the bitmap so the AutoScroll panel can
                            // scroll keyboards larger than its 300x320 area.
                            pictureBoxKbImage.Width = pictureBoxKbImage.Image.Width;
                            pictureBoxKbImage.Height = pictureBoxKbImage.Image.Height;
                        }
                    }
                    catch (Exception ex)
                    {
                        OpeLib.ComApi.OutputEventLog(ex);
                        // Preview failures are logged and also shown to the user, but the dialog
                        // stays open.
                        MessageBox.Show(ex.Message, "ｷｰﾎﾞｰﾄﾞ編集", MessageBoxButtons.OK);
                    }
                    finally
                    {
                        // The wait cursor is restored even when loading the image fails.
                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the inner block, such as a null sStdKbdPath throwing at Equals,
                // are only logged.
                OpeLib.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// このフォームが閉じられるときに呼ばれるメソッド
        /// </summary>
        private void FormMakeStandardKb_FormClosing(object sender, FormClosingEventArgs e)
        {
            //前回の表示画像を解放
            OpeLib.ComApi.ReleaseBmpHandle(m_hImage);
            // The handle is also released when the dialog closes, covering OK, Cancel and the
            // title bar alike.
            m_hImage = IntPtr.Zero;
        }

    }
}
