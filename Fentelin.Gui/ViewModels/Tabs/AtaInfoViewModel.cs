/*
 * Shows an image's decoded identify block and lets the user save it as raw bytes or as text. The
 * constructor reads the ATA tag first and falls back to the ATAPI one. It keeps whichever bytes it
 * got for the binary save, while the text save writes the string already decoded. The MCPT
 * properties are fixed values, so that section never shows.
 */
using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Decoders.ATA;
using Fentelin.Gui.Core;
using CoreStrings = Fentelin.Localization.Core;

namespace Fentelin.Gui.ViewModels.Tabs;

/// <summary>
/// The ATA tab: the image's ATA IDENTIFY DEVICE, or else ATAPI IDENTIFY PACKET DEVICE, decoded. Images hold no
/// Media Card Pass Through data, so the MCPT part stays hidden.
/// </summary>
public sealed partial class AtaInfoViewModel : ObservableObject
{
    readonly byte[]? _identify;
    readonly Window  _view;

    public AtaInfoViewModel(IMediaImage image, Window view)
    {
        _view     = view;
        _identify = image.ReadMediaTag(MediaTagType.AtaIdentify);
        // True whenever the ATA tag is missing, even if the ATAPI tag is missing too; in that case
        // the heading reads ATAPI and _identify stays null.
        bool atapi = _identify is null;

        if(atapi) _identify = image.ReadMediaTag(MediaTagType.AtapiIdentify);

        AtaOrAtapiText  = atapi ? "ATAPI IDENTIFY PACKET DEVICE" : "ATA IDENTIFY DEVICE";
        AtaIdentifyText = Identify.Prettify(_identify) ?? "";
    }

    public string AtaOrAtapiText  { get; }
    public string AtaIdentifyText { get; }

    public bool   AtaMcptVisible                => false;
    public bool   AtaMcptChecked                => false;
    public bool   AtaMcptWriteProtectionChecked => false;
    public string AtaMcptText                   => "";
    public string AtaMcptSpecificDataText       => "";

    public string AtaMcptLabel                => CoreStrings.Device_supports_MCPT_Command_Set;
    public string AtaMcptWriteProtectionLabel => CoreStrings.Media_card_is_write_protected;
    public string SaveAtaBinaryLabel          => "Save binary to file";
    public string SaveAtaTextLabel            => "Save text to file";

    /// <summary>
    /// With neither tag present, an empty array is saved.
    /// </summary>
    [RelayCommand]
    Task SaveAtaBinary() => FileDialogs.SaveBinary(_view, _identify ?? []);

    [RelayCommand]
    Task SaveAtaText() => FileDialogs.SaveText(_view, AtaIdentifyText);
}
