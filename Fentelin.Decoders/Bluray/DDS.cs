/*
 * Checks that the response holds the header, the 52 bytes read here, and the "DS" identifier. It
 * then reads big-endian 32-bit fields at fixed offsets within the structure and formats each as a
 * line, with PSNs in hex. It returns null when any check fails.
 */
using System;
using System.Buffers.Binary;
using System.Text;

namespace Fentelin.Decoders.Bluray;

/// <summary>Blu-ray Disc Definition Structure (READ DISC STRUCTURE format 08h): a 4-byte header, then the "DS" structure.</summary>
public static class DDS
{
    public static string Prettify(byte[] response)
    {
        // 56 bytes cover the header plus structure bytes 0–51, which include the last field read
        // at offset 48.
        if(response is not { Length: >= 4 + 52 } || response[4] != 'D' || response[5] != 'S') return null;

        // Offsets below are relative to the structure, so dds[4..] starts at response[8].
        ReadOnlySpan<byte> dds = response.AsSpan(4);
        var                sb  = new StringBuilder();

        sb.AppendFormat(Localization.DDS_has_been_updated_0_times, BinaryPrimitives.ReadUInt32BigEndian(dds[4..])).AppendLine();
        sb.AppendFormat(Localization.Drive_area_starts_at_PSN_0, $"0x{BinaryPrimitives.ReadUInt32BigEndian(dds[16..]):X8}").AppendLine();
        sb.AppendFormat(Localization.Defect_list_starts_at_PSN_0, $"0x{BinaryPrimitives.ReadUInt32BigEndian(dds[24..]):X8}").AppendLine();
        sb.AppendFormat(Localization.LSN_zero_is_at_PSN_0, $"0x{BinaryPrimitives.ReadUInt32BigEndian(dds[32..]):X8}").AppendLine();
        sb.AppendFormat(Localization.Last_LSN_of_user_data_area_is_0, BinaryPrimitives.ReadUInt32BigEndian(dds[36..])).AppendLine();

        sb.AppendFormat(Localization.Spare_areas_ISA0_0_OSA_1_ISA1_2_clusters, BinaryPrimitives.ReadUInt32BigEndian(dds[40..]),
                        BinaryPrimitives.ReadUInt32BigEndian(dds[44..]), BinaryPrimitives.ReadUInt32BigEndian(dds[48..])).
           AppendLine();

        return sb.ToString();
    }
}
