/*
 * Lets the user pick a standard set from the subfolders of the Set folder and puts the path of
 * that set's .ope file in m_strOpeFile. Load fills the list and selects the first entry. That
 * selection fires the selection handler, which builds the path and shows the set's outline.
 */
using System;
using System.Windows.Forms;
using OpeCtrlLib;
using OpeLib;
using System.IO;

namespace OpeSetup
{
    public partial class FormMakeStdSet : Form
    {
        public string m_strOpeFile;

        private string m_strBaseDir;

        public FormMakeStdSet()
        {
            InitializeComponent();

            this.m_strOpeFile = string.Empty;
            this.m_strBaseDir = ComApi.GetOpeProgramFilesPath() + @"\Set";
        }

        private void FormMakeStdSet_Load(object sender, EventArgs e)
        {
            try {
                this.AcceptButton = this.buttonOK;
                this.CancelButton = this.buttonCancel;

                // 標準ｾｯﾄ一覧の生成
                string[] directorys = Directory.GetDirectories(this.m_strBaseDir);
                foreach (string directory in directorys) {
                    // Folder names are compared ignoring case, so "Default", "DEFAULT" or
                    // "default" never appears in the list.
                    if (string.Compare(Path.GetFileName(directory), "Default", true) != 0) {
                        this.listBoxExStdSet.Items.Add(Path.GetFileName(directory));
                    }
                }

                // 標準ｾｯﾄリストの初期選択
                if (this.listBoxExStdSet.Items.Count > 0) {
                    // Setting the index fires the selection handler, which fills m_strOpeFile;
                    // with no entries the field stays empty, yet OK still closes the dialog with
                    // DialogResult.OK.
                    this.listBoxExStdSet.SelectedIndex = 0;
                }
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
                this.Close();
            }
        }

        private void listBoxExStdSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                if (this.listBoxExStdSet.Items.Count > 0) {
                    string strStdSetName = this.listBoxExStdSet.SelectedItem.ToString();
                    // The set's folder and file share the set's name, so set "A" gives
                    // "<base>\A\A.ope".
                    this.m_strOpeFile = string.Format(@"{0}\{1}\{1}.ope", this.m_strBaseDir, strStdSetName);

                    this.textBoxOutline.Text = ComApi.GetSetFileOutline(this.m_strOpeFile);
                }
            }
            catch (Exception ex) {
                ComApi.OutputEventLog(ex);
            }
        }
    }
}
