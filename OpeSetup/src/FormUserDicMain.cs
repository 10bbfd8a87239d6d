/*
 * Edits the user dictionary of words and their readings, which is held through ComApi, and shows
 * it in a two-column list view. On load it reads the whole word list from ComApi into an in-memory
 * list and fills the view, and a shared comparer sorts the rows by word or by reading. Add and
 * edit open FormUserDicEdit, delete opens FormUserDicDel, and after OK each writes its change to
 * ComApi and then updates the in-memory list and the rows. Rows are matched to entries by their
 * word text rather than by position. Import and export hand a .dct file to FormProgress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetup
{
    public partial class FormUserDicMain : Form
    {
        /// <summary>
        /// Kept in step with the rows, but in load and add order; because sorting reorders the
        /// rows, code finds an entry by comparing a row's text with strWord.
        /// </summary>
        private ArrayList m_arraySapiWordInfo;	//'SapiWordInfoの配列
        private ListViewItemComparer m_lic;		//'ﾘｽﾄﾋﾞｭｰのｿｰﾄ用

        public FormUserDicMain()
        {
            this.InitializeComponent();
            this.m_arraySapiWordInfo = new ArrayList();
        }

        //'ﾌｫｰﾑﾛｰﾄﾞ
        private void FormUserDicMain_Load(Object sender, EventArgs e)
        {
            try
            {
                this.AcceptButton = this.buttonClose;	//'ﾌｫｰﾑのｺｰﾄﾞが登録されているｺﾝﾄﾛｰﾙがあってもEnterで閉じる

                this.UpdateCtrlReadWord();	//'単語ﾘｽﾄﾋﾞｭｰの更新
                this.UpdateCtrlButton();	//'ﾎﾞﾀﾝ制御の更新

                this.m_lic = new ListViewItemComparer();	//'ﾘｽﾄﾋﾞｭｰのｿｰﾄ用
                ArrayList arraySortOrder = new ArrayList();
                arraySortOrder.Add(SortOrder.Ascending);
                arraySortOrder.Add(SortOrder.Ascending);
                // One ascending default for each of the two columns (word, reading); Column
                // chooses which column the comparer sorts on.
                this.m_lic.DefaultSortOrder = arraySortOrder;
                this.m_lic.Column = 0;
                this.listViewExReadWord.ListViewItemSorter = this.m_lic;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                this.Close();
            }
        }

        ///'ﾘｽﾄﾋﾞｭｰの更新
        private void UpdateCtrlReadWord()
        {
            try
            {

                // The list is read in two steps: get the count, allocate that many slots, then
                // fetch the entries; -1 from either call means failure and leaves the list and the
                // view unchanged.
                int iWordNum = ComApi.GetSapiWordNum();	//'SapiWordInfoの必要数の取得
                if (iWordNum == -1)
                {
                    return;
                }

                SapiWordInfo[] stsSapiWordInfo = new SapiWordInfo[iWordNum];
                // The count returned here, not the allocated size, decides how many rows are built
                // below.
                iWordNum = ComApi.GetSapiWordList(iWordNum, stsSapiWordInfo);	//'SapiWordInfoの配列
                if (iWordNum == -1)
                {
                    return;
                }

                // The in-memory list and the rows are both rebuilt, so an import cannot leave them
                // out of step.
                this.m_arraySapiWordInfo.Clear();
                this.m_arraySapiWordInfo.AddRange(stsSapiWordInfo);
                this.listViewExReadWord.Items.Clear();	//'ﾘｽﾄｱｲﾃﾑのｸﾘｱ
                for (int i = 0; i < iWordNum; i++)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = ((SapiWordInfo)this.m_arraySapiWordInfo[i]).strWord;
                    listViewItem.SubItems.Add(((SapiWordInfo)this.m_arraySapiWordInfo[i]).strRead);
                    this.listViewExReadWord.Items.Add(listViewItem);
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'ﾎﾞﾀﾝ制御の更新
        private void UpdateCtrlButton()
        {
            // Edit needs exactly one selected row and delete needs at least one; for example, 3
            // selected rows enable delete and disable edit, and none disables both.
            bool bEdit = false;
            bool bDelete = false;
            if (this.listViewExReadWord.SelectedItems.Count > 0)
            {
                bDelete = true;
                if (this.listViewExReadWord.SelectedItems.Count == 1)
                {
                    bEdit = true;
                }
            }
            this.buttonEdit.Enabled = bEdit;
            this.buttonDelete.Enabled = bDelete;
        }

        ///'ﾘｽﾄﾋﾞｭｰｶﾗﾑｸﾘｯｸ
        private void listViewExReadWord_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column clicks and the two sort buttons all set the same comparer field before
            // sorting again.
            this.m_lic.Column = e.Column;
            this.listViewExReadWord.Sort();
        }

        ///'ﾘｽﾄﾋﾞｭｰｱｲﾃﾑｾﾚｸﾄ
        private void listViewExReadWord_SelectedIndexChanged(Object sender, EventArgs e)
        {
            this.UpdateCtrlButton();
        }

        ///'単語でﾎﾞﾀﾝ
        private void buttonSortWord_Click(Object sender, EventArgs e)
        {
            this.m_lic.Column = 0;
            this.listViewExReadWord.Sort();
        }

        ///'読みでﾎﾞﾀﾝ
        private void buttonSortRead_Click(Object sender, EventArgs e)
        {
            this.m_lic.Column = 1;
            this.listViewExReadWord.Sort();
        }

        ///'追加ﾎﾞﾀﾝ
        private void buttonAdd_Click(Object sender, EventArgs e)
        {
            try
            {
                // -1 is passed in place of the entry index that edit passes; the dialog also
                // receives the full list.
                using (FormUserDicEdit formUserDicEdit = new FormUserDicEdit(this.m_arraySapiWordInfo, -1))
                {
                    DialogResult dialogResult = formUserDicEdit.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        SapiWordInfo[] stsSapiWordInfo = new SapiWordInfo[1];
                        stsSapiWordInfo[0] = formUserDicEdit.m_stSapiWordInfo;
                        // The new entry goes through the same delete-then-add pair of calls that
                        // edit uses when replacing an entry.
                        ComApi.DelSapiWordList(1, stsSapiWordInfo);
                        ComApi.AddSapiWordList(1, stsSapiWordInfo);
                        // The new row is appended at the end and is not sorted until the next sort
                        // request.
                        this.m_arraySapiWordInfo.Add(stsSapiWordInfo[0]);
                        ListViewItem listViewItem = new ListViewItem();
                        listViewItem.Text = stsSapiWordInfo[0].strWord;
                        listViewItem.SubItems.Add(stsSapiWordInfo[0].strRead);
                        this.listViewExReadWord.Items.Add(listViewItem);
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'修正ﾎﾞﾀﾝ
        private void buttonEdit_Click(Object sender, EventArgs e)
        {
            try
            {
                // Edit is enabled only when exactly one row is selected, so [0] is that row.
                int index = this.listViewExReadWord.SelectedItems[0].Index;
                for (int i = 0; i < this.m_arraySapiWordInfo.Count; i++)
                {
                    // The entry is found by word text, because the row's position after a sort
                    // does not match its position in the in-memory list.
                    if (this.listViewExReadWord.Items[index].Text == ((SapiWordInfo)this.m_arraySapiWordInfo[i]).strWord)
                    {
                        using (FormUserDicEdit formUserDicEdit = new FormUserDicEdit(this.m_arraySapiWordInfo, i))
                        {
                            DialogResult dialogResult = formUserDicEdit.ShowDialog();
                            if (dialogResult == DialogResult.OK)
                            {
                                SapiWordInfo[] stsSapiWordInfo = new SapiWordInfo[1];
                                stsSapiWordInfo[0] = (SapiWordInfo)this.m_arraySapiWordInfo[i];
                                // The old entry is removed from the store before the edited one is
                                // added, so a changed word does not leave the old one behind.
                                ComApi.DelSapiWordList(1, stsSapiWordInfo);
                                stsSapiWordInfo[0] = formUserDicEdit.m_stSapiWordInfo;
                                ComApi.AddSapiWordList(1, stsSapiWordInfo);
                                // The entry and the row are updated in place, so the row keeps its
                                // position even if the new word would sort elsewhere.
                                this.m_arraySapiWordInfo[i] = stsSapiWordInfo[0];
                                this.listViewExReadWord.Items[index].Text = stsSapiWordInfo[0].strWord;
                                this.listViewExReadWord.Items[index].SubItems[1].Text = stsSapiWordInfo[0].strRead;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'削除ﾎﾞﾀﾝ
        private void buttonDelete_Click(Object sender, EventArgs e)
        {
            try
            {
                ArrayList arrayDelIndex = new ArrayList();
                ArrayList arrayDelSapiWordInfo = new ArrayList();
                // Each selected row is paired with every entry whose word equals the row's text,
                // and both the row index and the entry are recorded.
                for (int i = 0; i < this.listViewExReadWord.SelectedItems.Count; i++)
                {
                    for (int j = 0; j < this.m_arraySapiWordInfo.Count; j++)
                    {
                        if (this.listViewExReadWord.SelectedItems[i].Text == ((SapiWordInfo)this.m_arraySapiWordInfo[j]).strWord)
                        {
                            arrayDelIndex.Add(this.listViewExReadWord.SelectedItems[i].Index);
                            arrayDelSapiWordInfo.Add(this.m_arraySapiWordInfo[j]);
                        }
                    }
                }

                // Nothing is deleted unless the confirmation dialog showing these entries returns
                // OK.
                using (FormUserDicDel formUserDicDel = new FormUserDicDel((SapiWordInfo[])arrayDelSapiWordInfo.ToArray(typeof(SapiWordInfo))))
                {
                    DialogResult dialogResult = formUserDicDel.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        ComApi.DelSapiWordList(arrayDelSapiWordInfo.Count, (SapiWordInfo[])arrayDelSapiWordInfo.ToArray(typeof(SapiWordInfo)));
                        foreach (object deleted in arrayDelSapiWordInfo)
                        {
                            // For each deleted entry, Remove drops the first equal item from the
                            // in-memory list.
                            this.m_arraySapiWordInfo.Remove(deleted);
                        }
                        // Rows are removed from the last recorded index backwards so the earlier
                        // indexes stay valid; with rows 2 and 5, row 5 goes first, while removing
                        // row 2 first would shift row 5 to index 4.
                        for (int k = arrayDelIndex.Count - 1; k >= 0; k--)
                        {
                            this.listViewExReadWord.Items.RemoveAt((int)arrayDelIndex[k]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'ｲﾝﾎﾟｰﾄﾎﾞﾀﾝ
        private void buttonImport_Click(Object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = "ｲﾝﾎﾟｰﾄ - " + Program.TITLE;
                    openFileDialog.InitialDirectory = ComApi.GetOpeAppDataPath();
                    openFileDialog.FileName = "";
                    openFileDialog.Filter = "音声辞書ﾌｧｲﾙ (*.dct)|*.dct";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // FormProgress built with only a file path does the import; afterwards the
                        // view is reloaded from the store instead of merged.
                        this.Import(openFileDialog.FileName);

                        this.UpdateCtrlReadWord();	//'単語ﾘｽﾄﾋﾞｭｰの更新
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'ｴｸｽﾎﾟｰﾄﾎﾞﾀﾝ
        private void buttonExport_Click(Object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    // The suggested export name is the set name with the .dct extension.
                    string m_strSetName = Program.s_strSetName + ".dct";
                    saveFileDialog.Title = "ｴｸｽﾎﾟｰﾄ - " + Program.TITLE;
                    saveFileDialog.InitialDirectory = ComApi.GetOpeAppDataPath();
                    saveFileDialog.FileName = m_strSetName;
                    // With AddExtension on, the dialog appends DefaultExt when the user types a
                    // name with no extension.
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.DefaultExt = ".dct";
                    saveFileDialog.Filter = "音声辞書ﾌｧｲﾙ (*.dct)|*.dct";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
						this.Export(saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'ｲﾝﾎﾟｰﾄ
        private void Import(string strDctFile)
        {
            try
            {
                using (FormProgress formProgress = new FormProgress(strDctFile))
                {
                    formProgress.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'ｴｸｽﾎﾟｰﾄ
        private void Export(string strDctFile)
        {
            try
            {
                ArrayList arrayExportSapiWordInfo = new ArrayList();
                // Rows are walked in their displayed order, so the export follows the current
                // sort; each row takes the first entry with the same word, and the break stops the
                // search there.
                for (int i = 0; i < this.listViewExReadWord.Items.Count; i++)
                {
                    foreach (SapiWordInfo sapiWordInfo in this.m_arraySapiWordInfo)
                    {
                        if (this.listViewExReadWord.Items[i].Text == sapiWordInfo.strWord)
                        {
                            arrayExportSapiWordInfo.Add(sapiWordInfo);
                            break;
                        }
                    }
                }
				// The constructor that takes both the path and the entries does the export.
				using (FormProgress formProgress = new FormProgress(strDctFile, (SapiWordInfo[])arrayExportSapiWordInfo.ToArray(typeof(SapiWordInfo))))
                {
                    formProgress.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'閉じるﾎﾞﾀﾝ
        private void buttonClose_Click(Object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }
    }
}
