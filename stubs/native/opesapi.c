/* Stand-in for OpeSapi.dll, the speech engine's user dictionary: a real word list kept in a file. */
#include "native.h"

#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/*
 * The C# SapiWordInfo: Sequential, CharSet.Unicode, Pack 4, two ByValTStr strings of
 * SizeConst 128 and an int; 516 bytes.
 */
#define WORD_UNITS 128

typedef struct {
    u16 strWord[WORD_UNITS];
    u16 strRead[WORD_UNITS];
    int32_t iPartOfSpeech;
} SapiWordInfo;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/*
 * The list file: OPE_SAPI_DIC, else ~/.sapi_user_dictionary. UTF-8, one word a line:
 * word TAB reading TAB part of speech (a number).
 */
static char *dic_path(void)
{
    const char *env = getenv("OPE_SAPI_DIC");
    if (env && env[0])
        return strdup(env);
    const char *home = getenv("HOME");
    if (!home || !home[0])
        return NULL;
    char *p = malloc(strlen(home) + 32);
    if (p)
        sprintf(p, "%s/.sapi_user_dictionary", home);
    return p;
}

static void set_field(u16 *dst, const char *s, size_t n)
{
    size_t len;
    u16 *w = utf8_to_w(s, n, &len);
    if (!w)
        len = 0;
    if (len > WORD_UNITS - 1)
        len = WORD_UNITS - 1;
    if (len)
        memcpy(dst, w, len * sizeof(u16));
    dst[len] = 0;
    free(w);
}

static size_t field_len(const u16 *s)
{
    size_t n = 0;
    while (n < WORD_UNITS && s[n])
        n++;
    return n;
}

static int same_text(const u16 *a, const u16 *b)
{
    size_t n = field_len(a);
    return n == field_len(b) && memcmp(a, b, n * sizeof(u16)) == 0;
}

/* The words in the file (none if there is no file); -1 if it cannot be read. */
static int load(SapiWordInfo **out)
{
    *out = NULL;
    char *path = dic_path();
    if (!path)
        return 0;
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f)
        return 0;
    SapiWordInfo *list = NULL;
    int n = 0, cap = 0, err = 0;
    char *line = NULL;
    size_t line_cap = 0;
    ssize_t len;
    while ((len = getline(&line, &line_cap, f)) >= 0) {
        while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r'))
            line[--len] = 0;
        char *t1 = strchr(line, '\t');
        if (!t1)
            continue;
        char *t2 = strchr(t1 + 1, '\t');
        if (n == cap) {
            cap = cap ? cap * 2 : 64;
            SapiWordInfo *l = realloc(list, cap * sizeof *l);
            if (!l) {
                err = 1;
                break;
            }
            list = l;
        }
        SapiWordInfo *w = &list[n++];
        set_field(w->strWord, line, (size_t)(t1 - line));
        set_field(w->strRead, t1 + 1, t2 ? (size_t)(t2 - t1 - 1) : strlen(t1 + 1));
        w->iPartOfSpeech = t2 ? atoi(t2 + 1) : 0;
    }
    free(line);
    fclose(f);
    if (err) {
        free(list);
        return -1;
    }
    *out = list;
    return n;
}

static void put_field(FILE *f, const u16 *s)
{
    char *u = w_to_utf8(s, field_len(s), NULL);
    if (!u)
        return;
    for (char *p = u; *p; p++)
        if (*p == '\t' || *p == '\n' || *p == '\r')
            *p = ' ';
    fputs(u, f);
    free(u);
}

static int save(const SapiWordInfo *list, int n)
{
    char *path = dic_path();
    if (!path)
        return 0;
    FILE *f = fopen(path, "wb");
    free(path);
    if (!f)
        return 0;
    for (int i = 0; i < n; i++) {
        put_field(f, list[i].strWord);
        fputc('\t', f);
        put_field(f, list[i].strRead);
        fprintf(f, "\t%d\n", list[i].iPartOfSpeech);
    }
    return fclose(f) == 0;
}

EXPORT int GetWordNum(void)
{
    SapiWordInfo *list;
    pthread_mutex_lock(&lock);
    int n = load(&list);
    pthread_mutex_unlock(&lock);
    free(list);
    return n;
}

/* Fills up to max entries and returns how many it filled. */
EXPORT int GetWordList(int max, SapiWordInfo *out)
{
    SapiWordInfo *list;
    pthread_mutex_lock(&lock);
    int n = load(&list);
    pthread_mutex_unlock(&lock);
    if (max < 0)
        max = 0;
    if (n > max)
        n = max;
    if (n > 0 && out)
        memcpy(out, list, n * sizeof *list);
    else if (n > 0)
        n = 0;
    free(list);
    return n;
}

/* Appends each word; an entry with the same word and reading is replaced. Returns the number added. */
EXPORT int AddWordList(int count, const SapiWordInfo *words)
{
    SapiWordInfo *list;
    if (count <= 0 || !words)
        return 0;
    pthread_mutex_lock(&lock);
    int n = load(&list), ret = -1;
    if (n >= 0) {
        SapiWordInfo *l = realloc(list, (n + count) * sizeof *l);
        if (l) {
            list = l;
            for (int i = 0; i < count; i++) {
                int k = 0;
                for (int j = 0; j < n; j++)
                    if (!same_text(list[j].strWord, words[i].strWord) || !same_text(list[j].strRead, words[i].strRead))
                        list[k++] = list[j];
                n = k;
                list[n] = words[i];
                list[n].strWord[WORD_UNITS - 1] = 0;
                list[n].strRead[WORD_UNITS - 1] = 0;
                n++;
            }
            ret = save(list, n) ? count : -1;
        }
    }
    pthread_mutex_unlock(&lock);
    free(list);
    return ret;
}

/*
 * Removes every entry with the word of one of the given entries, whatever its reading: the
 * editor deletes the edited entry's word before adding it again. Returns the number removed.
 */
EXPORT int DelWordList(int count, const SapiWordInfo *words)
{
    SapiWordInfo *list;
    if (count <= 0 || !words)
        return 0;
    pthread_mutex_lock(&lock);
    int n = load(&list), ret = -1;
    if (n >= 0) {
        int k = 0;
        for (int j = 0; j < n; j++) {
            int hit = 0;
            for (int i = 0; i < count && !hit; i++)
                hit = same_text(list[j].strWord, words[i].strWord);
            if (!hit)
                list[k++] = list[j];
        }
        ret = n - k;
        if (ret > 0 && !save(list, k))
            ret = -1;
    }
    pthread_mutex_unlock(&lock);
    free(list);
    return ret;
}
