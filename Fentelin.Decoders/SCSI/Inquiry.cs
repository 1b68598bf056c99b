/*
 * Decodes the first 36 bytes of standard SCSI INQUIRY data into lines for the identification
 * strings, device type, qualifier, removable medium, claimed version, response format and command
 * queuing. Ascii reads fixed-width text fields and is also used by the VPD page decoder.
 */
using System.Text;
using static Fentelin.Decoders.Localization;

namespace Fentelin.Decoders.SCSI;

/// <summary>Decodes the standard INQUIRY data (SPC).</summary>
public static class Inquiry
{
    /// <summary>The peripheral device types' names, by code.</summary>
    static readonly string[] DeviceTypes =
    [
        "direct-access block device (SBC)", "sequential-access device (SSC)", "printer device", "processor device",
        "write-once device", "CD/DVD device (MMC)", "scanner device", "optical memory device (SBC)",
        "medium changer device (SMC)", "communications device", "obsolete", "obsolete",
        "storage array controller device (SCC)", "enclosure services device (SES)",
        "simplified direct-access device (RBC)", "optical card reader/writer device (OCRW)",
        "bridge controller commands (BCC)", "object-based storage device (OSD)", "automation/drive interface (ADC)"
    ];

    /// <summary>The standards the VERSION field names.</summary>
    static readonly string[] Versions = ["no standard", "SCSI-1", "SCSI-2", "SPC", "SPC-2", "SPC-3", "SPC-4", "SPC-5"];

    /// <summary>The name of a peripheral device type.</summary>
    public static string DeviceTypeName(byte type) => type switch
    {
        < 0x13 => DeviceTypes[type],
        0x1E   => "well known logical unit",
        0x1F   => "unknown or no device type",
        _      => $"{type:X2}h"
    };

    /// <summary>Decodes INQUIRY data; null when it's shorter than the 36 standard bytes.</summary>
    public static string Prettify(byte[] response)
    {
        // The text fields run to byte 35, so anything shorter returns null.
        if(response is not { Length: >= 36 }) return null;

        var sb = new StringBuilder();

        // The vendor is bytes 8–15, the product 16–31 and the revision 32–35, each with its
        // padding trimmed.
        sb.AppendLine(string.Format(Vendor_identification_0, Ascii(response, 8, 8)));
        sb.AppendLine(string.Format(Product_identification_0, Ascii(response, 16, 16)));
        sb.AppendLine(string.Format(Product_revision_level_0, Ascii(response, 32, 4)));
        // The device type is the low five bits of byte 0; codes 13h–1Dh have no table entry and
        // print in hex.
        sb.AppendLine(string.Format(Peripheral_device_type_0, DeviceTypeName((byte)(response[0] & 0x1F))));

        // The qualifier, the top three bits of byte 0, is shown only when it is nonzero.
        if((response[0] & 0xE0) != 0)
            sb.AppendLine(string.Format(Peripheral_qualifier_0, response[0] >> 5));

        if((response[1] & 0x80) != 0) sb.AppendLine(Medium_is_removable);

        byte version = response[2];

        // Byte 2 indexes the table: 5 gives SPC-3, and 8 or more prints in hex.
        sb.AppendLine(string.Format(Device_claims_to_comply_with_0,
                                    version < Versions.Length ? Versions[version] : $"{version:X2}h"));

        sb.AppendLine(string.Format(Response_data_format_0, response[3] & 0x0F));

        if((response[7] & 0x02) != 0) sb.AppendLine(Device_supports_command_queuing);

        return sb.ToString();
    }

    /// <summary>
    /// Trims spaces and NULs from both ends; offset and length must lie within data.
    /// </summary>
    internal static string Ascii(byte[] data, int offset, int length) =>
        Encoding.ASCII.GetString(data, offset, length).Trim(' ', '\0');
}
