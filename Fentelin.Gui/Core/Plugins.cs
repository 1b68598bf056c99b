using System;
using System.Collections.Generic;
using System.IO;

namespace Fentelin.Gui.Core;

/// <summary>What every plug-in tells of itself.</summary>
public interface IPlugin
{
    string Name    { get; }
    Guid   Id      { get; }
    string Version { get; }
    string Author  { get; }
}

/// <summary>Opens a file and hands on its data.</summary>
public interface IFilter : IPlugin
{
    /// <summary>Path of the opened file.</summary>
    string Path { get; }

    bool Identify(string path);

    void Open(string path);

    /// <summary>A new read-only stream over the opened file's data.</summary>
    Stream GetDataStream();
}

/// <summary>A media image format that can be read.</summary>
public interface IMediaImage : IPlugin
{
    MediaImageInfo Info     { get; }
    List<Track>?   Tracks   { get; }
    List<Session>? Sessions { get; }

    bool Identify(IFilter filter);

    bool Open(IFilter filter);

    /// <summary>Reads sectors as the image stores them.</summary>
    byte[] ReadSectors(ulong sectorAddress, uint length);

    byte[] ReadSector(ulong sectorAddress);

    /// <summary>The tag's bytes, or null when the image doesn't hold it.</summary>
    byte[]? ReadMediaTag(MediaTagType tag);

    /// <summary>Whether the image's own checksums hold; null when the format has none.</summary>
    bool? VerifyMediaImage();

    /// <summary>Whether a sector's own check data holds; null when the sector can't be verified.</summary>
    bool? VerifySector(ulong sectorAddress);

    /// <summary>Whether the format can verify sectors at all.</summary>
    bool CanVerifySectors { get; }
}

/// <summary>A media image format that can be written.</summary>
public interface IWritableImage : IMediaImage
{
    IEnumerable<MediaTagType> SupportedMediaTags { get; }
    IEnumerable<string>       KnownExtensions    { get; }
    string?                   ErrorMessage       { get; }

    bool Create(string path, MediaType mediaType, ulong sectors, uint sectorSize);

    bool WriteSectors(byte[] data, ulong sectorAddress, uint length);

    bool WriteMediaTag(byte[] data, MediaTagType tag);

    /// <summary>Stores the metadata; false when the format has no place for what it holds.</summary>
    bool SetMetadata(MediaImageInfo metadata);

    bool Close();
}

/// <summary>The plug-ins the program uses and the plug-ins dialog lists.</summary>
public static class PluginRegistry
{
    public static IFilter[]        Filters        => [new PlainFileFilter()];
    public static IMediaImage[]    Images         => [new RawImage()];
    public static IWritableImage[] WritableImages => [new RawImage()];
    public static IPartitionScheme[]    PartitionSchemes    => [new MasterBootRecord()];
    public static IFilesystem[]         Filesystems         => [new Iso9660()];
    public static IReadOnlyFilesystem[] ReadOnlyFilesystems => [new Iso9660()];

    /// <summary>A new instance of the first image format that identifies the filter's file, or null.</summary>
    public static IMediaImage? IdentifyImage(IFilter filter)
    {
        foreach(IMediaImage image in Images)
            if(image.Identify(filter))
                return image;

        return null;
    }
}
