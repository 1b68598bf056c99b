namespace Fentelin.Decoders.SecureDigital;

/// <summary>The SecureDigital Operation Conditions register: 4 bytes, bit 31 first.</summary>
public static class OCR
{
    public static string Prettify(byte[] response) => MMC.OCR.Prettify(response, true);
}
