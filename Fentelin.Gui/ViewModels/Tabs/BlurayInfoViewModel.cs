/*
 * Decodes the Blu-ray structures an image holds and offers each stored structure for saving as raw
 * bytes. The constructor reads every known BD tag once into _tags and skips those the image lacks.
 * The decoded texts, the Visible flags and the save commands all work from that dictionary, so the
 * image is not read again after construction. Raw DFL and PAC are kept for saving only and get no
 * decoded text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Decoders.Bluray;
using Fentelin.Decoders.SCSI.MMC;
using Fentelin.Gui.Core;
using Strings = Fentelin.Localization.Core;

namespace Fentelin.Gui.ViewModels.Tabs;

/// <summary>The Blu-ray tab: the image's BD structures decoded, and a save button for each one it holds.</summary>
public sealed partial class BlurayInfoViewModel : ObservableObject
{
    /// <summary>
    /// Holds only the tags the image returned data for; a key here is what makes a save button
    /// visible and its command usable.
    /// </summary>
    readonly Dictionary<MediaTagType, byte[]> _tags = [];
    readonly Window                           _view;

    public BlurayInfoViewModel(IMediaImage image, Window view)
    {
        _view = view;

        // Nine tags are read; a tag the image lacks leaves no entry rather than a null one.
        foreach(MediaTagType tag in new[]
                {
                    MediaTagType.BdDiscInformation, MediaTagType.BdBca, MediaTagType.BdDds,
                    MediaTagType.BdCartridgeStatus, MediaTagType.BdSpareArea, MediaTagType.BdPowResources,
                    MediaTagType.BdTrackResources, MediaTagType.BdRawDfl, MediaTagType.BdPac
                })
            if(image.ReadMediaTag(tag) is { } data)
                _tags[tag] = data;

        // Each text is null when its tag is absent, and also when the decoder returns null for the
        // bytes, so the text alone does not tell these two cases apart.
        BlurayDiscInformationText      = Decode(MediaTagType.BdDiscInformation, DI.Prettify);
        BlurayBurstCuttingAreaText     = Decode(MediaTagType.BdBca, BCA.Prettify);
        BlurayDdsText                  = Decode(MediaTagType.BdDds, DDS.Prettify);
        BlurayCartridgeStatusText      = Decode(MediaTagType.BdCartridgeStatus, Cartridge.Prettify);
        BluraySpareAreaInformationText = Decode(MediaTagType.BdSpareArea, Spare.Prettify);
        BlurayPowResourcesText         = Decode(MediaTagType.BdPowResources, DiscInformation.PrettifyPowResources);
        BlurayTrackResourcesText       = Decode(MediaTagType.BdTrackResources, DiscInformation.PrettifyTrackResources);
    }

    public string? BlurayDiscInformationText      { get; }
    public string? BlurayBurstCuttingAreaText     { get; }
    public string? BlurayDdsText                  { get; }
    public string? BlurayCartridgeStatusText      { get; }
    public string? BluraySpareAreaInformationText { get; }
    public string? BlurayPowResourcesText         { get; }
    public string? BlurayTrackResourcesText       { get; }

    public string DiscInformationLabel          => Strings.Bluray_Disc_Information;
    public string BurstCuttingAreaLabel         => Strings.Bluray_Burst_Cutting_Area;
    public string DiscDefinitionStructureLabel  => Strings.Bluray_Disc_Definition_Structure;
    public string CartridgeStatusLabel          => Strings.Bluray_Cartridge_Status;
    public string SpareAreaInformationLabel     => Strings.Bluray_Spare_Area_Information;
    public string PseudoOverWriteResourcesLabel => Strings.POW_Resources_Information;
    public string TrackResourcesLabel           => Strings.Track_Resources_Information;

    public string SaveBlurayDiscInformationLabel      => "Save Disc Information";
    public string SaveBlurayBurstCuttingAreaLabel     => "Save Burst Cutting Area";
    public string SaveBlurayDdsLabel                  => "Save Disc Definition Structure";
    public string SaveBlurayCartridgeStatusLabel      => "Save Cartridge Status";
    public string SaveBluraySpareAreaInformationLabel => "Save Spare Area Information";
    public string SaveBlurayPowResourcesLabel         => "Save Pseudo-Overwrite Resources";
    public string SaveBlurayTrackResourcesLabel       => "Save Track Resources";
    public string SaveBlurayRawDflLabel               => "Save raw DFL";
    public string SaveBlurayPacLabel                  => "Save PAC";

    /// <summary>
    /// Each flag mirrors a key of _tags, so it is fixed after construction and needs no change
    /// notification.
    /// </summary>
    public bool SaveBlurayDiscInformationVisible      => _tags.ContainsKey(MediaTagType.BdDiscInformation);
    public bool SaveBlurayBurstCuttingAreaVisible     => _tags.ContainsKey(MediaTagType.BdBca);
    public bool SaveBlurayDdsVisible                  => _tags.ContainsKey(MediaTagType.BdDds);
    public bool SaveBlurayCartridgeStatusVisible      => _tags.ContainsKey(MediaTagType.BdCartridgeStatus);
    public bool SaveBluraySpareAreaInformationVisible => _tags.ContainsKey(MediaTagType.BdSpareArea);
    public bool SaveBlurayPowResourcesVisible         => _tags.ContainsKey(MediaTagType.BdPowResources);
    public bool SaveBlurayTrackResourcesVisible       => _tags.ContainsKey(MediaTagType.BdTrackResources);
    public bool SaveBlurayRawDflVisible               => _tags.ContainsKey(MediaTagType.BdRawDfl);
    public bool SaveBlurayPacVisible                  => _tags.ContainsKey(MediaTagType.BdPac);

    /// <summary>
    /// Runs the decoder only when the tag is among the cached bytes; for example, no BdBca entry
    /// gives null without calling BCA.Prettify.
    /// </summary>
    string? Decode(MediaTagType tag, Func<byte[], string?> decoder) =>
        _tags.TryGetValue(tag, out byte[]? data) ? decoder(data) : null;

    /// <summary>
    /// The indexer requires the tag to be in _tags; the matching Visible flag keeps the button
    /// hidden when it is not.
    /// </summary>
    Task Save(MediaTagType tag) => FileDialogs.SaveBinary(_view, _tags[tag]);

    /// <summary>
    /// Each command below only names its tag and hands it to Save, which opens the file dialog with
    /// the cached bytes.
    /// </summary>
    [RelayCommand]
    Task SaveBlurayDiscInformation() => Save(MediaTagType.BdDiscInformation);

    [RelayCommand]
    Task SaveBlurayBurstCuttingArea() => Save(MediaTagType.BdBca);

    [RelayCommand]
    Task SaveBlurayDds() => Save(MediaTagType.BdDds);

    [RelayCommand]
    Task SaveBlurayCartridgeStatus() => Save(MediaTagType.BdCartridgeStatus);

    [RelayCommand]
    Task SaveBluraySpareAreaInformation() => Save(MediaTagType.BdSpareArea);

    [RelayCommand]
    Task SaveBlurayPowResources() => Save(MediaTagType.BdPowResources);

    [RelayCommand]
    Task SaveBlurayTrackResources() => Save(MediaTagType.BdTrackResources);

    /// <summary>
    /// Raw DFL and PAC have no decoded text, so these two commands are the only way their bytes
    /// leave the tab.
    /// </summary>
    [RelayCommand]
    Task SaveBlurayRawDfl() => Save(MediaTagType.BdRawDfl);

    [RelayCommand]
    Task SaveBlurayPac() => Save(MediaTagType.BdPac);
}
