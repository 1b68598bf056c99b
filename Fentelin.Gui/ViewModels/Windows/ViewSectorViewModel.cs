using CommunityToolkit.Mvvm.ComponentModel;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Windows;

/// <summary>Shows the chosen sector of the image in hex.</summary>
public sealed partial class ViewSectorViewModel : ObservableObject
{
    readonly IMediaImage _image;

    [ObservableProperty]
    string _printHexText = "";

    /// <summary>Null while the box is empty; the last sector stays shown.</summary>
    [ObservableProperty]
    decimal? _sectorNumber;

    public ViewSectorViewModel(IMediaImage image)
    {
        _image = image;
        OnSectorNumberChanged(0);
    }

    public string  Title            => "View sectors";
    public string  SectorLabel      => "Sector";
    public decimal MaximumSector    => _image.Info.Sectors - 1;
    public string  TotalSectorsText => $"of {_image.Info.Sectors}";

    partial void OnSectorNumberChanged(decimal? value)
    {
        if(value is {} sector) PrintHexText = HexDump.Print(_image.ReadSector((ulong)sector));
    }
}
