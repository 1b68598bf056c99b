/*
 * Backs the decode-media-tags window. The constructor reads every tag the image reports as
 * readable, once, and keeps only those whose data came back. Choosing a tag in the list fills a
 * hex dump and, through the static Decode switch, a decoded text. The decoded tab shows only when
 * that text is non-empty, and the selection falls back to the hex tab otherwise. Decode maps each
 * tag type to its decoder; some tag types share one decoder, such as ATA and ATAPI identify, or
 * DVD and Xbox PFI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Fentelin.Decoders.Bluray;
using Fentelin.Decoders.SCSI.MMC;
using Fentelin.Gui.Core;
using Mmc = Fentelin.Decoders.MMC;
using Sd = Fentelin.Decoders.SecureDigital;

namespace Fentelin.Gui.ViewModels.Windows;

/// <summary>One of the image's media tags, as the tag list shows it.</summary>
public sealed record MediaTagItem(MediaTagType Tag, byte[] Data)
{
    /// <summary>
    /// The list shows the enum member's name as it stands.
    /// </summary>
    public string Name => Tag.ToString();
}

/// <summary>Decode media tags: the chosen tag in hex, and decoded where a decoder exists.</summary>
public sealed partial class DecodeMediaTagsViewModel : ObservableObject
{
    /// <summary>
    /// The data is read here and held in each item, so choosing a tag later never reads the image
    /// again. A tag whose read returns null becomes null in the Select and is dropped by OfType.
    /// </summary>
    public DecodeMediaTagsViewModel(IMediaImage image, Window view) =>
        TagsList = image.Info.ReadableMediaTags.
                         Select(tag => image.ReadMediaTag(tag) is { } data ? new MediaTagItem(tag, data) : null).
                         OfType<MediaTagItem>().ToList();

    [ObservableProperty]
    MediaTagItem? _selectedTag;

    [ObservableProperty]
    string? _hexViewText;

    [ObservableProperty]
    string? _decodedText;

    [ObservableProperty]
    bool _decodedVisible;

    /// <summary>The shown tab: back to the hex view when the chosen tag has no decoded text to show.</summary>
    [ObservableProperty]
    int _selectedTabIndex;

    public string Title        => "Decode media tags";
    public string TagLabel     => "Media tag";
    public string HexViewLabel => "Hex view";
    public string DecodedLabel => "Decoded";

    public List<MediaTagItem> TagsList { get; }

    /// <summary>
    /// Runs whenever SelectedTag changes, including a change to null. A null selection clears both
    /// texts and hides the decoded tab.
    /// </summary>
    partial void OnSelectedTagChanged(MediaTagItem? value)
    {
        HexViewText    = value is null ? null : HexDump.Print(value.Data);
        DecodedText    = value is null ? null : Decode(value.Tag, value.Data);
        // An empty decoded text counts the same as null: there is nothing to show.
        DecodedVisible = !string.IsNullOrEmpty(DecodedText);

        // Without this, a tab index left on Decoded would stay selected after that tab is hidden.
        if(!DecodedVisible) SelectedTabIndex = 0;

        // Counted once per selection, and only when the chosen tag decoded to some text.
        if(DecodedVisible) Statistics.AddCommand("decode");
    }

    /// <summary>The decoded text of a media tag, or null when no decoder exists for it or its data can't be decoded.</summary>
    public static string? Decode(MediaTagType tag, byte[] data) => tag switch
    {
        MediaTagType.BdDiscInformation => DI.Prettify(data),
        MediaTagType.BdBca             => BCA.Prettify(data),
        MediaTagType.BdDds             => DDS.Prettify(data),
        MediaTagType.BdCartridgeStatus => Cartridge.Prettify(data),
        MediaTagType.BdSpareArea       => Spare.Prettify(data),
        MediaTagType.BdPowResources    => DiscInformation.PrettifyPowResources(data),
        MediaTagType.BdTrackResources  => DiscInformation.PrettifyTrackResources(data),
        MediaTagType.SdCid             => Sd.CID.Prettify(data),
        MediaTagType.SdCsd             => Sd.CSD.Prettify(data),
        MediaTagType.SdOcr             => Sd.OCR.Prettify(data),
        MediaTagType.SdScr             => Sd.SCR.Prettify(data),
        MediaTagType.MmcCid            => Mmc.CID.Prettify(data),
        MediaTagType.MmcCsd            => Mmc.CSD.Prettify(data),
        MediaTagType.MmcOcr            => Mmc.OCR.Prettify(data),
        MediaTagType.MmcExtendedCsd    => Mmc.ExtendedCSD.Prettify(data),
        MediaTagType.AtaIdentify or MediaTagType.AtapiIdentify => Decoders.ATA.Identify.Prettify(data),
        MediaTagType.ScsiInquiry => Decoders.SCSI.Inquiry.Prettify(data),
        MediaTagType.ScsiModeSense6 => Decoders.SCSI.Modes.PrettifyModeSense6(data),
        MediaTagType.ScsiModeSense10 => Decoders.SCSI.Modes.PrettifyModeSense10(data),
        MediaTagType.ScsiEvpd => string.Join(Environment.NewLine,
                                             Decoders.SCSI.EVPD.GetPages(data).Select(Decoders.SCSI.EVPD.Prettify)),
        MediaTagType.MmcConfiguration => Features.Prettify(data),
        MediaTagType.PcmciaCis => Decoders.PCMCIA.CIS.Prettify(data),
        MediaTagType.CdDiscInformation => Decoders.CD.DiscInformation.Prettify(data),
        MediaTagType.CdToc => Decoders.CD.TOC.Prettify(data),
        MediaTagType.CdFullToc => Decoders.CD.FullTOC.Prettify(data),
        MediaTagType.CdSessionInfo => Decoders.CD.Session.Prettify(data),
        MediaTagType.CdText => Decoders.CD.CDTextOnLeadIn.Prettify(data),
        MediaTagType.CdAtip => Decoders.CD.ATIP.Prettify(data),
        MediaTagType.CdPma => Decoders.CD.PMA.Prettify(data),
        MediaTagType.DvdPfi or MediaTagType.XboxPfi => Decoders.DVD.PFI.Prettify(data),
        MediaTagType.DvdCmi => Decoders.DVD.CSS_CPRM.Prettify(data),
        MediaTagType.DvdRamDds => Decoders.DVD.DDS.Prettify(data),
        MediaTagType.DvdRamCartridgeStatus => Decoders.DVD.Cartridge.Prettify(data),
        MediaTagType.DvdRamSpareArea => Decoders.DVD.Spare.Prettify(data),
        MediaTagType.DvdRPreRecordedInfo => Decoders.DVD.PRI.Prettify(data),
        MediaTagType.XboxDmi => Decoders.Xbox.DMI.Prettify(data),
        MediaTagType.XboxSecuritySector => Decoders.Xbox.SS.Prettify(data),
        _ => null
    };
}
