/* Shared declarations of the stand-in library for the Windows and product DLLs (not a DLL of its own). */
#ifndef NATIVE_H
#define NATIVE_H

#include <stddef.h>
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

typedef uint16_t u16; /* one UTF-16 unit: what CharSet.Unicode strings are made of */

/* util.c */
size_t w_len(const u16 *s);
u16 *w_ndup(const u16 *s, size_t n);
int w_eq_nocase(const u16 *a, const u16 *b);
char *w_to_utf8(const u16 *s, size_t n, size_t *out_len);
u16 *utf8_to_w(const char *s, size_t n, size_t *out_len);
int utf8_valid(const unsigned char *s, size_t n);
u16 *cp932_to_w(const char *s, size_t n, size_t *out_len);
char *map_path(const u16 *wpath);
void native_log(const char *fmt, ...) __attribute__((format(printf, 1, 2)));

/* ini.c: the INI store shared by kernel32's profile functions and OpeUtil's write store */
typedef struct Ini Ini;
Ini *ini_load(const char *path);
int ini_save(Ini *ini, const char *path);
void ini_free(Ini *ini);
int ini_set(Ini *ini, const u16 *sec, const u16 *key, const u16 *val);
void ini_lock(void);
void ini_unlock(void);

#endif
