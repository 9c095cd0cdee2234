using Microsoft.Win32;

namespace SERTools.Helpers;

/// <summary>
/// System means following the Windows app theme rather than forcing light or dark.
/// </summary>
public enum ThemeMode { System, Light, Dark }
/// <summary>
/// Strings selects its English table only for English; any other value uses Chinese.
/// </summary>
public enum Language { Chinese, English }

/// <summary>
/// The user's settings, kept under HKEY_CURRENT_USER\Software\SERTools. Nothing reads the registry
/// before Load() is called, so Strings works where there is no registry.
/// </summary>
public static class AppConfig
{
    private const string KeyPath = @"Software\SERTools";

    public static Language Lang { get; set; }
    public static ThemeMode Theme { get; set; }

    /// <summary>
    /// An absent key or value leaves the enum's first value.
    /// </summary>
    public static void Load()
    {
        using var key = Registry.CurrentUser.OpenSubKey(KeyPath);
        Lang = key?.GetValue(nameof(Lang)) is int lang ? (Language)lang : default;
        Theme = key?.GetValue(nameof(Theme)) is int theme ? (ThemeMode)theme : default;
    }

    public static void Save()
    {
        using var key = Registry.CurrentUser.CreateSubKey(KeyPath);
        key.SetValue(nameof(Lang), (int)Lang, RegistryValueKind.DWord);
        key.SetValue(nameof(Theme), (int)Theme, RegistryValueKind.DWord);
    }
}
