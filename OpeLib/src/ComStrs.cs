namespace OpeLib
{
	/// <summary>
	/// 表示用・書式用の文字列表。各表は添字にする列挙型と同じ並びと個数を持つ。
	/// </summary>
	public class ComStrs
	{
		/// <summary>
		/// ミックスイベントの保存書式（添字は _MixEventType）
		/// </summary>
		public static readonly string[] strsMixEventMngType = {
			"",    // NONE
			"P({0})",    // PAUSE
			"S(\"{0}\")",    // STRING
			"F(\"{0}\")",    // KBD
			"W(\"{0}\")",    // WAV
			"M({0},{1},{2})",    // MOUSE
			"K(\"{0}\")",    // KEY
			"R({0},{1},{2})",    // REPEAT_START
			"C()",    // REPEAT_END
			"V({0},{1})",    // MOVE
		};

		/// <summary>
		/// ミックスイベントの表示書式（添字は _MixEventType）
		/// </summary>
		public static readonly string[] strsMixEventViewType = {
			"",    // NONE
			"待ち時間 {0}ﾐﾘ秒",    // PAUSE
			"文字列 {0}",    // STRING
			"ｷｰﾎﾞｰﾄﾞ {0}",    // KBD
			"ｻｳﾝﾄﾞ {0}",    // WAV
			"ﾏｳｽ {0}",    // MOUSE
			"ｷｰ {0}",    // KEY
			"繰り返し開始(ﾓｰﾄﾞ{0} {1}回 間隔{2}ﾐﾘ秒)",    // REPEAT_START
			"繰り返し終了",    // REPEAT_END
			"移動 {0},{1}",    // MOVE
		};

		/// <summary>
		/// マウス操作（添字は _MouseEventType）
		/// </summary>
		public static readonly string[] strsMouseEventType = {
			"マウス機能なし",    // NONE
			"方向キーでマウス移動（数字キーも）",    // MOVE_DIR
			"直前の向きへマウス移動",    // MOVE_PREV
			"左方向にマウス移動",    // MOVE_LEFT
			"右方向にマウス移動",    // MOVE_RIGHT
			"上方向にマウス移動",    // MOVE_UP
			"下方向にマウス移動",    // MOVE_DOWN
			"左上方向にマウス移動",    // MOVE_UP_LEFT
			"右上方向にマウス移動",    // MOVE_UP_RIGHT
			"左下方向にマウス移動",    // MOVE_DOWN_LEFT
			"右下方向にマウス移動",    // MOVE_DOWN_RIGHT
			"高速方向キーでマウス移動（テンキー）",    // HMOVE_DIR
			"(高速)直前の向きへマウス移動",    // HMOVE_PREV
			"(高速)左方向にマウス移動",    // HMOVE_LEFT
			"(高速)右方向にマウス移動",    // HMOVE_RIGHT
			"(高速)上方向にマウス移動",    // HMOVE_UP
			"(高速)下方向にマウス移動",    // HMOVE_DOWN
			"(高速)左上方向にマウス移動",    // HMOVE_UP_LEFT
			"(高速)右上方向にマウス移動",    // HMOVE_UP_RIGHT
			"(高速)左下方向にマウス移動",    // HMOVE_DOWN_LEFT
			"(高速)右下方向にマウス移動",    // HMOVE_DOWN_RIGHT
			"低速方向キーでマウス移動（テンキー）",    // LMOVE_DIR
			"(低速)直前の向きへマウス移動",    // LMOVE_PREV
			"(低速)左方向にマウス移動",    // LMOVE_LEFT
			"(低速)右方向にマウス移動",    // LMOVE_RIGHT
			"(低速)上方向にマウス移動",    // LMOVE_UP
			"(低速)下方向にマウス移動",    // LMOVE_DOWN
			"(低速)左上方向にマウス移動",    // LMOVE_UP_LEFT
			"(低速)右上方向にマウス移動",    // LMOVE_UP_RIGHT
			"(低速)左下方向にマウス移動",    // LMOVE_DOWN_LEFT
			"(低速)右下方向にマウス移動",    // LMOVE_DOWN_RIGHT
			"単押し入力で継続移動",    // MOVE_START
			"ボタンアップ時に継続移動",    // BTNUP_MOVE_START
			"ボタンアップ時にマウス移動",    // BTNUP_MOVE_DIR
			"ボタンアップ時にマウス移動　左",    // BTNUP_MOVE_LEFT
			"ボタンアップ時にマウス移動　右",    // BTNUP_MOVE_RIGHT
			"ボタンアップ時にマウス移動　上",    // BTNUP_MOVE_UP
			"ボタンアップ時にマウス移動　下",    // BTNUP_MOVE_DOWN
			"移動停止",    // STOP
			"ボタンアップ時に移動停止",    // STOP_BTNUP
			"左方向に移動方向を設定",    // TURN_LEFT
			"右方向に移動方向を設定",    // TURN_RIGHT
			"上方向に移動方向を設定",    // TURN_UP
			"下方向に移動方向を設定",    // TURN_DOWN
			"左上方向に移動方向を設定",    // TURN_UP_LEFT
			"右上方向に移動方向を設定",    // TURN_UP_RIGHT
			"左下方向に移動方向を設定",    // TURN_DOWN_LEFT
			"右下方向に移動方向を設定",    // TURN_DOWN_RIGHT
			"右90°回転方向に移動方向を設定",    // ROUND_RIGHT
			"左90°回転方向に移動方向を設定",    // ROUND_LEFT
			"移動方向を直角方向に変更",    // CHG_DIR
			"移動方向を反転",    // REVERSE
			"ポインタ速度増",    // SPEED_UP
			"ポインタ速度減",    // SPEED_DOWN
			"左クリック",    // CLICK_LEFT
			"右クリック",    // CLICK_RIGHT
			"左右同時クリック",    // CLICK_BOTH
			"中央クリック",    // CLICK_CENTER
			"左クリック（左シフト）",    // CLICK_LEFT_SHIFT
			"左クリック（左コントロール）",    // CLICK_LEFT_CTRL
			"左ダブルクリック",    // DBLCLICK_LEFT
			"右ダブルクリック",    // DBLCLICK_RIGHT
			"左右ダブルクリック",    // DBLCLICK_BOTH
			"左クリック押しっぱなし",    // PR_LEFT
			"右クリック押しっぱなし",    // PR_RIGHT
			"左右クリック押しっぱなし",    // PR_BOTH
			"左クリック押しっぱなし（左シフト)",    // PR_LEFT_SHIFT
			"右クリック押しっぱなし（右シフト)",    // PR_RIGHT_SHIFT
			"左クリック押しっぱなし（左コントロール)",    // PR_LEFT_CTRL
			"右クリック押しっぱなし（右コントロール)",    // PR_RIGHT_CTRL
			"左クリック一時停止",    // CLICK_LEFT_PAUSE
			"左上座標へジャンプ",    // JUMP_TOP_LEFT
			"右上座標へジャンプ",    // JUMP_TOP_RIGHT
			"左下座標へジャンプ",    // JUMP_BOTTOM_LEFT
			"右下座標へジャンプ",    // JUMP_BOTTOM_RIGHT
			"中央座標へジャンプ",    // JUMP_CENTER
			"座標1へジャンプ",    // JUMP_POS1
			"座標2へジャンプ",    // JUMP_POS2
			"座標3へジャンプ",    // JUMP_POS3
			"座標4へジャンプ",    // JUMP_POS4
			"座標5へジャンプ",    // JUMP_POS5
			"座標6へジャンプ",    // JUMP_POS6
			"座標7へジャンプ",    // JUMP_POS7
			"座標8へジャンプ",    // JUMP_POS8
			"座標9へジャンプ",    // JUMP_POS9
			"座標10へジャンプ",    // JUMP_POS10
			"座標11へジャンプ",    // JUMP_POS11
			"座標12へジャンプ",    // JUMP_POS12
			"座標13へジャンプ",    // JUMP_POS13
			"座標14へジャンプ",    // JUMP_POS14
			"座標15へジャンプ",    // JUMP_POS15
			"座標16へジャンプ",    // JUMP_POS16
			"座標17へジャンプ",    // JUMP_POS17
			"座標18へジャンプ",    // JUMP_POS18
			"座標19へジャンプ",    // JUMP_POS19
			"座標20へジャンプ",    // JUMP_POS20
			"座標21へジャンプ",    // JUMP_POS21
			"座標22へジャンプ",    // JUMP_POS22
			"座標23へジャンプ",    // JUMP_POS23
			"座標24へジャンプ",    // JUMP_POS24
			"座標25へジャンプ",    // JUMP_POS25
			"座標26へジャンプ",    // JUMP_POS26
			"座標27へジャンプ",    // JUMP_POS27
			"座標28へジャンプ",    // JUMP_POS28
			"座標29へジャンプ",    // JUMP_POS29
			"座標30へジャンプ",    // JUMP_POS30
			"座標Aへジャンプ",    // JUMP_POSA
			"座標Bへジャンプ",    // JUMP_POSB
			"座標Cへジャンプ",    // JUMP_POSC
			"座標Dへジャンプ",    // JUMP_POSD
			"座標Eへジャンプ",    // JUMP_POSE
			"座標Fへジャンプ",    // JUMP_POSF
			"座標Gへジャンプ",    // JUMP_POSG
			"座標Hへジャンプ",    // JUMP_POSH
			"座標Iへジャンプ",    // JUMP_POSI
			"座標Jへジャンプ",    // JUMP_POSJ
			"マーカースキャン開始",    // MARKERSCAN_START
			"次の座標へジャンプ",    // JUMP_NEXT
			"前の座標へジャンプ",    // JUMP_PREV
			"マウススキャン再スタート",    // SCR_REFRESH
			"指定座標へマウス移動",    // MOVE_DOT
			"タイトルバーへジャンプ",    // JUMP_TITLE
			"メニューへジャンプ",    // JUMP_MENU
			"キーボードへジャンプ",    // JUMP_KBD
			"座標S1へジャンプ",    // JUMP_POSS1
			"座標S2へジャンプ",    // JUMP_POSS2
			"座標S3へジャンプ",    // JUMP_POSS3
			"座標S4へジャンプ",    // JUMP_POSS4
			"座標S5へジャンプ",    // JUMP_POSS5
			"座標S6へジャンプ",    // JUMP_POSS6
			"座標S7へジャンプ",    // JUMP_POSS7
			"座標S8へジャンプ",    // JUMP_POSS8
			"座標S9へジャンプ",    // JUMP_POSS9
			"座標S10へジャンプ",    // JUMP_POSS10
			"方向線でマウス移動",    // Line
			"方向線で移動 左ボタン押す",    // LineLDown
			"方向線で移動 左ボタン離す",    // LineLUp
			"方向線で移動 左クリック",    // LineLClick
			"方向線で移動 左ダブルクリック",    // LineLDblClick
			"方向線で移動 右ボタン押す",    // LineRDown
			"方向線で移動 右ボタン離す",    // LineRUp
			"方向線で移動 右クリック",    // LineRClick
			"方向線で移動 右ダブルクリック",    // LineRDblClick
			"方向線で移動 スクロール",    // LineScroll
			"方向線で移動 一括",    // Batch
			"回転線でマウス移動",    // Spiral
			"回転線で移動 左ボタン押す",    // SpiralLDown
			"回転線で移動 左ボタン離す",    // SpiralLUp
			"回転線で移動 左クリック",    // SpiralLClick
			"回転線で移動 左ダブルクリック",    // SpiralLDblClick
			"回転線で移動 右ボタン押す",    // SpiralRDown
			"回転線で移動 右ボタン離す",    // SpiralRUp
			"回転線で移動 右クリック",    // SpiralRClick
			"回転線で移動 右ダブルクリック",    // SpiralRDblClick
			"回転線で移動 スクロール",    // SpiralScroll
			"回転線(低速)でマウス移動",    // SpiralSlow
			"回転線(低速)で移動 左ボタン押す",    // SpiralSlowLDown
			"回転線(低速)で移動 左ボタン離す",    // SpiralSlowLUp
			"回転線(低速)で移動 左クリック",    // SpiralSlowLClick
			"回転線(低速)で移動 左ダブルクリック",    // SpiralSlowLDblClick
			"回転線(低速)で移動 右ボタン押す",    // SpiralSlowRDown
			"回転線(低速)で移動 右ボタン離す",    // SpiralSlowRUp
			"回転線(低速)で移動 右クリック",    // SpiralSlowRClick
			"回転線(低速)で移動 右ダブルクリック",    // SpiralSlowRDblClick
			"回転線(低速)で移動 スクロール",    // SpiralSlowScroll
		};

		/// <summary>
		/// OPNV操作（添字は _OpnvEventType）
		/// </summary>
		public static readonly string[] strsOpnvEventType = {
			"なし",    // NONE
			"キーボードの表示／非表示",    // KBD_HIDE
			"キーボードの表示位置変更",    // KBD_POS_CHG
			"キーボード表示位置の固定",    // KBD_POS_SET
			"キーボード位置移動",    // KBD_MOVE
			"OPNVの終了",    // OPNV_FIN
			"前に戻る",    // KBD_PREV
			"OPNVメニューを開く",    // MENU_OPEN
			"キーボード一覧の呼び出し",    // LIST_KBD
			"アプリ起動窓一覧の呼び出し",    // LIST_EXECAP
			"アクティブ一覧の呼び出し",    // LIST_ACTAP
			"基準位置Ａの表示",    // KBD_POS_CHG_A
			"基準位置Ｂの表示",    // KBD_POS_CHG_B
			"基準位置Ｃの表示",    // KBD_POS_CHG_C
			"基準位置Ｄの表示",    // KBD_POS_CHG_D
			"読み上げ音量増",    // READ_VOLUME_UP
			"読み上げ音量減",    // READ_VOLUME_DOWN
			"読み上げ音量確認",    // READ_VOLUME_CHK
			"読み上げトーン増",    // READ_TUNE_UP
			"読み上げトーン減",    // READ_TUNE_DOWN
			"読み上げトーン確認",    // READ_TUNE_CHK
			"読み上げスピード増",    // READ_SPEED_UP
			"読み上げスピード減",    // READ_SPEED_DOWN
			"読み上げスピード確認",    // READ_SPEED_CHK
			"スキャン速度増",    // SCAN_SPEED_UP
			"スキャン速度減",    // SCAN_SPEED_DOWN
			"スキャン速度確認",    // SCAN_SPEED_CHK
			"ポインタ速度増",    // POINTER_SPEED_UP
			"ポインタ速度減",    // POINTER_SPEED_DOWN
			"ポインタ速度確認",    // POINTER_SPEED_CHK
			"SW有効無効切替",    // SW_CMD_CHK
			"テンキー有効無効切り替え",    // TENKEY_CMD_CHK
			"モード切り替え",    // MODE_CHK
			"スキャングループを戻す",    // SCAN_PREV_GRP
			"スキャングループを最初から",    // SCAN_TOP_GRP
			"再起動",    // REBOOT
			"効果音有効",    // SOUND_VALID
			"効果音無効",    // SOUND_INVALID
			"キーボードのサイズ調整",    // KBD_RESIZE
			"操作ウインドウ移動　　左",    // WND_MOVE_LEFT
			"操作ウインドウ移動　　右",    // WND_MOVE_RIGHT
			"操作ウインドウ移動　　上",    // WND_MOVE_UP
			"操作ウインドウ移動　　下",    // WND_MOVE_DOWN
			"キーボードスキャン",    // CHG_KBD_SCAN
			"スクリーンスキャン",    // CHG_SCR_SCAN
			"キーボード操作",    // CHG_KBD_OPE
			"マウス操作",    // CHG_MOUSE_EMU
			"操作ウインドウ   カーソル表示",    // OPE_WND_CUR
			"操作ウインドウ   キーボード表示",    // OPE_WND_KBD
			"ファンクション切替",    // CHG_FUNC
			"設定切替",    // CHG_SET
			"Windows終了",    // WINDOWS_FIN
			"メニューを戻す",    // MENU_RETURN
			"メニューを閉じる",    // MENU_CLOSE
			"BEEP音",    // BEEP
			"操作ウインドウ移動　　左",    // WND_RMOVE_LEFT
			"操作ウインドウ移動　　右",    // WND_RMOVE_RIGHT
			"操作ウインドウ移動　　上",    // WND_RMOVE_UP
			"操作ウインドウ移動　　下",    // WND_RMOVE_DOWN
			"スイッチ音量増",    // SW_VOLUME_UP
			"スイッチ音量減",    // SW_VOLUME_DOWN
			"スイッチ音量確認",    // SW_VOLUME_CHK
			"スキャン移動音量増",    // SCAN_MOVE_VOLUME_UP
			"スキャン移動音量減",    // SCAN_MOVE_VOLUME_DOWN
			"スキャン移動音量確認",    // SCAN_MOVE_VOLUME_CHK
			"スキャン選択音量増",    // SCAN_SELECT_VOLUME_UP
			"スキャン選択音量減",    // SCAN_SELECT_VOLUME_DOWN
			"スキャン選択音量確認",    // SCAN_SELECT_VOLUME_CHK
			"フォーカス音量増",    // FOCUS_VOLUME_UP
			"フォーカス音量減",    // FOCUS_VOLUME_DOWN
			"フォーカス音量確認",    // FOCUS_VOLUME_CHK
			"IME語句登録:追加ダイアログ表示ｵﾝ",    // IME_AUTOREG_VALID
			"IME語句登録:追加ダイアログ表示ｵﾌ",    // IME_AUTOREG_INVALID
			"バージョン表示",    // VIEW_VER
		};

		/// <summary>
		/// キースキャン操作（添字は _KbdScanEvent）
		/// </summary>
		public static readonly string[] strsKbdScanEvent = {
			"機能なし",    // NONE
			"キーボード最上層オートスキャンスタート",    // AUTO_START_TOP_KBD
			"キーボード最上層手動スキャンスタート",    // HAND_START_TOP_KBD
			"選択",    // SELECT
			"選択開始						//",    // SELECT_START
			"選択中断",    // SELECT_STOP
			"移動開始",    // MOVE_TURN
			"最上層キーボードからスキャン",    // RESTART_TOP_KBD
			"最上層グループからスキャン",    // RESTART_TOP_GRP
			"直前のグループからスキャン",    // RESTART_PREV_GRP
			"スキャン速度増",    // SPEED_UP
			"スキャン速度減",    // SPEED_DOWN
			"右へ移動",    // MOVE_RIGHT
			"左へ移動",    // MOVE_LEFT
			"上へ移動",    // MOVE_UP
			"下へ移動",    // MOVE_DOWN
			"左上へ移動",    // MOVE_UP_LEFT
			"右上へ移動",    // MOVE_UP_RIGHT
			"左下へ移動",    // MOVE_DOWN_LEFT
			"右下へ移動",    // MOVE_DOWN_RIGHT
			"次のキーへ移動",    // MOVE_NEXT_KEY
			"前のキーへ移動",    // MOVE_PREV_KEY
			"最上層キーボードへ移動",    // MOVE_TOP_KBD
			"次のエレメントへ移動",    // MOVE_NEXT
			"前のエレメントへ移動",    // MOVE_PREV
			"スキャン停止",    // STOP
			"前のグループへ移動",    // MOVE_PREV_GRP
			"最上層グループへ移動",    // MOVE_TOP_GRP
			"スキャン一時停止",    // PAUSE
			"スキャン再開",    // RESUME
			"バックアップ位置から再開（リセットして再開）",    // RESET
			"インジケータ点滅",    // BLINK
		};

		/// <summary>
		/// 拡張操作（添字は _AdvEventType）
		/// </summary>
		public static readonly string[] strsAdvEventType = {
			"なし",    // NONE
			"選択開始",    // SELECT_START
			"候補1を選択",    // SELECT_1
			"候補2を選択",    // SELECT_2
			"候補3を選択",    // SELECT_3
			"候補4を選択",    // SELECT_4
			"次の候補を選択",    // SELECT_NEXT
			"前の候補を選択",    // SELECT_PREV
			"決定",    // EXEC
		};

		/// <summary>
		/// ロックキー操作（添字は _LockKeyEventType）
		/// </summary>
		public static readonly string[] strsLockKeyEventType = {
			"なし",    // NONE
			"Shift",    // SHIFT
			"Ctrl",    // CTRL
			"Alt",    // ALT
			"Windows",    // WINDOWS
		};

		/// <summary>
		/// ロックキー操作（キートップ表示用）（添字は _LockKeyEventType）
		/// </summary>
		public static readonly string[] strsLockKeyEventTypeForView = {
			"",    // NONE
			"Shift",    // SHIFT
			"Ctrl",    // CTRL
			"Alt",    // ALT
			"Win",    // WINDOWS
		};

		/// <summary>
		/// 読み上げ操作（添字は _ReadEventType）
		/// </summary>
		public static readonly string[] strsReadEventType = {
			"なし",    // NONE
			"カーソル位置から読み上げ",    // CURGET_START
			"行を読み上げ",    // LINEGET_START
			"選択範囲を読み上げ",    // SELECTGET_START
			"クリップボードを読み上げ",    // CLIPBOARD_START
			"先頭から再開",    // RESUME_TOP
			"停止",    // STOP
			"一時停止",    // PAUSE
			"一時停止から再開",    // RESUME_PAUSE
			"メール一覧の読み上げ",    // MAILLIST_START
			"現在の文",    // NOW_SENT
			"現在の段落",    // NOW_PARG
			"前の文",    // PREV_SENT
			"前の段落",    // PREV_PARG
			"次の文",    // NEXT_SENT
			"次の段落",    // NEXT_PARG
			"現在のメール",    // NOW_MAIL
			"前のメール",    // PREV_MAIL
			"次のメール",    // NEXT_MAIL
			"前のブロック",    // PREV_BLOCK
			"次のブロック",    // NEXT_BLOCK
			"ブロックを上へ",    // BLOCK_UP
			"ブロックを下へ",    // BLOCK_DOWN
			"ブロックの先頭",    // BLOCK_START
			"Webページの読み上げ",    // WEBGET_START
			"現在の単語",    // NOW_WORD
			"前の単語",    // PREV_WORD
			"次の単語",    // NEXT_WORD
		};

		/// <summary>
		/// システム操作（添字は _SystemEventType）
		/// </summary>
		public static readonly string[] strsSystemEventType = {
			"なし",    // NONE
			"ウィンドウの最大化",    // CURWND_MAXIMIZE
			"ウィンドウの最小化",    // CURWND_MINIMIZE
			"ウィンドウを元のサイズに戻す",    // CURWND_RESTORE
			"ウィンドウの移動",    // CURWND_MOVE
			"ウィンドウのサイズ変更",    // CURWND_RESIZE
			"ウィンドウを閉じる",    // CURWND_CLOSE
			"Windowsのシャットダウン",    // WINDOWS_SHUTDOWN
			"Windowsの再起動",    // WINDOWS_REBOOT
			"Windowsのログオフ",    // WINDOWS_LOGOFF
			"ウィンドウを左へ移動",    // CURWND_MOVE_LEFT
			"ウィンドウを右へ移動",    // CURWND_MOVE_RIGHT
			"ウィンドウを上へ移動",    // CURWND_MOVE_UP
			"ウィンドウを下へ移動",    // CURWND_MOVE_DOWN
			"ウィンドウを左へ移動(連続)",    // CURWND_RMOVE_LEFT
			"ウィンドウを右へ移動(連続)",    // CURWND_RMOVE_RIGHT
			"ウィンドウを上へ移動(連続)",    // CURWND_RMOVE_UP
			"ウィンドウを下へ移動(連続)",    // CURWND_RMOVE_DOWN
		};

		/// <summary>
		/// ｳｨﾝﾄﾞｳﾒﾆｭｰ（未起動時の表示と、ﾀｲﾄﾙに付けるｱｸｾｽｷｰ）
		/// </summary>
		public const string OPESETKB1_EMPTYSTRING = "(ｷｰﾎﾞｰﾄﾞ編集1)";
		public const string OPESETKB1_MENUSTRING = "(&1)";
		public const string OPESETKB2_EMPTYSTRING = "(ｷｰﾎﾞｰﾄﾞ編集2)";
		public const string OPESETKB2_MENUSTRING = "(&2)";
		public const string OPESETKB3_EMPTYSTRING = "(ｷｰﾎﾞｰﾄﾞ編集3)";
		public const string OPESETKB3_MENUSTRING = "(&3)";
		public const string OPESETKB4_EMPTYSTRING = "(ｷｰﾎﾞｰﾄﾞ編集4)";
		public const string OPESETKB4_MENUSTRING = "(&4)";
		public const string OPESETKB5_EMPTYSTRING = "(ｷｰﾎﾞｰﾄﾞ編集5)";
		public const string OPESETKB5_MENUSTRING = "(&5)";
		public const string SWKBDSCOPESETKB_EMPTYSTRING = "(ｷｰﾎﾞｰﾄﾞｽｷｬﾝ)";
		public const string SWKBDSCANOPESETKB_MENUSTRING = "(&K)";
		public const string SWSCROPESETKB_EMPTYSTRING = "(画面ｽｷｬﾝ)";
		public const string SWSCROPESETKB_MENUSTRING = "(&G)";

		/// <summary>
		/// スイッチの動作種別（添字は _SwtichActionType）
		/// </summary>
		public static readonly string[] strsSwtichActionType = {
			"ｽｲｯﾁを押す回数で機能を選ぶ",    // PUSHCNT
			"ｽｲｯﾁを押す時間で機能を選ぶ",    // PUSHTIME
		};

		/// <summary>
		/// スキャン種別（添字は _ScanType）
		/// </summary>
		public static readonly string[] strsScanType = {
			"ｵｰﾄｷｰﾎﾞｰﾄﾞｽｷｬﾝ",    // AUTO
			"手動ｷｰﾎﾞｰﾄﾞｽｷｬﾝ",    // HAND
			"画面ｽｷｬﾝ",    // SCR
		};

		/// <summary>
		/// 基準位置（添字は _BasePositionType）
		/// </summary>
		public static readonly string[] strsBasePositionType = {
			"画面左上",    // SCR_TOP_LEFT
			"画面右上",    // SCR_TOP_RIGHT
			"画面左下",    // SCR_BOTTOM_LEFT
			"画面右下",    // SCR_BOTTOM_RIGHT
			"画面中央",    // SCR_CENTER
			"ｳｨﾝﾄﾞｳ左上",    // WND_TOP_LEFT
			"ｳｨﾝﾄﾞｳ右上",    // WND_TOP_RIGHT
			"ｳｨﾝﾄﾞｳ左下",    // WND_BOTTOM_LEFT
			"ｳｨﾝﾄﾞｳ右下",    // WND_BOTTOM_RIGHT
			"ｳｨﾝﾄﾞｳ中央",    // WND_CENTER
		};

		/// <summary>
		/// スキャン時の効果（添字は _ScanEffectType）
		/// </summary>
		public static readonly string[] strsScanEffectType = {
			"なし",    // NONE
			"効果音",    // EFFECT
			"音声",    // VOICE
		};

		/// <summary>
		/// 読み上げ完了後に移動（添字は _ScanMoveAfterReadType）
		/// </summary>
		public static readonly string[] strsScanMoveAfterReadType = {
			"なし",    // NONE
			"ｷｰ",    // KEY
			"ｸﾞﾙｰﾌﾟ",    // GRP
			"ｷｰとｸﾞﾙｰﾌﾟ",    // BOTH
		};

		/// <summary>
		/// 声の種類（添字は _VoiceType）
		/// </summary>
		public static readonly string[] strsVoiceType = {
			"男性",    // MALE
			"女性",    // FEMALE
		};

		/// <summary>
		/// 読み上げ表示種別（添字は _ReadType）
		/// </summary>
		public static readonly string[] strsReadType = {
			"読み上げない",    // NONE
			"読み上げる(表示なし)",    // VIEW_OFF
			"読み上げる(表示あり)",    // VIEW_ON
		};

		/// <summary>
		/// 読み上げ表示位置（添字は _ViewPositionType）
		/// </summary>
		public static readonly string[] strsViewPositionType = {
			"画面上(横)",    // SCR_TOP_HORIZON
			"画面左(縦)",    // SCR_LEFT_VERTICAL
			"画面下(横)",    // SCR_BOTTOM_HORIZON
			"画面右(縦)",    // SCR_RIGHT_VERTICAL
			"画面中央(横)",    // SCR_CENTER_HORIZON
			"画面中央(縦)",    // SCR_CENTER_VERTICAL
		};

		/// <summary>
		/// ポインタが画面端に来た時の動作（添字は _PointerScreenEdgeType）
		/// </summary>
		public static readonly string[] strsPointerScreenEdgeType = {
			"反対側へ出る",    // OPPOSITE
			"跳ね返る",    // RETURN
		};

		/// <summary>
		/// キーコード名と表示名の対応表 [行, 0:キーコード名 1:表示名]
		/// </summary>
		public static readonly string[,] strsKeyCodeExChange = {
			{ "SPACE", "ｽﾍﾟｰｽ" },
			{ "SHIFT", "Shift" },
			{ "CTRL", "Ctrl" },
			{ "ALT", "Alt" },
			{ "WIN", "Win" },
		};

		/// <summary>
		/// ｷｰ操作画面のｷｰﾎﾞﾀﾝ（5列×31行、添字はﾎﾞﾀﾝ番号）のｷｰｺｰﾄﾞ名：修飾なし／Ctrlのみ
		/// 空文字のﾎﾞﾀﾝは無効。ｷｰｺｰﾄﾞ名は画面ｷｰﾎﾞｰﾄﾞのｷｰｺｰﾄﾞ一覧の名前。
		/// </summary>
		public static readonly string[] strsKeyCodeNormal = {
			"a", "b", "c", "d", "e",
			"f", "g", "h", "i", "j",
			"k", "l", "m", "n", "o",
			"p", "q", "r", "s", "t",
			"u", "v", "w", "x", "y",
			"z", "-", "^", "\\", "@",
			"[", ";", ":", "]", ",",
			".", "/", "SPACE", "Enter", "BackSpace",
			"1", "2", "3", "4", "5",
			"6", "7", "8", "9", "0",
			"Esc", "Tab", "英数", "半角/全角", "App",
			"Insert", "Delete", "Home", "End", "PageUp",
			"PageDown", "↑", "↓", "←", "→",
			"F1", "F2", "F3", "F4", "F5",
			"F6", "F7", "F8", "F9", "F10",
			"F11", "F12", "PrintScreen", "ScrollLock", "Pause",
			"無変換", "変換", "カタカナひらがな", "NumLock", "Ent(ﾃﾝｷｰ)",
			"0(ﾃﾝｷｰ)", "1(ﾃﾝｷｰ)", "2(ﾃﾝｷｰ)", "3(ﾃﾝｷｰ)", "4(ﾃﾝｷｰ)",
			"5(ﾃﾝｷｰ)", "6(ﾃﾝｷｰ)", "7(ﾃﾝｷｰ)", "8(ﾃﾝｷｰ)", "9(ﾃﾝｷｰ)",
			"+(ﾃﾝｷｰ)", "-(ﾃﾝｷｰ)", "*(ﾃﾝｷｰ)", "/(ﾃﾝｷｰ)", ".(ﾃﾝｷｰ)",
			"ｱ", "ｲ", "ｳ", "ｴ", "ｵ",
			"ｶ", "ｷ", "ｸ", "ｹ", "ｺ",
			"ｻ", "ｼ", "ｽ", "ｾ", "ｿ",
			"ﾀ", "ﾁ", "ﾂ", "ﾃ", "ﾄ",
			"ﾅ", "ﾆ", "ﾇ", "ﾈ", "ﾉ",
			"ﾊ", "ﾋ", "ﾌ", "ﾍ", "ﾎ",
			"ﾏ", "ﾐ", "ﾑ", "ﾒ", "ﾓ",
			"ﾔ", "ﾕ", "ﾖ", "ﾞ", "ﾟ",
			"ﾗ", "ﾘ", "ﾙ", "ﾚ", "ﾛ",
			"ﾜ", "ﾝ", "FEP-ON", "FEP-OFF", "",
		};

		/// <summary>
		/// ｷｰ操作画面のｷｰｺｰﾄﾞ名：Shift（Shift+Ctrl、Shift+Alt も）
		/// </summary>
		public static readonly string[] strsKeyCodeShift = {
			"A", "B", "C", "D", "E",
			"F", "G", "H", "I", "J",
			"K", "L", "M", "N", "O",
			"P", "Q", "R", "S", "T",
			"U", "V", "W", "X", "Y",
			"Z", "", "", "", "",
			"!", "\"", "#", "$", "%",
			"&", "'", "(", ")", "=",
			"~", "|", "`", "{", "*",
			"}", "<", ">", "?", "_",
			"SPACE", "Enter", "BackSpace", "Esc", "Tab",
			"Insert", "Delete", "Home", "End", "PageUp",
			"PageDown", "↑", "↓", "←", "→",
			"F1", "F2", "F3", "F4", "F5",
			"F6", "F7", "F8", "F9", "F10",
			"F11", "F12", "ｦ", "ｧ", "ｨ",
			"ｩ", "ｪ", "ｫ", "ｯ", "ｬ",
			"ｭ", "ｮ", "｢", "｣", "､",
			"｡", "･", "ｰ", "", "",
			"", "", "", "", "",
		};

		/// <summary>
		/// ｷｰ操作画面のｷｰｺｰﾄﾞ名：Ctrl+Alt
		/// </summary>
		public static readonly string[] strsKeyCodeCtrlAlt = {
			"a", "b", "c", "d", "e",
			"f", "g", "h", "i", "j",
			"k", "l", "m", "n", "o",
			"p", "q", "r", "s", "t",
			"u", "v", "w", "x", "y",
			"z", "", "", "", "",
			"1", "2", "3", "4", "5",
			"6", "7", "8", "9", "0",
			"SPACE", "Enter", "BackSpace", "Esc", "Tab",
			"Insert", "Delete", "Home", "End", "PageUp",
			"PageDown", "↑", "↓", "←", "→",
			"F1", "F2", "F3", "F4", "F5",
			"F6", "F7", "F8", "F9", "F10",
			"F11", "F12", "", "", "",
		};

		/// <summary>
		/// ｷｰ操作画面のｷｰｺｰﾄﾞ名：Shift+Ctrl+Alt
		/// </summary>
		public static readonly string[] strsKeyCodeShiftCtrlAlt = {
			"A", "B", "C", "D", "E",
			"F", "G", "H", "I", "J",
			"K", "L", "M", "N", "O",
			"P", "Q", "R", "S", "T",
			"U", "V", "W", "X", "Y",
			"Z", "", "", "", "",
			"1", "2", "3", "4", "5",
			"6", "7", "8", "9", "0",
			"SPACE", "Enter", "BackSpace", "Esc", "Tab",
			"Insert", "Delete", "Home", "End", "PageUp",
			"PageDown", "↑", "↓", "←", "→",
			"F1", "F2", "F3", "F4", "F5",
			"F6", "F7", "F8", "F9", "F10",
			"F11", "F12", "", "", "",
		};

		/// <summary>
		/// 仮想ｷｰｺｰﾄﾞ（添字は Keys の値）からｷｰｺｰﾄﾞ名への変換表（直接打鍵入力用、名前のないｷｰは空文字）
		/// </summary>
		public static readonly string[] strsVKeyRome = {
			"", "", "", "", "", "", "", "", "BackSpace", "Tab", "", "", "", "Enter", "", "",    // 0x00-0x0F
			"SHIFT", "CTRL", "ALT", "Pause", "CAPS", "カタカナひらがな", "", "", "", "半角/全角", "", "Esc", "変換", "無変換", "", "",    // 0x10-0x1F
			"SPACE", "PageUp", "PageDown", "End", "Home", "←", "↑", "→", "↓", "", "", "", "PrintScreen", "Insert", "Delete", "",    // 0x20-0x2F
			"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "", "", "", "", "", "",    // 0x30-0x3F
			"", "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o",    // 0x40-0x4F
			"p", "q", "r", "s", "t", "u", "v", "w", "x", "y", "z", "WIN", "WIN", "App", "", "",    // 0x50-0x5F
			"0(ﾃﾝｷｰ)", "1(ﾃﾝｷｰ)", "2(ﾃﾝｷｰ)", "3(ﾃﾝｷｰ)", "4(ﾃﾝｷｰ)", "5(ﾃﾝｷｰ)", "6(ﾃﾝｷｰ)", "7(ﾃﾝｷｰ)", "8(ﾃﾝｷｰ)", "9(ﾃﾝｷｰ)", "*(ﾃﾝｷｰ)", "+(ﾃﾝｷｰ)", ",(ﾃﾝｷｰ)", "-(ﾃﾝｷｰ)", ".(ﾃﾝｷｰ)", "/(ﾃﾝｷｰ)",    // 0x60-0x6F
			"F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12", "F13", "F14", "F15", "F16",    // 0x70-0x7F
			"F17", "F18", "F19", "F20", "F21", "F22", "F23", "F24", "", "", "", "", "", "", "", "",    // 0x80-0x8F
			"NumLock", "ScrollLock", "", "", "", "", "", "", "", "", "", "", "", "", "", "",    // 0x90-0x9F
			"SHIFT", "SHIFT", "CTRL", "CTRL", "ALT", "ALT", "", "", "", "", "", "", "", "", "", "",    // 0xA0-0xAF
			"", "", "", "", "", "", "", "", "", "", ":", ";", ",", "-", ".", "/",    // 0xB0-0xBF
			"@", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",    // 0xC0-0xCF
			"", "", "", "", "", "", "", "", "", "", "", "[", "\\", "]", "^", "",    // 0xD0-0xDF
			"", "", "\\", "", "", "", "", "", "", "", "", "", "", "", "", "",    // 0xE0-0xEF
			"英数", "", "カタカナひらがな", "半角/全角", "半角/全角", "", "", "", "", "", "", "", "", "", "", "",    // 0xF0-0xFF
		};
	}
}
