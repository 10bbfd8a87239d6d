/*
 * Tree-walk step directions numbered 0 to 2: down, up, or out.
 */
namespace HookCS
{
	public enum EDomDir
	{
		eDownDom = 0,
		eUpDom = 1,
		SkipOut = 2		// 子を見終えて要素を抜ける
	}
}
