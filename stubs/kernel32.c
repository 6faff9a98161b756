/* Stand-in for the few kernel32.dll exports the program P/Invokes, for Mono on Linux.
   Build: gcc -shared -fPIC -O2 -Wall -o libkernel32.so kernel32.c */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Return types are 64-bit (long) and integer parameters 32-bit, so that C# declarations using
   either int or long for them work on x86-64. */

/* ---------- INI files: GetPrivateProfileString / WritePrivateProfileString ---------- */

static char *unix_path(const char *p)
{
    char *s = strdup(p ? p : "");
    for (char *c = s; *c; c++) if (*c == '\\') *c = '/';
    return s;
}

static char *read_all(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    if (!f) { *len = 0; return NULL; }
    fseek(f, 0, SEEK_END); *len = ftell(f); fseek(f, 0, SEEK_SET);
    char *buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

static void trim(char **b, char **e) /* [*b, *e) */
{
    while (*b < *e && isspace((unsigned char)**b)) (*b)++;
    while (*e > *b && isspace((unsigned char)(*e)[-1])) (*e)--;
}

/* 1 when the trimmed line [b, e), which starts with '[', is the header of section. */
static int is_section(char *b, char *e, const char *section)
{
    char *sb = b + 1, *se = memchr(b, ']', e - b);
    if (!se) return 0;
    trim(&sb, &se);
    return (size_t)(se - sb) == strlen(section) && strncasecmp(sb, section, se - sb) == 0;
}

/* Finds key in section; returns pointer to value start and its length, or NULL.
   Also reports where the section ends (for insertion). */
static const char *find_key(const char *buf, const char *section, const char *key,
                            int *vlen, const char **line_start, const char **line_end,
                            const char **sect_end, int *sect_found)
{
    const char *p = buf; int in = 0; *sect_found = 0; *sect_end = NULL;
    while (p && *p) {
        const char *nl = strchr(p, '\n'); const char *le = nl ? nl : p + strlen(p);
        char *b = (char *)p, *e = (char *)le; trim(&b, &e);
        if (b < e && *b == '[') {
            if (in) *sect_end = p;
            if ((in = is_section(b, e, section))) *sect_found = 1;
        } else if (in && b < e && *b != ';') {
            const char *eq = memchr(b, '=', e - b);
            if (eq) { char *kb = b, *ke = (char *)eq; trim(&kb, &ke);
                if ((size_t)(ke - kb) == strlen(key) && strncasecmp(kb, key, ke - kb) == 0) {
                    char *vb = (char *)eq + 1, *ve = e; trim(&vb, &ve);
                    *vlen = (int)(ve - vb); *line_start = p; *line_end = nl ? nl + 1 : le; return vb; } }
        }
        p = nl ? nl + 1 : NULL;
    }
    if (in) *sect_end = buf + strlen(buf);
    return NULL;
}

static uint32_t copy_out(char *ret, uint32_t size, const char *src, int len)
{
    if (!ret || size == 0) return 0;
    if ((uint32_t)len >= size) len = (int)size - 1;
    memcpy(ret, src, len); ret[len] = 0;
    return (uint32_t)len;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def,
                                 char *ret, uint32_t size, const char *file)
{
    char *path = unix_path(file); long n; char *buf = read_all(path, &n); free(path);
    const char *d = def ? def : "";
    if (!buf || !section || !key) { free(buf); return copy_out(ret, size, d, (int)strlen(d)); }
    int vlen; const char *ls, *le, *se; int sf;
    const char *v = find_key(buf, section, key, &vlen, &ls, &le, &se, &sf);
    uint32_t r = v ? copy_out(ret, size, v, vlen) : copy_out(ret, size, d, (int)strlen(d));
    free(buf);
    return r;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    if (!section) return 0;
    char *path = unix_path(file); long n; char *buf = read_all(path, &n);
    if (!buf) { buf = strdup(""); n = 0; }
    int vlen; const char *ls = NULL, *le = NULL, *se = NULL; int sf = 0;
    const char *v = key ? find_key(buf, section, key, &vlen, &ls, &le, &se, &sf) : NULL;
    FILE *f = fopen(path, "wb"); free(path);
    if (!f) { free(buf); return 0; }
    if (v) {                                   /* replace (or delete when value == NULL) */
        fwrite(buf, 1, ls - buf, f);
        if (value) fprintf(f, "%s=%s\n", key, value);
        fputs(le, f);
    } else if (key && value && sf) {           /* append at end of existing section */
        fwrite(buf, 1, se - buf, f);
        if (se > buf && se[-1] != '\n') fputc('\n', f);
        fprintf(f, "%s=%s\n", key, value);
        fputs(se, f);
    } else if (key && value) {                 /* new section at end of file */
        fputs(buf, f);
        if (n > 0 && buf[n - 1] != '\n') fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    } else if (!key) {                        /* delete the whole section */
        const char *p = buf; int in = 0;
        while (*p) {
            const char *nl = strchr(p, '\n'); const char *le = nl ? nl + 1 : p + strlen(p);
            char *b = (char *)p, *e = (char *)le; trim(&b, &e);
            if (b < e && *b == '[') in = is_section(b, e, section);
            if (!in) fwrite(p, 1, le - p, f);
            p = le;
        }
    } else {
        fputs(buf, f);
    }
    fclose(f); free(buf);
    return 1;
}

/* ---------- Global memory: a handle is the block's address, always below 2 GiB ----------
   The program turns locked addresses into 32-bit integers, so blocks are mapped with MAP_32BIT.
   Blocks are kept in a list: freeing an unknown or already freed handle does nothing and
   returns the handle (the Windows failure value). */
#include <pthread.h>
#include <sys/mman.h>
#ifndef MAP_32BIT
#define MAP_32BIT 0
#endif
typedef struct block { void *p; size_t n; struct block *next; } block;
static block *blocks;
static pthread_mutex_t blocks_lock = PTHREAD_MUTEX_INITIALIZER;

void *GlobalAlloc(uint32_t flags, uint32_t bytes)     /* mapped memory is always zeroed */
{
    size_t n = bytes ? bytes : 1;
    void *p = mmap(NULL, n, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
    block *b = p == MAP_FAILED ? NULL : malloc(sizeof *b);
    (void)flags;
    if (!b) { if (p != MAP_FAILED) munmap(p, n); return NULL; }
    b->p = p; b->n = n;
    pthread_mutex_lock(&blocks_lock); b->next = blocks; blocks = b; pthread_mutex_unlock(&blocks_lock);
    return p;
}
void *GlobalLock(void *h) { return h; }
long GlobalUnlock(void *h) { (void)h; return 0; }   /* 0 + no error = no longer locked */
void *GlobalFree(void *h)                             /* NULL = success */
{
    pthread_mutex_lock(&blocks_lock);
    block **pp = &blocks;
    while (*pp && (*pp)->p != h) pp = &(*pp)->next;
    block *b = *pp;
    if (b) *pp = b->next;
    pthread_mutex_unlock(&blocks_lock);
    if (!b) return h;
    munmap(b->p, b->n); free(b);
    return NULL;
}
