using CommunityToolkit.Mvvm.ComponentModel;

namespace Fentelin.Gui.ViewModels.Windows;

public sealed partial class ImageVerifyViewModel : ObservableObject
{
    /// <summary>Stops the running work.</summary>
    public void Stop() {}
}
