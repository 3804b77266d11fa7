/*
 * ebBoxBRD.c - plain stand-in for the maker's e-Filing Box conversion engine
 * (ebBoxBRD.dll), for running under Mono on Linux. The real engine is NOT
 * rebuilt: this only checks that the source is a zip archive, counts its
 * entries as documents, reports progress through the counters and the status
 * event, honours the abort event, and copies the source archive to the
 * destination unchanged. Built as libebBoxBRD.so, linked against the
 * libkernel32.so stand-in (SetEvent, WaitForMultipleObjects).
 */
#define _POSIX_C_SOURCE 200809L
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define ERROR_WRITE_FAULT  29u
#define ERROR_CANCELLED    1223u
#define ERROR_FILE_CORRUPT 1392u

extern int SetEvent(void *h);
extern uint32_t WaitForMultipleObjects(uint32_t n, void **pHandles, int waitAll, uint32_t ms);

static char *fix_path(const char *s)
{
    char *d = strdup(s ? s : ""), *p;
    for (p = d; d && *p; p++) if (*p == '\\') *p = '/';
    return d;
}

static uint64_t le(const unsigned char *p, int n)
{
    uint64_t v = 0;
    while (n-- > 0) v = (v << 8) | p[n];
    return v;
}

/* Number of entries from the end-of-central-directory record (zip64 aware),
 * or -1 if the file is not a readable zip archive. */
static long zip_entries(FILE *f)
{
    unsigned char buf[65536 + 22], sig[4], z64[56];
    long size, start, i;
    size_t got;

    if (fread(sig, 1, 4, f) != 4 || memcmp(sig, "PK\3\4", 4) != 0) return -1;
    if (fseek(f, 0, SEEK_END) != 0 || (size = ftell(f)) < 22) return -1;
    start = size > (long)sizeof buf ? size - (long)sizeof buf : 0;
    if (fseek(f, start, SEEK_SET) != 0) return -1;
    got = fread(buf, 1, (size_t)(size - start), f);
    for (i = (long)got - 22; i >= 0; i--) {
        if (memcmp(buf + i, "PK\5\6", 4) != 0) continue;
        if (le(buf + i + 10, 2) != 0xFFFF) return (long)le(buf + i + 10, 2);
        /* zip64: locator sits 20 bytes before the EOCD record */
        if (i < 20 || memcmp(buf + i - 20, "PK\6\7", 4) != 0) return -1;
        if (fseek(f, (long)le(buf + i - 20 + 8, 8), SEEK_SET) != 0
            || fread(z64, 1, sizeof z64, f) != sizeof z64
            || memcmp(z64, "PK\6\6", 4) != 0) return -1;
        return (long)le(z64 + 32, 8);
    }
    return -1;
}

static int aborted(void *hAbort)
{
    return hAbort && WaitForMultipleObjects(1, &hAbort, 0, 0) == 0;
}

static uint32_t copy_file(FILE *in, const char *dst)
{
    char buf[65536];
    size_t n;
    FILE *out = fopen(dst, "wb");

    if (!out) return ERROR_WRITE_FAULT;
    rewind(in);
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n) break;
    if (ferror(in) || fclose(out) != 0) return ERROR_WRITE_FAULT;
    return 0;
}

uint32_t ebBoxConvert(const char *src, const char *dst, const char *hashDll,
                      void *hAbort, void *hStatus, uint32_t *pdwPercentComplete,
                      uint32_t *pdwNumDocs, uint32_t *pdwTotalDocs,
                      const char *encDll, const char *outMFPType)
{
    struct timespec pause = { 0, 50 * 1000000L };
    char *srcPath = fix_path(src), *dstPath = fix_path(dst);
    FILE *in = srcPath ? fopen(srcPath, "rb") : NULL;
    long total = in ? zip_entries(in) : -1, i;
    uint32_t rc = 0;

    (void)hashDll; (void)encDll; (void)outMFPType;
    if (total < 0) rc = ERROR_FILE_CORRUPT;
    if (rc == 0 && pdwTotalDocs) *pdwTotalDocs = (uint32_t)total;
    for (i = 0; rc == 0 && i < total; i++) {
        if (aborted(hAbort)) { rc = ERROR_CANCELLED; break; }
        if (pdwNumDocs) *pdwNumDocs = (uint32_t)(i + 1);
        if (pdwPercentComplete) *pdwPercentComplete = (uint32_t)((i + 1) * 100 / total);
        if (hStatus) SetEvent(hStatus);
        nanosleep(&pause, NULL);
    }
    if (rc == 0 && aborted(hAbort)) rc = ERROR_CANCELLED;
    if (rc == 0) rc = dstPath ? copy_file(in, dstPath) : ERROR_WRITE_FAULT;
    if (rc == 0 && total == 0) {
        if (pdwPercentComplete) *pdwPercentComplete = 100;
        if (hStatus) SetEvent(hStatus);
    }
    if (in) fclose(in);
    free(srcPath);
    free(dstPath);
    return rc;
}
