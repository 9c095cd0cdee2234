/*
 * Stand-in for the Windows system libraries kernel32.dll and psapi.dll, so that the program's
 * NativeMethods run on Linux in the tests. It is built by tests/SERTools.Tests.csproj into the
 * test output folder under those file names. It is not Windows: it answers from Linux's own
 * figures and processes, and a working set here is only a name, so trimming one succeeds without
 * doing anything to the process.
 */
#include <errno.h>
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

/* Physical memory and, as the page file, memory plus swap. The virtual fields are left at 0. */
BOOL GlobalMemoryStatusEx(MEMORYSTATUSEX *status)
{
    if (status->dwLength != sizeof(MEMORYSTATUSEX)) return 0;
    status->ullTotalPhys = meminfo("MemTotal:");
    status->ullAvailPhys = meminfo("MemAvailable:");
    status->ullTotalPageFile = status->ullTotalPhys + meminfo("SwapTotal:");
    status->ullAvailPageFile = status->ullAvailPhys + meminfo("SwapFree:");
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
