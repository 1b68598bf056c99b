using System.Text;

namespace Fentelin.Decoders.CD;

/// <summary>Decodes the response of READ TOC/PMA/ATIP format 0000b (MMC): the formatted TOC.</summary>
public static class TOC
{
    /// <summary>The decoded TOC, or null when the response is too short or its length field disagrees.</summary>
    public static string Prettify(byte[] response)
    {
        if(response == null || response.Length < 4) return null;

        int length = (response[0] << 8 | response[1]) + 2;

        if(length > response.Length || (length - 4) % 8 != 0)
            return string.Format(Localization.Expected_CD_TOC_size_0_bytes_is_not_received_size_1_bytes_not_decoding,
                                 length, response.Length);

        var sb = new StringBuilder();
        sb.AppendLine(string.Format(Localization.First_track_number_in_first_complete_session_0, response[2]));
        sb.AppendLine(string.Format(Localization.Last_track_number_in_last_complete_session_0, response[3]));

        for(int i = 4; i + 8 <= length; i += 8)
        {
            byte adr     = (byte)(response[i + 1] >> 4);
            byte control = (byte)(response[i + 1] & 0x0F);
            byte track   = response[i + 2];
            int  lba     = response[i + 4] << 24 | response[i + 5] << 16 | response[i + 6] << 8 | response[i + 7];

            sb.AppendLine(track == 0xAA
                              ? Localization.Track_number_Lead_Out
                              : string.Format(Localization.Track_number_0, track));

            sb.AppendLine(string.Format(Localization.Track_starts_at_LBA_0_MSF_1, lba, LbaToMsf(lba)));
            sb.AppendLine(Adr(adr));
            AppendControl(sb, control);
            sb.AppendLine();
        }

        return sb.ToString();
    }

    /// <summary>What the Q sub-channel's ADR says it carries.</summary>
    internal static string Adr(byte adr) => adr switch
    {
        1 => Localization.Q_subchannel_stores_track_pointer,
        4 => Localization.Q_subchannel_stores_video_track_pointer,
        _ => string.Format(Localization.Q_subchannel_mode_0, adr)
    };

    /// <summary>The lines the CONTROL nibble of a track gives (data or audio, recording, copy).</summary>
    internal static void AppendControl(StringBuilder sb, byte control)
    {
        if((control & 0x04) != 0)
            sb.AppendLine((control & 0x01) != 0
                              ? Localization.Data_track_recorded_incrementally
                              : Localization.Data_track_recorded_uninterrupted);
        else
        {
            sb.AppendLine(string.Format(Localization.Audio_track_with_0_channels, (control & 0x08) != 0 ? 4 : 2));

            if((control & 0x01) != 0) sb.AppendLine(Localization.Audio_track_has_pre_emphasis);
        }

        sb.AppendLine((control & 0x02) != 0
                          ? Localization.Digital_copy_of_track_is_permitted
                          : Localization.Digital_copy_of_track_is_prohibited);
    }

    /// <summary>Minutes, seconds and frames as MM:SS:FF.</summary>
    internal static string Msf(byte minute, byte second, byte frame) => $"{minute:D2}:{second:D2}:{frame:D2}";

    /// <summary>The MSF address of a logical block (LBA 0 is 00:02:00).</summary>
    internal static string LbaToMsf(int lba)
    {
        int sectors = lba + 150;

        if(sectors < 0) sectors += 450000;

        return Msf((byte)(sectors / 4500), (byte)(sectors / 75 % 60), (byte)(sectors % 75));
    }

    /// <summary>The 4-byte MSF field (0, minute, second, frame) at <paramref name="offset" />.</summary>
    internal static string Msf(byte[] data, int offset) => Msf(data[offset + 1], data[offset + 2], data[offset + 3]);
}
