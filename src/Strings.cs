/*
 * Looks up user-visible text by key in a Chinese or an English table. The table is picked from
 * AppConfig.Lang on every call, not cached, so whatever Lang holds at the moment of the lookup
 * decides the language. The second overload runs the same lookup and then fills {0}, {1}
 * placeholders with string.Format. A key missing from the chosen table is returned as the text
 * itself, so a lookup never fails for want of an entry. Both tables are static readonly and are
 * filled once by the type initializer before any Get runs; nothing here writes to them afterwards.
 */
namespace SERTools.Helpers;

/// <summary>
/// Centralized CN/EN string lookup. All user-visible text goes through here.
/// </summary>
public static class Strings
{
    /// <summary>
    /// Until AppConfig.Load or a setter changes it, Lang is its default, Chinese, because that is
    /// the enum's first value. The default Dictionary comparer is ordinal and case-sensitive, so
    /// Get("ok") misses where Get("OK") hits, and it returns "ok" unchanged.
    /// </summary>
    public static string Get(string key) =>
        (AppConfig.Lang == Language.English ? En : Zh).TryGetValue(key, out var v) ? v : key;

    /// <summary>
    /// The text found is used as a composite format string. For example, with English selected,
    /// Get("FilteredApps", 5, 40) finds "Showing {0} of {1}" and returns "Showing 5 of 40".
    /// string.Format throws FormatException when the text names a placeholder index past the
    /// arguments given, as Get("CleanedWithFailures", 3) would, since that entry uses {0} and {1}.
    /// </summary>
    public static string Get(string key, params object[] args)
    {
        // On a miss the key itself becomes the format string, so a key without braces comes back
        // unchanged and the arguments are dropped.
        var fmt = (AppConfig.Lang == Language.English ? En : Zh).TryGetValue(key, out var v) ? v : key;
        // string.Format with no provider formats the arguments with the current culture, so
        // numbers passed in follow the machine's regional settings.
        return string.Format(fmt, args);
    }

    /// <summary>
    /// The Chinese table, used whenever Lang is anything other than English. Entries use indexer
    /// initializers, which assign rather than call Add, so a repeated key does not throw when the
    /// type is initialized; the later assignment wins. "Uninstall" is assigned twice here, so a
    /// Chinese lookup of it returns the second value, the one in the uninstall group. Escapes such
    /// as \n in the messages become real line breaks in the returned text, and the 「」 brackets
    /// around {0} are part of the text.
    /// </summary>
    private static readonly Dictionary<string, string> Zh = new()
    {
        // Navigation
        ["Title"]              = "现在做一些什么",
        ["Subtitle"]           = "SER Tools · 系统优化工具集",
        ["Uninstall"]          = "软件卸载",
        ["Memory"]             = "内存优化",
        ["DiskClean"]          = "C盘清理",
        ["Version"]            = "SER Tools v1.0  ·  ralnetro",

        // Uninstall
        ["SearchPlaceholder"]  = "🔍  搜索已安装的软件...",
        ["Refresh"]            = "刷新",
        ["UninstallSelected"]  = "卸载选中项",
        ["Scanning"]           = "正在扫描...",
        ["ScanningApps"]       = "正在扫描已安装软件...",
        ["TotalApps"]          = "共 {0} 个软件",
        ["FilteredApps"]       = "显示 {0} / 共 {1} 个",
        ["Publisher"]          = "发布者",
        ["InstallDate"]        = "安装日期",
        ["Size"]               = "大小",
        ["VersionCol"]         = "版本",
        ["ConfirmUninstall"]   = "确认卸载",
        ["ConfirmUninstallMsg"]= "确定要卸载「{0}」吗？\n\n将启动该软件的卸载程序，等待卸载完成后自动扫描残留。",
        ["Uninstall"]          = "卸载",
        ["Cancel"]             = "取消",
        ["StartingUninstall"]  = "正在启动「{0}」的卸载程序...",
        ["UninstallComplete"]  = "卸载程序已完成，正在扫描残留...",
        ["UninstallError"]     = "卸载出错：{0}",
        ["NoUninstallEntry"]   = "该软件没有注册卸载程序。",
        ["NoLeftovers"]        = "卸载完成，未发现残留文件或注册表项。",
        ["LeftoverTitle"]      = "「{0}」卸载残留",
        ["RegLeftovers"]       = "注册表残留 ({0})",
        ["FileLeftovers"]      = "文件/文件夹残留 ({0})",
        ["DeleteSelected"]     = "删除选中项",
        ["Skip"]               = "跳过",
        ["CleaningLeftovers"]  = "正在清理残留...",
        ["CleanedLeftovers"]   = "已清理 {0} 项残留。",
        ["CleanedWithFailures"]= "已清理 {0} 项残留，{1} 项删除失败（可能被占用或需要更高权限）。",
        ["RegItem"]            = "注册表项",
        ["UninstallEntry"]     = "卸载信息项",
        ["EmptyFolder"]        = "空文件夹",

        // Memory
        ["GettingMemory"]      = "正在获取内存信息...",
        ["OptimizeMemory"]     = "⚡ 立即优化内存",
        ["Optimizing"]         = "正在优化内存...",
        ["Optimized"]          = "已处理 {0} 个进程，释放约 {1} 内存",
        ["TopProcesses"]       = "内存占用最多的进程",
        ["ProcessName"]        = "进程名称",
        ["MemUsage"]           = "内存占用",

        // DiskClean
        ["ReleasableSpace"]    = "可释放空间：--",
        ["Rescan"]             = "重新扫描",
        ["CleanAll"]           = "一键清理",
        ["ConfirmClean"]       = "确认清理",
        ["ConfirmCleanMsg"]    = "将清理 {0} 个项目，预计释放 {1}。\n\n确定继续吗？",
        ["Clean"]              = "清理",
        ["ScanningDisk"]       = "正在扫描可清理的文件...",
        ["Scanned"]            = "已扫描：{0}",
        ["ScanComplete"]       = "扫描完成。",
        ["Cleaning"]           = "正在清理：{0} ...",
        ["CleanDone"]          = "清理完成。",
        ["Released"]           = "本次释放：{0}",
        ["CatTempFiles"]       = "Windows 临时文件",
        ["CatTempFilesDesc"]   = "%TEMP%、C:\\Windows\\Temp",
        ["CatUpdateCache"]     = "Windows 更新缓存",
        ["CatUpdateCacheDesc"] = "SoftwareDistribution\\Download",
        ["CatThumbnails"]      = "缩略图缓存",
        ["CatThumbnailsDesc"]  = "资源管理器缩略图",
        ["CatBrowserCache"]    = "浏览器缓存 (Edge/Chrome)",
        ["CatBrowserCacheDesc"]= "用户浏览器临时文件",
        ["CatRecycleBin"]      = "回收站",
        ["CatRecycleBinDesc"]  = "所有驱动器的回收站",
        ["CatCrashDump"]       = "系统错误内存转储",
        ["CatCrashDumpDesc"]   = "Minidump、MEMORY.DMP",
        ["CatRecent"]          = "最近使用记录",
        ["CatRecentDesc"]      = "Recent 快捷方式",

        // Settings
        ["Settings"]           = "设置",
        ["AppDirectory"]       = "文件目录",
        ["OpenFolder"]         = "打开文件夹",
        ["ThemeMode"]          = "主题模式",
        ["ThemeSystem"]        = "跟随系统",
        ["ThemeLight"]         = "浅色",
        ["ThemeDark"]          = "深色",
        ["Language"]           = "语言",
        ["LangChinese"]        = "中文",
        ["LangEnglish"]        = "English",
        ["LanguageHint"]       = "更改语言后需重启应用生效",
        ["Donate"]             = "赞助",
        ["Delete"]             = "删除",
        ["ConfirmDeleteTitle"] = "确认删除",
        ["ConfirmDeleteMsg"]   = "确定要删除 SER Tools 吗？\n\n这将删除当前应用文件，操作不可恢复。",
        ["Deleted"]            = "删除",
        ["OK"]                 = "确定",
        ["Error"]              = "错误",
        ["Info"]               = "提示",
        ["LeftoverCleaned"]    = "残留清理完成。",
    };

    /// <summary>
    /// The English table, chosen only when Lang is exactly Language.English. Where a key carries
    /// placeholders, the English text takes the same argument positions as the Chinese one, so one
    /// call serves both. For example, Get("ConfirmCleanMsg", 8, "1.2 GB") returns "Will clean 8
    /// items, freeing ~1.2 GB." followed by a blank line and "Continue?". "Uninstall" is assigned
    /// twice here with the same text, so the repeat changes nothing. "LangChinese" and
    /// "LangEnglish" hold each language's own name in both tables, so the language choices read the
    /// same whichever is active.
    /// </summary>
    private static readonly Dictionary<string, string> En = new()
    {
        // Navigation
        ["Title"]              = "What would you like to do?",
        ["Subtitle"]           = "SER Tools · System Optimization Suite",
        ["Uninstall"]          = "Uninstall",
        ["Memory"]             = "Memory",
        ["DiskClean"]          = "Disk Clean",
        ["Version"]            = "SER Tools v1.0",

        // Uninstall
        ["SearchPlaceholder"]  = "🔍  Search installed apps...",
        ["Refresh"]            = "Refresh",
        ["UninstallSelected"]  = "Uninstall Selected",
        ["Scanning"]           = "Scanning...",
        ["ScanningApps"]       = "Scanning installed apps...",
        ["TotalApps"]          = "{0} apps found",
        ["FilteredApps"]       = "Showing {0} of {1}",
        ["Publisher"]          = "Publisher",
        ["InstallDate"]        = "Installed",
        ["Size"]               = "Size",
        ["VersionCol"]         = "Version",
        ["ConfirmUninstall"]   = "Confirm Uninstall",
        ["ConfirmUninstallMsg"]= "Are you sure you want to uninstall \"{0}\"?\n\nThis will launch the app's uninstaller and scan for leftovers after completion.",
        ["Uninstall"]          = "Uninstall",
        ["Cancel"]             = "Cancel",
        ["StartingUninstall"]  = "Launching uninstaller for \"{0}\"...",
        ["UninstallComplete"]  = "Uninstaller finished. Scanning for leftovers...",
        ["UninstallError"]     = "Uninstall error: {0}",
        ["NoUninstallEntry"]   = "This app has no registered uninstaller.",
        ["NoLeftovers"]        = "Uninstall complete. No leftover files or registry entries found.",
        ["LeftoverTitle"]      = "\"{0}\" Uninstall Leftovers",
        ["RegLeftovers"]       = "Registry Leftovers ({0})",
        ["FileLeftovers"]      = "File/Folder Leftovers ({0})",
        ["DeleteSelected"]     = "Delete Selected",
        ["Skip"]               = "Skip",
        ["CleaningLeftovers"]  = "Cleaning leftovers...",
        ["CleanedLeftovers"]   = "Cleaned {0} leftover items.",
        ["CleanedWithFailures"]= "Cleaned {0} items, {1} failed (may be in use or need higher privileges).",
        ["RegItem"]            = "Registry Key",
        ["UninstallEntry"]     = "Uninstall Entry",
        ["EmptyFolder"]        = "Empty folder",

        // Memory
        ["GettingMemory"]      = "Getting memory info...",
        ["OptimizeMemory"]     = "⚡ Optimize Memory Now",
        ["Optimizing"]         = "Optimizing memory...",
        ["Optimized"]          = "Processed {0} processes, freed ~{1} memory",
        ["TopProcesses"]       = "Top Memory Consumers",
        ["ProcessName"]        = "Process",
        ["MemUsage"]           = "Memory",

        // DiskClean
        ["ReleasableSpace"]    = "Releasable: --",
        ["Rescan"]             = "Rescan",
        ["CleanAll"]           = "Clean All",
        ["ConfirmClean"]       = "Confirm Clean",
        ["ConfirmCleanMsg"]    = "Will clean {0} items, freeing ~{1}.\n\nContinue?",
        ["Clean"]              = "Clean",
        ["ScanningDisk"]       = "Scanning for cleanable files...",
        ["Scanned"]            = "Scanned: {0}",
        ["ScanComplete"]       = "Scan complete.",
        ["Cleaning"]           = "Cleaning: {0} ...",
        ["CleanDone"]          = "Cleaning complete.",
        ["Released"]           = "Freed: {0}",
        ["CatTempFiles"]       = "Windows Temp Files",
        ["CatTempFilesDesc"]   = "%TEMP%, C:\\Windows\\Temp",
        ["CatUpdateCache"]     = "Windows Update Cache",
        ["CatUpdateCacheDesc"] = "SoftwareDistribution\\Download",
        ["CatThumbnails"]      = "Thumbnail Cache",
        ["CatThumbnailsDesc"]  = "Explorer thumbnails",
        ["CatBrowserCache"]    = "Browser Cache (Edge/Chrome)",
        ["CatBrowserCacheDesc"]= "Browser temporary files",
        ["CatRecycleBin"]      = "Recycle Bin",
        ["CatRecycleBinDesc"]  = "All drives",
        ["CatCrashDump"]       = "Crash Dumps",
        ["CatCrashDumpDesc"]   = "Minidump, MEMORY.DMP",
        ["CatRecent"]          = "Recent Items",
        ["CatRecentDesc"]      = "Recent shortcuts",

        // Settings
        ["Settings"]           = "Settings",
        ["AppDirectory"]       = "App Directory",
        ["OpenFolder"]         = "Open Folder",
        ["ThemeMode"]          = "Theme Mode",
        ["ThemeSystem"]        = "Follow System",
        ["ThemeLight"]         = "Light",
        ["ThemeDark"]          = "Dark",
        ["Language"]           = "Language",
        ["LangChinese"]        = "中文",
        ["LangEnglish"]        = "English",
        ["LanguageHint"]       = "Restart required after changing language",
        ["Donate"]             = "Donate",
        ["Delete"]             = "Delete",
        ["ConfirmDeleteTitle"] = "Confirm Delete",
        ["ConfirmDeleteMsg"]   = "Are you sure you want to delete SER Tools?\n\nThis will permanently remove the application file.",
        ["Deleted"]            = "Delete",
        ["OK"]                 = "OK",
        ["Error"]              = "Error",
        ["Info"]               = "Info",
        ["LeftoverCleaned"]    = "Leftover cleanup complete.",
    };
}
