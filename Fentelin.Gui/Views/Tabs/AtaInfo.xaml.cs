/*
 * Avalonia user control whose constructor builds its content by loading the matching XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Tabs
{
    public sealed class AtaInfo : UserControl
    {
        public AtaInfo()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
