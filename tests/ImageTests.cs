/*
 * Exercises the raw image format end to end. WriteImage fills a temporary file with a predictable
 * byte pattern, and Open identifies and opens it through the plugin registry the way the program
 * does. The tests then check what the main window, the sector viewer and the image's Info report
 * for that file. Tag files are written beside the image at the path RawImage.TagPath gives, before
 * opening, so they are picked up as media tags. Other test classes reuse WriteImage and Open.
 */
using System;
using System.IO;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Fentelin.Gui.Core;
using Fentelin.Gui.ViewModels.Panels;
using Fentelin.Gui.ViewModels.Windows;
using Fentelin.Gui.Views.Panels;
using Fentelin.Gui.Views.Windows;
using Xunit;

namespace Fentelin.Tests;

/// <summary>Jobs 6 and 12, and the raw image's rules.</summary>
public class ImageTests
{
    /// <summary>Writes an image of <paramref name="sectors" /> sectors whose bytes are their offsets' low bytes.</summary>
    internal static string WriteImage(string name, int sectors, int sectorSize)
    {
        // Each call gets a fresh temporary subdirectory, so images of the same name from different
        // tests never collide.
        string path = Path.Combine(Directory.CreateTempSubdirectory("fentelin-image").FullName, name);
        // Byte i is the low byte of its sector number plus its offset. With 512-byte sectors,
        // offset 1024 lies in sector 2 and holds (2 + 1024) & 0xFF = 2, so sector 2 starts 02 03
        // 04 05.
        File.WriteAllBytes(path, Enumerable.Range(0, sectors * sectorSize).Select(i => (byte)(i / sectorSize + i)).ToArray());

        return path;
    }

    /// <summary>
    /// Opens path with a plain file filter, lets the registry pick the image format, and asserts
    /// that the format accepts the file before returning the opened image.
    /// </summary>
    internal static IMediaImage Open(string path)
    {
        var filter = new PlainFileFilter();
        filter.Open(path);
        // The null-forgiving operator assumes some format identifies the file; if none does, the
        // test fails at the next line.
        IMediaImage image = PluginRegistry.IdentifyImage(filter)!;
        Assert.True(image.Open(filter));

        return image;
    }

    [AvaloniaFact]
    public void Opening_an_image_shows_its_information_and_tags()
    {
        // 20 sectors of 2048 bytes give the 40960 bytes and the last sector, 19, checked below.
        string path = WriteImage("disc.iso", 20, 2048);
        // An MCN tag file beside the image is what makes CdMcn the only entry in the tag list.
        File.WriteAllBytes(RawImage.TagPath(path, MediaTagType.CdMcn), "0123456789012"u8.ToArray());
        Settings.Settings.Current.GdprCompliance = Settings.Settings.GdprLevel;
        var window = new MainWindow();
        var main   = new MainWindowViewModel(window);

        // OpenImage returns null on success and a message otherwise.
        Assert.Null(main.OpenImage(path));

        var panel = Assert.IsType<ImageInfo>(main.ContentPanel);
        var vm    = Assert.IsType<ImageInfoViewModel>(panel.DataContext);
        // The panel is placed in a shown window so its bindings run before the texts are read.
        window.Content = panel;
        window.Show();
        Assert.Equal("disc.iso", main.TreeRoot.Single().Name);
        Assert.Equal($"Path: {path}", vm.ImagePathText);
        Assert.Equal("Image without headers is 40960 bytes long", vm.ImageSizeText);
        Assert.StartsWith("Contains a media of 20 sectors with a maximum sector size of 2048 bytes", vm.SectorsText);
        Assert.Equal("Contains a media of type CDROM and XML type OpticalDisc", vm.MediaTypeText);
        Assert.Equal(["CdMcn"], vm.MediaTagsList);
        Assert.NotNull(vm.CompactDiscInfo);
        Assert.Null(vm.DvdInfo);
        Assert.Equal(19UL, vm.Tracks.Single().EndSector);
        Assert.Equal(1u, vm.Sessions.Single().EndTrack);
    }

    [AvaloniaFact]
    public void View_sectors_shows_the_chosen_sector_in_hex()
    {
        // Four 512-byte sectors; by WriteImage's pattern, sector 2 starts at byte 02 and counts
        // up.
        var vm     = new ViewSectorViewModel(Open(WriteImage("disk.img", 4, 512)));
        var window = new ViewSector { DataContext = vm };
        window.Show();

        vm.SectorNumber = 2;

        Assert.StartsWith("00000000  02 03 04 05", vm.PrintHexText);
        // 512 bytes over 32 non-empty lines means 16 bytes to a line.
        Assert.Equal(32, vm.PrintHexText.Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);

        // An emptied box is no error, and the sector stays shown.
        NumericUpDown box = window.GetVisualDescendants().OfType<NumericUpDown>().Single();
        // Clearing the spin box sets its Value to null, which must neither raise a validation
        // error nor replace the sector already shown.
        box.Value = null;

        Assert.False(DataValidationErrors.GetHasErrors(box));
        Assert.StartsWith("00000000  02 03 04 05", vm.PrintHexText);
    }

    /// <summary>
    /// Three sectors are written at each size, and the expected count is the written length over
    /// the sector size the format settles on. For example, disc.img written with 2048-byte sectors
    /// is read as 512-byte sectors: 3 * 2048 / 512 = 12 sectors, as a hard disk with no tracks.
    /// </summary>
    [Theory]
    [InlineData("disc.iso", 2048, 2048u, MediaType.CDROM, 1)]
    [InlineData("disc.bin", 2352, 2352u, MediaType.CDROM, 1)]
    [InlineData("disk.img", 512, 512u, MediaType.GENERIC_HDD, 0)]
    [InlineData("disc.img", 2048, 512u, MediaType.GENERIC_HDD, 0)]
    public void Sector_size_media_type_and_tracks_come_from_the_file(string name, int written, uint sectorSize,
                                                                    MediaType type, int tracks)
    {
        IMediaImage image = Open(WriteImage(name, 3, written));

        Assert.Equal(sectorSize, image.Info.SectorSize);
        Assert.Equal((ulong)(3 * written / sectorSize), image.Info.Sectors);
        Assert.Equal(type, image.Info.MediaType);
        // Tracks may be null for a format without tracks, which counts here as zero.
        Assert.Equal(tracks, image.Tracks?.Count ?? 0);
    }

    [Theory]
    [InlineData(MediaTagType.DvdPfi, MediaType.DVDROM)]
    [InlineData(MediaTagType.XboxSecuritySector, MediaType.DVDROM)]
    [InlineData(MediaTagType.BdDiscInformation, MediaType.BDROM)]
    [InlineData(MediaTagType.CdToc, MediaType.CDROM)]
    public void Large_2048_byte_images_and_discs_with_DVD_or_BD_tags_are_DVDs_and_BDs(MediaTagType tag, MediaType type)
    {
        // MediaTypeOf decides from the sector size and the second argument alone; these three
        // values land on DVD, dual-layer DVD and BD.
        Assert.Equal(MediaType.DVDROM, RawImage.MediaTypeOf(2048, 4_000_000_000));
        Assert.Equal(MediaType.DVDROMDualLayer, RawImage.MediaTypeOf(2048, 8_000_000_000));
        Assert.Equal(MediaType.BDROM, RawImage.MediaTypeOf(2048, 25_000_000_000));

        // A recordable or a short pressed disc holds less than a CD: its tags tell what it is.
        string path = WriteImage("disc.iso", 3, 2048);
        // Only the tag's presence matters, not its content. Every case also carries a SCSI INQUIRY
        // tag, so the varying tag alone decides the type.
        File.WriteAllBytes(RawImage.TagPath(path, tag), new byte[2052]);
        File.WriteAllBytes(RawImage.TagPath(path, MediaTagType.ScsiInquiry), new byte[36]);

        Assert.Equal(type, Open(path).Info.MediaType);
    }

    [AvaloniaFact]
    public void A_file_no_format_identifies_is_refused()
    {
        // One 100-byte sector under a .txt name gives a file that no image format claims.
        string path = WriteImage("notes.txt", 1, 100);
        var    main = new MainWindowViewModel(new MainWindow());

        Assert.Equal($"No image format identifies {path}.", main.OpenImage(path));

        // An image another program holds open, as Convert holds its output, is refused with the reason.
        string busy = WriteImage("busy.iso", 1, 2048);
        // FileShare.None keeps OpenImage from opening the file while the stream lives, and the
        // returned message names the path.
        using(new FileStream(busy, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            Assert.Contains(busy, main.OpenImage(busy));

        // Neither refused file adds a node to the tree.
        Assert.Empty(main.TreeRoot);
    }

    [Fact]
    public void Tags_are_written_and_read_beside_the_image()
    {
        // copy.iso goes into the source's temporary directory, so the two files sit side by side.
        string source = WriteImage("disc.iso", 2, 2048);
        string copy   = Path.Combine(Path.GetDirectoryName(source)!, "copy.iso");
        var    output = new RawImage();

        // The steps run in order: Create, WriteSectors, WriteMediaTag, Close. Reading back happens
        // only after Close.
        Assert.True(output.Create(copy, MediaType.CDROM, 2, 2048));
        Assert.True(output.WriteSectors(Open(source).ReadSectors(0, 2), 0, 2));
        Assert.True(output.WriteMediaTag([1, 2, 3], MediaTagType.CdToc));
        Assert.True(output.Close());

        IMediaImage image = Open(copy);
        // The tag is stored in its own file, named after the image plus the tag's extension.
        Assert.True(File.Exists(copy + ".cdtoc"));
        Assert.Equal([MediaTagType.CdToc], image.Info.ReadableMediaTags);
        Assert.Equal([1, 2, 3], image.ReadMediaTag(MediaTagType.CdToc));
        // A tag that was never written reads as null rather than failing.
        Assert.Null(image.ReadMediaTag(MediaTagType.CdPma));
        // Copying sectors through ReadSectors and WriteSectors reproduces the source byte for
        // byte.
        Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(copy));
    }
}
