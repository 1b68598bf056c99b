/*
 * Avalonia user control that builds its content from the XAML markup tied to this class when it is
 * constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Panels;

public sealed class FileSystem : UserControl
{
    public FileSystem()
    {
        InitializeComponent();
    }

    void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
