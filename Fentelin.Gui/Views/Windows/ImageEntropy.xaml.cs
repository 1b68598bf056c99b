/*
 * Avalonia window that calls Stop on its ImageEntropyViewModel data context before base closing
 * runs.
 */
using Fentelin.Gui.ViewModels.Windows;
using Avalonia.Controls;

namespace Fentelin.Gui.Views.Windows;

public sealed partial class ImageEntropy : Window
{
    public ImageEntropy() => InitializeComponent();
    protected override void OnClosing(WindowClosingEventArgs e)
    {
        (DataContext as ImageEntropyViewModel)?.Stop();
        base.OnClosing(e);
    }
}
