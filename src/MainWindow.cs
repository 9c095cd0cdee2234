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

    public MainWindow()
    {
        Title = Strings.Get("Subtitle");
        _panel.Children.Add(new TextBlock { Text = Strings.Get("Title"), FontSize = 28 });
        _panel.Children.Add(new TextBlock { Text = Strings.Get("Subtitle"), Opacity = 0.7 });
        _panel.Children.Add(new TextBlock { Text = Strings.Get("Version"), Opacity = 0.5 });
        Content = new ScrollViewer { Content = _panel };
    }
}
