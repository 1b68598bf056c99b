using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Windows;

// Placeholder: its issue brings the whole view model.
public sealed partial class ImageConvertViewModel(IMediaImage image, string imagePath, Window view) : ObservableObject
{

}
