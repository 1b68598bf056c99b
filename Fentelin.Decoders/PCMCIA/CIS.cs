/*
 * Walks a PC Card Information Structure tuple by tuple, where each tuple is a code byte, a link
 * byte that gives the body length, and the body. The walk ends at a code of FFh, a link of FFh, or
 * the end of the array. Version 1, manufacturer ID and function ID tuples get decoded lines, and
 * every other tuple is printed by name or hex code with its body in hex. A body that runs past the
 * array is cut to the bytes that are there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Fentelin.Decoders.Localization;

namespace Fentelin.Decoders.PCMCIA;

/// <summary>Decodes a PC Card's Card Information Structure: its chain of tuples (PC Card Standard, Metaformat).</summary>
public static class CIS
{
    /// <summary>The tuple codes' names.</summary>
    static readonly Dictionary<byte, string> Names = new()
    {
        [0x01] = "CISTPL_DEVICE", [0x10] = "CISTPL_CHECKSUM", [0x11] = "CISTPL_LONGLINK_A",
        [0x12] = "CISTPL_LONGLINK_C", [0x13] = "CISTPL_LINKTARGET", [0x14] = "CISTPL_NO_LINK",
        [0x15] = "CISTPL_VERS_1", [0x16] = "CISTPL_ALTSTR", [0x17] = "CISTPL_DEVICE_A", [0x18] = "CISTPL_JEDEC_C",
        [0x19] = "CISTPL_JEDEC_A", [0x1A] = "CISTPL_CONFIG", [0x1B] = "CISTPL_CFTABLE_ENTRY",
        [0x1C] = "CISTPL_DEVICE_OC", [0x1D] = "CISTPL_DEVICE_OA", [0x1E] = "CISTPL_DEVICEGEO",
        [0x1F] = "CISTPL_DEVICEGEO_A", [0x20] = "CISTPL_MANFID", [0x21] = "CISTPL_FUNCID", [0x22] = "CISTPL_FUNCE",
        [0x23] = "CISTPL_SWIL", [0x40] = "CISTPL_VERS_2", [0x41] = "CISTPL_FORMAT", [0x42] = "CISTPL_GEOMETRY",
        [0x43] = "CISTPL_BYTEORDER", [0x44] = "CISTPL_DATE", [0x45] = "CISTPL_BATTERY", [0x46] = "CISTPL_ORG"
    };

    /// <summary>The function codes of CISTPL_FUNCID.</summary>
    static readonly string[] Functions =
    [
        "multi-function", "memory", "serial port", "parallel port", "fixed disk", "video adapter",
        "network adapter", "AIMS", "SCSI adapter", "security"
    ];

    /// <summary>Decodes the tuples up to CISTPL_END; null when the data holds no tuple.</summary>
    public static string Prettify(byte[] response)
    {
        // Fewer than two bytes cannot hold even one tuple header, so null is returned.
        if(response is not { Length: >= 2 }) return null;

        var sb     = new StringBuilder();
        // Offset always points at the next tuple's code byte.
        int offset = 0;

        while(offset < response.Length && response[offset] != 0xFF)
        {
            byte code = response[offset];

            // CISTPL_NULL has no link byte.
            if(code == 0x00)
            {
                offset++;

                continue;
            }

            // A link of FFh marks the last tuple of the chain, as CISTPL_END does.
            if(offset + 2 > response.Length || response[offset + 1] == 0xFF) break;

            // A link larger than the bytes left is clamped: link 10 with only 6 bytes after the
            // header gives length 6, and the loop then ends at the array's end.
            int    length = Math.Min(response[offset + 1], response.Length - offset - 2);
            byte[] data   = response.AsSpan(offset + 2, length).ToArray();

            // Skips the two header bytes and the clamped body to reach the next code byte.
            offset += 2 + length;

            switch(code)
            {
                // When a body is too short, the when guards send the tuple to default, so it is
                // dumped in hex instead of being indexed past its end.
                case 0x15 when length >= 2:
                    sb.AppendLine(string.Format(Card_complies_with_PC_Card_standard_0_1, data[0], data[1]));

                    // The strings, each ending with 00h, end at FFh.
                    int      stop    = Array.IndexOf(data, (byte)0xFF, 2);
                    // Example: the body 05 00 'A' 00 'B' 00 FF gives the text A, NUL, B, NUL,
                    // which splits into A, B and an empty last entry that the checks below skip.
                    // With no FFh, everything after byte 1 is used.
                    string[] strings = Encoding.ASCII.GetString(data, 2, (stop < 0 ? length : stop) - 2).Split('\0');

                    if(strings.Length > 0 && strings[0] != "")
                        sb.AppendLine(string.Format(Manufacturer_0, strings[0]));

                    if(strings.Length > 1 && strings[1] != "")
                        sb.AppendLine(string.Format(Product_identification_0, strings[1]));

                    foreach(string extra in strings.Skip(2).Where(s => s != ""))
                        sb.AppendLine(string.Format(Additional_information_0, extra));

                    break;
                // Both 16-bit codes are stored low byte first: 01 00 34 12 prints 0001h and 1234h.
                case 0x20 when length >= 4:
                    sb.AppendLine(string.Format(Manufacturer_code_0_card_code_1,
                                                $"{data[0] | data[1] << 8:X4}h", $"{data[2] | data[3] << 8:X4}h"));

                    break;
                case 0x21 when length >= 1:
                    // Codes past the table's last entry (09h) are printed in hex.
                    sb.AppendLine(string.Format(Card_function_0,
                                                data[0] < Functions.Length ? Functions[data[0]] : $"{data[0]:X2}h"));

                    break;
                default:
                    sb.AppendLine(string.Format(Tuple_0_1_bytes_2,
                                                Names.TryGetValue(code, out string name) ? name : $"{code:X2}h",
                                                length, Convert.ToHexString(data)));

                    break;
            }
        }

        // Null when nothing was appended, for example when the data holds only null tuples or ends
        // at its first tuple.
        return sb.Length == 0 ? null : sb.ToString();
    }
}
