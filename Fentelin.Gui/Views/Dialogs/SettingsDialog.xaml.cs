using Avalonia.Controls;

namespace Fentelin.Gui.Views.Dialogs;

/// <summary>Displays the main application settings.</summary>
public sealed partial class SettingsDialog : Window
{
    /// <summary>Initializes a new instance of the <see cref="Fentelin.Gui.Views.Dialogs.SettingsDialog" /> class.</summary>
    public SettingsDialog() => InitializeComponent();
}
