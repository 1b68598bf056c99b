using System;
using System.Text;

namespace Fentelin.Decoders.Xbox;

/// <summary>
/// Decodes the disc manufacturing information of an Xbox disc (READ DVD STRUCTURE format 04h: 4-byte header, then
/// 2048 bytes): its version (1 on Xbox discs, 2 on Xbox 360 ones, little-endian), the mastering time (a Windows
/// file time at byte 8, or 16 on version 2) and, on version 2, the 16-byte media ID at byte 36.
/// </summary>
public static class DMI
{
    /// <summary>The decoded DMI, or null when the response is too short or of an unknown version.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 56) return null;

        uint version = BitConverter.ToUInt32(response, 4);

        if(version is not (1 or 2)) return null;

        var  sb   = new StringBuilder();
        long time = BitConverter.ToInt64(response, version == 1 ? 12 : 20);

        sb.AppendLine(string.Format(Localization.Disc_manufacturing_information_version_0, version));

        if(time is > 0 and <= 0x24C85A5ED1C03FFF)
            sb.AppendLine(string.Format(Localization.Disc_was_mastered_on_0, DateTime.FromFileTimeUtc(time)));

        if(version == 2) sb.AppendLine(string.Format(Localization.Media_ID_0, Convert.ToHexString(response, 40, 16)));

        return sb.ToString();
    }
}
