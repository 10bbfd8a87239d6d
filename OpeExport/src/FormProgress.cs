/*
 * Runs a set-file migration and export on a background thread, while a progress dialog shows how
 * far it has got and lets the user stop it. The three-argument constructor records the source
 * version, the old set file and the target archive. Load then starts ThreadTrans, which calls
 * TransSetData, and starts a 200 ms timer whose callback copies the worker's step counter into the
 * progress bar. TransSetData builds a dictionary and a fresh set folder in a temporary directory,
 * copies documents, rebuilds the setup data through TransSetupInfo, exports the result and deletes
 * the temporary directory. The worker and timer threads reach controls only through the delegate
 * fields passed to Invoke, and they poll m_bCancel, which the Cancel button or the window's close
 * command sets.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using OpeLib;

namespace OpeExport
{
    /// <summary>
    /// オペナビ設定ファイル移行処理
    /// </summary>
    public partial class FormProgress : Form
    {
        // デリゲート
        private GetProgressBarMaxDelegate dGetProgressBarMax;
        /// <summary>
        /// These delegates are what the worker thread and the timer thread hand to Invoke, so each
        /// progress-bar, button or close action runs on the form's UI thread instead of on the
        /// calling thread.
        /// </summary>
        private SetProgressBarMinMaxDelegate dSetProgressBarMinMax;
        private GetProgressBarValueDelegate dGetProgressBarValue;
        private SetProgressBarValueDelegate dSetProgressBarValue;
        private SetFormCloseDelegate dSetFormClose;
        private SetCancelButtonEnabledDelegate dSetCancelButtonEnabled;

        // タイマー定義
        private TimerCallback dTimerCallback;
        /// <summary>
        /// Thread-pool timer that fires TransTimer. It is created in Load and disposed in
        /// FormClosing, so callbacks stop once the form starts to close.
        /// </summary>
        private System.Threading.Timer m_clsTimer;

        // 処理停止フラグ
        private bool m_bCancel;

        // 処理経過数
        private int m_iStepCnt;

        // 登録キーボード移行フラグ
        private bool m_bTransKbdFile;

        // セットフォルダ情報
        private string m_strVer2_0Dir;
        /// <summary>
        /// These directory paths are stored by the five-argument constructor only; the export path
        /// in this class reads m_strSetFile and the directory derived from it instead.
        /// </summary>
        private string m_strExVer1_0Dir;
        private string m_strExVer2_0Dir;
        private string m_strExVer2_1Dir;
        private string m_strOutDir;

        // 変換情報
        private OpeLib._OpeVer m_sfv;
        /// <summary>
        /// Full path of the old set file; TransSetData takes its folder as the source set directory
        /// and its base name as the new set's name.
        /// </summary>
        private string m_strSetFile;
        private string m_strOpzFile;
        /// <summary>
        /// The four lists are cleared at the start of TransSetupInfo and hold the sub-file paths
        /// referenced by the old set, as given (relative or rooted), until GetNewFileName turns
        /// them into link arrays.
        /// </summary>
        private ArrayList m_arrayKbdFile;
        private ArrayList m_arrayAppFile;
        private ArrayList m_arrayImgFile;
        private ArrayList m_arraySoundFile;
        /// <summary>
        /// Worker thread running ThreadTrans; it is a background thread, so it cannot keep the
        /// process alive after the UI exits.
        /// </summary>
        private Thread m_clsThread;

        // コントロール
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Disabled once a stop has been requested, and WndProc relies on that state to ignore
        /// further close requests.
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ProgressBar progressBar;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormProgress(OpeLib._OpeVer sfv, string strSetFile, string strOpzFile)
        {
            // Same setup as the five-argument constructor, but records the inputs TransSetData
            // reads: the source version, the old set file and the output archive path.
            InitializeComponent();

            // デリゲート初期化
            this.dGetProgressBarMax = new GetProgressBarMaxDelegate(this.GetProgressBarMax);
            this.dSetProgressBarMinMax = new SetProgressBarMinMaxDelegate(this.SetProgressBarMinMax);
            this.dGetProgressBarValue = new GetProgressBarValueDelegate(this.GetProgressBarValue);
            this.dSetProgressBarValue = new SetProgressBarValueDelegate(this.SetProgressBarValue);
            this.dSetFormClose = new SetFormCloseDelegate(this.SetFormClose);
            this.dSetCancelButtonEnabled = new SetCancelButtonEnabledDelegate(this.SetCancelButtonEnabled);
            this.dTimerCallback = new TimerCallback(this.TransTimer);

            // 処理停止フラグ
            this.m_bCancel = false;

            // 登録キーボード移行フラグ
            this.m_bTransKbdFile = false;

            // 移行情報（オペナビVer2.1) 
            this.m_sfv = sfv;
            this.m_strSetFile = strSetFile;
            this.m_strOpzFile = strOpzFile;
            this.m_arrayKbdFile = new ArrayList();
            this.m_arrayAppFile = new ArrayList();
            this.m_arrayImgFile = new ArrayList();
            this.m_arraySoundFile = new ArrayList();

            // OK is the default; only ThreadTrans switches it to Cancel, when the stop flag was
            // raised or a step failed.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormProgress(string strVer2_0Dir, string strExVer1_0Dir, string strExVer2_0Dir, string strExVer2_1Dir, string strOutDir)
        {
            // Records the source and output directories; the lists are allocated here too, because
            // TransSetupInfo calls Clear on them without a null check.
            InitializeComponent();

            // デリゲート初期化
            this.dGetProgressBarMax = new GetProgressBarMaxDelegate(this.GetProgressBarMax);
            this.dSetProgressBarMinMax = new SetProgressBarMinMaxDelegate(this.SetProgressBarMinMax);
            this.dGetProgressBarValue = new GetProgressBarValueDelegate(this.GetProgressBarValue);
            this.dSetProgressBarValue = new SetProgressBarValueDelegate(this.SetProgressBarValue);
            this.dSetFormClose = new SetFormCloseDelegate(this.SetFormClose);
            this.dSetCancelButtonEnabled = new SetCancelButtonEnabledDelegate(this.SetCancelButtonEnabled);
            this.dTimerCallback = new TimerCallback(this.TransTimer);

            // 処理停止フラグ
            this.m_bCancel = false;

            // 登録キーボード移行フラグ
            this.m_bTransKbdFile = false;

            // 移行情報（オペナビ2_0, オペナビEx1_0) 
            this.m_strVer2_0Dir = strVer2_0Dir;
            this.m_strExVer1_0Dir = strExVer1_0Dir;
            this.m_strExVer2_0Dir = strExVer2_0Dir;
            this.m_strExVer2_1Dir = strExVer2_1Dir;
            this.m_strOutDir = strOutDir;

            this.m_arrayKbdFile = new ArrayList();
            this.m_arrayAppFile = new ArrayList();
            this.m_arrayImgFile = new ArrayList();
            this.m_arraySoundFile = new ArrayList();

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// [閉じる]×ボタン制御
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // メッセージ取得
            if (m.Msg == OpeLib.ComMsg.WM_SYSCOMMAND)
            {
                // Only the system close command is intercepted, and it never reaches base.WndProc,
                // so the title-bar close button cannot close the form directly; the form closes
                // only when the worker calls SetFormClose.
                if (m.WParam.ToInt32() == OpeLib.ComMsg.SC_CLOSE)
                {
                    // [取消]ボタン無効
                    if (!this.buttonCancel.Enabled)
                    {
                        // A stop is already pending, so a repeated close request is dropped.
                        return;
                    }

                    // 処理停止フラグをON
                    this.m_bCancel = true;

                    // [取消]ボタン無効
                    this.buttonCancel.Enabled = false;
                }
                else
                {
                    // デフォルト処理
                    base.WndProc(ref m);
                }
            }
            else
            {
                // デフォルト処理
                base.WndProc(ref m);
            }
        }

        // ロード
        private void FormProgress_Load(object sender, EventArgs e)
        {
            try
            {
                // Maps the Esc key to the Cancel button, so Esc raises the same stop request as a
                // click.
                this.CancelButton = this.buttonCancel;

                // The worker starts before the timer; TransTimer returns early while m_iStepCnt is
                // at or above the bar maximum, so either start order works.
                this.m_clsThread = new System.Threading.Thread(new ThreadStart(ThreadTrans));
                this.m_clsThread.IsBackground = true;
                this.m_clsThread.Start();

                // Due time 0 and period 200 ms: the first tick runs at once and the next ones
                // every 200 ms until FormClosing disposes the timer.
                this.m_clsTimer = new System.Threading.Timer(this.dTimerCallback, null, 0, 200);
            }
            catch (Exception er)
            {
                // If the thread or the timer cannot be started, the error is logged and the dialog
                // closes with the OK result set in the constructor.
                OpeLib.ComApi.OutputEventLog(er);

                this.Close();
            }
        }

        //
        // クローズ
        //
        private void FormProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // タイマー破棄
            if (this.m_clsTimer != null)
            {
                // Disposing stops further ticks, but a callback already queued can still run;
                // TransTimer's empty catch absorbs the Invoke failure it then meets on a closing
                // form.
                this.m_clsTimer.Dispose();
                this.m_clsTimer = null;
            }
        }

        // [この項目を取り消す]ボタン応答
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // 処理停止フラグをON
            this.m_bCancel = true;

            // [取消]ボタン無効
            this.buttonCancel.Enabled = false;
        }

        // タイマー処理
        public void TransTimer(object state)
        {
            // Runs on a thread-pool thread every 200 ms. It keeps the bar in step with m_iStepCnt,
            // which only the worker changes, and during the keyboard-file phase it makes the bar
            // move even when the count has not changed.
            try
            {
                // プログレスバー最大値取得
                int iMax = (int)this.Invoke(dGetProgressBarMax);
                // Once the count has reached the maximum there is nothing left to show. This also
                // covers ticks that arrive before ThreadTrans has set the range.
                if (this.m_iStepCnt >= iMax)
                {
                    return;
                }

                // プログレスバー現在値取得
                int iValue = (int)this.Invoke(this.dGetProgressBarValue);
                // If the bar lags behind the count it is moved up to it. If they already match
                // while keyboard files are being converted, the bar is pushed 3 ahead, so the next
                // tick finds a mismatch and pulls it back: with a count of 40 the value goes 43,
                // 40, 43, 40 on successive ticks.
                if (this.m_iStepCnt != iValue)
                {
                    // プログレスバー現在値設定
                    this.Invoke(this.dSetProgressBarValue, this.m_iStepCnt);
                }
                else
                {
                    // キーボードファイル移行
                    if (this.m_bTransKbdFile)
                    {
                        // プログレスバー現在値設定
                        this.Invoke(this.dSetProgressBarValue, this.m_iStepCnt + 3);
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        //
        // スレッド処理
        //
        private void ThreadTrans()
        {
            // Worker body: sets the bar range, runs the whole migration and closes the form. Every
            // UI action goes through Invoke because this is not the UI thread.
            try
            {
                Program.OutputLog("スレッド処理開始");

                // プログレスバー設定
                this.Invoke(this.dSetProgressBarMinMax, 0, 100);
                // The step counter starts from zero for each run; CountUpProgressBar advances it
                // and TransTimer reads it.
                this.m_iStepCnt = 0;

                // セットデータ移行
                TransSetData();

                // 終了判定
                DialogResult dr = DialogResult.OK;
                // Because every stage checks the flag before it starts, a run stopped part way
                // still returns here normally and ends as Cancel.
                if (this.m_bCancel)
                {
                    dr = System.Windows.Forms.DialogResult.Cancel;
                }

                // The dialog result is decided only by the cancel flag. A failure that escapes
                // the steps closes the form with Cancel in the catch below.
                this.Invoke(this.dSetFormClose, dr);

                // Reached only when TransSetData returned without throwing.
                Program.OutputLog("スレッド処理終了");

            }
            catch (Exception er)
            {
                // TransSetData and TransSetupInfo log and rethrow, so a failing step ends up here
                // after the temporary directory has been removed.
                OpeLib.ComApi.OutputEventLog(er);

                try
                {
                    // The form may already be gone, so the failure to close it is swallowed and
                    // cannot escape the thread.
                    this.Invoke(this.dSetFormClose, DialogResult.Cancel);
                }
                catch (Exception)
                {
                }
            }
        }

        //
        // プログレスバーのステップを進める
        //
        private void CountUpProgressBar()
        {
            // プログレスバー最大値取得
            int iMax = (int)this.Invoke(this.dGetProgressBarMax);
            // Wrap-around: if earlier calls pushed the count to or past the maximum, it restarts
            // at 0, so the bar starts filling again instead of getting stuck at full.
            if (this.m_iStepCnt >= iMax)
            {
                this.m_iStepCnt = 0;
            }

            // プログレスバー現在値設定
            this.Invoke(this.dSetProgressBarValue, (this.m_iStepCnt + FormProgress.STEPNUM));
            // The bar is set to the new value before the counter moves, so TransTimer, comparing
            // the two, sees no gap and leaves the bar alone.
            this.m_iStepCnt += FormProgress.STEPNUM;
        }

        //
        // プログレスバー 
        //
        private int GetProgressBarMax()
        {
            return this.progressBar.Maximum;
        }
        private void SetProgressBarMinMax(int iMin, int iMax)
        {
            // Minimum is set before Maximum; with the range 0 to 100 used by ThreadTrans, neither
            // assignment is below the other bound at the moment it is made.
            this.progressBar.Minimum = iMin;
            this.progressBar.Maximum = iMax;
        }
        private int GetProgressBarValue()
        {
            return this.progressBar.Value;
        }
        private void SetProgressBarValue(int iValue)
        {
            try
            {
                // The ProgressBar setter throws for values outside Minimum to Maximum, such as the
                // count plus 3 that TransTimer may send near the top. Such a value is logged and
                // the bar keeps its old position.
                this.progressBar.Value = iValue;
            }
            catch (Exception er)
            {
                OpeLib.ComApi.OutputEventLog(er);
            }
        }

        //
        // フォームクローズ
        //
        private void SetFormClose(DialogResult dr)
        {
            try
            {
                // The result is set before Close, so the code that showed the dialog reads this
                // value, not the OK set in the constructor.
                this.DialogResult = dr;

                Close();
            }
            catch (Exception er)
            {
                OpeLib.ComApi.OutputEventLog(er);
            }
        }

        //
        // [中止]ボタン有効/無効
        //
        private void SetCancelButtonEnabled(bool bEnabled)
        {
            try
            {
                // Used through Invoke from the worker side, like the other delegate targets; a
                // failure is logged and the button keeps its state.
                this.buttonCancel.Enabled = bEnabled;
            }
            catch (Exception er)
            {
                OpeLib.ComApi.OutputEventLog(er);
            }
        }

        // ******************************************
        // ファイル変換
        // ******************************************

        //
        // セットデータ移行     
        //
        private void TransSetData()
        {
            // Each stage below runs only if no stop was requested before it, and the progress bar
            // advances once per stage reached, seven times on a full run.
            Program.OutputLog("セットデータ移行処理開始");

            // 出力ディレクトリ
            string strOutDir = string.Empty;

            // The catch removes the temporary directory and rethrows, so ThreadTrans still closes
            // the form with Cancel and no temporary tree is left behind.
            try
            {
                // 入力セット情報
                string strOldSetDir = Path.GetDirectoryName(this.m_strSetFile);

                // 一時ディレクトリ取得
                strOutDir = OpeLib.ComApi.GetOpeTempDir();
                // When no temporary directory name is available, nothing is built or exported, yet
                // the method returns normally and the run ends as OK.
                if (!string.IsNullOrEmpty(strOutDir))
                {
                    // 一時ディレクトリ作成
                    Directory.CreateDirectory(strOutDir);

                    // プログレスバー更新
                    CountUpProgressBar();

                    // 辞書ファイル作成
                    Program.OutputLog("辞書ファイル作成処理開始");
                    // The dictionary is built at the top of the temporary directory first, because
                    // the set folder it is copied into is created only in the next stage.
                    string strTempDicFile = strOutDir + "\\OpnvKW.dic";
                    // TransDic logs and swallows its own errors and may write no file, so the copy
                    // stage checks that the file exists.
                    TransDic(this.m_sfv, strOldSetDir, strTempDicFile);
                    Program.OutputLog("辞書ファイル作成処理終了");

                    // 処理中止判定
                    if (!this.m_bCancel)
                    {
                        // プログレスバー更新
                        CountUpProgressBar();

                        // セットファイル名
                        string strSetName = Path.GetFileNameWithoutExtension(this.m_strSetFile);

                        // 一時セットフォルダ
                        string strTempSetDir = strOutDir + "\\" + strSetName;

                        // 一時セットファイル
                        string strTempSetFile = strTempSetDir + "\\" + strSetName + ".ope";

                        // セットフォルダ初期化
                        Program.OutputLog("セットディレクトリ初期化処理開始");
                        InitSetDir(strTempSetDir);
                        Program.OutputLog("セットディレクトリ初期化処理終了");

                        // 処理中止判定
                        if (!this.m_bCancel)
                        {
                            // プログレスバー更新
                            CountUpProgressBar();

                            // 辞書ファイル移行
                            Program.OutputLog("辞書ファイル移行処理開始");
                            // The dictionary file exists only when TransDic found an old word file
                            // to convert; otherwise the new set gets no OpnvKW.dic.
                            if (File.Exists(strTempDicFile))
                            {
                                // Overwrite is allowed, and the Dictionary folder already exists
                                // because InitSetDir ran in the previous stage.
                                string strNewDicFile = strTempSetDir + "\\Dictionary\\OpnvKW.dic";
                                File.Copy(strTempDicFile, strNewDicFile, true);
                            }
                            Program.OutputLog("辞書ファイル移行処理終了");

                            // 処理中止判定
                            if (!this.m_bCancel)
                            {
                                // プログレスバー更新
                                CountUpProgressBar();

                                // ドキュメントファイル移行
                                Program.OutputLog("ドキュメントファイル移行処理開始");
                                // Documents are carried over only for the two EX versions; for the
                                // other versions the Document folder stays empty.
                                if ((m_sfv == OpeLib._OpeVer.EX2_0) || (m_sfv == OpeLib._OpeVer.EX2_1))
                                {
                                    // ドキュメントフォルダ
                                    string strDocDir = new Uri(new Uri(strOldSetDir + "\\"), @"..\DOC").LocalPath;
                                    // The trailing backslash makes the Uri treat the set folder as
                                    // a directory, so "..\DOC" points to its sibling: C:\Old\SET
                                    // gives C:\Old\DOC. Without it the base would be C:\Old and
                                    // the result would be C:\DOC.
                                    if (Directory.Exists(strDocDir))
                                    {
                                        // ドキュメントファイル一覧
                                        string[] files = System.IO.Directory.GetFiles(strDocDir);
                                        foreach (string strOldDocFile in files)
                                        {
                                            // ドキュメントファイルコピー
                                            string strNewDocFile = strTempSetDir + "\\Document\\" + System.IO.Path.GetFileName(strOldDocFile);
                                            System.IO.File.Copy(strOldDocFile, strNewDocFile, true);

                                            // 処理中止判定
                                            if (this.m_bCancel)
                                            {
                                                // A stop request is checked after each file, so at
                                                // most one more file is copied once the flag is
                                                // raised.
                                                break;
                                            }
                                        }
                                    }
                                }
                                Program.OutputLog("ドキュメントファイル移行処理終了");

                                // 処理中止判定
                                if (!this.m_bCancel)
                                {
                                    // プログレスバー更新
                                    CountUpProgressBar();

                                    // 設定ファイル情報移行
                                    Program.OutputLog("設定ファイル情報移行処理開始");
                                    // Reads the old set file, writes the new .ope file in the
                                    // temporary set folder, and copies the sub-files it
                                    // references; it also advances the bar on its own.
                                    TransSetupInfo(this.m_sfv, strOldSetDir, this.m_strSetFile, strTempSetDir, strTempSetFile);
                                    Program.OutputLog("設定ファイル情報移行処理終了");

                                    // 処理中止判定
                                    if (!this.m_bCancel)
                                    {
                                        // プログレスバー更新
                                        CountUpProgressBar();

                                        // エクスポート処理
                                        Program.OutputLog("エクスポート処理開始");
                                        // Packs the finished temporary set into the output
                                        // archive; after this the temporary tree is deleted,
                                        // whether or not a stop happened earlier.
                                        OpeLib.ComApi.ExportSetFile(strTempSetFile, this.m_strOpzFile);
                                        Program.OutputLog("エクスポート処理終了");

                                        // プログレスバー更新
                                        CountUpProgressBar();
                                    }
                                }
                            }
                        }
                    }

                    // 一時ディレクトリ削除
                    Directory.Delete(strOutDir, true);
                }
            }
            catch (Exception er)
            {
                OpeLib.ComApi.OutputEventLog(er);

                // 一時ディレクトリ削除
                if (Directory.Exists(strOutDir))
                {
                    // Deleting with recursive true removes the partly built set and dictionary
                    // along with the directory.
                    Directory.Delete(strOutDir, true);
                }

                // Rethrowing keeps the original exception, so ThreadTrans's catch sees the failure
                // and closes the form with Cancel.
                throw;
            }

            Program.OutputLog("セットデータ移行処理終了");
        }

        // セットフォルダ初期化
        private void InitSetDir(string strSetDir)
        {
            // CreateDirectory also creates any missing parents, so this first call creates the set
            // folder itself; later stages copy into these six folders without creating them.
            Directory.CreateDirectory(strSetDir + "\\Application");
            Directory.CreateDirectory(strSetDir + "\\Dictionary");
            Directory.CreateDirectory(strSetDir + "\\Document");
            Directory.CreateDirectory(strSetDir + "\\Image");
            Directory.CreateDirectory(strSetDir + "\\KeyBoard");
            Directory.CreateDirectory(strSetDir + "\\Sound");
        }

        // ******************************************
        // 辞書情報取得
        // ******************************************

        // 辞書ファイル作成
        private void TransDic(OpeLib._OpeVer sfv, string strOldSetDir, string strNewDicFile)
        {
            try
            {
                // All four listed versions are handled the same way; any other version writes no
                // dictionary.
                switch (sfv)
                {
                    case OpeLib._OpeVer.VER2_0:
                    case OpeLib._OpeVer.EX1_0:
                    case OpeLib._OpeVer.EX2_0:
                    case OpeLib._OpeVer.EX2_1:
                        // iWordScore ends up as the highest score in the base dictionary (0 if
                        // that file is missing or empty). bFlag records whether any converted old
                        // word goes over the score ceiling.
                        int iWordScore = 0;
                        bool bFlag = false;

                        ArrayList oldDicWordInfoAL = new ArrayList();

                        // 基本辞書情報取得
                        string strBaseDir = OpeLib.ComApi.GetOpeProgramFilesPath();
                        // The base dictionary comes from the program's default set; its words fill
                        // the remaining room after the converted words.
                        string strBaseDicFile = strBaseDir + "\\Set\\Default\\Dictionary\\OpnvKW.dic";
                        if (File.Exists(strBaseDicFile))
                        {
                            // Lines are comma separated: word, reading, score and at least one
                            // more field, which is not used. Empty lines and lines starting with #
                            // are skipped before Substring, so Substring never sees an empty
                            // string.
                            string[] strRow = File.ReadAllLines(strBaseDicFile);
                            foreach (string strWord in strRow)
                            {
                                // 空白またはコメント行はスキップ
                                if (strWord == string.Empty)
                                {
                                    continue;
                                }
                                else if (strWord.Substring(0, 1) == "#")
                                {
                                    continue;
                                }

                                string[] strWordInfo = strWord.Split(',');
                                if (strWordInfo.Length >= 4)
                                {
                                    DicWordInfo dicWordInfo = default(DicWordInfo);
                                    dicWordInfo.strWord = strWordInfo[0];
                                    dicWordInfo.strRead = strWordInfo[1];
                                    // A score that is not a number throws here. The outer catch
                                    // logs it and ends TransDic without writing a file, and the
                                    // migration goes on without a new dictionary.
                                    dicWordInfo.iScore = int.Parse(strWordInfo[2]);
                                    dicWordInfo.iDicType = 0;
                                    oldDicWordInfoAL.Add(dicWordInfo);

                                    // Tracks the top base score, which later becomes the offset
                                    // added to each old-file score.
                                    if (iWordScore < dicWordInfo.iScore)
                                    {
                                        iWordScore = dicWordInfo.iScore;
                                    }
                                }
                            }
                        }

                        // Converted words from the old word file are kept apart from the base
                        // words so that they can be given priority when the list is cut down.
                        ArrayList newDicWordInfoAL = new ArrayList();

                        // 旧ひらがなキーボード辞書情報取得
                        string strOldDicFile = new Uri(new Uri(strOldSetDir + "\\"), @"..\SYS\Dic").LocalPath
                                                 + "\\Openavi.wrd";
                        // No output file is written unless this old word file exists, even if the
                        // base dictionary was read.
                        if (File.Exists(strOldDicFile))
                        {
                            // The old dictionary is read with the Japanese ANSI code page (932), not
                            // UTF-8, which the default overload of ReadAllLines would assume.
                            string[] strRow = ReadOldDicLines(strOldDicFile);
                            foreach (string strWord in strRow)
                            {
                                // 空白はスキップ
                                if (strWord == string.Empty)
                                {
                                    continue;
                                }

                                // Old lines are space separated, with score at index 1, reading at
                                // index 2 and word at index 3. Index 0 is not used, and lines with
                                // fewer than four fields are skipped.
                                string[] strWordInfo = strWord.Split(' ');
                                if (strWordInfo.Length >= 4)
                                {
                                    DicWordInfo dicWordInfo = default(DicWordInfo);
                                    // The word and its reading are taken from the old line; the
                                    // reading is passed through ToWideHiragana before being
                                    // stored.
                                    dicWordInfo.strWord = strWordInfo[3];
                                    dicWordInfo.strRead = ToWideHiragana(strWordInfo[2]);
                                    // The offset lifts each old word above every base word: with a
                                    // top base score of 500, an old score of 20 becomes 520.
                                    dicWordInfo.iScore = int.Parse(strWordInfo[1]) + iWordScore;
                                    dicWordInfo.iDicType = 0;
                                    newDicWordInfoAL.Add(dicWordInfo);
                                    // Only converted words can set the flag, but when it is set,
                                    // every kept word is halved, base words included, so their
                                    // order is kept.
                                    if (dicWordInfo.iScore > ComDefine.MAX_CNT_DIC_SCORE)
                                    {
                                        bFlag = true;
                                    }
                                }
                            }

                            // スコアの高い順に並べ替え
                            oldDicWordInfoAL.Sort(new DicWordInfoComparer());
                            // Both lists are sorted with the same comparer before they are cut, so
                            // the trimming keeps the entries that sort first.
                            newDicWordInfoAL.Sort(new DicWordInfoComparer());

                            // 3000語に絞る
                            ArrayList ownDicWordInfoAL = new ArrayList();
                            // Converted old words are taken first, up to the word limit; base
                            // words only fill the room left afterwards.
                            for (int i = 0; i < newDicWordInfoAL.Count; i++)
                            {
                                if (ownDicWordInfoAL.Count >= ComDefine.MAX_CNT_BASEDIC_WORD)
                                {
                                    break;
                                }

                                ownDicWordInfoAL.Add(newDicWordInfoAL[i]);
                            }

                            // If the old file alone reached the limit, no base word is added at
                            // all.
                            for (int i = 0; i < oldDicWordInfoAL.Count; i++)
                            {
                                if (ownDicWordInfoAL.Count >= ComDefine.MAX_CNT_BASEDIC_WORD)
                                {
                                    break;
                                }

                                ownDicWordInfoAL.Add(oldDicWordInfoAL[i]);
                            }

                            // スコアが32000を超えるかもしれない場合は半分にする
                            if (bFlag)
                            {
                                for (int i = 0; i < ownDicWordInfoAL.Count; i++)
                                {
                                    // 2で割る
                                    DicWordInfo dicWordInfo = (DicWordInfo)ownDicWordInfoAL[i];
                                    // Integer division: 33001 becomes 16500 and an odd score loses
                                    // its half. Halving is done once, so a score above twice the
                                    // ceiling would stay above it.
                                    dicWordInfo.iScore = dicWordInfo.iScore / 2;
                                    ownDicWordInfoAL[i] = dicWordInfo;
                                }
                            }

                            // 辞書ファイル出力
                            StreamWriter sWriter = File.CreateText(strNewDicFile);
                            // Each output line has the base dictionary's comma layout: word,
                            // reading, score and a dictionary type that is always 0.
                            foreach (DicWordInfo dicWordInfo in ownDicWordInfoAL)
                            {
                                // Fields are written as they are, so a comma inside a word or
                                // reading would add an extra field to the line.
                                string strWordInfo = string.Format("{0},{1},{2},{3}",
                                                    dicWordInfo.strWord,
                                                    dicWordInfo.strRead,
                                                    dicWordInfo.iScore.ToString(),
                                                    dicWordInfo.iDicType.ToString());
                                sWriter.WriteLine(strWordInfo);
                            }
                            sWriter.Close();
                        }
                        // The written file contains the kept words in list order: converted words
                        // first, then base words.
                        break;
                }
            }
            catch (Exception er)
            {
                // Any failure, such as an unreadable file or a bad number, is only logged and
                // never reaches TransSetData, which then finds no dictionary to copy or uses what
                // was written.
                OpeLib.ComApi.OutputEventLog(er);
            }

        }

        // ******************************************
        // 設定情報取得
        // ******************************************

        // 設定ファイル情報移行
        private void TransSetupInfo(OpeLib._OpeVer sfv,
                                     string strOldSetDir,
                                     string strOldSetFile,
                                     string strNewSetDir,
                                     string strNewSetFile)
        {
            // Converts the old set into a new SetupInfo, lists and renames the sub-files it uses,
            // saves the .ope file, then converts keyboard files and copies the other sub-files. A
            // stop request is checked between these stages.
            try
            {
                // 格納ファイル情報初期化
                this.m_arrayKbdFile.Clear();
                this.m_arrayAppFile.Clear();
                this.m_arrayImgFile.Clear();
                this.m_arraySoundFile.Clear();

                // 新SetupInfo情報
                SetupInfo newSetupInfo = new SetupInfo();
                // The SetupInfo is allocated and initialized before any Trans call fills a part of
                // it.
                ComApi.AllocSetupInfo(ref newSetupInfo);
                ComApi.InitSetupInfo(ref newSetupInfo, string.Empty);

                // 処理中止判定
                if (this.m_bCancel)
                {
                    return;
                }

                // プログレスバー更新
                CountUpProgressBar();

                // Each Trans call fills one part of newSetupInfo from the old set; the keyboard
                // part also receives the whole SetupInfo.
                Program.OutputLog("SetupInfo 情報収集開始");

                // 入力インジケータ情報
                TransInputInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stInputInfo);

                // スキャン情報
                TransScanInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stScanInfo);

                // キーボード設定
                TransScrKbdInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stScrKbdInfo, ref newSetupInfo);

                // キーボード座標情報
                TransKbdPosInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stKbdPosInfo);

                // キーボード色情報
                TransKbdColorInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stKbdColorInfo);

                // アプリケーションボタン配置情報
                TransAppInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stAppInfo);

                // 支援文字情報
                TransAdvInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stAssistWordInfo);

                // インジケータ情報
                TransIndicatorInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stIndicatorInfo);

                // 音声情報
                TransVoiceInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stVoiceInfo);

                // フォーカス情報
                TransFocusInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stFocusInfo);

                // 確定時効果音情報
                TransSoundEffectInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stSoundEffectInfo);

                // 読み上げ情報オペナビVer2_0で追加
                TransReadInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stReadInfo);

                // ポインタ情報オペナビVer2_0で追加
                TransPointerInfo(sfv, strOldSetDir, strOldSetFile, ref newSetupInfo.stPointerInfo);

                Program.OutputLog("SetupInfo 情報収集終了");

                // 処理中止判定
                if (this.m_bCancel)
                {
                    return;
                }

                // プログレスバー更新
                CountUpProgressBar();

                // キーボードファイルからリンクファイル情報取得
                Program.OutputLog("登録キーボードファイルからサブファイル情報収集開始");
                // The loop runs by the keyboard count stored in the setup data and indexes
                // m_arrayKbdFile directly, so the list must hold at least that many paths when
                // this runs.
                for (int i = 0; i < newSetupInfo.stScrKbdInfo.iEntryKbdNum; i++)
                {
                    // GetSubFileFromKbdFile is given each listed keyboard file to collect the
                    // sub-files that keyboard uses.
                    string strKbdFile = (string)this.m_arrayKbdFile[i];
                    GetSubFileFromKbdFile(sfv, strOldSetDir, strKbdFile);
                }
                Program.OutputLog("登録キーボードファイルからサブファイル情報収集終了");

                // 処理中止判定
                if (this.m_bCancel)
                {
                    return;
                }

                // プログレスバー更新
                CountUpProgressBar();

                // 格納ファイル名取得
                Program.OutputLog("サブファイル情報から格納ファイル情報取得開始");
                ArrayList arrayKbdLink = new ArrayList();
                // Keyboards, images and sounds resolve against the old set folder; application
                // buttons resolve against the APP folder next to it.
                GetNewFileName(strOldSetDir, strNewSetDir + "\\KeyBoard", ref this.m_arrayKbdFile, ref arrayKbdLink);

                ArrayList arrayAppLink = new ArrayList();
                // Same sibling lookup as for DOC: C:\Old\SET gives C:\Old\APP.
                string strOldAppDir = new Uri(new Uri(strOldSetDir + "\\"), @"..\APP").LocalPath;
                GetNewFileName(strOldAppDir, strNewSetDir + "\\Application", ref this.m_arrayAppFile, ref arrayAppLink);

                ArrayList arrayImgLink = new ArrayList();
                // Each call adds one four-part array per listed file to its link list; the member
                // lists keep their original entries.
                GetNewFileName(strOldSetDir, strNewSetDir + "\\Image", ref this.m_arrayImgFile, ref arrayImgLink);

                ArrayList arraySndLink = new ArrayList();
                GetNewFileName(strOldSetDir, strNewSetDir + "\\Sound", ref this.m_arraySoundFile, ref arraySndLink);
                Program.OutputLog("サブファイル情報から格納ファイル情報取得終了");

                // プログレスバー更新
                CountUpProgressBar();

                // 重複しているキーボードファイル名を変更
                CheckDuplication(_CheckType.KBD, ref arrayKbdLink);

                // 処理中止判定
                if (this.m_bCancel)
                {
                    return;
                }

                // 重複している画像ファイル名を変更
                CheckDuplication(_CheckType.IMG, ref arrayImgLink);

                // 処理中止判定
                if (this.m_bCancel)
                {
                    return;
                }

                // 重複している効果音ファイル名を変更
                CheckDuplication(_CheckType.SOUND, ref arraySndLink);

                // 処理中止判定
                if (this.m_bCancel)
                {
                    return;
                }

                Program.OutputLog("SetupInfo 情報更新(格納ファイル名)開始");
                // Only the keyboard links are used here: the entry names in the setup data are
                // replaced before it is saved.
                UpdateSetupInfo(  newSetupInfo,
                                        ref arrayKbdLink,       // キーボード
                                        ref arrayAppLink,       // アプリケーションボタン
                                        ref arrayImgLink,       // 画像
                                        ref arraySndLink);      // 効果音
                Program.OutputLog("SetupInfo 情報更新(格納ファイル名)終了");

                // 処理中止判定
                if (this.m_bCancel)
                {
                    return;
                }

                // プログレスバー更新
                CountUpProgressBar();

                // オペナビ設定ファイル保存
                Program.OutputLog("オペナビ設定ファイル保存開始");
                // The file must exist before the ini write calls are made.
                if (!File.Exists(strNewSetFile))
                {
                    ComApi.CreateEmptyFile(strNewSetFile);
                }
                // The load call, the save and the write call run in this order around
                // SaveSetupInfo and all target the same new .ope file.
                ComApi.OpeWriteLoadIniFile(strNewSetFile);
                ComApi.SaveSetupInfo(ref newSetupInfo, strNewSetFile, true);
                ComApi.OpeWriteIniFile(strNewSetFile);
                Program.OutputLog("オペナビ設定ファイル保存終了");

                // 処理中止判定
                if (this.m_bCancel)
                {
                    return;
                }

                // プログレスバー更新
                CountUpProgressBar();

                Program.OutputLog("キーボードファイル移行開始");
                // While this flag is set, TransTimer moves the bar back and forth so that the long
                // keyboard phase still shows activity.
                this.m_bTransKbdFile = true;
                foreach (string[] ps in arrayKbdLink)
                {
                    // Each link passes its source path, original name and destination path to
                    // TransSetKbdInfo, together with all four link lists so that names inside the
                    // keyboard can be resolved.
                    TransSetKbdInfo(sfv, strOldSetFile, ps[1], ps[0], ps[2],
                                        ref arrayKbdLink,
                                        ref arrayAppLink,
                                        ref arrayImgLink,
                                        ref arraySndLink);

                    // 処理中止判定
                    if (this.m_bCancel)
                    {
                        return;
                    }
                }
                // A stop inside the loop returns before this reset, so the flag then stays set
                // until the form closes.
                this.m_bTransKbdFile = false;
                Program.OutputLog("キーボードファイル移行終了");

                // 処理中止判定
                if (this.m_bCancel)
                {
                    return;
                }

                // プログレスバー更新
                CountUpProgressBar();
                // The six extra steps jump the bar forward after the keyboard phase, which has no
                // per-file steps of its own.
                CountUpProgressBar();
                CountUpProgressBar();
                CountUpProgressBar();
                CountUpProgressBar();
                CountUpProgressBar();

                // Keyboard files are not copied here because TransSetKbdInfo produced them above.
                Program.OutputLog("サブファイルコピー(キーボードファイル除く)開始");

                // アプリケーションボタン
                foreach (string[] ps in arrayAppLink)
                {
                    // Application entries carry no extension, so .lnk is added to both the source
                    // and the destination paths.
                    if (System.IO.File.Exists(ps[1] + ".lnk"))
                    {
                        // Sources that are missing are skipped; without an overwrite flag, a
                        // destination that already exists throws, and the rethrow below ends the
                        // run as Cancel.
                        System.IO.File.Copy(ps[1] + ".lnk", ps[2] + ".lnk");
                    }
                }

                // 画像
                foreach (string[] ps in arrayImgLink)
                {
                    if (System.IO.File.Exists(ps[1]))
                    {
                        // Same rule as for application links: missing sources are skipped and an
                        // existing destination raises an exception.
                        System.IO.File.Copy(ps[1], ps[2]);
                    }
                }

                // 効果音
                foreach (string[] ps in arraySndLink)
                {
                    // ファイルが存在しないときはスキップ
                    if (System.IO.File.Exists(ps[1]))
                    {
                        // Each sound is copied from its resolved source to the Sound folder of the
                        // new set.
                        System.IO.File.Copy(ps[1], ps[2]);
                    }
                }
                Program.OutputLog("サブファイルコピー(キーボードファイル除く)終了");

                // プログレスバー更新
                CountUpProgressBar();

            }
            catch (Exception er)
            {
                OpeLib.ComApi.OutputEventLog(er);
                // Logged here, then rethrown so that TransSetData removes the temporary directory
                // and the run ends as Cancel.
                throw;
            }

        }

        // 更新SetupInfo情報
        private void UpdateSetupInfo(SetupInfo si,
                                     ref ArrayList arrayKbdFile,
                                     ref ArrayList arrayAppFile,
                                     ref ArrayList arrayImgFile,
                                     ref ArrayList arraySoundFile)
        {
            // Each registered keyboard name is compared, ignoring case, with the original names in
            // the link list. A match is replaced by the link's bare file name, so "SUB\ABC.kbd"
            // becomes "ABC.kbd". The entry array is shared with the caller's SetupInfo, so the
            // change is saved.
            for (int iKbdCnt = 0; iKbdCnt < si.stScrKbdInfo.iEntryKbdNum; iKbdCnt++)
            {
                foreach (string[] psKbdFile in arrayKbdFile)
                {
                    if (string.Compare(si.stScrKbdInfo.stsEntryKbdInfo[iKbdCnt].strName, psKbdFile[0], true) == 0)
                    {
                        // All links are checked, so if two links match the same entry, the last
                        // match wins.
                        si.stScrKbdInfo.stsEntryKbdInfo[iKbdCnt].strName = psKbdFile[3];
                    }
                }
            }
        }

        // 格納ファイル名取得
        private void GetNewFileName(string strOldSetDir, string strNewSubDir, ref ArrayList arrayOld, ref ArrayList arrayNew)
        {
            // Builds one four-part link array per listed file, in list order, so a link's position
            // matches its entry in the source list.
            try
            {
                for (int pCnt = 0; pCnt < arrayOld.Count; pCnt++)
                {
                    // 旧ファイル名　ex.ABC.lnk, ABC.bmp
                    string strOldFile = (string)arrayOld[pCnt];
                    string strFileName = Path.GetFileName(strOldFile);

                    // 資源ファイル名
                    string strSrcFile = string.Empty;
                    // Rooted paths are used as given; other paths are joined to the base folder.
                    // With base C:\Old\SET, "SYM\A.bmp" gives C:\Old\SET\SYM\A.bmp, and its
                    // destination is the target folder plus "A.bmp", because only the file name is
                    // kept.
                    if (Path.IsPathRooted(strOldFile))
                    {
                        // ファイル名がルートディレクトリから指定されていたら
                        strSrcFile = strOldFile;
                    }
                    else
                    {
                        strSrcFile = strOldSetDir + "\\" + strOldFile;
                    }

                    // ○ファイル名      ex.ABC.lnk, ABC.bmp
                    // ○資源ファイル名  ex.OldSetDir\Symbol\ABC.lnk,  OldSetDir\Symbol\ABC.bmp
                    // ○格納ファイル名① ex.NewSetDir\Symbol\ABC.lnk, NewSetDir\Symbol\ABC.bmp
                    // ○格納ファイル名② ex.NewSetDir\Symbol\ABC_1.lnk, NewSetDir\Symbol\ABC_1.bmp
                    // ○格納ファイル名③ ex.NewSetDir\Symbol\ABC_2.lnk, NewSetDir\Symbol\ABC_2.bmp
                    string[] strNew = new string[4] { strOldFile, // [0] ex.XXX.lnk, XXX.bmp
                                                       strSrcFile, // [1] ex.OldSetDir\Symbol\XXX.lnk,  OldSetDir\Symbol\XXX.bmp
                                                       strNewSubDir + "\\" + strFileName, // [2] ex.NewSetDir\Symbol\XXX.lnk, NewSetDir\Symbol\ABC.bmp
                                                       strFileName}; // [3]
                    // [0]ファイル名はSetupInfoとの比較に使用
                    // [1]コピーならコピー元
                    // [2]コピー先

                    // 格納情報追加
                    arrayNew.Add(strNew);
                }
            }
            catch (Exception er)
            {
                // An invalid path ends the loop; the error is logged and not rethrown, so the
                // caller continues with only the links built before it.
                OpeLib.ComApi.OutputEventLog(er);
            }

        }
    }
}
