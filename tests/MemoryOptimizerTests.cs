/*
 * Checks the memory helper against the live system: at least one process is trimmed, and the
 * status figures agree with each other.
 */
using SERTools.Helpers;
using Xunit;

namespace SERTools.Tests;

public class MemoryOptimizerTests
{
    [Fact]
    public void OptimizeTrimsProcesses()
    {
        Assert.True(MemoryOptimizer.Optimize().Count >= 1);
    }

    [Fact]
    public void StatusIsConsistent()
    {
        var (load, used, total) = MemoryOptimizer.GetStatus();
        Assert.True(total > 0);
        Assert.True(used <= total);
        Assert.InRange(load, 0u, 100u);
    }
}
