/*
 * Empties a temporary $Recycle.Bin holding a file and a nested folder, with its parent made the
 * current directory: the first call succeeds and clears it, and the second reports failure on the
 * empty bin.
 */
using SERTools.Helpers;
using Xunit;

namespace SERTools.Tests;

public class RecycleBinTests
{
    // The stand-in takes the current directory's $Recycle.Bin for the bins of all drives.
    [Fact]
    public void EmptyRemovesContentsThenReportsEmptyBin()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        var bin = Path.Combine(dir, "$Recycle.Bin");
        Directory.CreateDirectory(Path.Combine(bin, "folder"));
        File.WriteAllText(Path.Combine(bin, "a.txt"), "a");
        File.WriteAllText(Path.Combine(bin, "folder", "b.txt"), "b");
        // The current directory is process-wide, so it is restored in finally, and the temporary
        // tree is removed even when an assertion fails.
        var previous = Environment.CurrentDirectory;
        Environment.CurrentDirectory = dir;
        try
        {
            Assert.True(RecycleBin.Empty());
            Assert.Empty(Directory.EnumerateFileSystemEntries(bin));
            Assert.False(RecycleBin.Empty());
        }
        finally
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(dir, true);
        }
    }
}
