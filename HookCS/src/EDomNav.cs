/*
 * Navigation targets first, last, next and previous, numbered 0 to 3.
 */
namespace HookCS
{
	public enum EDomNav
	{
		eFirstDom = 0,
		eLastDom = 1,
		eNextDom = 2,
		ePrevDom = 3
	}
}
