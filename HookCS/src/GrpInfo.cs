/*
 * Lays out one key group as a fixed-size sequential Unicode block for marshalling: the name and
 * wav path are fixed character buffers, and the child group and child key ids are fixed int arrays
 * whose used length is given by the count field before each.
 */
using System.Runtime.InteropServices;

namespace HookCS
{
	[StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
	public struct GrpInfo
	{
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=TComDefine.MAX_LEN_GROUP_NAME)]
	public string strName;					// ダイアログ名
		public bool bWavFile;					// wavファイルの有無
		[MarshalAs(UnmanagedType.ByValTStr,SizeConst=TComDefine.MAX_LEN_FILE_PATH)]
	public string strWavFilePath;			// wavファイルのパス
		public int iParentGrpId;				// 親キーのグループID
		public int iChildGrpNum;				// 子キーの数
		/// <summary>
		/// A literal 256, equal in value to MAX_CNT_KEY_ALL, which sizes the key id array below;
		/// changing that constant does not resize this one.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=256)]
	public int[] isChildGrpId;				// 子キーのグループID
		public int iChildKeyNum;				// 子のキーコード
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=TComDefine.MAX_CNT_KEY_ALL)]
	public int[] isChildKeyId;				// 子のキーコード
	}
}
