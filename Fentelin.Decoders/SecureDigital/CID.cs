using System;
using System.Buffers.Binary;
using System.Text;

namespace Fentelin.Decoders.SecureDigital;

/// <summary>The SecureDigital Card Identification register (SD Physical Layer): 16 bytes, bit 127 first.</summary>
public static class CID
{
    public static string Prettify(byte[] response)
    {
        if(response is not { Length: 16 }) return null;

        var sb = new StringBuilder();
        sb.AppendLine(Localization.SecureDigital_Device_Identification_Register);
        sb.AppendFormat(Localization.Manufacturer_0, $"0x{response[0]:X2}").AppendLine();
        sb.AppendFormat(Localization.Application_ID_0, MMC.CID.Text(response, 1, 2)).AppendLine();
        sb.AppendFormat(Localization.Product_name_0, MMC.CID.Text(response, 3, 5)).AppendLine();
        sb.AppendFormat(Localization.Product_revision_0_1, response[8] >> 4, response[8] & 0x0F).AppendLine();

        sb.AppendFormat(Localization.Product_serial_number_0,
                        $"0x{BinaryPrimitives.ReadUInt32BigEndian(response.AsSpan(9)):X8}").AppendLine();

        // MDT, bits 19-8: the year since 2000 in bits 19-12, the month in bits 11-8.
        sb.AppendFormat(Localization.Device_manufactured_month_0_of_1, response[14] & 0x0F,
                        2000 + ((response[13] & 0x0F) << 4 | response[14] >> 4)).AppendLine();

        sb.AppendFormat(Localization.CID_CRC_0, $"0x{response[15] >> 1:X2}").AppendLine();

        return sb.ToString();
    }
}
