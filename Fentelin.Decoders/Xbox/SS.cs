namespace Fentelin.Decoders.Xbox;

/// <summary>
/// The Xbox security sector (4-byte header, then 2048 bytes) opens, as a DVD PFI does, with the disc category,
/// layers and the data area (start, end and layer 0 end PSN); on Xbox discs that area is the game partition,
/// which sits in the middle zone of the video partition the disc's ordinary PFI describes, across the layer break.
/// </summary>
public static class SS
{
    /// <summary>The sizes of an Xbox disc's areas, in sectors.</summary>
    public sealed record Sizes(long VideoLayerZero, long VideoLayerOne, long MiddleZone, long GameData, long Total,
                               long LayerBreak);

    /// <summary>The decoded security sector, or null when the response is shorter than header and PFI part.</summary>
    public static string Prettify(byte[] response) =>
        response == null || response.Length < 21 ? null : DVD.PFI.Decode(response, 4).ToString();

    /// <summary>
    /// The disc's sizes from its security sector and the video partition's PFI (both READ DVD STRUCTURE responses
    /// with their header): video layers 0 and 1 from the PFI's data area, game data from the security sector's, the
    /// middle zone between the end of video layer 0 and the start of the game data, total and layer break from
    /// them. Without a video PFI the video layers are empty and the data area starts at PSN 30000h. Null when the
    /// security sector is too short or its game data lies before the end of the video.
    /// </summary>
    public static Sizes GetSizes(byte[] securitySector, byte[] videoPfi)
    {
        if(securitySector == null || securitySector.Length < 20) return null;

        long l0Video = 0, l1Video = 0, videoEnd0 = 0x2FFFF;

        // Opposite track path: a layer 1 sector's PSN is the complement of the layer 0 sector under it
        if(videoPfi is { Length: >= 20 })
        {
            videoEnd0 = DVD.PFI.Psn(videoPfi, 16);
            l0Video   = videoEnd0 - DVD.PFI.Psn(videoPfi, 8) + 1;
            l1Video   = DVD.PFI.Psn(videoPfi, 12) - (~videoEnd0 & 0xFFFFFF) + 1;
        }

        long gameStart  = DVD.PFI.Psn(securitySector, 8);
        long gameEnd0   = DVD.PFI.Psn(securitySector, 16);
        long middleZone = gameStart - videoEnd0 - 1;
        long gameL0     = gameEnd0 - gameStart + 1;
        long gameData   = gameL0 + DVD.PFI.Psn(securitySector, 12) - (~gameEnd0 & 0xFFFFFF) + 1;

        if(middleZone < 0 || gameL0 <= 0) return null;

        return new Sizes(l0Video, l1Video, middleZone, gameData, l0Video + l1Video + middleZone * 2 + gameData,
                         l0Video + middleZone + gameL0);
    }
}
