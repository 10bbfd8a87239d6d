/*
 * Button drawing state: TOSK2 picks normal or scan-highlight brushes by it.
 */
namespace HookCS
{
	public enum EBtnSts
	{
		eNormalBtn = 0,
		eScanBtn = 1
	}
}
