/*
 * Decodes a GET CONFIGURATION response: an 8-byte header whose bytes 6–7 name the current profile,
 * followed by feature descriptors, each with a 4-byte header whose byte 3 gives the additional
 * length. GetFeatures splits the descriptors out, bounded by the array and by the length value in
 * the header. Prettify joins the header's text with each descriptor as decoded by PrettifyFeature.
 * Profiles and feature codes are named from tables, with the hex code kept beside the name, and
 * unknown codes print in hex. Only the Profile List and Core features have their bodies decoded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fentelin.Localization;
using static Fentelin.Decoders.Localization;

namespace Fentelin.Decoders.SCSI.MMC;

/// <summary>Decodes a GET CONFIGURATION response (MMC): its header and feature descriptors.</summary>
public static class Features
{
    /// <summary>The feature codes' names.</summary>
    static readonly Dictionary<ushort, string> Names = new()
    {
        [0x0000] = "Profile List", [0x0001] = "Core", [0x0002] = "Morphing", [0x0003] = "Removable Medium",
        [0x0004] = "Write Protect", [0x0010] = "Random Readable", [0x001D] = "Multi-Read", [0x001E] = "CD Read",
        [0x001F] = "DVD Read", [0x0020] = "Random Writable", [0x0021] = "Incremental Streaming Writable",
        [0x0022] = "Sector Erasable", [0x0023] = "Formattable", [0x0024] = "Hardware Defect Management",
        [0x0025] = "Write Once", [0x0026] = "Restricted Overwrite", [0x0027] = "CD-RW CAV Write",
        [0x0028] = "MRW", [0x0029] = "Enhanced Defect Reporting", [0x002A] = "DVD+RW", [0x002B] = "DVD+R",
        [0x002C] = "Rigid Restricted Overwrite", [0x002D] = "CD Track at Once", [0x002E] = "CD Mastering",
        [0x002F] = "DVD-R/-RW Write", [0x0030] = "DDCD Read", [0x0031] = "DDCD-R Write",
        [0x0032] = "DDCD-RW Write", [0x0033] = "Layer Jump Recording",
        [0x0034] = "LJ Rigid Restricted Overwrite", [0x0035] = "Stop Long Operation",
        [0x0037] = "CD-RW Media Write Support", [0x0038] = "BD-R Pseudo-Overwrite",
        [0x003A] = "DVD+RW Dual Layer", [0x003B] = "DVD+R Dual Layer", [0x0040] = "BD Read",
        [0x0041] = "BD Write", [0x0042] = "TSR", [0x0050] = "HD DVD Read", [0x0051] = "HD DVD Write",
        [0x0052] = "HD DVD-RW Fragment Recording", [0x0080] = "Hybrid Disc", [0x0100] = "Power Management",
        [0x0101] = "S.M.A.R.T.", [0x0102] = "Embedded Changer", [0x0103] = "CD Audio External Play",
        [0x0104] = "Microcode Upgrade", [0x0105] = "Timeout", [0x0106] = "DVD CSS",
        [0x0107] = "Real Time Streaming", [0x0108] = "Drive Serial Number", [0x0109] = "Media Serial Number",
        [0x010A] = "Disc Control Blocks", [0x010B] = "DVD CPRM", [0x010C] = "Firmware Information",
        [0x010D] = "AACS", [0x010E] = "DVD CSS Managed Recording", [0x0110] = "VCPS", [0x0113] = "SecurDisc",
        [0x0142] = "OSSC"
    };

    /// <summary>The profiles' names.</summary>
    static readonly Dictionary<ushort, string> Profiles = new()
    {
        [0x0001] = "Non-removable disk", [0x0002] = "Removable disk", [0x0003] = "MO erasable",
        [0x0004] = "Optical write once", [0x0005] = "AS-MO", [0x0008] = "CD-ROM", [0x0009] = "CD-R",
        [0x000A] = "CD-RW", [0x0010] = "DVD-ROM", [0x0011] = "DVD-R sequential recording", [0x0012] = "DVD-RAM",
        [0x0013] = "DVD-RW restricted overwrite", [0x0014] = "DVD-RW sequential recording",
        [0x0015] = "DVD-R DL sequential recording", [0x0016] = "DVD-R DL layer jump recording",
        [0x0017] = "DVD-RW DL", [0x0018] = "DVD-Download", [0x001A] = "DVD+RW", [0x001B] = "DVD+R",
        [0x0020] = "DDCD-ROM", [0x0021] = "DDCD-R", [0x0022] = "DDCD-RW", [0x002A] = "DVD+RW DL",
        [0x002B] = "DVD+R DL", [0x0040] = "BD-ROM", [0x0041] = "BD-R SRM", [0x0042] = "BD-R RRM",
        [0x0043] = "BD-RE", [0x0050] = "HD DVD-ROM", [0x0051] = "HD DVD-R", [0x0052] = "HD DVD-RAM",
        [0x0053] = "HD DVD-RW", [0x0058] = "HD DVD-R DL", [0x005A] = "HD DVD-RW DL", [0xFFFF] = "Non-conforming"
    };

    /// <summary>The physical interface standards of the Core feature.</summary>
    static readonly string[] Interfaces =
    [
        "unspecified", "SCSI family", "ATAPI", "IEEE 1394-1995", "IEEE 1394A", "Fibre Channel", "IEEE 1394B",
        "Serial ATAPI", "USB"
    ];

    /// <summary>
    /// A known profile prints as its name and code, so 0010h becomes DVD-ROM (0010h); an unknown
    /// one prints as the code alone.
    /// </summary>
    static string Profile(ushort code) =>
        Profiles.TryGetValue(code, out string name) ? $"{name} ({code:X4}h)" : $"{code:X4}h";

    /// <summary>A feature's name and code.</summary>
    public static string FeatureName(ushort code) =>
        Names.TryGetValue(code, out string name) ? $"{name} ({code:X4}h)" : $"{code:X4}h";

    /// <summary>The feature descriptors of a GET CONFIGURATION response, each with its 4-byte header.</summary>
    public static List<byte[]> GetFeatures(byte[] response)
    {
        var features = new List<byte[]>();

        // Under 8 bytes there is no complete header, so the list is empty rather than null.
        if(response is not { Length: >= 8 }) return features;

        // Descriptors end at whichever is smaller: the array length, or the Modes.BigEndian value
        // of bytes 0–3 plus 4. The sum is taken as a long.
        long end    = Math.Min(response.Length, (long)Modes.BigEndian(response, 0, 4) + 4);
        int  offset = 8;

        // Both the header and the body must fit before end. Example: with end 44, a descriptor at
        // 8 whose byte 11 is 8 covers bytes 8–19, and the next one starts at 20.
        while(offset + 4 <= end && offset + 4 + response[offset + 3] <= end)
        {
            // Each descriptor is copied with its header, which is the layout PrettifyFeature
            // reads.
            features.Add(response.AsSpan(offset, 4 + response[offset + 3]).ToArray());
            offset += 4 + response[offset + 3];
        }

        return features;
    }

    /// <summary>Decodes a whole GET CONFIGURATION response; null when it's shorter than its header.</summary>
    public static string Prettify(byte[] response)
    {
        string header = PrettifyHeader(response);

        // A null header means the response is under 8 bytes, so nothing is decoded.
        if(header == null) return null;

        var sb = new StringBuilder(header);

        foreach(byte[] feature in GetFeatures(response)) sb.Append(PrettifyFeature(feature));

        return sb.ToString();
    }

    /// <summary>Decodes the response's header: its length and current profile.</summary>
    public static string PrettifyHeader(byte[] response)
    {
        if(response is not { Length: >= 8 }) return null;

        var sb = new StringBuilder();

        sb.AppendLine(string.Format(Core.GET_CONFIGURATION_length_is_0, Modes.BigEndian(response, 0, 4)));
        sb.AppendLine(string.Format(Core.GET_CONFIGURATION_current_profile_is_0,
                                    Profile((ushort)(response[6] << 8 | response[7]))));

        // GetFeatures runs again here only to detect an empty list.
        if(GetFeatures(response).Count == 0) sb.AppendLine(Core.GET_CONFIGURATION_returned_no_feature_descriptors);

        return sb.ToString();
    }

    /// <summary>Decodes one feature descriptor; null when it's shorter than its header says.</summary>
    public static string PrettifyFeature(byte[] feature)
    {
        // Bytes beyond the stated length are allowed and ignored.
        if(feature is not { Length: >= 4 } || feature.Length < 4 + feature[3]) return null;

        var    sb   = new StringBuilder();
        // Feature codes are big-endian in bytes 0–1.
        ushort code = (ushort)(feature[0] << 8 | feature[1]);

        // A code missing from Names gets a single line, with no version or flags.
        if(!Names.ContainsKey(code))
        {
            sb.AppendLine(string.Format(Core.Found_unknown_feature_code_0, $"{code:X4}h"));

            return sb.ToString();
        }

        sb.AppendLine(string.Format(Core.Feature_0, FeatureName(code)));
        // The version is bits 2–5 of byte 2; bit 0 marks the feature current and bit 1 persistent.
        sb.AppendLine("\t" + string.Format(Feature_version_0, (feature[2] >> 2) & 0x0F));

        if((feature[2] & 0x01) != 0) sb.AppendLine("\t" + Feature_is_current);

        if((feature[2] & 0x02) != 0) sb.AppendLine("\t" + Feature_is_persistent);

        switch(code)
        {
            // Profile List: 4-byte profile descriptors, current when bit 0 of their byte 2 is set.
            case 0x0000:
                // Walks only the stated additional length: a byte 3 of 8 reads descriptors at 4
                // and 8, and a trailing partial descriptor is skipped.
                for(int i = 4; i + 4 <= 4 + feature[3]; i += 4)
                {
                    string profile = Profile((ushort)(feature[i] << 8 | feature[i + 1]));

                    sb.AppendLine("\t" + string.Format((feature[i + 2] & 0x01) != 0
                                                           ? Profile_0_is_current
                                                           : Profile_0, profile));
                }

                break;
            // Core reads a 32-bit value at bytes 4–7, so it needs at least 4 body bytes; otherwise
            // only the common lines are printed.
            case 0x0001 when feature[3] >= 4:
                uint standard = (uint)Modes.BigEndian(feature, 4, 4);

                // Values past the table's last entry (8, USB) print as eight hex digits.
                sb.AppendLine("\t" + string.Format(Physical_interface_standard_0, standard < Interfaces.Length
                                                       ? Interfaces[standard]
                                                       : $"{standard:X8}h"));

                break;
        }

        return sb.ToString();
    }
}
