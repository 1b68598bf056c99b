/*
 * Avalonia user control whose constructor builds its content by loading the companion XAML markup
 * at runtime.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Panels;

public sealed class Partition : UserControl
{
    public Partition() => InitializeComponent();

    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
