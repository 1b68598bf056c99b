/*
 * Shows the recorded usage statistics. The constructor loads the store once, or uses an empty
 * store while statistics are off, and turns each counter dictionary into rows. Visibility flags
 * hide empty tabs, and the dialog opens on the first tab that has rows. Each known command gets a
 * visible flag and a count sentence, both looked up by a fixed name. The store is kept so these
 * command lookups can run after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Dialogs;

/// <summary>Shows what the statistics recorded; nothing while statistics are off.</summary>
public sealed partial class StatisticsViewModel : ObservableObject
{
    /// <summary>
    /// Kept after construction because the command properties query its Commands dictionary each
    /// time they are read.
    /// </summary>
    readonly StatisticsStore _store;
    readonly Window          _view;

    public StatisticsViewModel(Window view)
    {
        _view  = view;
        // Statistics.Load is called only when statistics are enabled. Otherwise an empty store
        // leaves every list empty and every tab hidden.
        _store = Settings.Settings.Current.Stats is null ? new StatisticsStore() : Statistics.Load();

        Filters     = Rows(_store.Filters);
        Formats     = Rows(_store.MediaFormats);
        Partitions  = Rows(_store.Partitions);
        Filesystems = Rows(_store.Filesystems);
        // Image media rows come first, then real ones. Each half is sorted by name on its own, so
        // a medium seen both in an image and on a drive gives two rows that differ by Type.
        Medias      = [..Rows(_store.ImageMedia, "image"), ..Rows(_store.RealMedia, "real")];
        // Each device key holds its fields joined by newlines, read in order as manufacturer,
        // model, revision and bus. A key must have at least four parts; any extra parts are
        // ignored. Rows keep the dictionary's order and are not sorted.
        Devices     = _store.Devices.Keys.Select(key => key.Split('\n')).
                                 Select(parts => new DeviceRow(parts[0], parts[1], parts[2], parts[3])).
                                 ToList();
    }

    public string Title             => "Statistics";
    public string CommandsLabel     => "Commands";
    public string FiltersLabel      => "Filters";
    public string FormatsLabel      => "Formats";
    public string PartitionsLabel   => "Partitions";
    public string FilesystemsLabel  => "Filesystems";
    public string DevicesLabel      => "Devices";
    public string MediasLabel       => "Media";
    public string FilterLabel       => "Filter";
    public string FormatLabel       => "Format";
    public string PartitionLabel    => "Partition";
    public string FilesystemLabel   => "Filesystem";
    public string DeviceLabel       => "Device";
    public string ManufacturerLabel => "Manufacturer";
    public string RevisionLabel     => "Revision";
    public string BusLabel          => "Bus";
    public string MediaLabel        => "Media";
    public string TypeLabel         => "Type";
    public string TimesFoundLabel   => "Times found";
    public string CloseLabel        => "Close";

    public List<NameCount> Filters     { get; }
    public List<NameCount> Formats     { get; }
    public List<NameCount> Partitions  { get; }
    public List<NameCount> Filesystems { get; }
    public List<NameCount> Medias      { get; }
    public List<DeviceRow> Devices     { get; }

    /// <summary>
    /// Commands has no row list, so this flag reads the store directly. These seven flags, in this
    /// order, also feed SelectedTabIndex, which picks the first true one. For example, with no
    /// commands or filters but some formats it is 2, and it is -1 when every list is empty.
    /// </summary>
    public bool CommandsVisible    => _store.Commands.Count > 0;
    public bool FiltersVisible     => Filters.Count     > 0;
    public bool FormatsVisible     => Formats.Count     > 0;
    public bool PartitionsVisible  => Partitions.Count  > 0;
    public bool FilesystemsVisible => Filesystems.Count > 0;
    public bool DevicesVisible     => Devices.Count     > 0;
    public bool MediasVisible      => Medias.Count      > 0;

    /// <summary>The tab the dialog opens on: the first one with rows.</summary>
    public int SelectedTabIndex => Array.FindIndex(new[]
    {
        CommandsVisible, FiltersVisible, FormatsVisible, PartitionsVisible, FilesystemsVisible, DevicesVisible,
        MediasVisible
    }, visible => visible);

    /// <summary>
    /// These names must match the names recorded with Statistics.AddCommand, such as "image-info"
    /// in the image panel. A name that was never recorded hides its line and gives null text.
    /// </summary>
    public bool    FsInfoVisible         => Has("fs-info");
    public string? FsInfoText            => Line("fs-info");
    public bool    ChecksumVisible       => Has("checksum");
    public string? ChecksumText          => Line("checksum");
    public bool    CompareVisible        => Has("compare");
    public string? CompareText           => Line("compare");
    public bool    ConvertImageVisible   => Has("convert-image");
    public string? ConvertImageText      => Line("convert-image");
    public bool    CreateSidecarVisible  => Has("create-sidecar");
    public string? CreateSidecarText     => Line("create-sidecar");
    public bool    DecodeVisible         => Has("decode");
    public string? DecodeText            => Line("decode");
    public bool    DeviceInfoVisible     => Has("device-info");
    public string? DeviceInfoText        => Line("device-info");
    public bool    DeviceReportVisible   => Has("device-report");
    public string? DeviceReportText      => Line("device-report");
    public bool    DumpMediaVisible      => Has("dump-media");
    public string? DumpMediaText         => Line("dump-media");
    public bool    EntropyVisible        => Has("entropy");
    public string? EntropyText           => Line("entropy");
    public bool    FormatsCommandVisible => Has("formats");
    public string? FormatsCommandText    => Line("formats");
    public bool    ImageInfoVisible      => Has("image-info");
    public string? ImageInfoText         => Line("image-info");
    public bool    MediaInfoVisible      => Has("media-info");
    public string? MediaInfoText         => Line("media-info");
    public bool    MediaScanVisible      => Has("media-scan");
    public string? MediaScanText         => Line("media-scan");
    public bool    PrintHexVisible       => Has("printhex");
    public string? PrintHexText          => Line("printhex");
    public bool    VerifyVisible         => Has("verify");
    public string? VerifyText            => Line("verify");

    /// <summary>
    /// Closes the window given to the constructor.
    /// </summary>
    [RelayCommand]
    void Close() => _view.Close();

    bool Has(string command) => _store.Commands.ContainsKey(command);

    /// <summary>
    /// For a command counted 3 times this gives "You have called the verify command 3 times". It is
    /// null when the command was never recorded.
    /// </summary>
    string? Line(string command) => _store.Commands.TryGetValue(command, out ulong count)
                                        ? $"You have called the {command} command {count} times"
                                        : null;

    /// <summary>
    /// Sorted by key with the default string comparer, so row order doesn't depend on dictionary
    /// order. The type is null for every list except media.
    /// </summary>
    static List<NameCount> Rows(Dictionary<string, ulong> counts, string? type = null) =>
        counts.OrderBy(pair => pair.Key).Select(pair => new NameCount(pair.Key, pair.Value, type)).ToList();

    /// <summary>A row of a statistics list; <see cref="Type" /> tells a medium read from a device ("real") from one in an image.</summary>
    public sealed record NameCount(string Name, ulong Count, string? Type);

    /// <summary>
    /// Its parameters follow the same order as the parts of a device key.
    /// </summary>
    public sealed record DeviceRow(string Manufacturer, string Model, string Revision, string Bus);
}
