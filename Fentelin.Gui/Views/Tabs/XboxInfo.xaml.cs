/*
 * Avalonia user control whose contents are built from its XAML markup when it is constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Tabs;

/// <summary>Shows basic Xbox media information</summary>
public sealed class XboxInfo : UserControl
{
    public XboxInfo() => InitializeComponent();

    /// <summary>
    /// Fills this instance from the XAML that belongs to its type.
    /// </summary>
    void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
