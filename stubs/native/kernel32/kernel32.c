/* Stand-in for the Windows kernel32 loader calls LoadLibrary, GetProcAddress and FreeLibrary, over
 * dlopen/dlsym/dlclose. As on Windows, a bare name is looked for first beside the program (here:
 * beside this library, in the assembly folder), where a Windows name "x.dll" stands as "libx.so". */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

void *LoadLibrary(const char *name)
{
    Dl_info self;
    char path[4096];
    void *h = NULL;
    if (!name || !*name) return NULL;
    if (!strchr(name, '/') && dladdr((void *)LoadLibrary, &self) && self.dli_fname && strrchr(self.dli_fname, '/')) {
        int dir = (int)(strrchr(self.dli_fname, '/') - self.dli_fname);
        size_t len = strlen(name);
        if (len > 4 && strcasecmp(name + len - 4, ".dll") == 0)
            snprintf(path, sizeof path, "%.*s/lib%.*s.so", dir, self.dli_fname, (int)len - 4, name);
        else
            snprintf(path, sizeof path, "%.*s/%s", dir, self.dli_fname, name);
        h = dlopen(path, RTLD_NOW);
    }
    return h ? h : dlopen(name, RTLD_NOW);
}

void *GetProcAddress(void *module, const char *name)
{
    return module && name ? dlsym(module, name) : NULL;
}

int FreeLibrary(void *module)
{
    return module && dlclose(module) == 0;
}
