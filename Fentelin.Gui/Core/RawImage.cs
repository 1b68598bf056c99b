using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Fentelin.Gui.Core;

/// <summary>
/// The raw sector image: the sectors one after another and nothing else. The sector size comes from
/// the file (2048 for <c>.iso</c>, 2352 when the size fits raw CD sectors, else 512); optical media
/// get one session with one track. Media tags live in files beside the image, named after it with
/// the tag's name in lower case as extension.
/// </summary>
public sealed class RawImage : IWritableImage
{
    const int RawCdSectorSize = 2352;

    static readonly byte[] CdSync = [0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00];

    Stream? _stream;
    string  _path = "";

    public string Name    => "Raw Disk Image";
    public Guid   Id      => new("12345678-AAAA-BBBB-CCCC-123456789001");
    public string Version => "1.0";
    public string Author  => "Fentelin developers";

    public MediaImageInfo Info     { get; private set; } = new();
    public List<Track>?   Tracks   { get; private set; }
    public List<Session>? Sessions { get; private set; }
    public string?        ErrorMessage { get; private set; }

    public IEnumerable<MediaTagType> SupportedMediaTags => Enum.GetValues<MediaTagType>();
    public IEnumerable<string>       KnownExtensions    => [".img", ".iso", ".bin"];

    public bool CanVerifySectors => Info.SectorSize == RawCdSectorSize;

    /// <summary>The file holding a tag of the image at <paramref name="imagePath" />.</summary>
    public static string TagPath(string imagePath, MediaTagType tag) =>
        imagePath + "." + tag.ToString().ToLowerInvariant();

    /// <summary>The sector size the file's name and length call for, or 0 when none fits.</summary>
    public static uint SectorSizeOf(string path, long length)
    {
        if(length <= 0) return 0;

        if(string.Equals(System.IO.Path.GetExtension(path), ".iso", StringComparison.OrdinalIgnoreCase) &&
           length % 2048 == 0)
            return 2048;

        if(length % RawCdSectorSize == 0) return RawCdSectorSize;

        return length % 512 == 0 ? 512u : 0;
    }

    /// <summary>
    /// The media type for a sector size, an image size and the image's tags: a disc with Blu-ray tags is a BD, and one
    /// with DVD or Xbox tags a DVD, however little data it holds.
    /// </summary>
    public static MediaType MediaTypeOf(uint sectorSize, ulong size, IEnumerable<MediaTagType>? tags = null) => sectorSize switch
    {
        RawCdSectorSize => MediaType.CDROM,
        2048 when tags?.Any(t => t is >= MediaTagType.BdDiscInformation and <= MediaTagType.BdPac) == true =>
            MediaType.BDROM,
        2048 when size <= 900UL * 1024 * 1024 &&
                  tags?.Any(t => t is >= MediaTagType.DvdPfi and <= MediaTagType.DvdRDlRemapAnchorPoint or
                                      >= MediaTagType.XboxSecuritySector and <= MediaTagType.XboxPfi) == true =>
            MediaType.DVDROM,
        2048 when size <= 900UL * 1024 * 1024 => MediaType.CDROM,
        2048 when size <= 4_700_372_992UL => MediaType.DVDROM,
        2048 when size <= 8_547_991_552UL => MediaType.DVDROMDualLayer,
        2048 => MediaType.BDROM,
        _ => MediaType.GENERIC_HDD
    };

    public bool Identify(IFilter filter) => SectorSizeOf(filter.Path, new FileInfo(filter.Path).Length) != 0;

    public bool Open(IFilter filter)
    {
        var file = new FileInfo(filter.Path);
        uint sectorSize = SectorSizeOf(filter.Path, file.Length);

        if(sectorSize == 0) return false;

        _path   = filter.Path;
        _stream = filter.GetDataStream();
        bool optical = sectorSize != 512;
        List<MediaTagType> tags = Enum.GetValues<MediaTagType>().Where(t => File.Exists(TagPath(_path, t))).ToList();

        Info = new MediaImageInfo
        {
            ImageSize            = (ulong)file.Length,
            SectorSize           = sectorSize,
            Sectors              = (ulong)file.Length / sectorSize,
            MediaType            = MediaTypeOf(sectorSize, (ulong)file.Length, tags),
            XmlMediaType         = optical ? XmlMediaType.OpticalDisc : XmlMediaType.BlockMedia,
            HasSessions          = optical,
            CreationTime         = file.CreationTimeUtc,
            LastModificationTime = file.LastWriteTimeUtc,
            ReadableMediaTags    = tags
        };

        if(!optical) return true;

        Tracks =
        [
            new Track
            {
                Sequence          = 1,
                Session           = 1,
                Type              = sectorSize == RawCdSectorSize ? TrackType.CdMode1 : TrackType.Data,
                BytesPerSector    = 2048,
                RawBytesPerSector = (int)sectorSize,
                StartSector       = 0,
                EndSector         = Info.Sectors - 1
            }
        ];

        Sessions =
        [
            new Session
            {
                SessionSequence = 1,
                StartTrack      = 1,
                EndTrack        = 1,
                StartSector     = 0,
                EndSector       = Info.Sectors - 1
            }
        ];

        return true;
    }

    public byte[] ReadSectors(ulong sectorAddress, uint length)
    {
        if(_stream is null) throw new InvalidOperationException("The image is not open.");

        if(sectorAddress + length > Info.Sectors)
            throw new ArgumentOutOfRangeException(nameof(sectorAddress), "The sectors lie past the end of the image.");

        var buffer = new byte[length * Info.SectorSize];

        lock(_stream)
        {
            _stream.Position = (long)(sectorAddress * Info.SectorSize);
            _stream.ReadExactly(buffer);
        }

        return buffer;
    }

    public byte[] ReadSector(ulong sectorAddress) => ReadSectors(sectorAddress, 1);

    public byte[]? ReadMediaTag(MediaTagType tag) =>
        Info.ReadableMediaTags.Contains(tag) ? File.ReadAllBytes(TagPath(_path, tag)) : null;

    public bool? VerifyMediaImage() => null;

    public bool? VerifySector(ulong sectorAddress) =>
        CanVerifySectors ? CheckCdSector(ReadSector(sectorAddress)) : null;

    /// <summary>
    /// Checks a raw CD sector's EDC: true when it holds, false when it doesn't, null when the sector
    /// carries none (no sync, mode 0, or a form 2 sector without EDC).
    /// </summary>
    public static bool? CheckCdSector(byte[] sector)
    {
        if(sector.Length != RawCdSectorSize || !sector.AsSpan(0, 12).SequenceEqual(CdSync)) return null;

        switch(sector[15])
        {
            case 1: return Edc(sector, 0, 2064) == BitConverter.ToUInt32(sector, 2064);
            case 2 when (sector[18] & 0x20) == 0: return Edc(sector, 16, 2056) == BitConverter.ToUInt32(sector, 2072);
            case 2:
                uint stored = BitConverter.ToUInt32(sector, 2348);

                return stored == 0 ? null : Edc(sector, 16, 2332) == stored;
            default: return null;
        }
    }

    /// <summary>The CD EDC: a CRC-32 with polynomial 0x8001801B, reflected, starting at 0.</summary>
    static uint Edc(byte[] data, int offset, int length)
    {
        uint edc = 0;

        for(int i = offset; i < offset + length; i++)
        {
            edc ^= data[i];

            for(int bit = 0; bit < 8; bit++)
                edc = (edc & 1) != 0 ? (edc >> 1) ^ 0xD8018001 : edc >> 1;
        }

        return edc;
    }

    public bool Create(string path, MediaType mediaType, ulong sectors, uint sectorSize)
    {
        try
        {
            _path   = path;
            _stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

            // The tag files of the image this one replaces aren't its tags.
            foreach(MediaTagType tag in Enum.GetValues<MediaTagType>()) File.Delete(TagPath(path, tag));

            Info = new MediaImageInfo
            {
                MediaType  = mediaType,
                Sectors    = sectors,
                SectorSize = sectorSize,
                ImageSize  = sectors * sectorSize
            };

            return true;
        }
        catch(Exception e) when(e is IOException or UnauthorizedAccessException)
        {
            _stream?.Dispose();
            ErrorMessage = e.Message;

            return false;
        }
    }

    public bool WriteSectors(byte[] data, ulong sectorAddress, uint length)
    {
        if(_stream is null || data.Length != length * Info.SectorSize)
        {
            ErrorMessage = "Incorrect data size.";

            return false;
        }

        _stream.Position = (long)(sectorAddress * Info.SectorSize);
        _stream.Write(data);

        return true;
    }

    public bool WriteMediaTag(byte[] data, MediaTagType tag)
    {
        File.WriteAllBytes(TagPath(_path, tag), data);

        return true;
    }

    /// <summary>The raw image has no place for metadata: only empty metadata is taken.</summary>
    public bool SetMetadata(MediaImageInfo metadata)
    {
        bool empty = new[]
        {
            metadata.Creator, metadata.Comments, metadata.MediaTitle, metadata.MediaManufacturer,
            metadata.MediaModel, metadata.MediaSerialNumber, metadata.MediaBarcode, metadata.MediaPartNumber,
            metadata.DriveManufacturer, metadata.DriveModel, metadata.DriveSerialNumber,
            metadata.DriveFirmwareRevision
        }.All(string.IsNullOrEmpty) && metadata.MediaSequence == 0 && metadata.LastMediaSequence == 0;

        if(!empty) ErrorMessage = "The raw image format can't store metadata.";

        return empty;
    }

    public bool Close()
    {
        _stream?.Dispose();
        _stream = null;

        return true;
    }
}
