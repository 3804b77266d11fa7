/*
 * eSThs.c - stand-in for the maker's hashing library (eSThs.dll), for running
 * under Mono on Linux. Built as libeSThs.so; the MD5 itself is handed on to
 * OpenSSL's libcrypto.
 *
 * C#: IntPtr MD5_entry([In] byte[] input, int nSize, [Out] byte[] output)
 * writes the 16-byte digest into output and returns a pointer to a static
 * NUL-terminated string of the digest in lowercase hex (32 chars), which the
 * caller reads with Marshal.PtrToStringAnsi. Not thread-safe (static buffer).
 */
#include <stdio.h>
#include <openssl/evp.h>

char *MD5_entry(const unsigned char *input, int nSize, unsigned char *output)
{
    static char hex[33];
    unsigned char md[EVP_MAX_MD_SIZE];
    unsigned int len = 0, i;

    if (!input || nSize < 0) nSize = 0;
    if (!EVP_Digest(nSize ? input : (const unsigned char *)"", (size_t)nSize,
                    md, &len, EVP_md5(), NULL) || len != 16) {
        hex[0] = '\0';
        return hex;
    }
    for (i = 0; i < 16; i++) {
        if (output) output[i] = md[i];
        snprintf(hex + 2 * i, 3, "%02x", md[i]);
    }
    return hex;
}
