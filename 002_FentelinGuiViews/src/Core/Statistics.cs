namespace Fentelin.Gui.Core;

/// <summary>Records what the program is used for, each kind only while its statistics switch is on.</summary>
public static class Statistics
{
    /// <summary>Counts a command run (image-info, checksum, entropy, verify, convert-image, create-sidecar, decode, media-scan, fs-info).</summary>
    public static void AddCommand(string command) {}

    /// <summary>Counts the filter that opened an image.</summary>
    public static void AddFilter(string filter) {}

    /// <summary>Counts the format of an opened image.</summary>
    public static void AddMediaFormat(string format) {}

    /// <summary>Counts a media type seen; <paramref name="real" /> when read from a device, not an image.</summary>
    public static void AddMedia(MediaType type, bool real) {}

    /// <summary>Counts a partition scheme found.</summary>
    public static void AddPartition(string partition) {}

    /// <summary>Counts a filesystem found.</summary>
    public static void AddFilesystem(string filesystem) {}

    /// <summary>Counts a device used.</summary>
    public static void AddDevice(string manufacturer, string model, string revision, string bus) {}
}
