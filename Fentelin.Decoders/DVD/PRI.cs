/*
 * Turns the first land pre-pit field of a DVD-R/-RW response into text lines. After a length check
 * it reads the application code from byte 5 and the physical data byte from byte 6. It tests each
 * flag of the physical byte in a fixed order, then adds the last writable ECC block address and
 * the part version.
 */
using System.Text;

namespace Fentelin.Decoders.DVD;

/// <summary>
/// Decodes the DVD-R/-RW pre-recorded information READ DVD STRUCTURE format 0Eh returns (4-byte header, then the
/// land pre-pit fields, 8 bytes each: field ID, six bytes of data, one reserved).
/// </summary>
public static class PRI
{
    /// <summary>The decoded field ID 1, or null when the response is shorter than header and that field (12 bytes).</summary>
    public static string Prettify(byte[] response)
    {
        // Twelve bytes cover the header and the first 8-byte field (bytes 4-11), so null or
        // shorter input yields null rather than an index exception.
        if(response == null || response.Length < 12) return null;

        var  sb          = new StringBuilder();
        // Byte 4 is the field ID, so the field's data starts at byte 5.
        byte application = response[5];
        byte physical    = response[6];

        // Bit 7 marks restricted use, and the low seven bits then carry the purpose, so 0x85 gives
        // purpose 5. Otherwise only 0x00 and 0x40 are named, and any other value, such as 0x41, is
        // reported as invalid.
        if((application & 0x80) != 0)
        {
            sb.AppendLine(Localization.Disc_for_restricted_use);

            sb.AppendLine(string.Format(Localization.Disc_for_use_in_special_drives_according_with_purpose_value_0,
                                        application & 0x7F));
        }
        else
            sb.AppendLine(application switch
            {
                0x00 => Localization.General_purpose_disc_for_use_in_general_purpose_drives,
                0x40 => Localization.Consumer_purpose_disc_for_use_in_consumer_purpose_drives,
                _    => string.Format(Localization.Invalid_purpose_field_with_value_0, application)
            });

        // Each physical flag picks one of two lines, and a clear bit gives the first one. Bit 3 is
        // never read.
        sb.AppendLine((physical & 0x80) == 0 ? Localization.Disc_track_pitch_is_0_74_μm
                                             : Localization.Unknown_track_pitch);

        sb.AppendLine((physical & 0x40) == 0 ? Localization.Reference_velocity_is_3_49_m_s
                                             : Localization.Unknown_reference_velocity);

        sb.AppendLine((physical & 0x20) == 0 ? Localization.Disc_has_120mm_diameter
                                             : Localization.Disc_has_80mm_diameter);

        sb.AppendLine((physical & 0x10) == 0 ? Localization.Disc_reflectivity_is_between_45_and_85
                                             : Localization.Disc_reflectivity_is_between_18_and_30);

        sb.AppendLine((physical & 0x04) == 0 ? Localization.Dye_is_organic : Localization.Dye_is_phase_change);
        sb.AppendLine((physical & 0x02) == 0 ? Localization.Disc_is_R_recordable : Localization.Disc_is_RW_rewritable);
        sb.AppendLine((physical & 0x01) == 0 ? Localization.Wavelength_is_650nm : Localization.Unknown_wavelength);

        sb.AppendLine(string.Format(Localization.Last_writable_ECC_block_address_0_X6_, PFI.Psn(response, 6)));
        // The part version is the high nibble of byte 10, so 0x23 gives 2.
        sb.AppendLine(string.Format(Localization.Part_version_0, response[10] >> 4));

        return sb.ToString();
    }
}
