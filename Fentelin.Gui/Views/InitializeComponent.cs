/*
 * Gives three partial view classes, each in its own namespace, a method that loads the class's
 * markup into that instance through AvaloniaXamlLoader.
 */
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Panels
{
    public sealed partial class ImageInfo
    {
        void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}

namespace Fentelin.Gui.Views.Windows
{
    public sealed partial class ImageEntropy
    {
        void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}

namespace Fentelin.Gui.Views.Dialogs
{
    public sealed partial class SettingsDialog
    {
        void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
