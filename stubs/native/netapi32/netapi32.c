/* Stands in for Netapi32.dll: NetShareEnum (level 0) lists the shares of this machine, which
 * Windows keeps as the value names of HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Shares;
 * they are read from Mono's registry ($MONO_REGISTRY_PATH, one values.xml per key).
 * NetApiBufferFree frees the buffer NetShareEnum returned. Strings are UTF-16 (LPWSTR). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

#define NERR_Success 0
#define ERROR_INVALID_LEVEL 124
#define ERROR_NOT_ENOUGH_MEMORY 8

typedef struct { uint16_t *shi0_netname; } SHARE_INFO_0;

int NetShareEnum(const uint16_t *serverName, int level, void **bufPtr, uint32_t prefMaxLen,
                 int *entriesRead, int *totalEntries, int *resumeHandle)
{
    const char *root = getenv("MONO_REGISTRY_PATH");
    char path[4096], text[65536];
    char *names[256];
    size_t len = 0, strBytes = 0;
    int count = 0, i;
    FILE *f;
    char *p;
    SHARE_INFO_0 *info;
    uint16_t *str;

    if (level != 0)
        return ERROR_INVALID_LEVEL;
    *entriesRead = *totalEntries = 0;
    snprintf(path, sizeof path, "%s/LocalMachine/system/currentcontrolset/services/lanmanserver/shares/values.xml",
             root ? root : "/etc/mono/registry");
    if ((f = fopen(path, "r")) != NULL)
    {
        len = fread(text, 1, sizeof text - 1, f);
        fclose(f);
    }
    text[len] = '\0';
    for (p = text; count < 256 && (p = strstr(p, "<value name=\"")) != NULL; )
    {
        p += strlen("<value name=\"");
        names[count] = p;
        p += strcspn(p, "\"");
        *p++ = '\0';
        strBytes += (strlen(names[count]) + 1) * sizeof(uint16_t);
        count++;
    }
    /* One buffer: the array of structs followed by the strings they point to. */
    info = malloc(count * sizeof(SHARE_INFO_0) + strBytes + 1);
    if (info == NULL)
        return ERROR_NOT_ENOUGH_MEMORY;
    str = (uint16_t *)(info + count);
    for (i = 0; i < count; i++)
    {
        const unsigned char *c = (const unsigned char *)names[i];
        info[i].shi0_netname = str;
        while (*c)
            *str++ = *c++;   /* share names are ASCII */
        *str++ = 0;
    }
    *bufPtr = info;
    *entriesRead = *totalEntries = count;
    return NERR_Success;
}

int NetApiBufferFree(void *buffer)
{
    free(buffer);
    return NERR_Success;
}
