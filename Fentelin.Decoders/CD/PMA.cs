using System.Text;

namespace Fentelin.Decoders.CD;

/// <summary>Decodes the response of READ TOC/PMA/ATIP format 0011b (MMC): the program memory area.</summary>
public static class PMA
{
    /// <summary>The decoded PMA, or null when the response is too short or its length field disagrees.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 4) return null;

        int length = (response[0] << 8 | response[1]) + 2;

        if(length > response.Length || (length - 4) % 11 != 0) return null;

        var sb = new StringBuilder();

        for(int i = 4; i + 11 <= length; i += 11)
        {
            byte   adr   = (byte)(response[i + 1] >> 4);
            byte   point = response[i + 3];
            string stop  = TOC.Msf(response[i + 4], response[i + 5], response[i + 6]);
            string start = TOC.Msf(response[i + 8], response[i + 9], response[i + 10]);

            if(adr == 1)
            {
                sb.AppendLine(string.Format(Localization.Track_0_starts_at_1_and_ends_at_2, point, start, stop));
                TOC.AppendControl(sb, (byte)(response[i + 1] & 0x0F));
            }
            else
                sb.AppendLine(string.Format(Localization.Point_0_ADR_1_time_2_pointed_time_3, point, adr, stop, start));
        }

        return sb.ToString();
    }
}
