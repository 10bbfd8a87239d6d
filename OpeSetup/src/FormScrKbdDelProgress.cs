/*
 * Finds which keyboard files in the KeyBoard folder beside the settings file refer to a given base
 * keyboard file, while a modal progress form is shown. Loading the form starts a background thread
 * that reads each file's referenced files, keeps a progress bar in step through Invoke, and closes
 * the form once the scan ends. The cancel button only sets a flag that the thread checks before
 * each file. The caller reads the collected names from the public list after the dialog closes.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using OpeLib;

namespace OpeSetup
{
    public partial class FormScrKbdDelProgress : Form
    {
        /// <summary>
        /// Set on the UI thread by the cancel button and read by the worker thread before each
        /// file; once true the loop stops, and the names found so far are kept.
        /// </summary>
        public bool m_bCancel;
        private String m_strBaseKbdFileName;
        /// <summary>
        /// Result for the caller: names without extension of the files that refer to the base file,
        /// each listed once.
        /// </summary>
        public ArrayList m_arrayRefKbdFileName;

        public FormScrKbdDelProgress(String strBaseKbdFileName)
        {
            this.InitializeComponent();
            this.m_bCancel = false;
            this.m_strBaseKbdFileName = strBaseKbdFileName;
            this.m_arrayRefKbdFileName = new ArrayList();
        }

        //'ﾌｫｰﾑﾛｰﾄﾞ
        private void FormScrKbdDelProgress_Load(Object sender, EventArgs e)
        {
            try
            {
                this.CancelButton = this.buttonCancel;
                Thread thread = new Thread(new ThreadStart(this.ThreadRefCheck));
                // A background thread does not keep the process alive if the application exits
                // while the scan is still running.
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
                this.Close();
            }
        }

        //'ｷｬﾝｾﾙﾎﾞﾀﾝ
        private void buttonCancel_Click(Object sender, EventArgs e)
        {
            this.m_bCancel = true;
            this.buttonCancel.Enabled = false;
        }

        ///'ｽﾚｯﾄﾞ参照ﾁｪｯｸ
        private void ThreadRefCheck()
        {
            try
            {
                SetProgressBarMinMaxDelegate setProgressBarMinMax = new SetProgressBarMinMaxDelegate(this.SetProgressBarMinMax);
                SetProgressBarValueDelegate setProgressBarValue = new SetProgressBarValueDelegate(this.SetProgressBarValue);
                SetFormCloseDelegate setFormClose = new SetFormCloseDelegate(this.SetFormClose);
                String[] filePaths = Directory.GetFiles(Path.GetDirectoryName(Program.s_strSetFile) + @"\KeyBoard");
                // The range is 1 to the file count so that Value i+1 ends exactly on Maximum; with
                // 3 files the range is 1–3 and the values are 1, 2, 3.
                this.Invoke(setProgressBarMinMax, new object[] { 1, filePaths.Length });
                for (int i = 0; i < filePaths.Length; i++)
                {
                    String filePath = filePaths[i];
                    if (this.m_bCancel == true)
                    {
                        break;
                    }
                    this.Invoke(setProgressBarValue, new object[] { i + 1 });
                    // The base file itself is skipped, with names compared case-insensitively.
                    if (string.Compare(Path.GetFileName(filePath), this.m_strBaseKbdFileName, true) != 0)
                    {
                        ArrayList arrayRefKbdFileName = new ArrayList();
                        ComApi.GetSubFileFromKbdFile(filePath, ref arrayRefKbdFileName, false);
                        foreach (String refKbdFileName in arrayRefKbdFileName)
                        {
                            // Only the file name of each reference is compared, not its directory;
                            // the Contains check keeps a file that refers to the base several
                            // times to a single entry.
                            if ((string.Compare(Path.GetFileName(refKbdFileName), this.m_strBaseKbdFileName, true) == 0) &&
                                  !this.m_arrayRefKbdFileName.Contains(Path.GetFileNameWithoutExtension(filePath)))
                            {
                                this.m_arrayRefKbdFileName.Add(Path.GetFileNameWithoutExtension(filePath));
                            }
                        }
                    }
                }
                // Reached after a full scan and after a cancel; Invoke is used because the form
                // belongs to the UI thread.
                this.Invoke(setFormClose, new object[] { });
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'ﾌﾟﾛｸﾞﾚｽﾊﾞｰの最小値、最大値の設定
        private void SetProgressBarMinMax(int iMin, int iMax)
        {
            this.progressBar.Minimum = iMin;
            this.progressBar.Maximum = iMax;
        }

        ///'ﾌﾟﾛｸﾞﾚｽﾊﾞｰの値の設定
        private void SetProgressBarValue(int iValue)
        {
            try
            {
                this.progressBar.Value = iValue;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
        }

        ///'ﾌｫｰﾑｸﾛｰｽﾞ
        private void SetFormClose()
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

        /// <summary>
        /// These delegates let Invoke run the control updates on the UI thread, since the controls
        /// must not be touched from the worker thread.
        /// </summary>
        private delegate void SetProgressBarMinMaxDelegate(int iMin, int iMax);
        private delegate void SetProgressBarValueDelegate(int iValue);
        private delegate void SetFormCloseDelegate();
    }
}
