/* Stand-in for HookLib.dll: there is no speech to stop. */
#include "native.h"

/* Not exported, as no code calls them: GetSysInf, SetSysInf. */

EXPORT void StopSpeech(int64_t hwnd)
{
    (void)hwnd;
}
