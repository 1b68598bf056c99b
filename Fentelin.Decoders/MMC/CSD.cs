/*
 * Decodes a 16-byte MultiMediaCard CSD into localized text lines. Prettify checks the length, then
 * walks the register from its top bits down, handing groups of fields to AccessAndSpeed, Currents
 * and Tail, and using SizeMultiplier with Capacity to turn C_SIZE into a block count and size. The
 * helpers only append to the StringBuilder they are given, so the order of calls in Prettify is
 * the order of lines in the output. Bit positions assume byte 0 holds bits 127-120.
 */
using System;
using System.Text;

namespace Fentelin.Decoders.MMC;

/// <summary>
/// The MultiMediaCard Card-Specific Data register (JEDEC JESD84): 16 bytes as the card sends them, bit 127 first.
/// Also holds the fields SecureDigital's CSD lays out the same way.
/// </summary>
public static class CSD
{
    /// <summary>
    /// Indexed by a 4-bit field, so all 16 entries are reachable and index 0 yields 0; scales TAAC
    /// always and TRAN_SPEED when no other table is passed.
    /// </summary>
    static readonly double[] Multipliers =
        [0, 1.0, 1.2, 1.3, 1.5, 2.0, 2.5, 3.0, 3.5, 4.0, 4.5, 5.0, 5.5, 6.0, 7.0, 8.0];

    /// <summary>A MultiMediaCard's TRAN_SPEED multipliers, which give 26 and 52 MHz where SecureDigital's give 25 and 50.</summary>
    static readonly double[] MmcRateMultipliers =
        [0, 1.0, 1.2, 1.3, 1.5, 2.0, 2.6, 3.0, 3.5, 4.0, 4.5, 5.2, 5.5, 6.0, 7.0, 8.0];

    public static string Prettify(byte[] response)
    {
        if(response is not { Length: 16 }) return null;

        var sb = new StringBuilder();
        sb.AppendLine(Localization.MultiMediaCard_Device_Specific_Data_Register_);

        // The top two bits of byte 0 give the structure version; value 3 defers to the extended
        // register.
        sb.AppendLine((response[0] >> 6) switch
        {
            0 => Localization.Register_version_1_0,
            1 => Localization.Register_version_1_1,
            2 => Localization.Register_version_1_2,
            _ => Localization.Register_version_is_defined_in_Extended_Device_Specific_Data_Register
        });

        // With this table a TRAN_SPEED byte of 0x32 (multiplier index 6, unit 2) prints 2.6 × 10 =
        // 26 MHz rather than 25.
        AccessAndSpeed(sb, response, MmcRateMultipliers);

        int readBlockLength = response[5] & 0x0F;

        // Code 15 means the length lives in the extended CSD; otherwise the length is 2^n, so 9
        // gives 512 bytes.
        if(readBlockLength == 15)
            sb.AppendLine(Localization.Read_block_length_size_is_defined_in_extended_CSD);
        else
            sb.AppendFormat(Localization.Read_block_length_is_0_bytes, 1 << readBlockLength).AppendLine();

        // C_SIZE is 12 bits spread over the low two bits of byte 6, all of byte 7 and the top two
        // bits of byte 8.
        int size = (response[6] & 0x03) << 10 | response[7] << 2 | response[8] >> 6;

        // Capacity is skipped when C_SIZE is all ones or the block length is deferred, since there
        // is then no size or block size to use. C_SIZE 1023 with C_SIZE_MULT 7 gives 1024 << 9 =
        // 524288 blocks, which at 512 bytes is 256 MiB.
        if(size == 0xFFF)
            sb.AppendLine(Localization.Device_may_be_bigger_than_2GiB_and_have_its_real_size_defined_in_the_extended_CSD);
        else if(readBlockLength != 15)
            Capacity(sb, (ulong)(size + 1) << (SizeMultiplier(response) + 2), 1UL << readBlockLength);

        Currents(sb, response);

        // Both erase fields are 5-bit codes stored minus one, so the product runs from 1 to 1024
        // blocks; 31 and 31 give 32 × 32 = 1024.
        int eraseBlocks = ((response[10] >> 2 & 0x1F) + 1) * (((response[10] & 0x03) << 3 | response[11] >> 5) + 1);
        sb.AppendFormat(Localization.Device_can_erase_a_minimum_of_0_blocks_at_a_time, eraseBlocks).AppendLine();

        // Bit 7 of byte 12 enables write-protect groups, sized as the low five bits of byte 11
        // plus one, in erase groups: code 3 with 16-block erase groups gives 64 blocks.
        if((response[12] & 0x80) != 0)
            sb.AppendLine(Localization.Device_can_write_protect_regions)
              .AppendFormat(Localization.Device_can_write_protect_a_minimum_of_0_blocks_at_a_time,
                            ((response[11] & 0x1F) + 1) * eraseBlocks).AppendLine();
        else
            sb.AppendLine(Localization.Device_cant_write_protect_regions);

        // DEFAULT_ECC is bits 6-5 of byte 12; codes 2 and 3 are printed as numbers.
        int defaultEcc = response[12] >> 5 & 0x03;

        sb.AppendLine(defaultEcc switch
        {
            0 => Localization.Device_uses_no_ECC_by_default,
            1 => Localization.Device_uses_BCH_542_512_ECC_by_default,
            _ => string.Format(Localization.Device_uses_unknown_ECC_code_0_by_default, defaultEcc)
        });

        if((response[13] & 0x01) != 0) sb.AppendLine(Localization.Device_supports_content_protection);

        // The ECC in use is the low two bits of byte 14, beside the file-format bits that Tail
        // reads.
        int ecc = response[14] & 0x03;

        sb.AppendLine(ecc switch
        {
            0 => Localization.Device_currently_uses_no_ECC,
            1 => Localization.Device_currently_uses_BCH_542_512_ECC,
            _ => string.Format(Localization.Device_currently_uses_unknown_ECC_code_0, ecc)
        });

        Tail(sb, response);

        return sb.ToString();
    }

    /// <summary>C_SIZE_MULT, bits 49-47.</summary>
    internal static int SizeMultiplier(byte[] csd) => (csd[9] & 0x03) << 1 | csd[10] >> 7;

    /// <summary>TAAC (bits 119-112) and TRAN_SPEED (bits 103-96), the latter by <paramref name="rates" /> when given.</summary>
    internal static void AccessAndSpeed(StringBuilder sb, byte[] csd, double[] rates = null)
    {
        // A null table falls back to Multipliers, which scales TAAC in every case.
        rates ??= Multipliers;

        // The three-bit time unit picks a power of ten (unit mod 3) and a name: 0-2 ns, 3-5 μs,
        // 6-7 ms; byte 0x26 reads as multiplier 1.5 with unit 6, giving 1.5 ms.
        int timeUnit = csd[1] & 0x07;

        sb.AppendFormat(Localization.Asynchronous_data_access_time_is_0_1,
                        Math.Round(Multipliers[csd[1] >> 3 & 0x0F] * Math.Pow(10, timeUnit % 3), 3),
                        timeUnit < 3 ? Localization.unit_ns : timeUnit < 6 ? Localization.unit_μs : Localization.unit_ms).
           AppendLine();

        int rateUnit = csd[3] & 0x07;

        // Rate units above 3 have no scale here, so the bare multiplier is shown with an unknown
        // unit; units 0 to 3 scale by 0.1, 1, 10 and 100 MHz.
        if(rateUnit > 3)
            sb.AppendFormat(Localization.Device_s_clock_frequency_0_1, rates[csd[3] >> 3 & 0x0F],
                            Localization.unit_unknown).AppendLine();
        else
            sb.AppendFormat(Localization.Device_s_clock_frequency_0_1,
                            Math.Round(rates[csd[3] >> 3 & 0x0F] * Math.Pow(10, rateUnit - 1), 3),
                            Localization.unit_MHz).
               AppendLine();
    }

    /// <summary>The number of blocks and the size they make.</summary>
    internal static void Capacity(StringBuilder sb, ulong blocks, ulong blockSize)
    {
        sb.AppendFormat(Localization.Device_has_0_blocks, blocks).AppendLine();

        // The thresholds pick the largest binary unit the total reaches, rounded to two decimals;
        // no branch ends the line, which the single AppendLine after them does.
        ulong bytes = blocks * blockSize;

        if(bytes >= 1UL << 30)
            sb.AppendFormat(Localization.Device_has_0_GiB, Math.Round(bytes / (double)(1UL << 30), 2));
        else if(bytes >= 1UL << 20)
            sb.AppendFormat(Localization.Device_has_0_MiB, Math.Round(bytes / (double)(1UL << 20), 2));
        else if(bytes >= 1UL << 10)
            sb.AppendFormat(Localization.Device_has_0_KiB, Math.Round(bytes / 1024.0, 2));
        else
            sb.AppendFormat(Localization.Device_has_0_bytes, bytes);

        sb.AppendLine();
    }

    /// <summary>VDD_R_CURR_MIN, VDD_R_CURR_MAX, VDD_W_CURR_MIN and VDD_W_CURR_MAX (bits 61-50).</summary>
    internal static void Currents(StringBuilder sb, byte[] csd)
    {
        // Each table has eight entries to match a three-bit index, so no lookup below can fall
        // outside it.
        string[] readMinimum =
        [
            Localization.Device_uses_a_maximum_of_0_5mA_for_reading_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_1mA_for_reading_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_5mA_for_reading_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_10mA_for_reading_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_25mA_for_reading_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_35mA_for_reading_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_60mA_for_reading_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_100mA_for_reading_at_minimum_voltage
        ];

        string[] readMaximum =
        [
            Localization.Device_uses_a_maximum_of_1mA_for_reading_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_5mA_for_reading_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_10mA_for_reading_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_25mA_for_reading_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_35mA_for_reading_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_45mA_for_reading_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_80mA_for_reading_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_200mA_for_reading_at_maximum_voltage
        ];

        string[] writeMinimum =
        [
            Localization.Device_uses_a_maximum_of_0_5mA_for_writing_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_1mA_for_writing_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_5mA_for_writing_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_10mA_for_writing_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_25mA_for_writing_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_35mA_for_writing_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_60mA_for_writing_at_minimum_voltage,
            Localization.Device_uses_a_maximum_of_100mA_for_writing_at_minimum_voltage
        ];

        string[] writeMaximum =
        [
            Localization.Device_uses_a_maximum_of_1mA_for_writing_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_5mA_for_writing_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_10mA_for_writing_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_25mA_for_writing_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_35mA_for_writing_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_45mA_for_writing_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_80mA_for_writing_at_maximum_voltage,
            Localization.Device_uses_a_maximum_of_200mA_for_writing_at_maximum_voltage
        ];

        // Read currents come from bits 5-3 and 2-0 of byte 8, write currents from bits 7-5 and 4-2
        // of byte 9.
        sb.AppendLine(readMinimum[csd[8] >> 3 & 0x07]);
        sb.AppendLine(readMaximum[csd[8] & 0x07]);
        sb.AppendLine(writeMinimum[csd[9] >> 5]);
        sb.AppendLine(writeMaximum[csd[9] >> 2 & 0x07]);
    }

    /// <summary>R2W_FACTOR, WRITE_BL_LEN, WRITE_BL_PARTIAL, the file format and protection bits and the CRC (bits 28-1).</summary>
    internal static void Tail(StringBuilder sb, byte[] csd)
    {
        // R2W_FACTOR is a power of two, so codes 0 to 7 print 1 to 128.
        sb.AppendFormat(Localization.Writing_is_0_times_slower_than_reading, 1 << (csd[12] >> 2 & 0x07)).AppendLine();

        // WRITE_BL_LEN straddles bytes 12 and 13 and reads like the read block length, with 15
        // again deferring to the extended CSD.
        int writeBlockLength = (csd[12] & 0x03) << 2 | csd[13] >> 6;

        if(writeBlockLength == 15)
            sb.AppendLine(Localization.Write_block_length_size_is_defined_in_extended_CSD);
        else
            sb.AppendFormat(Localization.Write_block_length_is_0_bytes, 1 << writeBlockLength).AppendLine();

        if((csd[13] & 0x20) != 0) sb.AppendLine(Localization.Device_allows_writing_partial_blocks);

        // Bit 6 of byte 14 is the copy flag, so a clear bit means original contents.
        if((csd[14] & 0x40) == 0) sb.AppendLine(Localization.Device_contents_are_original);

        if((csd[14] & 0x20) != 0) sb.AppendLine(Localization.Device_is_permanently_write_protected);

        if((csd[14] & 0x10) != 0) sb.AppendLine(Localization.Device_is_temporarily_write_protected);

        // With FILE_FORMAT_GRP set no format names apply and both raw codes are printed; in group
        // 0, code 3 is shown as a number too.
        int group  = csd[14] >> 7;
        int format = csd[14] >> 2 & 0x03;

        if(group != 0)
            sb.AppendFormat(Localization.Device_uses_unknown_file_format_code_0_and_file_format_group_1, format, group).
               AppendLine();
        else
            sb.AppendLine(format switch
            {
                0 => Localization.Device_is_formatted_like_a_hard_disk,
                1 => Localization.Device_is_formatted_like_a_floppy_disk_using_Microsoft_FAT,
                2 => Localization.Device_uses_Universal_File_Format,
                _ => string.Format(Localization.Device_uses_unknown_file_format_code_0, format)
            });

        // As in the CID, the seven-bit CRC sits above bit 0 of byte 15.
        sb.AppendFormat(Localization.CSD_CRC_0, $"0x{csd[15] >> 1:X2}").AppendLine();
    }
}
