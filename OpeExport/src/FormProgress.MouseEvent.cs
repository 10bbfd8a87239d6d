using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace OpeExport
{
	/// <summary>
	/// 進捗ダイアログ
	/// </summary>
	public partial class FormProgress : System.Windows.Forms.Form
	{
		#region メンバ変数
		// Threadを使った進捗表示に使う変数
		/// <summary>プログレスバーの更新サイズ</summary>
		private static int STEPNUM = 5;

		/// <summary>プログレスバーのMaxを取得するデリゲート</summary>
		private delegate int GetProgressBarMaxDelegate();

		/// <summary>プログレスバーのValueを取得するデリゲート</summary>
		private delegate int GetProgressBarValueDelegate();

		/// <summary>キャンセルボタンのEnabledを変えるデリゲート</summary>
		private delegate void SetCancelButtonEnabledDelegate(bool bEnabled);

		/// <summary>フォームを閉じるメソッド</summary>
		private delegate void SetFormCloseDelegate(DialogResult dr);

		/// <summary>プログレスバーのMin,Maxを設定するメソッド</summary>
		private delegate void SetProgressBarMinMaxDelegate(int iMin, int iMax);

		/// <summary>プログレスバーのValueを設定するメソッド</summary>
		private delegate void SetProgressBarValueDelegate(int iValue);
		#endregion

		
		/// <summary>
		/// Rewrites iEventId in place from the numbering of version sfv to the current numbering.
		/// An id the version's table does not list becomes 0. A version not listed leaves the id
		/// unchanged. If an exception is thrown, it is logged and the id becomes 0, so callers see
		/// one value for "not convertible".
		/// </summary>
		private void TransMouseEvent(
			OpeLib._OpeVer		sfv
		,	ref int				iEventId
		){try{
			//
			switch(sfv){
				// From 0 to 29 each old id gains one, so 12 becomes 13. From 30 on, each entry is
				// its own mapping with no common offset. This table never yields 57, 58, 59, 66 to
				// 70, 81 to 85 or 119 to 123.
				case OpeLib._OpeVer.VER2_0:
					switch(iEventId){
						//
						case 0:	iEventId = 1;		break;	// 左クリック
						case 1:	iEventId = 2;		break;	// 左ダブルクリック
						case 2:	iEventId = 3;		break;	// 左ドラッグ開始
						case 3:	iEventId = 4;		break;	// 左ドラッグ終了
						//
						case 4:	iEventId = 5;		break;	// 右クリック
						case 5:	iEventId = 6;		break;	// 右ダブルクリック
						case 6:	iEventId = 7;		break;	// 右ドラッグ開始
						case 7:	iEventId = 8;		break;	// 右ドラッグ終了
						//
						case 8:	iEventId = 9;		break;	// 中クリック
						case 9:	iEventId = 10;		break;	// 中ダブルクリック
						case 10:iEventId = 11;		break;	// 中ドラッグ開始
						case 11:iEventId = 12;		break;	// 中ドラッグ終了
						case 12:iEventId = 13;		break;	// ｷｬﾝﾊﾞｽ上での左ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						//
						case 13:iEventId = 14;		break;	// ｷｬﾝﾊﾞｽ上での右ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						case 14:iEventId = 15;		break;	// ｷｬﾝﾊﾞｽ上での中ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						//
						case 15:iEventId = 16;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での左ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						case 16:iEventId = 17;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での右ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						case 17:iEventId = 18;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での中ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						//
						case 18:iEventId = 19;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での左ｸﾘｯｸ
						case 19:iEventId = 20;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での右ｸﾘｯｸ
						case 20:iEventId = 21;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での中ｸﾘｯｸ
						//
						case 21:iEventId = 22;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での左ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 22:iEventId = 23;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での右ﾀﾞﾌﾞﾙｸﾘｯｸｲﾍﾞﾝﾄ
						case 23:iEventId = 24;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での中ﾀﾞﾌﾞﾙｸﾘｯｸ
						//
						case 24:iEventId = 25;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのﾏｳｽ移動
						//
						case 25:iEventId = 26;		break;
						case 26:iEventId = 27;		break;
						case 27:iEventId = 28;		break;
						//
						case 28:iEventId = 29;		break;	// ﾒﾆｭｰ選択
						case 29:iEventId = 30;		break;	// ｺﾝﾎﾞﾎﾞｯｸｽView
						// Results jump from 30 to 38. No table here produces 31 to 37, 39 to 47,
						// 52 or 53, so new current ids in those gaps need entries added to every
						// version.
						case 30:iEventId = 38;		break;	// ﾚｼﾞｽﾄﾘ
						//
						case 31:iEventId = 50;		break;	// You Became Javariber
						case 32:iEventId = 51;		break;	// You Became Visitor
						case 33:iEventId = 48;		break;	// New Project
						//
						case 34:iEventId = 49;		break;	// Load Project
						// Failed and Succeed Loaded land on 54 and 55, leaving 52 and 53 unused.
						case 35:iEventId = 54;		break;	// Failed Loaded
						case 36:iEventId = 55;		break;	// Succeed Loaded
						//
						case 37:iEventId = 56;		break;	// Save Project
						//
						case 38:iEventId = 60;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(KeyDown)
						// Key events 38 to 43 become 60 to 65, an offset of 22, so 41 gives 63.
						case 39:iEventId = 61;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(KeyUp)
						case 40:iEventId = 62;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(KeyPress)
						case 41:iEventId = 63;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(PreviewKeyDown)
						case 42:iEventId = 64;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(PreviewKeyUp)
						case 43:iEventId = 65;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(PreviewKeyPress)
						//
						case 44:iEventId = 71;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ｸﾘｯｸ
						// Touch events 44 to 53 gain 27, so 48 gives 75.
						case 45:iEventId = 72;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 46:iEventId = 73;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ﾄﾞﾗｯｸﾞ開始
						case 47:iEventId = 74;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ﾄﾞﾗｯｸﾞ終了
						//
						case 48:iEventId = 75;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ｸﾘｯｸ
						case 49:iEventId = 76;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 50:iEventId = 77;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ﾄﾞﾗｯｸﾞ開始
						case 51:iEventId = 78;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ﾄﾞﾗｯｸﾞ終了
						//
						case 52:iEventId = 79;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ｸﾘｯｸ
						case 53:iEventId = 80;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ﾀﾞﾌﾞﾙｸﾘｯｸ
						//
						default:iEventId = 0;		break;
					}
					break;
				//
				case OpeLib._OpeVer.EX1_0:
					// Ids in this version start at 60. From 60 to 89 the rule is minus 59, so 75
					// becomes 16. After that, the offset changes block by block.
					switch(iEventId){
						//
						case 60:iEventId = 1;		break;	// 左クリック
						case 61:iEventId = 2;		break;	// 左ダブルクリック
						case 62:iEventId = 3;		break;	// 左ドラッグ開始
						case 63:iEventId = 4;		break;	// 左ドラッグ終了
						//
						case 64:iEventId = 5;		break;	// 右クリック
						case 65:iEventId = 6;		break;	// 右ダブルクリック
						case 66:iEventId = 7;		break;	// 右ドラッグ開始
						case 67:iEventId = 8;		break;	// 右ドラッグ終了
						//
						case 68:iEventId = 9;		break;	// 中クリック
						case 69:iEventId = 10;		break;	// 中ダブルクリック
						case 70:iEventId = 11;		break;	// 中ドラッグ開始
						case 71:iEventId = 12;		break;	// 中ドラッグ終了
						case 72:iEventId = 13;		break;	// ｷｬﾝﾊﾞｽ上での左ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						//
						case 73:iEventId = 14;		break;	// ｷｬﾝﾊﾞｽ上での右ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						case 74:iEventId = 15;		break;	// ｷｬﾝﾊﾞｽ上での中ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						//
						case 75:iEventId = 16;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での左ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						case 76:iEventId = 17;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での右ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						case 77:iEventId = 18;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での中ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						//
						case 78:iEventId = 19;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での左ｸﾘｯｸ
						case 79:iEventId = 20;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での右ｸﾘｯｸ
						case 80:iEventId = 21;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での中ｸﾘｯｸ
						//
						case 81:iEventId = 22;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での左ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 82:iEventId = 23;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での右ﾀﾞﾌﾞﾙｸﾘｯｸｲﾍﾞﾝﾄ
						case 83:iEventId = 24;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での中ﾀﾞﾌﾞﾙｸﾘｯｸ
						//
						case 84:iEventId = 25;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのﾏｳｽ移動
						//
						case 85:iEventId = 26;		break;
						case 86:iEventId = 27;		break;
						case 87:iEventId = 28;		break;
						//
						case 88:iEventId = 29;		break;	// ﾒﾆｭｰ選択
						case 89:iEventId = 30;		break;	// ｺﾝﾎﾞﾎﾞｯｸｽView
						case 90:iEventId = 38;		break;	// ﾚｼﾞｽﾄﾘ
						//
						case 91:iEventId = 50;		break;	// You Became Javariber
						case 92:iEventId = 51;		break;	// You Became Visitor
						case 93:iEventId = 48;		break;	// New Project
						//
						case 121:iEventId = 58;		break;	// Load Setting
						case 122:iEventId = 59;		break;	// Save Setting
						
						case 94:iEventId = 49;		break;	// Load Project
						case 95:iEventId = 54;		break;	// Failed Loaded
						case 96:iEventId = 55;		break;	// Succeed Loaded
						//
						case 97:iEventId = 56;		break;	// Save Project
						//
						case 98:iEventId = 60;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(KeyDown)
						// Key events 98 to 103 become 60 to 65, an offset of minus 38.
						case 99:iEventId = 61;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(KeyUp)
						case 100:iEventId = 62;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(KeyPress)
						case 101:iEventId = 63;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(PreviewKeyDown)
						case 102:iEventId = 64;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(PreviewKeyUp)
						case 103:iEventId = 65;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(PreviewKeyPress)
						//
						case 104:iEventId = 71;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ｸﾘｯｸ
						// Touch events 104 to 118 become 71 to 85, an offset of minus 33, so 110
						// gives 77.
						case 105:iEventId = 72;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 106:iEventId = 73;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ﾄﾞﾗｯｸﾞ開始
						case 107:iEventId = 74;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ﾄﾞﾗｯｸﾞ終了
						//
						case 108:iEventId = 75;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ｸﾘｯｸ
						case 109:iEventId = 76;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 110:iEventId = 77;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ﾄﾞﾗｯｸﾞ開始
						case 111:iEventId = 78;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ﾄﾞﾗｯｸﾞ終了
						//
						case 112:iEventId = 79;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ｸﾘｯｸ
						case 113:iEventId = 80;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 114:iEventId = 81;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ﾄﾞﾗｯｸﾞ開始
						case 115:iEventId = 82;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ﾄﾞﾗｯｸﾞ終了
						//
						case 116:iEventId = 83;		break;	// Touch のｷｰｲﾍﾞﾝﾄ引数
						case 117:iEventId = 84;		break;
						case 118:iEventId = 85;		break;
						//
						case 119:iEventId = 119;	break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ OK
						case 120:iEventId = 120;	break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ Cancel
						//
						case 123:iEventId = 121;	break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ OK
						case 124:iEventId = 122;	break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ Cancel
						case 125:iEventId = 123;	break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ Invalid filename
						//
						default:iEventId = 0;		break;
					}
					//
					break;
				//
				case OpeLib._OpeVer.EX2_0:
				case OpeLib._OpeVer.EX2_1:
					// V30 and V32 share one table. Ids 1 to 30 keep their value, and from 31 on
					// they are renumbered.
					switch(iEventId){
						//
						case 1:	iEventId = 1;		break;	// 左クリック
						case 2:	iEventId = 2;		break;	// 左ダブルクリック
						case 3:	iEventId = 3;		break;	// 左ドラッグ開始
						case 4:	iEventId = 4;		break;	// 左ドラッグ終了
						//
						case 5:	iEventId = 5;		break;	// 右クリック
						case 6:	iEventId = 6;		break;	// 右ダブルクリック
						case 7:	iEventId = 7;		break;	// 右ドラッグ開始
						case 8:	iEventId = 8;		break;	// 右ドラッグ終了
						//
						case 9:	iEventId = 9;		break;	// 中クリック
						case 10:iEventId = 10;		break;	// 中ダブルクリック
						case 11:iEventId = 11;		break;	// 中ドラッグ開始
						case 12:iEventId = 12;		break;	// 中ドラッグ終了
						case 13:iEventId = 13;		break;	// ｷｬﾝﾊﾞｽ上での左ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						//
						case 14:iEventId = 14;		break;	// ｷｬﾝﾊﾞｽ上での右ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						case 15:iEventId = 15;		break;	// ｷｬﾝﾊﾞｽ上での中ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						//
						case 16:iEventId = 16;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での左ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						case 17:iEventId = 17;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での右ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						case 18:iEventId = 18;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での中ﾄﾞﾗｯｸﾞｲﾍﾞﾝﾄ
						//
						case 19:iEventId = 19;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での左ｸﾘｯｸ
						case 20:iEventId = 20;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での右ｸﾘｯｸ
						case 21:iEventId = 21;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での中ｸﾘｯｸ
						//
						case 22:iEventId = 22;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での左ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 23:iEventId = 23;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での右ﾀﾞﾌﾞﾙｸﾘｯｸｲﾍﾞﾝﾄ
						case 24:iEventId = 24;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上での中ﾀﾞﾌﾞﾙｸﾘｯｸ
						//
						case 25:iEventId = 25;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのﾏｳｽ移動
						//
						case 26:iEventId = 26;		break;
						case 27:iEventId = 27;		break;
						case 28:iEventId = 28;		break;
						//
						case 29:iEventId = 29;		break;	// ﾒﾆｭｰ選択
						case 30:iEventId = 30;		break;	// ｺﾝﾎﾞﾎﾞｯｸｽView
						case 31:iEventId = 38;		break;	// ﾚｼﾞｽﾄﾘ
						//
						case 32:iEventId = 50;		break;	// You Became Javariber
						case 33:iEventId = 51;		break;	// You Became Visitor
						case 34:iEventId = 48;		break;	// New Project
						//
						case 35:iEventId = 49;		break;	// Load Project
						case 36:iEventId = 54;		break;	// Failed Loaded
						case 37:iEventId = 55;		break;	// Succeed Loaded
						//
						case 38:iEventId = 56;		break;	// Save Project
						case 39:iEventId = 58;		break;	// Load Setting
						case 40:iEventId = 59;		break;	// Save Setting
						//
						case 41:iEventId = 60;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(KeyDown)
						// Here key events 41 to 46 gain 19, and touch events 47 to 61 gain 24, so
						// 50 gives 74.
						case 42:iEventId = 61;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(KeyUp)
						case 43:iEventId = 62;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(KeyPress)
						case 44:iEventId = 63;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(PreviewKeyDown)
						case 45:iEventId = 64;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(PreviewKeyUp)
						case 46:iEventId = 65;		break;	// ﾒﾆｭｰ&ｺﾝﾄﾛｰﾙ上でのｷｰｲﾍﾞﾝﾄ(PreviewKeyPress)
						//
						case 47:iEventId = 71;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ｸﾘｯｸ
						case 48:iEventId = 72;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 49:iEventId = 73;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ﾄﾞﾗｯｸﾞ開始
						case 50:iEventId = 74;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　左ﾄﾞﾗｯｸﾞ終了
						//
						case 51:iEventId = 75;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ｸﾘｯｸ
						case 52:iEventId = 76;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 53:iEventId = 77;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ﾄﾞﾗｯｸﾞ開始
						case 54:iEventId = 78;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　右ﾄﾞﾗｯｸﾞ終了
						//
						case 55:iEventId = 79;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ｸﾘｯｸ
						case 56:iEventId = 80;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ﾀﾞﾌﾞﾙｸﾘｯｸ
						case 57:iEventId = 81;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ﾄﾞﾗｯｸﾞ開始
						case 58:iEventId = 82;		break;	// Touch のﾏｳｽｲﾍﾞﾝﾄ引数　中ﾄﾞﾗｯｸﾞ終了
						//
						case 59:iEventId = 83;		break;	// Touch のｷｰｲﾍﾞﾝﾄ引数
						case 60:iEventId = 84;		break;
						case 61:iEventId = 85;		break;
						//
						case 62:iEventId = 119;		break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ OK
						case 63:iEventId = 120;		break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ Cancel
						//
						case 64:iEventId = 121;		break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ OK
						case 65:iEventId = 122;		break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ Cancel
						case 66:iEventId = 123;		break;	// ﾀﾞｲｱﾛｸﾞﾎﾞｯｸｽ Invalid filename
						//
						case 67:iEventId = 57;		break;
						case 68:iEventId = 66;		break;
						case 69:iEventId = 67;		break;
						case 70:iEventId = 68;		break;
						case 71:iEventId = 69;		break;
						case 72:iEventId = 70;		break;
						//
						default:iEventId = 0;		break;
					}
					break;
				//
				default:			//通常はここにこなし
					break;
			}


	}catch(System.Exception oep ){
		// 例外処理があれば、ここで行う
		OpeLib.ComApi.OutputEventLog(oep);
		// This is the same 0 that the inner default branches give for unmapped ids.
		iEventId = 0;
	}}

		///////////////////////////////////////////////////////////
		// 以下ビジュアルデザイナで作成した生成コード
		///////////////////////////////////////////////////////////
		#region Windows フォーム デザイナ

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The contained components are released only when disposing is true. On the finalizer
			// path those managed objects may already be finalized.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the Form base releases its own resources.
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで 
		/// 変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgress));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(91, 41);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 24);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "ｷｬﾝｾﾙ";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 12);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(268, 23);
			this.progressBar.TabIndex = 2;
			// 
			// FormProgress
			// 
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
			this.Text = "進捗状況 - セットファイル変換";
			this.Load += new System.EventHandler(this.FormProgress_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProgress_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion


	}
}
