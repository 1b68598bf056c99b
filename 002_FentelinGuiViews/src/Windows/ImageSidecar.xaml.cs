using Avalonia.Controls;
using Avalonia.Markup.Xaml;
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
}
