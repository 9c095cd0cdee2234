using System.Diagnostics;

namespace SERTools.Helpers;

/// <summary>
/// The memory part's work: the memory status, and trimming the working set of every process that
/// can be opened.
/// </summary>
public static class MemoryOptimizer
{
    /// <summary>
    /// The memory load in percent, and the used and total physical memory in bytes.
    /// </summary>
    public static (uint Load, ulong Used, ulong Total) GetStatus()
    {
        var status = new NativeMethods.MEMORYSTATUSEX();
        NativeMethods.GlobalMemoryStatusEx(status);
        return (status.dwMemoryLoad, status.ullTotalPhys - status.ullAvailPhys, status.ullTotalPhys);
    }

    /// <summary>
    /// Trims every process it may open; a process whose handle is refused is skipped. Returns the
    /// number of processes trimmed and the fall of used memory in bytes, never below 0.
    /// </summary>
    public static (int Count, ulong Freed) Optimize()
    {
        var before = GetStatus().Used;
        var count = 0;
        foreach (var process in Process.GetProcesses())
        {
            using (process)
            {
                var handle = NativeMethods.OpenProcess(
                    NativeMethods.PROCESS_QUERY_INFORMATION | NativeMethods.PROCESS_SET_QUOTA, false, process.Id);
                if (handle == IntPtr.Zero) continue;
                if (NativeMethods.EmptyWorkingSet(handle) || NativeMethods.SetProcessWorkingSetSizeEx(handle, -1, -1, 0))
                    count++;
                NativeMethods.CloseHandle(handle);
            }
        }
        var after = GetStatus().Used;
        return (count, before > after ? before - after : 0);
    }

    /// <summary>
    /// A size in B, KB, MB or GB, with one decimal.
    /// </summary>
    public static string FormatSize(ulong bytes)
    {
        string[] units = { "B", "KB", "MB", "GB" };
        double size = bytes;
        var unit = 0;
        for (; size >= 1024 && unit < units.Length - 1; unit++) size /= 1024;
        return $"{size:0.0} {units[unit]}";
    }
}
