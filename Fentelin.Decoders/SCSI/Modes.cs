/*
 * Turns MODE SENSE (6) and (10) responses into readable text. Layout checks the header and block
 * descriptor lengths against the buffer, and both PrettifyHeader and GetPages rely on it, so a
 * response that fails there yields null text and no pages. Prettify prints the header and
 * descriptors first, then passes each page that GetPages cuts out to PrettifyPage. The peripheral
 * device type chosen at the start picks the lookup tables and field meanings for the whole call.
 * The dictionaries are static lookup tables that are only read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static Fentelin.Decoders.Localization;

namespace Fentelin.Decoders.SCSI;

/// <summary>
/// Decodes MODE SENSE (6) and (10) responses (SPC): the mode parameter header, the block descriptors and
/// the mode pages. The medium type, device-specific parameter and densities depend on the peripheral
/// device type: the overloads without it take an MMC device when the pages hold the capabilities page
/// (2Ah), else a direct-access one.
/// </summary>
public static class Modes
{
    /// <summary>The MMC medium type codes with their texts.</summary>
    static readonly Dictionary<byte, string> MmcMediumTypes = new()
    {
        [0x00] = Unknown_medium_type,
        [0x01] = MediumTypes_CDROM, [0x02] = MediumTypes_CDDA, [0x03] = MediumTypes_MixedCD,
        [0x04] = MediumTypes_HybridCD, [0x05] = MediumTypes_CDROM_80, [0x06] = MediumTypes_CDDA_80,
        [0x07] = MediumTypes_MixedCD_80, [0x10] = MediumTypes_Unknown_CDR, [0x11] = MediumTypes_CDR,
        [0x12] = MediumTypes_CDR_DA, [0x13] = MediumTypes_CDR_Mixed, [0x14] = MediumTypes_HybridCDR,
        [0x15] = MediumTypes_CDR_80, [0x16] = MediumTypes_CDR_DA_80, [0x18] = MediumTypes_HybridCDR_80,
        [0x20] = MediumTypes_Unknown_CDRW, [0x21] = MediumTypes_CDRW, [0x22] = MediumTypes_CDRW_DA,
        [0x23] = MediumTypes_CDRW_Mixed, [0x24] = MediumTypes_HybridCDRW, [0x25] = MediumTypes_CDRW_80,
        [0x26] = MediumTypes_CDRW_DA_80, [0x27] = MediumTypes_CDRW_Mixed_80, [0x28] = MediumTypes_HybridCDRW_80,
        [0x30] = MediumTypes_Unknown_HD, [0x31] = MediumTypes_HD, [0x35] = MediumTypes_HD_80,
        [0x70] = No_disc_inserted_tray_closed_or_caddy_inserted, [0x71] = Tray_open_or_no_caddy_inserted,
        [0x72] = Tray_closed_or_caddy_inserted_but_medium_error
    };

    /// <summary>
    /// With no device type given, GuessDeviceType splits the pages once to look for page 2Ah, and
    /// Prettify then splits them a second time.
    /// </summary>
    public static string PrettifyModeSense6(byte[] response) =>
        PrettifyModeSense6(response, GuessDeviceType(response, false));

    public static string PrettifyModeSense10(byte[] response) =>
        PrettifyModeSense10(response, GuessDeviceType(response, true));

    /// <summary>Decodes a MODE SENSE (6) response of a device of that type; null when it can't.</summary>
    public static string PrettifyModeSense6(byte[] response, byte deviceType) => Prettify(response, false, deviceType);

    /// <summary>Decodes a MODE SENSE (10) response of a device of that type; null when it can't.</summary>
    public static string PrettifyModeSense10(byte[] response, byte deviceType) => Prettify(response, true, deviceType);

    /// <summary>
    /// The header text ends with a line break, so the extra AppendLine before each page leaves a
    /// blank line between sections.
    /// </summary>
    static string Prettify(byte[] response, bool ten, byte deviceType)
    {
        // A null header means Layout rejected the response; the pages are then never looked at,
        // because they sit after the same descriptors.
        string header = PrettifyHeader(response, ten, deviceType);

        if(header == null) return null;

        var sb = new StringBuilder(header);

        foreach(byte[] page in GetPages(response, ten))
        {
            sb.AppendLine();
            // GetPages only yields pages of at least 2 bytes, so PrettifyPage never returns null
            // here.
            sb.Append(PrettifyPage(page, deviceType));
        }

        return sb.ToString();
    }

    /// <summary>The device type a response without its INQUIRY most likely comes from: MMC (5) when it has page 2Ah, else 0.</summary>
    public static byte GuessDeviceType(byte[] response, bool ten) =>
        GetPages(response, ten).Exists(p => (p[0] & 0x3F) == 0x2A) ? (byte)5 : (byte)0;

    /// <summary>Where the header ends, the block descriptors' length and the data's end; null when too short.</summary>
    static (int header, int descriptors, int end)? Layout(byte[] response, bool ten)
    {
        // The mode parameter header is 8 bytes in the ten-byte form and 4 in the six-byte form;
        // anything shorter can't be laid out.
        if(response == null || response.Length < (ten ? 8 : 4)) return null;

        int header      = ten ? 8 : 4;
        // The block descriptor length is a 16-bit big-endian value in bytes 6–7 of the ten-byte
        // header, and a single byte (byte 3) in the six-byte one.
        int descriptors = ten ? response[6] << 8 | response[7] : response[3];
        // The mode data length excludes its own field, so 1 or 2 is added back. The result is
        // clamped to the buffer. For example, a six-byte response with byte 0 = 23h claims 36
        // bytes, but a 20-byte buffer gives end 20.
        int end         = Math.Min(response.Length, ten ? (response[0] << 8 | response[1]) + 2 : response[0] + 1);

        // Descriptors that run past the data end reject the whole response, not just the
        // descriptors.
        return header + descriptors > end ? null : (header, descriptors, end);
    }

    /// <summary>The mode pages of a MODE SENSE response, each with its own header.</summary>
    public static List<byte[]> GetPages(byte[] response, bool ten)
    {
        var pages = new List<byte[]>();

        // A response Layout rejects gives an empty list, not null, so callers such as
        // GuessDeviceType can call Exists without checking.
        if(Layout(response, ten) is not var (header, descriptors, end)) return pages;

        int offset = header + descriptors;

        // Each page needs at least its code and length bytes before anything else can be read.
        while(offset + 2 <= end)
        {
            // A subpage has a 4-byte header with a 16-bit length, a page a 2-byte one.
            bool subpage = (response[offset] & 0x40) != 0;

            // A subpage's length sits in bytes 2–3, so all 4 header bytes must be present.
            if(subpage && offset + 4 > end) break;

            // The stored length excludes the header. For example, a page 08h with byte 1 = 12h
            // spans 12h + 2 = 20 bytes, and a subpage with length 0010h spans 20 bytes.
            int length = subpage ? (response[offset + 2] << 8 | response[offset + 3]) + 4 : response[offset + 1] + 2;

            // A truncated page ends the walk; the pages already collected are still returned.
            if(offset + length > end) break;

            // Each page is copied out, so decoders index it from 0 no matter where it sat in the
            // response.
            pages.Add(response.AsSpan(offset, length).ToArray());
            offset += length;
        }

        return pages;
    }

    /// <summary>A page's name: its code and, when it has one, its subpage code.</summary>
    public static string PageName(byte[] page) => (page[0] & 0x40) != 0
                                                      ? $"{page[0] & 0x3F:X2}h/{page[1]:X2}h"
                                                      : $"{page[0] & 0x3F:X2}h";

    /// <summary>The LTO cartridges' medium type codes (IBM and HP Ultrium SCSI references).</summary>
    static readonly Dictionary<byte, string> TapeMediumTypes = new()
    {
        [0x18] = MediumType_LTO, [0x28] = MediumType_LTO2, [0x38] = MediumType_LTO3, [0x3C] = MediumType_LTO3WORM,
        [0x48] = MediumType_LTO4, [0x4C] = MediumType_LTO4WORM, [0x58] = MediumType_LTO5,
        [0x5C] = MediumType_LTO5WORM, [0x68] = MediumType_LTO6, [0x6C] = MediumType_LTO6WORM,
        [0x78] = MediumType_LTO7, [0x7C] = MediumType_LTO7WORM
    };

    /// <summary>The sequential-access density codes (SSC) with the standard or format each names.</summary>
    static readonly Dictionary<byte, string> TapeDensities = new()
    {
        [0x01] = ECMA62, [0x02] = ECMA62_Phase, [0x03] = ECMA62_GCR, [0x04] = QIC11, [0x05] = X3_136,
        [0x06] = X3_157, [0x07] = ECMA79, [0x08] = X3_158, [0x09] = IBM3480, [0x0A] = X3B5_86, [0x0B] = ECMA46,
        [0x0C] = HiTC1, [0x0D] = HiTC2, [0x0F] = QIC120, [0x10] = QIC150, [0x11] = QIC320, [0x12] = QIC1350,
        [0x13] = X3B5_88, [0x14] = X3_202, [0x15] = ECMA_TC17, [0x16] = X3_193, [0x17] = X3B5_91,
        [0x24] = DDS2, [0x25] = DDS3, [0x26] = DDS4, [0x27] = TapeName_Mammoth, [0x28] = IBM3490E, [0x30] = AIT1,
        [0x31] = AIT2, [0x32] = AIT3, [0x40] = LTO_or_SAIT1, [0x42] = LTO2_or_T9840, [0x43] = T9940,
        [0x44] = LTO3_or_T9940, [0x45] = T9840C, [0x46] = LTO4_or_T9840D, [0x4A] = T10000A, [0x4B] = T10000B,
        [0x4C] = T10000C, [0x4D] = T10000D
    };

    /// <summary>The optical memory medium types (SCSI-2 optical memory devices).</summary>
    static readonly Dictionary<byte, string> OpticalMediumTypes = new()
    {
        [0x01] = GetMediumTypeDescription_ReadOnly, [0x02] = GetMediumTypeDescription_WORM,
        [0x03] = GetMediumTypeDescription_Erasable, [0x04] = GetMediumTypeDescription_RO_WORM,
        [0x05] = a_combination_of_read_only_and_erasable_optical,
        [0x06] = a_combination_of_write_once_and_erasable_optical
    };

    /// <summary>The optical memory density codes (SCSI-2 optical memory devices).</summary>
    static readonly Dictionary<byte, string> OpticalDensities = new()
    {
        [0x01] = ISO10090, [0x02] = D581, [0x03] = X3_212, [0x04] = X3_191, [0x05] = X3_214, [0x06] = X3_211,
        [0x07] = D407, [0x08] = ISO13614, [0x09] = X3_200
    };

    /// <summary>
    /// The direct-access medium types: flexible disks and tapes (SCSI-2), and the 1.25 MB and 1.44 MB
    /// flexible disks (USB UFI).
    /// </summary>
    static readonly Dictionary<byte, string> DirectMediumTypes = new()
    {
        [0x05] = GetMediumTypeDescription_ECMA_54, [0x06] = GetMediumTypeDescription_ECMA_59,
        [0x0A] = GetMediumTypeDescription_ECMA_69, [0x0D] = GetMediumTypeDescription_ECMA_66,
        [0x12] = GetMediumTypeDescription_ECMA_70, [0x16] = GetMediumTypeDescription_ECMA_78,
        [0x1A] = GetMediumTypeDescription_ECMA_99, [0x1E] = GetMediumTypeDescription_ECMA_100,
        [0x40] = MediumType_Tape12, [0x44] = MediumType_Tape24, [0x93] = GetMediumTypeDescription_Type3Floppy,
        [0x94] = GetMediumTypeDescription_HDFloppy
    };

    /// <summary>Decodes the mode parameter header and the block descriptors.</summary>
    public static string PrettifyHeader(byte[] response, bool ten, byte deviceType)
    {
        // The descriptor length from Layout bounds the descriptor loop; the data end is not needed
        // here.
        if(Layout(response, ten) is not var (header, descriptors, _)) return null;

        // The medium type sits one byte later in the ten-byte header (byte 2 against byte 1), and
        // the device-specific parameter follows it.
        byte mediumType = response[ten ? 2 : 1];
        byte specific   = response[ten ? 3 : 2];
        // Only the ten-byte header carries the LONGLBA bit (byte 4, bit 0), which switches the
        // descriptors to 16 bytes.
        bool longLba    = ten && (response[4] & 0x01) != 0;
        var  sb         = new StringBuilder();

        sb.AppendLine(SCSI_Mode_Sense_Header);

        // Only direct-access (0), sequential-access (1), MMC (5) and optical memory (7) devices
        // have a medium type table; other types fall to the unknown-code text.
        Dictionary<byte, string> mediumTypes = deviceType switch
        {
            0 => DirectMediumTypes,
            1 => TapeMediumTypes,
            5 => MmcMediumTypes,
            7 => OpticalMediumTypes,
            _ => null
        };

        // A known code prints its name, and an unknown non-zero code prints in hex. Zero prints
        // nothing unless the table has it, as the MMC table does. For example, 3Ch on a tape
        // device prints the LTO-3 WORM entry, while 3Ch on a printer prints "unknown medium type
        // 3Ch".
        if(mediumTypes?.TryGetValue(mediumType, out string name) == true)
            sb.AppendLine(string.Format(Medium_is_0, name));
        else if(mediumType != 0)
            sb.AppendLine(deviceType == 1
                              ? string.Format(Unknown_medium_type_0, $"{mediumType:X2}h")
                              : string.Format(Medium_is_0,
                                              string.Format(an_unknown_medium_type_0, $"{mediumType:X2}h")));

        // Bit 7 is read as write protect for every device type, before the type-specific bits.
        if((specific & 0x80) != 0) sb.AppendLine(Medium_is_write_protected);

        switch(deviceType)
        {
            // When bit 4 is clear, a direct-access or optical device matches no case, so nothing
            // further is printed for it here.
            case 0 or 7 when (specific & 0x10) != 0:
                sb.AppendLine(Drive_supports_DPO_and_FUA_bits);

                break;
            case 1:
                // Bits 6–4 are the buffered mode. For example, a device-specific byte of 12h gives
                // buffered mode 1 (write cache) and speed 2.
                sb.AppendLine(((specific >> 4) & 7) switch
                {
                    0 => Device_writes_directly_to_media,
                    1 => Device_uses_a_write_cache,
                    2 => Device_uses_a_write_cache_but_doesn_t_return_until_cache_is_flushed,
                    _ => string.Format(Unknown_buffered_mode_code_0, (specific >> 4) & 7)
                });

                // Bits 3–0 are the speed code; zero means the default speed.
                sb.AppendLine((specific & 0x0F) == 0
                                  ? Device_uses_default_speed
                                  : string.Format(Device_uses_speed_0, specific & 0x0F));

                break;
            case 2:
                // Any non-zero value in bits 6–4 is reported as a print cache.
                sb.AppendLine((specific & 0x70) == 0
                                  ? Device_prints_directly
                                  : Device_uses_a_print_cache);

                break;
            // Simplified direct-access devices define the write-protect bit alone; the others are reserved.
            case 0x0E:
                // The whole byte is compared, so any set bit other than bit 7 gives the unknown
                // text.
                sb.AppendLine(specific switch
                {
                    0x00 => Read_Write_block_device,
                    0x80 => Read_only_block_device,
                    _    => Unknown_block_device
                });

                break;
        }

        // For optical memory devices, bit 0 enables blank checking during writes.
        if(deviceType == 7 && (specific & 0x01) != 0) sb.AppendLine(Blank_checking_during_write_is_enabled);

        // Descriptors are 16 bytes with LONGLBA and 8 without.
        int size = longLba ? 16 : 8;

        // Only whole descriptors inside the descriptor length are read. For example, a length of
        // 12 with 8-byte descriptors decodes one descriptor and ignores the last 4 bytes.
        for(int offset = header; offset + size <= header + descriptors; offset += size)
        {
            ulong blocks;
            byte  density;
            uint  length;

            if(longLba)
            {
                // A long descriptor holds an 8-byte block count, the density code at byte 8, and a
                // 4-byte block length at bytes 12–15.
                blocks  = BigEndian(response, offset, 8);
                density = response[offset + 8];
                length  = (uint)BigEndian(response, offset + 12, 4);
            }
            else
            {
                // A short direct-access descriptor uses all 4 leading bytes for the block count
                // and has no density code. Other types take the density from byte 0 and a 3-byte
                // count from bytes 1–3.
                bool direct = deviceType == 0;

                blocks  = direct ? BigEndian(response, offset, 4) : BigEndian(response, offset + 1, 3);
                density = direct ? (byte)0 : response[offset];
                // In both short forms the block length is the 3 bytes at offsets 5–7.
                length  = (uint)BigEndian(response, offset + 5, 3);
            }

            // Tapes and optical memories take a block length of 0 for blocks of variable length.
            bool variable = length == 0 && deviceType is 1 or 7;

            // A density of 0 prints only counts and lengths; short direct-access descriptors
            // always take this path. A block count of 0 means all remaining blocks.
            if(density == 0)
            {
                sb.AppendLine(blocks == 0
                                  ? variable
                                        ? All_remaining_blocks_have_a_variable_length
                                        : string.Format(All_remaining_blocks_are_0_bytes_each, length)
                                  : string.Format(variable ? _0_blocks_have_a_variable_length : _0_blocks_are_1_bytes_each,
                                                  blocks, length));

                continue;
            }

            // On MMC devices, densities 1–4 name the data kinds inline. Tape and optical codes
            // come from their tables, and any code not found, or any type without a table, prints
            // in hex.
            string densityText = deviceType == 5 && density is >= 1 and <= 4
                                     ? density switch
                                     {
                                         1 => user_data_only,
                                         2 => user_data_plus_auxiliary_data,
                                         3 => _4byte_tag_user_data_plus_auxiliary_data,
                                         _ => audio_information_only
                                     }
                                     : (deviceType == 1 ? TapeDensities : deviceType == 7 ? OpticalDensities : null)
                                       ?.GetValueOrDefault(density) ??
                                       string.Format(unknown_density_code_0, $"{density:X2}h");

            (string allVariable, string all, string someVariable, string some) forms = deviceType switch
            {
                1 => (All_remaining_blocks_conform_to_0_and_have_a_variable_length,
                      All_remaining_blocks_conform_to_0_and_are_1_bytes_each,
                      _0_blocks_conform_to_1_and_have_a_variable_length, _0_blocks_conform_to_1_and_are_2_bytes_each),
                7 => (All_remaining_blocks_are_0_and_have_a_variable_length,
                      All_remaining_blocks_are_0_and_are_1_bytes_each, _0_blocks_are_1_and_have_a_variable_length,
                      _0_blocks_are_1_and_are_2_bytes_each),
                _ => (null, All_remaining_blocks_have_0_and_are_1_bytes_each, null,
                      _0_blocks_have_1_and_are_2_bytes_each)
            };

            // The variable-length forms are null for types other than 1 and 7, but variable is
            // only true for those two types, so a null format is never chosen.
            sb.AppendLine(blocks == 0
                              ? string.Format(variable ? forms.allVariable : forms.all, densityText, length)
                              : string.Format(variable ? forms.someVariable : forms.some, blocks, densityText, length));
        }

        return sb.ToString();
    }

    /// <summary>
    /// Decodes one mode page of a device of that type: caching (08h); for sequential-access devices device
    /// configuration (10h), medium partition (11h to 14h) and IBM's vendor-specific control (24h); the others as hex.
    /// </summary>
    public static string PrettifyPage(byte[] page, byte deviceType)
    {
        // Shorter pages have no code and length byte to name them, so no text is made.
        if(page is not { Length: >= 2 }) return null;

        bool subpage = (page[0] & 0x40) != 0;
        // The tape decoders apply only to sequential-access devices and only to pages in the plain
        // 2-byte header format.
        bool tape    = deviceType == 1 && !subpage;

        // The low 6 bits are the page code; bit 6 only marks the subpage format.
        switch(page[0] & 0x3F)
        {
            // The caching page is decoded for any device type: bit 2 of byte 2 is the write cache
            // enable and bit 0 disables the read cache.
            case 0x08 when !subpage && page.Length >= 3:
                var sb = new StringBuilder();

                sb.AppendLine(SCSI_Caching_mode_page);

                if((page[2] & 0x04) != 0) sb.AppendLine(Write_cache_is_enabled);

                if((page[2] & 0x01) != 0) sb.AppendLine(Read_cache_is_disabled);

                return sb.ToString();
            // Each tape case requires enough bytes for the highest byte its decoder reads; a page
            // that is too short falls through to the hex dump.
            case 0x10 when tape && page.Length >= 16: return PrettifyDeviceConfiguration(page);
            case 0x11 when tape && page.Length >= 8:  return PrettifyMediumPartition(page);
            // Pages 12h–14h need no minimum, because their decoder stops at the page end by
            // itself.
            case 0x12 or 0x13 or 0x14 when tape:      return PrettifyMediumPartitionExtra(page);
            case 0x24 when tape && page.Length >= 8:  return PrettifyIbmVendorControl(page);
            default:
                // The dump shows the page name (code and, for subpages, subpage code) and the
                // whole page in hex, headers included.
                return string.Format(Undecoded_mode_page_0_1, PageName(page), Convert.ToHexString(page)) +
                       Environment.NewLine;
        }
    }

    /// <summary>The device configuration page (SSC, 10h): its block address mode (byte 10) and byte 15.</summary>
    static string PrettifyDeviceConfiguration(byte[] page)
    {
        var sb = new StringBuilder();

        // Byte 15 bit 1 is the persistent write protect and bit 0 the permanent one; each is
        // reported on its own.
        if((page[15] & 0x02) != 0) sb.AppendLine(Persistent_write_protect_is_enabled);

        if((page[15] & 0x01) != 0) sb.AppendLine(Permanent_write_protect_is_enabled);

        // BAM counts only when BAML locks it.
        if((page[10] & 0x02) != 0)
            sb.AppendLine((page[10] & 0x01) != 0
                              ? Drive_operates_using_explicit_address_mode
                              : Drive_operates_using_implicit_address_mode);

        // Rewind on reset and WORM tamper read enable: 00b is vendor specific, 11b reserved.
        switch((page[15] >> 3) & 3)
        {
            // Value 1 in bits 4–3 moves to the start of the default data partition on reset, and
            // value 2 keeps the position.
            case 1:
                sb.AppendLine(Drive_shall_position_to_beginning_of_default_data_partition_on_reset);

                break;
            case 2:
                sb.AppendLine(Drive_shall_maintain_its_position_on_reset);

                break;
        }

        // Bits 7–6 set the WORM tampered medium response; values 0 and 3 print nothing.
        switch(page[15] >> 6)
        {
            case 1:
                sb.AppendLine(Drive_will_do_nothing_on_WORM_tampered_medium);

                break;
            case 2:
                sb.AppendLine(Drive_will_return_CHECK_CONDITION_on_WORM_tampered_medium);

                break;
        }

        // Bit 5 restricts the drive to answering only reserved commands.
        if((page[15] & 0x20) != 0) sb.AppendLine(Drive_will_only_respond_to_commands_if_it_has_received_a_reservation);

        return sb.ToString();
    }

    /// <summary>The further medium partition pages (SCSI-2, 12h to 14h): sizes in the unit that page 11h sets.</summary>
    static string PrettifyMediumPartitionExtra(byte[] page)
    {
        var sb = new StringBuilder();

        sb.AppendLine(SCSI_medium_partition_page_extra);

        // Sizes are 16-bit pairs from byte 2; an odd trailing byte is dropped. For example, a
        // 6-byte page yields partitions 0 and 1 from bytes 2–3 and 4–5.
        for(int i = 0; 3 + i * 2 < page.Length; i++)
            sb.AppendLine(string.Format(Partition_0_is_1_units_long, i, page[2 + i * 2] << 8 | page[3 + i * 2]));

        return sb.ToString();
    }

    /// <summary>IBM's vendor-specific control page (24h) of its LTO drives.</summary>
    static string PrettifyIbmVendorControl(byte[] page)
    {
        var sb = new StringBuilder();

        sb.AppendLine(IBM_Vendor_Specific_Control_Mode_Page);
        sb.AppendLine(string.Format(Vendor_specific_mode_control_0, page[2]));
        sb.AppendLine(string.Format(Vendor_specific_velocity_setting_0, page[3]));

        // Byte 7 bit 4 reports encryption support, and byte 5 bit 3 reports whether it is enabled;
        // the caller guarantees 8 bytes.
        if((page[7] & 0x10) != 0) sb.AppendLine(Drive_supports_encryption);

        if((page[5] & 0x08) != 0) sb.AppendLine(Drive_has_encryption_enabled);

        return sb.ToString();
    }

    /// <summary>The medium partition page (SSC, 11h).</summary>
    static string PrettifyMediumPartition(byte[] page)
    {
        var sb = new StringBuilder();

        sb.AppendLine(SCSI_medium_partition_page);
        // Byte 2 is the maximum number of additional partitions, and byte 3 the number currently
        // defined beyond the first.
        sb.AppendLine(string.Format(_0_maximum_additional_partitions, page[2]));
        sb.AppendLine(string.Format(_0_additional_partitions_defined, page[3]));

        // Bits 7, 6 and 5 of byte 4 are tested one by one, so more than one of these lines can
        // print.
        if((page[4] & 0x80) != 0) sb.AppendLine(Partitions_are_fixed_under_device_definitions);

        if((page[4] & 0x40) != 0)
            sb.AppendLine(Number_of_partitions_can_be_defined_but_their_size_is_defined_by_the_device);

        if((page[4] & 0x20) != 0) sb.AppendLine(Number_and_size_of_partitions_can_be_manually_defined);

        if((page[4] & 0x04) != 0)
            sb.AppendLine(Partition_parameters_will_not_be_applied_until_a_FORMAT_MEDIUM_command_is_received);

        // Bits 1–0 of byte 4 are read together as one erase code, with 3 meaning only partitions
        // whose size differs are erased.
        sb.AppendLine((page[4] & 0x03) switch
        {
            0 => Device_may_erase_any_or_all_partitions_on_MODE_SELECT_for_partitioning,
            2 => Device_shall_erase_all_partitions_on_MODE_SELECT_for_partitioning,
            1 => Device_shall_not_erase_any_partition_on_MODE_SELECT_for_partitioning,
            _ => Device_shall_erase_all_partitions_differing_on_size_on_MODE_SELECT_for_partitioning
        });

        string unit;

        // Bits 4–3 of byte 4 pick the size unit, and the unit text is reused for every partition
        // size below.
        switch((page[4] >> 3) & 3)
        {
            case 0:
                sb.AppendLine(Partitions_are_defined_in_bytes);
                unit = bytes;

                break;
            case 1:
                sb.AppendLine(Partitions_are_defined_in_kilobytes);
                unit = kilobytes;

                break;
            case 2:
                sb.AppendLine(Partitions_are_defined_in_megabytes);
                unit = megabytes;

                break;
            default:
                // With value 3, the low nibble of byte 6 is a power of ten. For example, nibble 9
                // gives units of 1,000,000,000 bytes.
                double multiplier = Math.Pow(10, page[6] & 0x0F);

                sb.AppendLine(string.Format(Partitions_are_defined_in_units_of_0_bytes, multiplier));
                unit = string.Format(units_of_0_bytes, multiplier);

                break;
        }

        // Byte 5 is the medium recognition code; values above 3 print raw.
        sb.AppendLine(page[5] switch
        {
            0 => Device_is_not_capable_of_recognizing_neither_medium_partitions_nor_format,
            1 => Device_is_capable_of_recognizing_medium_format,
            2 => Device_is_capable_of_recognizing_medium_partitions,
            3 => Device_is_capable_of_recognizing_both_medium_partitions_and_format,
            _ => string.Format(Unknown_medium_recognition_code_0, page[5])
        });

        // Size fields start at byte 8, 2 bytes each; an odd trailing byte is ignored.
        int sizes = (page.Length - 8) / 2;

        // With no size fields, or no additional partitions, the medium is reported as a single
        // partition.
        if(sizes == 0 || page[3] == 0)
        {
            sb.AppendLine(Device_recognizes_one_single_partition_spanning_whole_medium);

            return sb.ToString();
        }

        // The count adds the first partition to the additional ones in byte 3.
        sb.AppendLine(string.Format(Medium_has_defined_0_partitions, page[3] + 1));

        // The loop prints the smaller of the fields present and page[3] + 1. For example, page[3]
        // = 1 on a 14-byte page has 3 fields but prints only partitions 0 and 1.
        for(int i = 0; i < sizes && i <= page[3]; i++)
        {
            int size = page[8 + i * 2] << 8 | page[9 + i * 2];

            // FFFFh marks a partition that takes the rest of the medium.
            sb.AppendLine(size == 0xFFFF
                              ? string.Format(Partition_0_runs_for_rest_of_medium, i)
                              : string.Format(Partition_0_is_1_2_long, i, size, unit));
        }

        return sb.ToString();
    }

    /// <summary>
    /// Bytes are folded most significant first. For example, 00 01 02 gives 0102h = 258. The caller
    /// keeps offset + length inside the data, and lengths up to 8 fit in a ulong.
    /// </summary>
    internal static ulong BigEndian(byte[] data, int offset, int length)
    {
        ulong value = 0;

        for(int i = 0; i < length; i++) value = value << 8 | data[offset + i];

        return value;
    }
}
