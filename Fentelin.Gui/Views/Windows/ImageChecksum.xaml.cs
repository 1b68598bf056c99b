/*
 * Avalonia window that loads its XAML when constructed and, on closing, stops its
 * ImageChecksumViewModel data context.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Fentelin.Gui.ViewModels.Windows;

namespace Fentelin.Gui.Views.Windows;

public sealed class ImageChecksum : Window
{
    public ImageChecksum() => InitializeComponent();

    void InitializeComponent() => AvaloniaXamlLoader.Load(this);

    /// <summary>
    /// A null DataContext or one of another type skips the stop call, and closing still proceeds.
    /// </summary>
    protected override void OnClosing(WindowClosingEventArgs e)
    {
        (DataContext as ImageChecksumViewModel)?.Stop();
        base.OnClosing(e);
    }
}
