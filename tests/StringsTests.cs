/*
 * Checks Strings.Get: its table follows AppConfig.Lang, an unknown key comes back as itself even
 * with arguments, and arguments fill a text's holes.
 */
using SERTools.Helpers;
using Xunit;

namespace SERTools.Tests;

// AppConfig.Lang is shared state, so these tests run one at a time in their collection.
[Collection("AppConfig")]
public class StringsTests
{
    [Fact]
    public void TableFollowsLanguage()
    {
        AppConfig.Lang = Language.English;
        Assert.Equal("Memory", Strings.Get("Memory"));
        AppConfig.Lang = Language.Chinese;
        Assert.Equal("内存优化", Strings.Get("Memory"));
    }

    [Fact]
    public void MissingKeyComesBackUnchanged()
    {
        Assert.Equal("NoSuchKey", Strings.Get("NoSuchKey"));
        Assert.Equal("NoSuchKey", Strings.Get("NoSuchKey", 1, 2));
    }

    [Fact]
    public void HolesAreFilled()
    {
        // Set first because an earlier test in the collection may have left Lang as Chinese.
        AppConfig.Lang = Language.English;
        Assert.Equal("Showing 12 of 80", Strings.Get("FilteredApps", 12, 80));
    }
}
