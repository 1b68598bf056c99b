/*
 * Checks the Blu-ray and SD/MMC information tabs, the tag-decoding window, and the card, disc and
 * PCMCIA decoders behind them. OpenImage writes a blank raw image with tag files beside it into a
 * fresh folder, then opens it through the filter and plugin registry. The view tests build a view
 * model on such an image, show its view in a headless window and compare decoded texts, visibility
 * and selection. The decoder tests call Prettify directly on byte arrays, some of them the shared
 * SdCsdV2 and SdCid arrays. Tests marked AvaloniaFact run under Avalonia's headless platform; the
 * plain Fact tests need no UI.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using Fentelin.Gui.Core;
using Fentelin.Gui.ViewModels.Tabs;
using Fentelin.Gui.ViewModels.Windows;
using Fentelin.Gui.Views.Tabs;
using Fentelin.Gui.Views.Windows;
using Xunit;
using Mmc = Fentelin.Decoders.MMC;
using Sd = Fentelin.Decoders.SecureDigital;

namespace Fentelin.Tests;

public class BdSdTests
{
    /// <summary>A raw image with the tags in files beside it, opened as the program opens it.</summary>
    static IMediaImage OpenImage(Dictionary<MediaTagType, byte[]> tags)
    {
        // Each call gets a new folder, so the same file name never picks up tag files written for
        // another test's image.
        string path = Path.Combine(Directory.CreateTempSubdirectory("fentelin-bdsd").FullName, "disc.iso");
        // 32768 zero bytes (16 × 2048); only the tag files carry data.
        File.WriteAllBytes(path, new byte[2048 * 16]);

        foreach((MediaTagType tag, byte[] data) in tags)
            File.WriteAllBytes(RawImage.TagPath(path, tag), data);

        // The image must be recognised and must open, or the test fails here.
        var filter = new PlainFileFilter();
        filter.Open(path);
        IMediaImage image = PluginRegistry.IdentifyImage(filter)!;
        Assert.True(image.Open(filter));

        return image;
    }

    /// <summary>A disc information response: header, then one DI unit (64 bytes on BD-ROM, 112 on recordables).</summary>
    static byte[] DiscInformation(string type, byte sizeClassVersion, byte layers, string manufacturer = "")
    {
        // The data is a 4-byte header followed by one unit of 64 bytes for "BDO" or 112 for any
        // other type, so offsets below are 4 past the unit's own offsets.
        var data = new byte[4 + (type == "BDO" ? 64 : 112)];
        Encoding.ASCII.GetBytes("DI").CopyTo(data, 4);
        // The type lands at unit offset 8, just after the "DI" identifier written at unit offset
        // 0.
        Encoding.ASCII.GetBytes(type).CopyTo(data, 12);
        data[15] = sizeClassVersion;
        // Data offset 16 is unit offset 12, the byte the two-layer test further down sets in its
        // second unit.
        data[16] = layers;
        data[17] = 0x01;
        if(manufacturer != "") Encoding.ASCII.GetBytes(manufacturer).CopyTo(data, 104);

        return data;
    }

    // SD CSD 2.0, C_SIZE 0x3B37: (15159 + 1) × 1024 blocks of 512 bytes.
    static readonly byte[] SdCsdV2 =
        [0x40, 0x0E, 0x00, 0x32, 0x5B, 0x59, 0x00, 0x00, 0x3B, 0x37, 0x7F, 0x80, 0x0A, 0x40, 0x00, 0x01];

    // SD CID: manufacturer 03h, "SD", "SU08G", revision 8.0, made March 2021.
    static readonly byte[] SdCid =
        [0x03, 0x53, 0x44, 0x53, 0x55, 0x30, 0x38, 0x47, 0x80, 0x12, 0x34, 0x56, 0x78, 0x01, 0x53, 0x01];

    [AvaloniaFact]
    public void Bluray_tab_decodes_the_tags_and_offers_saving_those_present()
    {
        var dds = new byte[4 + 64];
        Encoding.ASCII.GetBytes("DS").CopyTo(dds, 4);
        // The assertion on the DDS text expects this byte to be reported as the update count, 7.
        dds[11] = 7;

        IMediaImage image = OpenImage(new Dictionary<MediaTagType, byte[]>
        {
            [MediaTagType.BdDiscInformation] = DiscInformation("BDO", 0x01, 0x20),
            [MediaTagType.BdBca]             = [0, 66, 0, 0, .. Enumerable.Repeat((byte)0xA5, 64)],
            [MediaTagType.BdDds]             = dds,
            [MediaTagType.BdCartridgeStatus] = [0, 6, 0, 0, 0x84, 0, 0, 0],
            [MediaTagType.BdSpareArea]       = [0, 14, 0, 0, 0, 0, 0, 0, 0, 0, 0x10, 0, 0, 0, 0, 5],
            [MediaTagType.BdPowResources]    = [0, 14, 0x40, 0, 0, 0, 0, 3, 0, 0, 0, 4, 0, 0, 0, 9],
            [MediaTagType.BdTrackResources]  = [0, 10, 0x20, 0, 0x1F, 0xFF, 0, 2, 0, 16, 0, 1],
            [MediaTagType.BdRawDfl]          = new byte[32]
        });

        var vm   = new BlurayInfoViewModel(image, new Window());
        var view = new BlurayInfo { DataContext = vm };
        // Showing the view puts it in a visual tree, so the IsEffectivelyVisible checks below
        // reflect what the window shows.
        new Window { Content = view }.Show();

        // The first unit's type "BDO", size-class byte 01h and layers byte 20h give these two
        // lines.
        Assert.Contains("Disc is a BD-ROM 120 mm version 1", vm.BlurayDiscInformationText);
        Assert.Contains("Disc has 2 layers", vm.BlurayDiscInformationText);
        Assert.Contains("A5 A5", vm.BlurayBurstCuttingAreaText);
        Assert.Contains("DDS has been updated 7 times", vm.BlurayDdsText);
        Assert.Contains("Disc comes in a cartridge", vm.BlurayCartridgeStatusText);
        Assert.Contains("Cartridge is set to write protected", vm.BlurayCartridgeStatusText);
        // Bytes 8 to 11 of the spare-area tag, 00 00 10 00, are read high byte first: 1000h =
        // 4096; bytes 12 to 15 give 5.
        Assert.Contains("4096 free spare blocks", vm.BluraySpareAreaInformationText);
        Assert.Contains("5 allocated spare blocks", vm.BluraySpareAreaInformationText);
        Assert.Contains("4 remaining POW reallocation map entries", vm.BlurayPowResourcesText);
        // Bytes 4 and 5 of the track-resources tag, 1F FF, give 1FFFh = 8191; bytes 8 and 9, 00
        // 10, give 16.
        Assert.Contains("Disc can hold a maximum of 8191 tracks", vm.BlurayTrackResourcesText);
        Assert.Contains("Disc can hold a maximum of 16 appendable tracks", vm.BlurayTrackResourcesText);

        // Raw DFL and track resources were supplied, so their save buttons show; PAC was not, so
        // its button stays hidden.
        Assert.True(vm.SaveBlurayRawDflVisible);
        Assert.True(vm.SaveBlurayTrackResourcesVisible);
        Assert.False(vm.SaveBlurayPacVisible);

        TextBox[] boxes = view.GetVisualDescendants().OfType<TextBox>().Where(b => b.IsEffectivelyVisible).ToArray();
        // With eight tags supplied, the view is expected to show seven text boxes, the first
        // holding the disc information, and eight save buttons.
        Assert.Equal(7, boxes.Length);
        Assert.Equal(vm.BlurayDiscInformationText, boxes[0].Text);
        Assert.Equal(8, view.GetVisualDescendants().OfType<Button>().Count(b => b.IsEffectivelyVisible));
    }

    [AvaloniaFact]
    public void SdMmc_tab_decodes_SecureDigital_or_MultiMediaCard_registers_by_their_tags()
    {
        IMediaImage sd = OpenImage(new Dictionary<MediaTagType, byte[]>
        {
            [MediaTagType.SdCid] = SdCid,
            [MediaTagType.SdCsd] = SdCsdV2,
            [MediaTagType.SdOcr] = [0xC0, 0xFF, 0x80, 0x00],
            [MediaTagType.SdScr] = [0x02, 0x35, 0x80, 0x03, 0, 0, 0, 0]
        });

        var vm   = new SdMmcInfoViewModel(sd, new Window());
        var view = new SdMmcInfo { DataContext = vm };
        new Window { Content = view }.Show();

        Assert.StartsWith("SecureDigital Device Identification Register", vm.CidText);
        Assert.Contains("Product name SU08G", vm.CidText);
        // C_SIZE 3B37h is 15159; (15159 + 1) × 1024 = 15523840.
        Assert.Contains("Device has 15523840 blocks", vm.CsdText);
        Assert.Contains("Card uses block addressing", vm.OcrText);
        Assert.Contains("Card supports 2.7 V to 3.6 V", vm.OcrText);
        Assert.Contains("Card conforms to SD Physical Layer Specification version 3.0x", vm.ScrText);
        Assert.Contains("Card supports bus widths 1-bit, 4-bit", vm.ScrText);
        Assert.Contains("Card supports commands CMD20, CMD23", vm.ScrText);
        // Without an extended CSD tag the text stays null, which leaves four visible tabs for the
        // four SD tags.
        Assert.Null(vm.ExtendedCsdText);
        Assert.Equal(4, view.GetLogicalDescendants().OfType<TabItem>().Count(t => t.IsVisible));

        var extendedCsd = new byte[512];
        extendedCsd[192] = 8;
        extendedCsd[212] = 0x00;
        extendedCsd[213] = 0x00;
        extendedCsd[214] = 0xA4;
        extendedCsd[215] = 0x01;
        extendedCsd[500] = 3;
        extendedCsd[501] = 5;
        extendedCsd[503] = 0x01;

        IMediaImage mmc = OpenImage(new Dictionary<MediaTagType, byte[]>
        {
            [MediaTagType.MmcCid]         = [0x15, 0x01, 0x00, 0x38, 0x47, 0x46, 0x42, 0x36, 0x4D, 0x10, 0, 0, 0, 1, 0x9C, 0x01],
            [MediaTagType.MmcOcr]         = [0xC0, 0xFF, 0x80, 0x80],
            [MediaTagType.MmcExtendedCsd] = extendedCsd
        });

        // Only the view model is checked for the MultiMediaCard; no view is built for it.
        vm = new SdMmcInfoViewModel(mmc, new Window());

        Assert.StartsWith("MultiMediaCard Device Identification Register", vm.CidText);
        Assert.Contains("BGA device", vm.CidText);
        Assert.Contains("Device manufactured month 9 of 2009 or 2025", vm.CidText);
        Assert.Contains("Card supports 1.7 V to 1.95 V", vm.OcrText);
        // Byte 192 of the extended CSD (8) gives the revision, bytes 500 and 501 the packed
        // counts, and byte 503 the HPI line.
        Assert.Contains("Extended CSD revision 1.8", vm.ExtendedCsdText);
        // Bytes 212 to 215, 00 00 A4 01, are read low byte first: 01A40000h = 27525120.
        Assert.Contains("Device has 27525120 blocks", vm.ExtendedCsdText);
        Assert.Contains("Device implements HPI using CMD13", vm.ExtendedCsdText);
        Assert.Contains("maximum of 3 packed reads and 5 packed writes", vm.ExtendedCsdText);
        // The MultiMediaCard image has no CSD or SCR tag, so those texts stay null.
        Assert.Null(vm.CsdText);
        Assert.Null(vm.ScrText);
    }

    [AvaloniaFact]
    public void SdMmc_tab_opens_on_the_first_page_the_tags_fill()
    {
        var view = new SdMmcInfo
        {
            DataContext = new SdMmcInfoViewModel(OpenImage(new() { [MediaTagType.SdCsd] = SdCsdV2 }), new Window())
        };
        new Window { Content = view }.Show();

        // Only the CSD is present, so the tab at index 1 is selected rather than the one at index
        // 0.
        Assert.Equal(1, ((TabControl)view.Content!).SelectedIndex);
    }

    [AvaloniaFact]
    public void Decode_media_tags_shows_hex_and_decoded_text_only_where_a_decoder_exists()
    {
        IMediaImage image = OpenImage(new Dictionary<MediaTagType, byte[]>
        {
            [MediaTagType.SdCsd]    = SdCsdV2,
            [MediaTagType.BdRawDfl] = [0x44, 0x4C, 0x00, 0x01],
            [MediaTagType.BdPac]    = new byte[2048]
        });

        var window = new DecodeMediaTags();
        var vm     = new DecodeMediaTagsViewModel(image, window);
        window.DataContext = vm;
        window.Show();

        // The list's own order isn't asserted, so the names are sorted before comparing.
        Assert.Equal(["BdPac", "BdRawDfl", "SdCsd"], vm.TagsList.Select(t => t.Name).Order());

        // A long dump scrolls inside the window instead of running out of it.
        vm.SelectedTag = vm.TagsList.Single(t => t.Tag == MediaTagType.BdPac);
        // Layout is run again so the text box's bounds reflect the 2048-byte dump just selected.
        window.UpdateLayout();
        // The hex view is the text box placed directly in a tab item.
        TextBox hex = window.GetVisualDescendants().OfType<TextBox>().First(t => t.Parent is TabItem);
        // The long dump must stay shorter than the window's client area, that is, scroll inside
        // it.
        Assert.True(hex.Bounds.Height < window.ClientSize.Height);

        vm.SelectedTag = vm.TagsList.Single(t => t.Tag == MediaTagType.SdCsd);
        // 40 0E 00 32 are the first four bytes of SdCsdV2.
        Assert.StartsWith("00000000  40 0E 00 32", vm.HexViewText);
        // 15523840 blocks × 512 bytes = 7948206080 bytes, about 7.4 GiB.
        Assert.Contains("Device has 7.4 GiB", vm.DecodedText);
        Assert.True(vm.DecodedVisible);

        // Left on the decoded tab, a tag without decoding brings the hex view back.
        var tabs = window.GetVisualDescendants().OfType<TabControl>().Single();
        // Index 1 is the decoded tab, selected before switching to a tag that has no decoder.
        tabs.SelectedIndex = 1;
        vm.SelectedTag     = vm.TagsList.Single(t => t.Tag == MediaTagType.BdRawDfl);
        // The spaces after the fourth byte are part of the expected text.
        Assert.StartsWith("00000000  44 4C 00 01    ", vm.HexViewText);
        Assert.False(vm.DecodedVisible);
        Assert.Equal(0, tabs.SelectedIndex);
        // A CSD one byte short of 16 bytes decodes to null.
        Assert.Null(DecodeMediaTagsViewModel.Decode(MediaTagType.SdCsd, SdCsdV2[..15]));
    }

    [Fact]
    public void Card_specific_data_gives_the_capacity_its_version_lays_out()
    {
        // SD CSD 1.0: C_SIZE 0xEFF, C_SIZE_MULT 7, READ_BL_LEN 9: 3840 × 512 blocks of 512 bytes.
        byte[] sdV1 = [0x00, 0x26, 0x00, 0x32, 0x5F, 0x59, 0x03, 0xBF, 0xEE, 0xBB, 0x80, 0x00, 0x00, 0x00, 0x00, 0x01];
        // (3839 + 1) × 2^(7 + 2) = 1966080 blocks; with 2^9 = 512-byte blocks that is 1006632960
        // bytes, 960 MiB.
        string text = Sd.CSD.Prettify(sdV1);
        Assert.Contains("Device has 1966080 blocks", text);
        Assert.Contains("Device has 960 MiB", text);
        Assert.Contains("Device uses a maximum of 35mA for reading at minimum voltage", text);
        Assert.Contains("Device uses a maximum of 80mA for writing at maximum voltage", text);

        // MultiMediaCard CSD 1.2, C_SIZE 0x7FF, C_SIZE_MULT 7, READ_BL_LEN 10.
        byte[] mmc = [0x90, 0x26, 0x00, 0x2A, 0x1F, 0x5A, 0x01, 0xFF, 0xC0, 0x03, 0x80, 0x00, 0x00, 0x00, 0x00, 0x01];
        // (2047 + 1) × 2^(7 + 2) = 1048576 blocks; with READ_BL_LEN 10 each block is 1024 bytes,
        // giving 1 GiB.
        text = Mmc.CSD.Prettify(mmc);
        Assert.Contains("Register version 1.2", text);
        Assert.Contains("Device has 1048576 blocks", text);
        Assert.Contains("Device has 1 GiB", text);

        // TRAN_SPEED 32h: 25 MHz on SecureDigital, 26 MHz on MultiMediaCard.
        Assert.Contains("Device's clock frequency is 25 MHz", Sd.CSD.Prettify(SdCsdV2));
        // Byte 3 now matches SdCsdV2's byte 3, so the same code is read by both decoders.
        mmc[3] = 0x32;
        Assert.Contains("Device's clock frequency is 26 MHz", Mmc.CSD.Prettify(mmc));

        // The array still carries the 32h set just above.
        mmc[6] = 0x03;
        mmc[7] = 0xFF;
        Assert.Contains("Device may be bigger than 2GiB", Mmc.CSD.Prettify(mmc));
        // A first byte of C0h matches neither 00h nor 40h, which the layouts decoded above start
        // with, and yields null.
        Assert.Null(Sd.CSD.Prettify([0xC0, .. new byte[15]]));
    }

    [Fact]
    public void Card_specific_data_tells_write_protect_groups_when_enabled()
    {
        // WP_GRP_ENABLE, bit 31.
        byte[] sd = [..SdCsdV2];
        // In a 16-byte register byte 0 holds bits 127 to 120, so byte 12 holds bits 31 to 24 and
        // 80h is bit 31.
        sd[12] |= 0x80;
        Assert.Contains("Device can write protect regions", Sd.CSD.Prettify(sd));
        // The spread copy above leaves the shared SdCsdV2 without the bit.
        Assert.DoesNotContain("Device can write protect regions", Sd.CSD.Prettify(SdCsdV2));

        // The MultiMediaCard CSD from the capacity test, with 80h at byte 12.
        byte[] mmc = [0x90, 0x26, 0x00, 0x2A, 0x1F, 0x5A, 0x01, 0xFF, 0xC0, 0x03, 0x80, 0x00, 0x80, 0x00, 0x00, 0x01];
        Assert.Contains("Device can write protect regions", Mmc.CSD.Prettify(mmc));
    }

    [Fact]
    public void Card_identification_gives_the_manufacturing_date()
    {
        Assert.Contains("Device manufactured month 3 of 2021", Sd.CID.Prettify(SdCid));

        // This array differs from the MultiMediaCard CID in the tab test only in bytes 1 and 14.
        byte[] mmc = [0x15, 0x00, 0x00, 0x38, 0x47, 0x46, 0x42, 0x36, 0x4D, 0x10, 0, 0, 0, 1, 0x30, 0x01];
        Assert.Contains("Device manufactured month 3 of 1997", Mmc.CID.Prettify(mmc));
        // Only the date byte changes; the decoder then offers two possible years.
        mmc[14] = 0x3D;
        Assert.Contains("Device manufactured month 3 of 2010 or 2026", Mmc.CID.Prettify(mmc));
        // The first eight bytes alone decode to null.
        Assert.Null(Mmc.CID.Prettify(mmc[..8]));
    }

    [Fact]
    public void Disc_information_of_a_recordable_gives_its_disc_size_layers_and_manufacturer()
    {
        // Two 112-byte units, the second one of the other layer.
        byte[] unit = DiscInformation("BDR", 0x42, 0x10, "CMCMAG");
        // The second unit is the first one's 112 bytes without the 4-byte header.
        byte[] both = [.. unit, .. unit[4..]];
        // 4 + 112 + 12 = 128 is the second unit's copy of the layers byte, written at data offset
        // 16 in the first unit; 20h gives two layers where the first unit's 10h gives one.
        both[4 + 112 + 12] = 0x20;

        string text = Fentelin.Decoders.Bluray.DI.Prettify(both);
        Assert.Contains("Disc is a BD-R 80 mm version 2", text);
        Assert.Contains("Disc has 1 layers", text);
        Assert.Contains("Disc has 2 layers", text);
        Assert.Contains("Disc manufacturer is CMCMAG", text);

        byte[] noUnit = DiscInformation("BDO", 0x01, 0x20);
        // Clearing the first byte of the "DI" identifier leaves no unit to decode, so the result
        // is null.
        noUnit[4] = 0;
        Assert.Null(Fentelin.Decoders.Bluray.DI.Prettify(noUnit));
    }

    [Fact]
    public void Card_information_structure_ends_at_a_link_of_FFh()
    {
        // CISTPL_MANFID, then CISTPL_NO_LINK with link FFh: the last tuple; what follows is no tuple.
        byte[] cis = [0x20, 4, 0x34, 0x12, 0x78, 0x56, 0x14, 0xFF, 0x21, 2, 0x01, 0x00];

        // The manufacturer tuple's two 16-bit values are read low byte first (34h 12h gives
        // 1234h), and the bytes after the FFh link add no line to the output.
        Assert.Equal("Manufacturer code 1234h, card code 5678h" + System.Environment.NewLine,
                     Fentelin.Decoders.PCMCIA.CIS.Prettify(cis));
    }
}
