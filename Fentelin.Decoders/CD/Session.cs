using System.Text;

namespace Fentelin.Decoders.CD;

/// <summary>Decodes the response of READ TOC/PMA/ATIP format 0001b (MMC): the multi-session information.</summary>
public static class Session
{
    /// <summary>The decoded session information, or null when the response is shorter than 12 bytes.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 12) return null;

        int lba = response[8] << 24 | response[9] << 16 | response[10] << 8 | response[11];

        var sb = new StringBuilder();
        sb.AppendLine(string.Format(Localization.First_complete_session_0_last_complete_session_1, response[2],
                                    response[3]));

        sb.AppendLine(string.Format(Localization.First_track_of_last_session_0_starts_at_LBA_1, response[6], lba));
        TOC.AppendControl(sb, (byte)(response[5] & 0x0F));

        return sb.ToString();
    }
}
