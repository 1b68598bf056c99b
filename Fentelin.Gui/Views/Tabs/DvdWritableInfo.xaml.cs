using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Tabs;

/// <summary>View of information about writable DVD media</summary>
public sealed class DvdWritableInfo : UserControl
{
    /// <summary>Initializes a new instance of the <see cref="DvdWritableInfo" /> class.</summary>
    public DvdWritableInfo() => AvaloniaXamlLoader.Load(this);
}
