using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Tabs;

/// <summary>Contains Blu-ray information</summary>
public sealed class BlurayInfo : UserControl
{
    /// <summary>Initializes a new instance of the <see cref="BlurayInfo" /> class.</summary>
    public BlurayInfo() => InitializeComponent();

    /// <summary>
    /// Loads the markup whose x:Class names this type; without it the tab stays empty.
    /// </summary>
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
