using System.Text;

namespace Fentelin.Decoders.Bluray;

/// <summary>Blu-ray Burst Cutting Area (READ DISC STRUCTURE format 03h): a 4-byte header, then the 64-byte BCA.</summary>
public static class BCA
{
    public static string Prettify(byte[] response)
    {
        if(response is not { Length: > 4 }) return null;

        var sb = new StringBuilder();
        sb.AppendLine(Localization.Burst_Cutting_Area);

        for(int i = 4; i < response.Length; i++)
        {
            sb.Append($"{response[i]:X2}");
            sb.Append((i - 3) % 16 == 0 || i == response.Length - 1 ? '\n' : ' ');
        }

        return sb.ToString();
    }
}
