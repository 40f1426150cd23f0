/* Stand-in for the Windows kernel32 loader calls LoadLibrary, GetProcAddress and FreeLibrary, over
 * dlopen/dlsym/dlclose. As on Windows, a bare name is looked for first beside the program (here:
 * beside this library, in the assembly folder), where a Windows name "x.dll" stands as "libx.so".
 * Also the file calls RallaLin's LibFileDir makes: _lopen/_lclose over open/close, LockFile and
 * UnlockFile over fcntl record locks, and GetShortPathName (a path has no short form here). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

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

/* OF_READ 0, OF_WRITE 1, OF_READWRITE 2; HFILE_ERROR is -1. */
int _lopen(const char *path, int mode)
{
    return path ? open(path, (mode & 3) == 2 ? O_RDWR : (mode & 3) == 1 ? O_WRONLY : O_RDONLY) : -1;
}

int _lclose(int file)
{
    return close(file) == 0 ? 0 : -1;
}

static int lock_range(int file, short type, unsigned int offLow, unsigned int offHigh, unsigned int lenLow, unsigned int lenHigh)
{
    struct flock fl;
    memset(&fl, 0, sizeof fl);
    fl.l_type = type;
    fl.l_whence = SEEK_SET;
    fl.l_start = (off_t)(((unsigned long long)offHigh << 32) | offLow);
    fl.l_len = (off_t)(((unsigned long long)lenHigh << 32) | lenLow);
    return fcntl(file, F_SETLK, &fl) == 0;
}

/* Nonzero when the range is locked for this process; zero when another one holds it. */
int LockFile(int file, unsigned int offLow, unsigned int offHigh, unsigned int lenLow, unsigned int lenHigh)
{
    int mode = fcntl(file, F_GETFL);
    return mode != -1 && lock_range(file, (mode & O_ACCMODE) == O_RDONLY ? F_RDLCK : F_WRLCK, offLow, offHigh, lenLow, lenHigh);
}

int UnlockFile(int file, unsigned int offLow, unsigned int offHigh, unsigned int lenLow, unsigned int lenHigh)
{
    return lock_range(file, F_UNLCK, offLow, offHigh, lenLow, lenHigh);
}

/* The path comes back as it is: its length when it fits in size, else the size it needs. */
int GetShortPathName(const char *path, char *shortPath, int size)
{
    int len = path ? (int)strlen(path) : 0;
    if (!path) return 0;
    if (!shortPath || len >= size) return len + 1;
    memcpy(shortPath, path, len + 1);
    return len;
}
