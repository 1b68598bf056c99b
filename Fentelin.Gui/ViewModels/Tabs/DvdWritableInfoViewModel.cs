/*
 * Decodes the three DVD-RAM structures of an image and offers sixteen writable DVD, DVD+ and HD
 * DVD tags for saving as raw bytes. The constructor only decodes; every other tag is neither read
 * nor decoded until its save command runs. Button visibility asks the image's readable tag list,
 * and Save reads the tag again, so the two can disagree if a listed tag yields no data.
 */
using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Decoders.DVD;
using Fentelin.Gui.Core;
using Strings = Fentelin.Localization.Core;

namespace Fentelin.Gui.ViewModels.Tabs;

/// <summary>
/// The writable DVD tab: DVD-RAM DDS, cartridge status and spare area decoded, and every writable DVD tag the image
/// holds saved on demand.
/// </summary>
public sealed partial class DvdWritableInfoViewModel : ObservableObject
{
    /// <summary>
    /// Kept so that Save can read tags lazily and Has can check them after construction.
    /// </summary>
    readonly IMediaImage _image;
    readonly Window      _view;

    public DvdWritableInfoViewModel(IMediaImage image, Window view)
    {
        _image = image;
        _view  = view;

        // Each decoded text is null when its tag reads back null, and also when the decoder
        // returns null.
        DvdRamDdsText = image.ReadMediaTag(MediaTagType.DvdRamDds) is { } dds ? DDS.Prettify(dds) : null;

        // A tag that is present but cannot be decoded still shows a save button, while its text
        // stays null.
        DvdRamCartridgeStatusText = image.ReadMediaTag(MediaTagType.DvdRamCartridgeStatus) is { } status
                                        ? Cartridge.Prettify(status)
                                        : null;

        DvdRamSpareAreaInformationText = image.ReadMediaTag(MediaTagType.DvdRamSpareArea) is { } spare
                                             ? Spare.Prettify(spare)
                                             : null;
    }

    /// <summary>
    /// Only these three tags get a decoded text; the other thirteen tags in this class are
    /// save-only.
    /// </summary>
    public string? DvdRamDdsText                  { get; }
    public string? DvdRamCartridgeStatusText      { get; }
    public string? DvdRamSpareAreaInformationText { get; }

    public string DvdRamDdsLabel                  => "Disc Definition Structure";
    public string DvdRamCartridgeStatusLabel      => "Cartridge Status";
    public string DvdRamSpareAreaInformationLabel => "Spare Area Information";

    /// <summary>
    /// Each flag calls Has when the view reads it, so it reflects the image's tag list at that
    /// moment rather than a cached value.
    /// </summary>
    public bool SaveDvdRamDdsVisible                     => Has(MediaTagType.DvdRamDds);
    public bool SaveDvdRamCartridgeStatusVisible         => Has(MediaTagType.DvdRamCartridgeStatus);
    public bool SaveDvdRamSpareAreaInformationVisible    => Has(MediaTagType.DvdRamSpareArea);
    /// <summary>
    /// The tags from here on have no decoder in this class, so their buttons are the only output
    /// the tab gives for them.
    /// </summary>
    public bool SaveLastBorderOutRmdVisible              => Has(MediaTagType.DvdRLastBorderOutRmd);
    public bool SaveDvdPreRecordedInfoVisible            => Has(MediaTagType.DvdRPreRecordedInfo);
    public bool SaveDvdrMediaIdentifierVisible           => Has(MediaTagType.DvdRMediaIdentifier);
    public bool SaveDvdrPhysicalInformationVisible       => Has(MediaTagType.DvdRPhysicalInformation);
    public bool SaveHddvdrMediumStatusVisible            => Has(MediaTagType.HdDvdRMediumStatus);
    public bool SaveHddvdrLastRmdVisible                 => Has(MediaTagType.HdDvdRLastRmd);
    public bool SaveDvdrLayerCapacityVisible             => Has(MediaTagType.DvdRLayerCapacity);
    public bool SaveDvdrDlMiddleZoneStartVisible         => Has(MediaTagType.DvdRDlMiddleZoneStart);
    public bool SaveDvdrDlJumpIntervalSizeVisible        => Has(MediaTagType.DvdRDlJumpIntervalSize);
    public bool SaveDvdrDlManualLayerJumpStartLbaVisible => Has(MediaTagType.DvdRDlManualLayerJumpStartLba);
    public bool SaveDvdrDlRemapAnchorPointVisible        => Has(MediaTagType.DvdRDlRemapAnchorPoint);
    public bool SaveDvdPlusAdipVisible                   => Has(MediaTagType.DvdPlusAdip);
    public bool SaveDvdPlusDcbVisible                    => Has(MediaTagType.DvdPlusDcb);

    public string SaveDvdRamDdsLabel                     => "Save Disc Definition Structure";
    public string SaveDvdRamCartridgeStatusLabel         => "Save Cartridge Status";
    public string SaveDvdRamSpareAreaInformationLabel    => "Save Spare Area Information";
    public string SaveLastBorderOutRmdLabel              => "Save Last Border-Out RMD";
    /// <summary>
    /// Three of these labels come from the localized strings; the rest are fixed English text.
    /// </summary>
    public string SaveDvdPreRecordedInfoLabel            => Strings.DVD_RW_Pre_Recorded_Information;
    public string SaveDvdrMediaIdentifierLabel           => "Save DVD-R(W) Media Identifier";
    public string SaveDvdrPhysicalInformationLabel       => Strings.DVD_RW_PFI;
    public string SaveHddvdrMediumStatusLabel            => Strings.Medium_Status;
    public string SaveHddvdrLastRmdLabel                 => "Save HD DVD-R Last RMD";
    public string SaveDvdrLayerCapacityLabel             => "Save Layer Capacity";
    public string SaveDvdrDlMiddleZoneStartLabel         => "Save Middle Zone start";
    public string SaveDvdrDlJumpIntervalSizeLabel        => "Save Jump Interval size";
    public string SaveDvdrDlManualLayerJumpStartLbaLabel => "Save Manual Layer Jump start LBA";
    public string SaveDvdrDlRemapAnchorPointLabel        => "Save Remap Anchor Point";
    public string SaveDvdPlusAdipLabel                   => "Save ADIP";
    public string SaveDvdPlusDcbLabel                    => "Save Disc Control Blocks";

    /// <summary>
    /// A tag counts as present when it is listed; no data is read.
    /// </summary>
    bool Has(MediaTagType tag) => _image.Info.ReadableMediaTags.Contains(tag);

    /// <summary>
    /// Reads the bytes at click time; a null read completes without a dialog, so nothing is written
    /// and no error is shown.
    /// </summary>
    Task Save(MediaTagType tag) => _image.ReadMediaTag(tag) is { } data ? FileDialogs.SaveBinary(_view, data)
                                                                         : Task.CompletedTask;

    /// <summary>
    /// Every command below maps its button to one tag and defers to Save, so adding a tag takes a
    /// Visible flag, a label and a command named alike.
    /// </summary>
    [RelayCommand]
    Task SaveDvdRamDds() => Save(MediaTagType.DvdRamDds);

    [RelayCommand]
    Task SaveDvdRamCartridgeStatus() => Save(MediaTagType.DvdRamCartridgeStatus);

    [RelayCommand]
    Task SaveDvdRamSpareAreaInformation() => Save(MediaTagType.DvdRamSpareArea);

    [RelayCommand]
    Task SaveLastBorderOutRmd() => Save(MediaTagType.DvdRLastBorderOutRmd);

    [RelayCommand]
    Task SaveDvdPreRecordedInfo() => Save(MediaTagType.DvdRPreRecordedInfo);

    [RelayCommand]
    Task SaveDvdrMediaIdentifier() => Save(MediaTagType.DvdRMediaIdentifier);

    [RelayCommand]
    Task SaveDvdrPhysicalInformation() => Save(MediaTagType.DvdRPhysicalInformation);

    [RelayCommand]
    Task SaveHddvdrMediumStatus() => Save(MediaTagType.HdDvdRMediumStatus);

    [RelayCommand]
    Task SaveHddvdrLastRmd() => Save(MediaTagType.HdDvdRLastRmd);

    [RelayCommand]
    Task SaveDvdrLayerCapacity() => Save(MediaTagType.DvdRLayerCapacity);

    [RelayCommand]
    Task SaveDvdrDlMiddleZoneStart() => Save(MediaTagType.DvdRDlMiddleZoneStart);

    [RelayCommand]
    Task SaveDvdrDlJumpIntervalSize() => Save(MediaTagType.DvdRDlJumpIntervalSize);

    /// <summary>
    /// Each dual-layer tag has its own Visible flag and command, so any subset of the four can
    /// show.
    /// </summary>
    [RelayCommand]
    Task SaveDvdrDlManualLayerJumpStartLba() => Save(MediaTagType.DvdRDlManualLayerJumpStartLba);

    [RelayCommand]
    Task SaveDvdrDlRemapAnchorPoint() => Save(MediaTagType.DvdRDlRemapAnchorPoint);

    [RelayCommand]
    Task SaveDvdPlusAdip() => Save(MediaTagType.DvdPlusAdip);

    [RelayCommand]
    Task SaveDvdPlusDcb() => Save(MediaTagType.DvdPlusDcb);
}
