using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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
    public string Name => Tag.ToString();
}

/// <summary>Decode media tags: the chosen tag in hex, and decoded where a decoder exists.</summary>
public sealed partial class DecodeMediaTagsViewModel : ObservableObject
{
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

    public string Title        => "Decode media tags";
    public string TagLabel     => "Media tag";
    public string HexViewLabel => "Hex view";
    public string DecodedLabel => "Decoded";

    public List<MediaTagItem> TagsList { get; }

    partial void OnSelectedTagChanged(MediaTagItem? value)
    {
        HexViewText    = value is null ? null : Hex(value.Data);
        DecodedText    = value is null ? null : Decode(value.Tag, value.Data);
        DecodedVisible = !string.IsNullOrEmpty(DecodedText);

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
        // The lead adds here the ATA, SCSI, PCMCIA, CD, DVD and Xbox decoders when merging.
        _ => null
    };

    /// <summary>Offset and 16 bytes in hex, one line each (the window is too narrow for more).</summary>
    static string Hex(byte[] data)
    {
        var sb = new StringBuilder();

        for(int offset = 0; offset < data.Length; offset += 16)
        {
            sb.Append($"{offset:X8} ");

            for(int i = offset; i < Math.Min(offset + 16, data.Length); i++)
                sb.Append($" {data[i]:X2}");

            sb.AppendLine();
        }

        return sb.ToString();
    }
}
