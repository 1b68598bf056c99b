/*
 * Covers the media scan window, the statistics store and the statistics dialog. Scans read
 * temporary files of a chosen length as devices, and each timing tier of the result is a text
 * whose first word is a block count. The statistics tests delete the statistics file first so
 * counts start from zero. They switch recording on through GdprCompliance and a StatsSettings
 * object, and restore the previous Stats in finally. They share AppSettings.Current and the
 * statistics file, which is why they sit in one class.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Fentelin.Gui.Core;
using Fentelin.Gui.ViewModels.Dialogs;
using Fentelin.Gui.ViewModels.Windows;
using Fentelin.Gui.Views.Dialogs;
using Fentelin.Gui.Views.Windows;
using Fentelin.Settings;
using Xunit;
using AppSettings = Fentelin.Settings.Settings;
using Core = Fentelin.Localization.Core;

namespace Fentelin.Tests;

/// <summary>Media scan (job 25) and statistics (job 5); one class, so the statistics store isn't shared by two at once.</summary>
public sealed class ScanStatisticsTests
{
    static string DeviceFile(long length)
    {
        // GetTempFileName creates an empty file; SetLength then extends it to length bytes, which
        // read back as zeros.
        string path = Path.GetTempFileName();
        using var file = new FileStream(path, FileMode.Create);
        file.SetLength(length);

        return path;
    }

    /// <summary>
    /// Binds the view model to a window that is never shown; StartCommand still runs the scan.
    /// </summary>
    static MediaScanViewModel ScanWindow(string path)
    {
        var window = new MediaScan();
        var vm     = new MediaScanViewModel(path, window);
        window.DataContext = vm;

        return vm;
    }

    /// <summary>
    /// Each time bucket is a text whose first space-separated word is its block count, so the sum
    /// is every block read in time. The null-forgiving operator assumes a finished or stopped scan
    /// has filled all six.
    /// </summary>
    static ulong Counted(MediaScanViewModel vm) =>
        new[]
        {
            vm.SectorsUnder3Ms, vm.SectorsUnder10Ms, vm.SectorsUnder50Ms, vm.SectorsUnder150Ms, vm.SectorsUnder500Ms,
            vm.SectorsOver500Ms
        }.Select(line => ulong.Parse(line!.Split(' ')[0])).Aggregate((a, b) => a + b);

    static StatisticsViewModel Dialog()
    {
        var dialog = new StatisticsDialog();
        var vm     = new StatisticsViewModel(dialog);
        dialog.DataContext = vm;

        return vm;
    }

    /// <summary>
    /// Switches every kind on except MediaScanStats and VerifyStats, which the recording test turns
    /// on separately.
    /// </summary>
    static StatsSettings AllOn() => new()
    {
        CommandStats    = true,
        DeviceStats     = true,
        FilesystemStats = true,
        FilterStats     = true,
        MediaImageStats = true,
        MediaStats      = true,
        PartitionStats  = true
    };

    [AvaloniaFact]
    public async Task Scan_counts_every_block_once()
    {
        // 2048 whole blocks of 512 bytes, so no block is unreadable.
        MediaScanViewModel vm = ScanWindow(DeviceFile(2048 * 512));

        await vm.StartCommand.ExecuteAsync(null);

        Assert.Equal(2048UL, Counted(vm));
        Assert.Null(vm.UnreadableSectors);
        Assert.NotNull(vm.TotalTime);
        Assert.NotNull(vm.AvgSpeed);
        Assert.NotNull(vm.MaxSpeed);
        Assert.NotNull(vm.MinSpeed);
        // StartVisible back at true shows the window returned to idle after the scan.
        Assert.True(vm.StartVisible);
    }

    [AvaloniaFact]
    public async Task Scan_counts_a_block_read_past_the_end_as_unreadable()
    {
        // 300 whole blocks and a part block: the part block can't be read whole, the others in its read can.
        MediaScanViewModel vm = ScanWindow(DeviceFile(300 * 512 + 100));

        await vm.StartCommand.ExecuteAsync(null);

        // Only the 300 whole blocks land in the time buckets; the 100-byte tail is the one
        // unreadable block.
        Assert.Equal(300UL, Counted(vm));
        Assert.Equal(string.Format(Core._0_sectors_could_not_be_read, 1), vm.UnreadableSectors);
    }

    [AvaloniaTheory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task Stop_or_closing_the_window_ends_the_scan_early(bool close)
    {
        var window = new MediaScan();
        // 64 MiB is 131072 blocks of 512 bytes, large enough that Stop or Close lands before the
        // scan ends.
        var vm     = new MediaScanViewModel(DeviceFile(64L * 1024 * 1024), window);
        window.DataContext = vm;
        window.Show();

        // The task is kept rather than awaited, so Stop or Close runs while the scan is still
        // going.
        Task scan = vm.StartCommand.ExecuteAsync(null);

        if(close)
            window.Close();
        else
            vm.StopCommand.Execute(null);

        await scan;

        // Counting fewer than all 131072 blocks proves the scan ended early.
        Assert.True(Counted(vm) < 131072UL);
        Assert.True(vm.StartVisible);
    }

    [AvaloniaFact]
    public async Task Finished_scan_and_verification_are_recorded_only_while_switched_on()
    {
        // Deleting the statistics file makes the Load below see only this test's records.
        if(File.Exists(AppSettings.StatisticsPath)) File.Delete(AppSettings.StatisticsPath);
        StatsSettings? saved = AppSettings.Current.Stats;
        StatsSettings  on    = AllOn();
        on.MediaScanStats                  = on.VerifyStats = true;
        // Recording needs GdprCompliance at GdprLevel; the last test shows that at 0 nothing is
        // recorded.
        AppSettings.Current.GdprCompliance = AppSettings.GdprLevel;

        try
        {
            // Both switches off (AllOn leaves them off), then on: only the second run is recorded.
            foreach(StatsSettings stats in new[] { AllOn(), on })
            {
                AppSettings.Current.Stats = stats;
                // Each pass scans 300 whole blocks plus a 100-byte tail, then verifies a
                // two-sector disc.bin.
                await ScanWindow(DeviceFile(300 * 512 + 100)).StartCommand.ExecuteAsync(null);
                var image = ImageTests.Open(ImageTests.WriteImage("disc.bin", 2, 2352));
                await new ImageVerifyViewModel(image, new ImageVerify()).StartCommand.ExecuteAsync(null);
            }

            StatisticsStore store = Statistics.Load();
            // One recorded scan gives 301 blocks, 1 of them unreadable, with the other 300 in the
            // " ms" buckets. A second recorded pass would have doubled these counts.
            Assert.Equal((301UL, 1UL), (store.MediaScans["Blocks"], store.MediaScans["Unreadable blocks"]));
            Assert.Equal(300UL, store.MediaScans.Where(f => f.Key.Contains(" ms")).Aggregate(0UL, (sum, f) => sum + f.Value));
            // The single recorded verification counts its two sectors as verified and as unknown,
            // and none as failing.
            Assert.Equal([2UL, 0UL, 2UL], new[] { "Verified sectors", "Failing sectors", "Unknown sectors" }.
                                              Select(name => store.Verifications[name]));
        }
        finally
        {
            // Stats is restored so later tests start from the settings they had.
            AppSettings.Current.Stats = saved;
        }
    }

    [AvaloniaFact]
    public void Statistics_dialog_shows_what_was_recorded()
    {
        if(File.Exists(AppSettings.StatisticsPath)) File.Delete(AppSettings.StatisticsPath);
        StatsSettings? saved = AppSettings.Current.Stats;

        try
        {
            AppSettings.Current.Stats          = AllOn();
            AppSettings.Current.GdprCompliance = AppSettings.GdprLevel;

            // Opening a zero-filled 16-sector .iso through the main window records a filter, a
            // format and a media entry.
            string image = Path.ChangeExtension(Path.GetTempFileName(), ".iso");
            File.WriteAllBytes(image, new byte[16 * 2048]);
            Assert.Null(new MainWindowViewModel(new Window()).OpenImage(image));
            Statistics.AddCommand("checksum");
            Statistics.AddCommand("checksum");
            Statistics.AddDevice("ACME", "Drive", "1.0", "scsi");

            StatisticsViewModel vm = Dialog();

            Assert.True(vm.CommandsVisible);
            Assert.True(vm.ChecksumVisible);
            // Two AddCommand calls for checksum give the count 2.
            Assert.Equal("You have called the checksum command 2 times", vm.ChecksumText);
            // Verify was never recorded, so its line stays hidden, as do the partition and
            // filesystem tabs, which have no rows.
            Assert.False(vm.VerifyVisible);
            Assert.Equal(("No filter", 1UL), (vm.Filters.Single().Name, vm.Filters.Single().Count));
            Assert.Equal("Raw Disk Image", vm.Formats.Single().Name);
            Assert.Equal(("image", 1UL), (vm.Medias.Single().Type, vm.Medias.Single().Count));
            Assert.Equal(("ACME", "Drive"), (vm.Devices.Single().Manufacturer, vm.Devices.Single().Model));
            Assert.False(vm.PartitionsVisible);
            Assert.False(vm.FilesystemsVisible);
        }
        finally
        {
            AppSettings.Current.Stats = saved;
        }
    }

    [AvaloniaFact]
    public void Statistics_dialog_opens_on_its_first_tab_with_rows()
    {
        if(File.Exists(AppSettings.StatisticsPath)) File.Delete(AppSettings.StatisticsPath);
        StatsSettings? saved = AppSettings.Current.Stats;

        try
        {
            // Commands not recorded: the first tab is hidden, the partitions tab has a row.
            AppSettings.Current.Stats              = AllOn();
            // With CommandStats off the first tab is empty, so the dialog has to choose the next
            // tab that has rows.
            AppSettings.Current.Stats.CommandStats = false;
            AppSettings.Current.GdprCompliance     = AppSettings.GdprLevel;
            Statistics.AddPartition("MBR");

            var dialog = new StatisticsDialog();
            var vm     = new StatisticsViewModel(dialog);
            dialog.DataContext = vm;
            // Showing the dialog builds its visual tree, which the TabControl lookup below needs.
            dialog.Show();

            var tab = (TabItem)dialog.GetVisualDescendants().OfType<TabControl>().Single().SelectedItem!;
            // The selected tab's header text equals PartitionsLabel, so the partitions tab was
            // chosen.
            Assert.Equal(vm.PartitionsLabel, ((TextBlock)tab.Header!).Text);
            dialog.Close();
        }
        finally
        {
            AppSettings.Current.Stats = saved;
        }
    }

    [AvaloniaFact]
    public void Statistics_off_record_nothing_and_a_switched_off_kind_stays_empty()
    {
        if(File.Exists(AppSettings.StatisticsPath)) File.Delete(AppSettings.StatisticsPath);
        StatsSettings? saved = AppSettings.Current.Stats;

        try
        {
            AppSettings.Current.Stats          = AllOn();
            // With GdprCompliance at 0 nothing is recorded, even though every kind is switched on.
            AppSettings.Current.GdprCompliance = 0;
            Statistics.AddCommand("checksum");
            Statistics.AddMedia(MediaType.CDROM, false);

            AppSettings.Current.GdprCompliance = AppSettings.GdprLevel;
            Statistics.AddCommand("verify");

            // With Stats null, every kind counts as off: the dialog hides commands and none of the
            // calls below is recorded.
            AppSettings.Current.Stats = null;
            Assert.False(Dialog().CommandsVisible);
            Statistics.AddCommand("verify");
            Statistics.AddFilter("No filter");
            Statistics.AddMediaFormat("Raw Disk Image");
            Statistics.AddMedia(MediaType.CDROM, false);
            Statistics.AddPartition("MBR");
            Statistics.AddFilesystem("ISO9660 Filesystem");
            Statistics.AddDevice("ACME", "Drive", "1.0", "scsi");

            StatsSettings noFilters = AllOn();
            noFilters.FilterStats     = false;
            // With only FilterStats off, the filter is dropped while the partition is recorded.
            AppSettings.Current.Stats = noFilters;
            Statistics.AddFilter("No filter");
            Statistics.AddPartition("MBR");

            StatisticsViewModel vm = Dialog();

            // Only the verify call made at GdprLevel with Stats on is counted.
            Assert.Equal("You have called the verify command 1 times", vm.VerifyText);
            Assert.False(vm.ChecksumVisible);
            Assert.False(vm.FiltersVisible);
            Assert.Empty(vm.Filters);
            Assert.Equal(("MBR", 1UL), (vm.Partitions.Single().Name, vm.Partitions.Single().Count));
            Assert.False(vm.FormatsVisible);
            Assert.False(vm.MediasVisible);
            Assert.False(vm.FilesystemsVisible);
            Assert.False(vm.DevicesVisible);
        }
        finally
        {
            AppSettings.Current.Stats = saved;
        }
    }
}
