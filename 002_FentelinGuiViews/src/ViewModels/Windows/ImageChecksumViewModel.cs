using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Windows;

// Placeholder: its issue brings the whole view model.
public sealed partial class ImageChecksumViewModel(IMediaImage image, Window view) : ObservableObject
{
    /// <summary>Stops the running work.</summary>
    public void Stop() {}
}
