using System.Text;

namespace Fentelin.Decoders.Bluray;

/// <summary>
/// Blu-ray Disc Information (READ DISC STRUCTURE format 00h): a 4-byte header, then the DI units, 64 bytes each
/// on BD-ROM and 112 bytes on recordable discs.
/// </summary>
public static class DI
{
    public static string Prettify(byte[] response)
    {
        var sb     = new StringBuilder();
        int offset = 4;

        while(response != null && offset + 64 <= response.Length && response[offset] == 'D' &&
              response[offset + 1] == 'I')
        {
            string type = Encoding.ASCII.GetString(response, offset + 8, 3);

            string name = type switch
            {
                "BDO" => "BD-ROM",
                "BDR" => "BD-R",
                "BDW" => "BD-RE",
                _     => null
            };

            if(name is null) sb.AppendFormat(Localization.Unknown_disc_type_id_0, type).AppendLine();

            // Byte 11: disc size in bits 7-6, class in bits 5-4, version in bits 3-0.
            string size = (response[offset + 11] >> 6) switch
            {
                0 => Localization._120mm,
                1 => Localization._80mm,
                _ => Localization.invalid_size
            };

            sb.AppendFormat(Localization.Disc_is_a_0_1_version_2, name ?? type, size, response[offset + 11] & 0x0F).
               AppendLine();

            sb.AppendFormat(Localization.Disc_has_0_layers, response[offset + 12] >> 4).AppendLine();

            // Byte 13, bits 3-0: channel bit length, which sets the capacity of a layer.
            switch(response[offset + 13] & 0x0F)
            {
                case 1:
                    sb.AppendFormat(Localization.Channel_bit_length_is_0_nm_1_GB_per_layer, 74.5, 25).AppendLine();

                    break;
                case 2:
                    sb.AppendFormat(Localization.Channel_bit_length_is_0_nm_1_GB_per_layer, 69.0, 27).AppendLine();

                    break;
            }

            int length = type == "BDO" ? 64 : 112;

            // Recordable discs: manufacturer in bytes 100-105, media type in 106-108, product revision in 111.
            if(type != "BDO" && offset + length <= response.Length)
            {
                sb.AppendFormat(Localization.Disc_manufacturer_is_0, MMC.CID.Text(response, offset + 100, 6)).AppendLine();
                sb.AppendFormat(Localization.Disc_media_type_is_0, MMC.CID.Text(response, offset + 106, 3)).AppendLine();
                sb.AppendFormat(Localization.Disc_product_revision_is_0, response[offset + 111]).AppendLine();
            }

            offset += length;
        }

        return sb.Length == 0 ? null : sb.ToString();
    }
}
