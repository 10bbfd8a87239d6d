/* Helpers shared by the stand-ins for the Windows and product DLLs: UTF-16 text, Windows paths, the action log. */
#include "native.h"

#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <iconv.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

size_t w_len(const u16 *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    return n;
}

u16 *w_ndup(const u16 *s, size_t n)
{
    u16 *d = malloc((n + 1) * sizeof(u16));
    if (!d)
        return NULL;
    memcpy(d, s, n * sizeof(u16));
    d[n] = 0;
    return d;
}

/* Case folding as far as these files need it: ASCII, Latin-1 and fullwidth Latin letters. */
static u16 fold(u16 c)
{
    if (c >= 'A' && c <= 'Z')
        return c + 32;
    if (c >= 0xC0 && c <= 0xDE && c != 0xD7)
        return c + 32;
    if (c >= 0xFF21 && c <= 0xFF3A)
        return c + 32;
    return c;
}

int w_eq_nocase(const u16 *a, const u16 *b)
{
    while (*a && fold(*a) == fold(*b)) {
        a++;
        b++;
    }
    return *a == 0 && *b == 0;
}

char *w_to_utf8(const u16 *s, size_t n, size_t *out_len)
{
    char *d = malloc(n * 3 + 1);
    size_t o = 0;
    if (!d)
        return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c < 0x80) {
            d[o++] = (char)c;
            continue;
        }
        if (c >= 0xD800 && c <= 0xDBFF && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++;
        } else if (c >= 0xD800 && c <= 0xDFFF) {
            c = 0xFFFD;
        }
        if (c < 0x800) {
            d[o++] = (char)(0xC0 | (c >> 6));
            d[o++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            d[o++] = (char)(0xE0 | (c >> 12));
            d[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            d[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            d[o++] = (char)(0xF0 | (c >> 18));
            d[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
            d[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            d[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    d[o] = 0;
    if (out_len)
        *out_len = o;
    return d;
}

/* Length of the UTF-8 sequence at s (1-4), or 0 if it is not a valid one; *cp gets the code point. */
static int utf8_seq(const unsigned char *s, size_t n, uint32_t *cp)
{
    int len;
    uint32_t c;
    if (s[0] < 0x80) {
        *cp = s[0];
        return 1;
    }
    if (s[0] >= 0xC2 && s[0] <= 0xDF) {
        len = 2;
        c = s[0] & 0x1F;
    } else if (s[0] >= 0xE0 && s[0] <= 0xEF) {
        len = 3;
        c = s[0] & 0x0F;
    } else if (s[0] >= 0xF0 && s[0] <= 0xF4) {
        len = 4;
        c = s[0] & 0x07;
    } else {
        return 0;
    }
    if ((size_t)len > n)
        return 0;
    for (int i = 1; i < len; i++) {
        if ((s[i] & 0xC0) != 0x80)
            return 0;
        c = (c << 6) | (s[i] & 0x3F);
    }
    if ((len == 3 && (c < 0x800 || (c >= 0xD800 && c <= 0xDFFF))) || (len == 4 && (c < 0x10000 || c > 0x10FFFF)))
        return 0;
    *cp = c;
    return len;
}

int utf8_valid(const unsigned char *s, size_t n)
{
    uint32_t c;
    for (size_t i = 0; i < n;) {
        int len = utf8_seq(s + i, n - i, &c);
        if (!len)
            return 0;
        i += len;
    }
    return 1;
}

u16 *utf8_to_w(const char *s, size_t n, size_t *out_len)
{
    const unsigned char *u = (const unsigned char *)s;
    u16 *d = malloc((n + 1) * sizeof(u16));
    size_t o = 0;
    if (!d)
        return NULL;
    for (size_t i = 0; i < n;) {
        uint32_t c;
        int len = utf8_seq(u + i, n - i, &c);
        if (!len) {
            c = 0xFFFD;
            len = 1;
        }
        i += len;
        if (c >= 0x10000) {
            c -= 0x10000;
            d[o++] = (u16)(0xD800 + (c >> 10));
            d[o++] = (u16)(0xDC00 + (c & 0x3FF));
        } else {
            d[o++] = (u16)c;
        }
    }
    d[o] = 0;
    if (out_len)
        *out_len = o;
    return d;
}

/* CP932 (Shift-JIS) text through iconv; a byte it cannot convert becomes U+FFFD. */
u16 *cp932_to_w(const char *s, size_t n, size_t *out_len)
{
    iconv_t cd = iconv_open("UTF-16LE", "CP932");
    if (cd == (iconv_t)-1)
        return utf8_to_w(s, n, out_len);
    unsigned char *buf = malloc(n * 2 + 2);
    if (!buf) {
        iconv_close(cd);
        return NULL;
    }
    char *in = (char *)s, *out = (char *)buf;
    size_t in_left = n, out_left = n * 2;
    while (in_left > 0) {
        if (iconv(cd, &in, &in_left, &out, &out_left) != (size_t)-1)
            break;
        if (errno == E2BIG || out_left < 2)
            break;
        /* EILSEQ or EINVAL: mark the byte and go on after it */
        out[0] = (char)0xFD;
        out[1] = (char)0xFF;
        out += 2;
        out_left -= 2;
        in++;
        in_left--;
    }
    iconv_close(cd);
    size_t units = (size_t)(out - (char *)buf) / 2;
    u16 *d = malloc((units + 1) * sizeof(u16));
    if (d) {
        for (size_t i = 0; i < units; i++)
            d[i] = (u16)(buf[2 * i] | (buf[2 * i + 1] << 8));
        d[units] = 0;
        if (out_len)
            *out_len = units;
    }
    free(buf);
    return d;
}

/*
 * A Windows-style path as a Linux one: '\' becomes '/', a drive letter is dropped, and when the
 * path does not exist as written each component is matched case-insensitively against the
 * folder it is in (the code writes KeyBoard and Keyboard for one folder). Components that match
 * nothing are kept as written, so a file about to be created keeps its name.
 */
char *map_path(const u16 *wpath)
{
    struct stat st;
    if (!wpath || !wpath[0])
        return NULL;
    char *p = w_to_utf8(wpath, w_len(wpath), NULL);
    if (!p)
        return NULL;
    for (char *q = p; *q; q++)
        if (*q == '\\')
            *q = '/';
    if (((p[0] >= 'A' && p[0] <= 'Z') || (p[0] >= 'a' && p[0] <= 'z')) && p[1] == ':')
        memmove(p, p + 2, strlen(p + 2) + 1);
    if (!p[0] || stat(p, &st) == 0)
        return p;

    char *r = malloc(strlen(p) + 2);
    if (!r)
        return p;
    size_t rl = 0;
    int matching = 1;
    if (p[0] == '/')
        r[rl++] = '/';
    r[rl] = 0;
    char *save = NULL;
    for (char *comp = strtok_r(p, "/", &save); comp; comp = strtok_r(NULL, "/", &save)) {
        if (strcmp(comp, ".") == 0)
            continue;
        if (rl && r[rl - 1] != '/')
            r[rl++] = '/';
        size_t start = rl, len = strlen(comp);
        memcpy(r + rl, comp, len + 1);
        rl += len;
        if (!matching || lstat(r, &st) == 0)
            continue;
        r[start] = 0;
        DIR *d = opendir(start ? r : ".");
        int found = 0;
        if (d) {
            struct dirent *de;
            while ((de = readdir(d)) != NULL) {
                if (strcasecmp(de->d_name, comp) == 0 && strlen(de->d_name) == len) {
                    memcpy(r + start, de->d_name, len + 1);
                    found = 1;
                    break;
                }
            }
            closedir(d);
        }
        if (!found) {
            memcpy(r + start, comp, len + 1);
            matching = 0;
        }
    }
    free(p);
    return r;
}

/* One line appended to the file named by OPE_NATIVE_LOG, if that is set. */
void native_log(const char *fmt, ...)
{
    const char *file = getenv("OPE_NATIVE_LOG");
    char line[2048];
    if (!file || !file[0])
        return;
    va_list ap;
    va_start(ap, fmt);
    int n = vsnprintf(line, sizeof line - 1, fmt, ap);
    va_end(ap);
    if (n < 0)
        return;
    if (n > (int)sizeof line - 2)
        n = (int)sizeof line - 2;
    line[n++] = '\n';
    int fd = open(file, O_WRONLY | O_APPEND | O_CREAT, 0644);
    if (fd < 0)
        return;
    ssize_t w = write(fd, line, (size_t)n);
    (void)w;
    close(fd);
}
