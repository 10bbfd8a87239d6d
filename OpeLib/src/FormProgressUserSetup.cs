/*
 * Shows a small progress window while a worker thread copies the default setting folders from the
 * program's Set directory into a per-user folder under the roaming application data, then copies
 * setup values from the machine registry hive into the current user hive. When the form loads it
 * starts that thread. The thread does all the file and registry work and reaches the controls only
 * through Invoke, using three delegates that set the bar range, move the bar, and close the form.
 * The bar range is fixed up front from the folder count, and each stage advances it by one. The
 * form closes itself when the thread ends, whether the work finished or an exception was logged.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using Microsoft.VisualBasic.FileIO;

namespace OpeLib
{
	public class FormProgressUserSetup : Form
	{
		/// <summary>
		/// These signatures match the private setter methods, so the worker thread can hand them to
		/// Invoke and have them run on the UI thread.
		/// </summary>
		private delegate void SetProgressBarMinMaxDelegate(int iMin, int iMax);
		private delegate void SetProgressBarValueDelegate(int iValue);
		private delegate void SetFormCloseDelegate();

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar;

		private SetProgressBarMinMaxDelegate		dSetProgressBarMinMax;
		private SetProgressBarValueDelegate			dSetProgressBarValue;
		private SetFormCloseDelegate				dSetFormCloseDelegate;

		/// <summary>
		/// Counts completed stages, and the next bar value is always m_iStepCnt + 1; only the
		/// worker thread changes it.
		/// </summary>
		private int m_iStepCnt;
        
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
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
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "ユーザデータの初期設定中です。\r\nしばらくお待ちください。";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 54);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(268, 23);
            this.progressBar.TabIndex = 1;
            // 
            // FormProgressUserSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 89);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormProgressUserSetup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "進捗状況 - ｵﾍﾟﾚｰﾄﾅﾋﾞ";
            this.Load += new System.EventHandler(this.FormProgressUserSetup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
		public FormProgressUserSetup()
		{
			InitializeComponent();
			// The delegates are built once here and reused for every Invoke call the worker makes.
			dSetProgressBarMinMax	= new SetProgressBarMinMaxDelegate( this.SetProgressBarMinMax );
			dSetProgressBarValue    = new SetProgressBarValueDelegate( this.SetProgressBarValue );
			dSetFormCloseDelegate  = new SetFormCloseDelegate( this.SetFormClose );
		}
		private void FormProgressUserSetup_Load(object sender, EventArgs e)
		{
			try
			{
				System.Threading.Thread thread;
				thread = new Thread (new ThreadStart (this.ThreadUserSetup));
				// As a background thread it does not keep the process alive if the application
				// exits before setup finishes.
				thread.IsBackground = true;
				thread.Start();
			}
			catch(System.Exception ex)
			{
				// If the thread cannot be started, no work will ever close the window, so it is
				// closed here.
				ComApi.OutputEventLog( ex );
				Close();
			}
		}
		private void ThreadUserSetup()
		{
			try
			{
				string	strSettingFilePath = ComApi.GetOpeProgramFilesPath() + "\\Set";
				// This throws if the Set directory is missing; the outer catch logs it and the
				// finally block closes the form.
				string[] strSettingFolder = System.IO.Directory.GetDirectories( strSettingFilePath );
				// The range is one stage for preparing the user folder, one per setting folder,
				// one after the loop and one at the end; with 4 folders it is 1 to 7, and the
				// value steps 1, 2 to 5, 6, then 7.
				base.Invoke( this.dSetProgressBarMinMax, 1, 3 + strSettingFolder.Length );
				this.m_iStepCnt = 0;

				System.Windows.Forms.DialogResult	result;
				string		AppPath;
				// Yes is the default, so when the TT folder is newly created every folder is
				// copied without asking.
				result		= System.Windows.Forms.DialogResult.Yes;
				AppPath		= System.Environment.GetFolderPath ( System.Environment.SpecialFolder.ApplicationData ) + "\\fentato";
				if (!System.IO.Directory.Exists( AppPath ))
					System.IO.Directory.CreateDirectory( AppPath );

				AppPath		+= "\\OpeNavi";
				if (!System.IO.Directory.Exists( AppPath ))
					System.IO.Directory.CreateDirectory( AppPath );

				AppPath += "\\TT";
				if (!System.IO.Directory.Exists( AppPath ))
				{
					System.IO.Directory.CreateDirectory( AppPath );
				}
				else
				{
					// An existing TT folder may hold edited data; answering No keeps folders
					// already present, though folders not yet there are still copied.
					result = MessageBox.Show( "編集されたﾃﾞｰﾀが存在します。標準のﾃﾞｰﾀで置き換えますか？" ,
												"ｵﾍﾟﾚｰﾄﾅﾋﾞ",
												MessageBoxButtons.YesNo);
				}
				base.Invoke( dSetProgressBarValue, m_iStepCnt + 1 );
				this.m_iStepCnt++;

				foreach( string strDir in strSettingFolder)
				{
					// The bar advances before the Default check, so a skipped folder still uses
					// its step and the final value reaches the maximum.
					this.Invoke( dSetProgressBarValue, m_iStepCnt + 1 );
					this.m_iStepCnt++;

					if( Path.GetFileName( strDir ) == "Default" )
						continue;
					string strInitialSetDataPath	= AppPath + "\\" + Path.GetFileName( strDir );
					if( System.IO.Directory.Exists( strInitialSetDataPath ))
					{
						//すでにフォルダが存在している場合
						if( result != System.Windows.Forms.DialogResult.Yes )
						{
							continue;
						}
						try
						{
							// The recursive delete gives the copy an empty target; an IOException
							// here is ignored, and the copy then writes over whatever remains.
							System.IO.Directory.Delete( strInitialSetDataPath, true );
						}
						catch( System.IO.IOException )
						{
						}
					}
					// With UICancelOption.DoNothing, cancelling an error dialog ends the copy
					// without throwing, and the loop moves on.
					FileSystem.CopyDirectory( strDir ,
												strInitialSetDataPath,
												UIOption.OnlyErrorDialogs,
												UICancelOption.DoNothing);

					// A link file is created in every folder copied in this pass, including
					// replaced ones.
					ComApi.CreateSetLinkFile( strInitialSetDataPath );

				}
				base.Invoke( dSetProgressBarValue, m_iStepCnt + 1 );
				this.m_iStepCnt++;
				string strRegValue;
				// The 1001 and 1002 string values are copied unchanged from the machine hive to
				// the user hive.
				strRegValue = ComApi.GetRegistryString(	Registry.LocalMachine , 
														"SoftWare\\fentato\\OpeNavi\\TT" ,
														"1001");
				ComApi.SetRegistryString(Registry.CurrentUser , 
										"SoftWare\\fentato\\OpeNavi\\TT" ,
										"1001",
										strRegValue);

				strRegValue = ComApi.GetRegistryString(	Registry.LocalMachine , 
														"SoftWare\\fentato\\OpeNavi\\TT" ,
														"1002");
				ComApi.SetRegistryString(Registry.CurrentUser , 
										"SoftWare\\fentato\\OpeNavi\\TT" ,
										"1002",
										strRegValue);

				string settingPath;
				string strAppData;
				settingPath = System.Environment.GetFolderPath( System.Environment.SpecialFolder.System ) + "\\..\\O_p_e_R_e_g_5.dat";
				strAppData = ComApi.GetOpeAppDataPath() + "\\O_p_e_R_e_g_5.dat";
				// The .dat file is copied only if it exists, and it overwrites any copy in the
				// user's data folder.
				if( File.Exists( settingPath ) )
				{
					File.Copy( settingPath, strAppData, true);
				}
				strRegValue = ComApi.GetRegistryString(	Registry.LocalMachine , 
														"SoftWare\\fentato\\OpeNavi\\TT" ,
														"NormalSetFile");
				// The machine value holds a file name, which is turned into a path inside the user
				// folder named after it: "abc.set" becomes AppPath\abc\abc.set.
				strRegValue = AppPath + "\\" + Path.GetFileNameWithoutExtension( strRegValue ) + "\\" + strRegValue;
				ComApi.SetRegistryString(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"NormalSetFile",
											strRegValue);
				// The empty string clears PrimarySetFile and History1 to History3 in the user
				// hive.
				strRegValue = "";
				ComApi.SetRegistryString(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"PrimarySetFile",
											strRegValue);

				ComApi.SetRegistryString(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"History1",
											strRegValue);

				ComApi.SetRegistryString(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"History2",
											strRegValue);

				ComApi.SetRegistryString(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"History3",
											strRegValue);

				uint iConfirmWindows;
				// These DWORD values are copied from the machine hive as read.
				iConfirmWindows	= ComApi.GetRegistryDWord(	Registry.LocalMachine , 
															"SoftWare\\fentato\\OpeNavi\\TT" ,
															"ConfirmWindowsEnd");
				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"ConfirmWindowsEnd",
											iConfirmWindows);

				uint iPort;
				iPort			= ComApi.GetRegistryDWord(	Registry.LocalMachine , 
															"SoftWare\\fentato\\OpeNavi\\TT" ,
															"Port");
				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"Port",
											iPort);

				uint iAutoIme;
				iAutoIme		= ComApi.GetRegistryDWord(	Registry.LocalMachine , 
															"SoftWare\\fentato\\OpeNavi\\TT" ,
															"AutoIme");
				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"AutoIme",
											iAutoIme);

				uint iAutoSave;
				iAutoSave		= ComApi.GetRegistryDWord(	Registry.LocalMachine , 
															"SoftWare\\fentato\\OpeNavi\\TT" ,
															"AutoSave");
				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"AutoSave",
											iAutoSave);

				uint iWnd;
				iWnd			= 0;
				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"hSetupWnd",
											iWnd);
				// Records the per-user TT folder built at the start of the thread.
				ComApi.SetRegistryString(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT" ,
											"UserDir",
											AppPath);

				// Resets the stored window placement to the origin at 800 by 600, with the
				// splitter at 345.
				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT\\OpeSetup" ,
											"PosX",
											0);

				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT\\OpeSetup" ,
											"PosY",
											0);

				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT\\OpeSetup" ,
											"SizeX",
											800);

				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT\\OpeSetup" ,
											"SizeY",
											600);

				ComApi.SetRegistryDWord(	Registry.CurrentUser , 
											"SoftWare\\fentato\\OpeNavi\\TT\\OpeSetup" ,
											"Splitter",
											345);


				// This last step brings the bar to its maximum.
				base.Invoke( dSetProgressBarValue, m_iStepCnt + 1 );
				this.m_iStepCnt++;
			}
			catch( Exception ex )
			{
				// An exception stops the remaining steps; folders already copied and values
				// already written stay as they are.
				ComApi.OutputEventLog( ex );
			}
			finally
			{
				// Runs after success or failure and closes the form on the UI thread.
				this.Invoke( dSetFormCloseDelegate );
			}
		}
		private void SetProgressBarMinMax( int iMin, int iMax )
		{
			progressBar.Minimum = iMin;
			progressBar.Maximum = iMax;
		}
		private void SetProgressBarValue( int iValue)
		{
			try
			{
				// ProgressBar.Value throws outside Minimum..Maximum; the error is logged instead
				// of reaching the worker through Invoke.
				progressBar.Value = iValue;
			}
			catch( Exception ex )
			{
				ComApi.OutputEventLog( ex );
			}
		}
		private void SetFormClose()
		{
			try
			{
				// Called through Invoke from the worker's finally block, so the form closes on the
				// UI thread.
				Close();
			}
			catch( Exception ex )
			{
				ComApi.OutputEventLog( ex );
			}
		}
    }
}
