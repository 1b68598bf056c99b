/*
 * Defines an Avalonia window whose constructor builds its content by loading the matching XAML
 * markup at runtime.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Windows;

public sealed class DecodeMediaTags : Window
{
    public DecodeMediaTags() => InitializeComponent();
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
