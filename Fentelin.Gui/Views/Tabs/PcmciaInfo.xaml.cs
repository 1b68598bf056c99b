using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Tabs;

/// <summary>Shows the PCMCIA Card Information Structure; its DataContext comes from the image information panel.</summary>
public sealed class PcmciaInfo : UserControl
{
    public PcmciaInfo() => AvaloniaXamlLoader.Load(this);
}
