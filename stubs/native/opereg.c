/* Stand-in for OpeReg.dll, the licence and trial check: it always refuses. */
#include "native.h"

/*
 * Not exported, as no code calls them (their ComApi wrappers have no callers):
 * OpeReg_ClearInstallInfo, OpeReg_ViewInstallInfo, OpeReg_SetInstallInfo, OpeReg_SetVoiceLimit,
 * OpeReg_GetOpnvInstPath.
 */

EXPORT int OpeReg_CheckTryExec(uint32_t *module_type, uint32_t *sw_mode)
{
    (void)module_type, (void)sw_mode;
    return 0;
}
