using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DiscUtils;
using DiscUtils.Iso9660;

namespace Fentelin.Gui.Core;

/// <summary>
/// The ISO 9660 filesystem (ECMA-119), read-only. The identifiers and dates come from the primary volume
/// descriptor read here; directories, files and the El Torito boot record through DiscUtils' <see cref="CDReader" />.
/// </summary>
public sealed class Iso9660 : IReadOnlyFilesystem
{
    const int BlockSize = 2048;

    CDReader? _reader;

    public string Name    => "ISO9660 Filesystem";
    public Guid   Id      => new("12345678-AAAA-BBBB-CCCC-123456789020");
    public string Version => "1.0";
    public string Author  => "Fentelin developers";

    public bool Identify(IMediaImage image, Partition partition) => ReadDescriptor(image, partition, IsPrimary) != null;

    public VolumeInfo GetInformation(IMediaImage image, Partition partition, out string information)
    {
        byte[] pvd = ReadDescriptor(image, partition, IsPrimary) ?? throw new InvalidDataException("Not an ISO 9660 volume.");
        using CDReader reader = Open(image, partition);
        var            text   = new StringBuilder();
        uint           blocks = BitConverter.ToUInt32(pvd, 80);
        ushort         block  = BitConverter.ToUInt16(pvd, 128);

        text.AppendLine($"File structure version: {pvd[881]}");
        text.AppendLine($"Volume {BitConverter.ToUInt16(pvd, 124)} of a set of {BitConverter.ToUInt16(pvd, 120)}");
        text.AppendLine($"Logical block size: {block} bytes");
        text.AppendLine($"Volume space: {blocks} blocks");
        text.AppendLine($"Path table size: {BitConverter.ToUInt32(pvd, 132)} bytes");

        foreach((string label, int offset) in new[] { ("Copyright file", 702), ("Abstract file", 739), ("Bibliographic file", 776) })
            if(Text(pvd, offset, 37) is {} file)
                text.AppendLine($"{label}: {file}");

        // The reader tells Rock Ridge, but reports Joliet names as plain ISO 9660 ones.
        text.AppendLine("Names read from: " + (reader.ActiveVariant == Iso9660Variant.RockRidge ? "RockRidge"
                                                : ReadDescriptor(image, partition, IsJoliet) != null ? "Joliet"
                                                : "Iso9660"));

        if(reader.HasBootImage)
            text.AppendLine($"El Torito boot image at byte {reader.BootImageStart}, emulation {reader.BootEmulation}, " +
                            $"load segment 0x{reader.BootLoadSegment:X4}");

        information = text.ToString();

        return new VolumeInfo
        {
            Type                   = "ISO9660",
            VolumeName             = Text(pvd, 40, 32),
            SystemIdentifier       = Text(pvd, 8, 32),
            VolumeSetIdentifier    = Text(pvd, 190, 128),
            PublisherIdentifier    = Text(pvd, 318, 128),
            DataPreparerIdentifier = Text(pvd, 446, 128),
            ApplicationIdentifier  = Text(pvd, 574, 128),
            CreationDate           = Date(pvd, 813),
            ModificationDate       = Date(pvd, 830),
            ExpirationDate         = Date(pvd, 847),
            EffectiveDate          = Date(pvd, 864),
            Clusters               = blocks,
            ClusterSize            = block,
            Files                  = (ulong)reader.GetFiles("", "*.*", SearchOption.AllDirectories).Length,
            Bootable               = reader.HasBootImage
        };
    }

    public bool Mount(IMediaImage image, Partition partition)
    {
        if(!Identify(image, partition)) return false;

        _reader = Open(image, partition);

        return true;
    }

    public List<FileEntry> ReadDirectory(string path)
    {
        CDReader reader = _reader ?? throw new InvalidOperationException("The volume is not mounted.");
        bool     unix   = reader.ActiveVariant == Iso9660Variant.RockRidge;

        return reader.GetDirectoryInfo(path).GetFileSystemInfos().Select(info =>
        {
            bool                directory = (info.Attributes & FileAttributes.Directory) != 0;
            UnixFileSystemInfo? owner     = unix ? reader.GetUnixFileInfo(info.FullName) : null;

            return new FileEntry(unix ? RockRidgeName(info.Name) : info.Name, info.FullName.TrimEnd('\\'), directory,
                                 directory ? 0 : reader.GetFileLength(info.FullName))
            {
                LastWriteTime  = info.LastWriteTimeUtc,
                LastAccessTime = unix ? info.LastAccessTimeUtc : null,
                Attributes     = info.Attributes.ToString(),
                Uid            = (ulong?)owner?.UserId,
                Gid            = (ulong?)owner?.GroupId,
                Inode          = owner is { Inode: not 0 } ? (ulong)owner.Inode : null,
                Links          = (ulong?)owner?.LinkCount,
                Mode           = owner is null ? null : Convert.ToString((int)owner.Permissions, 8)
            };
        }).ToList();
    }

    public Stream OpenFile(string path) =>
        (_reader ?? throw new InvalidOperationException("The volume is not mounted.")).OpenFile(path, FileMode.Open,
            FileAccess.Read);

    /// <summary>
    /// A reader taking the names from Rock Ridge where the volume has it, else from Joliet, else plain. A Rock Ridge name
    /// has no version to hide: hiding it would cut the name at a ';'.
    /// </summary>
    static CDReader Open(IMediaImage image, Partition partition)
    {
        var reader = new CDReader(new ImageStream(image, partition.Start, partition.Length), false, false);

        if(reader.ActiveVariant == Iso9660Variant.RockRidge) return reader;

        reader.Dispose();

        return new CDReader(new ImageStream(image, partition.Start, partition.Length), true, true);
    }

    /// <summary>
    /// A Rock Ridge name as its bytes were written, in UTF-8 as the system writing it uses: DiscUtils reads each byte as
    /// a Latin-1 character. A name whose bytes aren't UTF-8 stays as read.
    /// </summary>
    static string RockRidgeName(string name)
    {
        try
        {
            return new UTF8Encoding(false, true).GetString(Encoding.Latin1.GetBytes(name));
        }
        catch(DecoderFallbackException)
        {
            return name;
        }
    }

    static bool IsPrimary(byte[] descriptor) => descriptor[0] == 1;

    /// <summary>A supplementary volume descriptor with a Joliet escape sequence (%/@, %/C or %/E).</summary>
    static bool IsJoliet(byte[] descriptor) =>
        descriptor[0] == 2 && descriptor[88] == '%' && descriptor[89] == '/' && "@CE".Contains((char)descriptor[90]);

    /// <summary>The first volume descriptor, from block 16 on, that is <paramref name="wanted" />, or null.</summary>
    static byte[]? ReadDescriptor(IMediaImage image, Partition partition, Func<byte[], bool> wanted)
    {
        using var stream     = new ImageStream(image, partition.Start, partition.Length);
        var       descriptor = new byte[BlockSize];

        for(long position = 16 * BlockSize; position + BlockSize <= stream.Length; position += BlockSize)
        {
            stream.Position = position;
            stream.ReadExactly(descriptor);

            if(Encoding.ASCII.GetString(descriptor, 1, 5) != "CD001" || descriptor[0] == 255) return null;

            if(wanted(descriptor)) return descriptor;
        }

        return null;
    }

    /// <summary>An a- or d-character field without its trailing spaces, or null when empty.</summary>
    static string? Text(byte[] data, int offset, int length)
    {
        string text = Encoding.ASCII.GetString(data, offset, length).TrimEnd(' ', '\0');

        return text.Length == 0 ? null : text;
    }

    /// <summary>A 17-byte volume date (digits and a quarter-hour offset from UTC), or null when not given.</summary>
    static DateTime? Date(byte[] data, int offset)
    {
        string digits = Encoding.ASCII.GetString(data, offset, 16);

        if(!DateTime.TryParseExact(digits[..14], "yyyyMMddHHmmss", CultureInfo.InvariantCulture,
                                   DateTimeStyles.None, out DateTime local))
            return null;

        local = local.AddMilliseconds((digits[14] - '0') * 100 + (digits[15] - '0') * 10);

        return DateTime.SpecifyKind(local.AddMinutes(-15 * (sbyte)data[offset + 16]), DateTimeKind.Utc);
    }
}
