/*
 * Avalonia user control whose constructor loads its XAML layout through AvaloniaXamlLoader.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Tabs;

public sealed class DvdInfo : UserControl
{
    public DvdInfo() => InitializeComponent();

    void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
