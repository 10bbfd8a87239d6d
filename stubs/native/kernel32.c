/* Stand-in for kernel32.dll's GetModuleHandle, GlobalSize and MoveFileEx. */
#include "native.h"

#include <dlfcn.h>
#include <malloc.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>

/* Not exported, as no code calls it: GetFileAttributes. */

/* The caller asks for its own program (an ANSI name); every name gives the main program's handle. */
EXPORT intptr_t GetModuleHandle(const char *name)
{
    (void)name;
    return (intptr_t)dlopen(NULL, RTLD_LAZY);
}

/* Marshal.AllocHGlobal blocks come from malloc under Mono, so the block's usable size. */
EXPORT int GlobalSize(void *mem)
{
    return mem ? (int)malloc_usable_size(mem) : 0;
}

#define MOVEFILE_REPLACE_EXISTING 0x1
#define MOVEFILE_DELAY_UNTIL_REBOOT 0x4

/*
 * With MOVEFILE_DELAY_UNTIL_REBOOT (the one way 013 calls it) there is no reboot to wait for:
 * the request goes to the log and succeeds. Otherwise a plain rename, refused if the target
 * exists without MOVEFILE_REPLACE_EXISTING.
 */
EXPORT int MoveFileEx(const u16 *from, const u16 *to, uint32_t flags)
{
    char *src = map_path(from), *dst = map_path(to);
    struct stat st;
    int ok = 0;
    if (src && dst) {
        if (flags & MOVEFILE_DELAY_UNTIL_REBOOT) {
            native_log("MoveFileEx from=%s to=%s flags=0x%x (until reboot)", src, dst, flags);
            ok = 1;
        } else if ((flags & MOVEFILE_REPLACE_EXISTING) || stat(dst, &st) != 0) {
            ok = rename(src, dst) == 0;
            native_log("MoveFileEx from=%s to=%s flags=0x%x result=%d", src, dst, flags, ok);
        }
    }
    free(src);
    free(dst);
    return ok;
}
