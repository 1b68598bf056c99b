using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Dialogs;

/// <summary>Plugins dialog</summary>
public sealed class PluginsDialog : Window
{
    /// <summary>Initializes a new instance of the <see cref="PluginsDialog" /> class</summary>
    public PluginsDialog()
    {
        // Neither this class nor its markup sets DataContext; every binding needs one assigned.
        InitializeComponent();
    }

    /// <summary>
    /// Loads the markup whose x:Class names this type.
    /// </summary>
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
