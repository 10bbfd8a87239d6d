/*
 * Keeps the scan part of the settings being edited, Program.s_siEdit.stScanInfo, in step with this
 * page's controls and with the value column of the shared settings tree. UpdateData* push stored
 * values into the controls; the event handlers write control changes back into stScanInfo and then
 * refresh the tree text through UpdateTree* and the enabled states through UpdateCtrl*. Enabled
 * states depend on whether switch input is used and on which scan kinds are turned on. The two
 * switch-function buttons hand settings to a separate helper executable through ini files in the
 * set's app-data folder, then read those files back and delete them when the process exits. The
 * tree text is built in the constructor, while data and enabled states wait for Load, because the
 * helper buttons are enabled through Invoke, which needs the window handle.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using OpeLib;
using OpeSetup;

namespace OpeSetup
{
	/// <summary>
	/// FormScan の概要の説明です。
	/// </summary>
	//--------------------------------------------------------------------------
	//	機　能：操作設定/ｽｷｬﾝ設定　画面ｸﾗｽ
	//	概　要：操作設定/ｽｷｬﾝ設定画面の管理を行う
	//--------------------------------------------------------------------------
	public partial class FormScan : FormEx {
		/// <summary>
		/// Signature used with Control.Invoke so that Enabled is always set on the UI thread,
		/// including when the caller is a Process.Exited handler running on a thread-pool thread.
		/// </summary>
		private delegate void ControlEnableChangeDelegate(Control clsControl, bool bEnabled);

		/// <summary>
		/// Becomes true once Load has run and the controls hold the stored data.
		/// </summary>
		public bool m_bLoaded = false;

		/// <summary>
		/// Scan type passed to the keyboard helper at launch; its Exited handler reads the same file.
		/// </summary>
		private int m_iKbdScanType = 0;

		//--------------------------------------------------------------------------
		public FormScan()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Only the tree text is filled here, since it reads nothing but stScanInfo. Enabled
			// states wait until Load because UpdateCtrlSetSw* call Invoke, which throws before the
			// form's handle exists.
			UpdateTreeAll();
		}

		//--------------------------------------------------------------------------
		// ｺﾝﾄﾛｰﾙにﾌｫｰｶｽをｾｯﾄ
		//--------------------------------------------------------------------------
		public override void SetCtrlFocus(int iTreeItemIndex) {

			// Maps a tree index to the control that edits it. Any index not listed, such as the
			// index of a button row, leaves focus where it is.
			switch((Program._TreeItemIndex)iTreeItemIndex) {
			case Program._TreeItemIndex.SCAN_SWNUM:
				numericUpDownSwNum.Focus();
				break;
			case Program._TreeItemIndex.SCAN_KBD:
				checkBoxUseKbdScan.Focus();
				break;
			case Program._TreeItemIndex.SCAN_KBD_TYPE:
				// The auto and manual options share one tree row, so focus goes to whichever
				// option is currently selected.
				if(radioButtonAutoScan.Checked) {
					radioButtonAutoScan.Focus();
				} else {
					radioButtonHandScan.Focus();
				}
				break;
			case Program._TreeItemIndex.SCAN_KBD_SPANLO:
				numericUpDownScanSpanLo.Focus();
				break;
			case Program._TreeItemIndex.SCAN_KBD_SPANHIGH:
				numericUpDownScanSpanHigh.Focus();
				break;
			case Program._TreeItemIndex.SCAN_KBD_REPEATNUM:
				numericUpDownScanRepeatNum.Focus();
				break;
			case Program._TreeItemIndex.SCAN_SCR:
				checkBoxUseScrScan.Focus();
				break;
			}
		}

		//--------------------------------------------------------------------------
		private void FormScanAbout_Load(object sender, System.EventArgs e)
		{
			// Data is loaded before enabled states are set. Setting the control values fires their
			// changed handlers, which write back into stScanInfo, so UpdateCtrlAll then sees the
			// final values.
			m_bLoaded = true;
			UpdateDataAll();
			UpdateCtrlAll();
		}

		//==========================================================================
		//								ﾃﾞｰﾀ更新処理
		//==========================================================================
		//--------------------------------------------------------------------------
		// 全ﾃﾞｰﾀ更新
		//--------------------------------------------------------------------------
		public void UpdateDataAll() {
			// A single try covers every assignment, so if one throws (for example, a stored value
			// outside a NumericUpDown's Minimum–Maximum), the later fields keep their previous
			// values and the error is only logged.
			try {
				numericUpDownSwNum.Value = Program.s_siEdit.stScanInfo.iSwNum;

				checkBoxUseKbdScan.Checked = Program.s_siEdit.stScanInfo.bUseKbdScan;

				// Any stored type other than AUTO selects the manual option.
				if(Program.s_siEdit.stScanInfo.iScanType == (int)_ScanType.AUTO) {
					radioButtonAutoScan.Checked = true;
				} else {
					radioButtonHandScan.Checked = true;
				}

				// Lo must be set before High. A changed-value handler fires only when a value
				// actually differs from the control's current one, and the Lo handler may itself
				// lower High.
				UpdateDataScanSpanLo();
				UpdateDataScanSpanHigh();

				numericUpDownScanRepeatNum.Value = Program.s_siEdit.stScanInfo.iScanRepeatNum;

				checkBoxUseScrScan.Checked = Program.s_siEdit.stScanInfo.bUseScrScan;
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		// ｽｷｬﾝ間隔ﾃﾞｰﾀ更新
		//--------------------------------------------------------------------------
		private void UpdateDataScanSpanLo() {
			// The stored interval is in milliseconds and the box shows seconds with two decimals.
			// For example, 1234 becomes 1.234, which rounds to 1.23. The box accepts 0.10–10.00,
			// so a stored value outside 100–10000 throws here.
			numericUpDownScanSpanLo.Value = decimal.Round((decimal)Program.s_siEdit.stScanInfo.iScanSpanLo / (decimal)1000, 2);
		}

		//--------------------------------------------------------------------------
		// ｽｷｬﾝ間隔[高速]ﾃﾞｰﾀ更新
		//--------------------------------------------------------------------------
		private void UpdateDataScanSpanHigh() {
			// Same conversion as for the low-speed interval: 800 ms shows as 0.80.
			numericUpDownScanSpanHigh.Value = decimal.Round((decimal)Program.s_siEdit.stScanInfo.iScanSpanHigh / (decimal)1000, 2);
		}

		//==========================================================================
		//								ﾂﾘ-更新処理
		//==========================================================================
		//--------------------------------------------------------------------------
		// 全ﾂﾘ-更新
		//--------------------------------------------------------------------------
		public void UpdateTreeAll() {
			// Each refresh writes only to s_clssTLVI entries picked by tree index, in the _VALINFO
			// sub-item column.
			UpdateTreeSwNum();
			UpdateTreeUseKbdScan();
			UpdateTreeUseScrScan();
		}

		//--------------------------------------------------------------------------
		// ｽｲｯﾁ数ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeSwNum() {
			try {
				string strData = string.Empty;

				// When switch input is off, every scan row shows the same fixed text instead of
				// its value. The same rule recurs in all the UpdateTree methods below.
				if(Program.s_siEdit.stInputInfo.bUseSw == true) {
					// For example, iSwNum 3 gives "3個".
					strData = string.Format("{0}個", Program.s_siEdit.stScanInfo.iSwNum);
				} else {
					strData = "使用しない";
				}
				Program.s_clssTLVI[(int)Program._TreeItemIndex.SCAN_SWNUM].SubItems[(int)Program._TreeItemIndex._VALINFO].Text = strData;
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ使用ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeUseKbdScan() {
			string strData = string.Empty;

			if(Program.s_siEdit.stInputInfo.bUseSw == true) {
				if(Program.s_siEdit.stScanInfo.bUseKbdScan == true) {
					strData = "○";
				} else {
					strData = "×";
				}
			} else {
				strData = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.SCAN_KBD].SubItems[(int)Program._TreeItemIndex._VALINFO].Text = strData;

			// The row texts below all depend on bUseKbdScan, so they are refreshed whenever that
			// flag's row is refreshed.
			UpdateTreeScanType();
			UpdateTreeScanSpanLo();
			UpdateTreeScanSpanHigh();
			UpdateTreeScanRepeatNum();
			UpdateTreeSetSwKbdScan();
		}

		//--------------------------------------------------------------------------
		// 自動･手動設定ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeScanType() {
			string strData = string.Empty;

			if(Program.s_siEdit.stInputInfo.bUseSw == true) {
				if(Program.s_siEdit.stScanInfo.bUseKbdScan == true) {
					// iScanType is used directly as an index into strsScanType. The same array
					// also names the backup ini file and the window-menu title, so a value outside
					// the array throws here and in those places.
					strData = ComStrs.strsScanType[Program.s_siEdit.stScanInfo.iScanType];
				} else {
					strData = "使用しない";
				}
			} else {
				strData = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.SCAN_KBD_TYPE].SubItems[(int)Program._TreeItemIndex._VALINFO].Text = strData;
		}

		//--------------------------------------------------------------------------
		// ｽｷｬﾝ間隔ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeScanSpanLo() {
			try {
				string strData = string.Empty;

				if(Program.s_siEdit.stInputInfo.bUseSw == true) {
					if(Program.s_siEdit.stScanInfo.bUseKbdScan == true) {
						// For example, 1500 ms gives 1500 / 1000f = 1.5, shown as "1.50秒".
						strData = string.Format("{0:0.00}秒", Program.s_siEdit.stScanInfo.iScanSpanLo / 1000f);
					} else {
						strData = "使用しない";
					}
				} else {
					strData = "使用しない";
				}
				Program.s_clssTLVI[(int)Program._TreeItemIndex.SCAN_KBD_SPANLO].SubItems[(int)Program._TreeItemIndex._VALINFO].Text = strData;
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		// ｽｷｬﾝ間隔[高速]ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeScanSpanHigh() {
			try {
				string strData = string.Empty;

				if(Program.s_siEdit.stInputInfo.bUseSw == true) {
					if(Program.s_siEdit.stScanInfo.bUseKbdScan == true) {
						strData = string.Format("{0:0.00}秒", Program.s_siEdit.stScanInfo.iScanSpanHigh / 1000f);
					} else {
						strData = "使用しない";
					}
				} else {
					strData = "使用しない";
				}
				Program.s_clssTLVI[(int)Program._TreeItemIndex.SCAN_KBD_SPANHIGH].SubItems[(int)Program._TreeItemIndex._VALINFO].Text = strData;
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ反復回数ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeScanRepeatNum() {
			try {
				string strData = string.Empty;

				if(Program.s_siEdit.stInputInfo.bUseSw == true) {
					if(Program.s_siEdit.stScanInfo.bUseKbdScan == true) {
						// For example, iScanRepeatNum 2 gives "2回".
						strData = string.Format("{0}回", Program.s_siEdit.stScanInfo.iScanRepeatNum);
					} else {
						strData = "使用しない";
					}
				} else {
					strData = "使用しない";
				}
				Program.s_clssTLVI[(int)Program._TreeItemIndex.SCAN_KBD_REPEATNUM].SubItems[(int)Program._TreeItemIndex._VALINFO].Text = strData;
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		// ｷｰﾎﾞｰﾄﾞｽｷｬﾝｽｲｯﾁ機能設定ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeSetSwKbdScan() {

		}

		//--------------------------------------------------------------------------
		// 画面ｽｷｬﾝ使用ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeUseScrScan() {
			string strData = string.Empty;

			if(Program.s_siEdit.stInputInfo.bUseSw == true) {
				if(Program.s_siEdit.stScanInfo.bUseScrScan == true) {
					strData = "○";
				} else {
					strData = "×";
				}
			} else {
				strData = "使用しない";
			}
			Program.s_clssTLVI[(int)Program._TreeItemIndex.SCAN_SCR].SubItems[(int)Program._TreeItemIndex._VALINFO].Text = strData;

			// The jump-position and switch-setting rows hang off the screen-scan row, so they are
			// refreshed with it.
			UpdateTreeSetJumpPos();
			UpdateTreeSetSwScrScan();
		}

		//--------------------------------------------------------------------------
		// ｼﾞｬﾝﾌﾟ位置設定ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeSetJumpPos() {

		}

		//--------------------------------------------------------------------------
		// 画面ｽｷｬﾝｽｲｯﾁ機能設定ﾂﾘ-更新
		//--------------------------------------------------------------------------
		private void UpdateTreeSetSwScrScan() {

		}

		//==========================================================================
		//								ｺﾝﾄﾛｰﾙ更新
		//==========================================================================
		//--------------------------------------------------------------------------
		// 全ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		public void UpdateCtrlAll() {
			// Each group re-derives Enabled purely from stScanInfo and stInputInfo, so calling
			// this again at any time is harmless.
			UpdateCtrlSwNum();
			UpdateCtrlUseKbdScan();
			UpdateCtrlUseScrScan();
		}

		//--------------------------------------------------------------------------
		// ｽｲｯﾁ数ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlSwNum() {
			bool bExec = false;

			if(Program.s_siEdit.stInputInfo.bUseSw == true) {
				bExec = true;
			}
			numericUpDownSwNum.Enabled = bExec;
		}

		//--------------------------------------------------------------------------
		// ｷｰﾎﾞｰﾄﾞｽｷｬﾝ使用ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlUseKbdScan() {
			bool bExec = false;

			if(Program.s_siEdit.stInputInfo.bUseSw == true) {
				bExec = true;
			}
			checkBoxUseKbdScan.Enabled = bExec;

			// These child controls need both switch input and keyboard scan on, so they are
			// re-evaluated whenever the parent check box changes.
			UpdateCtrlScanType();
			UpdateCtrlScanSpanLo();
			UpdateCtrlScanSpanHigh();
			UpdateCtrlScanRepeatNum();
			UpdateCtrlSetSwKbdScan();
		}

		//--------------------------------------------------------------------------
		// 自動･手動設定ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlScanType() {
			bool bExec = false;

			// Auto and manual are always enabled or disabled together.
			if((Program.s_siEdit.stInputInfo.bUseSw == true) && (Program.s_siEdit.stScanInfo.bUseKbdScan == true)) {
				bExec = true;
			}
			radioButtonAutoScan.Enabled = bExec;
			radioButtonHandScan.Enabled = bExec;
		}

		//--------------------------------------------------------------------------
		// ｽｷｬﾝ間隔ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlScanSpanLo() {
			bool bExec = false;

			if((Program.s_siEdit.stInputInfo.bUseSw == true) && (Program.s_siEdit.stScanInfo.bUseKbdScan == true)) {
				bExec = true;
			}
			numericUpDownScanSpanLo.Enabled = bExec;
		}

		//--------------------------------------------------------------------------
		// ｽｷｬﾝ間隔[高速]ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlScanSpanHigh() {
			bool bExec = false;

			if((Program.s_siEdit.stInputInfo.bUseSw == true) && (Program.s_siEdit.stScanInfo.bUseKbdScan == true)) {
				bExec = true;
			}
			numericUpDownScanSpanHigh.Enabled = bExec;
		}

		//--------------------------------------------------------------------------
		// ｽｷｬﾝ反復回数ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlScanRepeatNum() {
			bool bExec = false;

			if((Program.s_siEdit.stInputInfo.bUseSw == true) && (Program.s_siEdit.stScanInfo.bUseKbdScan == true)) {
				bExec = true;
			}
			numericUpDownScanRepeatNum.Enabled = bExec;
		}

		//--------------------------------------------------------------------------
		// ｷｰﾎﾞｰﾄﾞｽｷｬﾝｽｲｯﾁ機能設定ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlSetSwKbdScan() {
			bool bExec = false;

			// Beyond the two flags, the button also needs the KBDSCAN window-menu entry to hold a
			// zero window handle. KbdScanProcess_Exited resets that handle to zero, so the button
			// comes back once the helper has exited.
			if((Program.s_siEdit.stInputInfo.bUseSw == true) && (Program.s_siEdit.stScanInfo.bUseKbdScan == true) && (Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBDSCAN].hWnd == (IntPtr)0)) {
				bExec = true;
			}
			object[] objBtn = { buttonSetSwKbdScan, bExec };
			// Invoke runs ControlEnableChange synchronously. From the UI thread it runs in place;
			// from KbdScanProcess_Exited it is marshalled across from the thread-pool thread.
			this.Invoke(new ControlEnableChangeDelegate(ControlEnableChange), objBtn);
		}

		//--------------------------------------------------------------------------
		// 画面ｽｷｬﾝ使用ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlUseScrScan() {
			bool bExec = false;

			if(Program.s_siEdit.stInputInfo.bUseSw == true) {
				bExec = true;
			}
			checkBoxUseScrScan.Enabled = bExec;

			UpdateCtrlSetJumpPos();
			UpdateCtrlSetSwScrScan();
		}

		//--------------------------------------------------------------------------
		// ｼﾞｬﾝﾌﾟ位置設定ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlSetJumpPos() {
			bool bExec = false;

			if((Program.s_siEdit.stInputInfo.bUseSw == true) && (Program.s_siEdit.stScanInfo.bUseScrScan == true)) {
				bExec = true;
			}
			buttonSetJumpPos.Enabled = bExec;
		}

		//--------------------------------------------------------------------------
		// 画面ｽｷｬﾝｽｲｯﾁ機能設定ｺﾝﾄﾛｰﾙ更新
		//--------------------------------------------------------------------------
		private void UpdateCtrlSetSwScrScan() {
			bool bExec = false;

			// Same rule as the keyboard-scan button, but keyed on bUseScrScan and the SCRSCAN menu
			// entry.
			if((Program.s_siEdit.stInputInfo.bUseSw == true) && (Program.s_siEdit.stScanInfo.bUseScrScan == true) && (Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.SCRSCAN].hWnd == (IntPtr)0)) {
				bExec = true;
			}
			object[] objBtn = { buttonSetSwScrScan, bExec };
			this.Invoke(new ControlEnableChangeDelegate(ControlEnableChange), objBtn);
		}

		//==========================================================================
		//									ｲﾍﾞﾝﾄ
		//==========================================================================
		//--------------------------------------------------------------------------
		//	ｽｲｯﾁ数
		//--------------------------------------------------------------------------
		private void numericUpDownSwNum_ValueChanged(object sender, System.EventArgs e) {
			try {
				// The box's range of 1–5 keeps iSwNum within that range, and the value is stored
				// as is.
				Program.s_siEdit.stScanInfo.iSwNum = (int)numericUpDownSwNum.Value;

				UpdateTreeSwNum();
				UpdateCtrlSwNum();
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		//	ｷｰﾎﾞｰﾄﾞｽｷｬﾝを利用する
		//--------------------------------------------------------------------------
		private void checkBoxUseKbdScan_CheckedChanged(object sender, System.EventArgs e) {
			// Turning keyboard scan off only clears the flag; the interval, repeat count and type
			// values stay stored.
			Program.s_siEdit.stScanInfo.bUseKbdScan = checkBoxUseKbdScan.Checked;

			UpdateTreeUseKbdScan();
			UpdateCtrlUseKbdScan();
		}

		//--------------------------------------------------------------------------
		//	自動ｷｰﾎﾞｰﾄﾞｽｷｬﾝ
		//--------------------------------------------------------------------------
		private void radioButtonAutoScan_CheckedChanged(object sender, System.EventArgs e) {
			// The handler records AUTO without reading the button's Checked state.
			Program.s_siEdit.stScanInfo.iScanType = (int)_ScanType.AUTO;

			UpdateTreeScanType();
			UpdateCtrlScanType();
		}

		//--------------------------------------------------------------------------
		//	手動ｷｰﾎﾞｰﾄﾞｽｷｬﾝ
		//--------------------------------------------------------------------------
		private void radioButtonHandScan_CheckedChanged(object sender, System.EventArgs e) {
			Program.s_siEdit.stScanInfo.iScanType = (int)_ScanType.HAND;

			UpdateTreeScanType();
			UpdateCtrlScanType();
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ間隔
		//--------------------------------------------------------------------------
		private void numericUpDownScanSpanLo_ValueChanged(object sender, System.EventArgs e) {
			try {
				// Seconds are converted back to milliseconds and truncated: 0.25 becomes 250.
				Program.s_siEdit.stScanInfo.iScanSpanLo = (int)(numericUpDownScanSpanLo.Value * 1000);

				UpdateTreeScanSpanLo();

				// Keeps iScanSpanLo ≥ iScanSpanHigh. For example, with Lo 1000 and High 800,
				// setting Lo to 0.50 gives 500 < 800, so High drops to 500.
				if(Program.s_siEdit.stScanInfo.iScanSpanLo < Program.s_siEdit.stScanInfo.iScanSpanHigh) {
					Program.s_siEdit.stScanInfo.iScanSpanHigh = Program.s_siEdit.stScanInfo.iScanSpanLo;

					// Moving the High box fires its own handler, which stores 500 again. It finds
					// Lo equal rather than smaller, so the two handlers do not loop.
					UpdateDataScanSpanHigh();
				}
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ間隔[高速]
		//--------------------------------------------------------------------------
		private void numericUpDownScanSpanHigh_ValueChanged(object sender, System.EventArgs e) {
			try {
				Program.s_siEdit.stScanInfo.iScanSpanHigh = (int)(numericUpDownScanSpanHigh.Value * 1000);

				UpdateTreeScanSpanHigh();

				// The mirror of the Lo rule: with Lo 1000, raising High to 1.20 gives 1200, so Lo
				// is raised to 1200 and its box to 1.20.
				if(Program.s_siEdit.stScanInfo.iScanSpanLo < Program.s_siEdit.stScanInfo.iScanSpanHigh) {
					Program.s_siEdit.stScanInfo.iScanSpanLo = Program.s_siEdit.stScanInfo.iScanSpanHigh;

					UpdateDataScanSpanLo();
				}
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ反復回数
		//--------------------------------------------------------------------------
		private void numericUpDownScanRepeatNum_ValueChanged(object sender, System.EventArgs e) {
			try {
				Program.s_siEdit.stScanInfo.iScanRepeatNum = (int)numericUpDownScanRepeatNum.Value;

				UpdateTreeScanRepeatNum();
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		//	画面ｽｷｬﾝを利用する
		//--------------------------------------------------------------------------
		private void checkBoxUseScrScan_CheckedChanged(object sender, System.EventArgs e) {
			// Turning screen scan off keeps the jump positions and switch settings that are
			// already stored.
			Program.s_siEdit.stScanInfo.bUseScrScan = checkBoxUseScrScan.Checked;

			UpdateTreeUseScrScan();
			UpdateCtrlUseScrScan();
		}

		//--------------------------------------------------------------------------
		// ｽｲｯﾁ･ｷｰﾎﾞｰﾄﾞｽｷｬﾝ機能設定
		//--------------------------------------------------------------------------
		private void buttonSetSwKbdScan_Click(object sender, System.EventArgs e) {
			try {
				// The button is disabled before the launch. If anything below throws, it stays
				// disabled until some later UpdateCtrlSetSwKbdScan call.
				buttonSetSwKbdScan.Enabled = false;
				// The handle goes to the helper as a hex string. Convert.ToString with radix 16
				// gives lower-case digits with no prefix, so 0x1A2B becomes "1a2b".
				int iHWnd = (int)Program.s_clsFormSetupMain.Handle;
				int iSwNum =Program.s_siEdit.stScanInfo.iSwNum;
				int iType = Program.s_siEdit.stScanInfo.iScanType;
				// Recorded for KbdScanProcess_Exited, which must rebuild this same file path.
				m_iKbdScanType = iType;
				int iActionIni = (int)_WndMenuItemType.KBDSCAN;
				// The backup file lives at <app data>\<set name>\<scan type name>.ini, so the auto
				// and manual types each get their own file.
				string bkupFilePath = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName + "\\" + ComStrs.strsScanType[iType] + ".ini";

				//自動/手動設定ｽｲｯﾁ情報ﾌｧｲﾙがなかったらﾃﾞﾌｫﾙﾄに書き込んでおく
				if(File.Exists(bkupFilePath) == false) {
					// The current in-memory switch info for the selected type is written only when
					// no file exists. A file that already exists is handed to the helper as it is,
					// not rewritten.
					if(iType == (int)_ScanType.AUTO) {
						ComApi.SaveSetSwInfo(ref Program.s_siEdit.stScanInfo.stAutoKbdScanSwInfo, bkupFilePath, iType, iSwNum, false);
					} else {
						ComApi.SaveSetSwInfo(ref Program.s_siEdit.stScanInfo.stHandKbdScanSwInfo, bkupFilePath, iType, iSwNum, false);
					}
				}

				// Passes the auto-IME setting as the last command-line argument.
				int iReg = (Program.s_bAutoIme == true) ? ((int)Program._OPE_SW_AUTO_IME.AUTO_IME_ON):((int)Program._OPE_SW_AUTO_IME.AUTO_IME_OFF);
				// Gives the window-menu entry for keyboard scan a title while the helper runs; the
				// Exited handler clears it.
				Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBDSCAN].strTitle = ComStrs.strsScanType[iType];
				// Writes the shared jump-position file before launch, so the helper can find it.
				SaveJumpPosListFile();

				//設定を行うﾌﾟﾛｾｽを実行する
				ProcessStartInfo sInfo = new ProcessStartInfo();
				sInfo.FileName = Path.Combine(Application.StartupPath, "OpeSetSw.exe");
				// The argument order is handle, switch count, type, menu-item id, quoted backup
				// path, and IME flag. The quotes keep a path with spaces as one argument.
				sInfo.Arguments = string.Format("{0} {1} {2} {3} \"{4}\" {5}", System.Convert.ToString(iHWnd, 16), iSwNum, iType, iActionIni, bkupFilePath, iReg);
				Process prsChildProcess = Process.Start(sInfo);
				// Without EnableRaisingEvents, the Exited event is never raised. With no
				// SynchronizingObject set, the handler runs on a thread-pool thread.
				prsChildProcess.EnableRaisingEvents = true;
				prsChildProcess.Exited += new EventHandler(KbdScanProcess_Exited);
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		//コントロールのEnableプロパティを変更
		//--------------------------------------------------------------------------
		private void ControlEnableChange(Control clsControl, bool bEnabled) {
			// Target of the Invoke calls in UpdateCtrlSetSwKbdScan and UpdateCtrlSetSwScrScan.
			clsControl.Enabled = bEnabled;
		}

		//--------------------------------------------------------------------------
		// ｷｰﾎﾞｰﾄﾞｽｷｬﾝｽｲｯﾁ機能設定OpeSetSwが終了したら設定を読み込む
		//--------------------------------------------------------------------------
		private void KbdScanProcess_Exited(object sender, EventArgs e) {

			try {
				// The handle is cleared before UpdateCtrlSetSwKbdScan runs, because that method
				// enables the button only when this handle is zero.
				Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBDSCAN].hWnd = (IntPtr)0;
				Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.KBDSCAN].strTitle = string.Empty;
				Program.UpdateWndMenuInfo();

				UpdateCtrlSetSwKbdScan();

				int iType = m_iKbdScanType;
				// The switch count is read now, at exit, not at launch, so a count changed while
				// the helper ran is the one used when the file is read back.
				int iSwNum = Program.s_siEdit.stScanInfo.iSwNum;
				// The path must match the one passed to OpeSetSw at launch, so the type recorded
				// at launch is used even if the scan type changed while the helper was open.
				string bkupFilePath = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName + "\\" + ComStrs.strsScanType[iType] + ".ini";
				// If the helper left no file, the stored switch info stays unchanged. Otherwise
				// the file is read into the struct for the recorded type and then deleted, so the
				// next launch starts again from memory.
				if(File.Exists(bkupFilePath)) {
					if(iType == (int)_ScanType.AUTO) {
						ComApi.InitSetSwInfo(ref Program.s_siEdit.stScanInfo.stAutoKbdScanSwInfo, bkupFilePath, iType, iSwNum);
					} else {
						ComApi.InitSetSwInfo(ref Program.s_siEdit.stScanInfo.stHandKbdScanSwInfo, bkupFilePath, iType, iSwNum);
					}
					File.Delete(bkupFilePath);
				}
				// Reads back the shared jump-position file, which may also have been edited by the
				// helper.
				GetJumpPosListFile();
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		// 画面ｽｷｬﾝｼﾞｬﾝﾌﾟ位置設定
		//--------------------------------------------------------------------------
		private void buttonSetJumpPos_Click(object sender, System.EventArgs e) {
			try {
				// The dialog gets the current screen-scan jump positions. The using block disposes
				// it only after the results have been copied out.
				using(FormJumpList fj = new FormJumpList(_JumpPosType.SCR, Program.s_siEdit.stScanInfo.stsScrJumpPosInfo)) {
					DialogResult dr = DialogResult.None;
					dr = fj.ShowDialog();
					// Any result other than OK leaves the stored positions untouched.
					if(dr == DialogResult.OK) {
						// Exactly MAX_CNT_JUMP_POS_SCR entries are copied from the dialog's array
						// into the settings, element by element.
						for(int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SCR; i++) {
							ComApi.CopyPosInfo(ref fj.m_stsJumpPosInfo[i], ref Program.s_siEdit.stScanInfo.stsScrJumpPosInfo[i]);
						}
					}
				}
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		// 画面ｽｷｬﾝｽｲｯﾁ機能設定
		//--------------------------------------------------------------------------
		private void buttonSetSwScrScan_Click(object sender, System.EventArgs e) {
			try {
				buttonSetSwScrScan.Enabled = false;
				int iHWnd = (int)Program.s_clsFormSetupMain.Handle;
				int iSwNum =Program.s_siEdit.stScanInfo.iSwNum;
				// Screen scan always uses the SCR type, so its backup file name is fixed, unlike
				// the keyboard case, which varies with iScanType.
				int iType = (int)_ScanType.SCR;
				int iActionIni = (int)_WndMenuItemType.SCRSCAN;
				// Same path scheme as the keyboard button, under the SCR type's name.
				string bkupFilePath = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName + "\\" + ComStrs.strsScanType[iType] + ".ini";
				if(File.Exists(bkupFilePath) == false) {
					//ﾃﾞﾌｫﾙﾄに書き込んでおく
					ComApi.SaveSetSwInfo(ref Program.s_siEdit.stScanInfo.stScrScanSwInfo, bkupFilePath, iType, iSwNum, false);
				}

				int iReg = (Program.s_bAutoIme == true) ? ((int)Program._OPE_SW_AUTO_IME.AUTO_IME_ON):((int)Program._OPE_SW_AUTO_IME.AUTO_IME_OFF);
				Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.SCRSCAN].strTitle = ComStrs.strsScanType[iType];
				SaveJumpPosListFile();

				//ｽｲｯﾁ割付の画面ｽｷｬﾝｼﾞｬﾝﾌﾟの設定を行うﾌﾟﾛｾｽを実行する
				ProcessStartInfo sInfo = new ProcessStartInfo();
				sInfo.FileName = Path.Combine(Application.StartupPath, "OpeSetSw.exe");
				sInfo.Arguments = string.Format("{0} {1} {2} {3} \"{4}\" {5}", System.Convert.ToString(iHWnd, 16), iSwNum, iType, iActionIni, bkupFilePath, iReg);
				Process prsChildProcess = Process.Start(sInfo);
				prsChildProcess.EnableRaisingEvents = true;
				// Same Exited wiring as the keyboard case; the handler runs on a thread-pool
				// thread.
				prsChildProcess.Exited += new EventHandler(ScrScanProcess_Exited);
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//--------------------------------------------------------------------------
		// 画面ｽｷｬﾝｽｲｯﾁ機能設定OpeSetSwが終了したら設定を読み込む
		//--------------------------------------------------------------------------
		private void ScrScanProcess_Exited(object sender, EventArgs e) {

			try {
				// As in KbdScanProcess_Exited, the handle is cleared first so the following
				// UpdateCtrlSetSwScrScan can re-enable the button.
				Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.SCRSCAN].hWnd = (IntPtr)0;
				Program.s_stWndMenuInfo.stsWndMenuItemInfo[(int)_WndMenuItemType.SCRSCAN].strTitle = string.Empty;
				Program.UpdateWndMenuInfo();

				UpdateCtrlSetSwScrScan();

				int iType = (int)_ScanType.SCR;
				string bkupFilePath = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName + "\\" + ComStrs.strsScanType[iType] + ".ini";
				if(File.Exists(bkupFilePath)) {
					// Reads the helper's file into stScrScanSwInfo using the current switch count,
					// then deletes it.
					ComApi.InitSetSwInfo(ref Program.s_siEdit.stScanInfo.stScrScanSwInfo, bkupFilePath, iType, Program.s_siEdit.stScanInfo.iSwNum);
					File.Delete(bkupFilePath);
				}
				// Shares the jump-position file with the keyboard helper; see GetJumpPosListFile
				// for when it is deleted.
				GetJumpPosListFile();
			} catch(Exception ex) {
				ComApi.OutputEventLog(ex);
			}
		}

		//==========================================================================
		//									ﾌｫｰｶｽｲﾝ
		//==========================================================================
		//--------------------------------------------------------------------------
		//	ｽｲｯﾁ数
		//--------------------------------------------------------------------------
		private void numericUpDownSwNum_Enter(object sender, System.EventArgs e) {
			// All four numeric boxes make this same call when they gain focus; the check boxes and
			// radio buttons do not.
			ComApi.ChangeFepStatus(false);
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ間隔
		//--------------------------------------------------------------------------
		private void numericUpDownScanSpanLo_Enter(object sender, System.EventArgs e) {
			ComApi.ChangeFepStatus(false);
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ間隔[高速]
		//--------------------------------------------------------------------------
		private void numericUpDownScanSpanHigh_Enter(object sender, System.EventArgs e) {
			ComApi.ChangeFepStatus(false);
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ反復回数
		//--------------------------------------------------------------------------
		private void numericUpDownScanRepeatNum_Enter(object sender, System.EventArgs e) {
			ComApi.ChangeFepStatus(false);
		}

		//==========================================================================
		//								ｷｰｷｬﾝｾﾙﾀﾞｳﾝ
		//==========================================================================
		//--------------------------------------------------------------------------
		//	ｽｲｯﾁ数
		//--------------------------------------------------------------------------
		private void numericUpDownSwNum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Each control reports the same tree index that SetCtrlFocus maps to it, so the two
			// mappings have to be changed together.
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.SCAN_SWNUM);
		}

		//--------------------------------------------------------------------------
		//	ｷｰﾎﾞｰﾄﾞｽｷｬﾝを利用する
		//--------------------------------------------------------------------------
		private void checkBoxUseKbdScan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.SCAN_KBD);
		}

		//--------------------------------------------------------------------------
		//	自動ｷｰﾎﾞｰﾄﾞｽｷｬﾝ
		//--------------------------------------------------------------------------
		private void radioButtonAutoScan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Both scan-type radio buttons report the single SCAN_KBD_TYPE row.
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.SCAN_KBD_TYPE);
		}

		//--------------------------------------------------------------------------
		//	手動ｷｰﾎﾞｰﾄﾞｽｷｬﾝ
		//--------------------------------------------------------------------------
		private void radioButtonHandScan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.SCAN_KBD_TYPE);
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ間隔
		//--------------------------------------------------------------------------
		private void numericUpDownScanSpanLo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.SCAN_KBD_SPANLO);
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ間隔[高速]
		//--------------------------------------------------------------------------
		private void numericUpDownScanSpanHigh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.SCAN_KBD_SPANHIGH);
		}

		//--------------------------------------------------------------------------
		//	ｽｷｬﾝ反復回数
		//--------------------------------------------------------------------------
		private void numericUpDownScanRepeatNum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.SCAN_KBD_REPEATNUM);
		}

		//--------------------------------------------------------------------------
		//	画面ｽｷｬﾝを利用する
		//--------------------------------------------------------------------------
		private void checkBoxUseScrScan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			Program.s_clsFormSetupMain.SetTreeItemFocus(e, (int)Program._TreeItemIndex.SCAN_SCR);
		}

		//--------------------------------------------------------------------------
		// keyboard/screenｽｷｬﾝ対応するｼﾞｬﾝﾌﾟﾘｽﾄファイル出力
		//--------------------------------------------------------------------------
		private void SaveJumpPosListFile() {
			// A single JumpPosList.ini per set serves both the keyboard and screen helpers.
			string strJumpPosListFile = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName + @"\JumpPosList.ini";
			// Written only when absent, so if one helper already has the file, launching the other
			// keeps that file's contents rather than overwriting them from memory.
			if(File.Exists(strJumpPosListFile) == false) {
				for(int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SW; i++) {
					// Each of the MAX_CNT_JUMP_POS_SW switch jump positions is saved under the
					// "Sw" key with its index.
					ComApi.SavePosInfo(ref Program.s_siEdit.stScanInfo.stsSwJumpPosInfo[i], strJumpPosListFile, "Sw", i, false);
				}
			}
		}

		//--------------------------------------------------------------------------
		// keyboard/screenｽｷｬﾝ対応するｼﾞｬﾝﾌﾟﾘｽﾄﾌｧｲﾙ取得
		//--------------------------------------------------------------------------
		private void GetJumpPosListFile() {
			string strJumpPosListFile = ComApi.GetOpeAppDataPath() + "\\" + Program.s_strSetName + @"\JumpPosList.ini";
			// If the file is missing, the in-memory jump positions are kept.
			if(File.Exists(strJumpPosListFile)) {
				for(int i = 0; i < ComDefine.MAX_CNT_JUMP_POS_SW; i++) {
					ComApi.InitPosInfo(ref Program.s_siEdit.stScanInfo.stsSwJumpPosInfo[i], strJumpPosListFile, "Sw", i);
				}
				//OpeSetSwが稼動していなければﾌｧｲﾙ削除
				Process[] ps = Process.GetProcessesByName("OpeSetSw");
				// The file is deleted only when no process with the helper's name is running. If
				// the other helper is still open, it keeps its file, and the next exit reads it
				// again.
				if(ps.Length == 0) {
					File.Delete(strJumpPosListFile);
				}
			}
		}
	}
}
