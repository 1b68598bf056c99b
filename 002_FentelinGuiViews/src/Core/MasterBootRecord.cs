using System;
using System.Collections.Generic;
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

        if(stream.Length < 512 || !BiosPartitionTable.IsValid(stream)) return null;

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
}
