/*
 * Turns a 512-byte MultiMediaCard Extended CSD register into readable lines, with one check per
 * field at its fixed byte offset. Single-byte flags are tested by bit mask, and the sector count
 * and firmware sector count are read as 32-bit little-endian values. A field whose value is zero,
 * or whose support bit is clear, adds nothing, so the output lists only what the device reports.
 * All text comes from Localization entries, and the capacity line is written by CSD.Capacity into
 * the same builder.
 */
using System;
using System.Buffers.Binary;
using System.Text;

namespace Fentelin.Decoders.MMC;

/// <summary>The MultiMediaCard Extended CSD register (JEDEC JESD84): 512 bytes, multi-byte fields little-endian.</summary>
public static class ExtendedCSD
{
    public static string Prettify(byte[] response)
    {
        // Any other size, including null, yields null instead of partial output, because every
        // offset below assumes the full 512 bytes.
        if(response is not { Length: 512 }) return null;

        var sb = new StringBuilder();
        sb.AppendLine(Localization.MultiMediaCard_Extended_Device_Specific_Data_Register);
        sb.AppendFormat(Localization.Extended_CSD_revision_1_0, response[192]).AppendLine();

        // Bytes 212–215 hold the sector count low byte first: 00 00 E9 00 reads as 0x00E90000,
        // which is 15,269,888 sectors.
        uint sectors = BinaryPrimitives.ReadUInt32LittleEndian(response.AsSpan(212));

        // A zero count is skipped; otherwise CSD.Capacity appends to sb, with 512 passed alongside
        // the count.
        if(sectors != 0) CSD.Capacity(sb, sectors, 512);

        if(response[505] != 0)
            sb.AppendFormat(Localization.Last_extended_security_error_was_0, response[505]).AppendLine();

        if((response[504] & 0x01) != 0) sb.AppendLine(Localization.Device_supports_standard_MMC_command_set);

        // Bit 0 is reported above; any other set bits are printed as one masked value, so 0x05
        // prints 4.
        if((response[504] & 0xFE) != 0)
            sb.AppendFormat(Localization.Device_supports_unknown_command_sets_0, response[504] & 0xFE).AppendLine();

        // HPI is reported only when bit 0 is set; bit 1 then picks the CMD12 wording when set and
        // the CMD13 wording when clear.
        if((response[503] & 0x01) != 0)
            sb.AppendLine((response[503] & 0x02) != 0
                              ? Localization.Device_implements_HPI_using_CMD12
                              : Localization.Device_implements_HPI_using_CMD13);

        if((response[502] & 0x01) != 0) sb.AppendLine(Localization.Device_supports_background_operations);

        // Printed when either packed count is nonzero; byte 500 fills the read slot and byte 501
        // the write slot.
        if(response[501] != 0 || response[500] != 0)
            sb.AppendFormat(Localization.Device_supports_a_maximum_of_0_packed_reads_and_1_packed_writes, response[500],
                            response[501]).AppendLine();

        if((response[499] & 0x01) != 0)
        {
            sb.AppendLine(Localization.Device_supports_Data_Tag);
            // Byte 498 is used as a power of two: 3 gives 1 << 3 = 8 sectors.
            sb.AppendFormat(Localization.Tags_must_be_in_units_of_0_sectors, 1 << response[498]).AppendLine();
            sb.AppendFormat(Localization.Tag_resources_size_is_0, response[497]).AppendLine();
        }

        if((response[496] & 0x0F) != 0)
        {
            sb.AppendFormat(Localization.Max_context_ID_is_0, response[496] & 0x0F).AppendLine();
            // Bits 4–6 of byte 496 plus one, so 0 to 7 prints 1 to 8; byte 495 also gets one
            // added, so 0 prints 1 MiB.
            sb.AppendFormat(Localization.Large_unit_maximum_multiplier_is_0, (response[496] >> 4 & 0x07) + 1).AppendLine();
            sb.AppendFormat(Localization.Large_unit_size_is_0_MiB, response[495] + 1).AppendLine();
        }

        if((response[494] & 0x01) != 0) sb.AppendLine(Localization.Device_supports_non_persistent_extended_partitions);

        if((response[494] & 0x02) != 0) sb.AppendLine(Localization.Device_supports_system_code_extended_partitions);

        if((response[493] & 0x01) != 0) sb.AppendLine(Localization.Device_supports_FFU);

        if((response[493] & 0x02) != 0) sb.AppendLine(Localization.Device_supports_Vendor_Specific_Mode);

        // OPERATION_CODE_TIMEOUT is 100 µs × 2^value.
        if(response[491] is > 0 and <= 0x17)
        {
            ulong microseconds = 100UL << response[491];

            // The largest unit the value reaches is used: 1 gives 200 µs and stays in µs, 4 gives
            // 1,600 µs and prints 1.6 ms, and 0x17 gives 838,860,800 µs and prints 838.8608 s.
            if(microseconds >= 1000000)
                sb.AppendFormat(Localization.Maximum_timeout_for_switch_command_when_setting_a_value_to_the_mode_operation_codes_field_is_0_s,
                                microseconds / 1000000.0);
            else if(microseconds >= 1000)
                sb.AppendFormat(Localization.Maximum_timeout_for_switch_command_when_setting_a_value_to_the_mode_operation_codes_field_is_0_ms,
                                microseconds / 1000.0);
            else
                sb.AppendFormat(Localization.Maximum_timeout_for_switch_command_when_setting_a_value_to_the_mode_operation_codes_field_is_0_µs,
                                microseconds);

            // None of the three formats ends the line, so the newline is added once here for
            // whichever branch ran.
            sb.AppendLine();
        }

        if((response[486] & 0x01) != 0) sb.AppendLine(Localization.Device_supports_the_barrier_command);

        // The low five bits of byte 307 hold the depth minus one, so 0 to 31 prints 1 to 32.
        if((response[308] & 0x01) != 0)
            sb.AppendFormat(Localization.Device_supports_command_queuing_with_a_depth_of_0, (response[307] & 0x1F) + 1).
               AppendLine();

        // Bytes 302–305, little-endian; a count of zero prints nothing.
        uint firmwareSectors = BinaryPrimitives.ReadUInt32LittleEndian(response.AsSpan(302));

        if(firmwareSectors != 0)
            sb.AppendFormat(Localization._0_firmware_sectors_correctly_programmed, firmwareSectors).AppendLine();

        // DEVICE_LIFE_TIME_EST_TYP_A and _B: the more worn of the two.
        int lifeTime = response[268] > response[269] ? response[268] : response[269];

        // Zero prints nothing, and any value above 10 falls to the exceeded-life message. For
        // example, byte 268 = 3 and byte 269 = 7 take 7, which is the 60–70% line.
        if(lifeTime > 0)
            sb.AppendLine(lifeTime switch
            {
                1  => Localization.Device_used_between_zero_and_10_of_its_estimated_life_time,
                2  => Localization.Device_used_between_10_and_20_of_its_estimated_life_time,
                3  => Localization.Device_used_between_20_and_30_of_its_estimated_life_time,
                4  => Localization.Device_used_between_30_and_40_of_its_estimated_life_time,
                5  => Localization.Device_used_between_40_and_50_of_its_estimated_life_time,
                6  => Localization.Device_used_between_50_and_60_of_its_estimated_life_time,
                7  => Localization.Device_used_between_60_and_70_of_its_estimated_life_time,
                8  => Localization.Device_used_between_70_and_80_of_its_estimated_life_time,
                9  => Localization.Device_used_between_80_and_90_of_its_estimated_life_time,
                10 => Localization.Device_used_between_90_and_100_of_its_estimated_life_time,
                _  => Localization.Device_exceeded_its_maximum_estimated_life_time
            });

        // PRE_EOL_INFO: 1 normal, 2 warning, 3 urgent.
        if(response[267] == 1)
            sb.AppendLine(Localization.Device_informs_its_in_good_health);
        else if(response[267] is 2 or 3)
            sb.AppendLine(Localization.Device_informs_it_should_be_replaced_soon);

        // Once the length check has passed, a string is always returned, holding at least the
        // title and revision lines.
        return sb.ToString();
    }
}
