using System.Text;

namespace Fentelin.Decoders.DVD;

/// <summary>
/// Decodes the copyright management information READ DVD STRUCTURE format 01h returns (4-byte header, copyright
/// protection system type, region management information).
/// </summary>
public static class CSS_CPRM
{
    /// <summary>The decoded information, or null when the response is shorter than 8 bytes.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 8) return null;

        var sb = new StringBuilder();

        sb.AppendLine(response[4] switch
        {
            0 => Localization.Disc_has_no_encryption,
            1 => Localization.Disc_is_encrypted_using_CSS_or_CPPM,
            2 => Localization.Disc_is_encrypted_using_CPRM,
            3 => Localization.Disc_is_encrypted_using_AACS,
            _ => string.Format(Localization.Disc_is_encrypted_using_unknown_algorithm_with_ID_0, response[4])
        });

        // A set bit means the disc may NOT be played in that region
        switch(response[5])
        {
            case 0xFF:
                sb.AppendLine(Localization.Disc_cannot_be_played_in_any_region_at_all);

                break;
            case 0x00:
                sb.AppendLine(Localization.Disc_can_be_played_in_any_region);

                break;
            default:
                sb.Append(Localization.Disc_can_be_played_in_the_following_regions);

                for(int region = 0; region < 8; region++)
                    if((response[5] & 1 << region) == 0)
                        sb.Append($" {region + 1}");

                sb.AppendLine();

                break;
        }

        return sb.ToString();
    }
}
