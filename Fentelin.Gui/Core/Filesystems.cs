using System;
using System.Collections.Generic;
using System.IO;

namespace Fentelin.Gui.Core;

/// <summary>A partition of an image; <see cref="Start" /> and <see cref="Length" /> count the image's sectors.</summary>
public sealed record Partition(string Name, string Type, ulong Start, ulong Length, string Description);

/// <summary>Finds the partitions of an image.</summary>
public interface IPartitionScheme : IPlugin
{
    /// <summary>The image's partitions, or null when the scheme finds no table of its kind.</summary>
    List<Partition>? GetPartitions(IMediaImage image);
}

/// <summary>What a filesystem tells of its volume; null where the volume doesn't say.</summary>
public sealed class VolumeInfo
{
    public string    Type                   = "";
    public string?   VolumeName;
    public string?   VolumeSerial;
    public string?   ApplicationIdentifier;
    public string?   SystemIdentifier;
    public string?   VolumeSetIdentifier;
    public string?   DataPreparerIdentifier;
    public string?   PublisherIdentifier;
    public DateTime? CreationDate;
    public DateTime? EffectiveDate;
    public DateTime? ModificationDate;
    public DateTime? ExpirationDate;
    public DateTime? BackupDate;
    public ulong     Clusters;
    public uint      ClusterSize;
    public ulong?    FreeClusters;
    public ulong?    Files;
    public bool      Bootable;
    public bool      Dirty;
}

/// <summary>An entry of a directory; null where the filesystem doesn't give the value.</summary>
public sealed record FileEntry(string Name, string Path, bool IsDirectory, long Size)
{
    public DateTime? CreationTime   { get; init; }
    public DateTime? LastAccessTime { get; init; }
    public DateTime? ChangedTime    { get; init; }
    public DateTime? LastBackupTime { get; init; }
    public DateTime? LastWriteTime  { get; init; }
    public string?   Attributes     { get; init; }
    public ulong?    Uid            { get; init; }
    public ulong?    Gid            { get; init; }
    public ulong?    Inode          { get; init; }
    public ulong?    Links          { get; init; }
    public string?   Mode           { get; init; }
}

/// <summary>A filesystem that can be identified and described.</summary>
public interface IFilesystem : IPlugin
{
    bool Identify(IMediaImage image, Partition partition);

    /// <summary>The volume's information, and its details as text in <paramref name="information" />.</summary>
    VolumeInfo GetInformation(IMediaImage image, Partition partition, out string information);
}

/// <summary>A filesystem whose directories and files can be read; paths are relative to the root ("" is the root).</summary>
public interface IReadOnlyFilesystem : IFilesystem
{
    /// <summary>Opens the volume for reading; false when it can't.</summary>
    bool Mount(IMediaImage image, Partition partition);

    List<FileEntry> ReadDirectory(string path);

    Stream OpenFile(string path);
}
