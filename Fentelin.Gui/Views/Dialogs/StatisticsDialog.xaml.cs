/*
 * Avalonia window that builds its content by loading its XAML markup when constructed.
 */
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Dialogs
{
    public sealed class StatisticsDialog : Avalonia.Controls.Window
    {
        public StatisticsDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
