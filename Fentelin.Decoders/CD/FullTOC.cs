/*
 * Checks the length field, then walks the 11-byte descriptors after the 4-byte header. It starts a
 * new session heading whenever the session byte changes and picks one line per descriptor by its
 * ADR and point. Each line's times come from TOC.Msf. DiscType is shared with DiscInformation,
 * which reads the same kind of byte.
 */
using System.Text;

namespace Fentelin.Decoders.CD;

/// <summary>
/// Decodes the response of READ TOC/PMA/ATIP format 0010b (MMC): the lead-in's Q sub-channel entries, with
/// point and times in binary as the drive returns them.
/// </summary>
public static class FullTOC
{
    /// <summary>The decoded full TOC, or null when the response is too short or its length field disagrees.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 4) return null;

        // The length field does not count its own two bytes. For example, 002Eh gives 48 bytes:
        // the header plus four descriptors.
        int length = (response[0] << 8 | response[1]) + 2;

        // Bytes past the stated length are ignored. A length that doesn't leave whole descriptors
        // returns null.
        if(length > response.Length || (length - 4) % 11 != 0) return null;

        var sb = new StringBuilder();
        sb.AppendLine(string.Format(Localization.First_complete_session_0_last_complete_session_1, response[2],
                                    response[3]));

        // -1 never equals a byte value, so the first descriptor always prints a heading.
        int session = -1;

        for(int i = 4; i + 11 <= length; i += 11)
        {
            // A heading is printed only on a change. A session number that comes back after
            // another session gets a second heading.
            if(response[i] != session)
            {
                session = response[i];
                sb.AppendLine();
                sb.AppendLine(string.Format(Localization.Session_0, session));
            }

            // The high nibble is the ADR and the low nibble is the control field.
            byte   adr     = (byte)(response[i + 1] >> 4);
            byte   control = (byte)(response[i + 1] & 0x0F);
            byte   point   = response[i + 3];
            // time is bytes 4–6 and pointed is bytes 8–10; byte 7 is not read.
            string time    = TOC.Msf(response[i + 4], response[i + 5], response[i + 6]);
            string pointed = TOC.Msf(response[i + 8], response[i + 9], response[i + 10]);

            switch(adr, point)
            {
                // Points 1–99 are tracks, compared in binary as the drive returns them.
                case (1 or 4, >= 1 and <= 99):
                    sb.AppendLine(string.Format(Localization.Track_0_starts_at_1, point, pointed));
                    TOC.AppendControl(sb, control);

                    break;
                // For A0h and A1h, bytes 8 and 9 hold a track number and the disc type rather than
                // a time.
                case (1 or 4, 0xA0):
                    sb.AppendLine(string.Format(Localization.First_track_0_disc_type_1, response[i + 8],
                                                DiscType(response[i + 9])));

                    break;
                case (1 or 4, 0xA1):
                    sb.AppendLine(string.Format(Localization.Last_track_0, response[i + 8]));

                    break;
                case (1 or 4, 0xA2):
                    sb.AppendLine(string.Format(Localization.Lead_out_starts_at_0, pointed));

                    break;
                // For B0h both times are used: bytes 4–6 for the next program area and bytes 8–10
                // for the lead-out limit.
                case (5, 0xB0):
                    sb.AppendLine(string.Format(Localization.Next_program_area_can_start_at_0_maximum_lead_out_at_1,
                                                time, pointed));

                    break;
                case (5, 0xC0):
                    sb.AppendLine(string.Format(Localization.First_lead_in_of_the_disc_starts_at_0, pointed));

                    break;
                // Any other ADR and point pair is printed raw, with both times.
                default:
                    sb.AppendLine(string.Format(Localization.Point_0_ADR_1_time_2_pointed_time_3, point, adr, time,
                                                pointed));

                    break;
            }
        }

        return sb.ToString();
    }

    /// <summary>The disc type the A0h point (and READ DISC INFORMATION) give.</summary>
    internal static string DiscType(byte type) => type switch
    {
        0x00 => Localization.Subchannel_PrettifyQ_CD_DA_CD_ROM,
        0x10 => Localization.Subchannel_PrettifyQ_CD_i,
        0x20 => Localization.Subchannel_PrettifyQ_CD_ROM_XA,
        _    => string.Format(Localization.Subchannel_PrettifyQ_unknown_0, type)
    };
}
