/*
 * Edits the on-screen keyboard part of the settings held in Program.s_siEdit.stScrKbdInfo: whether
 * the keyboard is used, the ordered list of registered keyboards with their shown and start-up
 * marks, automatic hiding and the hide delay. Every control event writes to s_siEdit first, then
 * calls an UpdateTree method to rewrite the value column of the main form's tree and an UpdateCtrl
 * method to set which controls are enabled. Both chains start from the use flag and reach the
 * position, colour and voice pages. The constructor fills the tree text, and the Load handler then
 * fills the controls and sets their enabled state. Editing a keyboard starts OpeSetKb.exe in one
 * of the slots KBD1 to KBD5 of Program.s_stWndMenuInfo, counted by Program.s_iSetKb, and each
 * slot's Exited handler frees it again.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using OpeLib;

namespace OpeSetup
{
		/// <summary>
		/// A borderless, auto-scrolling settings page built on FormEx. It has no state of its own
		/// beyond the loaded flag, because every value is read from and written to
		/// Program.s_siEdit.
		/// </summary>
		public class FormScrKbd:FormEx
		{
				/// <summary>
				/// Matches ControlEnableChange so it can be passed to Invoke with an object array
				/// of a control and a Boolean.
				/// </summary>
				private delegate void ControlEnableChangeDelegate(Control clsControl, Boolean bEnabled);

				/// <summary>
				/// The shown code never assigns this container, so the null check in Dispose skips
				/// it.
				/// </summary>
				private System.ComponentModel.IContainer components = null;
				private System.Windows.Forms.CheckBox checkBoxUseScrKbd;
				private System.Windows.Forms.GroupBox groupBoxUseOnscrnKbd;
				private System.Windows.Forms.CheckBox checkBoxAutoHideKbd;
				private System.Windows.Forms.Button buttonInclude;
				private System.Windows.Forms.GroupBox groupBoxAutoHydeKbd;
				private System.Windows.Forms.Label labelUnitWaitTime;
				private System.Windows.Forms.NumericUpDown numericUpDownWaitTime;
				private System.Windows.Forms.Label labelWaitTime;
				private System.Windows.Forms.Button buttonImport;
				private System.Windows.Forms.Button buttonExport;
				private System.Windows.Forms.Button buttonNew;
				private System.Windows.Forms.Button buttonEdit;
				private System.Windows.Forms.Button buttonDelete;
				private System.Windows.Forms.Button buttonMoveDown;
				private System.Windows.Forms.Button buttonMoveUp;
				private System.Windows.Forms.Button buttonSetStart;
				private OpeCtrlLib.ListViewEx listViewExEntryKbd;
				private System.Windows.Forms.Label labelRegKbd;
				private System.Windows.Forms.ColumnHeader columnHeaderName;
				private System.Windows.Forms.ColumnHeader columnHeaderView;
				private System.Windows.Forms.ColumnHeader columnHeaderStart;
				private System.Windows.Forms.Button buttonListUp;

				/// <summary>
				/// Stays false until the Load handler runs, so code elsewhere can tell whether this
				/// page's controls have been filled.
				/// </summary>
				public Boolean m_bLoaded = false;

				/// <summary>
				/// UpdateTreeAll runs here, before Load, so the tree summary matches s_siEdit even
				/// if this page is never shown.
				/// </summary>
				public FormScrKbd()
				{
						InitializeComponent();

						UpdateTreeAll();
				}

				protected override void Dispose(Boolean disposing)
				{
						if (disposing && (components != null))
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}

				/// <summary>
				/// Designer layout and event wiring. The wait-time decimals use the Decimal bits
				/// constructor, where 65536 in the last element sets one decimal place. So
				/// {1,0,0,65536} is 0.1, {5,…} is 0.5 and {300,…} is 30.0, which matches the 秒
				/// [0.5～30.0] label.
				/// </summary>
				private void InitializeComponent()
				{
						this.checkBoxUseScrKbd = new System.Windows.Forms.CheckBox();
						this.groupBoxUseOnscrnKbd = new System.Windows.Forms.GroupBox();
						this.buttonListUp = new System.Windows.Forms.Button();
						this.checkBoxAutoHideKbd = new System.Windows.Forms.CheckBox();
						this.buttonInclude = new System.Windows.Forms.Button();
						this.groupBoxAutoHydeKbd = new System.Windows.Forms.GroupBox();
						this.labelUnitWaitTime = new System.Windows.Forms.Label();
						this.numericUpDownWaitTime = new System.Windows.Forms.NumericUpDown();
						this.labelWaitTime = new System.Windows.Forms.Label();
						this.buttonImport = new System.Windows.Forms.Button();
						this.buttonExport = new System.Windows.Forms.Button();
						this.buttonNew = new System.Windows.Forms.Button();
						this.buttonEdit = new System.Windows.Forms.Button();
						this.buttonDelete = new System.Windows.Forms.Button();
						this.buttonMoveDown = new System.Windows.Forms.Button();
						this.buttonMoveUp = new System.Windows.Forms.Button();
						this.buttonSetStart = new System.Windows.Forms.Button();
						this.listViewExEntryKbd = new OpeCtrlLib.ListViewEx();
						this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
						this.columnHeaderView = new System.Windows.Forms.ColumnHeader();
						this.columnHeaderStart = new System.Windows.Forms.ColumnHeader();
						this.labelRegKbd = new System.Windows.Forms.Label();
						this.groupBoxUseOnscrnKbd.SuspendLayout();
						this.groupBoxAutoHydeKbd.SuspendLayout();
						((System.ComponentModel.ISupportInitialize)(this.numericUpDownWaitTime)).BeginInit();
						this.SuspendLayout();
						//
						// checkBoxUseScrKbd
						//
						this.checkBoxUseScrKbd.AutoSize = true;
						this.checkBoxUseScrKbd.Location = new System.Drawing.Point(12, 12);
						this.checkBoxUseScrKbd.Name = "checkBoxUseScrKbd";
						this.checkBoxUseScrKbd.Size = new System.Drawing.Size(201, 16);
						this.checkBoxUseScrKbd.TabIndex = 0;
						this.checkBoxUseScrKbd.Text = "オンスクリーンキーボードを利用する(&X)";
						this.checkBoxUseScrKbd.UseVisualStyleBackColor = true;
						this.checkBoxUseScrKbd.CheckedChanged += new System.EventHandler(this.checkBoxUseScrKbd_CheckedChanged);
						this.checkBoxUseScrKbd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxUseScrKbd_KeyDown);
						//
						// groupBoxUseOnscrnKbd
						//
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonListUp);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.checkBoxAutoHideKbd);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonInclude);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.groupBoxAutoHydeKbd);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonImport);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonExport);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonNew);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonEdit);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonDelete);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonMoveDown);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonMoveUp);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.buttonSetStart);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.listViewExEntryKbd);
						this.groupBoxUseOnscrnKbd.Controls.Add(this.labelRegKbd);
						this.groupBoxUseOnscrnKbd.Location = new System.Drawing.Point(12, 27);
						this.groupBoxUseOnscrnKbd.Name = "groupBoxUseOnscrnKbd";
						this.groupBoxUseOnscrnKbd.Size = new System.Drawing.Size(366, 353);
						this.groupBoxUseOnscrnKbd.TabIndex = 1;
						this.groupBoxUseOnscrnKbd.TabStop = false;
						//
						// buttonListUp
						//
						this.buttonListUp.Location = new System.Drawing.Point(27, 130);
						this.buttonListUp.Name = "buttonListUp";
						this.buttonListUp.Size = new System.Drawing.Size(153, 24);
						this.buttonListUp.TabIndex = 2;
						this.buttonListUp.Text = "一覧表示(&U)";
						this.buttonListUp.UseVisualStyleBackColor = true;
						this.buttonListUp.Click += new System.EventHandler(this.buttonListUp_Click);
						//
						// checkBoxAutoHideKbd
						//
						this.checkBoxAutoHideKbd.AutoSize = true;
						this.checkBoxAutoHideKbd.Location = new System.Drawing.Point(17, 259);
						this.checkBoxAutoHideKbd.Name = "checkBoxAutoHideKbd";
						this.checkBoxAutoHideKbd.Size = new System.Drawing.Size(165, 16);
						this.checkBoxAutoHideKbd.TabIndex = 12;
						this.checkBoxAutoHideKbd.Text = "自動的にキーボードを隠す(&A)";
						this.checkBoxAutoHideKbd.UseVisualStyleBackColor = true;
						this.checkBoxAutoHideKbd.CheckedChanged += new System.EventHandler(this.checkBoxAutoHideKbd_CheckedChanged);
						this.checkBoxAutoHideKbd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxAutoHideKbd_KeyDown);
						//
						// buttonInclude
						//
						this.buttonInclude.Location = new System.Drawing.Point(27, 220);
						this.buttonInclude.Name = "buttonInclude";
						this.buttonInclude.Size = new System.Drawing.Size(100, 24);
						this.buttonInclude.TabIndex = 9;
						this.buttonInclude.Text = "標準取込(&P)...";
						this.buttonInclude.UseVisualStyleBackColor = true;
						this.buttonInclude.Click += new System.EventHandler(this.buttonInclude_Click);
						//
						// groupBoxAutoHydeKbd
						//
						this.groupBoxAutoHydeKbd.Controls.Add(this.labelUnitWaitTime);
						this.groupBoxAutoHydeKbd.Controls.Add(this.numericUpDownWaitTime);
						this.groupBoxAutoHydeKbd.Controls.Add(this.labelWaitTime);
						this.groupBoxAutoHydeKbd.Location = new System.Drawing.Point(17, 281);
						this.groupBoxAutoHydeKbd.Name = "groupBoxAutoHydeKbd";
						this.groupBoxAutoHydeKbd.Size = new System.Drawing.Size(330, 53);
						this.groupBoxAutoHydeKbd.TabIndex = 13;
						this.groupBoxAutoHydeKbd.TabStop = false;
						//
						// labelUnitWaitTime
						//
						this.labelUnitWaitTime.AutoSize = true;
						this.labelUnitWaitTime.Location = new System.Drawing.Point(208, 24);
						this.labelUnitWaitTime.Name = "labelUnitWaitTime";
						this.labelUnitWaitTime.Size = new System.Drawing.Size(75, 12);
						this.labelUnitWaitTime.TabIndex = 2;
						this.labelUnitWaitTime.Text = "秒 [0.5～30.0]";
						//
						// numericUpDownWaitTime
						//
						this.numericUpDownWaitTime.DecimalPlaces = 1;
						this.numericUpDownWaitTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
						this.numericUpDownWaitTime.Location = new System.Drawing.Point(116, 22);
						this.numericUpDownWaitTime.Maximum = new decimal(new int[] { 300, 0, 0, 65536 });
						this.numericUpDownWaitTime.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
						this.numericUpDownWaitTime.Name = "numericUpDownWaitTime";
						this.numericUpDownWaitTime.Size = new System.Drawing.Size(86, 19);
						this.numericUpDownWaitTime.TabIndex = 1;
						this.numericUpDownWaitTime.Value = new decimal(new int[] { 5, 0, 0, 65536 });
						this.numericUpDownWaitTime.Enter += new System.EventHandler(this.numericUpDownWaitTime_Enter);
						this.numericUpDownWaitTime.ValueChanged += new System.EventHandler(this.numericUpDownWaitTime_ValueChanged);
						this.numericUpDownWaitTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownWaitTime_KeyDown);
						//
						// labelWaitTime
						//
						this.labelWaitTime.AutoSize = true;
						this.labelWaitTime.Location = new System.Drawing.Point(18, 24);
						this.labelWaitTime.Name = "labelWaitTime";
						this.labelWaitTime.Size = new System.Drawing.Size(72, 12);
						this.labelWaitTime.TabIndex = 0;
						this.labelWaitTime.Text = "待ち時間(&B) :";
						//
						// buttonImport
						//
						this.buttonImport.Location = new System.Drawing.Point(133, 220);
						this.buttonImport.Name = "buttonImport";
						this.buttonImport.Size = new System.Drawing.Size(100, 24);
						this.buttonImport.TabIndex = 10;
						this.buttonImport.Text = "インポート(&I)...";
						this.buttonImport.UseVisualStyleBackColor = true;
						this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
						//
						// buttonExport
						//
						this.buttonExport.Location = new System.Drawing.Point(239, 220);
						this.buttonExport.Name = "buttonExport";
						this.buttonExport.Size = new System.Drawing.Size(100, 24);
						this.buttonExport.TabIndex = 11;
						this.buttonExport.Text = "エクスポート(&E)...";
						this.buttonExport.UseVisualStyleBackColor = true;
						this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
						//
						// buttonNew
						//
						this.buttonNew.Location = new System.Drawing.Point(27, 190);
						this.buttonNew.Name = "buttonNew";
						this.buttonNew.Size = new System.Drawing.Size(100, 24);
						this.buttonNew.TabIndex = 6;
						this.buttonNew.Text = "新規作成(&N)...";
						this.buttonNew.UseVisualStyleBackColor = true;
						this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
						//
						// buttonEdit
						//
						this.buttonEdit.Location = new System.Drawing.Point(133, 190);
						this.buttonEdit.Name = "buttonEdit";
						this.buttonEdit.Size = new System.Drawing.Size(100, 24);
						this.buttonEdit.TabIndex = 7;
						this.buttonEdit.Text = "編集(&M)...";
						this.buttonEdit.UseVisualStyleBackColor = true;
						this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
						//
						// buttonDelete
						//
						this.buttonDelete.Location = new System.Drawing.Point(239, 190);
						this.buttonDelete.Name = "buttonDelete";
						this.buttonDelete.Size = new System.Drawing.Size(100, 24);
						this.buttonDelete.TabIndex = 8;
						this.buttonDelete.Text = "削除(&D)...";
						this.buttonDelete.UseVisualStyleBackColor = true;
						this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
						//
						// buttonMoveDown
						//
						this.buttonMoveDown.Location = new System.Drawing.Point(186, 160);
						this.buttonMoveDown.Name = "buttonMoveDown";
						this.buttonMoveDown.Size = new System.Drawing.Size(153, 24);
						this.buttonMoveDown.TabIndex = 5;
						this.buttonMoveDown.Text = "下へ移動(&L)";
						this.buttonMoveDown.UseVisualStyleBackColor = true;
						this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
						//
						// buttonMoveUp
						//
						this.buttonMoveUp.Location = new System.Drawing.Point(27, 160);
						this.buttonMoveUp.Name = "buttonMoveUp";
						this.buttonMoveUp.Size = new System.Drawing.Size(153, 24);
						this.buttonMoveUp.TabIndex = 4;
						this.buttonMoveUp.Text = "上へ移動(&H)";
						this.buttonMoveUp.UseVisualStyleBackColor = true;
						this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
						//
						// buttonSetStart
						//
						this.buttonSetStart.Location = new System.Drawing.Point(186, 130);
						this.buttonSetStart.Name = "buttonSetStart";
						this.buttonSetStart.Size = new System.Drawing.Size(153, 24);
						this.buttonSetStart.TabIndex = 3;
						this.buttonSetStart.Text = "起動時設定(&S)";
						this.buttonSetStart.UseVisualStyleBackColor = true;
						this.buttonSetStart.Click += new System.EventHandler(this.buttonSetStart_Click);
						//
						// listViewExEntryKbd
						//
						this.listViewExEntryKbd.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
								this.columnHeaderName,
								this.columnHeaderView,
								this.columnHeaderStart});
						this.listViewExEntryKbd.FullRowSelect = true;
						this.listViewExEntryKbd.HideSelection = false;
						this.listViewExEntryKbd.Location = new System.Drawing.Point(17, 30);
						this.listViewExEntryKbd.MultiSelect = false;
						this.listViewExEntryKbd.Name = "listViewExEntryKbd";
						this.listViewExEntryKbd.Size = new System.Drawing.Size(330, 94);
						this.listViewExEntryKbd.TabIndex = 1;
						this.listViewExEntryKbd.UseCompatibleStateImageBehavior = false;
						this.listViewExEntryKbd.View = System.Windows.Forms.View.Details;
						this.listViewExEntryKbd.SelectedIndexChanged += new System.EventHandler(this.listViewExEntryKbd_SelectedIndexChanged);
						this.listViewExEntryKbd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewExEntryKbd_KeyDown);
						//
						// columnHeaderName
						//
						this.columnHeaderName.Text = "名称";
						this.columnHeaderName.Width = 120;
						//
						// columnHeaderView
						//
						this.columnHeaderView.Text = "一覧表示";
						this.columnHeaderView.Width = 100;
						//
						// columnHeaderStart
						//
						this.columnHeaderStart.Text = "起動時";
						this.columnHeaderStart.Width = 100;
						//
						// labelRegKbd
						//
						this.labelRegKbd.AutoSize = true;
						this.labelRegKbd.Location = new System.Drawing.Point(15, 15);
						this.labelRegKbd.Name = "labelRegKbd";
						this.labelRegKbd.Size = new System.Drawing.Size(93, 12);
						this.labelRegKbd.TabIndex = 0;
						this.labelRegKbd.Text = "登録キーボード(&K)";
						//
						// FormScrKbd
						//
						this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
						this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
						this.AutoScroll = true;
						this.ClientSize = new System.Drawing.Size(395, 396);
						this.Controls.Add(this.groupBoxUseOnscrnKbd);
						this.Controls.Add(this.checkBoxUseScrKbd);
						this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
						this.Name = "FormScrKbd";
						this.Text = "FormSettingOnScreenKybd";
						this.Load += new System.EventHandler(this.FormSetScrKbd_Load);
						this.groupBoxUseOnscrnKbd.ResumeLayout(false);
						this.groupBoxUseOnscrnKbd.PerformLayout();
						this.groupBoxAutoHydeKbd.ResumeLayout(false);
						this.groupBoxAutoHydeKbd.PerformLayout();
						((System.ComponentModel.ISupportInitialize)(this.numericUpDownWaitTime)).EndInit();
						this.ResumeLayout(false);
						this.PerformLayout();
				}

				/// <summary>
				/// Moves focus to the control that matches the tree item chosen in the main form;
				/// any other item is ignored.
				/// </summary>
				public override void SetCtrlFocus( Int32 iTreeItemIndex)
				{
						switch ((Program._TreeItemIndex)iTreeItemIndex)
						{
								case (Program._TreeItemIndex.OSKBD):
										checkBoxUseScrKbd.Focus();
										break;

								case (Program._TreeItemIndex.OSKBD_ENTRYNUM):
										listViewExEntryKbd.Focus();
										break;

								case (Program._TreeItemIndex.OSKBD_HIDE):
										checkBoxAutoHideKbd.Focus();
										break;

								case (Program._TreeItemIndex.OSKBD_HIDE_WAIT):
										numericUpDownWaitTime.Focus();
										break;

								default:
										break;
						}
				}

				private void FormSetScrKbd_Load(Object sender, EventArgs e)
				{
						// Set before the refresh so that other pages can tell this page's controls
						// now exist before they call its UpdateCtrl methods.
						m_bLoaded = true;
						// Data goes in first because the enabled state of several buttons depends
						// on the list rows and the selection. Those rows do not exist until
						// UpdateDataAll has built them.
						UpdateDataAll();
						UpdateCtrlAll();
				}

				/// <summary>
				/// Copies s_siEdit into the controls. Setting Checked or Value raises
				/// CheckedChanged or ValueChanged when the value differs, and those handlers write
				/// the value back and refresh. The delay is stored in milliseconds and rounded to
				/// one place, so 1500 shows as 1.5. Decimal.Round rounds halves to even, so 1550
				/// shows as 1.6 and ValueChanged then stores 1600.
				/// </summary>
				public void UpdateDataAll()
				{
						// Any exception is logged and the remaining assignments in the block are
						// skipped. A stored delay outside 0.5 to 30.0 makes the Value setter
						// throw.
						try
						{
								// オンスクリーンキーボードを利用する
								checkBoxUseScrKbd.Checked = Program.s_siEdit.stScrKbdInfo.bUseScrKbd;

								// 登録キーボード
								listViewExEntryKbd.Items.Clear();
								// The list was just cleared, so each call with an ascending index
								// appends one row.
								for (Int32 ii = 0; ii < Program.s_siEdit.stScrKbdInfo.iEntryKbdNum; ii++)
								{
										UpdateCtrlEntryKbdItem(ii);
								}

								// 自動的にキーボードを隠す
								checkBoxAutoHideKbd.Checked = Program.s_siEdit.stScrKbdInfo.bAutoHideKbd;

								// 待ち時間
								numericUpDownWaitTime.Value = Decimal.Round((Decimal)Program.s_siEdit.stScrKbdInfo.iWaitTime / 1000, 1);
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
				}

				/// <summary>
				/// Public entry point for the tree refresh; the whole chain hangs off the use flag.
				/// </summary>
				public void UpdateTreeAll()
				{
						UpdateTreeUseScrKbd();
				}

				/// <summary>
				/// Every other summary depends on bUseScrKbd, so toggling it re-runs the whole set
				/// of tree refreshers below.
				/// </summary>
				private void UpdateTreeUseScrKbd()
				{
						String str = String.Empty;

						// オンスクリーンキーボードを利用する
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd)
						{
								str = "○";
						}
						else
						{
								str = "×";
						}
						// Column 1 of the tree item holds the value summary: ○ for on and × for
						// off.
						Program.s_clssTLVI[(Int32)Program._TreeItemIndex.OSKBD].SubItems[1].Text = str;

						UpdateTreeEntryKbd();
						UpdateTreeListUp();
						UpdateTreeStart();
						UpdateTreeMoveUp();
						UpdateTreeMoveDown();
						UpdateTreeNew();
						UpdateTreeEdit();
						UpdateTreeDelete();
						UpdateTreeInclude();
						UpdateTreeImport();
						UpdateTreeExport();
						UpdateTreeAutoHideKbd();

						// 座標設定
						if (Program.s_clsFormKbdPos != null)
						{
								// The other keyboard pages are refreshed so their tree text
								// follows a change made here. The null checks skip any page that
								// has not been created yet.
								Program.s_clsFormKbdPos.UpdateTreeAll();
						}

						// 色設定
						if (Program.s_clsFormKbdColor != null)
						{
								Program.s_clsFormKbdColor.UpdateTreeAll();
						}

						// 発音設定
						if (Program.s_clsFormKbdSwVoice != null)
						{
								Program.s_clsFormKbdSwVoice.UpdateTreeKbd();
						}
				}

				/// <summary>
				/// Shows the entry count while the keyboard is used, for example 3 entries as "3個".
				/// It is called again after every add or remove.
				/// </summary>
				private void UpdateTreeEntryKbd()
				{
						try
						{
								String str = String.Empty;

								// 登録キーボード
								if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd)
								{
										str = String.Format("{0}個", Program.s_siEdit.stScrKbdInfo.iEntryKbdNum);
								}
								else
								{
										str = "使用しない";
								}
								Program.s_clssTLVI[(Int32)Program._TreeItemIndex.OSKBD_ENTRYNUM].SubItems[1].Text = str;
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
				}

				private void UpdateTreeListUp()
				{
				}

				private void UpdateTreeStart()
				{
				}

				private void UpdateTreeMoveUp()
				{
				}

				private void UpdateTreeMoveDown()
				{
				}

				private void UpdateTreeNew()
				{
				}

				private void UpdateTreeEdit()
				{
				}

				private void UpdateTreeDelete()
				{
				}

				private void UpdateTreeInclude()
				{
				}

				private void UpdateTreeImport()
				{
				}

				private void UpdateTreeExport()
				{
				}

				/// <summary>
				/// Gives three states: ○ or × when the keyboard is used, and 使用しない when it is not.
				/// The wait time is refreshed afterwards because its text depends on both flags.
				/// </summary>
				private void UpdateTreeAutoHideKbd()
				{
						String str = String.Empty;

						// 自動的にキーボードを隠す
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd)
						{
								if (Program.s_siEdit.stScrKbdInfo.bAutoHideKbd)
								{
										str = "○";
								}
								else
								{
										str = "×";
								}
						}
						else
						{
								str = "使用しない";
						}
						Program.s_clssTLVI[(Int32)Program._TreeItemIndex.OSKBD_HIDE].SubItems[1].Text = str;

						UpdateTreeWaitTime();
				}

				/// <summary>
				/// Shows a number only when both the use flag and auto-hide are on; otherwise it
				/// shows 使用しない.
				/// </summary>
				private void UpdateTreeWaitTime()
				{
						try
						{
								String str = String.Empty;

								// 待ち時間
								if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd)
								{
										if (Program.s_siEdit.stScrKbdInfo.bAutoHideKbd)
										{
												// Shown with one decimal place, e.g. 1500 becomes
												// "1.5秒".
												str = String.Format("{0:0.0}秒", Program.s_siEdit.stScrKbdInfo.iWaitTime / 1000f);
										}
										else
										{
												str = "使用しない";
										}
								}
								else
								{
										str = "使用しない";
								}
								Program.s_clssTLVI[(Int32)Program._TreeItemIndex.OSKBD_HIDE_WAIT].SubItems[1].Text = str;
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
				}

				/// <summary>
				/// Refreshes the same list-related controls as UpdateCtrlUseScrKbd, without the
				/// auto-hide controls or the other pages, since only the list-related controls
				/// depend on the selection.
				/// </summary>
				private void UpdateCtrlSelectItem()
				{
						UpdateCtrlEntryKbd();
						UpdateCtrlListUp();
						UpdateCtrlStart();
						UpdateCtrlMoveUp();
						UpdateCtrlMoveDown();
						UpdateCtrlNew();
						UpdateCtrlEdit();
						UpdateCtrlDelete();
						UpdateCtrlInclude();
						UpdateCtrlImport();
						UpdateCtrlExport();
				}

				/// <summary>
				/// Public entry point for the enable refresh, called from Load after the data has
				/// been filled.
				/// </summary>
				public void UpdateCtrlAll()
				{
						UpdateCtrlUseScrKbd();
				}

				/// <summary>
				/// Runs every control rule, then the other pages' control refresh. Each page is
				/// guarded by its m_bLoaded flag, so no page's controls are touched before that
				/// page has loaded.
				/// </summary>
				private void UpdateCtrlUseScrKbd()
				{
						UpdateCtrlEntryKbd();
						UpdateCtrlListUp();
						UpdateCtrlStart();
						UpdateCtrlMoveUp();
						UpdateCtrlMoveDown();
						UpdateCtrlNew();
						UpdateCtrlEdit();
						UpdateCtrlDelete();
						UpdateCtrlInclude();
						UpdateCtrlImport();
						UpdateCtrlExport();
						UpdateCtrlAutoHideKbd();

						// 座標設定
						if (Program.s_clsFormKbdPos.m_bLoaded)
						{
								Program.s_clsFormKbdPos.UpdateCtrlAll();
						}

						// 色設定
						if (Program.s_clsFormKbdColor.m_bLoaded)
						{
								Program.s_clsFormKbdColor.UpdateCtrlAll();
						}

						// 発音設定
						if (Program.s_clsFormKbdSwVoice.m_bLoaded)
						{
								Program.s_clsFormKbdSwVoice.UpdateCtrlKbd();
						}
				}

				/// <summary>
				/// When the keyboard is not used, the list is disabled along with everything below
				/// it.
				/// </summary>
				private void UpdateCtrlEntryKbd()
				{
						Boolean bEnabled = false;

						// 登録キーボード
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd)
						{
								bEnabled = true;
						}
						listViewExEntryKbd.Enabled = bEnabled;
				}

				/// <summary>
				/// List-up, start-up, edit, delete and export all need a selected row, because
				/// their handlers read SelectedItems[0] without checking.
				/// </summary>
				private void UpdateCtrlListUp()
				{
						Boolean bEnabled = false;

						// 一覧表示
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && listViewExEntryKbd.SelectedItems.Count > 0)
						{
								bEnabled = true;
						}
						buttonListUp.Enabled = bEnabled;
				}

				private void UpdateCtrlStart()
				{
						Boolean bEnabled = false;

						// 起動時
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && listViewExEntryKbd.SelectedItems.Count > 0)
						{
								bEnabled = true;
						}
						buttonSetStart.Enabled = bEnabled;
				}

				/// <summary>
				/// The top row cannot move up, so index 0 leaves the button off.
				/// </summary>
				private void UpdateCtrlMoveUp()
				{
						Boolean bEnabled = false;

						// 上へ移動
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && listViewExEntryKbd.SelectedItems.Count > 0 && listViewExEntryKbd.SelectedItems[0].Index != 0)
						{
								bEnabled = true;
						}
						buttonMoveUp.Enabled = bEnabled;
				}

				/// <summary>
				/// The last row is index Items.Count - 1; with 4 rows, index 3 cannot move down.
				/// </summary>
				private void UpdateCtrlMoveDown()
				{
						Boolean bEnabled = false;

						// 下へ移動
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && listViewExEntryKbd.SelectedItems.Count > 0 && listViewExEntryKbd.SelectedItems[0].Index != (listViewExEntryKbd.Items.Count - 1))
						{
								bEnabled = true;
						}
						buttonMoveDown.Enabled = bEnabled;
				}

				private void UpdateCtrlNew()
				{
						Boolean bEnabled = false;

						// 新規作成
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd)
						{
								bEnabled = true;
						}
						buttonNew.Enabled = bEnabled;
				}

				private void UpdateCtrlEdit()
				{
						Boolean bEnabled = false;

						// 編集
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && listViewExEntryKbd.SelectedItems.Count > 0)
						{
								bEnabled = true;

								// Edit stays off while any editing slot has the selected
								// keyboard's name as its title, so one keyboard cannot be open in
								// two editors at once.
								for (Int32 ii = (Int32)_WndMenuItemType.KBD1; ii <= (Int32)_WndMenuItemType.KBD5; ii++)
								{
										// Row text is the file name without extension, the same
										// text ExecOpeSetKb stores as a slot title, so the two can
										// be compared directly.
										if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[ii].strTitle == listViewExEntryKbd.SelectedItems[0].Text)
										{
												bEnabled = false;
												break;
										}
								}
						}
						buttonEdit.Enabled = bEnabled;
				}

				private void UpdateCtrlDelete()
				{
						Boolean bEnabled = false;

						// 削除
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && listViewExEntryKbd.SelectedItems.Count > 0)
						{
								bEnabled = true;
						}
						buttonDelete.Enabled = bEnabled;
				}

				private void UpdateCtrlInclude()
				{
						Boolean bEnabled = false;

						// 標準取込
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd)
						{
								bEnabled = true;
						}
						buttonInclude.Enabled = bEnabled;
				}

				private void UpdateCtrlImport()
				{
						Boolean bEnabled = false;

						// インポート
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd)
						{
								bEnabled = true;
						}
						buttonImport.Enabled = bEnabled;
				}

				private void UpdateCtrlExport()
				{
						Boolean bEnabled = false;

						// エクスポート
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && listViewExEntryKbd.SelectedItems.Count > 0)
						{
								bEnabled = true;
						}
						buttonExport.Enabled = bEnabled;
				}

				private void UpdateCtrlAutoHideKbd()
				{
						Boolean bEnabled = false;

						// 自動的にキーボードを隠す
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd)
						{
								bEnabled = true;
						}
						checkBoxAutoHideKbd.Enabled = bEnabled;

						UpdateCtrlWaitTime();
				}

				private void UpdateCtrlWaitTime()
				{
						Boolean bEnabled = false;

						// 待ち時間
						if (Program.s_siEdit.stScrKbdInfo.bUseScrKbd && Program.s_siEdit.stScrKbdInfo.bAutoHideKbd)
						{
								bEnabled = true;
						}
						numericUpDownWaitTime.Enabled = bEnabled;
				}

				/// <summary>
				/// Rewrites an existing row when the index is already in the list and appends a new
				/// row otherwise, so callers filling the list must go in ascending index order.
				/// </summary>
				private void UpdateCtrlEntryKbdItem(Int32 iIndex)
				{
						try
						{
								// Row text drops the extension, so "abc.kbd" is shown as "abc". A
								// ● in column 1 marks a shown keyboard and a ● in column 2 marks
								// the start-up keyboard.
								if (iIndex < listViewExEntryKbd.Items.Count)
								{
										// アイテムの変更
										listViewExEntryKbd.Items[iIndex].Text = Path.GetFileNameWithoutExtension(Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].strName);
										if (Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bView)
										{
												listViewExEntryKbd.Items[iIndex].SubItems[1].Text = "●";
										}
										else
										{
												listViewExEntryKbd.Items[iIndex].SubItems[1].Text = "";
										}
										if (Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bStart)
										{
												listViewExEntryKbd.Items[iIndex].SubItems[2].Text = "●";
										}
										else
										{
												listViewExEntryKbd.Items[iIndex].SubItems[2].Text = "";
										}
								}
								else
								{
										// アイテムの追加
										ListViewItem item = new ListViewItem();
										// A new row gets both sub-items in column order, so
										// SubItems[1] and [2] exist for later rewrites.
										item.Text = Path.GetFileNameWithoutExtension(Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].strName);
										if (Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bView)
										{
												item.SubItems.Add("●");
										}
										else
										{
												item.SubItems.Add("");
										}
										if (Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bStart)
										{
												item.SubItems.Add("●");
										}
										else
										{
												item.SubItems.Add("");
										}
										listViewExEntryKbd.Items.Add(item);
								}
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
				}

				private void checkBoxUseScrKbd_CheckedChanged(Object sender, EventArgs e)
				{
						// The edited settings are updated first, since every tree and control
						// refresh reads from s_siEdit and not from the check boxes.
						Program.s_siEdit.stScrKbdInfo.bUseScrKbd = checkBoxUseScrKbd.Checked;
						// Both chains reach the other keyboard pages, so their tree text and
						// controls also follow the new flag.
						UpdateTreeUseScrKbd();
						UpdateCtrlUseScrKbd();
				}

				private void listViewExEntryKbd_SelectedIndexChanged(Object sender, EventArgs e)
				{
						// MultiSelect is off, so at most one row is selected and SelectedItems[0]
						// in the handlers is that row.
						UpdateCtrlSelectItem();
				}

				private void buttonListUp_Click(Object sender, EventArgs e)
				{
						// Only this row is rewritten; the tree summary shows only the count, which
						// does not change here.
						Int32 iIndex = listViewExEntryKbd.SelectedItems[0].Index;

						// キーボードの状態の変更
						Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bView = !Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bView;

						// アイテムの変更
						UpdateCtrlEntryKbdItem(iIndex);
				}

				/// <summary>
				/// Toggles the start-up mark on the selected entry and clears it from every other
				/// entry, so at most one keyboard is marked for start-up.
				/// </summary>
				private void buttonSetStart_Click(Object sender, EventArgs e)
				{
						// Example: with four entries and entry 2 marked, selecting 1 and clicking
						// marks 1 and clears 2. Clicking 1 again clears it and leaves none marked.
						Int32 iIndex = listViewExEntryKbd.SelectedItems[0].Index;

						// キーボードの状態の変更
						Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bStart = !Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bStart;
						for (Int32 ii = 0; ii < Program.s_siEdit.stScrKbdInfo.iEntryKbdNum; ii++)
						{
								if (ii != iIndex && Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[ii].bStart)
								{
										Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[ii].bStart = false;

										// アイテムの変更
										UpdateCtrlEntryKbdItem(ii);
								}
						}

						// アイテムの変更
						UpdateCtrlEntryKbdItem(iIndex);
				}

				/// <summary>
				/// Swaps the entry with the one above it through a temporary copy, then moves the
				/// row above to just below the selection so the list matches the array; the button
				/// is enabled only when the index is above 0.
				/// </summary>
				private void buttonMoveUp_Click(Object sender, EventArgs e)
				{
						// The copy helper copies its first argument into its second, so these
						// three calls swap entries iIndex - 1 and iIndex using kbInfo as the
						// spare.
						EntryKbdInfo kbInfo = new EntryKbdInfo();

						// キーボードの状態の変更
						Int32 iIndex = listViewExEntryKbd.SelectedItems[0].Index;

						// データ情報の入れ替え
						ComApi.CopyEntryKbdInfo(ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex - 1],
								ref kbInfo);
						ComApi.CopyEntryKbdInfo(ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex],
								ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex - 1]);
						ComApi.CopyEntryKbdInfo(ref kbInfo,
								ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex]);

						// アイテムの変更
						ListViewItem item = listViewExEntryKbd.Items[iIndex - 1];
						// Example: with row 2 selected, removing row 1 shifts the selected row to
						// index 1. Reinserting the old row 1 at index 2 places it below, and
						// EnsureVisible scrolls to the selected row's new index.
						listViewExEntryKbd.Items.RemoveAt(iIndex - 1);
						listViewExEntryKbd.Items.Insert(iIndex, item);
						listViewExEntryKbd.Items[iIndex - 1].EnsureVisible();

						// The selected index has changed, so the up and down buttons are evaluated
						// again for the new position.
						UpdateCtrlSelectItem();
				}

				/// <summary>
				/// Mirror of moving up: swaps with the entry below and moves that row above the
				/// selection; the button is enabled only when the selection is not the last row.
				/// </summary>
				private void buttonMoveDown_Click(Object sender, EventArgs e)
				{
						// Same three-step swap as moving up, this time with entry iIndex + 1.
						EntryKbdInfo kbInfo = new EntryKbdInfo();

						// キーボードの状態の変更
						Int32 iIndex = listViewExEntryKbd.SelectedItems[0].Index;

						// データ情報の入れ替え
						ComApi.CopyEntryKbdInfo(ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex + 1],
								ref kbInfo);
						ComApi.CopyEntryKbdInfo(ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex],
								ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex + 1]);
						ComApi.CopyEntryKbdInfo(ref kbInfo,
								ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex]);

						// アイテムの変更
						ListViewItem item = listViewExEntryKbd.Items[iIndex + 1];
						// Example: with row 2 selected, row 3 is taken out and inserted at 2,
						// which pushes the selected row to 3.
						listViewExEntryKbd.Items.RemoveAt(iIndex + 1);
						listViewExEntryKbd.Items.Insert(iIndex, item);
						listViewExEntryKbd.Items[iIndex + 1].EnsureVisible();

						UpdateCtrlSelectItem();
				}

				/// <summary>
				/// Starts the separate keyboard editor in the first editing slot from KBD1 to
				/// KBD5 whose window handle is still zero, and hooks that slot's exit handler so
				/// the slot is freed when the editor closes.
				/// </summary>
				private void ExecOpeSetKb(Boolean bNew)
				{
						try
						{
								// 空いているキーボード編集枠を検索
								Int32 iIndex = (Int32)_WndMenuItemType.KBD1;
								// If every slot has a window handle, the loop ends one past KBD5
								// and the method returns without starting anything.
								for (; iIndex <= (Int32)_WndMenuItemType.KBD5; iIndex++)
								{
										if (Program.s_stWndMenuInfo.stsWndMenuItemInfo[iIndex].hWnd == IntPtr.Zero)
										{
												break;
										}
								}
								if (iIndex > (Int32)_WndMenuItemType.KBD5)
								{
										return;
								}

								// s_iSetKb counts running editors; once it reaches KBD5, New and
								// Edit are turned off so no further editor can be started while
								// every slot may be taken.
								Program.s_iSetKb++;
								if (Program.s_iSetKb >= (Int32)_WndMenuItemType.KBD5)
								{
										buttonNew.Enabled = false;
										buttonEdit.Enabled = false;
								}

								// The main window handle goes to the editor as a hexadecimal
								// string, followed by the slot number, the quoted keyboard path
								// and 1 or 0 for automatic IME.
								Int32 iHwnd = (Int32)Program.s_clsFormSetupMain.Handle;
								String strKeyFile = String.Empty;
								if (bNew)
								{
										// A new keyboard is passed the KeyBoard folder rather than
										// a file, with the slot titled 無題; an edit passes the full
										// .kbd path and takes the row text as its title.
										Program.s_stWndMenuInfo.stsWndMenuItemInfo[iIndex].strTitle = "無題";
										strKeyFile = ComApi.GetOpeAppDataPath() + @"\" + Program.s_strSetName + @"\KeyBoard";
								}
								else
								{
										Program.s_stWndMenuInfo.stsWndMenuItemInfo[iIndex].strTitle = listViewExEntryKbd.SelectedItems[0].Text;
								strKeyFile = ComApi.GetOpeAppDataPath() + @"\" +
										Program.s_strSetName + @"\KeyBoard\" + listViewExEntryKbd.SelectedItems[0].Text + @".kbd";
								}

								Int32 iAutoIme = 0;
								if (Program.s_bAutoIme)
								{
										iAutoIme = 1;
								}
								ProcessStartInfo startInfo = new ProcessStartInfo();
								startInfo.FileName = Path.Combine(Application.StartupPath, "OpeSetKb.exe");
								// Example: a handle of 4660 is passed as "1234", followed by the
								// slot number, the quoted path and the IME digit.
								startInfo.Arguments = String.Format("{0} {1} \"{2}\" {3}", Convert.ToString(iHwnd, 16), iIndex, strKeyFile, iAutoIme);

								// プロセスの開始
								Process procSetKb = Process.Start(startInfo);
								// Without EnableRaisingEvents the Exited event would never fire
								// and the slot would never be freed.
								procSetKb.SynchronizingObject = this;
								// SynchronizingObject set to this page makes Exited run on the UI
								// thread.
								procSetKb.EnableRaisingEvents = true;

								// Exited carries no slot number, so each slot gets its own handler
								// that passes a fixed index to SetKbProcess_Exited.
								switch ((_WndMenuItemType)iIndex)
								{
										case _WndMenuItemType.KBD1:
												procSetKb.Exited += new EventHandler(SetKbProcess1_Exited);
												break;

										case _WndMenuItemType.KBD2:
												procSetKb.Exited += new EventHandler(SetKbProcess2_Exited);
												break;

										case _WndMenuItemType.KBD3:
												procSetKb.Exited += new EventHandler(SetKbProcess3_Exited);
												break;

										case _WndMenuItemType.KBD4:
												procSetKb.Exited += new EventHandler(SetKbProcess4_Exited);
												break;

										case _WndMenuItemType.KBD5:
												procSetKb.Exited += new EventHandler(SetKbProcess5_Exited);
												break;

										default:
												break;
								}
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
				}

				private void buttonNew_Click(Object sender, EventArgs e)
				{
						// Opens the editor with the KeyBoard folder rather than a file.
						ExecOpeSetKb(true);
				}

				private void buttonEdit_Click(Object sender, EventArgs e)
				{
						ExecOpeSetKb(false);
						// Re-evaluated straight away so Edit turns off for a keyboard that is now
						// open in an editor.
						UpdateCtrlEdit();
				}


				// Thred Safe からのコントロールアクセス
				private void ControlEnableChange(Control clsControl, Boolean bEnabled)
				{
						// Invoke target that sets a control's Enabled flag.
						clsControl.Enabled = bEnabled;
				}

				/// <summary>
				/// Exited is delivered to the UI thread through the process's SynchronizingObject;
				/// the button changes go through Invoke before the slot's handle and title are cleared and the
				/// window menu information is refreshed.
				/// </summary>
				private void SetKbProcess_Exited(Int32 iIndex)
				{
						// Thred Safe からのコントロールアクセス
						{
								Object[] objBtn = { buttonNew, true };
								// The object array supplies the control and the flag, in the
								// delegate's parameter order.
								this.Invoke(new ControlEnableChangeDelegate(this.ControlEnableChange), objBtn);
						}

						// Thred Safe からのコントロールアクセス
						{
								Object[] objBtn = { buttonEdit, true };
								this.Invoke(new ControlEnableChangeDelegate(this.ControlEnableChange), objBtn);
						}

						// A zero handle makes the slot free again for ExecOpeSetKb. Clearing the
						// title lets Edit come back on for the keyboard that was open.
						Program.s_stWndMenuInfo.stsWndMenuItemInfo[iIndex].hWnd = IntPtr.Zero;
						Program.s_stWndMenuInfo.stsWndMenuItemInfo[iIndex].strTitle = String.Empty;
						Program.UpdateWndMenuInfo();
						// Balances the increment made when the editor started.
						Program.s_iSetKb--;
				}

				private void SetKbProcess1_Exited(Object sender, EventArgs e)
				{
						SetKbProcess_Exited((Int32)_WndMenuItemType.KBD1);
						// The Invoke calls turned Edit on unconditionally, so the rule is applied
						// again to turn it off if nothing is selected or the keyboard is still
						// open in another slot.
						UpdateCtrlEdit();
				}

				private void SetKbProcess2_Exited(Object sender, EventArgs e)
				{
						SetKbProcess_Exited((Int32)_WndMenuItemType.KBD2);
						UpdateCtrlEdit();
				}

				private void SetKbProcess3_Exited(Object sender, EventArgs e)
				{
						SetKbProcess_Exited((Int32)_WndMenuItemType.KBD3);
						UpdateCtrlEdit();
				}

				private void SetKbProcess4_Exited(Object sender, EventArgs e)
				{
						SetKbProcess_Exited((Int32)_WndMenuItemType.KBD4);
						UpdateCtrlEdit();
				}

				private void SetKbProcess5_Exited(Object sender, EventArgs e)
				{
						SetKbProcess_Exited((Int32)_WndMenuItemType.KBD5);
						UpdateCtrlEdit();
				}

				/// <summary>
				/// The first dialog picks how to delete, and the reference scan may ask a second
				/// time. Only after both does the code touch the array, the list and the file.
				/// </summary>
				private void buttonDelete_Click(Object sender, EventArgs e)
				{
						try
						{
								// 削除メッセージダイアログの表示
								using (FormScrKbdDelType clsFormScrKbdDelType = new FormScrKbdDelType())
								{
										DialogResult result = clsFormScrKbdDelType.ShowDialog();

										if (result == DialogResult.OK)
										{
												Int32 iIndex = listViewExEntryKbd.SelectedItems[0].Index;
												// The stored name keeps its extension and is used
												// later as the file name to delete.
												String strKbdName = Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].strName;
												Boolean bExecDel = false;
												Boolean bDelKbd = false;

												// LISTONLY drops just the list entry, KBDNOCHECK
												// also deletes the file at once, and KBDCHECK first
												// scans for other keyboards that refer to this one
												// and lets the user choose again from that list.
												switch (clsFormScrKbdDelType.m_skdt)
												{
														case _ScrKbdDelType.LISTONLY:
																bExecDel = true;
																break;

														case _ScrKbdDelType.KBDCHECK:
																// キーボードの参照チェック
																using (FormScrKbdDelProgress clsProgress = new FormScrKbdDelProgress(strKbdName))
																{
																		// The progress form collects the names of keyboards
																		// that refer to this one, or sets m_bCancel.
																		clsProgress.ShowDialog();

																		// When the reference scan is cancelled, neither flag
																		// is set, so nothing is removed.
																		if (clsProgress.m_bCancel == false)
																		{
																				using (FormScrKbdDelList clsFormDelList = new FormScrKbdDelList(strKbdName,
																						(String[])clsProgress.m_arrayRefKbdFileName.ToArray(typeof(String))))
																				{
																						result = clsFormDelList.ShowDialog();
																						if (result == DialogResult.OK)
																						{
																								// The second dialog offers list-only removal or
																								// removal with the file; any other choice removes
																								// nothing.
																								switch (clsFormDelList.m_skdt)
																								{
																										case _ScrKbdDelType.LISTONLY:
																												bExecDel = true;
																												break;

																										case _ScrKbdDelType.KBDNOCHECK:
																												bExecDel = true;
																												bDelKbd = true;
																												break;

																										default:
																												break;
																								}
																						}
																				}
																		}
																}
																break;

														case _ScrKbdDelType.KBDNOCHECK:
																bExecDel = true;
																bDelKbd = true;
																break;

														default:
																break;
												}

												// Removal compacts the array in place: the count
												// drops first, then each later entry shifts down one
												// slot and its list row is rewritten, so the last
												// row left over is the one removed. Example: five
												// entries, deleting index 1 copies 2→1, 3→2, 4→3,
												// then removes row 4.
												if (bExecDel)
												{
														Program.s_siEdit.stScrKbdInfo.iEntryKbdNum--;
														for (; iIndex < Program.s_siEdit.stScrKbdInfo.iEntryKbdNum; iIndex++)
														{
																ComApi.CopyEntryKbdInfo(ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex + 1],
																		ref Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex]);

																// アイテムの変更
																UpdateCtrlEntryKbdItem(iIndex);
														}
														// アイテムの削除
														listViewExEntryKbd.Items.RemoveAt(iIndex);

														// Only the count in the tree changes; the other
														// summaries stay as they are.
														UpdateTreeEntryKbd();
												}

												// The file is deleted only after the entry has left
												// the list, and only for the choices that ask for
												// the keyboard file itself to go; a list-only
												// removal keeps the file in the KeyBoard folder.
												if (bDelKbd)
												{
														// The path is the folder of s_strSetFile, then
														// KeyBoard, then the stored name with its extension.
														File.Delete(Path.GetDirectoryName(Program.s_strSetFile) + @"\KeyBoard\" + strKbdName);
												}
										}
								}
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
				}

				private void buttonInclude_Click(Object sender, EventArgs e)
				{
						try
						{
								// The dialog returns the chosen standard keyboard names in
								// m_arrayKbdName.
								using (FormIncludeKbd clsIncKb = new FormIncludeKbd())
								{
										DialogResult result = DialogResult.None;

										result = clsIncKb.ShowDialog();

										if (result == DialogResult.OK)
										{
												// The size check runs once, before the loop, so
												// several keyboards picked in one go can each raise
												// the count past this bound.
												if (Program.s_siEdit.stScrKbdInfo.iEntryKbdNum < ComDefine.MAX_CNT_ENTRY_KBD)
												{
														Int32 iIndex = 0;
														foreach (String strKbdName in clsIncKb.m_arrayKbdName)
														{
																Boolean bExist = false;

																// The loop leaves iIndex at iEntryKbdNum when no
																// name matches, so a new keyboard is written into
																// the first unused slot; on a match it stays on that
																// entry, which is only reset to shown and
																// not-at-start.
																for (iIndex = 0; iIndex < Program.s_siEdit.stScrKbdInfo.iEntryKbdNum; iIndex++)
																{
																		// Names are compared without extension, so a
																		// standard keyboard and a listed entry with the same
																		// base name count as the same keyboard.
																		if (String.Compare(Path.GetFileNameWithoutExtension(strKbdName),
																				Path.GetFileNameWithoutExtension(Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].strName)) == 0)
																		{
																				bExist = true;
																				break;
																		}
																}

																if (bExist == false)
																{
																		// The name is stored exactly as the dialog gave it.
																		Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].strName = strKbdName;
																		Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bView = true;
																		Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bStart = false;
																		Program.s_siEdit.stScrKbdInfo.iEntryKbdNum++;
																}
																else
																{
																		Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bView = true;
																		Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bStart = false;
																}

																// アイテムの変更
																UpdateCtrlEntryKbdItem(iIndex);
														}

														// The count is shown once, after all the chosen
														// keyboards have been handled.
														UpdateTreeEntryKbd();
												}
										}
								}
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
				}

				private void buttonImport_Click(Object sender, EventArgs e)
				{
						FormSplash clsFormSplash = null;

						try
						{
								using (OpenFileDialog ofdlgFile = new OpenFileDialog())
								{
										// Filters the dialog to compressed keyboard files (.kbz).
										ofdlgFile.Title = "ｲﾝﾎﾟｰﾄ - " + Program.TITLE;
										ofdlgFile.InitialDirectory = ComApi.GetOpeAppDataPath();
										ofdlgFile.FileName = "";
										ofdlgFile.Filter = "ｷｰﾎﾞｰﾄﾞ圧縮ﾌｧｲﾙ (*.kbz)|*.kbz";
										DialogResult result = ofdlgFile.ShowDialog();

										//OK　ボタンがクリックされたとき
										if (result == DialogResult.OK)
										{
												// The splash is owned by this page and pumped once
												// with DoEvents so it paints before the blocking
												// import starts; the finally block always closes it,
												// even when the import throws.
												clsFormSplash = new FormSplash("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ ｲﾝﾎﾟｰﾄ中");
												clsFormSplash.Owner = this;
												clsFormSplash.Show();
												Application.DoEvents();

												// キーボードファイルのインポート
												String strKbdName;
												// Unpacks into the folder of the settings file and
												// reports the resulting keyboard name through
												// strKbdName.
												result = ComApi.ImportKbdFile(Path.GetDirectoryName(Program.s_strSetFile),
														ofdlgFile.FileName, out strKbdName);
												if (result == DialogResult.OK)
												{
														// An imported keyboard is added only when no entry
														// already has the same file name; an existing one is
														// left as it is.
														if (Program.s_siEdit.stScrKbdInfo.iEntryKbdNum < ComDefine.MAX_CNT_ENTRY_KBD)
														{
																Boolean bExist = false;
																for (Int32 ii = 0; ii < Program.s_siEdit.stScrKbdInfo.iEntryKbdNum; ii++)
																{
																		// Compares the whole file name, extension included,
																		// with the stored name.
																		if (Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[ii].strName == Path.GetFileName(strKbdName))
																		{
																				// 既に同じキーボードがあった場合は無処置
																				bExist = true;
																				break;
																		}
																}

																if (bExist == false)
																{
																		// A new keyboard always goes at the end, so the row
																		// is appended.
																		Int32 iIndex = Program.s_siEdit.stScrKbdInfo.iEntryKbdNum;
																		Program.s_siEdit.stScrKbdInfo.iEntryKbdNum++;

																		Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].strName = Path.GetFileName(strKbdName);
																		Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bView = true;
																		Program.s_siEdit.stScrKbdInfo.stsEntryKbdInfo[iIndex].bStart = false;

																		// アイテムの変更
																		UpdateCtrlEntryKbdItem(iIndex);

																		UpdateTreeEntryKbd();
																}
														}
												}
										}
								}
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
						finally
						{
								// The splash may already be gone, so a failure to close it is only
								// logged.
								if (clsFormSplash != null)
								{
										try
										{
												clsFormSplash.Close();
										}
										catch (Exception ex)
										{
												ComApi.OutputEventLog(ex);
										}
										clsFormSplash = null;
								}
						}
				}

				private void buttonExport_Click(Object sender, EventArgs e)
				{
						FormSplash clsFormSplash = null;

						try
						{
								using (SaveFileDialog sfdlgFile = new SaveFileDialog())
								{
										// ﾌｧｲﾙ名の作成
										String strName = listViewExEntryKbd.SelectedItems[0].Text + ".kbz";
										sfdlgFile.Title = "ｴｸｽﾎﾟｰﾄ - " + Program.TITLE;
										sfdlgFile.InitialDirectory = ComApi.GetOpeAppDataPath();
										sfdlgFile.FileName = strName;
										sfdlgFile.Filter = "ｷｰﾎﾞｰﾄﾞ圧縮ﾌｧｲﾙ (*.kbz)|*.kbz";
										sfdlgFile.AddExtension = true;
										sfdlgFile.DefaultExt = ".kbz";
										DialogResult result = sfdlgFile.ShowDialog();
										// OK　ボタンがクリックされたとき
										if (result == DialogResult.OK)
										{
												// As with import, the splash is shown and painted
												// before the blocking export and is closed in the
												// finally block.
												clsFormSplash = new FormSplash("ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ ｴｸｽﾎﾟｰﾄ中");
												clsFormSplash.Owner = this;
												clsFormSplash.Show();
												Application.DoEvents();

												// ファイル名の作成
												String strKbdName = Path.GetDirectoryName(Program.s_strSetFile) + @"\KeyBoard\" + listViewExEntryKbd.SelectedItems[0].Text + @".kbd";

												// キーボードファイルのエクスポート
												ComApi.ExportKbdFile(strKbdName, sfdlgFile.FileName);
										}
								}
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
						finally
						{
								if (clsFormSplash != null)
								{
										try
										{
												clsFormSplash.Close();
										}
										catch (Exception ex)
										{
												ComApi.OutputEventLog(ex);
										}
										clsFormSplash = null;
								}
						}
				}

				private void checkBoxAutoHideKbd_CheckedChanged(Object sender, EventArgs e)
				{
						// Both refreshes cascade to the wait time, whose text and enabled state
						// depend on this flag.
						Program.s_siEdit.stScrKbdInfo.bAutoHideKbd = checkBoxAutoHideKbd.Checked;
						UpdateTreeAutoHideKbd();
						UpdateCtrlAutoHideKbd();
				}

				private void numericUpDownWaitTime_ValueChanged(Object sender, EventArgs e)
				{
						try
						{
								// Converts the seconds back to milliseconds, e.g. 0.5 becomes 500
								// and 30.0 becomes 30000, matching the control's 0.5 to 30.0
								// range.
								Program.s_siEdit.stScrKbdInfo.iWaitTime = (Int32)(numericUpDownWaitTime.Value *  1000);
								// Only the wait-time tree text is refreshed; no control's enabled
								// state depends on the value.
								UpdateTreeWaitTime();
						}
						catch (Exception ex)
						{
								ComApi.OutputEventLog(ex);
						}
				}

				private void numericUpDownWaitTime_Enter(Object sender, EventArgs e)
				{
						// Turns the input method off when the delay box gets focus, so digits go
						// straight into the number.
						ComApi.ChangeFepStatus(false);
				}

				/// <summary>
				/// Each KeyDown handler passes the key to the main form along with the tree item
				/// that belongs to this control.
				/// </summary>
				private void checkBoxUseScrKbd_KeyDown(Object sender, KeyEventArgs e)
				{
						Program.s_clsFormSetupMain.SetTreeItemFocus(e, (Int32)Program._TreeItemIndex.OSKBD);
				}

				private void listViewExEntryKbd_KeyDown(Object sender, KeyEventArgs e)
				{
						// The remaining handlers do the same, each with its own tree item.
						Program.s_clsFormSetupMain.SetTreeItemFocus(e, (Int32)Program._TreeItemIndex.OSKBD_ENTRYNUM);
				}

				private void checkBoxAutoHideKbd_KeyDown(Object sender, KeyEventArgs e)
				{
						Program.s_clsFormSetupMain.SetTreeItemFocus(e, (Int32)Program._TreeItemIndex.OSKBD_HIDE);
				}

				private void numericUpDownWaitTime_KeyDown(Object sender, KeyEventArgs e)
				{
						Program.s_clsFormSetupMain.SetTreeItemFocus(e, (Int32)Program._TreeItemIndex.OSKBD_HIDE_WAIT);
				}
		}
}
