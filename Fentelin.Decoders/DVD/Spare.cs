using System.Text;

namespace Fentelin.Decoders.DVD;

/// <summary>Decodes the DVD-RAM spare area information READ DVD STRUCTURE format 0Ah returns.</summary>
public static class Spare
{
    /// <summary>The decoded spare area counts, or null when the response is shorter than 16 bytes.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 16) return null;

        var sb = new StringBuilder();
        sb.AppendLine(string.Format(Localization._0_unused_primary_spare_blocks, UInt32(response, 4)));
        sb.AppendLine(string.Format(Localization._0_unused_supplementary_spare_blocks, UInt32(response, 8)));
        sb.AppendLine(string.Format(Localization._0_allocated_supplementary_spare_blocks, UInt32(response, 12)));

        return sb.ToString();
    }

    static uint UInt32(byte[] data, int offset) =>
        (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
}
