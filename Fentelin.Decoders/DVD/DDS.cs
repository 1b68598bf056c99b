using System.Text;

namespace Fentelin.Decoders.DVD;

/// <summary>
/// Decodes the DVD-RAM disc definition structure READ DVD STRUCTURE format 08h returns (4-byte header, then the DDS
/// of ECMA-272 / ECMA-330: certification flags, update count, groups, zones, spare area and zone start LSNs).
/// </summary>
public static class DDS
{
    /// <summary>The decoded DDS, or null when the response is too short or lacks the DDS identifier 0A0Ah.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 96 || response[4] != 0x0A || response[5] != 0x0A) return null;

        var  sb    = new StringBuilder();
        byte flags = response[7];
        int  groups = response[12] << 8 | response[13];
        int  zones  = response[14] << 8 | response[15];

        if((flags & 0x80) != 0) sb.AppendLine(Localization.Formatting_in_progress);
        if((flags & 0x20) != 0) sb.AppendLine(Localization.Formatting_is_only_using_partial_certification);
        if((flags & 0x10) != 0) sb.AppendLine(Localization.Only_a_group_is_being_formatted);
        if((flags & 0x02) != 0) sb.AppendLine(Localization.Disc_has_been_certified_by_a_user);
        if((flags & 0x01) != 0) sb.AppendLine(Localization.Disc_has_been_certified_by_a_manufacturer);

        sb.AppendLine(string.Format(Localization.DDS_has_been_updated_0_times,
                                    (uint)(response[8] << 24 | response[9] << 16 | response[10] << 8 | response[11])));

        // One certification flag byte per group (ECMA-272 has 24 groups, ECMA-330 one)
        for(int group = 0; group < groups && group < 24; group++)
        {
            byte groupFlags = response[20 + group];

            if((groupFlags & 0x80) != 0) sb.AppendLine(string.Format(Localization.Group_0_is_being_formatted, group));

            if((groupFlags & 0x40) != 0)
                sb.AppendLine(string.Format(Localization.Group_0_is_being_certified_partially, group));

            if((groupFlags & 0x02) != 0)
                sb.AppendLine(string.Format(Localization.Group_0_has_been_certified_by_an_user, group));
        }

        sb.AppendLine(string.Format(Localization.Disc_has_0_zones, zones));

        if(zones == 0) return sb.ToString();

        sb.AppendLine(string.Format(Localization.Primary_Spare_Area_stats_at_PSN_0_and_ends_at_PSN_1_inclusively,
                                    $"{PFI.Psn(response, 84):X}h", $"{PFI.Psn(response, 88):X}h"));

        sb.AppendLine(string.Format(Localization.LSN_zero_is_at_PSN_0, $"{PFI.Psn(response, 92):X}h"));

        for(int zone = 0; zone < zones && 260 + zone * 4 + 4 <= response.Length; zone++)
            sb.AppendLine(string.Format(Localization.Zone_0_starts_at_LSN_1, zone,
                                        PFI.Psn(response, 260 + zone * 4)));

        return sb.ToString();
    }
}
