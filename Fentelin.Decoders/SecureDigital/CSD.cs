using System.Text;

namespace Fentelin.Decoders.SecureDigital;

/// <summary>
/// The SecureDigital Card-Specific Data register (SD Physical Layer), versions 1.0 (standard capacity),
/// 2.0 (high and extended capacity) and 3.0 (ultra capacity): 16 bytes, bit 127 first.
/// </summary>
public static class CSD
{
    public static string Prettify(byte[] response)
    {
        if(response is not { Length: 16 } || response[0] >> 6 == 3) return null;

        int structure = response[0] >> 6;
        var sb        = new StringBuilder();
        sb.AppendLine(Localization.SecureDigital_Device_Specific_Data_Register);
        sb.AppendFormat(Localization.Register_version_0, $"{structure + 1}.0").AppendLine();

        MMC.CSD.AccessAndSpeed(sb, response);

        int readBlockLength = response[5] & 0x0F;
        sb.AppendFormat(Localization.Read_block_length_is_0_bytes, 1 << readBlockLength).AppendLine();

        if(structure == 0)
        {
            // C_SIZE, bits 73-62: (C_SIZE + 1) × 2^(C_SIZE_MULT + 2) blocks of READ_BL_LEN.
            int size = (response[6] & 0x03) << 10 | response[7] << 2 | response[8] >> 6;

            MMC.CSD.Capacity(sb, (ulong)(size + 1) << (MMC.CSD.SizeMultiplier(response) + 2), 1UL << readBlockLength);
            MMC.CSD.Currents(sb, response);
        }
        else
        {
            // C_SIZE, bits 69-48 (version 2.0) or 75-48 (version 3.0): (C_SIZE + 1) × 512 KiB.
            ulong size = structure == 1
                             ? (ulong)((response[7] & 0x3F) << 16 | response[8] << 8 | response[9])
                             : (ulong)((response[6] & 0x0F) << 24 | response[7] << 16 | response[8] << 8 | response[9]);

            MMC.CSD.Capacity(sb, (size + 1) * 1024, 512);
        }

        // ERASE_BLK_EN: single blocks can be erased; else SECTOR_SIZE + 1 blocks at a time.
        int sectorSize = ((response[10] & 0x3F) << 1 | response[11] >> 7) + 1;

        sb.AppendFormat(Localization.Device_can_erase_a_minimum_of_0_blocks_at_a_time,
                        (response[10] & 0x40) != 0 ? 1 : sectorSize).AppendLine();

        if((response[12] & 0x80) != 0)
            sb.AppendLine(Localization.Device_can_write_protect_regions)
              .AppendFormat(Localization.Device_can_write_protect_a_minimum_of_0_blocks_at_a_time,
                            ((response[11] & 0x7F) + 1) * sectorSize).AppendLine();
        else
            sb.AppendLine(Localization.Device_cant_write_protect_regions);

        MMC.CSD.Tail(sb, response);

        return sb.ToString();
    }
}
