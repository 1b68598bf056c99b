using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Fentelin.Gui.ViewModels.Windows;

namespace Fentelin.Gui.Views.Windows;

/// <summary>Represents the image verification dialog.</summary>
public sealed class ImageVerify : Window
{
    /// <summary>Initializes a new instance of the <see cref="ImageVerify" /> class.</summary>
    public ImageVerify() => InitializeComponent();

    void InitializeComponent() => AvaloniaXamlLoader.Load(this);

    /// <summary>
    /// Closing the window stops any running check; without an ImageVerifyViewModel context, nothing
    /// is stopped.
    /// </summary>
    protected override void OnClosing(WindowClosingEventArgs e)
    {
        (DataContext as ImageVerifyViewModel)?.Stop();
        base.OnClosing(e);
    }
}
