/*
 * Turns the 512-byte IDENTIFY block into text lines. Prettify first splits the block into 256
 * words and decides ATA or ATAPI from word 0. It prints the identity strings and single-value
 * fields, then walks the CommandSets table through Append, skipping words whose validity bits are
 * wrong. It then adds the multi-word settings that don't fit a single bit. Last it adds the
 * SerialAta table when word 76 holds data. Each Flag row needs only its word and bit to be
 * printed. AtaString reads the raw bytes directly rather than the words array.
 */
using System;
using System.Text;
using static Fentelin.Decoders.Localization;

namespace Fentelin.Decoders.ATA;

/// <summary>Decodes the 512 bytes an ATA or ATAPI device returns to IDENTIFY (PACKET) DEVICE (ACS, SATA).</summary>
public static class Identify
{
    /// <summary>A feature bit: its word and bit, the word whose same bit tells it's enabled (-1: none), its two texts.</summary>
    sealed record Flag(int Word, int Bit, int EnabledWord, string Enabled, string Supported);

    /// <summary>
    /// Takes the enabled word last and passes it to the record in its own field order. For example,
    /// F(82, 5, …, 85) makes a row whose bit 5 of word 82 means supported and whose bit 5 of word
    /// 85 means enabled.
    /// </summary>
    static Flag F(int word, int bit, string enabled, string supported, int enabledWord) =>
        new(word, bit, enabledWord, enabled, supported);

    /// <summary>A feature bit with one text.</summary>
    static Flag S(int word, int bit, string text) => new(word, bit, -1, text, text);

    /// <summary>The command set words 82–84 (enabled in 85–87) and 119 (enabled in 120).</summary>
    static readonly Flag[] CommandSets =
    [
        F(82, 14, NOP_is_supported_and_enabled, NOP_is_supported, 85),
        F(82, 13, READ_BUFFER_is_supported_and_enabled, READ_BUFFER_is_supported, 85),
        F(82, 12, WRITE_BUFFER_is_supported_and_enabled, WRITE_BUFFER_is_supported, 85),
        F(82, 10, Host_Protected_Area_is_supported_and_enabled, Host_Protected_Area_is_supported, 85),
        S(82, 9, DEVICE_RESET_is_supported_and_enabled),
        F(82, 8, SERVICE_interrupt_is_supported_and_enabled, SERVICE_interrupt_is_supported, 85),
        F(82, 7, Release_is_supported_and_enabled, Release_is_supported, 85),
        F(82, 6, Look_ahead_read_is_supported_and_enabled, Look_ahead_read_is_supported, 85),
        F(82, 5, Write_cache_is_supported_and_enabled, Write_cache_is_supported, 85),
        F(82, 4, PACKET_is_supported_and_enabled, PACKET_is_supported, 85),
        F(82, 3, Power_management_is_supported_and_enabled, Power_management_is_supported, 85),
        F(82, 2, Removable_media_feature_set_is_supported_and_enabled, Removable_media_feature_set_is_supported, 85),
        F(82, 1, Security_mode_is_supported_and_enabled, Security_mode_is_supported, 85),
        F(82, 0, SMART_is_supported_and_enabled, SMART_is_supported, 85),
        F(83, 13, FLUSH_CACHE_EXT_is_supported_and_enabled, FLUSH_CACHE_EXT_is_supported, 86),
        F(83, 12, FLUSH_CACHE_is_supported_and_enabled, FLUSH_CACHE_is_supported, 86),
        F(83, 11, Device_Configuration_Overlay_feature_set_is_supported_and_enabled,
          Device_Configuration_Overlay_feature_set_is_supported, 86),
        F(83, 10, _48_bit_LBA_is_supported_and_enabled, _48_bit_LBA_is_supported, 86),
        F(83, 8, SET_MAX_security_extension_is_supported_and_enabled, SET_MAX_security_extension_is_supported, 86),
        F(83, 7, Address_Offset_Reserved_Area_Boot_is_supported_and_enabled,
          Address_Offset_Reserved_Area_Boot_is_supported, 86),
        S(83, 6, SET_FEATURES_is_required_before_spin_up),
        F(83, 5, Power_up_in_standby_is_supported_and_enabled, Power_up_in_standby_is_supported, 86),
        F(83, 4, Removable_Media_Status_Notification_is_supported_and_enabled,
          Removable_Media_Status_Notification_is_supported, 86),
        F(83, 2, CompactFlash_feature_set_is_supported_and_enabled, CompactFlash_feature_set_is_supported, 86),
        F(83, 1, READ_DMA_QUEUED_and_WRITE_DMA_QUEUED_are_supported_and_enabled,
          READ_DMA_QUEUED_and_WRITE_DMA_QUEUED_are_supported, 86),
        F(83, 0, DOWNLOAD_MICROCODE_is_supported_and_enabled, DOWNLOAD_MICROCODE_is_supported, 86),
        F(84, 13, IDLE_IMMEDIATE_with_UNLOAD_FEATURE_is_supported_and_enabled,
          IDLE_IMMEDIATE_with_UNLOAD_FEATURE_is_supported, 87),
        S(84, 10, URG_bit_is_supported_in_WRITE_STREAM_DMA_EXT_and_WRITE_STREAM_EXT),
        S(84, 9, URG_bit_is_supported_in_READ_STREAM_DMA_EXT_and_READ_STREAM_EXT),
        S(84, 8, Device_has_a_World_Wide_Name),
        F(84, 7, WRITE_DMA_QUEUED_FUA_EXT_is_supported_and_enabled, WRITE_DMA_QUEUED_FUA_EXT_is_supported, 87),
        F(84, 6, WRITE_DMA_FUA_EXT_and_WRITE_MULTIPLE_FUA_EXT_are_supported_and_enabled,
          WRITE_DMA_FUA_EXT_and_WRITE_MULTIPLE_FUA_EXT_are_supported, 87),
        F(84, 5, General_Purpose_Logging_is_supported_and_enabled, General_Purpose_Logging_is_supported, 87),
        F(84, 4, Streaming_feature_set_is_supported_and_enabled, Streaming_feature_set_is_supported, 87),
        F(84, 3, Media_Card_Pass_Through_command_set_is_supported_and_enabled,
          Media_Card_Pass_Through_command_set_is_supported, 87),
        F(84, 2, Media_Serial_is_supported_and_valid, Media_Serial_is_supported, 87),
        F(84, 1, SMART_self_testing_is_supported_and_enabled, SMART_self_testing_is_supported, 87),
        F(84, 0, SMART_error_logging_is_supported_and_enabled, SMART_error_logging_is_supported, 87),
        F(119, 9, DSN_feature_set_is_supported_and_enabled, DSN_feature_set_is_supported, 120),
        F(119, 8, Accessible_Max_Address_Configuration_is_supported_and_enabled,
          Accessible_Max_Address_Configuration_is_supported, 120),
        F(119, 7, Extended_Power_Conditions_are_supported_and_enabled, Extended_Power_Conditions_are_supported, 120),
        F(119, 6, Extended_Status_Reporting_is_supported_and_enabled, Extended_Status_Reporting_is_supported, 120),
        F(119, 5, Free_fall_control_feature_set_is_supported_and_enabled,
          Free_fall_control_feature_set_is_supported, 120),
        F(119, 4, Segmented_feature_in_DOWNLOAD_MICROCODE_is_supported_and_enabled,
          Segmented_feature_in_DOWNLOAD_MICROCODE_is_supported, 120),
        F(119, 3, READ_WRITE_DMA_EXT_GPL_are_supported_and_enabled, READ_WRITE_DMA_EXT_GPL_are_supported, 120),
        F(119, 2, WRITE_UNCORRECTABLE_is_supported_and_enabled, WRITE_UNCORRECTABLE_is_supported, 120),
        F(119, 1, Write_Read_Verify_is_supported_and_enabled, Write_Read_Verify_is_supported, 120),
        F(119, 0, DT1825_is_supported_and_enabled, DT1825_is_supported, 120),
        S(206, 0, SMART_Command_Transport_is_supported),
        S(48, 0, Trusted_Computing_feature_set_is_supported),
        // Word 59: sanitize; word 69: additional supported.
        S(59, 12, Sanitize_feature_set_is_supported),
        S(59, 15, BLOCK_ERASE_EXT_is_supported),
        S(59, 14, OVERWRITE_EXT_is_supported),
        S(59, 13, CRYPTO_SCRAMBLE_EXT_is_supported),
        S(59, 10, SANITIZE_ANTIFREEZE_LOCK_EXT_is_supported),
        S(69, 15, Device_follows_CFast_specification),
        S(69, 14, Read_after_TRIM_is_deterministic),
        S(69, 13, Device_supports_Long_Physical_Sector_Alignment_Error_Reporting_Control),
        S(69, 12, DEVICE_CONFIGURATION_IDENTIFY_DMA_and_DEVICE_CONFIGURATION_SET_DMA_are_supported),
        S(69, 11, READ_BUFFER_DMA_is_supported),
        S(69, 10, WRITE_BUFFER_DMA_is_supported),
        S(69, 9, SET_PASSWORD_DMA_and_SET_UNLOCK_DMA_are_supported),
        S(69, 8, DOWNLOAD_MICROCODE_DMA_is_supported),
        S(69, 7, Device_follows_IEEE_1667),
        S(69, 6, Not_all_28_bit_commands_are_supported),
        S(69, 5, Read_after_TRIM_returns_empty_data),
        S(69, 4, Device_encrypts_all_user_data),
        S(69, 2, Device_s_write_cache_is_non_volatile)
    ];

    /// <summary>The Serial ATA words: 76 (capabilities), 77 (additional capabilities), 78 (features, enabled in 79).</summary>
    static Flag[] SerialAta(bool atapi) =>
    [
        S(76, 1, SATA_1_5Gbs_is_supported),
        S(76, 2, SATA_3_0Gbs_is_supported),
        S(76, 3, SATA_6_0Gbs_is_supported),
        S(76, 8, NCQ_is_supported),
        S(76, 9, Receipt_of_host_initiated_power_management_requests_is_supported),
        S(76, 10, PHY_Event_counters_are_supported),
        S(76, 11, Unload_is_supported_with_outstanding_NCQ_commands),
        S(76, 12, NCQ_priority_is_supported),
        S(76, 13, Supports_host_automatic_partial_to_slumber_transitions_is_supported),
        S(76, 14, Supports_device_automatic_partial_to_slumber_transitions_is_supported),
        S(76, 15, READ_LOG_DMA_EXT_is_supported),
        // An ATAPI device reads bits 4-5 of word 77 and bit 5 of word 78 otherwise.
        atapi ? S(77, 4, ATAPI_device_supports_attention_on_slimline_connected_devices)
              : S(77, 4, NCQ_streaming_is_supported),
        atapi ? S(77, 5, ATAPI_device_supports_host_environment_detection)
              : S(77, 5, NCQ_queue_management_is_supported),
        S(77, 6, RECEIVE_FPDMA_QUEUED_and_SEND_FPDMA_QUEUED_are_supported),
        F(78, 1, Non_zero_buffer_offsets_are_supported_and_enabled, Non_zero_buffer_offsets_are_supported, 79),
        F(78, 2, DMA_Setup_auto_activation_is_supported_and_enabled, DMA_Setup_auto_activation_is_supported, 79),
        F(78, 3, Device_initiated_power_management_is_supported_and_enabled,
          Device_initiated_power_management_is_supported, 79),
        F(78, 4, In_order_data_delivery_is_supported_and_enabled, In_order_data_delivery_is_supported, 79),
        atapi ? F(78, 5, Asynchronous_notification_is_supported_and_enabled, Asynchronous_notification_is_supported, 79)
              : F(78, 5, Hardware_Feature_Control_is_supported_and_enabled, Hardware_Feature_Control_is_supported, 79),
        F(78, 6, Software_Settings_Preservation_is_supported_and_enabled,
          Software_Settings_Preservation_is_supported, 79)
    ];

    /// <summary>Decodes an IDENTIFY response; null unless it is 512 bytes.</summary>
    public static string Prettify(byte[] response)
    {
        // The pattern rejects null as well as any length other than exactly 512, so every index
        // from 0 to 255 below is in range.
        if(response is not { Length: 512 }) return null;

        // Holds the block as 16-bit words, since IDENTIFY fields are numbered by word.
        var words = new ushort[256];
        var sb    = new StringBuilder();

        // Word i comes from bytes 2i and 2i+1. Word 83, for example, is bytes 166–167.
        for(int i = 0; i < 256; i++) words[i] = BitConverter.ToUInt16(response, i * 2);

        // 848Ah is a CompactFlash card, an ATA device.
        bool atapi = (words[0] & 0xC000) == 0x8000 && words[0] != 0x848A;

        // The strings are read from the raw bytes by word number: model is words 27–46 (40
        // characters), serial number is words 10–19 and firmware is words 23–26.
        sb.AppendLine(string.Format(Model_0, AtaString(response, 27, 20)));
        sb.AppendLine(string.Format(Serial_number_0, AtaString(response, 10, 10)));
        sb.AppendLine(string.Format(Firmware_revision_0, AtaString(response, 23, 4)));

        // Word 49 bit 9 is reported only for ATA devices.
        if(!atapi && (words[49] & 0x0200) != 0) sb.AppendLine(_28_bit_LBA_is_supported);

        // Word 125 is read only for ATAPI devices. A zero value prints nothing.
        if(atapi && words[125] != 0) sb.AppendLine(string.Format(_0_bytes_count_limit_for_ATAPI, words[125]));

        // A zero value is taken as not reported and skipped.
        if(words[107] != 0)
            sb.AppendLine(string.Format(_0_microseconds_of_interseek_delay_for_ISO_7779_acoustic_testing, words[107]));

        // Only the low nibble of word 168 counts. Value 0 prints nothing, values 6–15 are printed
        // as unknown, and word 168 = 0x0003 gives the 2.5 text.
        switch(words[168] & 0x0F)
        {
            case 0: break;
            case 1: sb.AppendLine(Device_nominal_size_is_5_25); break;
            case 2: sb.AppendLine(Device_nominal_size_is_3_5); break;
            case 3: sb.AppendLine(Device_nominal_size_is_2_5); break;
            case 4: sb.AppendLine(Device_nominal_size_is_1_8); break;
            case 5: sb.AppendLine(Device_nominal_size_is_smaller_than_1_8); break;
            default:
                sb.AppendLine(string.Format(Device_nominal_size_field_value_0_is_unknown, words[168] & 0x0F));

                break;
        }

        // Word 160: CompactFlash power, valid when bit 15 is set.
        if((words[160] & 0x8000) != 0)
        {
            // This line is printed whenever bit 15 is set. Bits 13 and 12 only add lines after it.
            sb.AppendLine(CompactFlash_device_supports_power_mode_1);

            if((words[160] & 0x2000) != 0) sb.AppendLine(CompactFlash_power_mode_1_required_for_one_or_more_commands);

            if((words[160] & 0x1000) != 0) sb.AppendLine(CompactFlash_power_mode_1_is_disabled);

            // The low 12 bits are the current in mA. For example, word 160 = 0x80C8 gives 200 mA
            // and no mode lines from bits 13 or 12.
            sb.AppendLine(string.Format(CompactFlash_device_uses_a_maximum_of_0_mA, words[160] & 0x0FFF));
        }

        // A blank line separates the identity part from the feature list.
        sb.AppendLine();
        sb.AppendLine(Command_set_and_features);

        // Words 82–83 are valid when word 83's bits 15:14 read 01b, words 84 and 119 when their own do.
        foreach(Flag flag in CommandSets)
        {
            // Word 82 has no validity bits of its own, so its rows are gated by word 83. Rows from
            // words 48, 59, 69 and 206 are not gated at all and always reach Append.
            int validity = flag.Word == 82 ? 83 : flag.Word;

            // For example, word 84 = 0x4023 has bits 15:14 = 01b and passes, so bits 0, 1 and 5
            // print their lines. Word 84 = 0xFFFF fails the check, and all word-84 rows are
            // skipped.
            if(validity is 83 or 84 or 119 && (words[validity] & 0xC000) != 0x4000) continue;

            // The enabled words 85–87 and 120 are trusted whenever their supported word passes
            // this check.
            Append(sb, words, flag);
        }

        // Advanced Power Management (word 83 bit 3) and Automatic Acoustic Management (bit 9)
        // carry a level, so they are handled here instead of in the table. Their enabled state is
        // the same bit in word 86.
        if((words[83] & 0xC000) == 0x4000)
        {
            // The APM level printed is the low byte of word 91.
            if((words[83] & 0x0008) != 0)
                sb.AppendLine((words[86] & 0x0008) != 0
                                  ? string.Format(Advanced_Power_Management_is_supported_and_enabled_with_value_0,
                                                  words[91] & 0xFF)
                                  : Advanced_Power_Management_is_supported);

            // Word 94 holds the current AAM value in its low byte and the recommended value in its
            // high byte. For example, 0x80FE prints 254 and 128.
            if((words[83] & 0x0200) != 0)
                sb.AppendLine((words[86] & 0x0200) != 0
                                  ? string.Format(Automatic_Acoustic_Management_is_supported_and_enabled_with_value_0_vendor_recommends_1,
                                                  words[94] & 0xFF, words[94] >> 8)
                                  : Automatic_Acoustic_Management_is_supported);
        }

        // The mask requires word 119 to be valid (bits 15:14 = 01b) and bit 1 to be set. That is
        // the same bit the Write_Read_Verify table row tests; its enabled bit in word 120 is not
        // consulted here.
        if((words[119] & 0xC002) == 0x4002)
        {
            // Each count is two words with the low word first. For example, word 210 = 0 and word
            // 211 = 1 give 65536.
            sb.AppendLine(string.Format(_0_sectors_for_Write_Read_Verify_mode_three, words[210] | words[211] << 16));
            sb.AppendLine(string.Format(_0_sectors_for_Write_Read_Verify_mode_two, words[212] | words[213] << 16));
            // Only the low byte of word 220 is printed as the mode.
            sb.AppendLine(string.Format(Current_Write_Read_Verify_mode_0, words[220] & 0xFF));
        }

        // Bit 12 is the same bit the table prints as sanitize supported. Bit 11 only chooses which
        // standard text follows it.
        if((words[59] & 0x1000) != 0)
            sb.AppendLine((words[59] & 0x0800) != 0
                              ? Sanitize_commands_are_specified_by_ACS_3_or_higher
                              : Sanitize_commands_are_specified_by_ACS_2);

        // Any non-zero value in bits 1:0 of word 69 prints the single zoned line; the particular
        // value is not shown.
        if((words[69] & 0x0003) != 0) sb.AppendLine(Device_is_zoned);

        // Serial ATA words are absent (0 or FFFFh) on parallel devices.
        if(words[76] != 0 && words[76] != 0xFFFF)
            foreach(Flag flag in SerialAta(atapi))
                Append(sb, words, flag);

        // The text always ends with the feature section, even when no feature bit matched.
        return sb.ToString();
    }

    /// <summary>
    /// Prints nothing when the row's supported bit is clear. Otherwise it prints exactly one line,
    /// choosing between the row's two texts. Rows made by S have EnabledWord -1, so they always
    /// print their single text.
    /// </summary>
    static void Append(StringBuilder sb, ushort[] words, Flag flag)
    {
        // The shift binds tighter than the AND, so this tests only the row's bit in its word.
        if((words[flag.Word] & 1 << flag.Bit) == 0) return;

        // For example, word 82 bit 5 set with word 85 bit 5 clear prints the write cache supported
        // text, not the enabled one.
        bool enabled = flag.EnabledWord >= 0 && (words[flag.EnabledWord] & 1 << flag.Bit) != 0;

        sb.AppendLine(enabled ? flag.Enabled : flag.Supported);
    }

    /// <summary>An ATA string: <paramref name="words" /> words from <paramref name="word" />, each word's bytes swapped.</summary>
    static string AtaString(byte[] response, int word, int words)
    {
        // Two characters per word.
        var chars = new char[words * 2];

        for(int i = 0; i < words; i++)
        {
            // The first character of each word is its high byte, stored at the odd address. Word
            // 27 therefore yields byte 55 and then byte 54. Each byte becomes the char with the
            // same code, 0–255.
            chars[i * 2]     = (char)response[(word + i) * 2 + 1];
            chars[i * 2 + 1] = (char)response[(word + i) * 2];
        }

        // Padding spaces and NULs are removed from both ends; those inside the string stay.
        return new string(chars).Trim(' ', '\0');
    }
}
