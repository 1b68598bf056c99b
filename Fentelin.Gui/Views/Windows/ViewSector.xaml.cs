using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Windows;

/// <summary>Shows one sector of the image in hex; its DataContext comes from the opener.</summary>
public sealed class ViewSector : Window
{
    public ViewSector() => InitializeComponent();

    void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
