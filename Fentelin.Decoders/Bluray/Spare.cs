using System;
using System.Buffers.Binary;
using System.Text;

namespace Fentelin.Decoders.Bluray;

/// <summary>Blu-ray spare area information (READ DISC STRUCTURE format 0Bh): a 4-byte header, then 12 bytes.</summary>
public static class Spare
{
    public static string Prettify(byte[] response)
    {
        if(response is not { Length: 16 }) return null;

        var sb = new StringBuilder();
        sb.AppendFormat(Localization._0_free_spare_blocks, BinaryPrimitives.ReadUInt32BigEndian(response.AsSpan(8))).AppendLine();

        sb.AppendFormat(Localization._0_allocated_spare_blocks, BinaryPrimitives.ReadUInt32BigEndian(response.AsSpan(12))).
           AppendLine();

        return sb.ToString();
    }
}
