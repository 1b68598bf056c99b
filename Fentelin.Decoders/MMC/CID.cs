/*
 * Turns a raw 16-byte MultiMediaCard CID into readable lines, reading each field from fixed bytes
 * and bit positions and filling localized templates, with Text as the helper for the padded name.
 * Input that is null or not exactly 16 bytes yields null rather than an exception.
 */
using System;
using System.Buffers.Binary;
using System.Text;

namespace Fentelin.Decoders.MMC;

/// <summary>The MultiMediaCard Card Identification register (JEDEC JESD84): 16 bytes, bit 127 first.</summary>
public static class CID
{
    public static string Prettify(byte[] response)
    {
        if(response is not { Length: 16 }) return null;

        var sb = new StringBuilder();
        sb.AppendLine(Localization.MultiMediaCard_Device_Identification_Register);
        sb.AppendFormat(Localization.Manufacturer_0, $"0x{response[0]:X2}").AppendLine();

        // The low two bits of byte 1 choose the device type; value 3 matches no case and adds no
        // line.
        switch(response[1] & 0x03)
        {
            case 0:
                sb.AppendLine(Localization.Removable_device);

                break;
            case 1:
                sb.AppendLine(Localization.BGA_device);

                break;
            case 2:
                sb.AppendLine(Localization.POP_device);

                break;
        }

        sb.AppendFormat(Localization.Application_ID_0, $"0x{response[2]:X2}").AppendLine();
        // Bytes 3 to 8 hold six ASCII characters, trimmed of NUL and space padding at both ends.
        sb.AppendFormat(Localization.Product_name_0, Text(response, 3, 6)).AppendLine();
        // Byte 9 splits into nibbles, high one first, so 0x23 gives 2 and 3.
        sb.AppendFormat(Localization.Product_revision_0_1, response[9] >> 4, response[9] & 0x0F).AppendLine();

        sb.AppendFormat(Localization.Product_serial_number_0,
                        $"0x{BinaryPrimitives.ReadUInt32BigEndian(response.AsSpan(10)):X8}").AppendLine();

        // The year counts from 1997, or from 2013 on cards whose extended CSD revision is above 4.
        int    year = response[14] & 0x0F;
        // Codes 13 to 15 have no localized string and are built from both bases, so 14 gives 2011
        // or 2027.
        string years = year switch
        {
            0  => Localization._1997_or_2013,
            1  => Localization._1998_or_2014,
            2  => Localization._1999_or_2015,
            3  => Localization._2000_or_2016,
            4  => Localization._2001_or_2017,
            5  => Localization._2002_or_2018,
            6  => Localization._2003_or_2019,
            7  => Localization._2004_or_2020,
            8  => Localization._2005_or_2021,
            9  => Localization._2006_or_2022,
            10 => Localization._2007_or_2023,
            11 => Localization._2008_or_2024,
            12 => Localization._2009_or_2025,
            _  => $"{1997 + year} or {2013 + year}"
        };

        sb.AppendFormat(Localization.Device_manufactured_month_0_of_1, response[14] >> 4, years).AppendLine();
        // The CRC fills the top seven bits of byte 15; shifting right drops bit 0.
        sb.AppendFormat(Localization.CID_CRC_0, $"0x{response[15] >> 1:X2}").AppendLine();

        return sb.ToString();
    }

    /// <summary>An ASCII field without its padding.</summary>
    internal static string Text(byte[] data, int offset, int length) =>
        Encoding.ASCII.GetString(data, offset, length).Trim('\0', ' ');
}
