/*
 * Builds the SD/MMC tab's texts once, at construction. For each card register it reads the
 * matching media tag from the image and runs the matching Prettify. It tries the SecureDigital tag
 * first and falls back to the MultiMediaCard tag only when that yields null. Extended CSD comes
 * only from an MMC tag and SCR only from an SD tag. The first register that decodes picks the page
 * the tab opens on.
 */
using System;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Fentelin.Gui.Core;
using Mmc = Fentelin.Decoders.MMC;
using Sd = Fentelin.Decoders.SecureDigital;

namespace Fentelin.Gui.ViewModels.Tabs;

/// <summary>
/// The SD/MMC tab: the card registers the image holds, decoded as SecureDigital or MultiMediaCard by the tags
/// they come in.
/// </summary>
public sealed partial class SdMmcInfoViewModel : ObservableObject
{
    public SdMmcInfoViewModel(IMediaImage image, Window view)
    {
        CidText = Decode(image, MediaTagType.SdCid, Sd.CID.Prettify) ??
                  Decode(image, MediaTagType.MmcCid, Mmc.CID.Prettify);

        CsdText = Decode(image, MediaTagType.SdCsd, Sd.CSD.Prettify) ??
                  Decode(image, MediaTagType.MmcCsd, Mmc.CSD.Prettify);

        OcrText = Decode(image, MediaTagType.SdOcr, Sd.OCR.Prettify) ??
                  Decode(image, MediaTagType.MmcOcr, Mmc.OCR.Prettify);

        ExtendedCsdText = Decode(image, MediaTagType.MmcExtendedCsd, Mmc.ExtendedCSD.Prettify);
        ScrText         = Decode(image, MediaTagType.SdScr, Sd.SCR.Prettify);

        // FindIndex returns a position in this array, so the array has to list the registers in
        // the same order as the pages for the index to land on the right one. When no register
        // decodes, the index is -1.
        SelectedPageIndex = Array.FindIndex(new[] { CidText, CsdText, OcrText, ExtendedCsdText, ScrText },
                                            text => text != null);
    }

    public string? CidText         { get; }
    public string? CsdText         { get; }
    public string? OcrText         { get; }
    public string? ExtendedCsdText { get; }
    public string? ScrText         { get; }

    /// <summary>The page the tab opens on: the first one the image's tags fill.</summary>
    public int SelectedPageIndex { get; }

    public string CidLabel         => "CID";
    public string CsdLabel         => "CSD";
    public string OcrLabel         => "OCR";
    public string ExtendedCsdLabel => "Extended CSD";
    public string ScrLabel         => "SCR";

    /// <summary>
    /// Returns null both when the image lacks the tag and when the decoder returns null, and either
    /// case lets the ?? chains above fall through to the MMC tag.
    /// </summary>
    static string? Decode(IMediaImage image, MediaTagType tag, Func<byte[], string?> decoder) =>
        image.ReadMediaTag(tag) is { } data ? decoder(data) : null;
}
