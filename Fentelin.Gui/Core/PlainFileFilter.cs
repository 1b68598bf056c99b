/*
 * Hands on a file's bytes unchanged: Open only records the path, and each later GetDataStream call
 * opens that path anew for reading.
 */
using System;
using System.IO;

namespace Fentelin.Gui.Core;

/// <summary>The plain file: its data is the file's bytes as they are.</summary>
public sealed class PlainFileFilter : IFilter
{
    public string Name    => "No filter";
    public Guid   Id      => new("12345678-AAAA-BBBB-CCCC-123456789000");
    public string Version => "1.0";
    public string Author  => "Fentelin developers";
    public string Path    { get; private set; } = "";

    public bool Identify(string path) => File.Exists(path);

    public void Open(string path) => Path = path;

    /// <summary>
    /// FileShare.Read lets others read the file while this stream stays open.
    /// </summary>
    public Stream GetDataStream() => new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.Read);
}
