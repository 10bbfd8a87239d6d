/*
 * Shows the save names derived from a set of source file paths, marks names that collide with an
 * earlier row (ignoring case), and lets the user rename rows, auto-number the collisions or revert
 * them before accepting. The constructor keeps the type and paths, and Load sets the caption and
 * fills the list. Every change path (label edit, auto, undo) ends in CheckDuplication, which
 * rewrites the marks and enables OK only when no row is NG. OK copies the row texts into
 * m_strsSaveFileName in list order. Cancel and the title-bar close both ask first and then set
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace OpeExport
{
	/// <summary>
	/// ﾌｧｲﾙ名ﾁｪｯｸを行うﾀﾞｲｱﾛｸﾞｸﾗｽです。
	/// </summary>
	public class FormDuplicationCheck : Form
	{
		/// <summary>
		/// Marks written to the third column; AutoListView looks for NG to find the rows it must
		/// rename.
		/// </summary>
		public const string OK = "○";
		public const string NG = "×";
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// ﾌｧｲﾙ保存に関する説明文
		/// </summary>
		private System.Windows.Forms.TextBox textBoxGuide;
		private System.Windows.Forms.ListView listViewFile;
		private System.Windows.Forms.ColumnHeader columnHeaderFile;
		private System.Windows.Forms.ColumnHeader columnHeaderFolder;
		/// <summary>
		/// ﾌｧｲﾙ名の重複判定
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeaderSave;
		/// <summary>
		/// 自動的に変更する
		/// </summary>
		private System.Windows.Forms.Button buttonAuto;
		/// <summary>
		/// 元に戻す
		/// </summary>
		private System.Windows.Forms.Button buttonUndo;
		/// <summary>
		/// OK
		/// </summary>
		private System.Windows.Forms.Button buttonOK;
		/// <summary>
		/// ｷｬﾝｾﾙ
		/// </summary>
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// ｸﾞﾙｰﾌﾟﾎﾞｯｸｽとﾎﾞﾀﾝの格納用ﾊﾟﾈﾙ
		/// </summary>
		private System.Windows.Forms.Panel panelControl;
		private System.Windows.Forms.GroupBox groupBoxType;

		/// <summary>
		/// 変換形式
		/// </summary>
		private _CheckType m_eCheckType;
		/// <summary>
		/// ﾌｧｲﾙ情報
		/// </summary>
		private string[] m_strsFile;
		/// <summary>
		/// ﾗﾍﾞル編集用
		/// </summary>
		private string m_strPreLabel;
		/// <summary>
		/// 保存ﾌｧｲﾙ名
		/// </summary>
		public string[] m_strsSaveFileName;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="eCheckType">変換指示画面と同じ形式</param>
		/// <param name="strsFile">元ﾌｧｲﾙのフルパス</param>
		public FormDuplicationCheck( _CheckType eCheckType, string[] strsFile )
		{		
			InitializeComponent();

			//---ﾌｧｲﾙ情報の更新
			m_eCheckType = eCheckType;
			m_strsFile = strsFile;

			// One slot per source path, matching the indexes of m_strsFile; the slots stay null
			// until OK is clicked.
			m_strsSaveFileName = new string[m_strsFile.Length];
		}

		#region Windows フォーム デザイナで生成されたコード 

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The three sample rows are removed by Items.Clear in InitializeListView when the form
		/// loads.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "sample.kbd",
            "C:\\sample.kbd",
            "○"}, -1);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "sample.kbd",
            "C:\\Work\\sample.kbd",
            "×"}, -1);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "sample(1).kbd",
            "D:\\sample.kbd",
            "○"}, -1);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDuplicationCheck));
			this.textBoxGuide = new System.Windows.Forms.TextBox();
			this.listViewFile = new System.Windows.Forms.ListView();
			this.columnHeaderFile = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFolder = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSave = new System.Windows.Forms.ColumnHeader();
			this.buttonAuto = new System.Windows.Forms.Button();
			this.buttonUndo = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.panelControl = new System.Windows.Forms.Panel();
			this.groupBoxType.SuspendLayout();
			this.panelControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxGuide
			// 
			this.textBoxGuide.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxGuide.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxGuide.Location = new System.Drawing.Point(12, 12);
			this.textBoxGuide.Multiline = true;
			this.textBoxGuide.Name = "textBoxGuide";
			this.textBoxGuide.ReadOnly = true;
			this.textBoxGuide.Size = new System.Drawing.Size(468, 30);
			this.textBoxGuide.TabIndex = 0;
			this.textBoxGuide.TabStop = false;
			this.textBoxGuide.Text = "ﾌｧｲﾙ名が重複しているため、保存できないﾌｧｲﾙが存在します。\r\n重複している保存ﾌｧｲﾙ名を変更して下さい。";
			// 
			// listViewFile
			// 
			this.listViewFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFile,
            this.columnHeaderFolder,
            this.columnHeaderSave});
			this.listViewFile.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
			this.listViewFile.LabelEdit = true;
			this.listViewFile.Location = new System.Drawing.Point(6, 18);
			this.listViewFile.Name = "listViewFile";
			this.listViewFile.Size = new System.Drawing.Size(456, 224);
			this.listViewFile.TabIndex = 1;
			this.listViewFile.UseCompatibleStateImageBehavior = false;
			this.listViewFile.View = System.Windows.Forms.View.Details;
			this.listViewFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewFile_KeyDown);
			this.listViewFile.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewFile_AfterLabelEdit);
			this.listViewFile.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewFile_BeforeLabelEdit);
			// 
			// columnHeaderFile
			// 
			this.columnHeaderFile.Text = "保存ﾌｧｲﾙ名";
			this.columnHeaderFile.Width = 120;
			// 
			// columnHeaderFolder
			// 
			this.columnHeaderFolder.Text = "元ﾌｧｲﾙﾊﾟｽ";
			this.columnHeaderFolder.Width = 250;
			// 
			// columnHeaderSave
			// 
			this.columnHeaderSave.Text = "保存";
			// 
			// buttonAuto
			// 
			this.buttonAuto.Location = new System.Drawing.Point(225, 259);
			this.buttonAuto.Name = "buttonAuto";
			this.buttonAuto.Size = new System.Drawing.Size(120, 23);
			this.buttonAuto.TabIndex = 2;
			this.buttonAuto.Text = "自動的に変更する(&A)";
			this.buttonAuto.UseVisualStyleBackColor = true;
			this.buttonAuto.Click += new System.EventHandler(this.buttonAuto_Click);
			// 
			// buttonUndo
			// 
			this.buttonUndo.Location = new System.Drawing.Point(351, 259);
			this.buttonUndo.Name = "buttonUndo";
			this.buttonUndo.Size = new System.Drawing.Size(120, 23);
			this.buttonUndo.TabIndex = 3;
			this.buttonUndo.Text = "元に戻す(&U)";
			this.buttonUndo.UseVisualStyleBackColor = true;
			this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(225, 288);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(120, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(351, 288);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(120, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// groupBoxType
			// 
			this.groupBoxType.Controls.Add(this.listViewFile);
			this.groupBoxType.Location = new System.Drawing.Point(3, 3);
			this.groupBoxType.Name = "groupBoxType";
			this.groupBoxType.Size = new System.Drawing.Size(470, 248);
			this.groupBoxType.TabIndex = 0;
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Text = "ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ一覧(&L)";
			// 
			// panelControl
			// 
			this.panelControl.Controls.Add(this.groupBoxType);
			this.panelControl.Controls.Add(this.buttonAuto);
			this.panelControl.Controls.Add(this.buttonCancel);
			this.panelControl.Controls.Add(this.buttonUndo);
			this.panelControl.Controls.Add(this.buttonOK);
			this.panelControl.Location = new System.Drawing.Point(12, 48);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(477, 317);
			this.panelControl.TabIndex = 0;
			// 
			// FormDuplicationCheck
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 368);
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this.textBoxGuide);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormDuplicationCheck";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ﾌｧｲﾙ名重複ﾁｪｯｸ";
			this.Load += new System.EventHandler(this.FormDuplicationCheck_Load);
			this.groupBoxType.ResumeLayout(false);
			this.panelControl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region イベント
		/// <summary>
		/// 画面ﾛｰﾄﾞ
		/// </summary>
		private void FormDuplicationCheck_Load( object sender, EventArgs e )
		{
			string strLabel = string.Empty;
			switch( m_eCheckType )
			{
				case _CheckType.KBD:
				{
					strLabel = "ｷｰﾎﾞｰﾄﾞﾌｧｲﾙ一覧(&L)";
					break;
				}
				case _CheckType.IMG:
				{
					strLabel = "画像ﾌｧｲﾙ一覧(&L)";
					break;
				}
				case _CheckType.SOUND:
				{
					strLabel = "録音ﾌｧｲﾙ一覧(&L)";
					break;
				}
			}
			//---文言
			groupBoxType.Text = strLabel;

			//---保存ﾌｧｲﾙ用ﾘｽﾄﾋﾞｭｰの初期化
			InitializeListView();
		}
		/// <summary>
		/// ｷｰ押下時(F2ｷｰをﾌｫｶｽされているｱｲﾃﾑに押しており、ﾗﾍﾞル編集)
		/// </summary>
		private void listViewFile_KeyDown( object sender, KeyEventArgs e )
		{
			if( e.KeyCode == Keys.F2 
				&& listViewFile.FocusedItem != null )
				// 選択されたｱｲﾃﾑがあった場合
			{
				listViewFile.FocusedItem.BeginEdit();
			}
		}
		/// <summary>
		/// ﾗﾍﾞル編集開始
		/// </summary>
		private void listViewFile_BeforeLabelEdit( object sender, LabelEditEventArgs e )
		{
			// Kept so that AfterLabelEdit can tell whether the text actually changed.
			m_strPreLabel = e.Label;
		}
		/// <summary>
		/// ﾗﾍﾞル編集終了後
		/// </summary>
		private void listViewFile_AfterLabelEdit( object sender, LabelEditEventArgs e )
		{
			// An empty name is rejected, so the row keeps its previous text.
			if( e.Label == string.Empty )
			{
				e.CancelEdit = true;
				return;
			}

			// An unchanged name, ignoring case, skips the re-check, because every comparison in
			// CheckDuplication is case-insensitive too.
			if( string.Compare(e.Label, m_strPreLabel, true) == 0 )
				// 編集前後で文章が同じだったら
			{
				return;
			}

			// For keyboard files the extension must stay .kbd in any case; for example, "a.txt" or
			// "a" is refused and the edit is undone.
			if( m_eCheckType == _CheckType.KBD 
				&& string.Compare(Path.GetExtension(e.Label), ".kbd", true) != 0 )
				// ｷｰﾎﾞｰﾄﾞの拡張子を変更する場合
			{
				MessageBox.Show( "ｷｰﾎﾞｰﾄﾞﾌｧｲﾙの拡張子は変更できません。" );
				e.CancelEdit = true;
				return;
			}

			// The control commits e.Label only after this handler returns, so the text is set here
			// first; otherwise CheckDuplication would still see the old name.
			listViewFile.Items[ e.Item ].Text = e.Label;
			//---重複ﾁｪｯｸ
			CheckDuplication();
		}
		/// <summary>
		/// 自動的に変更するﾎﾞﾀﾝｸﾘｯｸ
		/// </summary>
		private void buttonAuto_Click( object sender, EventArgs e )
		{
			AutoListView();
		}
		/// <summary>
		/// 元に戻すﾎﾞﾀﾝｸﾘｯｸ
		/// </summary>
		private void buttonUndo_Click( object sender, EventArgs e )
		{
			UndoListView();
		}
		/// <summary>
		/// OKﾎﾞﾀﾝｸﾘｯｸ
		/// </summary>
		private void buttonOK_Click( object sender, EventArgs e )
		{
			try
			{
				//---ﾌｧｲﾙ名まわりの作成
				for( int i = 0; i < listViewFile.Items.Count; i++ )
				{
					// Row i still matches m_strsFile[i], because the list is filled in that order
					// and never reordered; buttonOK carries DialogResult.OK, so closing returns
					// OK.
					m_strsSaveFileName[i] = listViewFile.Items[i].Text;
				}
			
				//---画面を終了
				Close();
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// ｷｬﾝｾﾙﾎﾞﾀﾝ押下時
		/// </summary>
		private void buttonCancel_Click( object sender, EventArgs e )
		{
			try
			{
				//---ﾒｯｾｰｼﾞ出力
				DialogResult res = MessageBox.Show( "変換処理がｷｬﾝｾﾙされます。\r\nよろしいですか？", Program.TITLE, MessageBoxButtons.OKCancel);
				if( res == DialogResult.OK )
				{
					// The designer gives buttonCancel no DialogResult, so it is set here before
					// closing.
					DialogResult = DialogResult.Cancel;
					//---画面を閉じる
					Close();
				}
			}
			catch(Exception)
			{
			}
		}
		#endregion

		protected override void WndProc(ref Message m)
		{
			const int WM_SYSCOMMAND = 0x112;
			const int SC_CLOSE = 0xF060;

			// Catches the title-bar close (SC_CLOSE) so it asks the same question as the Cancel
			// button.
			if (m.Msg == WM_SYSCOMMAND)
			{
				switch (m.WParam.ToInt32())
				{
					case SC_CLOSE:
					{
						//---ﾒｯｾｰｼﾞ出力
						DialogResult res = MessageBox.Show( "変換処理がｷｬﾝｾﾙされます。\r\nよろしいですか？", Program.TITLE, MessageBoxButtons.OKCancel);
						if( res == DialogResult.Cancel )
						{
							// Returning without calling base.WndProc drops the message, so the
							// form stays open.
							return;
						}
						//---処理を続けない場合はｷｬﾝｾﾙにしておく
						DialogResult = DialogResult.Cancel;

						break;
					}
				}
			}
			base.WndProc (ref m);
		}

		#region その他 private method
		/// <summary>
		/// ﾌｧｲﾙの指定ﾘｽﾄﾋﾞｭｰの初期化。
		/// </summary>
		private void InitializeListView()
		{
			Cursor = Cursors.WaitCursor;
			listViewFile.BeginUpdate();

			try
			{
				listViewFile.Items.Clear();

				for( int i = 0; i < m_strsFile.Length; i++ )
				{
					// Column 0 is the editable save name, column 1 the full source path, and
					// column 2 the mark, which CheckDuplication fills in.
					ListViewItem li = new ListViewItem( Path.GetFileName(m_strsFile[i]) );
					li.SubItems.Add( m_strsFile[i] );
					li.SubItems.Add( string.Empty );

					listViewFile.Items.Add( li );
				}

				//---ﾌｧｲﾙ名重複ﾁｪｯｸ
				CheckDuplication();
			}
			catch(Exception)
			{
			}

			listViewFile.EndUpdate();
			Cursor = Cursors.Default;
		}
		/// <summary>
		/// ﾌｧｲﾙの指定ﾘｽﾄﾋﾞｭｰの自動保存ﾌｧｲﾙ名の作成。
		/// </summary>
		private void AutoListView()
		{
			Cursor = Cursors.WaitCursor;
			listViewFile.BeginUpdate();

			try
			{
				// One counter is shared by all NG rows and is never reset. For example, with rows
				// sample.kbd, sample.kbd, sample.kbd, the second row becomes sample(1).kbd and the
				// third becomes sample(2).kbd.
				Int32 iCounter = 1;

				for( int itemIndex = 0; itemIndex < listViewFile.Items.Count; itemIndex++ )
				{
					if( listViewFile.Items[itemIndex].SubItems[2].Text == NG )
						// ﾌｧｲﾙ名が重複していた場合
					{
						string strSrcFile = listViewFile.Items[itemIndex].Text;
		
						// 保存ﾌｧｲﾙ名(test.kbdなら、test、.kbd)
						string strSrcShort = Path.GetFileNameWithoutExtension( strSrcFile );
						string strSrcExt = Path.GetExtension( strSrcFile );
						string strNew = string.Empty;

						while( true )
						{
							// 連番付きの保存ﾌｧｲﾙ名(test.kbdなら、test(iCounter).kbd)
							strNew = string.Format( "{0}({1}){2}", strSrcShort, iCounter, strSrcExt);

							bool bDuplicate = false;
							for( int itemCheckIndex = 0; itemCheckIndex < listViewFile.Items.Count; itemCheckIndex++ )
							{
								// Each candidate is checked against every current row text,
								// including rows already renamed in this pass; on a clash the
								// number goes up and the candidate is rebuilt.
								if( string.Compare(strNew, listViewFile.Items[itemCheckIndex].Text, true) == 0 )
								{
									iCounter++;
									bDuplicate = true;
									break;
								}
							}

							if( !bDuplicate )
							{
								break; // 重複なし
							}
						}
						listViewFile.Items[ itemIndex ].Text = strNew;
						// The counter moves past the number just used, so the next NG row starts
						// at a higher number.
						iCounter++;
					}
				}
				//---ﾌｧｲﾙ名重複ﾁｪｯｸ
				CheckDuplication();
			}
			catch(Exception)
			{
			}

			listViewFile.EndUpdate();
			Cursor = Cursors.Default;
		}
		/// <summary>
		/// ﾌｧｲﾙの指定ﾘｽﾄﾋﾞｭｰの元に戻す。
		/// </summary>
		private void UndoListView()
		{
			Cursor = Cursors.WaitCursor;
			listViewFile.BeginUpdate();

			try
			{
				//初期値に戻す。
				for( int i = 0; i < m_strsFile.Length; i++ )
				{
					// Restores each row to the file name of its source path, in the same index
					// order used by InitializeListView.
					listViewFile.Items[i].Text = Path.GetFileName(m_strsFile[i]);
				}
				//---ﾌｧｲﾙ名重複ﾁｪｯｸ
				CheckDuplication();
			}
			catch(Exception)
			{
			}

			listViewFile.EndUpdate();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// ﾌｧｲﾙ名の重複ﾁｪｯｸ
		/// </summary>
		private void CheckDuplication()
		{
			Cursor = Cursors.WaitCursor;

			try
			{
				bool bRet = true;
	
				// Each row is compared only with the rows before it, so the first of a group of
				// equal names gets OK and the later ones get NG. For example, a.kbd, A.kbd, b.kbd
				// gives ○, ×, ○.
				for( int iList = 0; iList < listViewFile.Items.Count; iList++ )
				{
					bool bSave = false;
	
					// 指定のﾃﾞｨﾚｸﾄﾘとﾌｧｲﾙにて、保存先ﾌｧｲﾙ名を検索する。
					for( int jList = 0; jList < listViewFile.Items.Count; jList++ )
					{
						//自分で検索しているときは抜ける。
						if( iList == jList )
						{
							// Reaching the row itself ends the search, since only earlier rows
							// count.
							break;
						}
	
						if( string.Compare(listViewFile.Items[iList].Text, listViewFile.Items[jList].Text, true) == 0 )
						{
							bSave = true;
							break;
						}
					}
	
					// ﾌｧｲﾙ名が重複している場合は、×、重複していない場合は、○と表示する。
					if( bSave )
					{
						listViewFile.Items[iList].SubItems[2].Text = NG;
						//OKﾎﾞﾀﾝを殺す
						bRet = false;
					}
					else
					{
						listViewFile.Items[iList].SubItems[2].Text = OK;
					}
				}

				// OK stays disabled while any row is marked NG.
				buttonOK.Enabled = bRet;
			}
			catch(Exception)
			{
			}

			Cursor = Cursors.Default;
		}

		#endregion

	}
}
