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
