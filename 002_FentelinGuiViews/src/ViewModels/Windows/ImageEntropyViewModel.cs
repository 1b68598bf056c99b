using CommunityToolkit.Mvvm.ComponentModel;

namespace Fentelin.Gui.ViewModels.Windows;

public sealed partial class ImageEntropyViewModel : ObservableObject
{
    /// <summary>Stops the running work.</summary>
    public void Stop() {}
}
