/* Stand-in for OpeFocusMsaa.dll, the focus-event hook with its sounds: nothing is hooked or played. */
#include "native.h"

EXPORT void InstallEventHook(intptr_t main_wnd, intptr_t voice_wnd, void *focus_info, void *voice_info)
{
    (void)main_wnd, (void)voice_wnd, (void)focus_info, (void)voice_info;
}

EXPORT void UninstallEventHook(void)
{
}

EXPORT void StopFocusSound(void)
{
}

EXPORT void SetSoundMode(int mode)
{
    (void)mode;
}

EXPORT void SetVoiceInfo(void *voice_info)
{
    (void)voice_info;
}
