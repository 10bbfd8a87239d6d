/*
 * Shows and edits the set of registered applications: every file in the Application folder beside
 * the settings file appears as a row, and rows with image index 1 are the ones in use, whose
 * top-to-bottom order matches the name array in Program.s_siEdit.stAppInfo and its count
 * iEntryNum. The constructor prunes names whose file is gone and refreshes the summary cells of
 * the main tree. Load then fills the list and sets the button states. Button, drag-drop and
 * checkbox handlers edit the list and the name array together. They rely on GetEntryIndex to turn
 * a row position into an array position by counting in-use rows above it, and each change to the
 * count or the auto-IME flag is echoed to the tree through the UpdateTree methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using Ope = OpeLib;
using OpeCtrl = OpeCtrlLib;

namespace OpeSetup
{
    /// <summary>
    /// Borderless page (FormBorderStyle.None) derived from FormEx; SetCtrlFocus is its override,
    /// and its key events are passed back to the main setup form through SetTreeItemFocus.
    /// </summary>
    public class FormApp : FormEx
    {
        // 利用最大数を越える時のメッセージ (利用ボタンとアプリ追加で共通)
        private const string MSG_ENTRY_APP_OVER = "利用最大数を越えてしまいます。別のアプリケーションを解除して下さい。";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxApp;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonMoveDown;
        private System.Windows.Forms.Button buttonMoveUp;
        private System.Windows.Forms.Button buttonUse;
        private System.Windows.Forms.CheckBox checkBoxAutoIme;
        private System.Windows.Forms.Label labelAutoIme;
        /// <summary>
        /// Holds two images; a row's ImageIndex 0 marks it as not in use and 1 as in use, and every
        /// handler below tests and sets that index as the in-use flag.
        /// </summary>
        private System.Windows.Forms.ImageList imageListIcon;
        /// <summary>
        /// One column with single selection; the in-use rows among its rows must stay in the same
        /// relative order as the entry name array for GetEntryIndex to give the right slot.
        /// </summary>
        private OpeCtrlLib.ListViewEx listViewExApp;
        private System.Windows.Forms.ColumnHeader columnHeaderName;

        /// <summary>
        /// Becomes true once the Load handler has run.
        /// </summary>
        public bool m_bLoaded;
        
        /// <summary>
        /// Releases the designer container, which owns the image list, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler; the list accepts drops, and the image
        /// list keys index 0 as white.bmp and index 1 as black.bmp.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApp));
            this.groupBoxApp = new System.Windows.Forms.GroupBox();
            this.listViewExApp = new OpeCtrlLib.ListViewEx();
            this.columnHeaderName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageListIcon = new System.Windows.Forms.ImageList(this.components);
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonUse = new System.Windows.Forms.Button();
            this.checkBoxAutoIme = new System.Windows.Forms.CheckBox();
            this.labelAutoIme = new System.Windows.Forms.Label();
            this.groupBoxApp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxApp
            // 
            this.groupBoxApp.Controls.Add(this.listViewExApp);
            this.groupBoxApp.Controls.Add(this.buttonDelete);
            this.groupBoxApp.Controls.Add(this.buttonAdd);
            this.groupBoxApp.Controls.Add(this.buttonMoveDown);
            this.groupBoxApp.Controls.Add(this.buttonMoveUp);
            this.groupBoxApp.Controls.Add(this.buttonUse);
            this.groupBoxApp.Location = new System.Drawing.Point(12, 12);
            this.groupBoxApp.Name = "groupBoxApp";
            this.groupBoxApp.Size = new System.Drawing.Size(361, 226);
            this.groupBoxApp.TabIndex = 0;
            this.groupBoxApp.TabStop = false;
            this.groupBoxApp.Text = "登録ｱﾌﾟﾘｹｰｼｮﾝ(ｼｮｰﾄｶｯﾄ)(&S)";
            // 
            // listViewExApp
            // 
            this.listViewExApp.AllowDrop = true;
            this.listViewExApp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName});
            this.listViewExApp.FullRowSelect = true;
            this.listViewExApp.HideSelection = false;
            this.listViewExApp.Location = new System.Drawing.Point(15, 27);
            this.listViewExApp.MultiSelect = false;
            this.listViewExApp.Name = "listViewExApp";
            this.listViewExApp.Size = new System.Drawing.Size(332, 124);
            this.listViewExApp.SmallImageList = this.imageListIcon;
            this.listViewExApp.TabIndex = 0;
            this.listViewExApp.UseCompatibleStateImageBehavior = false;
            this.listViewExApp.View = System.Windows.Forms.View.Details;
            this.listViewExApp.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewExApp_DragEnter);
            this.listViewExApp.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewExApp_DragDrop);
            this.listViewExApp.SelectedIndexChanged += new System.EventHandler(this.listViewExApp_SelectedIndexChanged);
            this.listViewExApp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewExApp_KeyDown);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "ｱﾌﾟﾘｹｰｼｮﾝ一覧";
            this.columnHeaderName.Width = 300;
            // 
            // imageListIcon
            // 
            this.imageListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcon.ImageStream")));
            this.imageListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcon.Images.SetKeyName(0, "white.bmp");
            this.imageListIcon.Images.SetKeyName(1, "black.bmp");
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(183, 187);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(153, 24);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Text = "削除(&D)";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(24, 187);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(153, 24);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "追加(&A)...";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Location = new System.Drawing.Point(236, 157);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(100, 24);
            this.buttonMoveDown.TabIndex = 3;
            this.buttonMoveDown.Text = "下へ移動(&L)";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Location = new System.Drawing.Point(130, 157);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(100, 24);
            this.buttonMoveUp.TabIndex = 2;
            this.buttonMoveUp.Text = "上へ移動(&H)";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonUse
            // 
            this.buttonUse.Location = new System.Drawing.Point(24, 157);
            this.buttonUse.Name = "buttonUse";
            this.buttonUse.Size = new System.Drawing.Size(100, 24);
            this.buttonUse.TabIndex = 1;
            this.buttonUse.Text = "利用/解除(&U)";
            this.buttonUse.UseVisualStyleBackColor = true;
            this.buttonUse.Click += new System.EventHandler(this.buttonUse_Click);
            // 
            // checkBoxAutoIme
            // 
            this.checkBoxAutoIme.AutoSize = true;
            this.checkBoxAutoIme.Location = new System.Drawing.Point(12, 253);
            this.checkBoxAutoIme.Name = "checkBoxAutoIme";
            this.checkBoxAutoIme.Size = new System.Drawing.Size(160, 16);
            this.checkBoxAutoIme.TabIndex = 1;
            this.checkBoxAutoIme.Text = "IMEを自動的に有効にする(&I)";
            this.checkBoxAutoIme.UseVisualStyleBackColor = true;
            this.checkBoxAutoIme.CheckedChanged += new System.EventHandler(this.checkBoxAutoIme_CheckedChanged);
            this.checkBoxAutoIme.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxAutoIme_KeyDown);
            // 
            // labelAutoIme
            // 
            this.labelAutoIme.AutoSize = true;
            this.labelAutoIme.Location = new System.Drawing.Point(178, 253);
            this.labelAutoIme.Name = "labelAutoIme";
            this.labelAutoIme.Size = new System.Drawing.Size(128, 12);
            this.labelAutoIme.TabIndex = 2;
            this.labelAutoIme.Text = "※ﾜｰﾄﾞﾊﾟｯﾄﾞ・ﾒﾓ帳に限る";
            // 
            // FormApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(385, 282);
            this.Controls.Add(this.labelAutoIme);
            this.Controls.Add(this.checkBoxAutoIme);
            this.Controls.Add(this.groupBoxApp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormApp";
            this.Text = "FormSetPanelKbd";
            this.Load += new System.EventHandler(this.FormApp_Load);
            this.groupBoxApp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormApp()
        {
            // 初期化
            InitializeComponent();
            // Runs before the form loads, so stale names are pruned and the tree's count and
            // auto-IME cells are correct even before this page is shown.
            UpdateTreeAll();
        }

        /// <summary>
        /// フォーカスセット
        /// </summary>
        public override void SetCtrlFocus(int iTreeItemIndex)
        {
            // Maps the main tree's item index to the control it describes; any other index leaves
            // focus where it is.
            switch ((Program._TreeItemIndex)iTreeItemIndex) {
                case Program._TreeItemIndex.APP_ENTRYNUM:
                    listViewExApp.Focus();
                    break;

                case Program._TreeItemIndex.APP_AUTOIME:
                    checkBoxAutoIme.Focus();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// イベント FormApp_Load
        /// </summary>
        private void FormApp_Load(object sender, EventArgs e)
        {
            // 全データ表示
            m_bLoaded = true;
            // The list is filled before button states are computed because the enable checks read
            // its selection and row count; after a fresh fill nothing is selected, so all four
            // buttons start disabled.
            UpdateDataAll();
            UpdateCtrlAll();
        }

        /// <summary>
        /// Applicationディレクトリチェック
        /// </summary>
        private void CheckApplicationDir()
        {
            // Drops every entry name that has no file of the same name, compared
            // case-insensitively with the extension ignored, in the Application folder; the
            // shifted names and the new count are mirrored into s_siBack, and any exception is
            // logged and ends the method.
            try {
                ArrayList arlDelEntryNum = new ArrayList();
                string strAppDir = Path.GetDirectoryName(Program.s_strSetFile) + "\\Application\\";

                string[] a_strFiles = Directory.GetFiles(strAppDir);

                // Scans from the last entry down, so arlDelEntryNum holds indices in descending
                // order.
                for (int ii = Program.s_siEdit.stAppInfo.iEntryNum - 1; ii >= 0; ii--) {
                    bool bFound = false;
                    string strName = Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii].strName;
                    foreach (string strFile in a_strFiles) {
                        if (string.Compare(strName, Path.GetFileNameWithoutExtension(strFile), true) == 0) {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound) {
                        arlDelEntryNum.Add(ii);
                    }
                }

                // Removing the highest index first means each shift only moves names above the one
                // being removed, so the lower indices still to remove stay valid. Example: entries
                // A,B,C,D with B and D missing give indices 3,1; index 3 shifts nothing, index 1
                // turns the array into A,C,D,D, and the count drops from 4 to 2, leaving A,C.
                for (int ii = 0; ii < arlDelEntryNum.Count; ii++) {
                    for (int jj = (int)arlDelEntryNum[ii]; jj < Program.s_siEdit.stAppInfo.iEntryNum - 1; jj++) {
                        Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[jj].strName
                                = Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[jj + 1].strName;
                        // Only shifted slots and the count are copied to s_siBack; slots below the
                        // first removed index keep whatever s_siBack already holds.
                        Program.s_siBack.stAppInfo.stsEntryAppNameInfo[jj].strName
                                = Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[jj].strName;
                    }
                }
                // The count is lowered once, after all shifts, because the shift loops above use
                // the original count as their bound.
                Program.s_siEdit.stAppInfo.iEntryNum = Program.s_siEdit.stAppInfo.iEntryNum - arlDelEntryNum.Count;
                Program.s_siBack.stAppInfo.iEntryNum = Program.s_siEdit.stAppInfo.iEntryNum;

            } catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// 全データ表示更新
        /// </summary>
        public void UpdateDataAll()
        {
            // Rebuilds the list from the folder. Every file becomes a row with image 0, in the
            // order Directory.GetFiles returns them, and then each entry name's row is moved to
            // the top and marked in use. A folder error is logged and leaves whatever rows were
            // added so far.
            try {
                // リストビューに登録ﾌｧｲﾙを全て表示して、利用登録があれば利用中にする
                listViewExApp.Items.Clear();
                string strAppDir = Path.GetDirectoryName(Program.s_strSetFile) + "\\Application\\";

                string[] a_strFiles = Directory.GetFiles(strAppDir);
                string strName;
                ListViewItem objLVI;

                foreach (string strFile in a_strFiles) {
                    strName = Path.GetFileNameWithoutExtension(strFile);
                    objLVI = new ListViewItem();
                    objLVI.Text = strName;
                    objLVI.ImageIndex = 0;
                    listViewExApp.Items.Add(objLVI);
                }

                // Walking the entries from last to first while inserting at row 0 leaves entry 0
                // at the top: for entries X,Y, Y is inserted first and X then goes above it,
                // giving X,Y. The name match is case-sensitive, and an entry with no matching row
                // is skipped.
                for (int ii = Program.s_siEdit.stAppInfo.iEntryNum - 1; ii >= 0; ii--) {
                    strName = Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii].strName;
                    objLVI = null;
                    for (int jj = 0; jj < listViewExApp.Items.Count; jj++) {
                        if (string.Compare(listViewExApp.Items[jj].SubItems[0].Text, strName) == 0) {
                            objLVI = listViewExApp.Items[jj];
                            break;
                        }
                    }
                    if (objLVI != null) {
                        listViewExApp.Items.Remove(objLVI);
                        objLVI.ImageIndex = 1;
                        listViewExApp.Items.Insert(0, objLVI);
                    }
                }

                // 自動IME
                checkBoxAutoIme.Checked = Program.s_siEdit.stAppInfo.bAutoIme;
            }
            catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// ツリー表示更新(全部)
        /// </summary>
        public void UpdateTreeAll()
        {
            // アプリケーションディレクトリチェック
            CheckApplicationDir();

            // 登録数
            UpdateTreeEntryNum();

            // 自動IME
            UpdateTreeAutoIme();
        }

        /// <summary>
        /// ツリー表示更新(登録数)
        /// </summary>
        public void UpdateTreeEntryNum()
        {
            // Writes the entry count with the 個 suffix into the second cell of the APP_ENTRYNUM
            // tree row, so 3 entries show as 3個; handlers that change iEntryNum call this
            // afterwards.
            try {
                string strValue = string.Empty;
                strValue = string.Format("{0}個", Program.s_siEdit.stAppInfo.iEntryNum);
                Program.s_clssTLVI[(int)Program._TreeItemIndex.APP_ENTRYNUM].SubItems[1].Text = strValue;
            }
            catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// ツリー表示更新(自動IME)
        /// </summary>
        public void UpdateTreeAutoIme()
        {
            // Shows ○ when auto IME is on and × when it is off in the APP_AUTOIME tree row; unlike
            // UpdateTreeEntryNum this has no try block, so an exception here reaches the caller.
            string strValue = string.Empty;
            if (Program.s_siEdit.stAppInfo.bAutoIme) {
                strValue = "○";
            } else {
                strValue = "×";
            }
            Program.s_clssTLVI[(int)Program._TreeItemIndex.APP_AUTOIME].SubItems[1].Text = strValue;
        }

        /// <summary>
        /// コントロール表示更新(選択項目)
        /// </summary>
        public void UpdateCtrlSelectItem()
        {
            // Refreshes all four button states for the current selection; UpdateCtrlAll runs the
            // same four steps.
            UpdateCtrlUse();
            UpdateCtrlMoveUp();
            UpdateCtrlMoveDown();
            UpdateCtrlDelete();
        }

        /// <summary>
        /// コントロール表示更新(全部)
        /// </summary>
        public void UpdateCtrlAll()
        {
            UpdateCtrlUse();
            UpdateCtrlMoveUp();
            UpdateCtrlMoveDown();
            UpdateCtrlDelete();
        }

        /// <summary>
        /// コントロール表示更新(利用)
        /// </summary>
        public void UpdateCtrlUse()
        {
            // Enabled whenever a row is selected; the use, move and delete click handlers read
            // SelectedItems[0] and rely on these checks to guarantee a selection.
            bool bEnable = false;
            if (listViewExApp.SelectedItems.Count > 0) {
                bEnable = true;
            }
            buttonUse.Enabled = bEnable;
        }

        /// <summary>
        /// コントロール表示更新(上へ移動)
        /// </summary>
        public void UpdateCtrlMoveUp()
        {
            bool bEnable = false;
            // Enabled only when the selected row is not the first one, so buttonMoveUp_Click can
            // always read the row at index minus one.
            if (listViewExApp.SelectedItems.Count > 0 && listViewExApp.SelectedItems[0].Index > 0) {
                bEnable = true;
            }
            buttonMoveUp.Enabled = bEnable;
        }

        /// <summary>
        /// コントロール表示更新(下へ移動)
        /// </summary>
        public void UpdateCtrlMoveDown()
        {
            bool bEnable = false;
            // Enabled only when the selected row is not the last one, so buttonMoveDown_Click can
            // always read the row at index plus one.
            if (listViewExApp.SelectedItems.Count > 0 && listViewExApp.SelectedItems[0].Index < listViewExApp.Items.Count - 1) {
                bEnable = true;
            }
            buttonMoveDown.Enabled = bEnable;
        }

        /// <summary>
        /// コントロール表示更新(削除)
        /// </summary>
        public void UpdateCtrlDelete()
        {
            bool bEnable = false;
            if (listViewExApp.SelectedItems.Count > 0) {
                bEnable = true;
            }
            buttonDelete.Enabled = bEnable;
        }

        /// <summary>
        /// イベント listViewExApp_SelectedIndexChanged
        /// </summary>
        private void listViewExApp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change, including one that clears the selection, re-evaluates the
            // buttons.
            UpdateCtrlSelectItem();
        }

        /// <summary>
        /// イベント listViewExApp_DragEnter
        /// </summary>
        private void listViewExApp_DragEnter(object sender, DragEventArgs e)
        {
            // Allows any drop effect for any dragged data; the DragDrop handler accepts only file
            // drops.
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// イベント listViewExApp_DragDrop
        /// </summary>
        private void listViewExApp_DragDrop(object sender, DragEventArgs e)
        {
            // ﾄﾞﾛｯﾌﾟされたﾌｧｲﾙを取得
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                // Each dropped path is registered in turn through AddApp, which may stop at the
                // entry limit for some paths; the tree count is refreshed once after all of them.
                string[] strRaws = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string strRaw in strRaws) {
                    AddApp(strRaw);
                }
                UpdateTreeEntryNum();
            }
        }

        /// <summary>
        /// イベント buttonUse_Click
        /// </summary>
        private void buttonUse_Click(object sender, EventArgs e)
        {
            // iEntryIndex is where this row's name sits in the entry array, or, for a row not in
            // use, where it would be inserted: the number of in-use rows above it.
            int iListIndex = listViewExApp.SelectedItems[0].Index;
            int iEntryIndex = GetEntryIndex(iListIndex);

            try {
                // Example of use: entries A,B with rows A (in use), C (not in use), B (in use).
                // Choosing C gives iEntryIndex 1, B moves from slot 1 to slot 2 and C goes into
                // slot 1, so the entries become A,C,B, matching the rows.
                if (listViewExApp.Items[iListIndex].ImageIndex == 0) {
                    // 利用
                    if (Program.s_siEdit.stAppInfo.iEntryNum < Ope.ComDefine.MAX_CNT_ENTRY_APP) {
                        if (iEntryIndex != Program.s_siEdit.stAppInfo.iEntryNum) {
                            // Copies run from the top slot downward so each name is moved before
                            // its slot is overwritten; this writes slot iEntryNum, which is
                            // reached only after the limit check above.
                            for (int ii = Program.s_siEdit.stAppInfo.iEntryNum - 1; ii >= iEntryIndex; ii--) {
                                Ope.ComApi.CopyEntryAppNameInfo(ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii], ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii + 1]);
                            }
                        }
                        Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex].strName = listViewExApp.Items[iListIndex].Text;
                        Program.s_siEdit.stAppInfo.iEntryNum++;
                        listViewExApp.Items[iListIndex].ImageIndex = 1;
                    } else {
                        MessageBox.Show(MSG_ENTRY_APP_OVER,
                                Program.TITLE, MessageBoxButtons.OK);
                    }

                } else {
                    // 解除
                    if (iEntryIndex != Program.s_siEdit.stAppInfo.iEntryNum - 1) {
                        // Release shifts the names after iEntryIndex down by one and clears the
                        // freed last slot, so the array stays packed from slot 0 with empty names
                        // above the count.
                        for (int ii = iEntryIndex + 1; ii < Program.s_siEdit.stAppInfo.iEntryNum; ii++) {
                            Ope.ComApi.CopyEntryAppNameInfo(ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii], ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii - 1]);
                        }
                        Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[Program.s_siEdit.stAppInfo.iEntryNum - 1].strName = string.Empty;
                    } else {
                        Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex].strName = string.Empty;
                    }
                    Program.s_siEdit.stAppInfo.iEntryNum--;
                    listViewExApp.Items[iListIndex].ImageIndex = 0;
                }
                // ツリー表示
                UpdateTreeEntryNum();
            }
            catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// イベント buttonMoveUp_Click
        /// </summary>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            int iListIndex = listViewExApp.SelectedItems[0].Index;

            try {
                // The entry array holds only in-use names, so it needs a swap only when both the
                // selected row and the row above are in use; if either is not, moving the rows
                // leaves the order of in-use rows unchanged.
                if (listViewExApp.SelectedItems[0].ImageIndex == 1
                        && listViewExApp.Items[iListIndex - 1].ImageIndex == 1) {
                    int iEntryIndex = GetEntryIndex(iListIndex);
                    // The temporary record is prepared with AllocEntryAppNameInfo and serves as
                    // the third slot of a three-copy swap of entries iEntryIndex-1 and
                    // iEntryIndex.
                    Ope.EntryAppNameInfo stsEntryAppNameInfoBack = new Ope.EntryAppNameInfo();
                    Ope.ComApi.AllocEntryAppNameInfo(ref stsEntryAppNameInfoBack);
                    Ope.ComApi.CopyEntryAppNameInfo(ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex - 1], ref stsEntryAppNameInfoBack);
                    Ope.ComApi.CopyEntryAppNameInfo(ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex], ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex - 1]);
                    Ope.ComApi.CopyEntryAppNameInfo(ref stsEntryAppNameInfoBack, ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex]);
                }

                // The row above is removed and reinserted below the selected row, rather than
                // moving the selected row itself, so the selection stays on the same item;
                // afterwards the selected row sits at iListIndex-1 and is scrolled into view.
                ListViewItem objLVI = listViewExApp.Items[iListIndex - 1];
                listViewExApp.Items.RemoveAt((iListIndex - 1));
                listViewExApp.Items.Insert(iListIndex, objLVI);
                listViewExApp.Items[iListIndex - 1].EnsureVisible();
                // Called explicitly because the selected row's new position changes whether either
                // move button applies.
                UpdateCtrlSelectItem();
            }
            catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// イベント buttonMoveDown_Click
        /// </summary>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            int iListIndex = listViewExApp.SelectedItems[0].Index;

            try {
                // Mirror of the move-up case: entries iEntryIndex and iEntryIndex+1 are swapped
                // only when both rows are in use.
                if (listViewExApp.SelectedItems[0].ImageIndex == 1
                        && listViewExApp.Items[iListIndex + 1].ImageIndex == 1) {
                    int iEntryIndex = GetEntryIndex(iListIndex);
                    Ope.EntryAppNameInfo stsEntryAppNameInfoBack = new Ope.EntryAppNameInfo();
                    Ope.ComApi.AllocEntryAppNameInfo(ref stsEntryAppNameInfoBack);
                    Ope.ComApi.CopyEntryAppNameInfo(ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex + 1], ref stsEntryAppNameInfoBack);
                    Ope.ComApi.CopyEntryAppNameInfo(ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex], ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex + 1]);
                    Ope.ComApi.CopyEntryAppNameInfo(ref stsEntryAppNameInfoBack, ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex]);
                }

                // The row below is moved above the selected one, so the selected item ends at
                // iListIndex+1 and stays selected.
                ListViewItem objLVI = listViewExApp.Items[iListIndex + 1];
                listViewExApp.Items.RemoveAt((iListIndex + 1));
                listViewExApp.Items.Insert(iListIndex, objLVI);
                listViewExApp.Items[iListIndex + 1].EnsureVisible();
                UpdateCtrlSelectItem();
            }
            catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// イベント buttonAdd_Click
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try {
                using (OpenFileDialog objOFD = new OpenFileDialog()) {
                    // The dialog opens in the shared Start Menu Programs folder: on Vista and 7 it
                    // is a path under CommonApplicationData, and on XP it is a folder under that
                    // folder's parent. On any other OS type the CommonApplicationData folder
                    // itself is used.
                    string strSPF = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    switch (Ope.ComApi.GetOSType()) {
                        case Ope._OSType.WIN_VISTA:
                        case Ope._OSType.WIN_7:
                            strSPF += @"\Microsoft\Windows\Start Menu\Programs";
                            break;

                        case Ope._OSType.WIN_XP:
                            strSPF = Path.GetDirectoryName(strSPF) + "\\スタート メニュー\\プログラム";
                            break;
                    }
                    objOFD.Title = "登録ｱﾌﾟﾘｹｰｼｮﾝ" + " - " + Program.TITLE;
                    objOFD.InitialDirectory = strSPF;
                    objOFD.FileName = "";
                    objOFD.Filter = "すべてのﾌｧｲﾙ (*.*)|*.*";
                    // With DereferenceLinks off, choosing a shortcut returns the .lnk path itself
                    // rather than the file it points to, so AddApp names the entry after the
                    // shortcut.
                    objOFD.DereferenceLinks = false;
                    if (objOFD.ShowDialog() == DialogResult.OK) {
                        AddApp(objOFD.FileName);
                    }
                }
                // Runs even when the dialog is cancelled, in which case the shown count stays the
                // same.
                UpdateTreeEntryNum();
            }
            catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// イベント buttonDelete_Click
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try {
                // Deletes the shortcut file named after the row first, then removes the name from
                // the entry array if the row is in use; File.Delete does not throw when the file
                // is already gone.
                int iListIndex = listViewExApp.SelectedItems[0].Index;
                int iEntryIndex = GetEntryIndex(iListIndex);
                string strTargetLnkFile = Path.GetDirectoryName(Program.s_strSetFile) + "\\Application\\" + listViewExApp.SelectedItems[0].Text + ".lnk";
                File.Delete(strTargetLnkFile);

                if (listViewExApp.SelectedItems[0].ImageIndex == 1) {
                    // The count check keeps this shift and decrement from taking iEntryNum below
                    // zero.
                    if (Program.s_siEdit.stAppInfo.iEntryNum > 0) {
                        if (iEntryIndex != Program.s_siEdit.stAppInfo.iEntryNum - 1) {
                            for (int ii = iEntryIndex + 1; ii < Program.s_siEdit.stAppInfo.iEntryNum; ii++) {
                                Ope.ComApi.CopyEntryAppNameInfo(ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii], ref Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii - 1]);
                            }
                            Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[Program.s_siEdit.stAppInfo.iEntryNum - 1].strName = string.Empty;
                        } else {
                            Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[iEntryIndex].strName = string.Empty;
                        }
                        Program.s_siEdit.stAppInfo.iEntryNum--;
                    }
                    UpdateTreeEntryNum();
                }

                // After the row is removed, the next row is selected, or the previous one when the
                // last row was removed: with three rows, deleting row 2 leaves two rows, so index
                // 2 equals the count and becomes 1.
                listViewExApp.Items.RemoveAt(iListIndex);
                if (listViewExApp.Items.Count > 0) {
                    if (iListIndex == listViewExApp.Items.Count) {
                        iListIndex--;
                    }
                    listViewExApp.Items[iListIndex].Selected = true;
                    buttonDelete.Focus();
                }
            }
            catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// イベント checkBoxAutoIme_CheckedChanged
        /// </summary>
        private void checkBoxAutoIme_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when UpdateDataAll assigns a different Checked value, in which case it
            // writes back the value just read from s_siEdit.
            Program.s_siEdit.stAppInfo.bAutoIme = checkBoxAutoIme.Checked;

            UpdateTreeAutoIme();
        }

        /// <summary>
        /// アプリ追加
        /// </summary>
        private void AddApp(string strTargetFile)
        {
            try {
                // Example: a path ending in App.exe or App.lnk gives the name App and the link
                // file App.lnk under the Application folder of the current settings set.
                string strName = Path.GetFileNameWithoutExtension(strTargetFile);
                string strLinkFile = Ope.ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName + "\\Application\\" + strName + ".lnk";
                Ope.ComApi.MakeShortcut(strTargetFile, strLinkFile);

                // Looks for the name among the in-use entries with a case-sensitive match; -1
                // means it is new.
                int iSaveEntryIndex = -1;
                for (int ii = 0; ii < Program.s_siEdit.stAppInfo.iEntryNum; ii++) {
                    if (string.Compare(Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii].strName, strName) == 0) {
                        iSaveEntryIndex = ii;
                        break;
                    }
                }
                // A new name is appended as the last entry unless the count has reached
                // MAX_CNT_ENTRY_APP; in that case the message is shown and the method returns
                // before the list is touched, although the shortcut was already made above.
                if (iSaveEntryIndex == -1) {
                    // The same 64 limit as the use button.
                    if (Program.s_siEdit.stAppInfo.iEntryNum >= Ope.ComDefine.MAX_CNT_ENTRY_APP) {
                        MessageBox.Show(MSG_ENTRY_APP_OVER,
                                Program.TITLE, MessageBoxButtons.OK);
                        return;
                    }
                    Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[Program.s_siEdit.stAppInfo.iEntryNum].strName = strName;
                    Program.s_siEdit.stAppInfo.iEntryNum++;
                } else {
                    // An existing name is moved to the last slot by shifting the names after it
                    // down: entries A,B,C with B added again become A,C,B.
                    for (int ii = iSaveEntryIndex; ii + 1 < Program.s_siEdit.stAppInfo.iEntryNum; ii++) {
                        Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii].strName = Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[ii + 1].strName;
                    }
                    Program.s_siEdit.stAppInfo.stsEntryAppNameInfo[Program.s_siEdit.stAppInfo.iEntryNum - 1].strName = strName;
                }

                // The matching row, or a new one, is put at the end of the list and marked in use;
                // since the name is now the last entry, the in-use rows and the entry array keep
                // the same order.
                ListViewItem objLVI = null;
                for (int ii = 0; ii < listViewExApp.Items.Count; ii++) {
                    if (string.Compare(listViewExApp.Items[ii].SubItems[0].Text, strName) == 0) {
                        objLVI = listViewExApp.Items[ii];
                        break;
                    }
                }
                if (objLVI == null) {
                    objLVI = new ListViewItem();
                } else {
                    listViewExApp.Items.Remove(objLVI);
                }
                objLVI.Text = strName;
                objLVI.ImageIndex = 1;
                listViewExApp.Items.Add(objLVI);
                listViewExApp.Items[listViewExApp.Items.Count - 1].EnsureVisible();

            } catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
            }
        }

        /// <summary>
        /// エントリー番号取得
        /// </summary>
        private int GetEntryIndex(int iListIndex)
        {
            // Counts in-use rows above iListIndex, so row images 1,0,1,0 with iListIndex 3 give 2.
            // The row at iListIndex itself is not counted, and an exception gives 0.
            int iEntryIndex = 0;
            try {
                for (int ii = 0; ii < iListIndex; ii++) {
                    if (listViewExApp.Items[ii].ImageIndex == 1) {
                        iEntryIndex++;
                    }
                }

            } catch (Exception ex) {
                Ope.ComApi.OutputEventLog(ex);
                iEntryIndex = 0;
            }
            return iEntryIndex;
        }

        /// <summary>
        /// イベント listViewExApp_KeyDown
        /// </summary>
        private void listViewExApp_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key event to the main setup form with this page's list tree row index,
            // the same index SetCtrlFocus maps back to the list.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.APP_ENTRYNUM);
        }

        /// <summary>
        /// イベント checkBoxAutoIme_KeyDown
        /// </summary>
        private void checkBoxAutoIme_KeyDown(object sender, KeyEventArgs e)
        {
            // Same as the list's handler, but with the auto-IME tree row index, which SetCtrlFocus
            // maps back to the checkbox.
            Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.APP_AUTOIME);
        }
    }
}
