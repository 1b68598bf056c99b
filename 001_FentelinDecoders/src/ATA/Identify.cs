using System;
using System.Text;

namespace Fentelin.Decoders.ATA;

/// <summary>Decodes the 512 bytes an ATA or ATAPI device returns to IDENTIFY (PACKET) DEVICE (ACS, SATA).</summary>
public static class Identify
{
    /// <summary>A feature bit: its word and bit, the word whose same bit tells it's enabled (-1: none), its two texts.</summary>
    sealed record Flag(int Word, int Bit, int EnabledWord, string Enabled, string Supported);

    static Flag F(int word, int bit, string enabled, string supported, int enabledWord = -1) =>
        new(word, bit, enabledWord, enabled, supported);

    /// <summary>The command set words 82–84 (enabled in 85–87) and 119 (enabled in 120).</summary>
    static readonly Flag[] CommandSets =
    [
        F(82, 14, Localization.NOP_is_supported_and_enabled, Localization.NOP_is_supported, 85),
        F(82, 13, Localization.READ_BUFFER_is_supported_and_enabled, Localization.READ_BUFFER_is_supported, 85),
        F(82, 12, Localization.WRITE_BUFFER_is_supported_and_enabled, Localization.WRITE_BUFFER_is_supported, 85),
        F(82, 10, Localization.Host_Protected_Area_is_supported_and_enabled,
          Localization.Host_Protected_Area_is_supported, 85),
        F(82, 9, Localization.DEVICE_RESET_is_supported_and_enabled, Localization.DEVICE_RESET_is_supported_and_enabled),
        F(82, 8, Localization.SERVICE_interrupt_is_supported_and_enabled, Localization.SERVICE_interrupt_is_supported,
          85),
        F(82, 7, Localization.Release_is_supported_and_enabled, Localization.Release_is_supported, 85),
        F(82, 6, Localization.Look_ahead_read_is_supported_and_enabled, Localization.Look_ahead_read_is_supported, 85),
        F(82, 5, Localization.Write_cache_is_supported_and_enabled, Localization.Write_cache_is_supported, 85),
        F(82, 4, Localization.PACKET_is_supported_and_enabled, Localization.PACKET_is_supported, 85),
        F(82, 3, Localization.Power_management_is_supported_and_enabled, Localization.Power_management_is_supported,
          85),
        F(82, 2, Localization.Removable_media_feature_set_is_supported_and_enabled,
          Localization.Removable_media_feature_set_is_supported, 85),
        F(82, 1, Localization.Security_mode_is_supported_and_enabled, Localization.Security_mode_is_supported, 85),
        F(82, 0, Localization.SMART_is_supported_and_enabled, Localization.SMART_is_supported, 85),
        F(83, 13, Localization.FLUSH_CACHE_EXT_is_supported_and_enabled, Localization.FLUSH_CACHE_EXT_is_supported, 86),
        F(83, 12, Localization.FLUSH_CACHE_is_supported_and_enabled, Localization.FLUSH_CACHE_is_supported, 86),
        F(83, 11, Localization.Device_Configuration_Overlay_feature_set_is_supported_and_enabled,
          Localization.Device_Configuration_Overlay_feature_set_is_supported, 86),
        F(83, 10, Localization._48_bit_LBA_is_supported_and_enabled, Localization._48_bit_LBA_is_supported, 86),
        F(83, 8, Localization.SET_MAX_security_extension_is_supported_and_enabled,
          Localization.SET_MAX_security_extension_is_supported, 86),
        F(83, 7, Localization.Address_Offset_Reserved_Area_Boot_is_supported_and_enabled,
          Localization.Address_Offset_Reserved_Area_Boot_is_supported, 86),
        F(83, 6, Localization.SET_FEATURES_is_required_before_spin_up,
          Localization.SET_FEATURES_is_required_before_spin_up),
        F(83, 5, Localization.Power_up_in_standby_is_supported_and_enabled,
          Localization.Power_up_in_standby_is_supported, 86),
        F(83, 4, Localization.Removable_Media_Status_Notification_is_supported_and_enabled,
          Localization.Removable_Media_Status_Notification_is_supported, 86),
        F(83, 2, Localization.CompactFlash_feature_set_is_supported_and_enabled,
          Localization.CompactFlash_feature_set_is_supported, 86),
        F(83, 1, Localization.READ_DMA_QUEUED_and_WRITE_DMA_QUEUED_are_supported_and_enabled,
          Localization.READ_DMA_QUEUED_and_WRITE_DMA_QUEUED_are_supported, 86),
        F(83, 0, Localization.DOWNLOAD_MICROCODE_is_supported_and_enabled,
          Localization.DOWNLOAD_MICROCODE_is_supported, 86),
        F(84, 13, Localization.IDLE_IMMEDIATE_with_UNLOAD_FEATURE_is_supported_and_enabled,
          Localization.IDLE_IMMEDIATE_with_UNLOAD_FEATURE_is_supported, 87),
        F(84, 10, Localization.URG_bit_is_supported_in_WRITE_STREAM_DMA_EXT_and_WRITE_STREAM_EXT,
          Localization.URG_bit_is_supported_in_WRITE_STREAM_DMA_EXT_and_WRITE_STREAM_EXT),
        F(84, 9, Localization.URG_bit_is_supported_in_READ_STREAM_DMA_EXT_and_READ_STREAM_EXT,
          Localization.URG_bit_is_supported_in_READ_STREAM_DMA_EXT_and_READ_STREAM_EXT),
        F(84, 8, Localization.Device_has_a_World_Wide_Name, Localization.Device_has_a_World_Wide_Name),
        F(84, 7, Localization.WRITE_DMA_QUEUED_FUA_EXT_is_supported_and_enabled,
          Localization.WRITE_DMA_QUEUED_FUA_EXT_is_supported, 87),
        F(84, 6, Localization.WRITE_DMA_FUA_EXT_and_WRITE_MULTIPLE_FUA_EXT_are_supported_and_enabled,
          Localization.WRITE_DMA_FUA_EXT_and_WRITE_MULTIPLE_FUA_EXT_are_supported, 87),
        F(84, 5, Localization.General_Purpose_Logging_is_supported_and_enabled,
          Localization.General_Purpose_Logging_is_supported, 87),
        F(84, 4, Localization.Streaming_feature_set_is_supported_and_enabled,
          Localization.Streaming_feature_set_is_supported, 87),
        F(84, 3, Localization.Media_Card_Pass_Through_command_set_is_supported_and_enabled,
          Localization.Media_Card_Pass_Through_command_set_is_supported, 87),
        F(84, 2, Localization.Media_Serial_is_supported_and_valid, Localization.Media_Serial_is_supported, 87),
        F(84, 1, Localization.SMART_self_testing_is_supported_and_enabled,
          Localization.SMART_self_testing_is_supported, 87),
        F(84, 0, Localization.SMART_error_logging_is_supported_and_enabled,
          Localization.SMART_error_logging_is_supported, 87),
        F(119, 9, Localization.DSN_feature_set_is_supported_and_enabled, Localization.DSN_feature_set_is_supported,
          120),
        F(119, 8, Localization.Accessible_Max_Address_Configuration_is_supported_and_enabled,
          Localization.Accessible_Max_Address_Configuration_is_supported, 120),
        F(119, 7, Localization.Extended_Power_Conditions_are_supported_and_enabled,
          Localization.Extended_Power_Conditions_are_supported, 120),
        F(119, 6, Localization.Extended_Status_Reporting_is_supported_and_enabled,
          Localization.Extended_Status_Reporting_is_supported, 120),
        F(119, 5, Localization.Free_fall_control_feature_set_is_supported_and_enabled,
          Localization.Free_fall_control_feature_set_is_supported, 120),
        F(119, 4, Localization.Segmented_feature_in_DOWNLOAD_MICROCODE_is_supported_and_enabled,
          Localization.Segmented_feature_in_DOWNLOAD_MICROCODE_is_supported, 120),
        F(119, 3, Localization.READ_WRITE_DMA_EXT_GPL_are_supported_and_enabled,
          Localization.READ_WRITE_DMA_EXT_GPL_are_supported, 120),
        F(119, 2, Localization.WRITE_UNCORRECTABLE_is_supported_and_enabled,
          Localization.WRITE_UNCORRECTABLE_is_supported, 120),
        F(119, 1, Localization.Write_Read_Verify_is_supported_and_enabled, Localization.Write_Read_Verify_is_supported,
          120),
        F(206, 0, Localization.SMART_Command_Transport_is_supported, Localization.SMART_Command_Transport_is_supported),
        F(48, 0, Localization.Trusted_Computing_feature_set_is_supported,
          Localization.Trusted_Computing_feature_set_is_supported),
        // Word 59: sanitize; word 69: additional supported.
        F(59, 12, Localization.Sanitize_feature_set_is_supported, Localization.Sanitize_feature_set_is_supported),
        F(59, 15, Localization.BLOCK_ERASE_EXT_is_supported, Localization.BLOCK_ERASE_EXT_is_supported),
        F(59, 14, Localization.OVERWRITE_EXT_is_supported, Localization.OVERWRITE_EXT_is_supported),
        F(59, 13, Localization.CRYPTO_SCRAMBLE_EXT_is_supported, Localization.CRYPTO_SCRAMBLE_EXT_is_supported),
        F(59, 10, Localization.SANITIZE_ANTIFREEZE_LOCK_EXT_is_supported,
          Localization.SANITIZE_ANTIFREEZE_LOCK_EXT_is_supported),
        F(69, 15, Localization.Device_follows_CFast_specification, Localization.Device_follows_CFast_specification),
        F(69, 14, Localization.Read_after_TRIM_is_deterministic, Localization.Read_after_TRIM_is_deterministic),
        F(69, 13, Localization.Device_supports_Long_Physical_Sector_Alignment_Error_Reporting_Control,
          Localization.Device_supports_Long_Physical_Sector_Alignment_Error_Reporting_Control),
        F(69, 12, Localization.DEVICE_CONFIGURATION_IDENTIFY_DMA_and_DEVICE_CONFIGURATION_SET_DMA_are_supported,
          Localization.DEVICE_CONFIGURATION_IDENTIFY_DMA_and_DEVICE_CONFIGURATION_SET_DMA_are_supported),
        F(69, 11, Localization.READ_BUFFER_DMA_is_supported, Localization.READ_BUFFER_DMA_is_supported),
        F(69, 10, Localization.WRITE_BUFFER_DMA_is_supported, Localization.WRITE_BUFFER_DMA_is_supported),
        F(69, 9, Localization.SET_PASSWORD_DMA_and_SET_UNLOCK_DMA_are_supported,
          Localization.SET_PASSWORD_DMA_and_SET_UNLOCK_DMA_are_supported),
        F(69, 8, Localization.DOWNLOAD_MICROCODE_DMA_is_supported, Localization.DOWNLOAD_MICROCODE_DMA_is_supported),
        F(69, 7, Localization.Device_follows_IEEE_1667, Localization.Device_follows_IEEE_1667),
        F(69, 6, Localization.Not_all_28_bit_commands_are_supported, Localization.Not_all_28_bit_commands_are_supported),
        F(69, 5, Localization.Read_after_TRIM_returns_empty_data, Localization.Read_after_TRIM_returns_empty_data),
        F(69, 4, Localization.Device_encrypts_all_user_data, Localization.Device_encrypts_all_user_data),
        F(69, 2, Localization.Device_s_write_cache_is_non_volatile, Localization.Device_s_write_cache_is_non_volatile)
    ];

    /// <summary>The Serial ATA words: 76 (capabilities), 77 (additional capabilities), 78 (features, enabled in 79).</summary>
    static readonly Flag[] SerialAta =
    [
        F(76, 1, Localization.SATA_1_5Gbs_is_supported, Localization.SATA_1_5Gbs_is_supported),
        F(76, 2, Localization.SATA_3_0Gbs_is_supported, Localization.SATA_3_0Gbs_is_supported),
        F(76, 3, Localization.SATA_6_0Gbs_is_supported, Localization.SATA_6_0Gbs_is_supported),
        F(76, 8, Localization.NCQ_is_supported, Localization.NCQ_is_supported),
        F(76, 9, Localization.Receipt_of_host_initiated_power_management_requests_is_supported,
          Localization.Receipt_of_host_initiated_power_management_requests_is_supported),
        F(76, 10, Localization.PHY_Event_counters_are_supported, Localization.PHY_Event_counters_are_supported),
        F(76, 11, Localization.Unload_is_supported_with_outstanding_NCQ_commands,
          Localization.Unload_is_supported_with_outstanding_NCQ_commands),
        F(76, 12, Localization.NCQ_priority_is_supported, Localization.NCQ_priority_is_supported),
        F(76, 13, Localization.Supports_host_automatic_partial_to_slumber_transitions_is_supported,
          Localization.Supports_host_automatic_partial_to_slumber_transitions_is_supported),
        F(76, 14, Localization.Supports_device_automatic_partial_to_slumber_transitions_is_supported,
          Localization.Supports_device_automatic_partial_to_slumber_transitions_is_supported),
        F(76, 15, Localization.READ_LOG_DMA_EXT_is_supported, Localization.READ_LOG_DMA_EXT_is_supported),
        F(77, 4, Localization.NCQ_streaming_is_supported, Localization.NCQ_streaming_is_supported),
        F(77, 5, Localization.NCQ_queue_management_is_supported, Localization.NCQ_queue_management_is_supported),
        F(77, 6, Localization.RECEIVE_FPDMA_QUEUED_and_SEND_FPDMA_QUEUED_are_supported,
          Localization.RECEIVE_FPDMA_QUEUED_and_SEND_FPDMA_QUEUED_are_supported),
        F(78, 1, Localization.Non_zero_buffer_offsets_are_supported_and_enabled,
          Localization.Non_zero_buffer_offsets_are_supported, 79),
        F(78, 2, Localization.DMA_Setup_auto_activation_is_supported_and_enabled,
          Localization.DMA_Setup_auto_activation_is_supported, 79),
        F(78, 3, Localization.Device_initiated_power_management_is_supported_and_enabled,
          Localization.Device_initiated_power_management_is_supported, 79),
        F(78, 4, Localization.In_order_data_delivery_is_supported_and_enabled,
          Localization.In_order_data_delivery_is_supported, 79),
        F(78, 5, Localization.Asynchronous_notification_is_supported_and_enabled,
          Localization.Asynchronous_notification_is_supported, 79),
        F(78, 6, Localization.Software_Settings_Preservation_is_supported_and_enabled,
          Localization.Software_Settings_Preservation_is_supported, 79)
    ];

    /// <summary>Decodes an IDENTIFY response; null unless it is 512 bytes.</summary>
    public static string Prettify(byte[] response)
    {
        if(response is not { Length: 512 }) return null;

        var w  = new ushort[256];
        var sb = new StringBuilder();

        for(int i = 0; i < 256; i++) w[i] = BitConverter.ToUInt16(response, i * 2);

        bool atapi = (w[0] & 0xC000) == 0x8000;

        sb.AppendLine(string.Format(Localization.Model_0, AtaString(response, 27, 20)));
        sb.AppendLine(string.Format(Localization.Serial_number_0, AtaString(response, 10, 10)));
        sb.AppendLine(string.Format(Localization.Firmware_revision_0, AtaString(response, 23, 4)));

        if(!atapi && (w[49] & 0x0200) != 0) sb.AppendLine(Localization._28_bit_LBA_is_supported);

        if(atapi && w[125] != 0) sb.AppendLine(string.Format(Localization._0_bytes_count_limit_for_ATAPI, w[125]));

        if(w[107] != 0)
            sb.AppendLine(string.Format(Localization._0_microseconds_of_interseek_delay_for_ISO_7779_acoustic_testing,
                                        w[107]));

        switch(w[168] & 0x0F)
        {
            case 0: break;
            case 1: sb.AppendLine(Localization.Device_nominal_size_is_5_25); break;
            case 2: sb.AppendLine(Localization.Device_nominal_size_is_3_5); break;
            case 3: sb.AppendLine(Localization.Device_nominal_size_is_2_5); break;
            case 4: sb.AppendLine(Localization.Device_nominal_size_is_1_8); break;
            case 5: sb.AppendLine(Localization.Device_nominal_size_is_smaller_than_1_8); break;
            default:
                sb.AppendLine(string.Format(Localization.Device_nominal_size_field_value_0_is_unknown, w[168] & 0x0F));

                break;
        }

        // Word 160: CompactFlash power, valid when bit 15 is set.
        if((w[160] & 0x8000) != 0)
        {
            sb.AppendLine(Localization.CompactFlash_device_supports_power_mode_1);

            if((w[160] & 0x2000) != 0) sb.AppendLine(Localization.CompactFlash_power_mode_1_required_for_one_or_more_commands);

            if((w[160] & 0x1000) != 0) sb.AppendLine(Localization.CompactFlash_power_mode_1_is_disabled);

            sb.AppendLine(string.Format(Localization.CompactFlash_device_uses_a_maximum_of_0_mA, w[160] & 0x0FFF));
        }

        sb.AppendLine();
        sb.AppendLine(Localization.Command_set_and_features);

        // Words 82–83 are valid when word 83's bits 15:14 read 01b, words 84 and 119 when their own do.
        foreach(Flag flag in CommandSets)
        {
            int validity = flag.Word == 82 ? 83 : flag.Word;

            if(validity is 83 or 84 or 119 && (w[validity] & 0xC000) != 0x4000) continue;

            Append(sb, w, flag);
        }

        if((w[83] & 0xC000) == 0x4000)
        {
            if((w[83] & 0x0008) != 0)
                sb.AppendLine((w[86] & 0x0008) != 0
                                  ? string.Format(Localization.Advanced_Power_Management_is_supported_and_enabled_with_value_0,
                                                  w[91] & 0xFF)
                                  : Localization.Advanced_Power_Management_is_supported);

            if((w[83] & 0x0200) != 0)
                sb.AppendLine((w[86] & 0x0200) != 0
                                  ? string.Format(Localization.Automatic_Acoustic_Management_is_supported_and_enabled_with_value_0_vendor_recommends_1,
                                                  w[94] & 0xFF, w[94] >> 8)
                                  : Localization.Automatic_Acoustic_Management_is_supported);
        }

        if((w[119] & 0xC002) == 0x4002)
        {
            sb.AppendLine(string.Format(Localization._0_sectors_for_Write_Read_Verify_mode_three, w[210] | w[211] << 16));
            sb.AppendLine(string.Format(Localization._0_sectors_for_Write_Read_Verify_mode_two, w[212] | w[213] << 16));
            sb.AppendLine(string.Format(Localization.Current_Write_Read_Verify_mode_0, w[220] & 0xFF));
        }

        if((w[59] & 0x1000) != 0)
            sb.AppendLine((w[59] & 0x0800) != 0
                              ? Localization.Sanitize_commands_are_specified_by_ACS_3_or_higher
                              : Localization.Sanitize_commands_are_specified_by_ACS_2);

        if((w[69] & 0x0003) != 0) sb.AppendLine(Localization.Device_is_zoned);

        // Serial ATA words are absent (0 or FFFFh) on parallel devices.
        if(w[76] != 0 && w[76] != 0xFFFF)
            foreach(Flag flag in SerialAta)
                Append(sb, w, flag);

        return sb.ToString();
    }

    static void Append(StringBuilder sb, ushort[] w, Flag flag)
    {
        if((w[flag.Word] & 1 << flag.Bit) == 0) return;

        bool enabled = flag.EnabledWord >= 0 && (w[flag.EnabledWord] & 1 << flag.Bit) != 0;

        sb.AppendLine(enabled ? flag.Enabled : flag.Supported);
    }

    /// <summary>An ATA string: <paramref name="words" /> words from <paramref name="word" />, each word's bytes swapped.</summary>
    static string AtaString(byte[] response, int word, int words)
    {
        var chars = new char[words * 2];

        for(int i = 0; i < words; i++)
        {
            chars[i * 2]     = (char)response[(word + i) * 2 + 1];
            chars[i * 2 + 1] = (char)response[(word + i) * 2];
        }

        return new string(chars).Trim(' ', '\0');
    }
}
