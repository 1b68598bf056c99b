/*
 * Feeds hand-built SCSI, ATA and PCMCIA buffers to the decoders in two ways. Some tests write them
 * as tag files beside a small raw image, open it through the plugin registry and read the matching
 * tab view model. Others call Modes, EVPD and Identify directly. Each test owns a temporary
 * directory, created with the instance and deleted in Dispose. xUnit builds a new instance for
 * every test, so files never carry over between tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Fentelin.Decoders.ATA;
using Fentelin.Decoders.SCSI;
using Fentelin.Gui.Core;
using Fentelin.Gui.ViewModels.Tabs;
using Fentelin.Gui.Views.Tabs;
using Xunit;

namespace Fentelin.Tests;

public sealed class ScsiAtaTests : IDisposable
{
    /// <summary>
    /// Created once per test instance; every image and tag file of that test is written here.
    /// </summary>
    readonly DirectoryInfo _dir = Directory.CreateTempSubdirectory("fentelin-scsiata");

    /// <summary>
    /// Deletes the directory and everything in it after each test.
    /// </summary>
    public void Dispose() => _dir.Delete(true);

    /// <summary>Writes a small raw image with the tag files beside it and opens it as the program does.</summary>
    IMediaImage OpenImage(params (MediaTagType tag, byte[] data)[] tags)
    {
        // A GUID name keeps two images in one test apart, as the ATA test opens two.
        string path = Path.Combine(_dir.FullName, Guid.NewGuid() + ".img");

        // Four zero-filled 512-byte sectors; only the tags beside them are decoded.
        File.WriteAllBytes(path, new byte[512 * 4]);

        // Each tag goes to the path RawImage.TagPath gives, where the opened image looks for it.
        foreach((MediaTagType tag, byte[] data) in tags) File.WriteAllBytes(RawImage.TagPath(path, tag), data);

        var filter = new PlainFileFilter();
        filter.Open(path);
        IMediaImage image = PluginRegistry.IdentifyImage(filter)!;
        Assert.True(image.Open(filter));

        return image;
    }

    /// <summary>
    /// Puts the view in a shown window with the view model as its DataContext, so bindings and the
    /// view's own tab choice run.
    /// </summary>
    static void Show(UserControl view, object vm) => new Window { Content = view, DataContext = vm }.Show();

    /// <summary>
    /// ASCII bytes for the identification strings placed inside the buffers.
    /// </summary>
    static byte[] Ascii(string text) => Encoding.ASCII.GetBytes(text);

    [AvaloniaFact]
    public void Scsi_tab_decodes_inquiry_mode_pages_EVPD_and_features()
    {
        // CD/DVD device, removable, SPC-3, command queuing.
        byte[] inquiry = [0x05, 0x80, 0x05, 0x02, 31, 0, 0, 0x02, ..Ascii("FENTELINTEST DRIVE      1.00")];
        // MODE SENSE (10): 120 mm CD-ROM, no block descriptors, caching page with read cache disabled.
        byte[] modeSense = [0, 6 + 20, 0x01, 0, 0, 0, 0, 0, 0x08, 18, 0x01, ..new byte[17]];
        // Two VPD pages back to back in one buffer, the first 8 bytes long and the second 16,
        // which the view model must split.
        byte[] evpd =
        [
            0x05, 0x80, 0, 4, ..Ascii("SN42"),
            0x05, 0x83, 0, 12, 0x02, 0x01, 0, 8, ..Ascii("FENTELIN")
        ];
        // GET CONFIGURATION: current profile CD-ROM, Profile List (DVD-ROM, CD-ROM current), an unknown feature.
        byte[] configuration =
        [
            0, 0, 0, 20, 0, 0, 0x00, 0x08,
            0x00, 0x00, 0x03, 8, 0x00, 0x10, 0, 0, 0x00, 0x08, 0x01, 0,
            0xFF, 0x00, 0x00, 0
        ];

        // All four tags go to one image, so a single view model decodes inquiry data, mode pages,
        // VPD pages and features together.
        var vm = new ScsiInfoViewModel(OpenImage((MediaTagType.ScsiInquiry, inquiry),
                                                 (MediaTagType.ScsiModeSense10, modeSense),
                                                 (MediaTagType.ScsiEvpd, evpd),
                                                 (MediaTagType.MmcConfiguration, configuration)), new Window());
        Show(new ScsiInfo(), vm);

        Assert.Contains("Vendor identification: FENTELIN", vm.ScsiInquiryText);
        Assert.Contains("Product identification: TEST DRIVE", vm.ScsiInquiryText);
        Assert.Contains("CD/DVD device", vm.ScsiInquiryText);
        Assert.Contains("Medium is removable", vm.ScsiInquiryText);
        Assert.Contains("SPC-3", vm.ScsiInquiryText);

        // The mode sense list starts with a header entry ahead of the pages, and the header's text
        // is what shows first.
        Assert.Equal(["Header", "Page 08h"], vm.ModeSensePages.Select(p => p.Page));
        Assert.Contains("120 mm CD-ROM (data only)", vm.ModeSensePageText);
        // Selecting a page entry replaces ModeSensePageText with that page's decoding.
        vm.SelectedModeSensePage = vm.ModeSensePages[1];
        Assert.Contains("Read cache is disabled", vm.ModeSensePageText);
        Assert.DoesNotContain("Write cache is enabled", vm.ModeSensePageText);
        // Only a MODE SENSE (10) tag was given, so saving the 6-byte form is disabled.
        Assert.False(vm.SaveModeSense6Command.CanExecute(null));

        Assert.Equal(["Page 80h", "Page 83h"], vm.EvpdPages.Select(p => p.Page));
        Assert.Contains("Unit Serial Number SN42", vm.EvpdPageText);
        vm.SelectedEvpdPage = vm.EvpdPages[1];
        // The selected page's Data holds only the 16 bytes of the second page, not the whole
        // buffer.
        Assert.Equal(16, vm.SelectedEvpdPage.Data.Length);
        Assert.Contains("T10 vendor identification: FENTELIN", vm.EvpdPageText);

        // There is one entry for the current profile, then one for the Profile List and one for
        // the unknown feature.
        Assert.Equal(3, vm.MmcFeatures.Count);
        Assert.Contains("CD-ROM (0008h)", vm.MmcFeatureText);
        vm.SelectedMmcFeature = vm.MmcFeatures[1];
        Assert.Contains("Profile DVD-ROM (0010h)", vm.MmcFeatureText);
        Assert.Contains("Profile CD-ROM (0008h) (current)", vm.MmcFeatureText);
        Assert.Contains("Feature is current", vm.MmcFeatureText);
        Assert.Contains("Feature is persistent", vm.MmcFeatureText);
        vm.SelectedMmcFeature = vm.MmcFeatures[2];
        // An unknown feature is still listed and reported by its code rather than dropped.
        Assert.Contains("Found unknown feature code FF00h", vm.MmcFeatureText);
    }

    [AvaloniaFact]
    public void Ata_tab_decodes_IDENTIFY_and_tells_ATA_from_ATAPI()
    {
        // A 512-byte IDENTIFY buffer, all zero except the bytes set below; byte 2n is the low byte
        // of word n.
        var identify = new byte[512];
        byte[] model    = Ascii("FENTELIN DISK ");

        // ATA strings keep each word's first character in its high byte.
        for(int i = 0; i < model.Length; i += 2) (identify[54 + i], identify[55 + i]) = (model[i + 1], model[i]);

        identify[82 * 2]     = 0x60; // look-ahead (bit 6) and write cache (bit 5) supported
        identify[83 * 2 + 1] = 0x40; // words 82-83 valid
        identify[85 * 2]     = 0x20; // write cache enabled
        identify[76 * 2 + 1] = 0x01; // SATA: NCQ (bit 8)

        // Tagged as AtaIdentify, the buffer is reported as ATA IDENTIFY DEVICE.
        var ata = new AtaInfoViewModel(OpenImage((MediaTagType.AtaIdentify, identify)), new Window());
        Show(new AtaInfo(), ata);

        Assert.Equal("ATA IDENTIFY DEVICE", ata.AtaOrAtapiText);
        Assert.Contains("Model: FENTELIN DISK", ata.AtaIdentifyText);
        Assert.Contains("Write cache is supported and enabled", ata.AtaIdentifyText);
        // The newline right after the look-ahead line shows that no "and enabled" follows, since
        // word 85 sets only the write cache bit.
        Assert.Contains("Look-ahead read is supported" + Environment.NewLine, ata.AtaIdentifyText);
        Assert.Contains("NCQ is supported", ata.AtaIdentifyText);
        Assert.False(ata.AtaMcptVisible);

        // Without word 83's validity bits words 82-83 mean nothing.
        identify[83 * 2 + 1] = 0;
        // The same buffer, now tagged as AtapiIdentify, is labelled ATAPI; it isn't shown in a
        // window, because only its properties are read.
        var atapi = new AtaInfoViewModel(OpenImage((MediaTagType.AtapiIdentify, identify)), new Window());

        Assert.Equal("ATAPI IDENTIFY PACKET DEVICE", atapi.AtaOrAtapiText);
        Assert.DoesNotContain("Write cache", atapi.AtaIdentifyText);
    }

    [Fact]
    public void Identify_reads_a_CompactFlash_card_as_ATA_and_the_Serial_ATA_bits_by_device_kind()
    {
        var identify = new byte[512];
        (identify[0], identify[1]) = (0x8A, 0x84); // CompactFlash signature 848Ah
        identify[49 * 2 + 1]  = 0x02;              // LBA
        identify[76 * 2]      = 0x02;              // SATA 1.5 Gb/s
        identify[77 * 2]      = 0x30;              // bits 4 and 5
        identify[78 * 2]      = 0x20;              // bit 5, enabled in word 79
        identify[79 * 2]      = 0x20;
        identify[119 * 2]     = 0x01;              // bit 0, enabled in word 120; word 119 valid
        identify[119 * 2 + 1] = 0x40;
        identify[120 * 2]     = 0x01;

        // Prettify is called on the buffer directly, and word 0 decides whether the rest is read
        // as ATA or ATAPI.
        string ata = Identify.Prettify(identify);
        Assert.Contains("28-bit LBA is supported", ata);
        Assert.Contains("NCQ streaming is supported", ata);
        Assert.Contains("Hardware Feature Control is supported and enabled", ata);
        Assert.Contains("DT1825 is supported and enabled", ata);

        // Only the high byte of word 0 changes, so the differences between the two texts come from
        // the device kind alone.
        identify[1] = 0x85; // ATAPI, CD/DVD device
        string atapi = Identify.Prettify(identify);
        Assert.Contains("ATAPI device supports attention on slimline connected devices", atapi);
        Assert.Contains("ATAPI device supports host environment detection", atapi);
        Assert.Contains("Asynchronous notification is supported and enabled", atapi);
        // NCQ streaming is reported only when the same bits are read as ATA.
        Assert.DoesNotContain("NCQ streaming", atapi);
    }

    [AvaloniaFact]
    public void Pcmcia_tab_decodes_CIS_tuples()
    {
        byte[] cis =
        [
            0x00,                                                       // CISTPL_NULL: no link byte
            0x15, 19, 0x04, 0x01, ..Ascii("ACME\0Card\0Rev A\0"), 0xFF, // CISTPL_VERS_1
            0x20, 4, 0x34, 0x12, 0x78, 0x56,                            // CISTPL_MANFID, little-endian
            0x21, 2, 0x04, 0x00,                                        // CISTPL_FUNCID: fixed disk
            0x1A, 2, 0xAB, 0xCD,                                        // CISTPL_CONFIG, undecoded
            0xFF, 0x21, 2, 0x01, 0x00                                   // CISTPL_END: nothing after it counts
        ];

        var vm = new PcmciaInfoViewModel(OpenImage((MediaTagType.PcmciaCis, cis)), new Window());
        Show(new PcmciaInfo(), vm);

        // The expected text has one line per decoded tuple, in buffer order. The FUNCID tuple
        // placed after CISTPL_END is absent, and the trailing empty string makes the text end with
        // a newline.
        Assert.Equal(string.Join(Environment.NewLine,
                                 "Card complies with PC Card standard 4.1", "Manufacturer ACME",
                                 "Product identification: Card", "Additional information: Rev A",
                                 "Manufacturer code 1234h, card code 5678h", "Card function: fixed disk",
                                 "Tuple CISTPL_CONFIG, 2 bytes: ABCD", ""), vm.PcmciaCisText);
    }

    [Fact]
    public void Mode_sense_decodes_header_descriptors_and_partition_page()
    {
        byte[] response =
        [
            3 + 8 + 20 + 12, 0x00, 0x90, 8,                     // write-protected, buffered, one block descriptor
            0x00, 0x00, 0x10, 0x00, 0, 0x00, 0x02, 0x00,        // 4096 blocks of 512 bytes
            0x08, 18, 0x04, ..new byte[17],                     // caching: write cache enabled
            0x11, 10, 3, 1, 0x30, 3, 0, 0, 0x00, 100, 0xFF, 0xFF // partitions: IDP, megabytes
        ];

        // The second argument selects a device-specific reading; the tape test below shows page
        // 10h left undecoded when 0 is passed instead.
        string text = Modes.PrettifyModeSense6(response, 1);

        Assert.Contains("Medium is write protected", text);
        Assert.Contains("Device uses a write cache", text);
        Assert.Contains("4096 blocks are 512 bytes each", text);
        Assert.Contains("Write cache is enabled", text);
        Assert.DoesNotContain("Read cache is disabled", text);
        Assert.Contains("Number and size of partitions can be manually defined", text);
        // Only one of the two partition-definition statements may appear for the flags that are
        // set.
        Assert.DoesNotContain("Partitions are fixed", text);
        Assert.Contains("Partitions are defined in megabytes", text);
        Assert.Contains("Device is capable of recognizing both medium partitions and format", text);
        Assert.Contains("Partition 0 is 100 megabytes long", text);
        // A second size of FFFFh in this page means the partition runs to the end of the medium.
        Assert.Contains("Partition 1 runs for rest of medium", text);
        // GetPages returns the caching and partition pages, not the header or the block
        // descriptor.
        Assert.Equal(2, Modes.GetPages(response, false).Count);
    }

    [Fact]
    public void Ata_identify_keeps_the_punctuation_of_its_texts()
    {
        var identify = new byte[512];
        identify[69 * 2] = 0x04; // word 69 bit 2: the write cache is non-volatile

        Assert.Contains("Device's write cache is non-volatile", Decoders.ATA.Identify.Prettify(identify));
    }

    [Fact]
    public void Tape_mode_pages_decode_device_configuration_and_vendor_pages()
    {
        byte[] response =
        [
            3 + 16 + 6 + 8, 0x00, 0x00, 0,
            0x10, 14, ..new byte[8], 0x03, 0, 0, 0, 0, 0xB2, // BAML+BAM; WTRE 10b, OIR, maintain position, PERSWP
            0x12, 4, 0x00, 20, 0xFF, 0xFF,                   // extra partition sizes
            0x24, 6, 0x11, 0x22, 0, 0x08, 0, 0x10            // IBM: mode control, velocity, encryption
        ];

        string text = Modes.PrettifyModeSense6(response, 1);

        Assert.Contains("Persistent write protect is enabled", text);
        Assert.DoesNotContain("Permanent write protect", text);
        Assert.Contains("Drive operates using explicit address mode", text);
        Assert.Contains("Drive shall maintain its position on reset", text);
        Assert.Contains("Drive will return CHECK CONDITION on a tampered WORM medium", text);
        Assert.Contains("Drive will only respond to commands if it has received a reservation", text);
        Assert.Contains("Partition 0 is 20 units long", text);
        // FFFFh in this page is a plain size of 65535, unlike page 11h above, where it means the
        // rest of the medium.
        Assert.Contains("Partition 1 is 65535 units long", text);
        Assert.Contains("Vendor-specific mode control: 17", text);
        Assert.Contains("Vendor-specific velocity setting: 34", text);
        Assert.Contains("Drive supports encryption", text);
        Assert.Contains("Drive has encryption enabled", text);
        // Bytes 4 to 19 are page 10h on its own. Decoded with 0 instead of 1 it is reported as
        // undecoded, so its decoding depends on that argument.
        Assert.StartsWith("Undecoded mode page 10h", Modes.PrettifyPage(response[4..20], 0));
    }

    [Fact]
    public void Mode_sense_header_names_tape_and_optical_media_and_densities()
    {
        // Tape: LTO-4 cartridge, all blocks at density 46h of variable length.
        string tape = Modes.PrettifyHeader([3 + 8, 0x48, 0x00, 8, 0x46, 0, 0, 0, 0, 0, 0, 0], false, 1);
        // Optical memory: erasable, blank checking, 1000 blocks of 512 bytes at density 01h.
        string optical = Modes.PrettifyHeader([3 + 8, 0x03, 0x01, 8, 0x01, 0, 0x03, 0xE8, 0, 0, 0x02, 0], false, 7);

        Assert.Contains("Medium is LTO-4", tape);
        Assert.Contains("All remaining blocks conform to LTO-4 or T9840D and have a variable length", tape);
        Assert.Contains("Medium is erasable optical", optical);
        Assert.Contains("Blank checking during write is enabled", optical);
        Assert.Contains("1000 blocks are ISO/IEC 10090 and are 512 bytes each", optical);
        // Four-byte headers without block descriptors differ only in their third byte, which alone
        // decides between read-only and unknown.
        Assert.Contains("Read-only block device", Modes.PrettifyHeader([3, 0, 0x80, 0], false, 0x0E));
        Assert.Contains("Unknown block device", Modes.PrettifyHeader([3, 0, 0x10, 0], false, 0x0E));
    }

    [AvaloniaFact]
    public void Scsi_tab_opens_on_the_first_page_the_tags_fill()
    {
        var view = new ScsiInfo();
        Show(view, new ScsiInfoViewModel(OpenImage((MediaTagType.ScsiModeSense6, [3, 0, 0, 0])), new Window()));

        // Only a MODE SENSE (6) tag is present, so the view skips the empty first tab and opens on
        // index 1.
        Assert.Equal(1, ((TabControl)view.Content!).SelectedIndex);
    }

    [Fact]
    public void Device_identification_decodes_designators()
    {
        // Three designators follow the four-byte header, 30 bytes in all.
        byte[] page =
        [
            0x00, 0x83, 0, 26,
            0x01, 0x03, 0, 8, 0x50, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, // NAA, binary, logical unit
            0x61, 0x94, 0, 4, 0, 0, 0, 2,                                   // SAS port, PIV: relative target port
            0x01, 0x0A, 0, 2, 0xAB, 0xCD                                    // unknown type, logical unit
        ];

        string text = EVPD.Prettify(page);

        Assert.Contains("NAA: 5001020304050607", text);
        Assert.Contains("Descriptor refers to Serial Attachment SCSI protocol", text);
        Assert.Contains("Relative target port identifier 2", text);
        Assert.Contains("Protocol unknown specific descriptor with unknown format hex ABCD", text);
        // Split is case-sensitive, so the single lowercase "protocol" comes from the SAS port
        // descriptor. The unknown designator's capitalised "Protocol" isn't counted, and the NAA
        // designator names no protocol.
        Assert.Equal(1, text.Split("protocol").Length - 1);
        // Cut to 20 of its 30 bytes, the page is incomplete and Prettify returns null instead of a
        // partial text.
        Assert.Null(EVPD.Prettify(page[..20]));
    }

    [Fact]
    public void Vpd_pages_B1h_B3h_B4h_are_read_as_serial_numbers_only_for_a_sequential_access_device()
    {
        // A disk's B1h is its block device characteristics (SBC): rotation rate 0001h (non-rotating), form factor 3.
        byte[] disk = [0x00, 0xB1, 0, 8, 0x00, 0x01, 0, 0x03, 0, 0, 0, 0];

        // With a first byte of 00h the page falls through to the undecoded line; with 01h, as in
        // the second call, the same page code reads as a serial number.
        Assert.Equal("Found undecoded SCSI VPD page B1h" + Environment.NewLine, EVPD.Prettify(disk));
        Assert.Contains("Manufacturer-assigned Serial Number SN42", EVPD.Prettify([0x01, 0xB1, 0, 4, ..Ascii("SN42")]));
    }

    [Fact]
    public void Device_identification_shows_binary_designators_in_hex_and_ASCII_ones_as_text()
    {
        byte[] page =
        [
            0x00, 0x83, 0, 32,
            0x01, 0x07, 0, 16, 0xAB, 0xCD, ..new byte[14], // MD5, binary
            0x02, 0x02, 0, 8, ..Ascii("FENTELIN")          // EUI-64, ASCII
        ];

        string text = EVPD.Prettify(page);

        // A binary designator prints as lowercase hex: here its leading ABCD followed by zeros.
        Assert.Contains("MD5 logical unit identifier: abcd0000", text);
        // An ASCII designator prints its bytes as text.
        Assert.Contains("IEEE EUI-64: FENTELIN", text);
    }
}
