/* Stand-in for the vendor helper DLL of the drug engine (vidalhelper.dll), which tells the installed
 * product lines of the drug database and where their engine (dorroro.dll) lies. Installed here:
 * the two product lines the suite opens, whose engine is the stand-in libdorroro.so beside this
 * library. Every entry point answers 0 on success, 1 otherwise (unknown product, buffer too small). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef struct { int32_t count; int32_t id[64]; } product_lines_t;
static const struct { int id; const char *name; } installed[] = {
    {12, "Dalverex"}, {13, "Dalverex (monographies PDF/HTML)"},
};
#define NINSTALLED (int)(sizeof installed / sizeof installed[0])

static const char *name_of(int pid)
{
    for (int i = 0; i < NINSTALLED; i++)
        if (installed[i].id == pid) return installed[i].name;
    return NULL;
}
static int put(char *buf, int maxsize, const char *text)
{
    return text && snprintf(buf, maxsize, "%s", text) < maxsize ? 0 : 1;
}

int DalverexHelper_getInstalledProducts(product_lines_t *products)
{
    products->count = NINSTALLED;
    for (int i = 0; i < NINSTALLED; i++) products->id[i] = installed[i].id;
    return 0;
}
int DalverexHelper_getDalverexProductName(int pid, char *name, int maxsize) { return put(name, maxsize, name_of(pid)); }
int DalverexHelper_getVersion(char *version, int maxsize) { return put(version, maxsize, "1.0.0"); }
int DalverexHelper_getDalverexAppVersion(int pid, char *version, int maxsize)
{
    return put(version, maxsize, name_of(pid) ? "2026.12" : NULL);
}
int DalverexHelper_getDorroRoPath(int pid, char *path, int maxsize)
{
    Dl_info self;
    char dir[4096];
    if (!name_of(pid) || !dladdr((void *)DalverexHelper_getDorroRoPath, &self) || !self.dli_fname) return 1;
    snprintf(dir, sizeof dir, "%s", self.dli_fname);
    char *slash = strrchr(dir, '/');
    if (slash) *slash = 0; else strcpy(dir, ".");
    return snprintf(path, maxsize, "%s/libdorroro.so", dir) < maxsize ? 0 : 1;
}
