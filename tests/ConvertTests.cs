using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Platform.Storage;
using Avalonia.VisualTree;
using Fentelin.Gui.Core;
using Fentelin.Gui.ViewModels.Windows;
using Fentelin.Gui.Views.Windows;
using Xunit;

namespace Fentelin.Tests;

public class ConvertTests
{
    /// <summary>A raw image of 10 sectors of 512 bytes with a CID tag file beside it, opened as the program does.</summary>
    static (IMediaImage image, string path, byte[] data, byte[] tag) Source()
    {
        string folder = Directory.CreateTempSubdirectory("fentelin-convert").FullName;
        string path   = Path.Combine(folder, "source.img");
        byte[] data   = Enumerable.Range(0, 10 * 512).Select(i => (byte)(i * 7 + i / 512)).ToArray();
        byte[] tag    = [0x1D, 0x41, 0x44, 0x53, 0x44, 0x20, 0x20, 0x20];
        File.WriteAllBytes(path, data);
        File.WriteAllBytes(RawImage.TagPath(path, MediaTagType.SdCid), tag);

        var filter = new PlainFileFilter();
        filter.Open(path);
        IMediaImage image = PluginRegistry.IdentifyImage(filter)!;
        Assert.True(image.Open(filter));

        return (image, path, data, tag);
    }

    static (ImageConvertViewModel vm, ImageConvert window) Open(IMediaImage image, string path)
    {
        var window = new ImageConvert();
        var vm     = new ImageConvertViewModel(image, path, window);
        window.DataContext = vm;
        window.Show();

        return (vm, window);
    }

    [AvaloniaFact]
    public async Task Raw_to_raw_keeps_every_sector_and_the_tag_files()
    {
        (IMediaImage image, string path, byte[] data, byte[] tag) = Source();
        (ImageConvertViewModel vm, ImageConvert window) = Open(image, path);
        string destination = Path.Combine(Path.GetDirectoryName(path)!, "output.img");
        // A tag file of an earlier image under the destination's name.
        File.WriteAllBytes(RawImage.TagPath(destination, MediaTagType.CdToc), [0, 2, 1, 1]);

        Assert.False(vm.CreatorVisible || vm.CommentsVisible || vm.MediaTitleVisible);
        vm.SelectedPlugin  = vm.PluginsList.Single(p => p.Name == "Raw Disk Image");
        vm.SectorsValue    = 3;
        vm.DestinationText = destination;
        await vm.StartCommand.ExecuteAsync(null);

        Assert.Equal("Conversion done.", vm.ProgressText);
        Assert.Equal(10, vm.Progress2Value);
        Assert.Equal(data, File.ReadAllBytes(destination));
        Assert.Equal(tag, File.ReadAllBytes(RawImage.TagPath(destination, MediaTagType.SdCid)));
        Assert.Equal([MediaTagType.SdCid], ImageTests.Open(destination).Info.ReadableMediaTags);
        Assert.Empty(window.OwnedWindows);
    }

    [AvaloniaFact]
    public async Task Metadata_the_output_cant_hold_stops_without_force_and_is_skipped_with_it()
    {
        (IMediaImage image, string path, byte[] data, _) = Source();
        (ImageConvertViewModel vm, ImageConvert window) = Open(image, path);
        string destination = Path.Combine(Path.GetDirectoryName(path)!, "output.img");

        vm.SelectedPlugin  = vm.PluginsList[0];
        vm.DestinationText = destination;
        vm.CreatorText     = "Someone";
        await vm.StartCommand.ExecuteAsync(null);

        Assert.StartsWith("The output format can't hold the metadata", vm.ProgressText);
        Assert.Single(window.OwnedWindows);
        Assert.True(vm.StartVisible);

        vm.ForceChecked = true;
        await vm.StartCommand.ExecuteAsync(null);

        Assert.Equal("Conversion done.", vm.ProgressText);
        Assert.Equal(data, File.ReadAllBytes(destination));
    }

    /// <summary>A window's file pickers (the headless platform has none): the save picker records the offered extension.</summary>
    public class SavePicker : DispatchProxy
    {
        public string? Offered;

        protected override object Invoke(MethodInfo? method, object?[]? args)
        {
            Offered = ((FilePickerSaveOptions)args![0]!).DefaultExtension;

            return Task.FromResult<IStorageFile?>(null);
        }
    }

    [AvaloniaFact]
    public async Task An_image_converted_under_the_offered_name_reopens_with_its_sectors_and_media_type()
    {
        string      path   = ImageTests.WriteImage("disc.iso", 4, 2048);
        IMediaImage image  = ImageTests.Open(path);
        var         picker = (SavePicker)DispatchProxy.Create<IStorageProvider, SavePicker>();
        (ImageConvertViewModel vm, ImageConvert window) = Open(image, path);
        typeof(TopLevel).GetField("_storageProvider", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(window, picker);

        vm.SelectedPlugin = vm.PluginsList[0];
        await vm.DestinationCommand.ExecuteAsync(null);
        vm.DestinationText = $"{path}.copy.{picker.Offered}";
        await vm.StartCommand.ExecuteAsync(null);

        MediaImageInfo copy = ImageTests.Open(vm.DestinationText).Info;
        Assert.Equal((image.Info.SectorSize, image.Info.Sectors, image.Info.MediaType), (copy.SectorSize, copy.Sectors, copy.MediaType));
    }

    [AvaloniaFact]
    public async Task A_tag_file_that_cant_be_written_is_shown_in_the_window()
    {
        (IMediaImage image, string path, _, _) = Source();
        (ImageConvertViewModel vm, ImageConvert window) = Open(image, path);
        string destination = Path.Combine(Path.GetDirectoryName(path)!, "output.img");
        Directory.CreateDirectory(RawImage.TagPath(destination, MediaTagType.SdCid));

        vm.SelectedPlugin  = vm.PluginsList[0];
        vm.DestinationText = destination;
        await vm.StartCommand.ExecuteAsync(null);

        Assert.Contains(RawImage.TagPath(destination, MediaTagType.SdCid), vm.ProgressText);
        Assert.Single(window.OwnedWindows);
    }

    [AvaloniaFact]
    public async Task Start_scrolls_into_a_short_window_and_closing_stops_the_conversion()
    {
        string path = Path.Combine(Directory.CreateTempSubdirectory("fentelin-convert").FullName, "big.img");
        File.WriteAllBytes(path, new byte[40000 * 512]);
        var filter = new PlainFileFilter();
        filter.Open(path);
        IMediaImage image = PluginRegistry.IdentifyImage(filter)!;
        Assert.True(image.Open(filter));
        var window = new ImageConvert { Height = 300 };
        var vm     = new ImageConvertViewModel(image, path, window);
        window.DataContext = vm;
        window.Show();

        Button start = window.GetVisualDescendants().OfType<Button>().Single(b => b.Command == vm.StartCommand);
        start.BringIntoView();
        window.UpdateLayout();

        Assert.InRange(start.TranslatePoint(new Point(0, start.Bounds.Height), window)!.Value.Y, 1, 300);

        vm.SelectedPlugin  = vm.PluginsList[0];
        vm.SectorsValue    = 1;
        vm.DestinationText = path + ".copy.img";
        Task run = vm.StartCommand.ExecuteAsync(null);
        window.Close();
        await run;

        Assert.Equal("Conversion stopped.", vm.ProgressText);
    }
}
