/*
 * Decodes an image's PCMCIA Card Information Structure for display and saves its raw bytes on
 * request, using the bytes read at construction.
 */
using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Decoders.PCMCIA;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Tabs;

/// <summary>The PCMCIA tab: the image's Card Information Structure decoded.</summary>
public sealed partial class PcmciaInfoViewModel : ObservableObject
{
    readonly byte[]? _cis;
    readonly Window  _view;

    public PcmciaInfoViewModel(IMediaImage image, Window view)
    {
        _view         = view;
        _cis          = image.ReadMediaTag(MediaTagType.PcmciaCis);
        PcmciaCisText = CIS.Prettify(_cis) ?? "";
    }

    public string PcmciaCisText      { get; }
    public string SavePcmciaCisLabel => "Save PCMCIA CIS to file";

    /// <summary>
    /// With no CIS tag, an empty array is handed to the dialog, so zero bytes are offered for
    /// saving.
    /// </summary>
    [RelayCommand]
    Task SavePcmciaCis() => FileDialogs.SaveBinary(_view, _cis ?? []);
}
