using System.Text;

namespace Fentelin.Decoders.CD;

/// <summary>Decodes the response of READ TOC/PMA/ATIP format 0100b (MMC): the ATIP of a CD-R or CD-RW.</summary>
public static class ATIP
{
    /// <summary>The decoded ATIP, or null when the response is shorter than 16 bytes.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 16) return null;

        var sb = new StringBuilder();
        sb.AppendLine((response[6] & 0x40) != 0 ? Localization.Disc_is_RW_rewritable : Localization.Disc_is_R_recordable);
        sb.AppendLine(string.Format(Localization.Disc_subtype_0, (response[6] & 0x38) >> 3));
        sb.AppendLine(string.Format(Localization.Indicative_target_writing_power_0, (response[4] & 0x70) >> 4));
        sb.AppendLine(string.Format(Localization.Reference_speed_0, response[4] & 0x07));
        sb.AppendLine((response[5] & 0x40) != 0 ? Localization.Disc_for_unrestricted_use
                                                : Localization.Disc_for_restricted_use);

        sb.AppendLine(string.Format(Localization.Lead_in_starts_at_0, TOC.Msf(response, 7)));
        sb.AppendLine(string.Format(Localization.Last_possible_lead_out_starts_at_0, TOC.Msf(response, 11)));

        return sb.ToString();
    }
}
