using System;
using System.IO;
using System.Text.Json;

namespace Fentelin.Settings;

/// <summary>Holds the current settings, loads them from and saves them to the user's configuration folder.</summary>
public static class Settings
{
    /// <summary>The GDPR consent level of this program; a saved level below it asks again.</summary>
    public const ulong GdprLevel = 1;

    /// <summary>The settings in use.</summary>
    public static DicSettings Current { get; set; } = Defaults();

    /// <summary>The folder holding the settings and statistics files.</summary>
    public static string ConfigurationFolder =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData,
                                               Environment.SpecialFolderOption.DoNotVerify), "Fentelin");

    /// <summary>The settings file.</summary>
    public static string SettingsPath => Path.Combine(ConfigurationFolder, "Settings.json");

    /// <summary>The statistics file, beside the settings.</summary>
    public static string StatisticsPath => Path.Combine(ConfigurationFolder, "Statistics.json");

    /// <summary>True when the saved consent is below the program's level, so the user must be asked.</summary>
    public static bool NeedsConsent => Current.GdprCompliance < GdprLevel;

    /// <summary>Loads the settings file, or the defaults when there is none or it can't be read.</summary>
    public static void LoadSettings()
    {
        try
        {
            Current = File.Exists(SettingsPath)
                          ? JsonSerializer.Deserialize(File.ReadAllText(SettingsPath), SettingsContext.Default.DicSettings) ??
                            Defaults()
                          : Defaults();
        }
        catch(JsonException)
        {
            Current = Defaults();
        }
    }

    /// <summary>Writes the current settings to the settings file.</summary>
    public static void SaveSettings()
    {
        Directory.CreateDirectory(ConfigurationFolder);
        File.WriteAllText(SettingsPath, JsonSerializer.Serialize(Current, SettingsContext.Default.DicSettings));
    }

    /// <summary>The settings of a first run.</summary>
    public static DicSettings Defaults() => new()
    {
        Stats = new StatsSettings
        {
            CommandStats    = true,
            DeviceStats     = true,
            FilesystemStats = true,
            FilterStats     = true,
            MediaImageStats = true,
            MediaScanStats  = true,
            MediaStats      = true,
            PartitionStats  = true,
            VerifyStats     = true
        }
    };
}
