using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Windows;

/// <summary>The main window: menu, the tree of opened images and the selected node's panel.</summary>
public sealed class MainWindow : Window
{
    public MainWindow() => AvaloniaXamlLoader.Load(this);
}
