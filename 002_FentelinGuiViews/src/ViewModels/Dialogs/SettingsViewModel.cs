using CommunityToolkit.Mvvm.ComponentModel;

namespace Fentelin.Gui.ViewModels.Dialogs;

public sealed partial class SettingsViewModel : ObservableObject {}
