using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Decoders.DVD;
using Fentelin.Gui.Core;
using Strings = Fentelin.Localization.Core;

namespace Fentelin.Gui.ViewModels.Tabs;

/// <summary>The DVD tab: PFI and copyright information decoded, and the DVD tags saved on demand.</summary>
public sealed partial class DvdInfoViewModel : ObservableObject
{
    readonly IMediaImage _image;
    readonly Window      _view;

    public DvdInfoViewModel(IMediaImage image, Window view)
    {
        _image = image;
        _view  = view;

        // A missing tag leaves the text null; DMI, BCA, AACS and the HD DVD CMI are never decoded
        // here, only saved.
        DvdPfiText = image.ReadMediaTag(MediaTagType.DvdPfi) is { } pfi ? PFI.Prettify(pfi) : null;
        DvdCmiText = image.ReadMediaTag(MediaTagType.DvdCmi) is { } cmi ? CSS_CPRM.Prettify(cmi) : null;
    }

    public string? DvdPfiText { get; }
    public string? DvdCmiText { get; }

    public bool SaveDvdPfiVisible   => Has(MediaTagType.DvdPfi);
    public bool SaveDvdDmiVisible   => Has(MediaTagType.DvdDmi);
    public bool SaveDvdCmiVisible   => Has(MediaTagType.DvdCmi);
    public bool SaveHdDvdCmiVisible => Has(MediaTagType.HdDvdCmi);
    public bool SaveDvdBcaVisible   => Has(MediaTagType.DvdBca);
    public bool SaveDvdAacsVisible  => Has(MediaTagType.DvdAacs);

    public string SaveDvdPfiLabel   => "Save Physical Format Information";
    public string SaveDvdDmiLabel   => "Save Disc Manufacturing Information";
    public string SaveDvdCmiLabel   => "Save Copyright Management Information";
    public string SaveHdDvdCmiLabel => Strings.Lead_In_CMI;
    public string SaveDvdBcaLabel   => "Save Burst Cutting Area";
    public string SaveDvdAacsLabel  => "Save AACS information";

    /// <summary>
    /// Checks the advertised tag list without reading any data, so a listed tag can still read back
    /// null when saved.
    /// </summary>
    bool Has(MediaTagType tag) => _image.Info.ReadableMediaTags.Contains(tag);

    /// <summary>
    /// When the read returns null, the task completes without opening a dialog, so a visible button
    /// may do nothing.
    /// </summary>
    Task Save(MediaTagType tag) => _image.ReadMediaTag(tag) is { } data ? FileDialogs.SaveBinary(_view, data)
                                                                         : Task.CompletedTask;

    [RelayCommand]
    Task SaveDvdPfi() => Save(MediaTagType.DvdPfi);

    [RelayCommand]
    Task SaveDvdDmi() => Save(MediaTagType.DvdDmi);

    [RelayCommand]
    Task SaveDvdCmi() => Save(MediaTagType.DvdCmi);

    [RelayCommand]
    Task SaveHdDvdCmi() => Save(MediaTagType.HdDvdCmi);

    [RelayCommand]
    Task SaveDvdBca() => Save(MediaTagType.DvdBca);

    [RelayCommand]
    Task SaveDvdAacs() => Save(MediaTagType.DvdAacs);
}
