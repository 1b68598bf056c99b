/*
 * Window whose entire content comes from its XAML markup, loaded into this instance by the
 * constructor's single call.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Dialogs;

public sealed class LicenseDialog : Window
{
    public LicenseDialog() => InitializeComponent();

    void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
