using System;
using System.Buffers.Binary;
using System.Text;

namespace Fentelin.Decoders.MMC;

/// <summary>The MultiMediaCard Operation Conditions register: 4 bytes, bit 31 first.</summary>
public static class OCR
{
    public static string Prettify(byte[] response) => Prettify(response, false);

    /// <summary>Decodes the register of a MultiMediaCard or, with <paramref name="secureDigital" />, of a SecureDigital card.</summary>
    internal static string Prettify(byte[] response, bool secureDigital)
    {
        if(response is not { Length: 4 }) return null;

        uint ocr = BinaryPrimitives.ReadUInt32BigEndian(response);
        var  sb  = new StringBuilder();

        sb.AppendFormat(Localization._0_Operation_Conditions_Register,
                        secureDigital ? "SecureDigital" : "MultiMediaCard").AppendLine();

        if((ocr & 0x80000000) != 0) sb.AppendLine(Localization.Card_power_up_has_finished);

        // SecureDigital: card capacity status; MultiMediaCard: access mode 10b, sector mode.
        if(secureDigital ? (ocr & 0x40000000) != 0 : (ocr >> 29 & 0x03) == 2)
            sb.AppendLine(Localization.Card_uses_block_addressing);

        if(secureDigital && (ocr & 0x01000000) != 0) sb.AppendLine(Localization.Card_can_switch_to_1_8_V);

        // Voltage windows: bit 7 is 1.70-1.95 V and bits 8-14 are 2.0-2.7 V on MultiMediaCard only; bits 15-23 are 2.7-3.6 V.
        double start = 0, end = 0;

        for(int bit = secureDigital ? 15 : 7; bit <= 24; bit++)
        {
            bool   set  = bit < 24 && (ocr & 1u << bit) != 0;
            double low  = bit == 7 ? 1.70 : bit < 15 ? 2.0 + (bit - 8) / 10.0 : 2.7 + (bit - 15) / 10.0;
            double high = bit == 7 ? 1.95 : low + 0.1;

            if(set && end != 0 && Math.Abs(low - end) < 0.001)
            {
                end = high;

                continue;
            }

            if(end != 0)
                sb.AppendFormat(Localization.Card_supports_0_1_V, Math.Round(start, 2), Math.Round(end, 2)).AppendLine();

            (start, end) = set ? (low, high) : (0, 0);
        }

        return sb.ToString();
    }
}
