using System.Runtime.InteropServices;
using OpeLib;

namespace OpeSetup
{
	/// <summary>
	/// 語句補完の更新通知情報(WM_COPYDATA 7437 でｵﾍﾟﾚｰﾄﾅﾋﾞに送る：変更前と変更後)
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4 )]
	public struct DicWordUpdateInfo
	{
		/// <summary>
		/// Field order is before then after; the receiver reads them in this order.
		/// </summary>
		public DicWordInfo dwiSrc;
		public DicWordInfo dwiDst;
	}
}
