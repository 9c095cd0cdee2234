namespace SERTools.Helpers;

/// <summary>
/// The recycle-bin part's work.
/// </summary>
public static class RecycleBin
{
    private const int SHERB_NOCONFIRMATION = 0x1;
    private const int SHERB_NOPROGRESSUI = 0x2;
    private const int SHERB_NOSOUND = 0x4;

    /// <summary>
    /// Empties the bins of all drives with no confirmation, progress window or sound. False when
    /// the call failed, which it also does when the bins were already empty.
    /// </summary>
    public static bool Empty() =>
        NativeMethods.SHEmptyRecycleBin(IntPtr.Zero, null, SHERB_NOCONFIRMATION | SHERB_NOPROGRESSUI | SHERB_NOSOUND) == 0;
}
