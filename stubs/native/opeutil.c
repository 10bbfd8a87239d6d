/* Stand-in for OpeUtil.dll: its in-memory INI write store (real) and its bitmap renderer (draws nothing). */
#include "native.h"

#include <stdlib.h>

/*
 * Not exported, as no code calls them: GetKbdBmpHandle (no caller at all) and
 * DrawScreenButtonHandle (its one caller, ComApi.GetKeyImageBmpHandleFromFile, has no caller).
 */

/* One store at a time: the file named by the last OpeWriteLoadIniFile, until OpeWriteIniFile. */
static Ini *store;

/* Starts a new store from the file (an empty one if there is no such file). */
EXPORT int OpeWriteLoadIniFile(const u16 *file)
{
    char *path = map_path(file);
    if (!path)
        return 0;
    ini_lock();
    ini_free(store);
    store = ini_load(path);
    int ok = store != NULL;
    ini_unlock();
    free(path);
    return ok;
}

/* Writes to the store only; nothing reaches a file before OpeWriteIniFile. */
EXPORT int OpeWritePrivateProfileString(const u16 *sec, const u16 *key, const u16 *val, const u16 *file)
{
    int ok = 0;
    if (!sec)
        return 0;
    ini_lock();
    if (!store) {
        char *path = map_path(file);
        if (path)
            store = ini_load(path);
        free(path);
    }
    if (store)
        ok = ini_set(store, sec, key, val) >= 0;
    ini_unlock();
    return ok;
}

/* Writes the store to the file and frees it, whether or not the write worked. */
EXPORT int OpeWriteIniFile(const u16 *file)
{
    char *path = map_path(file);
    int ok = 0;
    ini_lock();
    if (store && path)
        ok = ini_save(store, path);
    ini_free(store);
    store = NULL;
    ini_unlock();
    free(path);
    return ok;
}

/* The renderer: no bitmap is made, and every caller checks for a zero handle. */
EXPORT intptr_t GetKeyBmpHandle(const u16 *set_dir, void *kci_set, int font, int color, void *kci_kbd, void *ki,
                                int x, int y)
{
    (void)set_dir, (void)kci_set, (void)font, (void)color, (void)kci_kbd, (void)ki, (void)x, (void)y;
    return 0;
}

EXPORT intptr_t DrawScreenKeyboadHandle(const u16 *kbd_file, const u16 *set_file, void *option)
{
    (void)kbd_file, (void)set_file, (void)option;
    return 0;
}

EXPORT void DeleteScreenHandle(intptr_t bmp)
{
    (void)bmp;
}
