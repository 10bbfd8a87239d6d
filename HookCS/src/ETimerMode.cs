/*
 * Timer modes numbered 0 to 3: none, keyboard, sheet or user.
 */
namespace HookCS
{
	public enum ETimerMode
	{
		eNoTimer = 0,
		eKbdTimer = 1,
		eSheetTimer = 2,
		eUserTimer = 3
	}
}
