using System.Runtime.InteropServices;

namespace HookCS
{
	/// <summary>
	/// A whole keyboard layout. The arrays must be allocated at their SizeConst lengths before
	/// marshalling, or the marshaller throws.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
	public struct SetKbdInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=TComDefine.MAX_LEN_VERSION)]
	public string strVersion;				// OpeSetのﾊﾞｰｼﾞｮﾝ
		public int iKbdSizeY;					// キーボードサイズY
		public int iKbdSizeX;					// キーボードサイズX
		/// <summary>
		/// Key counts in use; each must be 1..64 to fit stsKeyInfo and must not be 0, because the
		/// scan divides by iKeyNumX.
		/// </summary>
		public int iKeyNumY;					// キー数Y
		public int iKeyNumX;					// キー数X
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=TComDefine.MAX_CNT_KEY_Y)]
	public int[] isRowSpase;				// 段の間隔
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=TComDefine.MAX_CNT_KEY_X)]
	public int[] isColSpase;				// 列の間隔
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=TComDefine.MAX_CNT_JUMP_POS_KBD)]
	public PosInfo[] stsJumpPosInfo;			//１，０，使用エリア
		/// <summary>
		/// One flat 4096-entry block, as by-value arrays marshal only in one dimension; cells are
		/// read as [row * MAX_CNT_KEY_X + column].
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=TComDefine.MAX_CNT_KEY_Y*TComDefine.MAX_CNT_KEY_X)]
	public KeyInfo[] stsKeyInfo;				// キー情報
		/// <summary>
		/// Group and window counts give how many entries of the fixed arrays below are valid.
		/// </summary>
		public int iGrpNum;				// 設定されているグループ数
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=TComDefine.MAX_CNT_GRP)]
	public GrpInfo[]  stsGrpInfo;				// キーボードグループ情報
		public int iRelWndNum;			// ウィンドウリストNum
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=TComDefine.MAX_CNT_REL_WND)]
	public RelWndInfo[] stsRelWndInfo;			//キーボードウィンドウリスト
		public bool bFont;				// ﾌｫﾝﾄ情報
		public bool bColor;				// ｶﾗｰ情報
		public KbdColorInfo stKbdColorInfo;		// ｶﾗｰ情報
	}
}
