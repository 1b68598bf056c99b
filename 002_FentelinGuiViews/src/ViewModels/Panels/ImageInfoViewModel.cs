using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Panels;

public sealed partial class ImageInfoViewModel : ObservableObject
{
    readonly Window      _view;
    readonly IMediaImage _image;

    public ImageInfoViewModel(string imagePath, IFilter filter, IMediaImage image, Window view)
    {
        _view  = view;
        _image = image;
    }
}
