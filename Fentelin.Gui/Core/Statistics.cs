using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Fentelin.Settings;
using AppSettings = Fentelin.Settings.Settings;

namespace Fentelin.Gui.Core;

/// <summary>Records what the program is used for, each kind only while its statistics switch is on.</summary>
public static class Statistics
{
    static readonly object Lock = new();

    /// <summary>Counts a command run (image-info, checksum, entropy, verify, convert-image, create-sidecar, decode, media-scan, fs-info).</summary>
    public static void AddCommand(string command)
    {
        if(Switches?.CommandStats == true) Update(s => Count(s.Commands, command));
    }

    /// <summary>Counts the filter that opened an image.</summary>
    public static void AddFilter(string filter)
    {
        if(Switches?.FilterStats == true) Update(s => Count(s.Filters, filter));
    }

    /// <summary>Counts the format of an opened image.</summary>
    public static void AddMediaFormat(string format)
    {
        if(Switches?.MediaImageStats == true) Update(s => Count(s.MediaFormats, format));
    }

    /// <summary>Counts a media type seen; <paramref name="real" /> when read from a device, not an image.</summary>
    public static void AddMedia(MediaType type, bool real)
    {
        if(Switches?.MediaStats == true) Update(s => Count(real ? s.RealMedia : s.ImageMedia, type.ToString()));
    }

    /// <summary>Counts a partition scheme found.</summary>
    public static void AddPartition(string partition)
    {
        if(Switches?.PartitionStats == true) Update(s => Count(s.Partitions, partition));
    }

    /// <summary>Counts a filesystem found.</summary>
    public static void AddFilesystem(string filesystem)
    {
        if(Switches?.FilesystemStats == true) Update(s => Count(s.Filesystems, filesystem));
    }

    /// <summary>Counts a device used.</summary>
    public static void AddDevice(string manufacturer, string model, string revision, string bus)
    {
        if(Switches?.DeviceStats == true)
            Update(s => Count(s.Devices, string.Join('\n', manufacturer, model, revision, bus)));
    }

    /// <summary>Adds a finished media scan's figures (blocks, unreadable blocks, blocks by read time) to the totals.</summary>
    public static void AddMediaScan(Dictionary<string, ulong> figures)
    {
        if(Switches?.MediaScanStats == true) Update(s => Sum(s.MediaScans, figures));
    }

    /// <summary>Adds a finished verification's sector totals (verified, failing, unknown) to the totals.</summary>
    public static void AddVerify(Dictionary<string, ulong> totals)
    {
        if(Switches?.VerifyStats == true) Update(s => Sum(s.Verifications, totals));
    }

    /// <summary>What has been recorded so far (empty when nothing has).</summary>
    public static StatisticsStore Load()
    {
        lock(Lock)
        {
            try
            {
                return File.Exists(AppSettings.StatisticsPath)
                           ? JsonSerializer.Deserialize<StatisticsStore>(File.ReadAllText(AppSettings.StatisticsPath)) ??
                             new StatisticsStore()
                           : new StatisticsStore();
            }
            catch(JsonException)
            {
                return new StatisticsStore();
            }
        }
    }

    /// <summary>The statistics switches; none before the user has given consent.</summary>
    static StatsSettings? Switches => AppSettings.NeedsConsent ? null : AppSettings.Current.Stats;

    static void Count(Dictionary<string, ulong> counts, string name) =>
        counts[name] = counts.GetValueOrDefault(name) + 1;

    static void Sum(Dictionary<string, ulong> totals, Dictionary<string, ulong> figures)
    {
        foreach((string name, ulong value) in figures) totals[name] = totals.GetValueOrDefault(name) + value;
    }

    static void Update(Action<StatisticsStore> change)
    {
        lock(Lock)
        {
            StatisticsStore store = Load();
            change(store);
            Directory.CreateDirectory(AppSettings.ConfigurationFolder);
            File.WriteAllText(AppSettings.StatisticsPath, JsonSerializer.Serialize(store));
        }
    }
}

/// <summary>The statistics file: how many times each name was seen, by kind.</summary>
public sealed class StatisticsStore
{
    public Dictionary<string, ulong> Commands     { get; set; } = [];
    public Dictionary<string, ulong> Filters      { get; set; } = [];
    public Dictionary<string, ulong> MediaFormats { get; set; } = [];
    public Dictionary<string, ulong> Partitions   { get; set; } = [];
    public Dictionary<string, ulong> Filesystems  { get; set; } = [];

    /// <summary>Media types seen in images.</summary>
    public Dictionary<string, ulong> ImageMedia { get; set; } = [];

    /// <summary>Media types read from devices.</summary>
    public Dictionary<string, ulong> RealMedia { get; set; } = [];

    /// <summary>Devices used, keyed by manufacturer, model, revision and bus joined by new lines.</summary>
    public Dictionary<string, ulong> Devices { get; set; } = [];

    /// <summary>The figures of every finished media scan, summed by name.</summary>
    public Dictionary<string, ulong> MediaScans { get; set; } = [];

    /// <summary>The sector totals of every finished verification, summed by name.</summary>
    public Dictionary<string, ulong> Verifications { get; set; } = [];
}
