/*
 * Message codes 0 to 22 for focus-frame display, reading control, block moves, switch down/up and
 * hook key-up; the values are explicit, so new members need fresh numbers.
 */
namespace HookCS
{
	public enum EShortMsg
	{
		eMoveFocusFrame = 0,
		eHideFocusFrame = 1,
		eStartReadIE = 2,
		eSpeechFinish = 3,
		eReadEnd = 4,
		eReadPause = 5,
		eReadResume = 6,
		eReadPrevLine = 7,
		eReadCurrentLine = 8,
		eReadNextLine = 9,
		eReadPrevBlock = 10,
		eReadCurrentBlock = 11,
		eReadNextBlock = 12,
		eBlockUp = 13,
		eBlockDown = 14,
		eReadOpeOption = 15,
		eOPNV_FIN = 16,
		eSwitchDown = 17,
		eSwitchUp = 18,
		eCandList = 19,
		eAccTree = 20,
		eAccTreeEnd = 21,
		eHookKeyUp = 22
	}
}
