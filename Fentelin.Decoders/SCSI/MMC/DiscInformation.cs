/*
 * Decodes two READ DISC INFORMATION response types, POW resources and track resources, as
 * big-endian counters at fixed offsets. Each method checks the length and the data type held in
 * the top three bits of byte 2, and returns null when either check fails.
 */
using System;
using System.Buffers.Binary;
using System.Text;

namespace Fentelin.Decoders.SCSI.MMC;

/// <summary>READ DISC INFORMATION responses (MMC) other than the standard disc information.</summary>
public static class DiscInformation
{
    /// <summary>Data type 010b, POW resources information.</summary>
    public static string PrettifyPowResources(byte[] response)
    {
        // The top three bits of byte 2 must be 010b: 40h qualifies, but 20h does not.
        if(response is not { Length: >= 16 } || response[2] >> 5 != 2) return null;

        var sb = new StringBuilder();

        // Three 32-bit big-endian counts, at bytes 4, 8 and 12.
        sb.AppendFormat(Localization._0_remaining_POW_replacements, BinaryPrimitives.ReadUInt32BigEndian(response.AsSpan(4))).
           AppendLine();

        sb.AppendFormat(Localization._0_remaining_POW_reallocation_map_entries,
                        BinaryPrimitives.ReadUInt32BigEndian(response.AsSpan(8))).AppendLine();

        sb.AppendFormat(Localization._0_remaining_POW_updates, BinaryPrimitives.ReadUInt32BigEndian(response.AsSpan(12))).
           AppendLine();

        return sb.ToString();
    }

    /// <summary>Data type 001b, track resources information.</summary>
    public static string PrettifyTrackResources(byte[] response)
    {
        // Here the data type must be 001b, and 12 bytes cover the last counter.
        if(response is not { Length: >= 12 } || response[2] >> 5 != 1) return null;

        var sb = new StringBuilder();

        // Four 16-bit big-endian counts, at bytes 4, 6, 8 and 10.
        sb.AppendFormat(Localization.Disc_can_hold_a_maximum_of_0_tracks, BinaryPrimitives.ReadUInt16BigEndian(response.AsSpan(4))).
           AppendLine();

        sb.AppendFormat(Localization._0_tracks_are_assigned, BinaryPrimitives.ReadUInt16BigEndian(response.AsSpan(6))).AppendLine();

        sb.AppendFormat(Localization.Disc_can_hold_a_maximum_of_0_appendable_tracks,
                        BinaryPrimitives.ReadUInt16BigEndian(response.AsSpan(8))).AppendLine();

        sb.AppendFormat(Localization._0_tracks_are_appendable, BinaryPrimitives.ReadUInt16BigEndian(response.AsSpan(10))).
           AppendLine();

        return sb.ToString();
    }
}
