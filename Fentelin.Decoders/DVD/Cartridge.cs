using System.Text;

namespace Fentelin.Decoders.DVD;

/// <summary>Decodes the DVD-RAM medium (cartridge) status READ DVD STRUCTURE format 09h returns.</summary>
public static class Cartridge
{
    /// <summary>The decoded status, or null when the response is shorter than 8 bytes.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 8) return null;

        var  sb    = new StringBuilder();
        byte flags = response[4];

        if((flags & 0x80) != 0) sb.AppendLine(Localization.Disc_comes_in_a_cartridge);
        if((flags & 0x40) != 0) sb.AppendLine(Localization.Disc_has_been_extracted_from_the_cartridge);
        if((flags & 0x04) != 0) sb.AppendLine(Localization.Cartridge_is_set_to_write_protected);
        if((flags & 0x02) != 0) sb.AppendLine(Localization.Disc_surface_is_set_to_write_protected_status);

        sb.AppendLine(response[5] switch
        {
            0x00 => Localization.Disc_shall_not_be_written_without_a_cartridge,
            0x10 => Localization.Disc_may_be_written_without_a_cartridge,
            _    => string.Format(Localization.Unknown_disc_type_id_0, response[5])
        });

        // MSWI: the RAM-SWI information byte says why writing is inhibited
        if((flags & 0x08) != 0)
            sb.AppendLine(response[7] switch
            {
                0x01 => Localization.Disc_is_write_inhibited_because_it_has_been_extracted_from_the_cartridge,
                0xFF => Localization.Disc_is_write_inhibited_for_an_unspecified_reason,
                _    => string.Format(Localization.Disc_has_unknown_reason_0_for_write_inhibition, response[7])
            });

        return sb.ToString();
    }
}
