/*
 * Stand-in for the Windows advapi32/userenv/kernel32 calls of WindowsUserMgmt and of the
 * Cassia stand-in: LogonUser, DuplicateTokenEx, LoadUserProfile, UnloadUserProfile, CloseHandle.
 * Mono maps those DLL names here through <dllmap> in Zalviria.RDP.Security.dll.config and
 * Zalviria.RDP.Cassia.dll.config. Accounts are the ones the System.DirectoryServices stand-in keeps
 * in accounts.txt ($ZALVIRIA_WINSTUB_DIR, else ${TMPDIR:-/tmp}/ZalviriaRDP/winstub). LogonUser
 * checks the password against the crypt(3) hash there and refuses disabled accounts; a successful
 * logon writes logons/<name> (the account's LastLogin) and LoadUserProfile creates
 * Profiles/<name>. Handles are real allocations, valid until closed.
 * Build: gcc -shared -fPIC -O2 -o libzalviria-winapi.so zalviria-winapi.c -lcrypt
 */
#include <crypt.h>
#include <ctype.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_LOGON_FAILURE 1326
#define ERROR_ACCOUNT_DISABLED 1331
#define ERROR_NO_SUCH_DOMAIN 1355
#define UF_ACCOUNT_DISABLE 0x0002

typedef struct {
    int dwSize;
    int dwFlags;
    char *lpUserName;
    char *lpProfilePath;
    char *lpDefaultPath;
    char *lpServerName;
    char *lpPolicyPath;
    void *hProfile;
} PROFILEINFO;

typedef struct {
    int nLength;
    void *lpSecurityDescriptor;
    int bInheritHandle;
} SECURITY_ATTRIBUTES;

enum { TOKEN_HANDLE = 1, PROFILE_HANDLE = 2 };

typedef struct handle {
    int kind;
    char user[512];
    struct handle *next;
} handle;

static handle *handles = NULL;

static handle *new_handle(int kind, const char *user)
{
    handle *h = calloc(1, sizeof(handle));
    if (!h) return NULL;
    h->kind = kind;
    snprintf(h->user, sizeof h->user, "%s", user);
    h->next = handles;
    handles = h;
    return h;
}

static handle *find_handle(void *p, int kind)
{
    for (handle *h = handles; h; h = h->next)
        if (h == p && (kind == 0 || h->kind == kind)) return h;
    return NULL;
}

static void free_handle(handle *h)
{
    for (handle **pp = &handles; *pp; pp = &(*pp)->next)
        if (*pp == h) { *pp = h->next; free(h); return; }
}

static void store_path(char *buf, size_t n, const char *name)
{
    const char *dir = getenv("ZALVIRIA_WINSTUB_DIR");
    const char *tmp = getenv("TMPDIR");
    if (dir && *dir) snprintf(buf, n, "%s/%s", dir, name);
    else snprintf(buf, n, "%s/ZalviriaRDP/winstub/%s", (tmp && *tmp) ? tmp : "/tmp", name);
}

static int fail(int error)
{
    errno = error;
    return 0;
}

/* The local machine is named by NULL, "." or this host's name (up to the first dot). */
static int is_local(const char *domain)
{
    char host[256] = "";
    if (!domain || !*domain || strcmp(domain, ".") == 0) return 1;
    gethostname(host, sizeof host - 1);
    size_t hl = strcspn(host, "."), dl = strcspn(domain, ".");
    return hl == dl && strncasecmp(host, domain, hl) == 0;
}

/* Finds user line "U\t<name>\t<hash>\t<flags>\t..." and copies its name, hash and flags. */
static int find_user(const char *user, char *name, char *hash, size_t n, int *flags)
{
    char path[4096], line[4096];
    store_path(path, sizeof path, "accounts.txt");
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    int found = 0;
    while (!found && fgets(line, sizeof line, f)) {
        char *save = NULL;
        char *type = strtok_r(line, "\t\n", &save);
        char *uname = strtok_r(NULL, "\t\n", &save);
        char *uhash = strtok_r(NULL, "\t\n", &save);
        char *uflags = strtok_r(NULL, "\t\n", &save);
        if (type && uname && uhash && uflags && strcmp(type, "U") == 0 && strcasecmp(uname, user) == 0) {
            snprintf(name, n, "%s", uname);
            snprintf(hash, n, "%s", uhash);
            *flags = atoi(uflags);
            found = 1;
        }
    }
    fclose(f);
    return found;
}

/* UTF-16LE (as Marshal.StringToHGlobalUni makes it) to UTF-8. */
static void utf16_to_utf8(const uint16_t *s, char *out, size_t n)
{
    size_t o = 0;
    for (; *s && o + 4 < n; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000) { c = 0x10000 + ((c - 0xD800) << 10) + (s[1] - 0xDC00); s++; }
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | (c >> 18); out[o++] = 0x80 | ((c >> 12) & 0x3F); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    out[o] = 0;
}

static void lower_name(const char *name, char *out, size_t n)
{
    size_t i = 0;
    for (; name[i] && i + 1 < n; i++) out[i] = (char)tolower((unsigned char)name[i]);
    out[i] = 0;
}

int LogonUser(const char *user, const char *domain, const uint16_t *password, int logonType, int provider, void **token)
{
    char name[512], hash[512], pw[1024], path[4096], lower[512];
    int flags = 0, ok;
    (void)logonType; (void)provider;
    if (token) *token = NULL;
    if (!user || !password || !token || strchr(user, '/')) return fail(ERROR_INVALID_PARAMETER);
    if (!is_local(domain)) return fail(ERROR_NO_SUCH_DOMAIN);
    if (!find_user(user, name, hash, sizeof hash, &flags) || hash[0] != '$') return fail(ERROR_LOGON_FAILURE);
    utf16_to_utf8(password, pw, sizeof pw);
    const char *computed = crypt(pw, hash);
    ok = computed && strcmp(computed, hash) == 0;
    memset(pw, 0, sizeof pw);
    if (!ok) return fail(ERROR_LOGON_FAILURE);
    if (flags & UF_ACCOUNT_DISABLE) return fail(ERROR_ACCOUNT_DISABLED);

    lower_name(name, lower, sizeof lower);
    store_path(path, sizeof path, "logons");
    mkdir(path, 0700);
    store_path(path, sizeof path, "logons/");
    strncat(path, lower, sizeof path - strlen(path) - 1);
    FILE *f = fopen(path, "w");
    if (f) {
        char stamp[32];
        time_t now = time(NULL);
        strftime(stamp, sizeof stamp, "%Y-%m-%dT%H:%M:%SZ", gmtime(&now));
        fprintf(f, "%s\n", stamp);
        fclose(f);
    }
    *token = new_handle(TOKEN_HANDLE, name);
    return *token != NULL;
}

int DuplicateTokenEx(void *existing, int access, SECURITY_ATTRIBUTES *sa, int level, int type, void **newToken)
{
    (void)access; (void)sa; (void)level; (void)type;
    handle *h = find_handle(existing, TOKEN_HANDLE);
    if (!newToken) return fail(ERROR_INVALID_PARAMETER);
    if (!h) return fail(ERROR_INVALID_HANDLE);
    *newToken = new_handle(TOKEN_HANDLE, h->user);
    return *newToken != NULL;
}

int LoadUserProfile(void *token, PROFILEINFO *info)
{
    char path[4096];
    handle *h = find_handle(token, TOKEN_HANDLE);
    if (!h) return fail(ERROR_INVALID_HANDLE);
    if (!info || info->dwSize != (int)sizeof(PROFILEINFO) || !info->lpUserName || strchr(info->lpUserName, '/'))
        return fail(ERROR_INVALID_PARAMETER);
    store_path(path, sizeof path, "Profiles");
    mkdir(path, 0700);
    store_path(path, sizeof path, "Profiles/");
    strncat(path, h->user, sizeof path - strlen(path) - 1);
    if (mkdir(path, 0700) != 0 && errno != EEXIST) return 0;
    info->hProfile = new_handle(PROFILE_HANDLE, h->user);
    return info->hProfile != NULL;
}

int UnloadUserProfile(void *token, void *profile)
{
    handle *p = find_handle(profile, PROFILE_HANDLE);
    if (!find_handle(token, TOKEN_HANDLE) || !p) return fail(ERROR_INVALID_HANDLE);
    free_handle(p);
    return 1;
}

int CloseHandle(void *h)
{
    handle *found = find_handle(h, 0);
    if (!found) return fail(ERROR_INVALID_HANDLE);
    free_handle(found);
    return 1;
}
