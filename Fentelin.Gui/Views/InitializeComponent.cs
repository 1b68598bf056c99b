using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Fentelin.Gui.ViewModels.Windows;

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

    public sealed partial class ImageConvert
    {
        /// <summary>
        /// Builds the window in code, in a scroll viewer so that Start and Close stay within reach; its
        /// DataContext comes from the opener. Closing stops the conversion.
        /// </summary>
        public ImageConvert()
        {
            PopulateWindow(this);
            object? content = Content;
            Content = null;
            Content = new ScrollViewer { Content = content };
            Closing += (_, _) => (DataContext as ImageConvertViewModel)?.Stop();
        }
    }
}

namespace Fentelin.Gui.Views.Dialogs
{
    public sealed partial class SettingsDialog
    {
        void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
