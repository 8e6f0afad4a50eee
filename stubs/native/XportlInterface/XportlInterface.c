/* Stands in for XportlInterface.dll (the authentication broker client): AuthenticateUser signs a
 * user in by looking the domain, user and password up in the accounts file named by
 * $STUB_ACCOUNTS (stubs/accounts.txt: DOMAIN<TAB>user<TAB>password, '#' comments).
 * Returns 0 when the account matches, 1 when it does not, 2 when the accounts file cannot be read. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

int AuthenticateUser(const char *brokerIP, unsigned int brokerPort, const char *userName,
                     const char *password, const char *domainName, const char *domainType,
                     int setVxATEnvironment)
{
    const char *path = getenv("STUB_ACCOUNTS");
    char line[1024];
    int status = 1;
    FILE *f;

    if (path == NULL || (f = fopen(path, "r")) == NULL)
        return 2;
    while (status != 0 && fgets(line, sizeof line, f) != NULL)
    {
        char *domain, *user, *pwd;
        line[strcspn(line, "\r\n")] = '\0';
        if (line[0] == '#' || (domain = strtok(line, "\t")) == NULL
            || (user = strtok(NULL, "\t")) == NULL)
            continue;
        pwd = strtok(NULL, "\t");
        if (strcasecmp(domain, domainName ? domainName : "") == 0
            && strcasecmp(user, userName ? userName : "") == 0
            && strcmp(pwd ? pwd : "", password ? password : "") == 0)
            status = 0;
    }
    fclose(f);
    return status;
}
