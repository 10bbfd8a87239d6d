/*
 * Action kinds with explicit values 0 to 18, so each member's int form stays fixed even if members
 * are reordered.
 */
namespace HookCS
{
	public enum EAct
	{
		eNoAct = 0,
		eGetAct = 1,
		eSwitchApp = 2,
		eSetMouseDirection = 3,
		eMoveMouse = 4,
		eMouseButton = 5,
		eSendKey = 6,
		eSetKbd = 7,
		eRepeat = 8,
		eStay = 9,
		eWaitSwitch = 10,
		eBlock = 11,
		eAddPoint = 12,
		eSelectPoint = 13,
		eDeletePoint = 14,
		eJump = 15,
		eSleep = 16,
		eExit = 17,
		eScreenScan = 18
	}
}
