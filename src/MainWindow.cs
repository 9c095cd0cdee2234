/*
 * Builds the single window in code as a scrolling stack: a title, sections for memory, recycle bin
 * and settings, then a version line. Each section's button runs its helper work on a pool thread
 * through Task.Run and writes the outcome into a TextBlock after the await. Settings are written
 * to AppConfig and saved at once. A theme change takes effect right away through ApplyTheme on the
 * root, while a language change only reveals a hint, because texts already built keep their
 * language.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SERTools.Helpers;

namespace SERTools;

/// <summary>
/// The one window, its parts stacked in a scrolling panel. Every visible text comes from Strings;
/// the work of each part is done by a plain class in SERTools.Helpers.
/// </summary>
public sealed class MainWindow : Window
{
    private readonly StackPanel _panel = new() { Spacing = 8, Padding = new Thickness(24) };
    private readonly ScrollViewer _root;

    public MainWindow()
    {
        Title = Strings.Get("Subtitle");
        _root = new ScrollViewer { Content = _panel };
        Content = _root;
        // Must come after _root is assigned, since ApplyTheme writes to it; setting the theme on
        // the root lets every child inherit it.
        ApplyTheme();

        _panel.Children.Add(new TextBlock { Text = Strings.Get("Title"), FontSize = 28 });
        _panel.Children.Add(new TextBlock { Text = Strings.Get("Subtitle"), Opacity = 0.7 });
        AddMemory();
        AddRecycleBin();
        AddSettings();
        _panel.Children.Add(new TextBlock { Text = Strings.Get("Version"), Opacity = 0.5 });
    }

    private void AddHeader(string key) =>
        _panel.Children.Add(new TextBlock { Text = Strings.Get(key), FontSize = 20, Margin = new Thickness(0, 16, 0, 0) });

    private void AddMemory()
    {
        AddHeader("Memory");
        var status = new TextBlock();
        var result = new TextBlock();
        var optimize = new Button { Content = Strings.Get("OptimizeMemory") };
        // Shows a placeholder, reads the status off the UI thread, then formats it; a load of 42
        // with 1536 of 2048 bytes used reads as 42% · 1.5 KB / 2.0 KB.
        async Task ShowStatus()
        {
            status.Text = Strings.Get("GettingMemory");
            var (load, used, total) = await Task.Run(MemoryOptimizer.GetStatus);
            status.Text = $"{load}% · {MemoryOptimizer.FormatSize(used)} / {MemoryOptimizer.FormatSize(total)}";
        }
        optimize.Click += async (_, _) =>
        {
            // Disabled while trimming runs so another click cannot start a second pass; the status
            // is read again afterwards to show the new usage.
            optimize.IsEnabled = false;
            result.Text = Strings.Get("Optimizing");
            var (count, freed) = await Task.Run(MemoryOptimizer.Optimize);
            result.Text = Strings.Get("Optimized", count, MemoryOptimizer.FormatSize(freed));
            await ShowStatus();
            optimize.IsEnabled = true;
        };
        _panel.Children.Add(status);
        _panel.Children.Add(optimize);
        _panel.Children.Add(result);
        // A constructor cannot await, so the first status read is started and left to finish after
        // the window appears.
        _ = ShowStatus();
    }

    private void AddRecycleBin()
    {
        AddHeader("CatRecycleBin");
        var result = new TextBlock();
        var clean = new Button { Content = Strings.Get("Clean") };
        clean.Click += async (_, _) =>
        {
            result.Text = Strings.Get("Cleaning", Strings.Get("CatRecycleBin"));
            // An already empty bin fails the call too, so the outcome is not shown as an error.
            await Task.Run(RecycleBin.Empty);
            result.Text = Strings.Get("CleanDone");
        };
        _panel.Children.Add(new TextBlock { Text = Strings.Get("CatRecycleBinDesc"), Opacity = 0.7 });
        _panel.Children.Add(clean);
        _panel.Children.Add(result);
    }

    private void AddSettings()
    {
        AddHeader("Settings");
        // SelectedIndex is cast to and from ThemeMode, so the three items must stay in that enum's
        // order.
        var theme = new ComboBox { Header = Strings.Get("ThemeMode"), ItemsSource = new[] { Strings.Get("ThemeSystem"), Strings.Get("ThemeLight"), Strings.Get("ThemeDark") }, SelectedIndex = (int)AppConfig.Theme };
        theme.SelectionChanged += (_, _) =>
        {
            AppConfig.Theme = (ThemeMode)theme.SelectedIndex;
            AppConfig.Save();
            ApplyTheme();
        };
        var hint = new TextBlock { Text = Strings.Get("LanguageHint"), Visibility = Visibility.Collapsed };
        // The same cast is used for Language, so the item order must match that enum's values.
        var lang = new ComboBox { Header = Strings.Get("Language"), ItemsSource = new[] { Strings.Get("LangChinese"), Strings.Get("LangEnglish") }, SelectedIndex = (int)AppConfig.Lang };
        lang.SelectionChanged += (_, _) =>
        {
            AppConfig.Lang = (Language)lang.SelectedIndex;
            AppConfig.Save();
            hint.Visibility = Visibility.Visible;
        };
        _panel.Children.Add(theme);
        _panel.Children.Add(lang);
        _panel.Children.Add(hint);
    }

    // ThemeMode and ElementTheme share their order: System is Default, which follows the Windows
    // app theme, then Light, then Dark.
    private void ApplyTheme() => _root.RequestedTheme = (ElementTheme)AppConfig.Theme;
}
