/*
 * Migrates old set folders into a new output folder on a worker thread, while this small window
 * shows progress and offers cancellation. The five-argument constructor stores up to four source
 * folders, one per old version, and the output folder. Load then starts ThreadTrans, which counts
 * .ope files, sizes the bar at three steps per file and calls TransSetData for each non-empty
 * folder in a fixed order. For each set, TransSetData lets the user choose files, builds a merged
 * dictionary in a temporary folder, then copies the template, documents and dictionary for each
 * file, converts its setup information and registers the result. The worker reaches controls only
 * through Invoke with the stored delegates, and reads the shared m_bCancel flag that the Cancel
 * button and the close box set.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.VisualBasic;

using OpeLib;

namespace OpeTrans
{
	/// <summary>
	/// 進捗状況ウィンドウ
	/// </summary>
	public partial class FormProgress : System.Windows.Forms.Form
	{
		private Button buttonCancel;
		private ProgressBar progressBar;
        /// <summary>
        /// Delegates built once in the constructor and passed to Invoke, so the worker thread's
        /// progress and close requests run on the UI thread that owns the controls.
        /// </summary>
        private SetProgressBarMinMaxDelegate dSetProgressBarMinMax;
        private SetProgressBarValueDelegate dSetProgressBarValue;
        private SetFormCloseDelegate dSetFormCloseDelegate;
		/// <summary>
		/// Set by the Cancel button or the close box on the UI thread and polled by the worker
		/// between steps; it is never reset, so once set, every later set and file is skipped.
		/// </summary>
		private bool m_bCancel;
		/// <summary>
		/// First holds the total .ope count across the chosen folders, then is reused as the
		/// running progress position, which TransSetData advances as it works.
		/// </summary>
		private int m_iStepCnt;
        private string m_strVer2_0Dir;
        private string m_strExVer1_0Dir;
        private string m_strExVer2_0Dir;
        private string m_strExVer2_1Dir;
        private string m_strOutDir;
        /// <summary>
        /// Member lists reused for each set file: TransSetupInfo clears them, and GetNewFileName
        /// later turns their entries into old/new path records.
        /// </summary>
        private ArrayList m_arrayKbdFile;
        private ArrayList m_arrayAppFile;
        private ArrayList m_arrayImgFile;
        private ArrayList m_arraySoundFile;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Standard designer dispose: releases designer components only on an explicit dispose,
        /// then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a progress bar above a Cancel button, centered on the parent, with
        /// Click, FormClosing and Load handlers wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgress));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            this.buttonCancel.Location = new System.Drawing.Point(91, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 24);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(268, 23);
            this.progressBar.TabIndex = 2;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 83);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.progressBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormProgress";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "進捗状況 - 移行ﾂｰﾙ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgress_FormClosing);
            this.Load += new System.EventHandler(this.FormProgress_Load);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormProgress()
		{
			// Only builds the controls; the delegates, folder paths and file lists are left unset,
			// and ThreadTrans uses all of them.
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strVer2_0Dir">移行対象ﾊﾞｰｼﾞｮﾝ2.0ﾌｫﾙﾀﾞﾊﾟｽ</param>
		/// <param name="strExVer1_0Dir">移行対象拡張1.0ﾊﾞｰｼﾞｮﾝﾌｫﾙﾀﾞﾊﾟｽ</param>
		/// <param name="strExVer2_0Dir">移行対象拡張2.0ﾊﾞｰｼﾞｮﾝﾌｫﾙﾀﾞﾊﾟｽ</param>
		/// <param name="strExVer2_1Dir">移行対象拡張2.1ﾊﾞｰｼﾞｮﾝﾌｫﾙﾀﾞﾊﾟｽ</param>
		/// <param name="strOutDir">出力先ﾌｫﾙﾀﾞﾊﾟｽ</param>
		public FormProgress(string strVer2_0Dir, string strExVer1_0Dir, string strExVer2_0Dir, string strExVer2_1Dir, string strOutDir)
		{
			// Controls must exist before the delegates are used, because each delegate targets a
			// method that touches progressBar or the form.
			InitializeComponent();

            dSetProgressBarMinMax = new SetProgressBarMinMaxDelegate(SetProgressBarMinMax);
            dSetProgressBarValue = new SetProgressBarValueDelegate(SetProgressBarValue);
            dSetFormCloseDelegate = new SetFormCloseDelegate(SetFormClose);

			m_bCancel = false;

			// An empty string means that version's folder was not chosen; ThreadTrans compares
			// against string.Empty to skip it.
			m_strVer2_0Dir = strVer2_0Dir;
			m_strExVer1_0Dir = strExVer1_0Dir;
			m_strExVer2_0Dir = strExVer2_0Dir;
			m_strExVer2_1Dir = strExVer2_1Dir;
			m_strOutDir = strOutDir;

			m_arrayKbdFile = new ArrayList();
			m_arrayAppFile = new ArrayList();
			m_arrayImgFile = new ArrayList();
			m_arraySoundFile = new ArrayList();
		}

        /// <summary>
        /// ウィンドウロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormProgress_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Makes Esc act as a click on Cancel, so it goes through the same cancellation
                // path.
                CancelButton = buttonCancel;

                //処理スレッド生成開始
                Thread t = new Thread(new ThreadStart(this.ThreadTrans));
                // A background thread does not keep the process alive, so exiting the application
                // does not wait for a half-finished transfer.
                t.IsBackground = true;
                t.Start();
            }
            catch (Exception ex)
            {
                // If the thread cannot be started, no work runs, so the window closes at once
                // instead of waiting for a worker that never comes.
                ComApi.OutputEventLog(ex);
                this.Close();
            }
        }

		/// <summary>
		/// ウィンドウクローズイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormProgress_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			//ウィンドウのXボタンでクローズされた場合はｷｬﾝｾﾙ処理
			if(e.CloseReason == CloseReason.UserClosing)
			{
				// The close is not cancelled; setting the flag only asks the worker to stop at its
				// next check.
				m_bCancel = true;
				buttonCancel.Enabled = false;
			}
		}

		//------------------------------
		//------------イベント処理
		//------------------------------
		/// <summary>
		/// ｷｬﾝｾﾙボタンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// The button is disabled so a second click does nothing; there is no way to resume
			// after cancelling.
			m_bCancel = true;
			buttonCancel.Enabled = false;
		}

		//------------------------------
		//------------thread
		//------------------------------
        /// <summary>
        /// set data transfer thread
        /// </summary>
		private void ThreadTrans()
		{
            // Runs on the worker thread started in FormProgress_Load; it must not touch controls
            // directly, only through Invoke.
            try
            {
                //対象ｾｯﾄのﾌｧｲﾙ数をｶｳﾝﾄする
                m_iStepCnt = 0;
                // Each chosen folder adds its .ope count; for example, folders holding 4 and 6
                // files give a total of 10.
                if (m_strVer2_0Dir != string.Empty)
                {
                    m_iStepCnt += Directory.GetFiles(m_strVer2_0Dir, "*.ope").Length;
                }
                if (m_strExVer1_0Dir != string.Empty)
                {
                    m_iStepCnt += Directory.GetFiles(m_strExVer1_0Dir, "*.ope").Length;
                }
                if (m_strExVer2_0Dir != string.Empty)
                {
                    m_iStepCnt += Directory.GetFiles(m_strExVer2_0Dir, "*.ope").Length;
                }
                if (m_strExVer2_1Dir != string.Empty)
                {
                    m_iStepCnt += Directory.GetFiles(m_strExVer2_1Dir, "*.ope").Length;
                }

                // With no .ope files, the method returns before the bar is set up and without
                // invoking the close delegate, so the window stays open until the user closes it.
                if (m_iStepCnt == 0)
                {
                    return;
                }

                // Each file is worth three bar steps, so 10 files give a range of 1 to 30; Invoke
                // blocks until the UI thread has applied it.
                this.Invoke(dSetProgressBarMinMax, new object[] { 1, m_iStepCnt * 3 });

                //進捗ﾊﾞｰ用ｶｳﾝﾄ ﾘｾｯﾄ
                m_iStepCnt = 0;
                //変換処理
                bool bRet = true;
                // Sets are converted in the order 2.0, extended 1.0, 2.0, 2.1; a false result,
                // from a cancelled selection dialog or a cancel during a set, stops the remaining
                // sets.
                if (m_strVer2_0Dir != string.Empty)
                {
                    if (!m_bCancel)
                    {
                        bRet = TransSetData(_OpeVer.VER2_0, m_strVer2_0Dir);
                    }
                }
                if (bRet && m_strExVer1_0Dir != string.Empty)
                {
                    if (!m_bCancel)
                    {
                        bRet = TransSetData(_OpeVer.EX1_0, m_strExVer1_0Dir);
                    }
                }
                if (bRet && m_strExVer2_0Dir != string.Empty)
                {
                    if (!m_bCancel)
                    {
                        bRet = TransSetData(_OpeVer.EX2_0, m_strExVer2_0Dir);
                    }
                }
                if (bRet && m_strExVer2_1Dir != string.Empty)
                {
                    if (!m_bCancel)
                    {
                        // This is the last set, so its result is not kept; nothing after it
                        // depends on it.
                        TransSetData(_OpeVer.EX2_1, m_strExVer2_1Dir);
                    }
                }

                // Closes the window after a normal run or a cancel, which ends the dialog for
                // whoever showed it.
                this.Invoke(dSetFormCloseDelegate, new object[] { });
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);

                // A failure closes the window too, or it would stay open.
                try
                {
                    // Invoke can itself throw, for example once the window handle is gone, so this
                    // call is guarded separately and its failure is ignored.
                    this.Invoke(dSetFormCloseDelegate, new object[] { });
                }
                catch (Exception)
                {
                }
            }
		}

		//------------------------------
		//------------formへのｽﾚｯﾄﾞからのｱｸｾｽ用ﾒｿｯﾄﾞ
		//------------------------------
		/// <summary>
		/// バーの最大値最小値の変更処理
		/// </summary>
		/// <param name="iMin">最小値</param>
		/// <param name="iMax">最大値</param>
		private void SetProgressBarMinMax(int iMin, int iMax)
		{
			// Minimum is set before Maximum, as ThreadTrans passes 1 and three times the file
			// count.
			progressBar.Minimum = iMin;
			progressBar.Maximum = iMax;
		}

		/// <summary>
		/// プログレスバー表示値更新処理
		/// </summary>
		/// <param name="iValue">現在の値</param>
		private void SetProgressBarValue(int iValue)
		{
            try
            {
                // Setting Value outside Minimum to Maximum throws ArgumentOutOfRangeException;
                // that is logged here, so a bad step count never ends the transfer.
                progressBar.Value = iValue;
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
		}

		/// <summary>
		/// ウィンドウをクローズする
		/// </summary>
		private void SetFormClose()
        {
            try
            {
                // Called through Invoke from the worker; a failure to close is only logged.
                this.Close();
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
		}

		//------------------------------
		//------その他
		//------------------------------
		/// <summary>
		/// 1つのｾｯﾄを変換する
		/// </summary>
		/// <param name="strOldSetDir">移行元ｾｯﾄﾌｫﾙﾀﾞ</param>
		/// <returns>true:変換成功 false:変換失敗</returns>
		private bool TransSetData(_OpeVer sfv, string strOldSetDir)
		{
            // Declared before the try so the catch block can delete the temporary folder if a step
            // fails.
            string strTempDir = string.Empty;
            try
            {
                // The same listing, in the same order, is given to the selection dialog, so its
                // m_bsSetFile flags line up with these files by index.
                string[] files = Directory.GetFiles(strOldSetDir, "*.ope");

                //ｾｯﾄ変換選択ﾌｫｰﾑ
                DialogResult result;
                bool[] bsSetFile;
                using (FormSetSelect set = new FormSetSelect(sfv, files))
                {
                    // The dialog is shown from the worker thread; any result other than OK
                    // abandons this set and, through ThreadTrans, all later sets.
                    result = set.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        bsSetFile = set.m_bsSetFile;
                    }
                    else
                    {
                        return false;
                    }
                }

                //新ｾｯﾄ格納ﾀｰｹﾞｯﾄﾌｫﾙﾀﾞ
                string strNewDir = m_strOutDir;

                string strNewSetFilePath;
                //一時ﾌｫﾙﾀﾞのﾊﾟｽ
                strTempDir = ComApi.GetOpeTempDir();
                // The temporary folder holds the merged dictionary and one working folder per set
                // file; it is deleted after the loop or in the catch.
                if (!string.IsNullOrEmpty(strTempDir))
                {
                    Directory.CreateDirectory(strTempDir);
                }

                //共通辞書のﾊﾟｽ作成
                string strNewDicFilePath = strTempDir + "\\" + "OpnvKW.dic";

                //移行元ｾｯﾄﾌｫﾙﾀﾞから辞書をﾀﾞﾐｰﾌｫﾙﾀﾞに保存
                TransDic(sfv, strOldSetDir, strNewDicFilePath);

                // Progress trace: a skipped file adds 3 at once; a selected file adds 1 at its
                // start, 1 after the document copy (extended 2.0 and 2.1 only) and 1 after
                // conversion, so other versions advance 2 per selected file.
                for (int i = 0; i < files.Length; i++)
                {
                    if (m_bCancel)
                    {
                        // Breaking out still reaches the temporary folder deletion below, and the
                        // set then reports false.
                        break;
                    }
                    // Unselected files still advance the bar by their full three steps, so the
                    // total computed in ThreadTrans stays reachable.
                    if (!bsSetFile[i])
                    {
                        this.Invoke(dSetProgressBarValue, new object[] { m_iStepCnt + 3 });
                        m_iStepCnt += 3;
                        continue;
                    }

                    this.Invoke(dSetProgressBarValue, new object[] { m_iStepCnt + 1 });
                    m_iStepCnt++;

                    // ｾｯﾄ名
                    string strSetName = Path.GetFileNameWithoutExtension(files[i]);

                    // 出力ﾌｫﾙﾀﾞ
                    string strSetDir = strNewDir + "\\" + strSetName;

                    // ﾀﾞﾐｰ作業ﾌｫﾙﾀﾞ
                    string strNewSetDir = strTempDir + "\\" + strSetName;

                    // ﾀﾞﾐｰ作業ﾌｫﾙﾀﾞの配下のｾｯﾄﾌｧｲﾙのﾊﾟｽ作成
                    strNewSetFilePath = strNewSetDir + "\\" + strSetName + ".ope";

                    //新ｾｯﾄﾌｫﾙﾀﾞ初期処理
                    InitSetDir(strNewSetDir);

                    //新ｾｯﾄﾌｫﾙﾀﾞにｶﾞｲﾄﾞ操作部品ﾌｧｲﾙ取得
                    if (File.Exists(strNewDicFilePath))
                    {
                        string strDicPath = strNewSetDir + "\\" + "Dictionary\\OpnvKW.dic";
                        // Overwrites whatever dictionary the template copy placed there with the
                        // merged one from TransDic.
                        File.Copy(strNewDicFilePath, strDicPath, true);
                    }

                    // Only extended 2.0 and 2.1 sources have a document folder that gets copied.
                    if (sfv == _OpeVer.EX2_0 || sfv == _OpeVer.EX2_1)
                    {
                        //Document出力
                        {
                            // The trailing backslash makes the Uri treat the set folder as a
                            // directory, so "..\\DOC" resolves to a sibling; C:\Old\SET becomes
                            // C:\Old\DOC, while without it the result would be C:\DOC.
                            string strOldDocDir = new Uri(new Uri(strOldSetDir + "\\"), "..\\DOC").LocalPath;
                            string[] oldDocFiles = Directory.GetFiles(strOldDocDir);
                            string newDocFilePath;
                            foreach (string strOldDocFile in oldDocFiles)
                            {
                                newDocFilePath = strNewSetDir + "\\" + "Document" + "\\" + Path.GetFileName(strOldDocFile);
                                // Overwrite is allowed, so running again over the same working
                                // folder does not fail on existing documents.
                                File.Copy(strOldDocFile, newDocFilePath, true);
                            }
                        }
                        if (m_bCancel)
                        {
                            break;
                        }
                        this.Invoke(dSetProgressBarValue, new object[] { m_iStepCnt + 1 });
                        m_iStepCnt++;
                    }

                    //ｾｯﾄ情報を新ｾｯﾄﾌｫﾙﾀﾞに出力
                    TransSetupInfo(sfv, strOldSetDir, files[i], strNewSetDir, strNewSetFilePath);

                    //ｾｯﾄﾌｫﾙﾀﾞ格納Dir
                    if (m_bCancel)
                    {
                        break;
                    }
                    this.Invoke(dSetProgressBarValue, new object[] { m_iStepCnt + 1 });
                    m_iStepCnt++;
                    string strNewSetInDir;
                    // Registers the finished working folder under the output location; the out
                    // value is not used afterwards.
                    ComApi.AddSetDir(strNewSetDir, strSetName, strSetDir, strSetName, out strNewSetInDir);
                }

                //一時ﾌｫﾙﾀﾞ削除
                Directory.Delete(strTempDir, true);

                // A cancel is reported only after the temporary folder has been removed, so no
                // working files are left behind either way.
                if (m_bCancel)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception here is logged and the method still falls through to return true,
                // so ThreadTrans goes on with the next set.
                ComApi.OutputEventLog(ex);

                //一時ﾌｫﾙﾀﾞ削除
                if (Directory.Exists(strTempDir))
                {
                    Directory.Delete(strTempDir, true);
                }
            }

			return true;
		}

		/// <summary>
		/// 新ｾｯﾄフォルダの初期化処理
		/// </summary>
		/// <param name="strSetDir">初期化するｾｯﾄﾌｫﾙﾀﾞ</param>
		private void InitSetDir(string strSetDir)
		{
			// Template folder copied into every new set; the new set's layout comes from it.
			string strDefaultSetDir = ComApi.GetOpeProgramFilesPath() + "\\Set\\Default";

			// With OnlyErrorDialogs, a dialog appears only when a file cannot be copied, and
			// DoNothing means the copy does not throw if the user cancels that dialog.
			Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(strDefaultSetDir, strSetDir, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
		}

		/// <summary>
		/// 移行元ｾｯﾄﾌｫﾙﾀﾞから辞書ﾌｧｲﾙの変換を行う
		/// </summary>
		/// <param name="strOldSetDir">移行元ｾｯﾄﾌｫﾙﾀﾞ</param>
		/// <param name="strNewDicFile">変換した辞書ﾌｧｲﾙの保存先ﾊﾟｽ</param>
		private void TransDic(_OpeVer sfv, string strOldSetDir, string strNewDicFile)
		{
            try
            {
                // All four known versions share the same conversion; any other value writes no
                // dictionary.
                switch (sfv)
                {
                    case _OpeVer.VER2_0:
                    case _OpeVer.EX1_0:
                    case _OpeVer.EX2_0:
                    case _OpeVer.EX2_1:
                        // ﾃﾞﾌﾌｫﾙﾄ辞書から最大スコア値取得
                        int iMaxScore = 0;
                        bool bScore_y2 = false;
                        ArrayList di_default = new ArrayList();
                        string strDefaultDic = ComApi.GetOpeProgramFilesPath() + "\\Set\\Default\\Dictionary\\" + "OpnvKW.dic";
                        if (File.Exists(strDefaultDic))
                        {
                            string[] strDefaultDic_Lines = File.ReadAllLines(strDefaultDic);
                            foreach (var strLine in strDefaultDic_Lines)
                            {
                                // The empty-line check comes first so Substring(0, 1) is never
                                // called on an empty string; lines starting with "#" are comments.
                                if (strLine != string.Empty && strLine.Substring(0, 1) != "#")
                                {
                                    string[] strCols = strLine.Split(',');
                                    // The default format is comma-separated with at least four
                                    // fields: word, reading, score and a fourth field that is not
                                    // read; the type is always written as 0.
                                    if (strCols.Length >= 4)
                                    {
                                        DicWordInfo wordInfo = new DicWordInfo();
                                        wordInfo.strWord = strCols[0];
                                        wordInfo.strRead = strCols[1];
                                        // A non-numeric score throws here, and the catch below
                                        // skips the whole dictionary, so no merged file is
                                        // written.
                                        wordInfo.iScore = int.Parse(strCols[2]);
                                        wordInfo.iDicType = 0;
                                        di_default.Add(wordInfo);
                                        if (iMaxScore < wordInfo.iScore)
                                        {
                                            iMaxScore = wordInfo.iScore;
                                        }
                                    }
                                }
                            }
                        }

                        ArrayList di_register = new ArrayList();
                        // The registered dictionary lives in SYS\Dic beside the set folder. It is
                        // read with the Japanese ANSI code page (932), unlike the default dictionary.
                        string strRegisterDic = new Uri(new Uri(strOldSetDir + "\\"), "..\\SYS\\Dic").LocalPath + "\\Openavi.wrd";
                        if (File.Exists(strRegisterDic))
                        {
                            string[] strRegisterDic_Lines = ReadOldDicLines(strRegisterDic);
                            foreach (var strLine in strRegisterDic_Lines)
                            {
                                if (strLine != string.Empty)
                                {
                                    // Registered entries are space-separated: field 1 is the
                                    // score, field 2 the reading, field 3 the word; field 0 is not
                                    // used.
                                    string[] strCols = strLine.Split(' ');
                                    if (strCols.Length >= 4)
                                    {
                                        DicWordInfo wordInfo = new DicWordInfo();
                                        wordInfo.strWord = strCols[3];
                                        wordInfo.strRead = ToWideHiragana(strCols[2]);
                                        // Example: with a default maximum of 500, a registered
                                        // score of 20 becomes 520; only these shifted scores can
                                        // set bScore_y2.
                                        wordInfo.iScore = int.Parse(strCols[1]) + iMaxScore;
                                        wordInfo.iDicType = 0;
                                        di_register.Add(wordInfo);
                                        // Exceeding the score limit in even one registered word
                                        // causes every merged score to be halved below.
                                        if (wordInfo.iScore > ComDefine.MAX_CNT_DIC_SCORE)
                                        {
                                            bScore_y2 = true;
                                        }
                                    }
                                }
                            }

                            // ｿｰﾄ処理
                            di_default.Sort(new DicWordInfoComparer());
                            di_register.Sort(new DicWordInfoComparer());

                            // Registered words go in first, then default words, and the merged
                            // list stops at MAX_CNT_BASEDIC_WORD entries, so default words are the
                            // ones dropped when the cap is reached.
                            ArrayList di = new ArrayList();
                            for (int i = 0; i < di_register.Count; i++)
                            {
                                if (di.Count >= ComDefine.MAX_CNT_BASEDIC_WORD)
                                {
                                    break;
                                }
                                di.Add(di_register[i]);
                            }
                            for (int i = 0; i < di_default.Count; i++)
                            {
                                if (di.Count >= ComDefine.MAX_CNT_BASEDIC_WORD)
                                {
                                    break;
                                }
                                di.Add(di_default[i]);
                            }

                            // 除算ﾁｪｯｸ
                            if (bScore_y2)
                            {
                                // Integer halving rounds down, e.g. 521 becomes 260; the changed
                                // value is assigned back into di[i] so the written file sees it.
                                for (int i = 0; i < di.Count; i++)
                                {
                                    DicWordInfo wordInfo;
                                    wordInfo = (DicWordInfo)di[i];
                                    wordInfo.iScore = wordInfo.iScore / 2;
                                    di[i] = wordInfo;
                                }
                            }

                            // ﾌｧｲﾙ作成
                            StreamWriter sw;
                            // Output uses the same comma format as the default dictionary: word,
                            // reading, score, type.
                            sw = File.CreateText(strNewDicFile);
                            foreach (DicWordInfo wordInfo in di)
                            {
                                string strLine = string.Format("{0},{1},{2},{3}", wordInfo.strWord, wordInfo.strRead, wordInfo.iScore.ToString(), wordInfo.iDicType.ToString());
                                sw.WriteLine(strLine);
                            }
                            sw.Close();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
		}

		/// <summary>
		/// ｾｯﾄ情報を移行元ｾｯﾄﾌｫﾙﾀﾞから変換する
		/// </summary>
		/// <param name="strOldSetDir">移行元ｾｯﾄフォルダ</param>
		/// <param name="strOldSetFile">移行元ｾｯﾄﾌｧｲﾙ</param>
		/// <param name="strNewSetDir">新ｾｯﾄﾌｫﾙﾀﾞ</param>
		/// <param name="strNewSetFile">新ｾｯﾄﾌｧｲﾙ</param>
		private void TransSetupInfo(_OpeVer sfv, string strOldSetDir, string strOldSetFile, string strNewSetDir, string strNewSetFile)
		{
            try
            {
                // These shared lists still hold the previous set file's entries, so they are
                // emptied before this file is converted.
                m_arrayKbdFile.Clear();
                m_arrayAppFile.Clear();
                m_arrayImgFile.Clear();
                m_arraySoundFile.Clear();

                SetupInfo si = new SetupInfo();
                // The structure is prepared before any conversion call fills one of its parts by
                // ref.
                ComApi.AllocSetupInfo(ref si);
                TransInputInfo(sfv, strOldSetDir, strOldSetFile, ref si.stInputInfo);
                TransScanInfo(sfv, strOldSetDir, strOldSetFile, ref si.stScanInfo);
                TransScrKbdInfo(sfv, strOldSetDir, strOldSetFile, ref si.stScrKbdInfo, ref si);
                TransKbdPosInfo(sfv, strOldSetDir, strOldSetFile, ref si.stKbdPosInfo);
                TransKbdColorInfo(sfv, strOldSetDir, strOldSetFile, ref si.stKbdColorInfo);
                TransAppInfo(sfv, strOldSetDir, strOldSetFile, ref si.stAppInfo);
                TransAdvInfo(sfv, strOldSetDir, strOldSetFile, ref si.stAssistWordInfo);
                TransIndicatorInfo(sfv, strOldSetDir, strOldSetFile, ref si.stIndicatorInfo);
                TransVoiceInfo(sfv, strOldSetDir, strOldSetFile, ref si.stVoiceInfo);
                TransFocusInfo(sfv, strOldSetDir, strOldSetFile, ref si.stFocusInfo);
                TransSoundEffectInfo(sfv, strOldSetDir, strOldSetFile, ref si.stSoundEffectInfo);
                TransReadInfo(sfv, strOldSetDir, strOldSetFile, ref si.stReadInfo);
                TransPointerInfo(sfv, strOldSetDir, strOldSetFile, ref si.stPointerInfo);

                //ｻﾌﾞﾌｧｲﾙの取得
                for (Int32 i = 0; i < si.stScrKbdInfo.iEntryKbdNum; i++)
                {
                    string strKbdFile = (string)m_arrayKbdFile[i];
                    GetSubFileFromKbdFile(sfv, strOldSetDir, strKbdFile);
                }

                //各ｻﾌﾞ情報の移行元ﾌｧｲﾙ名から、新ﾌｧｲﾙ名の作成
                //それ以外は、BMP、WAV、LNKを想定
                ArrayList arrayNewKbdFile = new ArrayList();
                // Each result entry is a string[4]: recorded path, source full path, destination
                // path, new file name; application sources are taken from the sibling APP folder.
                GetNewFileName(strOldSetDir, strNewSetDir + "\\" + "KeyBoard", ref m_arrayKbdFile, ref arrayNewKbdFile);

                ArrayList arrayNewAppFile = new ArrayList();
                GetNewFileName(new Uri(new Uri(strOldSetDir + "\\"), "..\\APP").LocalPath, strNewSetDir + "\\" + "Application", ref m_arrayAppFile, ref arrayNewAppFile);

                ArrayList arrayNewImgFile = new ArrayList();
                GetNewFileName(strOldSetDir, strNewSetDir + "\\" + "Image", ref m_arrayImgFile, ref arrayNewImgFile);

                ArrayList arrayNewSoundFile = new ArrayList();
                GetNewFileName(strOldSetDir, strNewSetDir + "\\" + "Sound", ref m_arraySoundFile, ref arrayNewSoundFile);


                //SetupInfoにﾌｧｲﾙ名を新ﾌｧｲﾙ名に置き換えて戻す
                UpdateSetupInfo(si, ref arrayNewKbdFile, ref arrayNewAppFile, ref arrayNewImgFile, ref arrayNewSoundFile);


                // An empty file is created if none exists, so the writes that follow have a file
                // to work on.
                if (!File.Exists(strNewSetFile))
                {
                    ComApi.CreateEmptyFile(strNewSetFile);
                }
                //画面ｷｰﾎﾞｰﾄﾞ関連
                ComApi.OpeWriteLoadIniFile(strNewSetFile);
                ComApi.SaveSetupInfo(ref si, strNewSetFile, true);
                ComApi.OpeWriteIniFile(strNewSetFile);

                //画面ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ関連
                foreach (string[] strFile in arrayNewKbdFile)
                {
                    //OPE情報の取得・設定→ﾌｧｲﾙ出力
                    TransSetKbdInfo(sfv, strOldSetFile, strFile[1], strFile[0], strFile[2], ref arrayNewKbdFile, ref arrayNewAppFile, ref arrayNewImgFile, ref arrayNewSoundFile);
                }

                //ｱﾌﾟﾘｹｰｼｮﾝﾌｧｲﾙ関連
                foreach (string[] strFile in arrayNewAppFile)
                {
                    // Application entries carry no extension, so ".lnk" is appended to both source
                    // and destination.
                    if (File.Exists(strFile[1] + ".lnk"))
                    {
                        // File.Copy without overwrite throws if the destination exists; the catch
                        // then logs it and the remaining copies for this set file are skipped.
                        File.Copy(strFile[1] + ".lnk", strFile[2] + ".lnk");
                    }
                }

                //BMPﾌｧｲﾙ
                foreach (string[] strFile in arrayNewImgFile)
                {
                    if (File.Exists(strFile[1]))
                    {
                        File.Copy(strFile[1], strFile[2]);
                    }
                }

                //ｻｳﾝﾄﾞ(音)ﾌｧｲﾙ
                foreach (string[] strFile in arrayNewSoundFile)
                {
                    if (File.Exists(strFile[1]))
                    {
                        File.Copy(strFile[1], strFile[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
		}

		/// <summary>
		/// 新ﾌｧｲﾙ名にてiniをに更新する
		/// </summary>
		/// <param name="si">入力に対する出力ｾｯﾄ情報</param>
		/// <param name="arrayKbdFile">KBDﾌｧｲﾙ 新旧ﾌｧｲﾙ名</param>
		/// <param name="arrayAppFile">アプリファイル 新旧ファイル名</param>
		/// <param name="arrayImgFile">画像 新旧ﾌｧｲﾙ名</param>
		/// <param name="arraySoundFile">Sound 新旧ﾌｧｲﾙ名</param>
		private void UpdateSetupInfo(SetupInfo si, ref ArrayList arrayKbdFile, ref ArrayList arrayAppFile, ref ArrayList arrayImgFile, ref ArrayList arraySoundFile)
		{
			//KBDﾌｧｲﾙ
			for (Int32 i = 0; i < si.stScrKbdInfo.iEntryKbdNum; i++)
			{
				// Matches on the name as recorded in the old set, ignoring case, and stores just
				// the new file name (entry [3]), not a full path.
				foreach (string[] strFile in arrayKbdFile)
				{
					if (string.Compare(si.stScrKbdInfo.stsEntryKbdInfo[i].strName, strFile[0], true) == 0)
					{
						si.stScrKbdInfo.stsEntryKbdInfo[i].strName = strFile[3];
					}
				}
			}
			
		}

		/// <summary>
		/// 新ﾌｧｲﾙ名を作成し、ﾘｾｯﾄする
		/// </summary>
		/// <param name="arrayOld">元ﾌｧｲﾙ概要2次配列</param>
		/// <param name="arrayNew">新ﾌｧｲﾙ概要2次配列</param>
		private void GetNewFileName(string strOldSetDir, string strNewSubDir, ref ArrayList arrayOld, ref ArrayList arrayNew)
		{
            // Two passes: relative paths first, so they keep their names, then rooted paths, which
            // are renamed if they collide with a name already taken.
            try
            {
                string strOldPath;
                string strOldFileName;
                string[] strNewFile;
                for (int iCnt = 0; iCnt < arrayOld.Count; iCnt++)
                {
                    strOldPath = (string)arrayOld[iCnt];
                    strOldFileName = Path.GetFileName(strOldPath);
                    if (!Path.IsPathRooted(strOldPath))
                    {
                        // A relative path is resolved against the old folder for reading and keeps
                        // its file name in the new subfolder.
                        strNewFile = new string[] { strOldPath, strOldSetDir + "\\" + strOldPath, strNewSubDir + "\\" + strOldFileName, strOldFileName };
                        arrayNew.Add(strNewFile);
                    }
                }

                string strNewFileName;
                for (int iCnt = 0; iCnt < arrayOld.Count; iCnt++)
                {
                    strOldPath = (string)arrayOld[iCnt];
                    strOldFileName = Path.GetFileName(strOldPath);
                    if (Path.IsPathRooted(strOldPath))
                    {
                        bool bExist = false;
                        foreach (string[] strFile in arrayNew)
                        {
                            // The collision check is case-sensitive and also sees rooted entries
                            // added earlier in this pass.
                            if (strFile[3] == strOldFileName)
                            {
                                bExist = true;
                                break;
                            }
                        }

                        if (bExist)
                        {
                            DateTime dt = DateTime.Now;
                            // A colliding name gets a timestamp suffix in the pattern
                            // name_YYYYMMDDhhmmss.ext; e.g. a.bmp becomes a_ followed by the
                            // fourteen digits, then .bmp.
                            strNewFileName = string.Format("{0}_{1:D4}{2:D2}{3:D2}{4:D2}{5:D2}{6:D2}{7}", Path.GetFileNameWithoutExtension(strOldFileName), dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, Path.GetExtension(strOldFileName));
                        }
                        else
                        {
                            strNewFileName = strOldFileName;
                        }
                        // For rooted entries the recorded path is already the full source path, so
                        // it fills both the first and second slots.
                        strNewFile = new string[] { strOldPath, strOldPath, strNewSubDir + "\\" + strNewFileName, strNewFileName };
                        arrayNew.Add(strNewFile);
                    }
                }
            }
            catch (Exception ex)
            {
                ComApi.OutputEventLog(ex);
            }
		}
	}
}
