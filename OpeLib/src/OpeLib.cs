using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security;

namespace OpeLib
{
	/// <summary>
	/// ミックス編集イベントタイプ
	/// </summary>
	public enum _MixEventType
	{
		/// <summary>
		/// These values may be stored as ints in event fields, so inserting a member in the middle
		/// renumbers all later members. Add new members just before MAX_VALUE.
		/// </summary>
		NONE = 0,
		PAUSE,
		STRING,
		KBD,
		WAV,
		MOUSE,
		KEY,
		REPEAT_START,
		REPEAT_END,
		MOVE,
		/// <summary>
		/// MAX_VALUE equals the number of real members and serves as a count or bound, so it must
		/// stay last.
		/// </summary>
		MAX_VALUE
	}

	/// <summary>
	/// タイルイベントタイプ
	/// </summary>
	public enum _AdvEventType
	{
		NONE,                       // なし
		SELECT_START,               // 選択開始
		SELECT_1,                   // 候補1を選択
		SELECT_2,                   // 候補2を選択
		SELECT_3,                   // 候補3を選択
		SELECT_4,                   // 候補4を選択
		SELECT_NEXT,                // 次の候補を選択
		SELECT_PREV,                // 前の候補を選択
		EXEC,                       // 決定
		MAX_VALUE                   // 総数
	}

	/// <summary>
	/// ロックキーイベントタイプ
	/// </summary>
	public enum _LockKeyEventType
	{
		NONE = 0,
		SHIFT = 1,
		CTRL = 2,
		ALT = 3,
		/// <summary>
		/// Explicit values keep SHIFT through WINDOWS fixed at 1 to 4. New lock keys go after
		/// WINDOWS.
		/// </summary>
		WINDOWS = 4,        //v2.0.6.0 Ope+ 追加
		MAX_VALUE
	}

	/// <summary>
	/// OPNVイベントタイプ
	/// </summary>
	public enum _OpnvEventType
	{
		NONE,                       // なし
		KBD_HIDE,                   // キーボードの表示／非表示
		KBD_POS_CHG,                // キーボードの表示位置変更
		KBD_POS_SET,                // キーボード表示位置の固定
		KBD_MOVE,                   // キーボード位置移動
		OPNV_FIN,                   // OPNVの終了
		KBD_PREV,                   // 前に戻る
		MENU_OPEN,                  // OPNVメニューを開く
		LIST_KBD,                   // キーボード一覧の呼び出し
		LIST_EXECAP,                // アプリ起動窓一覧の呼び出し
		LIST_ACTAP,                 // アクティブ一覧の呼び出し
		KBD_POS_CHG_A,              // 基準位置Ａの表示
		KBD_POS_CHG_B,              // 基準位置Ｂの表示
		KBD_POS_CHG_C,              // 基準位置Ｃの表示
		KBD_POS_CHG_D,              // 基準位置Ｄの表示
		READ_VOLUME_UP,             // 読み上げ音量増
		READ_VOLUME_DOWN,           // 読み上げ音量減
		READ_VOLUME_CHK,            // 読み上げ音量確認
		READ_TUNE_UP,               // 読み上げトーン増
		READ_TUNE_DOWN,             // 読み上げトーン減
		READ_TUNE_CHK,              // 読み上げトーン確認
		READ_SPEED_UP,              // 読み上げスピード増
		READ_SPEED_DOWN,            // 読み上げスピード減
		READ_SPEED_CHK,             // 読み上げスピード確認
		SCAN_SPEED_UP,              // スキャン速度増
		SCAN_SPEED_DOWN,            // スキャン速度減
		SCAN_SPEED_CHK,             // スキャン速度確認
		POINTER_SPEED_UP,           // ポインタ速度増
		POINTER_SPEED_DOWN,         // ポインタ速度減
		POINTER_SPEED_CHK,          // ポインタ速度確認
		SW_CMD_CHK,                 // SW有効無効切替
		TENKEY_CMD_CHK,             // テンキー有効無効切り替え
		MODE_CHK,                   // モード切り替え
		SCAN_PREV_GRP,              // スキャングループを戻す
		SCAN_TOP_GRP,               // スキャングループを最初から
		REBOOT,                     // 再起動
		SOUND_VALID,                // 効果音有効
		SOUND_INVALID,              // 効果音無効
		KBD_RESIZE,                 // キーボードのサイズ調整
		WND_MOVE_LEFT,              // 操作ウインドウ移動　　左
		WND_MOVE_RIGHT,             // 操作ウインドウ移動　　右
		WND_MOVE_UP,                // 操作ウインドウ移動　　上
		WND_MOVE_DOWN,              // 操作ウインドウ移動　　下
		CHG_KBD_SCAN,               // キーボードスキャン
		CHG_SCR_SCAN,               // スクリーンスキャン
		CHG_KBD_OPE,                // キーボード操作
		CHG_MOUSE_EMU,              // マウス操作
		OPE_WND_CUR,                // 操作ウインドウ   カーソル表示
		OPE_WND_KBD,                // 操作ウインドウ   キーボード表示
		CHG_FUNC,                   // ファンクション切替
		CHG_SET,                    // 設定切替
		WINDOWS_FIN,                // Windows終了
		MENU_RETURN,                // メニューを戻す
		MENU_CLOSE,                 // メニューを閉じる
		BEEP,                       // BEEP音
		WND_RMOVE_LEFT,             // 操作ウインドウ移動　　左
		WND_RMOVE_RIGHT,            // 操作ウインドウ移動　　右
		WND_RMOVE_UP,               // 操作ウインドウ移動　　上
		WND_RMOVE_DOWN,             // 操作ウインドウ移動　　下
		SW_VOLUME_UP,               // スイッチ音量増
		SW_VOLUME_DOWN,             // スイッチ音量減
		SW_VOLUME_CHK,              // スイッチ音量確認
		SCAN_MOVE_VOLUME_UP,        // スキャン移動音量増
		SCAN_MOVE_VOLUME_DOWN,      // スキャン移動音量減
		SCAN_MOVE_VOLUME_CHK,       // スキャン移動音量確認
		SCAN_SELECT_VOLUME_UP,      // スキャン選択音量増
		SCAN_SELECT_VOLUME_DOWN,    // スキャン選択音量減
		SCAN_SELECT_VOLUME_CHK,     // スキャン選択音量確認
		FOCUS_VOLUME_UP,            // フォーカス音量増
		FOCUS_VOLUME_DOWN,          // フォーカス音量減
		FOCUS_VOLUME_CHK,           // フォーカス音量確認
		IME_AUTOREG_VALID,          // IME語句登録:追加ダイアログ表示ｵﾝ
		IME_AUTOREG_INVALID,        // IME語句登録:追加ダイアログ表示ｵﾌ
		VIEW_VER,                   // バージョン表示
		/// <summary>
		/// MAX_VALUE is the total count and must stay last. Appended members need to go before it
		/// so that existing numeric values do not change.
		/// </summary>
		MAX_VALUE                          // 総数
	}

	/// <summary>
	/// 操作イベントタイプ
	/// </summary>
	public enum _MouseEventType
	{
		NONE = 0,                   // マウス機能なし
		MOVE_DIR,                   // 方向キーでマウス移動（数字キーも）
		MOVE_PREV,                  // 直前の向きへマウス移動
		MOVE_LEFT,                  // 左方向にマウス移動
		MOVE_RIGHT,                 // 右方向にマウス移動
		MOVE_UP,                    // 上方向にマウス移動
		MOVE_DOWN,                  // 下方向にマウス移動
		MOVE_UP_LEFT,               // 左上方向にマウス移動
		MOVE_UP_RIGHT,              // 右上方向にマウス移動
		MOVE_DOWN_LEFT,             // 左下方向にマウス移動
		MOVE_DOWN_RIGHT,            // 右下方向にマウス移動
		HMOVE_DIR,                  // 高速方向キーでマウス移動（テンキー）
		HMOVE_PREV,                 // (高速)直前の向きへマウス移動
		HMOVE_LEFT,                 // (高速)左方向にマウス移動
		HMOVE_RIGHT,                // (高速)右方向にマウス移動
		HMOVE_UP,                   // (高速)上方向にマウス移動
		HMOVE_DOWN,                 // (高速)下方向にマウス移動
		HMOVE_UP_LEFT,              // (高速)左上方向にマウス移動
		HMOVE_UP_RIGHT,             // (高速)右上方向にマウス移動
		HMOVE_DOWN_LEFT,            // (高速)左下方向にマウス移動
		HMOVE_DOWN_RIGHT,           // (高速)右下方向にマウス移動
		LMOVE_DIR,                  // 低速方向キーでマウス移動（テンキー）
		LMOVE_PREV,                 // (低速)直前の向きへマウス移動
		LMOVE_LEFT,                 // (低速)左方向にマウス移動
		LMOVE_RIGHT,                // (低速)右方向にマウス移動
		LMOVE_UP,                   // (低速)上方向にマウス移動
		LMOVE_DOWN,                 // (低速)下方向にマウス移動
		LMOVE_UP_LEFT,              // (低速)左上方向にマウス移動
		LMOVE_UP_RIGHT,             // (低速)右上方向にマウス移動
		LMOVE_DOWN_LEFT,            // (低速)左下方向にマウス移動
		LMOVE_DOWN_RIGHT,           // (低速)右下方向にマウス移動
		MOVE_START,                 // 単押し入力で継続移動
		BTNUP_MOVE_START,           // ボタンアップ時に継続移動
		BTNUP_MOVE_DIR,             // ボタンアップ時にマウス移動
		BTNUP_MOVE_LEFT,            // ボタンアップ時にマウス移動　左
		BTNUP_MOVE_RIGHT,           // ボタンアップ時にマウス移動　右
		BTNUP_MOVE_UP,              // ボタンアップ時にマウス移動　上
		BTNUP_MOVE_DOWN,            // ボタンアップ時にマウス移動　下
		STOP,                       // 移動停止
		STOP_BTNUP,                 // ボタンアップ時に移動停止
		TURN_LEFT,                  // 左方向に移動方向を設定
		TURN_RIGHT,                 // 右方向に移動方向を設定
		TURN_UP,                    // 上方向に移動方向を設定
		TURN_DOWN,                  // 下方向に移動方向を設定
		TURN_UP_LEFT,               // 左上方向に移動方向を設定
		TURN_UP_RIGHT,              // 右上方向に移動方向を設定
		TURN_DOWN_LEFT,             // 左下方向に移動方向を設定
		TURN_DOWN_RIGHT,            // 右下方向に移動方向を設定
		ROUND_RIGHT,                // 右90°回転方向に移動方向を設定
		ROUND_LEFT,                 // 左90°回転方向に移動方向を設定
		CHG_DIR,                    // 移動方向を直角方向に変更
		REVERSE,                    // 移動方向を反転
		SPEED_UP,                   // ポインタ速度増
		SPEED_DOWN,                 // ポインタ速度減
		CLICK_LEFT,                 // 左クリック
		CLICK_RIGHT,                // 右クリック
		CLICK_BOTH,                 // 左右同時クリック
		CLICK_CENTER,               // 中央クリック
		CLICK_LEFT_SHIFT,           // 左クリック（左シフト）
		CLICK_LEFT_CTRL,            // 左クリック（左コントロール）
		DBLCLICK_LEFT,              // 左ダブルクリック
		DBLCLICK_RIGHT,             // 右ダブルクリック
		DBLCLICK_BOTH,              // 左右ダブルクリック
		PR_LEFT,                    // 左クリック押しっぱなし
		PR_RIGHT,                   // 右クリック押しっぱなし
		PR_BOTH,                    // 左右クリック押しっぱなし
		PR_LEFT_SHIFT,              // 左クリック押しっぱなし（左シフト)
		PR_RIGHT_SHIFT,             // 右クリック押しっぱなし（右シフト)
		PR_LEFT_CTRL,               // 左クリック押しっぱなし（左コントロール)
		PR_RIGHT_CTRL,              // 右クリック押しっぱなし（右コントロール)
		CLICK_LEFT_PAUSE,           // 左クリック一時停止
		JUMP_TOP_LEFT,              // 左上座標へジャンプ
		JUMP_TOP_RIGHT,             // 右上座標へジャンプ
		JUMP_BOTTOM_LEFT,           // 左下座標へジャンプ
		JUMP_BOTTOM_RIGHT,          // 右下座標へジャンプ
		JUMP_CENTER,                // 中央座標へジャンプ
		JUMP_POS1,                  // 座標1へジャンプ
		JUMP_POS2,                  // 座標2へジャンプ
		JUMP_POS3,                  // 座標3へジャンプ
		JUMP_POS4,                  // 座標4へジャンプ
		JUMP_POS5,                  // 座標5へジャンプ
		JUMP_POS6,                  // 座標6へジャンプ
		JUMP_POS7,                  // 座標7へジャンプ
		JUMP_POS8,                  // 座標8へジャンプ
		JUMP_POS9,                  // 座標9へジャンプ
		JUMP_POS10,                 // 座標10へジャンプ
		JUMP_POS11,                 // 座標11へジャンプ
		JUMP_POS12,                 // 座標12へジャンプ
		JUMP_POS13,                 // 座標13へジャンプ
		JUMP_POS14,                 // 座標14へジャンプ
		JUMP_POS15,                 // 座標15へジャンプ
		JUMP_POS16,                 // 座標16へジャンプ
		JUMP_POS17,                 // 座標17へジャンプ
		JUMP_POS18,                 // 座標18へジャンプ
		JUMP_POS19,                 // 座標19へジャンプ
		JUMP_POS20,                 // 座標20へジャンプ
		JUMP_POS21,                 // 座標21へジャンプ
		JUMP_POS22,                 // 座標22へジャンプ
		JUMP_POS23,                 // 座標23へジャンプ
		JUMP_POS24,                 // 座標24へジャンプ
		JUMP_POS25,                 // 座標25へジャンプ
		JUMP_POS26,                 // 座標26へジャンプ
		JUMP_POS27,                 // 座標27へジャンプ
		JUMP_POS28,                 // 座標28へジャンプ
		JUMP_POS29,                 // 座標29へジャンプ
		JUMP_POS30,                 // 座標30へジャンプ
		JUMP_POSA,                  // 座標Aへジャンプ
		JUMP_POSB,                  // 座標Bへジャンプ
		JUMP_POSC,                  // 座標Cへジャンプ
		JUMP_POSD,                  // 座標Dへジャンプ
		JUMP_POSE,                  // 座標Eへジャンプ
		JUMP_POSF,                  // 座標Fへジャンプ
		JUMP_POSG,                  // 座標Gへジャンプ
		JUMP_POSH,                  // 座標Hへジャンプ
		JUMP_POSI,                  // 座標Iへジャンプ
		JUMP_POSJ,                  // 座標Jへジャンプ
		MARKERSCAN_START,           // マーカースキャン開始
		JUMP_NEXT,                  // 次の座標へジャンプ
		JUMP_PREV,                  // 前の座標へジャンプ
		SCR_REFRESH,                // マウススキャン再スタート

		/// <summary>
		/// These members were appended after SCR_REFRESH rather than inserted among the related
		/// movement and jump members, which keeps the earlier values unchanged.
		/// </summary>
		MOVE_DOT,                   //v2.0.6.0 Ope+ 追加
		JUMP_TITLE,                 //v2.0.6.0 Ope+ 追加
		JUMP_MENU,                  //v2.0.6.0 Ope+ 追加
		JUMP_KBD,                   //v2.0.6.0 Ope+ 追加

		/// <summary>
		/// The JUMP_POSS entries are likewise appended at the end to preserve existing numbering.
		/// </summary>
		JUMP_POSS1,                 //v2.1.0.0 Ope+ 追加
		JUMP_POSS2,                 //v2.1.0.0 Ope+ 追加
		JUMP_POSS3,                 //v2.1.0.0 Ope+ 追加
		JUMP_POSS4,                 //v2.1.0.0 Ope+ 追加
		JUMP_POSS5,                 //v2.1.0.0 Ope+ 追加
		JUMP_POSS6,                 //v2.1.0.0 Ope+ 追加
		JUMP_POSS7,                 //v2.1.0.0 Ope+ 追加
		JUMP_POSS8,                 //v2.1.0.0 Ope+ 追加
		JUMP_POSS9,                 //v2.1.0.0 Ope+ 追加
		JUMP_POSS10,                //v2.1.0.0 Ope+ 追加

		/// <summary>
		/// OpeKB のマウスエミュレーション（方向線を回して選び、その向きへ動かす）。
		/// </summary>
		Line,                       // 方向線でマウス移動
		LineLDown,                  // 方向線で移動 左ボタン押す
		LineLUp,                    // 方向線で移動 左ボタン離す
		LineLClick,                 // 方向線で移動 左クリック
		LineLDblClick,              // 方向線で移動 左ダブルクリック
		LineRDown,                  // 方向線で移動 右ボタン押す
		LineRUp,                    // 方向線で移動 右ボタン離す
		LineRClick,                 // 方向線で移動 右クリック
		LineRDblClick,              // 方向線で移動 右ダブルクリック
		LineScroll,                 // 方向線で移動 スクロール
		Batch,                      // 方向線で移動 一括
		Spiral,                     // 回転線でマウス移動
		SpiralLDown,                // 回転線で移動 左ボタン押す
		SpiralLUp,                  // 回転線で移動 左ボタン離す
		SpiralLClick,               // 回転線で移動 左クリック
		SpiralLDblClick,            // 回転線で移動 左ダブルクリック
		SpiralRDown,                // 回転線で移動 右ボタン押す
		SpiralRUp,                  // 回転線で移動 右ボタン離す
		SpiralRClick,               // 回転線で移動 右クリック
		SpiralRDblClick,            // 回転線で移動 右ダブルクリック
		SpiralScroll,               // 回転線で移動 スクロール
		SpiralSlow,                 // 回転線(低速)でマウス移動
		SpiralSlowLDown,            // 回転線(低速)で移動 左ボタン押す
		SpiralSlowLUp,              // 回転線(低速)で移動 左ボタン離す
		SpiralSlowLClick,           // 回転線(低速)で移動 左クリック
		SpiralSlowLDblClick,        // 回転線(低速)で移動 左ダブルクリック
		SpiralSlowRDown,            // 回転線(低速)で移動 右ボタン押す
		SpiralSlowRUp,              // 回転線(低速)で移動 右ボタン離す
		SpiralSlowRClick,           // 回転線(低速)で移動 右クリック
		SpiralSlowRDblClick,        // 回転線(低速)で移動 右ダブルクリック
		SpiralSlowScroll,           // 回転線(低速)で移動 スクロール

		/// <summary>
		/// MAX_VALUE keeps counting every member, including the appended groups.
		/// </summary>
		MAX_VALUE                   // 総数
	}

	/// <summary>
	/// キースキャンイベントタイプ
	/// </summary>
	public enum _KbdScanEvent
	{
		NONE = 0,                   // 機能なし
		AUTO_START_TOP_KBD,         // キーボード最上層オートスキャンスタート
		HAND_START_TOP_KBD,         // キーボード最上層手動スキャンスタート
		SELECT,                     // 選択
		/// <summary>
		/// SELECT_START sits in the middle of this enum, so every later member is one higher than
		/// it would be without it.
		/// </summary>
		SELECT_START,               // 選択開始						//v2.0.6.0 Ope+ 追加
		SELECT_STOP,                // 選択中断
		MOVE_TURN,                  // 移動開始
		RESTART_TOP_KBD,            // 最上層キーボードからスキャン
		RESTART_TOP_GRP,            // 最上層グループからスキャン
		RESTART_PREV_GRP,           // 直前のグループからスキャン
		SPEED_UP,                   // スキャン速度増
		SPEED_DOWN,                 // スキャン速度減
		MOVE_RIGHT,                 // 右へ移動
		MOVE_LEFT,                  // 左へ移動
		MOVE_UP,                    // 上へ移動
		MOVE_DOWN,                  // 下へ移動
		MOVE_UP_LEFT,               // 左上へ移動
		MOVE_UP_RIGHT,              // 右上へ移動
		MOVE_DOWN_LEFT,             // 左下へ移動
		MOVE_DOWN_RIGHT,            // 右下へ移動
		MOVE_NEXT_KEY,              // 次のキーへ移動
		MOVE_PREV_KEY,              // 前のキーへ移動
		MOVE_TOP_KBD,               // 最上層キーボードへ移動
		MOVE_NEXT,                  // 次のエレメントへ移動
		MOVE_PREV,                  // 前のエレメントへ移動
		STOP,                       // スキャン停止
		MOVE_PREV_GRP,              // 前のグループへ移動
		MOVE_TOP_GRP,               // 最上層グループへ移動
		PAUSE,                      // スキャン一時停止
		RESUME,                     // スキャン再開
		RESET,                      // バックアップ位置から再開（リセットして再開）
		BLINK,                      // インジケータ点滅
		MAX_VALUE                          // 総数
	}

	/// <summary>
	/// だうんろーどしたバージョン
	/// </summary>
	public enum _OpeVer
	{
		/// <summary>
		/// Starting at 0 makes VER2_0 the default value of an uninitialised field.
		/// </summary>
		VER2_0 = 0,
		EX1_0,
		EX2_0,
		EX2_1,
		MAX_VALUE
	}

	/// <summary>
	/// 再起動タイプ
	/// </summary>
	public enum _OpenaviRerunType
	{
		NORMAL = 0,
		EDIT,
		MAX_VALUE
	}

	/// <summary>
	/// OS種別
	/// </summary>
	public enum _OSType
	{
		UNKNOWN = 0,
		WIN_95,
		WIN_98,
		WIN_ME,
		WIN_NT4,
		WIN_2000,
		WIN_XP,
		WIN_SERVER_2003,
		/// <summary>
		/// WIN_VISTA and WIN_7 are pinned to 8 and 9. These equal their implicit positions after
		/// WIN_SERVER_2003 (7), so an insertion above them would create a duplicate value, not a
		/// shift.
		/// </summary>
		WIN_VISTA = 8,
		WIN_7 = 9,
		WIN8_X86,
		WIN8_X64,
		WIN7_X86,
		MAX_VALUE
	}

	/// <summary>
	/// シリアル番号判定結果
	/// </summary>
	public enum _GradeType
	{
		/// <summary>
		/// NONE is 0 and so is the default for an uninitialised value.
		/// </summary>
		NONE,
		TAIKEN,
		SUPORTER,
		PRODUCT,
		MAX_VALUE
	}

	/// <summary>
	/// キートップ読み上げタイプ
	/// </summary>
	public enum _KeyTopReadType
	{
		NONE,
		VIEWSTR,
		READSTR,
		WAV,
		MAX_VALUE
	}

	/// <summary>
	/// 起動時のインストールタイプ
	/// </summary>
	public enum _InstType
	{
		OPE_INST_NORMAL,
		OPE_INST_UPDATE,
		OPE_INST_UNSET,
		OPE_INST_SET,
		OPE_INST_GET,
		OPE_INST_CLEAR,
		OPE_INST_VIEW,
		OPE_INST_ERROR,
		MAX_VALUE
	}

	/// <summary>
	/// フォント情報タイプ
	/// </summary>
	public enum _FontInfoType
	{
		INDICATOR,
		READ,
		KEY,
		MAX_VALUE
	}

	/// <summary>
	/// 辞書種別
	/// </summary>
	public enum _DicType
	{
		BASE,
		LEARN,
		MAX_VALUE
	}

	/// <summary>
	/// 結合キー種別
	/// </summary>
	public enum _KeyCombineType
	{
		NONE,
		PARENT,
		CHILD,
		MAX_VALUE
	}

	/// <summary>
	/// キートップ表示タイプ
	/// </summary>
	public enum _KeyTopViewType
	{
		/// <summary>
		/// STRONLY is 0, so a zeroed KeyInfo shows text only by default.
		/// </summary>
		STRONLY,
		IMGONLY,
		MIXR,
		MIXB,
		MAX_VALUE
	}

	/// <summary>
	/// 拡張キーボードの指定位置
	/// </summary>
	public enum _BasePositionType
	{
		/// <summary>
		/// The SCR_ members are positions relative to the screen and the WND_ members are positions
		/// relative to a window. The two groups must stay the same length and in the same order.
		/// </summary>
		SCR_TOP_LEFT,
		SCR_TOP_RIGHT,
		SCR_BOTTOM_LEFT,
		SCR_BOTTOM_RIGHT,
		SCR_CENTER,
		WND_TOP_LEFT,
		WND_TOP_RIGHT,
		WND_BOTTOM_LEFT,
		WND_BOTTOM_RIGHT,
		WND_CENTER,
		MAX_VALUE
	}

	/// <summary>
	/// ジャンプ種別
	/// </summary>
	public enum _JumpPosType
	{
		SCR,
		KBD,
		SW,
		MAX_VALUE
	}

	/// <summary>
	/// キーボードが閉じた時の状態
	/// </summary>
	public enum _CloseState
	{
		NONE,
		CANCEL,
		MAX_VALUE
	}

	/// <summary>
	/// 割り込み抑制種別
	/// </summary>
	public enum _OperationEventType
	{
		/// <summary>
		/// NONE = 0 means no operation type is set.
		/// </summary>
		NONE = 0,                       // なし
		MIX,                            // ミックス機能
		LOCKKEY,                        // ロックキー操作機能
		ADV,                            // 拡張機能
		READ,                           // 録音
		OPNV,                           // OPNV
		SYS,                            // OPESYSTEM
		EXEC_AP,                        // 起動中のアプリ
		CHG_AP,                         // アプリ起動窓切替
		CHG_FUNC,                       // ファンクション切替
		CHG_SET,                        // 設定切替
		SCAN_MENU,                      // スキャンメニューの起動
		EXEC_MENU,                      // ファンクションメニューの起動
		MOUSE,                          // マウス操作機能
		SCAN_KBD,                       // スキャンキーボード
		SW_ACTION,                      // スイッチ切替操作
		SCAN_TYPE,                      // 走査形式
		MAX_VALUE                       // 総数
	}

	/// <summary>
	/// 貼り付けボタン種別
	/// </summary>
	public enum _PasteType
	{
		NONE,
		CUT,
		COPY,
		MAX_VALUE
	}

	/// <summary>
	/// ポインタ画面端の動作設定
	/// </summary>
	public enum _PointerScreenEdgeType
	{
		/// <summary>
		/// OPPOSITE is 0 and is therefore the default edge behaviour.
		/// </summary>
		OPPOSITE,
		RETURN,
		MAX_VALUE
	}

	/// <summary>
	/// キートップ情報
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct KeyInfo
	{
		//--- データ情報
		public int iKeyTopType;                                                 // キートップの表示種別
		/// <summary>
		/// ByValTStr with SizeConst 256 reserves 256 UTF-16 characters inline, including the
		/// terminating null. A longer string is truncated when marshalled, so at most 255
		/// characters survive.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_KEY_VIEW)]
		public string strViewText;                                              // 表示用文字列
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_FILE_PATH)]
		public string strImgFilePath;                                           // 画像ファイルフルパス名
		/// <summary>
		/// bool fields use the default marshalling as a 4-byte Win32 BOOL, so native code must
		/// declare them as 4-byte integers and not as 1-byte bool.
		/// </summary>
		public bool bEdging;                                                    // キートップの縁取を行うか？
		/// <summary>
		/// iReadType holds a _KeyTopReadType value and is stored as a plain int so the layout does
		/// not depend on the enum type.
		/// </summary>
		public int iReadType;                                                   // キートップの読み上げタイプ
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_KEY_READ)]
		public string strReadText;                                              // 読み上げ用文字列
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_FILE_PATH)]
		public string strWavFilePath;                                           // wavファイルフルパス名
		public bool bContinue;                                                  // キースキャン中の入力しきい値を延長させるか？
		public bool bFont;                                                      // フォント情報を設定するか？
		/// <summary>
		/// FontInfo is embedded inline, so any change to its layout shifts every field after it in
		/// KeyInfo.
		/// </summary>
		public FontInfo stFontInfo;                                             // キートップのフォント情報
		/// <summary>
		/// iEventType holds the numeric value of one of the event enums, such as _MixEventType or
		/// _MouseEventType, depending on the key.
		/// </summary>
		public int iEventType;                                                  // イベント種別
		public int iEventId;                                                    // イベントID
		/// <summary>
		/// strEvent takes 4096 inline characters. This makes KeyInfo large, and the 4096-element
		/// key array in SetKbdInfo multiplies that size.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_MIX)]
		public string strEvent;                                                 // イベント文字列
		/// <summary>
		/// iCombineType holds a _KeyCombineType value. The combine count and parent position fields
		/// below describe how the key spans the grid.
		/// </summary>
		public int iCombineType;                                                // 結合キーの種類
		public int iCombineNumY;                                                // 結合キータイプ上のY方向の結合キー数
		public int iCombineNumX;                                                // 結合キータイプ上のX方向の結合キー数
		public int iParentPosY;                                                 // 結合キーの親キーの先頭位置Y座標
		public int iParentPosX;                                                 // 結合キーの親キーの先頭位置X座標
	}

	/// <summary>
	/// キーボードの色情報
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct KbdColorInfo
	{
		/// <summary>
		/// The colour and font record is shared by SetKbdInfo and SetupInfo, so a layout change
		/// here affects both.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_FONT_NAME)]
		public string strFontName;                              // フォント名
		public int iFontSize;                                   // フォントのサイズ
		public bool bBold;                                      // フォントを太字にするか？
		/// <summary>
		/// Colours are packed into plain ints so the struct stays blittable across the native
		/// boundary.
		/// </summary>
		public int iNormalText;                                 // 通常文字の文字色
		public int iNormalBack;                                 // 通常文字の背景色
		public int iExecText;                                   // 実行中キーの文字色
		public int iExecBack;                                   // 実行中キーの背景色
		public int iInvalidText;                                // 無効キーの文字色
		public int iInvalidBack;                                // 無効キーの背景色
		public int iLock1Text;                                  // ロック①キーの文字色
		public int iLock1Back;                                  // ロック①キーの背景色
		public int iLock2Text;                                  // ロック②キーの文字色
		public int iLock2Back;                                  // ロック②キーの背景色
		public int iGrpText;                                    // グループキーの文字色
		public int iGrpBack;                                    // グループキーの背景色
		public int iScanText;                                   // スキャン中キーの文字色
		public int iScanBack;                                   // スキャン中キーの背景色
		public int iContinueMark;                               // 継続入力の印
		public int iKbdFrame;                                   // フレームの色
		public bool bNormalTextShare;                           // 通常文字の色を実行中と共通にするか？
	}

	/// <summary>
	/// スキャン設定
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct ScanInfo
	{
		/// <summary>
		/// iSwNum is the number of switches the scan settings are configured for.
		/// </summary>
		public int iSwNum;                                      // スイッチ数
		public bool bUseKbdScan;                                // キーボードスキャンを使用するか？
		public int iScanType;                                   // スキャン種別
		public int iScanSpanLo;                                 // スキャン間隔（低速）
		public int iScanSpanHigh;                               // スキャン間隔（高速）
		public int iScanRepeatNum;                              // スキャン繰り返し回数
		/// <summary>
		/// SetSwInfo is embedded inline three times, so its size is counted three times in
		/// ScanInfo's layout.
		/// </summary>
		public SetSwInfo stAutoKbdScanSwInfo;                   // オートキーボードスキャンの入力設定
		public SetSwInfo stHandKbdScanSwInfo;                   // 手動キーボードスキャンの入力設定
		public bool bUseScrScan;                                // スクリーンスキャンを使用するか？
		/// <summary>
		/// Both jump position arrays must be allocated with exactly 10 PosInfo entries, indexed 0
		/// to 9, before marshalling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_JUMP_POS_SCR)]
		public PosInfo[] stsScrJumpPosInfo;                     // スクリーンのジャンプ座標 0～9
		public SetSwInfo stScrScanSwInfo;                       // スクリーンスキャンの入力設定
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_JUMP_POS_SW)]
		public PosInfo[] stsSwJumpPosInfo;                      // スイッチのジャンプ座標 0～9
	}

	/// <summary>
	/// キーボードのサイズ情報
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct SetKbdInfo
	{
		//--- 全体情報
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_VERSION)]
		public string strVersion;                               // バージョン
		/// <summary>
		/// Fields of this struct must stay in declaration order with their current types and
		/// SizeConst values, because the record is marshalled sequentially with 4-byte packing and
		/// native code reads it by offset.
		/// </summary>
		public int iKbdSizeY;                                   // キーボードサイズY
		public int iKbdSizeX;                                   // キーボードサイズX
		public int iKeyNumY;                                    // キーボードのY方向のキー数
		public int iKeyNumX;                                    // キーボードのX方向のキー数
		/// <summary>
		/// isRowSpase and isColSpase must each be allocated with exactly 64 elements before
		/// marshalling. The same holds for every other ByValArray field; a null or shorter array
		/// cannot fill the fixed slot.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_KEY_Y)]
		public int[] isRowSpase;                                // Y方向の表示上のステップ数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_KEY_X)]
		public int[] isColSpase;                                // X方向の表示上のステップ数
		/// <summary>
		/// stsJumpPosInfo takes 30 entries, indexed 0 to 29.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_JUMP_POS_KBD)]
		public PosInfo[] stsJumpPosInfo;                        // 座標情報 0～29
		/// <summary>
		/// stsKeyInfo is marshalled as one flat block of exactly 4096 KeyInfo records, so the
		/// managed array must hold 4096 elements in total. For example, 64 rows by 64 columns gives
		/// 4096. A different element count makes the copy to or from native code fail.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_KEY_Y * ComDefine.MAX_CNT_KEY_X)]
		public KeyInfo[,] stsKeyInfo;                           // キーサイズ情報 [y][x]
		public int iGrpNum;                                     // グループの数
		/// <summary>
		/// stsGrpInfo is always 512 slots long whatever iGrpNum says, so iGrpNum is the count of
		/// slots in use and must not exceed 512.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_GRP)]
		public GrpInfo[] stsGrpInfo;                            // グループサイズ情報 0～511
		/// <summary>
		/// iRelWndNum counts the used entries in stsRelWndInfo, which has 64 slots, so it must stay
		/// within 0 to 64.
		/// </summary>
		public int iRelWndNum;                                  // ブロックの数
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = ComDefine.MAX_CNT_REL_WND)]
		public RelWndInfo[] stsRelWndInfo;                      // ブロック情報 0～63
		public bool bFont;                                      // フォント情報を設定するか？
		public bool bColor;                                     // キーボードの色を設定するか？
		public KbdColorInfo stKbdColorInfo;                     // フォント情報
	}

	/// <summary>
	/// Ope設定情報
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct SetupInfo
	{
		//--- バージョン情報
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_VERSION)]
		public string strVersion;                               // バージョン

		//--- machine.opn
		public InputInfo stInputInfo;                           // スイッチ入力設定
		/// <summary>
		/// Nested structs are stored inline in declaration order, so reordering them changes
		/// offsets that native code relies on.
		/// </summary>
		public ScanInfo stScanInfo;                             // スキャン設定
		public ScrKbdInfo stScrKbdInfo;                         // スクリーンキーボ－ド設定
		public KbdPosInfo stKbdPosInfo;							// キーボード設定

		//--- common.expv
		public KbdColorInfo stKbdColorInfo;                     // フォント情報
		/// <summary>
		/// The fields from here on are loaded from a separate settings source but still share this
		/// one contiguous layout.
		/// </summary>
		public AppInfo stAppInfo;                               // アプリケーションの設定情報
		public AssistWordInfo stAssistWordInfo;                 // 補助機能の設定情報
		public IndicatorInfo stIndicatorInfo;                   // インジケータの設定情報
		public VoiceInfo stVoiceInfo;                           // 音声の設定情報
		public FocusInfo stFocusInfo;                           // フォーカス変更に関する設定情報
		public SoundEffectInfo stSoundEffectInfo;               // 効果音の設定情報
		public ReadInfo stReadInfo;                             // 読み上げの設定情報
		public PointerInfo stPointerInfo;                       // ポインタの設定情報
	}

	/// <summary>
	/// ミックスイベント情報
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct SwFuncInfo
	{
		/// <summary>
		/// iEventType and iEventId are plain ints, keeping this layout fixed no matter which enum
		/// the value comes from.
		/// </summary>
		public int iEventType;
		public int iEventId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_MIX_NAME)]
		public string strMixName;
		/// <summary>
		/// strMix holds up to 4095 characters plus the terminating null inline.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = ComDefine.MAX_LEN_MIX)]
		public string strMix;
	}

	/// <summary>
	/// This struct has no StructLayout or MarshalAs attributes, so its strings are not fixed-size.
	/// It is not meant for the fixed-layout native exchange used by the other structs.
	/// </summary>
	public struct SubDirListInfo
	{
		public string strFile;
		public string strFileName;
		public bool bCopy;
	}

}	/* End of namespace OpeLib */
