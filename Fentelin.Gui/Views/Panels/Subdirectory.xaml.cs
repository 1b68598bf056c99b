/*
 * Avalonia user control that builds its visual content from associated XAML when constructed.
 */
namespace Fentelin.Gui.Views.Panels;

using Avalonia.Controls;
using Avalonia.Markup.Xaml;

public sealed class Subdirectory : UserControl
{
    public Subdirectory() => InitializeComponent();

    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
