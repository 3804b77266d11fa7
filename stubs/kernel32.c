/*
 * kernel32.c - stand-in for the Windows kernel32 calls made by src/NativeMethods.cs,
 * for running the program under Mono on Linux. Built as libkernel32.so, which
 * Mono finds for DllImport("kernel32"); it looks up the plain name for Ansi
 * imports and the W name for Unicode ones. INI files are read for real, disk
 * space comes from statvfs, LoadLibrary from dlopen (X.dll -> libX.so beside
 * this library), events from pthreads. Windows paths get '\' -> '/'.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <errno.h>
#include <iconv.h>
#include <time.h>
#include <dlfcn.h>
#include <pthread.h>
#include <sys/statvfs.h>

#define WAIT_TIMEOUT 258u
#define WAIT_FAILED  0xFFFFFFFFu
#define INFINITE     0xFFFFFFFFu

/* iconv between UTF-8 and UTF-16LE: converts what fits in outsz - nul bytes
 * (never splitting a character), zero-fills nul bytes after it, returns bytes. */
static size_t conv(const char *to, const char *from, const void *in, size_t inlen,
                   void *out, size_t outsz, size_t nul)
{
    iconv_t cd = iconv_open(to, from);
    char *ip = (char *)in, *op = out;
    size_t ol = outsz - nul;

    if (cd != (iconv_t)-1) {
        iconv(cd, &ip, &inlen, &op, &ol);
        iconv_close(cd);
    }
    memset(op, 0, nul);
    return (size_t)(op - (char *)out);
}

static char *to_utf8(const uint16_t *s, char *out, size_t n)
{
    size_t len = 0;
    while (s && s[len]) len++;
    conv("UTF-8", "UTF-16LE", s, len * 2, out, n, 1);
    return out;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

static char *dup_slashes(const char *s)
{
    char *d = strdup(s ? s : "."), *p;
    for (p = d; d && *p; p++) if (*p == '\\') *p = '/';
    return d;
}

/* Finds key in [section] (case-insensitive), copies the trimmed value to out. */
static int ini_lookup(const uint16_t *wfile, const uint16_t *wsec, const uint16_t *wkey,
                      char *out, size_t outsz)
{
    char file[4096], sec[512], key[512], line[8192], *p;
    int in_sec = 0, first = 1, found = 0;
    FILE *f;

    if (!wfile || !wsec || !wkey) return 0;
    for (p = to_utf8(wfile, file, sizeof file); *p; p++) if (*p == '\\') *p = '/';
    to_utf8(wsec, sec, sizeof sec);
    to_utf8(wkey, key, sizeof key);
    if (!(f = fopen(file, "r"))) return 0;
    while (!found && fgets(line, sizeof line, f)) {
        char *eq, *end;
        p = line;
        if (first && memcmp(p, "\xEF\xBB\xBF", 3) == 0) p += 3;  /* UTF-8 BOM */
        first = 0;
        p = trim(p);
        if (*p == ';' || *p == '\0') continue;
        if (*p == '[') {
            if ((end = strchr(p, ']'))) *end = '\0';
            in_sec = strcasecmp(trim(p + 1), trim(sec)) == 0;
        } else if (in_sec && (eq = strchr(p, '='))) {
            *eq = '\0';
            if (strcasecmp(trim(p), trim(key)) != 0) continue;
            p = trim(eq + 1);
            end = p + strlen(p);
            if (end - p >= 2 && (*p == '"' || *p == '\'') && end[-1] == *p) {
                end[-1] = '\0';  /* like Windows, drop one pair of quotes */
                p++;
            }
            snprintf(out, outsz, "%s", p);
            found = 1;
        }
    }
    fclose(f);
    return found;
}

int GetPrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *def,
                             uint16_t *buf, int size, const uint16_t *file)
{
    char value[8192];
    int n = 0;

    if (!buf || size <= 0) return 0;
    if (ini_lookup(file, section, key, value, sizeof value))
        return (int)(conv("UTF-16LE", "UTF-8", value, strlen(value), buf, (size_t)size * 2, 2) / 2);
    while (def && def[n] && n < size - 1) { buf[n] = def[n]; n++; }
    buf[n] = 0;
    return n;
}

int GetPrivateProfileIntW(const uint16_t *section, const uint16_t *key, int def, const uint16_t *file)
{
    char value[8192];
    const char *p = value;

    if (!ini_lookup(file, section, key, value, sizeof value)) return def;
    if (*p == '-') p++;
    return isdigit((unsigned char)*p) ? (int)strtol(value, NULL, 10) : 0;
}

int GetDiskFreeSpaceEx(const char *dir, uint64_t *freeAvail, uint64_t *total, uint64_t *totalFree)
{
    struct statvfs st;
    char *path = dup_slashes(dir);
    int rc = path ? statvfs(path, &st) : -1;

    free(path);
    if (rc != 0) return 0;
    if (freeAvail) *freeAvail = (uint64_t)st.f_bavail * st.f_frsize;
    if (total) *total = (uint64_t)st.f_blocks * st.f_frsize;
    if (totalFree) *totalFree = (uint64_t)st.f_bfree * st.f_frsize;
    return 1;
}

/* Tries dlopen(name); failing that "dir/X.dll" -> "dir/libX.so", and a bare
 * "X.dll" is looked for as libX.so in the directory of this library. */
void *LoadLibrary(const char *name)
{
    char *path, *base, *dot, dir[4096] = ".", alt[4096];
    Dl_info info;
    void *h;

    if (!name || !(path = dup_slashes(name))) { errno = EINVAL; return NULL; }
    if (!(h = dlopen(path, RTLD_NOW))) {
        base = strrchr(path, '/');
        if (base) {
            *base++ = '\0';
            snprintf(dir, sizeof dir, "%s", path);
        } else {
            base = path;
            if (dladdr((void *)LoadLibrary, &info) && info.dli_fname && strrchr(info.dli_fname, '/')) {
                snprintf(dir, sizeof dir, "%s", info.dli_fname);
                *strrchr(dir, '/') = '\0';
            }
        }
        if ((dot = strrchr(base, '.')) && strcasecmp(dot, ".dll") == 0) *dot = '\0';
        snprintf(alt, sizeof alt, "%s/lib%s.so", dir, base);
        h = dlopen(alt, RTLD_NOW);
    }
    free(path);
    if (!h) errno = ENOENT;  /* Marshal.GetLastWin32Error() reads errno under Mono */
    return h;
}

/* Events: one global mutex and condvar serve all of them. */
#define EVENT_MAGIC 0x45564E54u
typedef struct { uint32_t magic; int manual; int signaled; } event_t;

static pthread_mutex_t ev_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t ev_cond = PTHREAD_COND_INITIALIZER;

/* attrs and name are ignored: events are not shared between processes. */
void *CreateEvent(void *attrs, int bManualReset, int bInitialState, const char *name)
{
    event_t *e = malloc(sizeof *e);
    (void)attrs; (void)name;
    if (!e) return NULL;
    e->magic = EVENT_MAGIC;
    e->manual = bManualReset != 0;
    e->signaled = bInitialState != 0;
    return e;
}

static int set_state(event_t *e, int state)
{
    if (!e || e->magic != EVENT_MAGIC) return 0;
    pthread_mutex_lock(&ev_lock);
    e->signaled = state;
    if (state) pthread_cond_broadcast(&ev_cond);
    pthread_mutex_unlock(&ev_lock);
    return 1;
}

int SetEvent(void *h) { return set_state(h, 1); }
int ResetEvent(void *h) { return set_state(h, 0); }

/* With ev_lock held: index satisfying the wait (consuming auto-reset events), or -1. */
static int ev_check(event_t **ev, uint32_t n, int waitAll)
{
    uint32_t i;
    for (i = 0; i < n; i++) {
        if (!waitAll && ev[i]->signaled) {
            if (!ev[i]->manual) ev[i]->signaled = 0;
            return (int)i;
        }
        if (waitAll && !ev[i]->signaled) return -1;
    }
    if (!waitAll) return -1;
    for (i = 0; i < n; i++) if (!ev[i]->manual) ev[i]->signaled = 0;
    return 0;
}

uint32_t WaitForMultipleObjects(uint32_t n, void **pHandles, int waitAll, uint32_t ms)
{
    event_t **ev;
    struct timespec dl;
    uint32_t i;
    int idx, rc = 0;

    if (n == 0 || n > 64 || !pHandles) return WAIT_FAILED;
    ev = (event_t **)pHandles;
    for (i = 0; i < n; i++) if (!ev[i] || ev[i]->magic != EVENT_MAGIC) return WAIT_FAILED;
    clock_gettime(CLOCK_MONOTONIC, &dl);
    dl.tv_sec += ms / 1000;
    dl.tv_nsec += (long)(ms % 1000) * 1000000L;
    if (dl.tv_nsec >= 1000000000L) { dl.tv_sec++; dl.tv_nsec -= 1000000000L; }

    pthread_mutex_lock(&ev_lock);
    while ((idx = ev_check(ev, n, waitAll)) < 0 && ms != 0 && rc != ETIMEDOUT) {
        if (ms == INFINITE) pthread_cond_wait(&ev_cond, &ev_lock);
        else rc = pthread_cond_clockwait(&ev_cond, &ev_lock, CLOCK_MONOTONIC, &dl);
    }
    pthread_mutex_unlock(&ev_lock);
    return idx < 0 ? WAIT_TIMEOUT : (uint32_t)idx;  /* WAIT_OBJECT_0 is 0 */
}
