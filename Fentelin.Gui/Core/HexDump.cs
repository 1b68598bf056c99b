/*
 * Turns a byte array into hex-dump text, one line per width bytes; empty data gives an empty
 * string.
 */
using System.Text;

namespace Fentelin.Gui.Core;

/// <summary>Prints bytes as a hex dump: offset, the bytes in hex and as ASCII.</summary>
public static class HexDump
{
    public static string Print(byte[] data, int width = 16)
    {
        var sb = new StringBuilder();

        for(int offset = 0; offset < data.Length; offset += width)
        {
            sb.Append($"{offset:X8}  ");

            // Past the data's end, each missing byte still takes three spaces, so a short last row
            // keeps the ASCII column aligned.
            for(int i = offset; i < offset + width; i++)
                sb.Append(i < data.Length ? $"{data[i]:X2} " : "   ");

            sb.Append(' ');

            for(int i = offset; i < offset + width && i < data.Length; i++)
                sb.Append(data[i] is >= 0x20 and < 0x7F ? (char)data[i] : '.');

            sb.AppendLine();
        }

        return sb.ToString();
    }
}
