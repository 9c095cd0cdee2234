/*
 * Declares the Win32 calls behind reading system memory status, trimming a process's working set
 * through a handle from OpenProcess that CloseHandle must release, and emptying the recycle bin.
 */
using System.Runtime.InteropServices;

namespace SERTools.Helpers;

/// <summary>
/// P/Invoke wrappers for memory optimization and recycle bin cleanup.
/// </summary>
internal static class NativeMethods
{
    public const int PROCESS_SET_QUOTA = 0x0100;
    public const int PROCESS_QUERY_INFORMATION = 0x0400;

    /// <summary>
    /// SetLastError = true keeps the Win32 error code, so after a failed call it can be read with
    /// Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern IntPtr OpenProcess(int access, bool inherit, int pid);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool CloseHandle(IntPtr handle);

    [DllImport("psapi.dll", SetLastError = true)]
    public static extern bool EmptyWorkingSet(IntPtr hProcess);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool SetProcessWorkingSetSizeEx(IntPtr hProcess, long min, long max, int flags);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool GlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX lpBuffer);

    /// <summary>
    /// Being a class rather than a struct, it is passed by reference, and [In, Out] copies the
    /// filled fields back into the same object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class MEMORYSTATUSEX
    {
        public uint dwLength;
        public uint dwMemoryLoad;
        public ulong ullTotalPhys;
        public ulong ullAvailPhys;
        public ulong ullTotalPageFile;
        public ulong ullAvailPageFile;
        public ulong ullTotalVirtual;
        public ulong ullAvailVirtual;
        public ulong ullAvailExtendedVirtual;

        public MEMORYSTATUSEX()
        {
            // GlobalMemoryStatusEx needs dwLength set to the structure size before the call; with
            // this sequential layout that is 2 × 4 + 7 × 8 = 64 bytes.
            dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
        }
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    public static extern int SHEmptyRecycleBin(IntPtr hwnd, string? root, int flags);
}
