using System;
using System.Threading;

namespace Fentelin.Gui.Core;

/// <summary>Reads a whole image a piece at a time for the windows that go through all its sectors.</summary>
public static class SectorReader
{
    /// <summary>Sectors read at once.</summary>
    const uint PieceSectors = 256;

    /// <summary>
    /// Hands every sector on to <paramref name="read" /> (first sector, bytes), a piece at a time, then
    /// tells <paramref name="progress" /> how many sectors are done; false when cancelled.
    /// </summary>
    public static bool ReadAll(IMediaImage image, CancellationToken token, Action<ulong, byte[]> read,
                               Action<ulong> progress)
    {
        for(ulong sector = 0; sector < image.Info.Sectors; sector += PieceSectors)
        {
            if(token.IsCancellationRequested) return false;

            uint count = (uint)Math.Min(PieceSectors, image.Info.Sectors - sector);
            read(sector, image.ReadSectors(sector, count));
            progress(sector + count);
        }

        return !token.IsCancellationRequested;
    }

    /// <summary>The track's bytes within a piece starting at sector <paramref name="first" />; empty when none.</summary>
    public static byte[] InTrack(byte[] piece, ulong first, uint sectorSize, Track track)
    {
        ulong last = first + (ulong)piece.Length / sectorSize - 1;
        ulong from = Math.Max(first, track.StartSector);
        ulong to   = Math.Min(last, track.EndSector);

        if(from > to) return [];

        return from == first && to == last ? piece
                   : piece[(int)((from - first) * sectorSize)..(int)((to - first + 1) * sectorSize)];
    }
}
