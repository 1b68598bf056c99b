/*
 * Prettify has the common part decoded by Decode at offset 4, past the header. It then adds the
 * fields of a few categories, but only when the response is long enough to hold them. Decode is
 * internal and takes an offset, so it can decode the same 17 bytes wherever they sit. Psn reads
 * the 24-bit sector numbers used by both, and Ascii reads the fixed-width text fields.
 */
using System.Text;

namespace Fentelin.Decoders.DVD;

/// <summary>
/// Decodes the physical format information READ DVD STRUCTURE format 00h returns (4-byte header, then the
/// 2048-byte structure of ECMA-267 and the recordable DVD standards after it).
/// </summary>
public static class PFI
{
    /// <summary>The decoded PFI, or null when the response is shorter than header and common part (21 bytes).</summary>
    public static string Prettify(byte[] response)
    {
        // 21 bytes are the header plus the 17 common bytes, of which Decode reads up to offset +
        // 16, byte 20.
        if(response == null || response.Length < 21) return null;

        // Structure byte n is response[n + 4] below. For example, structure byte 32 is
        // response[36].
        var sb = Decode(response, 4);
        int category = response[4] >> 4;

        // Other categories, or responses too short for a category's fields, get only the common
        // lines.
        switch(category)
        {
            // The condition means index 36 exists.
            case 1 when response.Length > 36:
                sb.AppendLine(response[36] switch
                {
                    0x00 => Localization.Disc_shall_be_recorded_with_a_case,
                    0x10 => Localization.Disc_can_be_recorded_with_or_without_a_case,
                    _    => string.Format(Localization.Unknown_DVD_RAM_case_type_key_0, response[36])
                });

                break;
            // The two PSN fields at 36 and 40 need 44 bytes.
            case 2 or 3 when response.Length >= 44:
                sb.AppendLine(string.Format(Localization.Current_Border_Out_first_sector_is_PSN_0,
                                            $"{Psn(response, 36):X}h"));

                sb.AppendLine(string.Format(Localization.Next_Border_In_first_sector_is_PSN_0,
                                            $"{Psn(response, 40):X}h"));

                // Dual layer (ECMA-382/384): the copies of the RMD and PFI in the Extra Border Zone
                if((response[6] & 0x60) == 0 || response.Length < 52) break;

                // Bits 6:5 of structure byte 2 are the layer count minus one, so only multi-layer
                // discs with at least 52 bytes reach here.
                sb.AppendLine(string.Format(Localization.Current_RMD_in_extra_Border_zone_starts_at_PSN_0,
                                            $"{Psn(response, 44):X}h"));

                sb.AppendLine(string.Format(Localization.PFI_in_extra_Border_zone_starts_at_PSN_0,
                                            $"{Psn(response, 48):X}h"));

                break;
            // Manufacturer is 8 bytes at 23, media type is 3 bytes at 31, and revision is the byte
            // at 34, so 35 bytes are needed.
            case 9 or 0xA or 0xD or 0xE when response.Length >= 35:
                sb.AppendLine(string.Format(Localization.Disc_manufacturer_is_0, Ascii(response, 23, 8)));
                sb.AppendLine(string.Format(Localization.Disc_media_type_is_0, Ascii(response, 31, 3)));
                sb.AppendLine(string.Format(Localization.Disc_product_revision_is_0, response[34]));

                break;
        }

        return sb.ToString();
    }

    /// <summary>Decodes the 17 bytes every disc category shares, starting at <paramref name="offset" />.</summary>
    internal static StringBuilder Decode(byte[] data, int offset)
    {
        var  sb       = new StringBuilder();
        int  category = data[offset] >> 4;
        int  version  = data[offset] & 0x0F;
        // The high nibble of byte 1 is the size; its low nibble is the transfer rate used further
        // down.
        int  size     = data[offset + 1] >> 4;
        // For example, byte 2 = 31h gives 2 layers, opposite track path (bit 4) and embossed data
        // (bit 0).
        int  layers   = (data[offset + 2] >> 5 & 0x03) + 1;
        bool otp      = (data[offset + 2] & 0x10) != 0;

        // Category 8 always reads as 60 mm, whatever the size nibble holds.
        string sizeText = category == 8
                              ? Localization._60mm
                              : size switch
                              {
                                  0 => Localization._120mm,
                                  1 => Localization._80mm,
                                  _ => string.Format(Localization.unknown_size_identifier_0, size)
                              };

        // Categories 7, 0xB, 0xC and 0xF fall to the last arm. 0xF is then replaced by its own
        // line, and the other three also get a book type line.
        string name = category switch
        {
            0   => "DVD-ROM",
            1   => "DVD-RAM",
            2   => "DVD-R",
            3   => "DVD-RW",
            4   => "HD DVD-ROM",
            5   => "HD DVD-RAM",
            6   => "HD DVD-R",
            8   => "UMD",
            9   => "DVD+RW",
            0xA => "DVD+R",
            0xD => "DVD+RW DL",
            0xE => "DVD+R DL",
            _   => Localization.unknown_disc_type
        };

        // A size nibble of 1 picks the first text; any other value picks the second.
        if(category == 0xF)
            sb.AppendLine(size == 1
                              ? Localization.Disc_is_a_Nintendo_Gamecube_Optical_Disc_GOD
                              : Localization.Disc_is_a_Nintendo_Wii_Optical_Disc_WOD);
        else
            sb.AppendLine(string.Format(Localization.Disc_is_a_0_1_version_2, sizeText, name, version));

        if(category is 7 or 0xB or 0xC) sb.AppendLine(string.Format(Localization.Disc_book_type_is_0, category));

        // The first matching arm wins, so the layer arms for categories 2 and 3 come before the
        // version arms. A two-layer category 2 disc of version 1 therefore reports ECMA-382.
        // Unmatched pairs give null and print nothing.
        string conformance = (category, version) switch
        {
            (0, _) => size == 1 ? Localization.Disc_claims_conformation_to_ECMA_268
                                : Localization.Disc_claims_conformation_to_ECMA_267,
            (1, 1)                 => Localization.Disc_claims_conformation_to_ECMA_272,
            (1, >= 5)              => Localization.Disc_claims_conformation_to_ECMA_330,
            (2, _) when layers > 1 => Localization.Disc_claims_conformation_to_ECMA_382,
            (2, 1)                 => Localization.Disc_claims_conformation_to_ECMA_279,
            (2, 5)                 => Localization.Disc_claims_conformation_to_ECMA_359,
            (3, _) when layers > 1 => Localization.Disc_claims_conformation_to_ECMA_384,
            (3, _)                 => Localization.Disc_claims_conformation_to_ECMA_338,
            (8, _)                 => Localization.Disc_claims_conformation_to_ECMA_365,
            (9, 1)                 => Localization.Disc_claims_conformation_to_ECMA_274,
            (9, 2)                 => Localization.Disc_claims_conformation_to_ECMA_337,
            (9, 3)                 => Localization.Disc_claims_conformation_to_ECMA_371,
            (0xA, _)               => Localization.Disc_claims_conformation_to_ECMA_349,
            (0xD, _)               => Localization.Disc_claims_conformation_to_ECMA_374,
            (0xE, _)               => Localization.Disc_claims_conformation_to_ECMA_364,
            _                      => null
        };

        if(conformance != null) sb.AppendLine(conformance);

        // The low nibble of byte 1 is the maximum rate key.
        sb.AppendLine((data[offset + 1] & 0x0F) switch
        {
            0   => Localization.Disc_maximum_transfer_rate_is_2_52_Mbit_sec,
            1   => Localization.Disc_maximum_transfer_rate_is_5_04_Mbit_sec,
            2   => Localization.Disc_maximum_transfer_rate_is_10_08_Mbit_sec,
            3   => Localization.Disc_maximum_transfer_rate_is_20_16_Mbit_sec,
            4   => Localization.Disc_maximum_transfer_rate_is_30_24_Mbit_sec,
            0xF => Localization.Disc_maximum_transfer_rate_is_unspecified,
            _   => string.Format(Localization.Disc_maximum_transfer_rate_is_specified_by_unknown_key_0,
                                 data[offset + 1] & 0x0F)
        });

        sb.AppendLine(string.Format(Localization.Disc_has_0_layers, layers));

        // The track path line is printed only when there is more than one layer.
        if(layers > 1)
            sb.AppendLine(otp ? Localization.Layers_are_in_opposite_track_path
                              : Localization.Layers_are_in_parallel_track_path);

        if((data[offset + 2] & 0x01) != 0) sb.AppendLine(Localization.Layer_contains_embossed_data);
        if((data[offset + 2] & 0x02) != 0) sb.AppendLine(Localization.Disc_is_R_recordable);
        if((data[offset + 2] & 0x04) != 0) sb.AppendLine(Localization.Disc_is_RW_rewritable);

        // Byte 3's high nibble selects the pitch and its low nibble the track size. Keys not
        // listed print their value.
        sb.AppendLine((data[offset + 3] >> 4) switch
        {
            0 => Localization.Pitch_size_is_0_267_μm_bit,
            1 => Localization.Pitch_size_is_0_147_μm_bit,
            2 => Localization.Pitch_size_is_between_0_409_μm_bit_and_0_435_μm_bit,
            4 => Localization.Pitch_size_is_between_0_140_μm_bit_and_0_148_μm_bit,
            5 => Localization.Pitch_size_is_0_153_μm_bit,
            6 => Localization.Pitch_size_is_between_0_130_μm_bit_and_0_140_μm_bit,
            8 => Localization.Pitch_size_is_0_353_μm_bit,
            _ => string.Format(Localization.Unknown_pitch_size_key_0, data[offset + 3] >> 4)
        });

        sb.AppendLine((data[offset + 3] & 0x0F) switch
        {
            0 => Localization.Track_size_is_0_74_μm,
            1 => Localization.Track_size_is_0_80_μm,
            2 => Localization.Track_size_is_0_615_μm,
            3 => Localization.Track_size_is_0_40_μm,
            4 => Localization.Track_size_is_0_34_μm,
            _ => string.Format(Localization.Unknown_track_size_key__0_, data[offset + 3] & 0x0F)
        });

        // The start and end PSNs come from structure bytes 4 and 8, printed in hex with an h
        // suffix.
        sb.AppendLine(string.Format(Localization.Data_area_starts_at_PSN_0, $"{Psn(data, offset + 4):X}h"));
        sb.AppendLine(string.Format(Localization.Data_area_ends_at_PSN_0, $"{Psn(data, offset + 8):X}h"));

        // The layer 0 end at structure byte 12 is printed only for multi-layer discs in opposite
        // track path.
        if(layers > 1 && otp)
            sb.AppendLine(string.Format(Localization.Layer_zero_ends_at_PSN_0, $"{Psn(data, offset + 12):X}h"));

        // Bit 7 of structure byte 16, the last common byte read.
        if((data[offset + 16] & 0x80) != 0) sb.AppendLine(Localization.Disc_has_a_Burst_Cutting_Area);

        // The builder is returned rather than a string, so Prettify can append the category lines
        // to it.
        return sb;
    }

    /// <summary>The 24-bit sector number in the low three bytes of the 4-byte field at <paramref name="offset" />.</summary>
    internal static uint Psn(byte[] data, int offset) =>
        (uint)(data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);

    /// <summary>
    /// Decodes count bytes as ASCII and trims NULs and spaces from the end only.
    /// </summary>
    static string Ascii(byte[] data, int offset, int count) =>
        Encoding.ASCII.GetString(data, offset, count).TrimEnd('\0', ' ');
}
