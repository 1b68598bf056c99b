/*
 * Splits and decodes SCSI vital product data pages. GetPages cuts a buffer of back-to-back pages
 * apart using each page's big-endian length in bytes 2–3. Prettify decodes one such page by the
 * page code in byte 1, handing pages 81h and 83h to their own methods. Helper methods map
 * operating definitions, protocol identifiers and unknown designator formats to text. Each decoder
 * clamps embedded lengths to the array, so a field that claims more bytes than the page has is
 * read only as far as the page goes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fentelin.Localization;
using static Fentelin.Decoders.Localization;

namespace Fentelin.Decoders.SCSI;

/// <summary>Decodes the vital product data pages INQUIRY returns with EVPD set (SPC).</summary>
public static class EVPD
{
    /// <summary>The operating definitions page 81h names.</summary>
    static readonly string[] Definitions = ["current", "SCSI-1", "CCS", "SCSI-2", "SCSI-3"];

    /// <summary>The pages held one after another (each with its 4-byte header), as the <c>ScsiEvpd</c> tag keeps them.</summary>
    public static List<byte[]> GetPages(byte[] data)
    {
        var pages  = new List<byte[]>();
        int offset = 0;

        // A null buffer gives an empty list, and the full 4-byte header must be present before the
        // length is read.
        while(data != null && offset + 4 <= data.Length)
        {
            // Header plus body: bytes 2–3 of 00 10 give 16 + 4 = 20 bytes.
            int length = (data[offset + 2] << 8 | data[offset + 3]) + 4;

            // A page that runs past the buffer ends the split, so that page and anything after it
            // are dropped.
            if(offset + length > data.Length) break;

            pages.Add(data.AsSpan(offset, length).ToArray());
            offset += length;
        }

        return pages;
    }

    /// <summary>Decodes one page; null when it's shorter than its header says.</summary>
    public static string Prettify(byte[] page)
    {
        // Null input, a buffer under 4 bytes, or one shorter than the length in its header all
        // return null; extra trailing bytes are allowed.
        if(page is not { Length: >= 4 } || page.Length < (page[2] << 8 | page[3]) + 4) return null;

        byte code = page[1];

        switch(code)
        {
            case 0x00:
                // Page 00h lists page codes from byte 4 on, taking as many as byte 3 gives.
                return string.Format(Supported_VPD_pages_0,
                                     string.Join(", ", page.Skip(4).Take(page[3]).Select(p => $"{p:X2}h"))) +
                       Environment.NewLine;
            // These pages keep their own length in byte 4, clamped to the bytes after it; a page
            // that is only a header falls to the default line.
            case >= 0x01 and <= 0x7F when page.Length > 4:
                return string.Format(Core.ASCII_Page_0_1, $"{code:X2}h",
                                     Inquiry.Ascii(page, 5, Math.Min(page[4], page.Length - 5))) + Environment.NewLine;
            case 0x80: return Line(Core.Unit_Serial_Number_0, page);
            case 0x81: return PrettifyOperatingDefinitions(page);
            case 0x82 when page.Length > 4:
                return string.Format(Core.ASCII_implemented_operating_definitions_0,
                                     Inquiry.Ascii(page, 5, Math.Min(page[4], page.Length - 5))) + Environment.NewLine;
            case 0x83: return PrettifyDeviceIdentification(page);
            // B0h to BFh mean what the device type (byte 0) makes them: these three are a sequential-access device's.
            case 0xB1 when (page[0] & 0x1F) == 1: return Line(Core.Manufacturer_assigned_Serial_Number_0, page);
            case 0xB3 when (page[0] & 0x1F) == 1: return Line(Core.Automation_Device_Serial_Number_0, page);
            case 0xB4 when (page[0] & 0x1F) == 1: return Line(Core.Data_Transfer_Device_Element_Address_0, page);
            // Also reached by any page 01h–7Fh or 82h that is only a header, and by every code not
            // listed above.
            default:   return string.Format(Core.Found_undecoded_SCSI_VPD_page_0, $"{code:X2}h") + Environment.NewLine;
        }
    }

    /// <summary>A page that holds one ASCII field after its header.</summary>
    static string Line(string format, byte[] page) =>
        string.Format(format, Inquiry.Ascii(page, 4, page.Length - 4)) + Environment.NewLine;

    /// <summary>
    /// Bit 7 is masked off before the lookup: 83h gives 3, SCSI-2, and 0Ah prints as 0Ah.
    /// </summary>
    static string Definition(byte value) =>
        (value & 0x7F) < Definitions.Length ? Definitions[value & 0x7F] : $"{value & 0x7F:X2}h";

    /// <summary>Page 81h: the current, default and supported operating definitions.</summary>
    static string PrettifyOperatingDefinitions(byte[] page)
    {
        var sb = new StringBuilder();

        sb.AppendLine(SCSI_Implemented_operating_definitions);

        // Without bytes 4 and 5, only the title is returned.
        if(page.Length < 6) return sb.ToString();

        sb.AppendLine(string.Format(Current_operating_definition_0, Definition(page[4])));
        sb.AppendLine(string.Format(Default_operating_definition_0, Definition(page[5])));

        // Supported definitions start at byte 8, so a page of 8 bytes or fewer has none.
        if(page.Length <= 8)
        {
            sb.AppendLine(There_are_no_supported_definitions);

            return sb.ToString();
        }

        sb.AppendLine(Supported_operating_definitions);

        for(int i = 8; i < page.Length; i++) sb.AppendLine("\t" + Definition(page[i]));

        return sb.ToString();
    }

    /// <summary>The name of a protocol identifier.</summary>
    static string Protocol(int id) => id switch
    {
        0x0 => Fibre_Channel,
        0x1 => Parallel_SCSI,
        0x2 => SSA,
        0x3 => IEEE_1394,
        0x4 => SCSI_Remote_Direct_Memory_Access,
        0x5 => Internet_SCSI,
        0x6 => Serial_Attachment_SCSI,
        0x7 => Automation_Drive_Interface_Transport,
        0x8 => AT_Attachment_Interface__ATA_ATAPI_,
        0x9 => USB_Attached_SCSI,
        0xA => SCSI_over_PCI_Express,
        0xB => PCI_Express,
        0xF => no_specific_protocol,
        _   => string.Format(unknown_code_protocol_0, id)
    };

    /// <summary>The line for a designator of a type this decoder doesn't know, by protocol.</summary>
    static string UnknownFormat(int protocol) => protocol switch
    {
        0x0 => Protocol_Fibre_Channel_specific_descriptor_with_unknown_format_hex_0,
        0x1 => Protocol_Parallel_SCSI_specific_descriptor_with_unknown_format_hex_0,
        0x2 => Protocol_SSA_specific_descriptor_with_unknown_format_hex_0,
        0x3 => Protocol_IEEE_1394_specific_descriptor_with_unknown_format_hex_0,
        0x4 => Protocol_SCSI_Remote_Direct_Memory_Access_specific_descriptor_with_unknown_format_hex_0,
        0x5 => Protocol_Internet_SCSI_specific_descriptor_with_unknown_format_hex_0,
        0x6 => Protocol_Serial_Attachment_SCSI_specific_descriptor_with_unknown_format_hex_0,
        0x7 => Protocol_Automation_Drive_Interface_Transport_specific_descriptor_with_unknown_format_hex_0,
        0x8 => Protocol_ATA_ATAPI_specific_descriptor_with_unknown_format_hex_0,
        0xB => Protocol_PCI_Express_specific_descriptor_with_unknown_format_hex_0,
        _   => Protocol_unknown_specific_descriptor_with_unknown_format_hex_0
    };

    /// <summary>Page 83h: the designation descriptors.</summary>
    static string PrettifyDeviceIdentification(byte[] page)
    {
        var sb = new StringBuilder();

        sb.AppendLine(SCSI_Device_identification);

        // A descriptor needs 4 header bytes after the 4-byte page header, so a page under 8 bytes
        // has none.
        if(page.Length < 8)
        {
            sb.AppendLine(There_are_no_identifiers);

            return sb.ToString();
        }

        // Each pass reads one descriptor and moves past it; the loop stops once fewer than 4 bytes
        // are left.
        for(int offset = 4; offset + 4 <= page.Length;)
        {
            // Byte 0 holds the protocol (high nibble) and the code set (low nibble); byte 1 holds
            // the PIV bit, the association (bits 4–5) and the designator type (low nibble).
            int protocol = page[offset] >> 4;
            int codeSet  = page[offset] & 0x0F;
            bool piv     = (page[offset + 1] & 0x80) != 0;
            int  assoc   = (page[offset + 1] >> 4) & 3;
            int type     = page[offset + 1] & 0x0F;
            // Clamped so that a length byte larger than the rest of the page reads only what is
            // there; that descriptor then ends the loop.
            int length   = Math.Min(page[offset + 3], page.Length - offset - 4);
            byte[] data  = page.AsSpan(offset + 4, length).ToArray();
            string hex   = Convert.ToHexString(data);
            // The text form is decoded as UTF-8 with spaces and NULs trimmed; code sets 2 and 3
            // print as text, and the others as hex.
            string text  = Encoding.UTF8.GetString(data).Trim(' ', '\0');
            bool ascii   = codeSet is 2 or 3;

            offset += 4 + length;

            // The protocol field counts only when PIV is set and the designator belongs to a port.
            bool port = piv && assoc is 1 or 2;

            // Example: byte 0 of 61h, with PIV set and association 1, prints the Serial Attachment
            // SCSI protocol line before the designator.
            if(port)
                sb.AppendLine(string.Format(Descriptor_refers_to_0_protocol, Protocol(protocol)));

            // Types 4 to 6 need 4 bytes and print bytes 2–3 as a big-endian number; shorter ones
            // fall to the unknown-format line. Type 7 prints lowercase hex when binary, and type 8
            // treats only code set 3 as text. Unknown types get a protocol-specific line only for
            // port designators, and -1 selects the generic line.
            sb.AppendLine(type switch
            {
                0 => codeSet switch
                {
                    1      => string.Format(Vendor_descriptor_contains_binary_data_hex_0, hex),
                    2 or 3 => string.Format(Vendor_descriptor_contains_0, text),
                    _      => string.Format(Vendor_descriptor_contains_unknown_kind_1_of_data_hex_0, hex, codeSet)
                },
                1 => codeSet switch
                {
                    1      => string.Format(Inquiry_descriptor_contains_binary_data_hex_0, hex),
                    2 or 3 => string.Format(Inquiry_descriptor_contains_0, text),
                    _      => string.Format(Inquiry_descriptor_contains_unknown_kind_1_of_data_hex_0, hex, codeSet)
                },
                2 => string.Format(ascii ? IEEE_EUI_64_0 : IEEE_EUI_64_0_X2, ascii ? text : hex),
                3 => string.Format(ascii ? NAA_0 : NAA_0_X2, ascii ? text : hex),
                4 when length >= 4 => string.Format(Relative_target_port_identifier_0, data[2] << 8 | data[3]),
                5 when length >= 4 => string.Format(Target_group_identifier_0, data[2] << 8 | data[3]),
                6 when length >= 4 => string.Format(Logical_unit_group_identifier_0, data[2] << 8 | data[3]),
                7 => string.Format(ascii ? MD5_logical_unit_identifier_0 : MD5_logical_unit_identifier_0_x2,
                                   ascii ? text : hex.ToLowerInvariant()),
                8 => codeSet == 3
                         ? string.Format(SCSI_name_string_identifier_0, text)
                         : string.Format(SCSI_name_string_identifier_hex_0, hex),
                _ => string.Format(UnknownFormat(port ? protocol : -1), hex)
            });
        }

        return sb.ToString();
    }
}
