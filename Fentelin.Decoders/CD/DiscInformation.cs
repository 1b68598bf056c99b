/*
 * Checks the length and data type, then turns the status bits of byte 2 and the fields in bytes
 * 3–31 into lines. It borrows FullTOC.DiscType for the disc type byte and TOC.Msf for the lead-in
 * times.
 */
using System.Text;

namespace Fentelin.Decoders.CD;

/// <summary>Decodes the standard disc information (data type 000b) READ DISC INFORMATION returns (MMC).</summary>
public static class DiscInformation
{
    /// <summary>The decoded disc information, or null when it is shorter than 32 bytes or of another type.</summary>
    public static string Prettify(byte[] response)
    {
        // Bits 7:5 of byte 2 hold the data type; any value but 000b returns null.
        if(response == null || response.Length < 32 || (response[2] & 0xE0) != 0) return null;

        var sb = new StringBuilder();

        // Bits 1:0 give the disc status; value 3 falls to the last arm.
        sb.AppendLine((response[2] & 0x03) switch
        {
            0 => Localization.Disc_is_empty,
            1 => Localization.Disc_is_incomplete,
            2 => Localization.Disc_is_finalized,
            _ => Localization.Disc_is_random_access
        });

        // Bits 3:2 give the state of the last session.
        sb.AppendLine(((response[2] & 0x0C) >> 2) switch
        {
            0 => Localization.Last_session_is_empty,
            1 => Localization.Last_session_is_incomplete,
            2 => Localization.Last_session_is_damaged,
            _ => Localization.Last_session_is_complete
        });

        if((response[2] & 0x10) != 0) sb.AppendLine(Localization.Disc_is_RW_rewritable);

        // Each count is split into a low byte (bytes 4, 5, 6) and a high byte (bytes 9, 10, 11).
        // For example, byte 9 = 0 and byte 4 = 2 give 2 sessions.
        sb.AppendLine(string.Format(Localization.Disc_has_0_sessions_first_track_1_last_session_tracks_2_to_3,
                                    response[9] << 8 | response[4], response[3], response[10] << 8 | response[5],
                                    response[11] << 8 | response[6]));

        sb.AppendLine(string.Format(Localization.Disc_type_0, FullTOC.DiscType(response[8])));

        if((response[7] & 0x20) != 0) sb.AppendLine(Localization.Disc_for_unrestricted_use);

        if((response[7] & 0x80) != 0)
            sb.AppendLine(string.Format(Localization.Disc_identification_0,
                                        (uint)(response[12] << 24 | response[13] << 16 | response[14] << 8 |
                                               response[15])));

        // Both lead-in times are printed only when byte 17 isn't FFh.
        if(response[17] != 0xFF)
        {
            sb.AppendLine(string.Format(Localization.Lead_in_starts_at_0, TOC.Msf(response, 16)));
            sb.AppendLine(string.Format(Localization.Last_possible_lead_out_starts_at_0, TOC.Msf(response, 20)));
        }

        // The bar code is bytes 24–31, printed as 16 hex digits.
        if((response[7] & 0x40) != 0)
            sb.AppendLine(string.Format(Localization.Disc_bar_code_0, System.Convert.ToHexString(response, 24, 8)));

        return sb.ToString();
    }
}
