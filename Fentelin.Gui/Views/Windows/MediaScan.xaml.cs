/*
 * Window that loads its layout from markup and, when it closes, asks its scan view model to stop.
 */
using Fentelin.Gui.ViewModels.Windows;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Windows;

public sealed class MediaScan : Window
{
    public MediaScan() => InitializeComponent();

    void InitializeComponent() => AvaloniaXamlLoader.Load(this);

    /// <summary>
    /// Stop runs only when DataContext is a MediaScanViewModel; otherwise closing proceeds without
    /// it.
    /// </summary>
    protected override void OnClosing(WindowClosingEventArgs e)
    {
        (DataContext as MediaScanViewModel)?.Stop();

        base.OnClosing(e);
    }
}
