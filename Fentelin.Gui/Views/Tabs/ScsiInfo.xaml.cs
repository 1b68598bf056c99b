using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Tabs;

/// <summary>Shows the SCSI information returned by the device.</summary>
public sealed class ScsiInfo : UserControl
{
    /// <summary>Initializes a new instance of the <see cref="ScsiInfo" /> class.</summary>
    public ScsiInfo() => InitializeComponent();

    /// <summary>Load the XAML markup into the control.</summary>
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
