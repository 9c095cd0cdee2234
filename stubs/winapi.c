/*
 * Stand-in for the Windows system libraries kernel32.dll, psapi.dll and shell32.dll, so that the
 * program's NativeMethods run on Linux in the tests. It is built by tests/SERTools.Tests.csproj into the
 * test output folder under those file names. It is not Windows: it answers from Linux's own
 * figures and processes, and a working set here is only a name, so trimming one succeeds without
 * doing anything to the process. A drive's recycle bin is a folder named $Recycle.Bin.
 */
#define _XOPEN_SOURCE 500
#include <errno.h>
#include <ftw.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef int BOOL;

typedef struct {
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    uint64_t ullTotalPhys;
    uint64_t ullAvailPhys;
    uint64_t ullTotalPageFile;
    uint64_t ullAvailPageFile;
    uint64_t ullTotalVirtual;
    uint64_t ullAvailVirtual;
    uint64_t ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

/* A line of /proc/meminfo, in bytes; 0 where it is missing. */
static uint64_t meminfo(const char *name)
{
    FILE *file = fopen("/proc/meminfo", "r");
    char key[64];
    unsigned long long kb;
    uint64_t value = 0;
    while (file && fscanf(file, "%63s %llu kB", key, &kb) == 2)
        if (strcmp(key, name) == 0) {
            value = (uint64_t)kb * 1024;
            break;
        }
    if (file) fclose(file);
    return value;
}

/* Physical memory only, the fields that the program reads; the others are left at 0. */
BOOL GlobalMemoryStatusEx(MEMORYSTATUSEX *status)
{
    if (status->dwLength != sizeof(MEMORYSTATUSEX)) return 0;
    status->ullTotalPhys = meminfo("MemTotal:");
    status->ullAvailPhys = meminfo("MemAvailable:");
    status->dwMemoryLoad = status->ullTotalPhys == 0 ? 0
        : (uint32_t)((status->ullTotalPhys - status->ullAvailPhys) * 100 / status->ullTotalPhys);
    return status->ullTotalPhys != 0;
}

/* The handle is the pid itself; 0 where no such process lives. */
void *OpenProcess(int access, BOOL inherit, int pid)
{
    (void)access;
    (void)inherit;
    if (pid <= 0 || (kill(pid, 0) != 0 && errno != EPERM)) return NULL;
    return (void *)(intptr_t)pid;
}

BOOL CloseHandle(void *handle) { return handle != NULL; }

BOOL EmptyWorkingSet(void *process) { return process != NULL; }

BOOL SetProcessWorkingSetSizeEx(void *process, int64_t min, int64_t max, int flags)
{
    (void)min;
    (void)max;
    (void)flags;
    return process != NULL;
}

static int removed;

static int remove_entry(const char *path, const struct stat *info, int type, struct FTW *walk)
{
    (void)info;
    (void)type;
    if (walk->level > 0 && remove(path) == 0) removed++;
    return 0;
}

/*
 * Empties the current directory's $Recycle.Bin, the stand-in for the bins of all drives; the
 * program passes no root. 0 when something was removed, E_UNEXPECTED when the bin was empty or
 * missing.
 */
int SHEmptyRecycleBin(void *hwnd, const uint16_t *root, int flags)
{
    (void)hwnd;
    (void)root;
    (void)flags;
    removed = 0;
    nftw("$Recycle.Bin", remove_entry, 16, FTW_DEPTH | FTW_PHYS);
    return removed > 0 ? 0 : (int)0x8000FFFF;
}
