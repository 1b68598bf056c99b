/*
 * Dialog window with no logic of its own; construction loads its layout and controls from the
 * matching XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Fentelin.Gui.Views.Dialogs;

public sealed class Encodings : Window
{
    public Encodings() => InitializeComponent();

    void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
