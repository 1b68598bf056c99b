using System;
using System.Collections.Generic;
using System.IO.Hashing;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Fentelin.Gui.Core;

/// <summary>The checksum algorithms the Checksum window offers.</summary>
[Flags]
public enum ChecksumTypes
{
    Adler32    = 1 << 0,
    Crc16      = 1 << 1,
    Crc32      = 1 << 2,
    Crc64      = 1 << 3,
    Fletcher16 = 1 << 4,
    Fletcher32 = 1 << 5,
    Md5        = 1 << 6,
    Sha1       = 1 << 7,
    Sha256     = 1 << 8,
    Sha384     = 1 << 9,
    Sha512     = 1 << 10,
    SpamSum    = 1 << 11,
    All        = (1 << 12) - 1
}

/// <summary>One algorithm's result: its name and the value in lower-case hexadecimal (SpamSum: its digest).</summary>
public sealed record ChecksumValue(string Algorithm, string Value);

/// <summary>The checksums of an image's whole media (empty when not asked for) and of each track asked for.</summary>
public sealed record ImageChecksums(List<ChecksumValue> Media, List<(Track Track, List<ChecksumValue> Values)> Tracks)
{
    /// <summary>Reads the image once and computes its checksums; null when cancelled.</summary>
    public static ImageChecksums? Compute(IMediaImage image, ChecksumTypes types, bool media, List<Track> tracks,
                                          CancellationToken token, Action<ulong> progress)
    {
        Checksum?  whole    = media ? new Checksum(types) : null;
        Checksum[] perTrack = tracks.Select(_ => new Checksum(types)).ToArray();

        bool done = SectorReader.ReadAll(image, token, (first, piece) =>
        {
            whole?.Update(piece);

            for(int i = 0; i < tracks.Count; i++)
            {
                byte[] part = SectorReader.InTrack(piece, first, image.Info.SectorSize, tracks[i]);

                if(part.Length > 0) perTrack[i].Update(part);
            }
        }, progress);

        return done ? new ImageChecksums(whole?.End() ?? [], tracks.Select((t, i) => (t, perTrack[i].End())).ToList())
                   : null;
    }
}

/// <summary>Feeds data to the chosen algorithms at once and gives their results.</summary>
public sealed class Checksum
{
    readonly List<(string Name, Action<byte[]> Update, Func<string> End)> _algorithms = [];

    public Checksum(ChecksumTypes types)
    {
        if(types.HasFlag(ChecksumTypes.Adler32)) Add("Adler-32", new Adler32());
        if(types.HasFlag(ChecksumTypes.Crc16)) Add("CRC16", new Crc16());

        if(types.HasFlag(ChecksumTypes.Crc32))
        {
            var crc = new Crc32();
            _algorithms.Add(("CRC32", d => crc.Append(d), () => crc.GetCurrentHashAsUInt32().ToString("x8")));
        }

        // System.IO.Hashing's Crc64 is CRC-64/ECMA-182 (polynomial 0x42F0E1EBA9EA3693, not reflected, init 0).
        if(types.HasFlag(ChecksumTypes.Crc64))
        {
            var crc = new Crc64();
            _algorithms.Add(("CRC64", d => crc.Append(d), () => crc.GetCurrentHashAsUInt64().ToString("x16")));
        }

        if(types.HasFlag(ChecksumTypes.Fletcher16)) Add("Fletcher-16", new Fletcher16());
        if(types.HasFlag(ChecksumTypes.Fletcher32)) Add("Fletcher-32", new Fletcher32());
        if(types.HasFlag(ChecksumTypes.Md5)) AddHash("MD5", HashAlgorithmName.MD5);
        if(types.HasFlag(ChecksumTypes.Sha1)) AddHash("SHA1", HashAlgorithmName.SHA1);
        if(types.HasFlag(ChecksumTypes.Sha256)) AddHash("SHA256", HashAlgorithmName.SHA256);
        if(types.HasFlag(ChecksumTypes.Sha384)) AddHash("SHA384", HashAlgorithmName.SHA384);
        if(types.HasFlag(ChecksumTypes.Sha512)) AddHash("SHA512", HashAlgorithmName.SHA512);
        if(types.HasFlag(ChecksumTypes.SpamSum)) Add("SpamSum", new SpamSum());
    }

    void Add(string name, IOwnAlgorithm algorithm) => _algorithms.Add((name, algorithm.Update, algorithm.End));

    void AddHash(string name, HashAlgorithmName hash)
    {
        IncrementalHash incremental = IncrementalHash.CreateHash(hash);
        _algorithms.Add((name, incremental.AppendData, () => Convert.ToHexStringLower(incremental.GetHashAndReset())));
    }

    /// <summary>Feeds the next piece of data to every algorithm.</summary>
    public void Update(byte[] data) => Parallel.ForEach(_algorithms, a => a.Update(data));

    /// <summary>The results, in the order of <see cref="ChecksumTypes" />.</summary>
    public List<ChecksumValue> End() => _algorithms.Select(a => new ChecksumValue(a.Name, a.End())).ToList();

    interface IOwnAlgorithm
    {
        void Update(byte[] data);

        string End();
    }

    /// <summary>Adler-32 (RFC 1950): two sums modulo 65521.</summary>
    sealed class Adler32 : IOwnAlgorithm
    {
        uint _a = 1, _b;

        public void Update(byte[] data)
        {
            foreach(byte d in data)
            {
                _a = (_a + d)  % 65521;
                _b = (_b + _a) % 65521;
            }
        }

        public string End() => ((_b << 16) | _a).ToString("x8");
    }

    /// <summary>CRC-16/ARC: polynomial 0x8005 reflected (0xA001), init 0, no final xor.</summary>
    sealed class Crc16 : IOwnAlgorithm
    {
        static readonly ushort[] Table = Enumerable.Range(0, 256).Select(i =>
        {
            uint c = (uint)i;

            for(int bit = 0; bit < 8; bit++) c = (c & 1) != 0 ? (c >> 1) ^ 0xA001 : c >> 1;

            return (ushort)c;
        }).ToArray();

        ushort _crc;

        public void Update(byte[] data)
        {
            foreach(byte d in data) _crc = (ushort)((_crc >> 8) ^ Table[(_crc ^ d) & 0xFF]);
        }

        public string End() => _crc.ToString("x4");
    }

    /// <summary>Fletcher-16: two sums of the bytes modulo 255.</summary>
    sealed class Fletcher16 : IOwnAlgorithm
    {
        uint _sum1, _sum2;

        public void Update(byte[] data)
        {
            foreach(byte d in data)
            {
                _sum1 = (_sum1 + d)     % 255;
                _sum2 = (_sum2 + _sum1) % 255;
            }
        }

        public string End() => ((_sum2 << 8) | _sum1).ToString("x4");
    }

    /// <summary>Fletcher-32: two sums of little-endian 16-bit words modulo 65535; an odd last byte is padded.</summary>
    sealed class Fletcher32 : IOwnAlgorithm
    {
        uint _sum1, _sum2;
        int  _pending = -1;

        public void Update(byte[] data)
        {
            foreach(byte d in data)
            {
                if(_pending < 0)
                {
                    _pending = d;

                    continue;
                }

                Add((uint)(_pending | (d << 8)));
                _pending = -1;
            }
        }

        void Add(uint word)
        {
            _sum1 = (_sum1 + word)  % 65535;
            _sum2 = (_sum2 + _sum1) % 65535;
        }

        public string End()
        {
            if(_pending >= 0) Add((uint)_pending);

            _pending = -1;

            return ((_sum2 << 16) | _sum1).ToString("x8");
        }
    }

    /// <summary>
    /// SpamSum, the context-triggered piecewise hash: a rolling hash over a 7-byte window cuts the data
    /// where it ends in (block size − 1) modulo the block size; each piece's FNV hash gives one base64
    /// character. The result is <c>blocksize:hash1:hash2</c>, hash1 (at most 64 characters) at the
    /// block size and hash2 (at most 32) at twice it. The block size is the smallest 3·2ⁿ with
    /// 64 times it at least the data's length, halved while hash1 would be shorter than 32 characters.
    /// All candidate block sizes are hashed at once, so the data is read only once.
    /// </summary>
    sealed class SpamSum : IOwnAlgorithm
    {
        const int    Window      = 7;
        const int    Length      = 64;
        const uint   MinBlock    = 3;
        const int    Levels      = 31;
        const uint   HashInit    = 0x28021967;
        const uint   HashPrime   = 0x01000193;
        const string Base64      = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

        /// <summary>The hash of one block size: its digest so far, the current piece's hash, and the
        /// hash of the current piece of the 32-character form.</summary>
        sealed class Level
        {
            public readonly char[] Digest = new char[Length];
            public          int    Count;
            public          uint   Hash = HashInit, HalfHash = HashInit;
            public          char   Last, HalfLast;
        }

        readonly Level[] _levels = new Level[Levels];
        readonly byte[]  _window = new byte[Window];
        uint             _h1, _h2, _h3, _n;
        int              _start, _end = 1;
        ulong            _total;

        public SpamSum() => _levels[0] = new Level();

        static uint BlockSize(int level) => MinBlock << level;

        public void Update(byte[] data)
        {
            foreach(byte c in data)
            {
                _h2 -= _h1;
                _h2 += Window * (uint)c;
                _h1 += c;
                _h1 -= _window[_n % Window];
                _window[_n % Window] = c;
                _n++;
                _h3 = (_h3 << 5) ^ c;
                uint roll = _h1 + _h2 + _h3;

                for(int i = _start; i < _end; i++)
                {
                    Level level = _levels[i];
                    level.Hash     = (level.Hash * HashPrime) ^ c;
                    level.HalfHash = (level.HalfHash * HashPrime) ^ c;
                }

                _total++;

                for(int i = _start; i < _end; i++)
                {
                    if(roll % BlockSize(i) != BlockSize(i) - 1) break;

                    Level level = _levels[i];

                    // The first cut of the largest block size: start the next one with the same hashes.
                    if(level.Count == 0 && i == _end - 1 && _end < Levels)
                        _levels[_end++] = new Level { Hash = level.Hash, HalfHash = level.HalfHash };

                    level.Last     = Base64[(int)(level.Hash     % 64)];
                    level.HalfLast = Base64[(int)(level.HalfHash % 64)];

                    if(level.Count >= Length - 1) continue;

                    level.Digest[level.Count++] = level.Last;
                    level.Last                  = '\0';
                    level.Hash                  = HashInit;

                    if(level.Count >= Length / 2) continue;

                    level.HalfHash = HashInit;
                    level.HalfLast = '\0';
                }

                // A smaller block size is no longer needed once the data is too long for it and the
                // next one already has enough characters.
                while(_end - _start > 1 && BlockSize(_start) * (ulong)Length < _total &&
                      _levels[_start + 1].Count >= Length / 2)
                    _start++;
            }
        }

        public string End()
        {
            int level = _start;

            while(BlockSize(level) * (ulong)Length < _total && level < Levels - 1) level++;

            while(level >= _end) level--;

            while(level > _start && _levels[level].Count < Length / 2) level--;

            bool tail = _h1 + _h2 + _h3 != 0;

            Level first = _levels[level];
            string result = BlockSize(level) + ":" + new string(first.Digest, 0, first.Count) +
                            Tail(tail ? Base64[(int)(first.Hash % 64)] : first.Last) + ":";

            if(level + 1 >= _end) return tail && level == 0 ? result + Base64[(int)(first.Hash % 64)] : result;

            Level second = _levels[level + 1];

            return result + new string(second.Digest, 0, Math.Min(second.Count, Length / 2 - 1)) +
                   Tail(tail ? Base64[(int)(second.HalfHash % 64)] : second.HalfLast);
        }

        static string Tail(char c) => c == '\0' ? "" : c.ToString();
    }
}
