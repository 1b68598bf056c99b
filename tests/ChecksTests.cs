using System;
using System.IO;
using System.IO.Hashing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;
using Fentelin.Gui.ViewModels.Windows;
using Fentelin.Gui.Views.Windows;
using Xunit;

namespace Fentelin.Tests;

public class ChecksTests
{
    /// <summary>Writes the image (and a tag file beside it, when given) and opens it.</summary>
    static RawImage Open(string name, byte[] data, out string path, MediaTagType? tag = null)
    {
        path = Path.Combine(Directory.CreateTempSubdirectory("fentelin-checks").FullName, name);
        File.WriteAllBytes(path, data);

        if(tag is {} t) File.WriteAllBytes(RawImage.TagPath(path, t), new byte[4]);

        var filter = new PlainFileFilter();
        filter.Open(path);
        var image = new RawImage();
        Assert.True(image.Open(filter));

        return image;
    }

    /// <summary>Deterministic noise (xorshift32).</summary>
    static byte[] Noise(int length)
    {
        var  data = new byte[length];
        uint x    = 2463534242;

        for(int i = 0; i < length; i++)
        {
            x ^= x << 13;
            x ^= x >> 17;
            x ^= x << 5;
            data[i] = (byte)x;
        }

        return data;
    }

    [Fact]
    public void Every_algorithm_gives_its_known_answer_when_fed_in_pieces()
    {
        (ChecksumTypes Type, string Input, string Expected)[] cases =
        [
            (ChecksumTypes.Adler32, "hello world", "1a0b045d"),
            (ChecksumTypes.Crc16, "123456789", "bb3d"),
            (ChecksumTypes.Crc32, "123456789", "cbf43926"),
            (ChecksumTypes.Crc64, "123456789", "6c40df5f0b497347"),
            (ChecksumTypes.Fletcher16, "abcde", "c8f0"),
            (ChecksumTypes.Fletcher32, "abcde", "f04fc729"),
            (ChecksumTypes.Md5, "abc", "900150983cd24fb0d6963f7d28e17f72"),
            (ChecksumTypes.Sha1, "abc", "a9993e364706816aba3e25717850c26c9cd0d89d"),
            (ChecksumTypes.Sha256, "abc", "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad"),
            (ChecksumTypes.Sha384, "abc",
             "cb00753f45a35e8bb5a03d699ac65007272c32ab0eded1631a8b605a43ff5bed8086072ba1e7cc2358baeca134c825a7"),
            (ChecksumTypes.Sha512, "abc",
             "ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f"),
            (ChecksumTypes.SpamSum, "", "3::"),
            (ChecksumTypes.SpamSum, "hello world", "3:iKFSMPn:rJPn")
        ];

        foreach((ChecksumTypes type, string input, string expected) in cases)
        {
            byte[] data = Encoding.ASCII.GetBytes(input);
            var    sum  = new Checksum(type);
            int    half = (data.Length + 1) / 2;
            sum.Update(data[..half]);
            sum.Update(data[half..]);

            Assert.Equal(expected, Assert.Single(sum.End()).Value);
        }

        // Long enough for several block sizes, a truncated second hash and odd pieces.
        byte[] noise  = Noise(100000);
        var    spam   = new Checksum(ChecksumTypes.SpamSum);

        for(int i = 0; i < noise.Length; i += 777) spam.Update(noise[i..Math.Min(i + 777, noise.Length)]);

        Assert.Equal("3072:Y66TG+yqpe4hSznKRoVk7aEmJXfJzNCJXBN+L6HrH:4Xy4hSznKRooHmJvjCJXBq6HrH",
                     spam.End()[0].Value);
    }

    [AvaloniaFact]
    public async Task Checksum_window_hashes_the_media_and_its_track_with_the_ticked_algorithms()
    {
        byte[] data  = Noise(40 * 2048);
        var    image = Open("disc.iso", data, out _);
        var    view  = new ImageChecksum();
        var    vm    = new ImageChecksumViewModel(image, view) { Sha512Checked = false };
        view.DataContext = vm;

        await vm.StartCommand.ExecuteAsync(null);

        string md5 = Convert.ToHexStringLower(MD5.HashData(data));
        Assert.True(vm.ResultsVisible);
        Assert.Equal(11, vm.MediaChecksums.Count);
        Assert.DoesNotContain(vm.MediaChecksums, c => c.Algorithm == "SHA512");
        Assert.Contains(new ChecksumValue("MD5", md5), vm.MediaChecksums);
        Assert.Contains(new ChecksumValue("CRC32", Crc32.HashToUInt32(data).ToString("x8")), vm.MediaChecksums);
        Assert.Contains(new TrackChecksum(1, "MD5", md5), vm.TrackChecksums);
    }

    [AvaloniaFact]
    public async Task Stop_ends_the_checksums_early_without_results()
    {
        var image = Open("big.iso", Noise(3000 * 2048), out _);
        var vm    = new ImageChecksumViewModel(image, new Window());

        Task run = vm.StartCommand.ExecuteAsync(null);
        vm.Stop();
        await run;

        Assert.Empty(vm.MediaChecksums);
        Assert.False(vm.ResultsVisible);
        Assert.True(vm.StartCommandVisible);
    }

    [AvaloniaFact]
    public async Task Entropy_window_shows_entropy_and_unique_sectors()
    {
        // All zeroes: nothing to tell, one sector repeated. Each byte value equally often, every sector different.
        byte[] rotated = new byte[10 * 2048];

        for(int i = 0; i < rotated.Length; i++) rotated[i] = (byte)(i + i / 2048);

        foreach((byte[] data, double entropy, ulong unique) in new[]
                { (new byte[10 * 2048], 0.0, 1UL), (rotated, 8.0, 10UL) })
        {
            var view = new ImageEntropy();
            var vm   = new ImageEntropyViewModel(Open("disc.iso", data, out _), view);
            view.DataContext = vm;

            await vm.StartCommand.ExecuteAsync(null);

            Assert.Equal($"Entropy for disk is {entropy:F4}.", vm.MediaEntropyText);
            Assert.StartsWith($"Disk has {unique} unique sectors", vm.MediaUniqueSectorsText);
            TrackEntropyRow row = Assert.Single(vm.TrackEntropy);
            Assert.Equal(entropy, row.Entropy, 9);
            Assert.Equal(unique, row.UniqueSectors);
        }
    }

    /// <summary>A raw mode 1 sector: sync, header, data, EDC (CRC-32, polynomial 0x8001801B reflected, init 0).</summary>
    static byte[] Mode1Sector(byte fill)
    {
        var sector = new byte[2352];
        Array.Fill(sector, (byte)0xFF, 1, 10);
        sector[14] = 2;
        sector[15] = 1;
        Array.Fill(sector, fill, 16, 2048);
        uint edc = 0;

        for(int i = 0; i < 2064; i++)
        {
            edc ^= sector[i];

            for(int bit = 0; bit < 8; bit++) edc = (edc & 1) != 0 ? (edc >> 1) ^ 0xD8018001 : edc >> 1;
        }

        BitConverter.GetBytes(edc).CopyTo(sector, 2064);

        return sector;
    }

    [AvaloniaFact]
    public async Task Verify_window_lists_failing_and_unknown_sectors()
    {
        byte[] broken = Mode1Sector(0x42);
        broken[100] ^= 1;
        byte[] noSync = new byte[2352];
        var    view   = new ImageVerify();
        var    image  = Open("disc.bin", [..Mode1Sector(0x41), ..broken, ..noSync], out _);
        var    vm     = new ImageVerifyViewModel(image, view);
        view.DataContext = vm;

        Assert.False(vm.VerifyImageEnabled);
        Assert.True(vm.VerifySectorsEnabled);
        Assert.False(new ImageVerifyViewModel(Open("disc.iso", new byte[2048], out _), view).VerifySectorsEnabled);

        await vm.StartCommand.ExecuteAsync(null);

        Assert.Equal([new SectorAddress(1)], vm.ErrorList);
        Assert.Equal([new SectorAddress(2)], vm.UnknownList);
        Assert.True(vm.SectorErrorsVisible);
        Assert.EndsWith(" 2", vm.TotalSectorErrorsUnknownsText);
    }

    [AvaloniaFact]
    public async Task Sidecar_holds_the_media_md5_of_the_file()
    {
        byte[] data  = Noise(16 * 2048);
        var    image = Open("disc.iso", data, out string path, MediaTagType.DvdPfi);
        var    view  = new ImageSidecar();
        var    vm    = new ImageSidecarViewModel(image, path, view);
        view.DataContext = vm;

        // The UI thread held until the file is written: the work's last status post and the end of Start queue together.
        Task run = vm.StartCommand.ExecuteAsync(null);
        SpinWait.SpinUntil(() => File.Exists(vm.DestinationText), 10000);
        Thread.Sleep(200);
        await run;
        Dispatcher.UIThread.RunJobs();

        Assert.Equal("Sidecar written to " + vm.DestinationText, vm.StatusText);
        using JsonDocument json = JsonDocument.Parse(File.ReadAllText(vm.DestinationText));
        string md5 = Convert.ToHexStringLower(MD5.HashData(data));

        static string? Md5Of(JsonElement owner) => owner.GetProperty("Checksums").EnumerateArray()
            .Single(c => c.GetProperty("Algorithm").GetString() == "MD5").GetProperty("Value").GetString();

        Assert.Equal(md5, Md5Of(json.RootElement));
        Assert.Equal(md5, Md5Of(json.RootElement.GetProperty("Tracks")[0]));
        Assert.Equal("DvdPfi", json.RootElement.GetProperty("MediaTags")[0].GetProperty("Type").GetString());
    }

    [AvaloniaFact]
    public async Task Sidecar_shows_why_it_cant_write_and_stops_when_its_window_closes()
    {
        var image = Open("disc.iso", Noise(3000 * 2048), out string path);
        var view  = new ImageSidecar();
        var vm    = new ImageSidecarViewModel(image, path, view)
        {
            DestinationText = Path.Combine(Path.GetDirectoryName(path)!, "missing", "disc.json")
        };
        view.DataContext = vm;
        view.Show();

        await vm.StartCommand.ExecuteAsync(null);

        Assert.Contains("missing", vm.StatusText);
        Assert.True(vm.StartVisible);

        vm.DestinationText = path + ".json";
        Task run = vm.StartCommand.ExecuteAsync(null);
        view.Close();
        await run;

        Assert.Equal("Stopped.", vm.StatusText);
        Assert.False(File.Exists(vm.DestinationText));
    }

    [AvaloniaFact]
    public async Task Checksum_and_verify_results_and_buttons_scroll_into_a_short_window()
    {
        var checksum = new ImageChecksum { Height = 300 };
        var sums     = new ImageChecksumViewModel(Open("disc.iso", new byte[2048], out _), checksum);
        checksum.DataContext = sums;
        // One good sector and 19 without sync: 19 unknown LBAs listed.
        var verify = new ImageVerify { Height = 300 };
        var check  = new ImageVerifyViewModel(Open("disc.bin", [..Mode1Sector(0x41), ..new byte[19 * 2352]], out _),
                                              verify);
        verify.DataContext = check;

        foreach((Window window, IAsyncRelayCommand start, ICommand close) in
                new (Window, IAsyncRelayCommand, ICommand)[]
                {
                    (checksum, sums.StartCommand, sums.CloseCommand), (verify, check.StartCommand, check.CloseCommand)
                })
        {
            window.Show();
            await start.ExecuteAsync(null);
            Dispatcher.UIThread.RunJobs();

            Button button = window.GetVisualDescendants().OfType<Button>().Single(b => b.Command == close);
            button.BringIntoView();
            window.UpdateLayout();

            Assert.InRange(button.TranslatePoint(new Point(0, button.Bounds.Height), window)!.Value.Y, 1, 300);
        }
    }
}
