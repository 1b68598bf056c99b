using CommunityToolkit.Mvvm.ComponentModel;

namespace Fentelin.Gui.ViewModels.Windows;

public sealed partial class ImageChecksumViewModel : ObservableObject
{
    /// <summary>Stops the running work.</summary>
    public void Stop() {}
}
