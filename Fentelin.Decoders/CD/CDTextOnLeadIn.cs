using System.Collections.Generic;
using System.Text;

namespace Fentelin.Decoders.CD;

/// <summary>
/// Decodes the CD-TEXT packs READ TOC/PMA/ATIP format 0101b returns (MMC, 18-byte packs): titles, performers,
/// songwriters, composers, arrangers, messages and UPC/ISRC codes of single-byte blocks. Track 0 is the disc.
/// </summary>
public static class CDTextOnLeadIn
{
    /// <summary>The decoded texts, or null when the response holds no whole pack.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 22) return null;

        int length = System.Math.Min((response[0] << 8 | response[1]) + 2, response.Length);
        var sb     = new StringBuilder();
        var groups = new Dictionary<int, (int track, StringBuilder text, string previous)>();

        for(int i = 4; i + 18 <= length; i += 18)
        {
            byte type = response[i];

            // Only the text packs, and only single-byte character blocks
            if(type is < 0x80 or > 0x85 and not 0x8E || (response[i + 3] & 0x80) != 0) continue;

            int key = (response[i + 3] & 0x70) << 4 | type;

            if(!groups.TryGetValue(key, out var group)) group = (response[i + 1] & 0x7F, new StringBuilder(), "");

            for(int c = 4; c < 16; c++)
            {
                if(response[i + c] != 0)
                {
                    group.text.Append((char)response[i + c]);

                    continue;
                }

                // A lone TAB repeats the previous track's text
                string text = group.text.ToString() == "\t" ? group.previous : group.text.ToString();
                if(text.Length > 0) sb.AppendLine(string.Format(Format(type), group.track, text));
                group = (group.track + 1, group.text.Clear(), text);
            }

            groups[key] = group;
        }

        return sb.ToString();
    }

    static string Format(byte type) => type switch
    {
        0x80 => Localization.Track_0_title_1,
        0x81 => Localization.Track_0_performer_1,
        0x82 => Localization.Track_0_songwriter_1,
        0x83 => Localization.Track_0_composer_1,
        0x84 => Localization.Track_0_arranger_1,
        0x85 => Localization.Track_0_message_1,
        _    => Localization.Track_0_UPC_EAN_or_ISRC_1
    };
}
