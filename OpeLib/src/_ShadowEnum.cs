namespace OpeLib
{
	/// <summary>
	/// _ReadEventType の定義
	/// </summary>
	public enum _ReadEventType
	{
		//READ型
		NONE,
		CURGET_START,
		LINEGET_START,
		SELECTGET_START,
		CLIPBOARD_START,
		RESUME_TOP,
		STOP,
		PAUSE,
		RESUME_PAUSE,
		//LIST型
		MAILLIST_START,
		NOW_SENT,
		NOW_PARG,
		PREV_SENT,
		PREV_PARG,
		NEXT_SENT,
		NEXT_PARG,
		NOW_MAIL,
		PREV_MAIL,
		NEXT_MAIL,
		PREV_BLOCK,
		NEXT_BLOCK,
		BLOCK_UP,
		BLOCK_DOWN,
		BLOCK_START,
		WEBGET_START,
		NOW_WORD,
		PREV_WORD,
		NEXT_WORD,
		/// <summary>
		/// MAX_VALUE equals the number of members before it (28), because none has an explicit
		/// value. Inserting a member shifts every later value and MAX_VALUE.
		/// </summary>
		MAX_VALUE
	}

	/// <summary>
	/// _ReadType の定義
	/// </summary>
	public enum _ReadType
	{
		NONE,
		VIEW_OFF,
		VIEW_ON,
		MAX_VALUE
	}


	/// <summary>
	/// _SaveState の定義
	/// </summary>
	public enum _SaveState
	{
		NONE,
        EXEC,
        COMPLETE,
		MAX_VALUE
	}

	/// <summary>
	/// _SaveType の定義
	/// </summary>
	public enum _SaveType
	{
		NONE,
		SAVE,
		ALLSAVE,
		SAVEAS,
		ALLSAVEAS,
		MAX_VALUE
	}

	/// <summary>
	///  _ScanEffectType の定義
	/// </summary>
	public enum _ScanEffectType
	{
		NONE,
		EFFECT,
		VOICE,
		MAX_VALUE
	}

	/// <summary>
	/// _ScanMoveAfterReadType の定義
	/// </summary>
	public enum _ScanMoveAfterReadType
	{
		NONE,
		KEY,
		GRP,
		BOTH,
		MAX_VALUE
	}

	/// <summary>
	/// _ScanType の定義
	/// </summary>
	public enum _ScanType
	{
		/// <summary>
		/// There is no NONE member, so AUTO (0) is the default for uninitialised fields.
		/// </summary>
		AUTO,
		HAND,
		SCR,
		MAX_VALUE
	}
	
	/// <summary>
	/// _SwModeType の定義
	/// </summary>
	public enum _SwModeType
	{
		/// <summary>
		/// These values are bit flags, so KS and SB can be combined with |.
		/// </summary>
		NONE	= 0,
		KS		= 0x0001,
		SB		= 0x0010,
		/// <summary>
		/// MAX_VALUE follows SB, so it is 0x0011 (17), which is the same value as KS | SB.
		/// </summary>
		MAX_VALUE
	}

	/// <summary>
	/// _SwtichActionType の定義
	/// </summary>
	public enum _SwtichActionType
	{
		/// <summary>
		/// PUSHCNT is 0, so it is the default.
		/// </summary>
		PUSHCNT,
		PUSHTIME,
		MAX_VALUE

	}

	/// <summary>
	///  _SystemEventType の定義
	/// </summary>
	public enum _SystemEventType
	{
		NONE,
		CURWND_MAXIMIZE,
		CURWND_MINIMIZE,
		CURWND_RESTORE,
		CURWND_MOVE,
		CURWND_RESIZE,
		CURWND_CLOSE,
		WINDOWS_SHUTDOWN,
		WINDOWS_REBOOT,
		WINDOWS_LOGOFF,
		CURWND_MOVE_LEFT,
		CURWND_MOVE_RIGHT,
		CURWND_MOVE_UP,
		CURWND_MOVE_DOWN,
		CURWND_RMOVE_LEFT,
		CURWND_RMOVE_RIGHT,
		CURWND_RMOVE_UP,
		CURWND_RMOVE_DOWN,
		/// <summary>
		/// Adding a member before MAX_VALUE renumbers every member that follows it.
		/// </summary>
		MAX_VALUE
	}

	/// <summary>
	/// _ViewPositionType の定義
	/// </summary>
	public enum _ViewPositionType
	{
		SCR_TOP_HORIZON,
		SCR_LEFT_VERTICAL,
		SCR_BOTTOM_HORIZON,
		SCR_RIGHT_VERTICAL,
		SCR_CENTER_HORIZON,
		SCR_CENTER_VERTICAL,
		MAX_VALUE
	}

	/// <summary>
	/// _VoiceType の定義
	/// </summary>
	public enum _VoiceType
	{
		/// <summary>
		/// MALE is 0, so it is the default voice.
		/// </summary>
		MALE,
		FEMALE,
		MAX_VALUE
	}

	/// <summary>
	/// _WndMenuItemType の定義
	/// </summary>
	public enum _WndMenuItemType
	{
		SETUP,
		KBD1,
		KBD2,
		KBD3,
		KBD4,
		KBD5,
		KBDSCAN,
		SCRSCAN,
		MAX_VALUE
	}

}
