using System.Collections.Generic;
using System.Text;

namespace Fentelin.Decoders.SecureDigital;

/// <summary>The SecureDigital Configuration register (SD Physical Layer): 8 bytes, bit 63 first.</summary>
public static class SCR
{
    public static string Prettify(byte[] response)
    {
        // Only SCR structure 1.0 is defined.
        if(response is not { Length: 8 } || response[0] >> 4 != 0) return null;

        var sb = new StringBuilder();
        sb.AppendLine(Localization.SecureDigital_Configuration_Register);

        int  spec  = response[0] & 0x0F;
        bool spec3 = (response[2] & 0x80) != 0;
        bool spec4 = (response[2] & 0x04) != 0;
        int  specX = (response[2] & 0x03) << 2 | response[3] >> 6;

        string version = spec switch
        {
            0                 => "1.0x",
            1                 => "1.10",
            2 when !spec3     => "2.00",
            2 when specX != 0 => $"{specX + 4}.xx",
            2 when spec4      => "4.xx",
            2                 => "3.0x",
            _                 => spec.ToString()
        };

        sb.AppendFormat(Localization.Card_conforms_to_SD_Physical_Layer_Specification_version_0, version).AppendLine();
        sb.AppendFormat(Localization.Erased_data_reads_as_0, response[1] >> 7).AppendLine();

        int security = response[1] >> 4 & 0x07;

        if(security > 1)
            sb.AppendFormat(Localization.Card_security_0, security switch
            {
                2 => "SDSC 1.01",
                3 => "SDHC 2.00",
                4 => "SDXC 3.xx",
                _ => security.ToString()
            }).AppendLine();

        var widths = new List<string>();

        if((response[1] & 0x01) != 0) widths.Add("1-bit");

        if((response[1] & 0x04) != 0) widths.Add("4-bit");

        if(widths.Count > 0)
            sb.AppendFormat(Localization.Card_supports_bus_widths_0, string.Join(", ", widths)).AppendLine();

        // CMD_SUPPORT, bits 35-32.
        var commands = new List<string>();

        if((response[3] & 0x01) != 0) commands.Add("CMD20");

        if((response[3] & 0x02) != 0) commands.Add("CMD23");

        if((response[3] & 0x04) != 0) commands.Add("CMD48/49");

        if((response[3] & 0x08) != 0) commands.Add("CMD58/59");

        if(commands.Count > 0)
            sb.AppendFormat(Localization.Card_supports_commands_0, string.Join(", ", commands)).AppendLine();

        return sb.ToString();
    }
}
