using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;

namespace Fentelin.Gui.Views.Panels;

public sealed class FileSystem : UserControl
{
    public FileSystem()
    {
        // Loads the controls and bindings from FileSystem.xaml; without this the panel shows
        // nothing.
        InitializeComponent();
    }

    void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
