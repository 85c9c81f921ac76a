/*
 * Stand-in for the three registry calls of the Windows advapi32.dll that SPC makes:
 * RegOpenKeyA, RegEnumValueA and RegCloseKey. It reads a key's values from Mono's own registry
 * store, $MONO_REGISTRY_PATH/LocalMachine/<key path in lower case>/values.xml, the store that
 * Microsoft.Win32.Registry reads under Mono, so both see one serial map. Only HKEY_LOCAL_MACHINE
 * and string values are served. Handles are pointer-sized, as in the Windows headers. Built with
 * gcc into libadvapi32.so, found through LD_LIBRARY_PATH.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* A 32-bit value sign-extended to a pointer, as windows.h defines it. */
#define HKEY_LOCAL_MACHINE ((void *)(intptr_t)(int32_t)0x80000002u)
#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define MAX_KEYS 16
#define MAX_VALUES 64

struct key {
    int used;
    int count;
    char *names[MAX_VALUES];
    char *data[MAX_VALUES];
};

static struct key keys[MAX_KEYS];

/* Copies the text between start and the first stop character. */
static char *take(const char *start, char stop, const char **end)
{
    const char *p = strchr(start, stop);
    if (p == NULL)
        return NULL;
    *end = p;
    return strndup(start, p - start);
}

/* Reads every <value name="..." type="string">data</value> of a values.xml file. */
static void load(struct key *k, const char *file)
{
    FILE *f = fopen(file, "r");
    if (f == NULL)
        return;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = calloc(size + 1, 1);
    fread(text, 1, size, f);
    fclose(f);

    const char *p = text;
    while (k->count < MAX_VALUES && (p = strstr(p, "<value name=\"")) != NULL) {
        const char *end;
        char *name = take(p + 13, '"', &end);
        const char *close = strchr(end, '>');
        if (name == NULL || close == NULL)
            break;
        char *data = take(close + 1, '<', &end);
        if (data == NULL)
            break;
        k->names[k->count] = name;
        k->data[k->count] = data;
        k->count++;
        p = end;
    }
    free(text);
}

int RegOpenKeyA(void *hKey, const char *lpSubKey, void **phkResult)
{
    const char *store = getenv("MONO_REGISTRY_PATH");
    if (hKey != HKEY_LOCAL_MACHINE || store == NULL)
        return ERROR_FILE_NOT_FOUND;

    char file[4096];
    int n = snprintf(file, sizeof(file) - 16, "%s/LocalMachine/", store);
    for (const char *c = lpSubKey; *c != '\0' && n < (int)sizeof(file) - 16; c++)
        file[n++] = *c == '\\' ? '/' : (char)tolower((unsigned char)*c);
    strcpy(file + n, "/values.xml");

    for (int i = 0; i < MAX_KEYS; i++) {
        if (!keys[i].used) {
            keys[i].used = 1;
            keys[i].count = 0;
            load(&keys[i], file);
            *phkResult = (void *)(intptr_t)(i + 1);
            return ERROR_SUCCESS;
        }
    }
    return ERROR_INVALID_HANDLE;
}

/* The key that a handle names, or NULL. */
static struct key *find(void *hKey)
{
    intptr_t h = (intptr_t)hKey;
    if (h < 1 || h > MAX_KEYS || !keys[h - 1].used)
        return NULL;
    return &keys[h - 1];
}

/* Names come back without their terminator in the count; string data with it, as on Windows. */
int RegEnumValueA(void *hKey, int dwIndex, char *lpValueName, int *lpcbValueName,
                  unsigned int *lpReserved, unsigned int *lpType, char *lpData, int *lpcbData)
{
    (void)lpReserved;
    (void)lpType;
    struct key *k = find(hKey);
    if (k == NULL)
        return ERROR_INVALID_HANDLE;
    if (dwIndex < 0 || dwIndex >= k->count)
        return ERROR_NO_MORE_ITEMS;

    int name_len = (int)strlen(k->names[dwIndex]);
    int data_len = (int)strlen(k->data[dwIndex]) + 1;
    if (name_len + 1 > *lpcbValueName || data_len > *lpcbData)
        return ERROR_MORE_DATA;
    memcpy(lpValueName, k->names[dwIndex], name_len + 1);
    *lpcbValueName = name_len;
    memcpy(lpData, k->data[dwIndex], data_len);
    *lpcbData = data_len;
    return ERROR_SUCCESS;
}

int RegCloseKey(void *hKey)
{
    struct key *k = find(hKey);
    if (k == NULL)
        return ERROR_INVALID_HANDLE;
    for (int i = 0; i < k->count; i++) {
        free(k->names[i]);
        free(k->data[i]);
    }
    k->used = 0;
    k->count = 0;
    return ERROR_SUCCESS;
}
