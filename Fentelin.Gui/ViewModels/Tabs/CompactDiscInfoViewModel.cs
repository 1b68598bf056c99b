/*
 * Decodes an image's CD tags into display texts, parses its MCN and per-track ISRC tags, and saves
 * raw tags on request. Everything shown is computed once in the constructor. The save commands
 * read their tag from the image again at click time instead of keeping the bytes. The constructor
 * also picks the opening page from which decoded texts, and whether the miscellaneous section,
 * ended up non-null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Decoders.CD;
using Fentelin.Gui.Core;
using Session = Fentelin.Decoders.CD.Session;
using Strings = Fentelin.Localization.Core;

namespace Fentelin.Gui.ViewModels.Tabs;

/// <summary>A track and its ISRC, a row of the ISRC list.</summary>
public sealed record TrackIsrc(int Track, string ISRC);

/// <summary>
/// The Compact Disc tab: the image's CD tags decoded, its MCN and ISRCs, and the raw tags saved on demand. The
/// MCN tag holds the 13 ASCII digits; the ISRC tag is ASCII text, one line per track: the track number, a space and
/// the track's 12-character ISRC ("1 USABC1234567").
/// </summary>
public sealed partial class CompactDiscInfoViewModel : ObservableObject
{
    readonly IMediaImage _image;
    readonly Window      _view;

    public CompactDiscInfoViewModel(IMediaImage image, Window view)
    {
        _image = image;
        _view  = view;

        // Each text is null when the tag is missing or its decoder returns null; those nulls later
        // decide SelectedPageIndex.
        CdInformationText = Decode(MediaTagType.CdDiscInformation, DiscInformation.Prettify);
        CdTocText         = Decode(MediaTagType.CdToc, TOC.Prettify);
        CdFullTocText     = Decode(MediaTagType.CdFullToc, FullTOC.Prettify);
        CdSessionText     = Decode(MediaTagType.CdSessionInfo, Session.Prettify);
        CdTextText        = Decode(MediaTagType.CdText, CDTextOnLeadIn.Prettify);
        CdAtipText        = Decode(MediaTagType.CdAtip, ATIP.Prettify);

        byte[]? mcn = image.ReadMediaTag(MediaTagType.CdMcn);
        // Trims NUL padding, spaces and line ends from both ends; a tag that is all padding yields
        // an empty string, which counts as no MCN below.
        McnText = mcn is null ? null : Encoding.ASCII.GetString(mcn).Trim('\0', ' ', '\r', '\n');

        byte[]? isrc = image.ReadMediaTag(MediaTagType.CdIsrc);

        // Lines are split on '\n' only; a trailing '\r' is then removed by TrimEntries on the
        // fields.
        if(isrc != null)
            foreach(string line in Encoding.ASCII.GetString(isrc).Split('\n', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = line.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

                // A line with other than exactly two fields, or with a non-numeric first field, is
                // dropped silently, so "7 X Y" or "A B" adds no row; the ISRC text itself is not
                // checked.
                if(fields.Length == 2 && int.TryParse(fields[0], out int track))
                    IsrcList.Add(new TrackIsrc(track, fields[1]));
            }

        // Only checks that the image lists PMA as readable; the PMA bytes are not read or decoded
        // here.
        CdPmaVisible         = image.Info.ReadableMediaTags.Contains(MediaTagType.CdPma);
        MiscellaneousVisible = !string.IsNullOrEmpty(McnText) || IsrcList.Count > 0 || CdPmaVisible;

        // Index of the first non-null entry in this order, with the miscellaneous page standing in
        // as "" when it is visible; for example, only TOC and ATIP present gives 1, and nothing at
        // all gives -1.
        SelectedPageIndex = Array.FindIndex(new[]
        {
            CdInformationText, CdTocText, CdFullTocText, CdSessionText, CdTextText, CdAtipText,
            MiscellaneousVisible ? "" : null
        }, text => text != null);
    }

    public string?         CdInformationText    { get; }
    public string?         CdTocText            { get; }
    public string?         CdFullTocText        { get; }
    public string?         CdSessionText        { get; }
    public string?         CdTextText           { get; }
    public string?         CdAtipText           { get; }
    public string?         McnText              { get; }
    public List<TrackIsrc> IsrcList             { get; } = [];
    public bool            CdPmaVisible         { get; }
    public bool            MiscellaneousVisible { get; }

    /// <summary>The page the tab opens on: the first one the image's tags fill.</summary>
    public int SelectedPageIndex { get; }

    public string CdInformationLabel     => Strings.Standard_Disc_Information;
    public string CdTocLabel             => "TOC";
    public string CdFullTocLabel         => Strings.Raw_TOC;
    public string CdSessionLabel         => Strings.Session_information;
    public string CdTextLabel            => Strings.CD_TEXT_on_Lead_In;
    public string CdAtipLabel            => "ATIP";
    public string MiscellaneousLabel     => "Miscellaneous";
    public string McnLabel               => Strings.MCN;
    /// <summary>
    /// The ISRC count is formatted into the localized caption each time it is read.
    /// </summary>
    public string IsrCsLabel             => string.Format(Strings.Tracks_0_ISRC, IsrcList.Count);
    public string TrackLabel             => Strings.Title_Track;
    public string ISRCLabel              => "ISRC";
    public string SaveCdInformationLabel => "Save READ DISC INFORMATION response";
    public string SaveCdTocLabel         => "Save READ TOC response";
    public string SaveCdFullTocLabel     => "Save READ RAW TOC response";
    public string SaveCdSessionLabel     => "Save READ SESSION response";
    public string SaveCdTextLabel        => "Save Lead-In CD-TEXT";
    public string SaveCdAtipLabel        => "Save READ ATIP response";
    public string SaveCdPmaLabel         => "Save READ PMA response";

    /// <summary>
    /// Reads the tag from the image on every call; only the constructor uses it.
    /// </summary>
    string? Decode(MediaTagType tag, Func<byte[], string?> prettify) =>
        _image.ReadMediaTag(tag) is { } data ? prettify(data) : null;

    /// <summary>
    /// A tag that reads back null completes at once without opening a dialog.
    /// </summary>
    Task Save(MediaTagType tag) => _image.ReadMediaTag(tag) is { } data ? FileDialogs.SaveBinary(_view, data)
                                                                         : Task.CompletedTask;

    [RelayCommand]
    Task SaveCdInformation() => Save(MediaTagType.CdDiscInformation);

    [RelayCommand]
    Task SaveCdToc() => Save(MediaTagType.CdToc);

    [RelayCommand]
    Task SaveCdFullToc() => Save(MediaTagType.CdFullToc);

    [RelayCommand]
    Task SaveCdSession() => Save(MediaTagType.CdSessionInfo);

    [RelayCommand]
    Task SaveCdText() => Save(MediaTagType.CdText);

    [RelayCommand]
    Task SaveCdAtip() => Save(MediaTagType.CdAtip);

    [RelayCommand]
    Task SaveCdPma() => Save(MediaTagType.CdPma);
}
