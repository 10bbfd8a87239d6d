/*
 * Records keystrokes as key-event strings in a modal dialog. The Input button installs a
 * process-wide low-level keyboard hook. While the active form carries this dialog's title, the
 * static callback swallows every key and routes it to KeyDownEvent or KeyUpEvent. Those methods
 * turn presses into strings and append them both to the caller's ArrayList and to the list box,
 * keeping the two index-aligned. Modifier flags and the last key code are static, so they are
 * shared between the hook callback and the form instance. The hook is removed by a second Input
 * click or when the form closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;      //構造体
using System.Diagnostics;                  // システムメッセージ用
using System.Text;                         // デコード用
using OpeLib;         //共通クラス
using OpeCtrlLib;     // 操作ＯＣＸ−ＤＬＬ用クラス

namespace OpeSetKb
{
	/// <summary>
	/// FormKeyInput の概要の説明です。
	/// </summary>
	public class FormKeyInput : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private OpeCtrlLib.ListBoxEx listBoxExKeyInput;
		private System.Windows.Forms.Button buttonInput;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonClear;

		// カスタムメンバ
		private OpeLib.ComWin32.HookProc LowLevelKeyboardHookProcedure;	//低レベルフック用プロシージャ
		/// <summary>
		/// Zero means no hook is installed; it is set by SetWindowsHookEx and cleared only after a
		/// successful unhook.
		/// </summary>
		private static int s_hHook = 0;				//フックのハンドル

		//アプリケーション クラスで扱うための静的メンバの宣言
		private static bool	m_bKeyInput;
		/// <summary>
		/// The constructor replaces this with the caller's list object, so every add, remove and
		/// clear here changes the caller's list directly.
		/// </summary>
		public static System.Collections.ArrayList m_arrayEvent = new ArrayList();

		/// <summary>
		/// Physical down state of each side of each modifier, used to build the modifier prefix of
		/// a recorded key.
		/// </summary>
		private static bool				m_bLShiftDown;
		private static bool				m_bRShiftDown;
		private static bool				m_bLCtrlDown;
		private static bool				m_bRCtrlDown;
		private static bool				m_bLAltDown;
		private static bool				m_bRAltDown;
		private static bool				m_bLWindowsDown;
		private static bool				m_bRWindowsDown;

		/// <summary>
		/// Set when a modifier was held while an event was recorded, so releasing it later does not
		/// record the modifier on its own; cleared once both sides are up.
		/// </summary>
		private static bool				m_bShift;
		private static bool				m_bCtrl;
		private static bool				m_bAlt;
		private static bool				m_bWindows;

		/// <summary>
		/// The last non-modifier key recorded; a key-down with the same code is treated as
		/// auto-repeat and ignored until that key's key-up resets this to 0.
		/// </summary>
		private static int				m_iLastKeyCode;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKeyInput));
			this.listBoxExKeyInput = new OpeCtrlLib.ListBoxEx();
			this.buttonInput = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClear = new System.Windows.Forms.Button();

			this.SuspendLayout();
			// 
			// listBoxExKeyInput
			// 
			this.listBoxExKeyInput.ItemHeight = 12;
			this.listBoxExKeyInput.Location = new System.Drawing.Point(12, 12);
			this.listBoxExKeyInput.Name = "listBoxExKeyInput";
			this.listBoxExKeyInput.Size = new System.Drawing.Size(280, 124);
			this.listBoxExKeyInput.TabIndex = 0;
			this.listBoxExKeyInput.SelectedIndexChanged += new EventHandler(this.listBoxExKeyInput_SelectedIndexChanged);
			// 
			// buttonInput
			// 
			this.buttonInput.Location = new System.Drawing.Point(298, 12);
			this.buttonInput.Name = "buttonInput";
			this.buttonInput.Size = new System.Drawing.Size(100, 24);
			this.buttonInput.TabIndex = 1;
			this.buttonInput.Text = "入力";
			this.buttonInput.UseVisualStyleBackColor = true;
			this.buttonInput.Click += new System.EventHandler(this.buttonInput_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(298, 148);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(192, 148);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 24);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(298, 42);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(100, 24);
			this.buttonDelete.TabIndex = 2;
			this.buttonDelete.Text = "削除(&D)";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(298, 72);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(100, 24);
			this.buttonClear.TabIndex = 3;
			this.buttonClear.Text = "ｸﾘｱ(&C)";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// FormKeyInput
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(412, 184);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonInput);
			this.Controls.Add(this.listBoxExKeyInput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormKeyInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "直接打鍵入力 - ｷｰﾎﾞｰﾄﾞ編集";
			this.Load += new System.EventHandler(this.FormKeyInput_Load);
			this.ResumeLayout(false);
		}
		#endregion

		// コンストラクタ
		public FormKeyInput(ref System.Collections.ArrayList arrayEvent)
		{
			InitializeComponent();
			// Subscribed here so a window closed while recording still removes the hook.
			this.FormClosed += new FormClosedEventHandler(this.FormKeyInput_FormClosed);

			//キーイベント格納変数を設定する
			m_arrayEvent = arrayEvent;

			// These are static and outlive any previous dialog, so each new instance starts from a
			// clean state.
			m_bLShiftDown  = false;
			m_bRShiftDown  = false;
			m_bLCtrlDown   = false;
			m_bRCtrlDown   = false;
			m_bLAltDown    = false;
			m_bRAltDown    = false;
			m_bLWindowsDown= false;
			m_bRWindowsDown= false;

			m_bShift       = false;
			m_bCtrl        = false;
			m_bAlt         = false;
			m_bWindows     = false;

			m_iLastKeyCode = 0;
			m_bKeyInput    = false;
		}

		/// <summary>
		/// 　ロードイベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">引数</param> 
		/// <returns></returns>
		private void FormKeyInput_Load(object sender, System.EventArgs e)
		{
			try
			{
				//デフォルトボタンの設定
				this.AcceptButton = this.buttonOK;
				// Esc maps to Cancel only while not recording, since during recording the hook
				// swallows the keys first.
				this.CancelButton = this.buttonCancel;

				//使面更新
				UpdateCtrlAll();
				//初期の表示テキストを設定
				this.buttonInput.Text = "入力";
			}
			catch(Exception exc)
			{
				// A failure during load is logged and the dialog closes rather than opening
				// half-initialised.
				OpeLib.ComApi.OutputEventLog(exc);
				this.Close();
			}

		}

	///<summary>
	///	フックプロシージャー
	///</summary>
	///<param name="nCode"></param>
	///<param name="wParam"></param>
	///<param name="lParam"></param>
	///<returns></returns>
	public static int LowLevelKeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
	{
		try
		{
			//低レベルキーボード入力イベント構造体を取得する
			OpeLib.CS_KBDLLHOOKSTRUCT ks = (OpeLib.CS_KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(OpeLib.CS_KBDLLHOOKSTRUCT));

			// A negative code must be passed on untouched to the next hook.
			if (nCode >= 0)
			{
				//直接入力ウィンドウの場合
				Form clsForm;
				// The hook sees keys for every window, so keys are captured only while this dialog
				// (found by its exact title) is active; otherwise they pass through, and the cast
				// assumes any form with that title is this class.
				clsForm = Form.ActiveForm;
				//直接打鍵入力なら・・・
				if (clsForm != null && clsForm.Text  == "直接打鍵入力 - ｷｰﾎﾞｰﾄﾞ編集")
				{
					//キーを取得
					KeyEventArgs e= new KeyEventArgs((Keys)(int)ks.vkCode);
					//0x80ビットが0 = キーが押された、それ以外:キーが離された
					if ((ks.flags&0x80)==0)
					{
						//キーダウンイベント作成
						KeyDownEvent((OpeSetKb.FormKeyInput)clsForm, e);
					}
					else
					{
						//キーアップイベント作成
						KeyUpEvent((OpeSetKb.FormKeyInput)clsForm, e);
					}

					//キーの配送を停止する
					return 1;
				}
			}
		}
		catch(Exception exc)
		{
			// On an exception the key is not swallowed and falls through to the next hook.
			OpeLib.ComApi.OutputEventLog(exc);
		}

		//次のフックプロシージャに渡す
		return(OpeLib.ComWin32.CallNextHookEx(s_hHook, nCode,wParam, lParam));
	}

		/// <summary>
		/// 　入力ボタンクリックイベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">ボタンイベント引数</param> 
		/// <returns></returns>
		private void buttonInput_Click(object sender, System.EventArgs e)
		{
			//キーボード入力中かどうか
			if (m_bKeyInput == false)
			{
				//キーブボード直接打鍵入力を設定する
				//フックプロシージャをセット
				LowLevelKeyboardHookProcedure = new OpeLib.ComWin32.HookProc(LowLevelKeyboardHookProc);
				
				//フックをセットする（13 = 低レベルキーボードフック）
				s_hHook = OpeLib.ComWin32.SetWindowsHookEx(
					OpeLib.ComWin32.WH_KEYBOARD_LL,
					LowLevelKeyboardHookProcedure,
					OpeLib.ComWin32.GetModuleHandle(
									System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName),
									0);
									
				//フックプロシージャがインストールできなかったとき
				if (s_hHook == 0)
				{ 
					// If the hook cannot be installed, nothing changes and the dialog stays in its
					// idle state.
					return;
				}

				// ｷｰﾎﾞｰﾄﾞ入力状態
				m_bKeyInput  = true;

				// While recording, OK and Cancel are disabled and tab stops removed, so only a
				// mouse click on this button (or closing the window) ends recording.
				buttonInput.Text = "終了";
				buttonOK.Enabled		= false;
				buttonCancel.Enabled	= false;

				listBoxExKeyInput.TabStop  = false;
				buttonInput.TabStop        = false;
				buttonDelete.TabStop       = false;
				buttonClear.TabStop        = false;
				buttonOK.TabStop           = false;
				buttonCancel.TabStop       = false;

				//使面を直接打鍵入力中状態にする
				this.buttonDelete.Text     = "削除";
				// Mnemonic markers are dropped during recording and restored when it ends.
				this.buttonClear.Text      = "ｸﾘｱ";
			}
			else
			{
				//キーブボード直接打鍵入力を解除する
				// フックを解除
				bool bRes = OpeLib.ComWin32.UnhookWindowsHookEx(s_hHook);
				
				//キーブボードのフックを解除できたか
				if(bRes == false)
				{
					// If unhooking fails, the dialog remains in recording state and the user can
					// try again.
					return;
				}
				s_hHook = 0;

				// ｷｰﾎﾞｰﾄﾞ入力中ﾌﾗｸﾞをﾘｾｯﾄ
				m_bKeyInput  = false;

				buttonInput.Text = "入力";
				buttonOK.Enabled		= true;
				buttonCancel.Enabled	= true;

				listBoxExKeyInput.TabStop  = true;
				buttonInput.TabStop        = true;
				buttonDelete.TabStop       = true;
				buttonClear.TabStop        = true;
				buttonOK.TabStop           = true;
				buttonCancel.TabStop       = true;

				//使面を直接打鍵入力終了状態にする
				this.buttonDelete.Text     = "削除(&D)";
				this.buttonClear.Text      = "ｸﾘｱ(&C)";
			}
		}

		/// <summary>
		/// 　削除ボタンクリックイベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">ボタンイベント引数</param> 
		/// <returns></returns>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			// Delete is enabled only with a selection (see UpdateCtrlAll); a -1 index would throw
			// in RemoveAt and just be logged.
			try
			{
				//アイテムの順番を取得
				int iIndex = this.listBoxExKeyInput.SelectedIndex;

				//アイテムを削除
				m_arrayEvent.RemoveAt(this.listBoxExKeyInput.SelectedIndex);
				// Both collections lose the same index so they stay aligned. For example, deleting
				// index 2 of 3 leaves a count of 2, which equals the old index, so index 1 is
				// selected. Deleting index 0 of 3 reselects index 0, the former second item.
				// Deleting the only item sets -1, which clears the selection.
				this.listBoxExKeyInput.Items.RemoveAt(this.listBoxExKeyInput.SelectedIndex);

				//削除したのが一番最後のアイテムだったのか？
				if (this.listBoxExKeyInput.Items.Count == iIndex)
				{
					//-1のときは外す
					this.listBoxExKeyInput.SelectedIndex = iIndex - 1;
				}
				else
				{
					this.listBoxExKeyInput.SelectedIndex = iIndex;
				}

				//操作面更新
				UpdateCtrlAll();
			}
			catch(Exception exc)
			{
				OpeLib.ComApi.OutputEventLog(exc);
			}
		}

		/// <summary>
		/// 　クリアボタンクリックイベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">ボタンイベント引数</param> 
		/// <returns></returns>
		private void buttonClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Both lists are cleared together to keep them aligned.
				m_arrayEvent.Clear();
				this.listBoxExKeyInput.Items.Clear();
				UpdateCtrlAll();
			}
			catch(Exception exc)
			{
				OpeLib.ComApi.OutputEventLog(exc);
			}
		}

		/// <summary>
		/// 　ＯＫボタンクリックイベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">ボタンイベント引数</param> 
		/// <returns></returns>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			//何もしない
		}

		/// <summary>
		/// 　キャンセルボタンクリックイベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">ボタンイベント引数</param> 
		/// <returns></returns>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			//何もしない
		}

		/// <summary>
		/// 　キーダウンイベント
		/// </summary>
		private static void KeyDownEvent(FormKeyInput clsFormKeyInput, KeyEventArgs e)
		{
			// Only called from the hook with this dialog active.
			try
			{
				// The last-key-code check drops auto-repeat. Holding A records it once; later A
				// downs match m_iLastKeyCode until A's key-up resets it.
				if ((m_bKeyInput == true) && (e.KeyValue != m_iLastKeyCode))
				{
					switch((Keys)e.KeyValue)
					{
					// A modifier press only marks its side as down and records nothing; the
					// modifier is recorded either as a prefix of the next key or on its own at
					// release.
					case Keys.LShiftKey:
					{
						m_bLShiftDown = true;
						break;
					}
					case Keys.RShiftKey:
					{
						m_bRShiftDown = true;
						break;
					}
					case Keys.LControlKey:
					{
						m_bLCtrlDown = true;
						break;
					}
					case Keys.RControlKey:
					{
						m_bRCtrlDown = true;
						break;
					}
					case Keys.LMenu:
					{
						m_bLAltDown = true;
						break;
					}
					case Keys.RMenu:
					{
						m_bRAltDown = true;
						break;
					}
					case Keys.LWin:
					{
						m_bLWindowsDown = true;
						break;
					}
					case Keys.RWin:
					{
						m_bRWindowsDown = true;
						break;
					}
					// Any non-modifier key is recorded with the modifiers currently held.
					default:
					{
						//キーイベント追加
						AddKeyEvent(clsFormKeyInput, e);
						//最終キーコードを更新
						m_iLastKeyCode = e.KeyValue;
						break;
					}
					}
				}
			}
			catch(Exception exc)
			{
				OpeLib.ComApi.OutputEventLog(exc);
			}
		}

		/// <summary>
		/// 　キーアップイベント
		/// </summary>
		private static void KeyUpEvent(FormKeyInput clsFormKeyInput, KeyEventArgs e)
		{
			try
			{
				//入力中？
				 if (m_bKeyInput == true)
				{
					// The numeric checks are the left-side virtual-key values matching the case
					// labels (Keys.LShiftKey, LControlKey, LMenu, LWin).
					switch((Keys)e.KeyValue)
					{
					//+++++++++++++++++ Shiftキーが離された +++++++++++++
					case Keys.LShiftKey:
					// Example: tapping Shift alone leaves m_bShift false, so the release records
					// Shift. For Shift, A, release A, release Shift: A is recorded with a SHIFT
					// prefix and sets m_bShift; the Shift release then records nothing and clears
					// m_bShift once both sides are up.
					case Keys.RShiftKey:
					{
						//左右判別
						if (e.KeyValue == 160)
						{
							m_bLShiftDown = false;
						}
						else
						{
							m_bRShiftDown = false;
						}

						//キーイベント追加して最終キーをクリア
						if (m_bShift == false)
						{
							//キーイベント追加
							AddKeyEvent(clsFormKeyInput, e);
							//最終キー更新（クリア）
							m_iLastKeyCode = 0;
						}
						else
						{
							//SHIFTキー全部押されていない？
							if (m_bLShiftDown == false && 
								m_bRShiftDown == false)
							{
								//Shift の押しっぱなし解除
								m_bShift = false;
							}
						}
						break;
					}
					//+++++++++++++++++ Ctrlキーが離された +++++++++++++
					case Keys.LControlKey:
					case Keys.RControlKey:
					{
						//左右判別
						if (e.KeyValue == 162)
						{
							m_bLCtrlDown = false;
						}
						else
						{
							m_bRCtrlDown = false;
						}
						//キーイベント追加して最終キーをクリア
						if (m_bCtrl == false)
						{
							//キーイベント追加
							AddKeyEvent(clsFormKeyInput, e);
							//最終キー更新（クリア）
							m_iLastKeyCode = 0;
						}
						else
						{
							//CTRLキー全部押されていない？
							if (m_bLCtrlDown == false && 
								m_bRCtrlDown == false)
							{
								//Ctrl の押しっぱなし解除
								m_bCtrl = false;
							}
						}
						break;
					}
					//+++++++++++++++++ Altキーが離された +++++++++++++
					case Keys.LMenu:
					case Keys.RMenu:
					{
						//左右判別
						if (e.KeyValue == 164)
						{
							m_bLAltDown = false;
						}
						else
						{
							m_bRAltDown = false;
						}
						//キーイベント追加して最終キーをクリア
						if (m_bAlt == false)
						{
							//キーイベント追加
							AddKeyEvent(clsFormKeyInput, e);
							//最終キー更新（クリア）
							m_iLastKeyCode = 0;
						}
						else
						{
							//ALTキー全部押されていない？
							if (m_bLAltDown == false && 
								m_bRAltDown == false)
							{
								//Alt の押しっぱなし解除
								m_bAlt = false;
							}
						}
						break;
					}
					//+++++++++++++++++ Ｗｉｎキーが離された +++++++++++++
					case Keys.LWin:
					case Keys.RWin:
					{
						//左右判別
						if (e.KeyValue == 91)
						{
							m_bLWindowsDown = false;
						}
						else
						{
							m_bRWindowsDown = false;
						}
						//キーイベント追加して最終キーをクリア
						if (m_bWindows == false)
						{
							//キーイベント追加
							AddKeyEvent(clsFormKeyInput, e);
							//最終キー更新（クリア）
							m_iLastKeyCode = 0;
						}
						else
						{
							//WINｷｰ全部押されていなければ・・・
							if (m_bLWindowsDown == false && 
								m_bRWindowsDown == false)
							{
								//Windows の押しっぱなし解除
								m_bWindows = false;
							}
						}
						break;
					}
					}
					//キーアップになったら・・・
					if (e.KeyValue == m_iLastKeyCode)
					{
						//最終キー更新（クリア）
						m_iLastKeyCode = 0;
					}
				}
			}
			catch(Exception exc)
			{
				OpeLib.ComApi.OutputEventLog(exc);
			}
		}

		/// <summary>
		/// 　キーイベント追加
		/// </summary>
		private static void AddKeyEvent(FormKeyInput clsFormKeyInput, KeyEventArgs e)
		{
			// Modifier prefixes are always added in the order SHIFT, CTRL, ALT, WIN, each followed
			// by "+". A modifier is left out of the prefix when it is itself the key being
			// recorded.
			try
			{
				string strKeyBattery = string.Empty;
				string strKeyEvent = string.Empty;
				string strKeyEventView = string.Empty;
				string strModKey = string.Empty;

				//モデファイヤ判別
				if (m_bLShiftDown == true || m_bRShiftDown == true)
				{
					//モデファイヤーの場合
					//SHIFTキーが押された
					if (e.KeyValue != 160 && e.KeyValue != 161)
					{
						// Each held modifier also sets its sticky flag, even when it is the key
						// being recorded. For example, releasing left Shift while right Shift is
						// still down sets m_bShift.
						strModKey = strModKey + string.Format(OpeLib.ComStrs.strsMixEventMngType[6], "SHIFT");
						strModKey = strModKey + "+";
					}
					//Shiftの押しっぱなし設定
					m_bShift = true;
				}
				//Ｃｔｒｌキーが押された？
				if (m_bLCtrlDown == true || m_bRCtrlDown == true)
				{
					//モデファイヤーの場合
					if (e.KeyValue != 162 && e.KeyValue != 163)
					{
						strModKey = strModKey + string.Format(OpeLib.ComStrs.strsMixEventMngType[6], "CTRL");
						strModKey = strModKey + "+";
					}
					//Ctrl の押しっぱなし設定
					m_bCtrl = true;
				}
				//Altキーが押された？
				if (m_bLAltDown == true || m_bRAltDown == true)
				{
					//モデファイヤーの場合
					if (e.KeyValue != 164 && e.KeyValue != 165)
					{
						strModKey = strModKey + string.Format(OpeLib.ComStrs.strsMixEventMngType[6], "ALT");
						strModKey = strModKey + "+";
					}
					//alt の押しっぱなし設定
					m_bAlt = true;
				}
				//Windowsキーが押された？
				if (m_bLWindowsDown == true || m_bRWindowsDown == true)
				{
					//モデファイヤーの場合
					if (e.KeyValue != 91 && e.KeyValue != 92)
					{
						strModKey = strModKey + string.Format(OpeLib.ComStrs.strsMixEventMngType[6], "WIN");
						strModKey = strModKey + "+";
					}
					//WIN の押しっぱなし設定
					m_bWindows = true;
				}

				//Windows系の仮想キーコードを文字列に変換
				strKeyBattery = OpeLib.ComStrs.strsVKeyRome[e.KeyValue];

				//キーが押されたら......
				strKeyEvent = strModKey + string.Format(OpeLib.ComStrs.strsMixEventMngType[6], strKeyBattery);

				// The CAPS event is matched by exact string and replaced.
				if (0 == strKeyEvent.CompareTo("K(\"CAPS\")"))
				{
					// CAPSキーは「英数」として記録する
					strKeyEvent = "K(\"英数\")";
				}

				//登録リストに登録
				m_arrayEvent.Add(strKeyEvent);

				//コントロールに文字列を入れる
				strKeyEventView = OpeLib.ComApi.GetEventViewString(strKeyEvent);
				// The stored string and its display form are added at the same index, which delete
				// relies on.
				clsFormKeyInput.listBoxExKeyInput.Items.Add(strKeyEventView);

				//コントロールの一番下に置く
				clsFormKeyInput.listBoxExKeyInput.SelectedIndex = 
							clsFormKeyInput.listBoxExKeyInput.Items.Count - 1;

				//使面更新
				clsFormKeyInput.UpdateCtrlAll();
			}
			catch(Exception exc)
			{
				OpeLib.ComApi.OutputEventLog(exc);
			}
		}

		/// <summary>
		/// 　選択アイテム変更イベント
		/// </summary>
		/// <param name="sender">呼び出しもと</param> 
		/// <param name="e">引数</param> 
		/// <returns></returns>
		private void listBoxExKeyInput_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//使面更新
			UpdateCtrlAll();
		}

		/// <summary>
		/// 　フォームクローズイベント（入力中ならフックを解除）
		/// </summary>
		private void FormKeyInput_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Removes the hook if the window is closed while recording, so the hook never outlives
			// the dialog; if unhooking fails, the flags are left set.
			if (m_bKeyInput == true && s_hHook != 0)
			{
				if (OpeLib.ComWin32.UnhookWindowsHookEx(s_hHook))
				{
					s_hHook = 0;
					m_bKeyInput = false;
				}
			}
		}

		//******************
		//使面管理
		//******************
		/// <summary>
		/// 　コントロールの状態更新
		/// </summary>
		private void UpdateCtrlAll()
		{
			// Delete needs a selected item; Clear needs at least one item.
			bool bSel = false;
			bool bExist = false;
			//アイテムが１個以上ある
			if (this.listBoxExKeyInput.Items.Count > 0)
			{
				bExist = true;
				//アイテムが選択されている
				if (this.listBoxExKeyInput.SelectedItems.Count > 0)
				{
					bSel = true;
				}
			}
			this.buttonDelete.Enabled = bSel;
			this.buttonClear.Enabled = bExist;
		}
	}
}
