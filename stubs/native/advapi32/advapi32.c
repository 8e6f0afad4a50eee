/* Stands in for advapi32.dll's LogonUser: the sign-in succeeds when DOMAIN, user and password
 * match a line of the accounts file named by $STUB_ACCOUNTS (stubs/accounts.txt:
 * DOMAIN<TAB>user<TAB>password, '#' comments); domain and user ignore case. The token handed
 * back is a number, not a real handle. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <errno.h>

#define ERROR_LOGON_FAILURE 1326

int LogonUser(const char *userName, const char *domain, const char *password,
              int logonType, int logonProvider, void **token)
{
    const char *path = getenv("STUB_ACCOUNTS");
    char line[1024];
    int ok = 0;
    FILE *f;

    *token = NULL;
    if (path == NULL || (f = fopen(path, "r")) == NULL)
    {
        errno = ERROR_LOGON_FAILURE;
        return 0;
    }
    while (!ok && fgets(line, sizeof line, f) != NULL)
    {
        char *d, *u, *pw;
        line[strcspn(line, "\r\n")] = '\0';
        if (line[0] == '#' || (d = strtok(line, "\t")) == NULL || (u = strtok(NULL, "\t")) == NULL)
            continue;
        pw = strtok(NULL, "\t");
        ok = strcasecmp(d, domain ? domain : "") == 0 && strcasecmp(u, userName ? userName : "") == 0
             && strcmp(pw ? pw : "", password ? password : "") == 0;
    }
    fclose(f);
    if (ok)
        *token = (void *)1;
    else
        errno = ERROR_LOGON_FAILURE;
    return ok;
}
