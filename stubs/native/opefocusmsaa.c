/* Stand-in for OpeFocusMsaa.dll, the focus-event hook with its sounds: nothing is hooked or played; each call is logged. */
#include "native.h"

/* OpeLib's VoiceInfo (Pack 4, BOOLs as 4 bytes), as far as the log reads it. */
typedef struct {
    int32_t use_voice, voice_type, speed, tune, volume;
} VoiceInfo;

EXPORT void InstallEventHook(intptr_t main_wnd, intptr_t voice_wnd, void *focus_info, void *voice_info)
{
    (void)focus_info, (void)voice_info;
    native_log("InstallEventHook main=0x%lx voice=0x%lx", (long)main_wnd, (long)voice_wnd);
}

EXPORT void UninstallEventHook(void)
{
    native_log("UninstallEventHook");
}

EXPORT void StopFocusSound(void)
{
    native_log("StopFocusSound");
}

EXPORT void SetSoundMode(int mode)
{
    native_log("SetSoundMode mode=%d", mode);
}

EXPORT void SetVoiceInfo(void *voice_info)
{
    const VoiceInfo *vi = voice_info;
    if (vi)
        native_log("SetVoiceInfo speed=%d tune=%d volume=%d", vi->speed, vi->tune, vi->volume);
}
