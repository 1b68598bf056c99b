/*
 * Avalonia user control whose content is loaded from its paired XAML on construction.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Tabs;

public sealed class CompactDiscInfo : UserControl
{
    public CompactDiscInfo() => InitializeComponent();

    /// <summary>
    /// Without this load the control would show no content.
    /// </summary>
    void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
