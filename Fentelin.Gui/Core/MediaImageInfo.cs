/*
 * Data types describing an opened image: its media type, sizes, metadata and optical track and
 * session lists. An image format fills them when it opens or creates a file. Readers and writers
 * then consult them.
 */
using System;
using System.Collections.Generic;

namespace Fentelin.Gui.Core;

/// <summary>
/// Statistics records a media type by its member name, so renaming a member changes the key stored.
/// </summary>
public enum MediaType
{
    Unknown,
    CDROM,
    DVDROM,
    DVDROMDualLayer,
    BDROM,
    GENERIC_HDD
}

/// <summary>
/// The raw image picks OpticalDisc for 2048- or 2352-byte sectors and BlockMedia for 512-byte
/// sectors.
/// </summary>
public enum XmlMediaType
{
    OpticalDisc,
    BlockMedia
}

public enum TrackType
{
    Data,
    CdMode1
}

/// <summary>What an image tells of itself and of its media.</summary>
public sealed class MediaImageInfo
{
    public string?            Application;
    public string?            ApplicationVersion;
    public string?            Comments;
    public string?            Creator;
    public DateTime           CreationTime;
    public DateTime           LastModificationTime;
    public string?            DriveFirmwareRevision;
    public string?            DriveManufacturer;
    public string?            DriveModel;
    public string?            DriveSerialNumber;
    public bool               HasPartitions;
    public bool               HasSessions;
    /// <summary>
    /// ImageSize is Sectors times SectorSize for a raw image: 1,474,560 bytes in 512-byte sectors
    /// gives 2880 sectors.
    /// </summary>
    public ulong              ImageSize;
    public int                LastMediaSequence;
    public string?            MediaBarcode;
    public string?            MediaManufacturer;
    public string?            MediaModel;
    public string?            MediaPartNumber;
    /// <summary>
    /// A nonzero MediaSequence or LastMediaSequence makes the raw image refuse this metadata.
    /// </summary>
    public int                MediaSequence;
    public string?            MediaSerialNumber;
    public string?            MediaTitle;
    public MediaType          MediaType;
    /// <summary>
    /// It starts empty, so checks against it need no null test.
    /// </summary>
    public List<MediaTagType> ReadableMediaTags = [];
    public ulong              Sectors;
    public uint               SectorSize;
    public XmlMediaType       XmlMediaType;
}

/// <summary>A track, as the image's track list shows it.</summary>
public sealed class Track
{
    public uint      Sequence          { get; set; }
    public TrackType Type              { get; set; }
    public int       BytesPerSector    { get; set; }
    public int       RawBytesPerSector { get; set; }
    public string    SubchannelType    { get; set; } = "None";
    public ulong     Pregap            { get; set; }
    public ulong     StartSector       { get; set; }
    /// <summary>
    /// Inclusive: a track of 2880 sectors ends at 2879, and SectorReader.InTrack counts it that
    /// way.
    /// </summary>
    public ulong     EndSector         { get; set; }
    public ushort    Session           { get; set; }
}

/// <summary>A session, as the image's session list shows it.</summary>
public sealed class Session
{
    public ushort SessionSequence { get; set; }
    public uint   StartTrack      { get; set; }
    public uint   EndTrack        { get; set; }
    public ulong  StartSector     { get; set; }
    public ulong  EndSector       { get; set; }
}
