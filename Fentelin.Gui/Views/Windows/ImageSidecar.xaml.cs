using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Fentelin.Gui.ViewModels.Windows;
namespace Fentelin.Gui.Views.Windows;
/// <summary>
/// Sets no DataContext; the opener must supply one with the bound properties.
/// </summary>
public sealed class ImageSidecar : Window
{
    /// <summary>Initializes a new instance of the <see cref="ImageSidecar" /> class.</summary>
    public ImageSidecar() => InitializeComponent();
    void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }

    /// <summary>Stops the view model's work before closing.</summary>
    protected override void OnClosing(WindowClosingEventArgs e)
    {
        (DataContext as ImageSidecarViewModel)?.Stop();
        base.OnClosing(e);
    }
}
