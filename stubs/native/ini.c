/* Stand-in for kernel32.dll's GetPrivateProfileString, GetPrivateProfileInt and WritePrivateProfileString (real INI files). */
#include "native.h"

#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/*
 * A file is kept as its sections in file order. Section 0 holds the lines before the first
 * header (name NULL). An entry with key NULL is a line that is not "key=value" (blank line,
 * comment), kept as written in val.
 */
typedef struct {
    u16 *key;
    u16 *val;
} Entry;

typedef struct {
    u16 *name;
    Entry *e;
    int n, cap;
} Section;

enum { ENC_UTF8, ENC_UTF8_BOM, ENC_UTF16 };

struct Ini {
    Section *s;
    int n, cap;
    int enc; /* how the file is written back: UTF-16 and UTF-8-with-BOM files stay so, all else UTF-8 */
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

void ini_lock(void)
{
    pthread_mutex_lock(&lock);
}

void ini_unlock(void)
{
    pthread_mutex_unlock(&lock);
}

static int is_blank(u16 c)
{
    return c == ' ' || c == '\t';
}

/* A copy of s[0..n) without the blanks around it. */
static u16 *trim_dup(const u16 *s, size_t n)
{
    while (n && is_blank(*s)) {
        s++;
        n--;
    }
    while (n && is_blank(s[n - 1]))
        n--;
    return w_ndup(s, n);
}

static int add_section(Ini *ini, u16 *name)
{
    if (ini->n == ini->cap) {
        int cap = ini->cap ? ini->cap * 2 : 8;
        Section *s = realloc(ini->s, cap * sizeof *s);
        if (!s)
            return -1;
        ini->s = s;
        ini->cap = cap;
    }
    Section *sec = &ini->s[ini->n];
    sec->name = name;
    sec->e = NULL;
    sec->n = sec->cap = 0;
    return ini->n++;
}

static int insert_entry(Section *sec, int at, u16 *key, u16 *val)
{
    if (sec->n == sec->cap) {
        int cap = sec->cap ? sec->cap * 2 : 8;
        Entry *e = realloc(sec->e, cap * sizeof *e);
        if (!e)
            return -1;
        sec->e = e;
        sec->cap = cap;
    }
    memmove(&sec->e[at + 1], &sec->e[at], (sec->n - at) * sizeof(Entry));
    sec->e[at].key = key;
    sec->e[at].val = val;
    sec->n++;
    return at;
}

static void parse_line(Ini *ini, const u16 *s, size_t n)
{
    size_t a = 0;
    while (a < n && is_blank(s[a]))
        a++;
    if (a < n && s[a] == '[') {
        size_t b = a + 1;
        while (b < n && s[b] != ']')
            b++;
        u16 *name = trim_dup(s + a + 1, b - a - 1);
        if (name && add_section(ini, name) < 0)
            free(name);
        return;
    }
    Section *sec = &ini->s[ini->n - 1];
    size_t q = a;
    while (q < n && s[q] != '=')
        q++;
    u16 *key = NULL, *val;
    if (q < n) {
        key = trim_dup(s + a, q - a);
        val = trim_dup(s + q + 1, n - q - 1);
    } else {
        val = w_ndup(s, n);
    }
    if ((q < n && !key) || !val || insert_entry(sec, sec->n, key, val) < 0) {
        free(key);
        free(val);
    }
}

/* The text of a file: UTF-16LE with a BOM, UTF-8 with or without one, else CP932. */
static Ini *ini_parse(const char *data, size_t len)
{
    const unsigned char *u = (const unsigned char *)data;
    Ini *ini = calloc(1, sizeof *ini);
    u16 *text;
    size_t n = 0;
    if (!ini)
        return NULL;
    if (len >= 2 && u[0] == 0xFF && u[1] == 0xFE) {
        ini->enc = ENC_UTF16;
        n = (len - 2) / 2;
        text = malloc((n + 1) * sizeof(u16));
        if (text) {
            for (size_t i = 0; i < n; i++)
                text[i] = (u16)(u[2 + 2 * i] | (u[3 + 2 * i] << 8));
            text[n] = 0;
        }
    } else if (len >= 3 && u[0] == 0xEF && u[1] == 0xBB && u[2] == 0xBF) {
        ini->enc = ENC_UTF8_BOM;
        text = utf8_to_w(data + 3, len - 3, &n);
    } else if (utf8_valid(u, len)) {
        text = utf8_to_w(data, len, &n);
    } else {
        text = cp932_to_w(data, len, &n);
    }
    if (!text || add_section(ini, NULL) < 0) {
        free(text);
        ini_free(ini);
        return NULL;
    }
    for (size_t i = 0; i < n;) {
        size_t e = i;
        while (e < n && text[e] != '\n')
            e++;
        size_t le = e;
        if (le > i && text[le - 1] == '\r')
            le--;
        parse_line(ini, text + i, le - i);
        i = e + 1;
    }
    free(text);
    return ini;
}

static void free_section(Section *sec)
{
    for (int j = 0; j < sec->n; j++) {
        free(sec->e[j].key);
        free(sec->e[j].val);
    }
    free(sec->e);
    free(sec->name);
}

void ini_free(Ini *ini)
{
    if (!ini)
        return;
    for (int i = 0; i < ini->n; i++)
        free_section(&ini->s[i]);
    free(ini->s);
    free(ini);
}

/* 1: read, 0: no such file, -1: cannot be read. */
static int read_file(const char *path, char **data, size_t *len)
{
    *data = NULL;
    *len = 0;
    FILE *f = fopen(path, "rb");
    if (!f)
        return (errno == ENOENT || errno == ENOTDIR) ? 0 : -1;
    size_t cap = 4096, n = 0;
    char *buf = malloc(cap);
    while (buf) {
        if (n == cap) {
            char *b = realloc(buf, cap * 2);
            if (!b) {
                free(buf);
                buf = NULL;
                break;
            }
            buf = b;
            cap *= 2;
        }
        size_t r = fread(buf + n, 1, cap - n, f);
        n += r;
        if (r == 0)
            break;
    }
    int err = !buf || ferror(f);
    fclose(f);
    if (err) {
        free(buf);
        return -1;
    }
    *data = buf;
    *len = n;
    return 1;
}

/* Written over in place and then cut to length (truncating first makes ext4 flush on close). */
static int write_file(const char *path, const char *data, size_t len)
{
    int fd = open(path, O_WRONLY | O_CREAT, 0666);
    if (fd < 0)
        return 0;
    size_t done = 0;
    while (done < len) {
        ssize_t w = write(fd, data + done, len - done);
        if (w <= 0)
            break;
        done += (size_t)w;
    }
    int ok = done == len && ftruncate(fd, (off_t)len) == 0;
    if (close(fd) != 0)
        ok = 0;
    return ok;
}

/* Growing UTF-16 buffer for writing a file out. */
typedef struct {
    u16 *p;
    size_t n, cap;
    int failed;
} WBuf;

static void put(WBuf *b, const u16 *s, size_t n)
{
    if (b->failed)
        return;
    if (b->n + n > b->cap) {
        size_t cap = b->cap ? b->cap : 4096;
        while (cap < b->n + n)
            cap *= 2;
        u16 *p = realloc(b->p, cap * sizeof(u16));
        if (!p) {
            b->failed = 1;
            return;
        }
        b->p = p;
        b->cap = cap;
    }
    memcpy(b->p + b->n, s, n * sizeof(u16));
    b->n += n;
}

static void put_c(WBuf *b, u16 c)
{
    put(b, &c, 1);
}

/* The bytes of the file as it is written: lines end in CR LF. */
static char *ini_bytes(Ini *ini, size_t *len)
{
    static const u16 crlf[2] = {'\r', '\n'};
    WBuf b = {0};
    for (int i = 0; i < ini->n; i++) {
        Section *sec = &ini->s[i];
        if (sec->name) {
            put_c(&b, '[');
            put(&b, sec->name, w_len(sec->name));
            put_c(&b, ']');
            put(&b, crlf, 2);
        }
        for (int j = 0; j < sec->n; j++) {
            if (sec->e[j].key) {
                put(&b, sec->e[j].key, w_len(sec->e[j].key));
                put_c(&b, '=');
            }
            put(&b, sec->e[j].val, w_len(sec->e[j].val));
            put(&b, crlf, 2);
        }
    }
    if (b.failed) {
        free(b.p);
        return NULL;
    }
    char *out;
    if (ini->enc == ENC_UTF16) {
        *len = 2 + b.n * 2;
        out = malloc(*len);
        if (out) {
            out[0] = (char)0xFF;
            out[1] = (char)0xFE;
            for (size_t i = 0; i < b.n; i++) {
                out[2 + 2 * i] = (char)(b.p[i] & 0xFF);
                out[3 + 2 * i] = (char)(b.p[i] >> 8);
            }
        }
    } else {
        size_t n;
        char *u = w_to_utf8(b.p ? b.p : crlf, b.n, &n);
        out = u;
        *len = n;
        if (u && ini->enc == ENC_UTF8_BOM) {
            out = malloc(n + 3);
            if (out) {
                memcpy(out, "\xEF\xBB\xBF", 3);
                memcpy(out + 3, u, n);
                *len = n + 3;
            }
            free(u);
        }
    }
    free(b.p);
    return out;
}

/* A file's store: an empty one if there is no such file, NULL if it cannot be read. */
Ini *ini_load(const char *path)
{
    char *data;
    size_t len;
    if (read_file(path, &data, &len) < 0)
        return NULL;
    Ini *ini = ini_parse(data ? data : "", len);
    free(data);
    return ini;
}

int ini_save(Ini *ini, const char *path)
{
    size_t len;
    char *data = ini_bytes(ini, &len);
    int ok = data && write_file(path, data, len);
    free(data);
    return ok;
}

static int find_section(Ini *ini, const u16 *name)
{
    for (int i = 1; i < ini->n; i++)
        if (w_eq_nocase(ini->s[i].name, name))
            return i;
    return -1;
}

static int find_key(Section *sec, const u16 *key)
{
    for (int j = 0; j < sec->n; j++)
        if (sec->e[j].key && w_eq_nocase(sec->e[j].key, key))
            return j;
    return -1;
}

/* The stored value (quotes not yet stripped), or NULL when there is no such key. */
static const u16 *ini_get(Ini *ini, const u16 *sec, const u16 *key)
{
    const u16 *v = NULL;
    u16 *s = trim_dup(sec, w_len(sec)), *k = trim_dup(key, w_len(key));
    if (s && k) {
        int si = find_section(ini, s);
        if (si >= 0) {
            int ki = find_key(&ini->s[si], k);
            if (ki >= 0)
                v = ini->s[si].e[ki].val;
        }
    }
    free(s);
    free(k);
    return v;
}

/*
 * Sets sec/key to val, as WritePrivateProfileString does: key NULL removes the section,
 * val NULL removes the key. A new key goes after the last non-blank line of its section, a new
 * section at the end. Returns 1 if the store changed, 0 if not, -1 if out of memory.
 */
int ini_set(Ini *ini, const u16 *sec, const u16 *key, const u16 *val)
{
    int ret = -1;
    u16 *s = trim_dup(sec, w_len(sec)), *k = key ? trim_dup(key, w_len(key)) : NULL;
    if (!s || (key && !k))
        goto out;
    int si = find_section(ini, s);
    if (!key) {
        ret = 0;
        while (si >= 0) {
            Section *d = &ini->s[si];
            free_section(d);
            memmove(d, d + 1, (ini->n - si - 1) * sizeof(Section));
            ini->n--;
            ret = 1;
            si = find_section(ini, s);
        }
        goto out;
    }
    if (!val) {
        ret = 0;
        if (si >= 0) {
            Section *d = &ini->s[si];
            int ki = find_key(d, k);
            if (ki >= 0) {
                free(d->e[ki].key);
                free(d->e[ki].val);
                memmove(&d->e[ki], &d->e[ki + 1], (d->n - ki - 1) * sizeof(Entry));
                d->n--;
                ret = 1;
            }
        }
        goto out;
    }
    u16 *v = w_ndup(val, w_len(val));
    if (!v)
        goto out;
    if (si < 0) {
        si = add_section(ini, s);
        if (si < 0) {
            free(v);
            goto out;
        }
        s = NULL; /* now owned by the section */
    }
    Section *d = &ini->s[si];
    int ki = find_key(d, k);
    if (ki >= 0) {
        ret = 0;
        if (memcmp(d->e[ki].val, v, (w_len(v) + 1) * sizeof(u16)) != 0) {
            free(d->e[ki].val);
            d->e[ki].val = v;
            v = NULL;
            ret = 1;
        }
        free(v);
        goto out;
    }
    int at = d->n;
    while (at > 0 && !d->e[at - 1].key && d->e[at - 1].val[0] == 0)
        at--;
    if (insert_entry(d, at, k, v) < 0) {
        free(v);
        goto out;
    }
    k = NULL;
    ret = 1;
out:
    free(s);
    free(k);
    return ret;
}

/*
 * kernel32's functions. The file last used is kept parsed and is used again while the file's
 * bytes are unchanged, since a settings or keyboard file is read or written key by key.
 */
static char *c_path, *c_data;
static size_t c_len;
static int c_exists;
static Ini *c_ini;

static void drop_cache(void)
{
    ini_free(c_ini);
    free(c_path);
    free(c_data);
    c_ini = NULL;
    c_path = c_data = NULL;
    c_len = 0;
}

static Ini *profile_open(const char *path)
{
    char *data;
    size_t len;
    int r = read_file(path, &data, &len);
    if (r < 0)
        return NULL;
    if (c_ini && strcmp(c_path, path) == 0 && c_exists == r && c_len == len &&
        (len == 0 || memcmp(c_data, data, len) == 0)) {
        free(data);
        return c_ini;
    }
    drop_cache();
    c_ini = ini_parse(data ? data : "", len);
    c_path = strdup(path);
    if (!c_ini || !c_path) {
        free(data);
        drop_cache();
        return NULL;
    }
    c_data = data;
    c_len = len;
    c_exists = r;
    return c_ini;
}

/*
 * Win32's rules: the value loses its surrounding blanks and one pair of matching quotes; a
 * missing key (or an empty or NULL file name) gives the default without its trailing blanks;
 * the text is cut to size-1 units, and the number of units copied is returned.
 * A NULL section or key (which would list the names) is asked for by no caller: it gives an
 * empty list.
 */
EXPORT uint32_t GetPrivateProfileString(const u16 *sec, const u16 *key, const u16 *def, u16 *buf, uint32_t size,
                                        const u16 *file)
{
    static const u16 empty[1] = {0};
    if (!buf || size == 0)
        return 0;
    if (!sec || !key) {
        buf[0] = 0;
        if (size > 1)
            buf[1] = 0;
        return 0;
    }
    u16 *val = NULL;
    char *path = map_path(file);
    if (path) {
        ini_lock();
        Ini *ini = profile_open(path);
        const u16 *v = ini ? ini_get(ini, sec, key) : NULL;
        if (v)
            val = trim_dup(v, w_len(v));
        ini_unlock();
        free(path);
    }
    const u16 *src;
    size_t n;
    if (val) {
        src = val;
        n = w_len(val);
        if (n >= 2 && (val[0] == '"' || val[0] == '\'') && val[n - 1] == val[0]) {
            src++;
            n -= 2;
        }
    } else {
        src = def ? def : empty;
        n = w_len(src);
        while (n && is_blank(src[n - 1]))
            n--;
    }
    if (n > size - 1)
        n = size - 1;
    memcpy(buf, src, n * sizeof(u16));
    buf[n] = 0;
    free(val);
    return (uint32_t)n;
}

/* The leading number of the value: decimal, with a sign, or hex after 0x; the default if there is no value. */
EXPORT uint32_t GetPrivateProfileInt(const u16 *sec, const u16 *key, int32_t def, const u16 *file)
{
    static const u16 empty[1] = {0};
    u16 buf[64];
    if (!sec || !key || GetPrivateProfileString(sec, key, empty, buf, 64, file) == 0)
        return (uint32_t)def;
    const u16 *p = buf;
    int neg = 0;
    uint32_t v = 0;
    while (is_blank(*p))
        p++;
    if (*p == '-' || *p == '+')
        neg = *p++ == '-';
    if (p[0] == '0' && (p[1] == 'x' || p[1] == 'X')) {
        for (p += 2;; p++) {
            if (*p >= '0' && *p <= '9')
                v = v * 16 + (*p - '0');
            else if ((*p | 32) >= 'a' && (*p | 32) <= 'f')
                v = v * 16 + ((*p | 32) - 'a' + 10);
            else
                break;
        }
    } else {
        for (; *p >= '0' && *p <= '9'; p++)
            v = v * 10 + (*p - '0');
    }
    return neg ? 0u - v : v;
}

/* Writes through to the file at once; a missing file is created (its folder must exist). */
EXPORT int WritePrivateProfileString(const u16 *sec, const u16 *key, const u16 *val, const u16 *file)
{
    if (!sec)
        return 0;
    char *path = map_path(file);
    if (!path)
        return 0;
    int ok = 0;
    ini_lock();
    Ini *ini = profile_open(path);
    if (ini) {
        int changed = ini_set(ini, sec, key, val);
        if (changed == 0) {
            ok = 1;
        } else if (changed > 0) {
            size_t len;
            char *data = ini_bytes(ini, &len);
            if (data && write_file(path, data, len)) {
                free(c_data);
                c_data = data;
                c_len = len;
                c_exists = 1;
                ok = 1;
            } else {
                free(data);
                drop_cache();
            }
        } else {
            drop_cache();
        }
    }
    ini_unlock();
    free(path);
    return ok;
}
