namespace Fentelin.Settings;

/// <summary>The program's settings, as the settings file holds them.</summary>
public sealed class DicSettings
{
    public bool           EnableDecryption;
    public ulong          GdprCompliance;
    public bool           SaveReportsGlobally;
    public bool           ShareReports;
    public StatsSettings? Stats;
}

/// <summary>Which statistics are recorded; absent when statistics are off.</summary>
public sealed class StatsSettings
{
    public bool BenchmarkStats;
    public bool CommandStats;
    public bool DeviceStats;
    public bool FilesystemStats;
    public bool FilterStats;
    public bool MediaImageStats;
    public bool MediaScanStats;
    public bool MediaStats;
    public bool PartitionStats;
    public bool ShareStats;
    public bool VerifyStats;
}
