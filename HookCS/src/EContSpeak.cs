/*
 * Three speech modes, numbered 0 to 2: none, one line, or all.
 */
namespace HookCS
{
	public enum EContSpeak
	{
		eSpeakNone = 0,
		eSpeakLine = 1,
		eSpeakAll = 2
	}
}
