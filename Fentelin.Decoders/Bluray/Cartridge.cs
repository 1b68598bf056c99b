using System.Text;

namespace Fentelin.Decoders.Bluray;

/// <summary>Blu-ray cartridge status (READ DISC STRUCTURE format 0Ah): a 4-byte header, then 4 bytes.</summary>
public static class Cartridge
{
    public static string Prettify(byte[] response)
    {
        if(response is not { Length: 8 }) return null;

        var sb = new StringBuilder();

        if((response[4] & 0x80) != 0) sb.AppendLine(Localization.Disc_comes_in_a_cartridge);

        if((response[4] & 0x40) != 0) sb.AppendLine(Localization.Disc_has_been_extracted_from_the_cartridge);

        if((response[4] & 0x04) != 0) sb.AppendLine(Localization.Cartridge_is_set_to_write_protected);

        return sb.ToString();
    }
}
