using System;
using System.Collections.Generic;
using System.IO;
using DiscUtils;
using DiscUtils.Partitions;

namespace Fentelin.Gui.Core;

/// <summary>The PC BIOS partition table in the image's first 512 bytes, read with DiscUtils' <see cref="BiosPartitionTable" />.</summary>
public sealed class MasterBootRecord : IPartitionScheme
{
    public string Name    => "Master Boot Record";
    public Guid   Id      => new("12345678-AAAA-BBBB-CCCC-123456789010");
    public string Version => "1.0";
    public string Author  => "Fentelin developers";

    public List<Partition>? GetPartitions(IMediaImage image)
    {
        using var stream = new ImageStream(image, 0, image.Info.Sectors);

        if(stream.Length < 512 || !IsValid(stream)) return null;

        var  table      = new BiosPartitionTable(stream, Geometry.FromCapacity(stream.Length));
        long sectorSize = ImageStream.UserSectorSize(image);
        var  partitions = new List<Partition>();

        foreach(BiosPartitionInfo info in table.BiosUserPartitions)
        {
            string description = (info.IsPrimary ? "Primary" : "Logical") + " partition" +
                                 (info.IsActive ? ", marked active (bootable)." : ".");

            partitions.Add(new Partition($"Partition {partitions.Count + 1}",
                                         $"{info.TypeAsString} (0x{info.BiosType:X2})",
                                         (ulong)(info.FirstSector * 512 / sectorSize),
                                         (ulong)(info.SectorCount * 512 / sectorSize), description));
        }

        return partitions;
    }

    /// <summary>
    /// <see cref="BiosPartitionTable.IsValid" />'s test (the signature, no entry past the end, no two entries overlapping)
    /// but with unused (type 0) entries left out of the overlap: an <c>isohybrid -u</c> image, as most install discs
    /// are, has one over the whole image with its EFI partition inside.
    /// </summary>
    static bool IsValid(Stream stream)
    {
        var sector = new byte[512];
        stream.Position = 0;
        stream.ReadExactly(sector);
        var used = new List<(long Start, long End)>();

        for(int entry = 446; entry < 510; entry += 16)
        {
            long start = BitConverter.ToUInt32(sector, entry + 8), length = BitConverter.ToUInt32(sector, entry + 12);

            if(length != 0xFFFFFFFF && (start + length) * 512 > stream.Length) return false;

            if(sector[entry + 4] == 0 || length == 0) continue;

            if(used.Exists(p => start < p.End && p.Start < start + length)) return false;

            used.Add((start, start + length));
        }

        return sector[510] == 0x55 && sector[511] == 0xAA;
    }
}
