// Stand-in for the device layer: real drives need OS pass-through commands (ATA, SCSI, MMC...) that aren't rebuilt
// here. This one opens a block-device node, or a plain file standing for one, and reads its blocks as plain reads.

using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32.SafeHandles;

namespace Fentelin.Gui.Devices;

/// <summary>A device to read blocks from: a /dev block node or a plain file standing for one.</summary>
public sealed class Device : IDisposable
{
    readonly SafeFileHandle _handle;

    Device(SafeFileHandle handle) => _handle = handle;

    /// <summary>Bytes per block: the node's logical block size, 512 for a plain file.</summary>
    public uint BlockSize { get; private init; }

    /// <summary>Blocks on the device; a plain file's trailing part block counts as one (and can't be read whole).</summary>
    public ulong Blocks { get; private init; }

    /// <summary>Empty when unknown.</summary>
    public string Manufacturer { get; private init; } = "";

    /// <summary>Empty when unknown.</summary>
    public string Model { get; private init; } = "";

    /// <summary>Empty when unknown.</summary>
    public string Revision { get; private init; } = "";

    /// <summary>"file" for a plain file, the kernel's subsystem for a node, empty when unknown.</summary>
    public string Bus { get; private init; } = "";

    /// <summary>Opens the device read-only; throws what the file system throws when it can't.</summary>
    public static Device Open(string path)
    {
        string resolved = new FileInfo(path).ResolveLinkTarget(true)?.FullName ?? Path.GetFullPath(path);
        string name     = Path.GetFileName(resolved);
        string sys      = Path.Combine("/sys/class/block", name);

        SafeFileHandle handle = File.OpenHandle(resolved, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

        if(!resolved.StartsWith("/dev/", StringComparison.Ordinal) || !Directory.Exists(sys))
        {
            long length = RandomAccess.GetLength(handle);

            return new Device(handle)
            {
                BlockSize = 512,
                Blocks    = (ulong)((length + 511) / 512),
                Bus       = "file"
            };
        }

        uint blockSize = uint.TryParse(SysText(Path.Combine(sys, "queue/logical_block_size")), out uint size) && size > 0
                             ? size
                             : 512;

        // The kernel gives the size in 512-byte units whatever the block size.
        ulong.TryParse(SysText(Path.Combine(sys, "size")), out ulong sectors512);

        string device = Path.Combine("/sys/block", name, "device");

        return new Device(handle)
        {
            BlockSize    = blockSize,
            Blocks       = sectors512 * 512 / blockSize,
            Manufacturer = SysText(Path.Combine(device, "vendor")),
            Model        = SysText(Path.Combine(device, "model")),
            Revision     = SysText(Path.Combine(device, "rev")),
            Bus          = Path.GetFileName(new DirectoryInfo(Path.Combine(device, "subsystem")).LinkTarget ?? "")
        };
    }

    /// <summary>
    ///     Reads <paramref name="count" /> blocks from <paramref name="start" /> into <paramref name="buffer" />, timing the
    ///     read; false when it failed (an I/O error, or a read past the end).
    /// </summary>
    public bool Read(ulong start, uint count, byte[] buffer, out TimeSpan duration)
    {
        int  wanted = (int)(count * BlockSize);
        int  done   = 0;
        long offset = (long)(start * BlockSize);
        var  watch  = Stopwatch.StartNew();

        try
        {
            while(done < wanted)
            {
                int read = RandomAccess.Read(_handle, buffer.AsSpan(done, wanted - done), offset + done);

                if(read == 0) break;

                done += read;
            }
        }
        catch(IOException)
        {
            done = -1;
        }

        duration = watch.Elapsed;

        return done == wanted;
    }

    public void Dispose() => _handle.Dispose();

    static string SysText(string path)
    {
        try
        {
            return File.ReadAllText(path).Trim();
        }
        catch(Exception e) when(e is IOException or UnauthorizedAccessException)
        {
            return "";
        }
    }
}
