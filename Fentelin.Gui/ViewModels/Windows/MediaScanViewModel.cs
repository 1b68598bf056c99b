/*
 * Start opens the device and, on a worker thread, Scan reads it in runs of up to 256 blocks,
 * timing each read and adding it to a Tally. A failed run is read again block by block, so only
 * the blocks that still fail count as unreadable. About every 100 ms a copy of the tally is posted
 * to the UI thread and shown by ShowTally, and at the end the final tally is shown and, unless
 * stopped, recorded in Statistics. _cancel marks the current run: Stop cancels it, and posted
 * updates are dropped once it no longer matches.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;
using Fentelin.Gui.Devices;

namespace Fentelin.Gui.ViewModels.Windows;

/// <summary>Reads every block of a device, sorting the reads by how long they took.</summary>
public sealed partial class MediaScanViewModel : ObservableObject
{
    /// <summary>Blocks asked for in one read.</summary>
    const uint BlocksPerRead = 256;

    readonly string _devicePath;
    readonly Window _view;

    CancellationTokenSource? _cancel;

    [ObservableProperty] string?  _sectorsUnder3Ms;
    [ObservableProperty] string?  _avgSpeed;
    [ObservableProperty] string?  _sectorsUnder10Ms;
    [ObservableProperty] string?  _sectorsUnder50Ms;
    [ObservableProperty] bool     _closeVisible = true;
    [ObservableProperty] string?  _sectorsUnder150Ms;
    [ObservableProperty] string?  _sectorsUnder500Ms;
    [ObservableProperty] string?  _sectorsOver500Ms;
    [ObservableProperty] string?  _maxSpeed;
    [ObservableProperty] string?  _minSpeed;
    [ObservableProperty] bool     _progress1Visible;
    [ObservableProperty] bool     _progressIndeterminate;
    [ObservableProperty] double   _progressMaxValue;
    [ObservableProperty] string?  _progressText;
    [ObservableProperty] double   _progressValue;
    [ObservableProperty] bool     _progressVisible;
    [ObservableProperty] bool     _resultsVisible;
    [ObservableProperty] bool     _startVisible = true;
    [ObservableProperty] bool     _stopEnabled;
    [ObservableProperty] bool     _stopVisible;
    [ObservableProperty] string?  _totalTime;
    [ObservableProperty] string?  _unreadableSectors;

    public MediaScanViewModel(string devicePath, Window view)
    {
        _devicePath = devicePath;
        _view       = view;
    }

    public string Title      => $"Scan media: {_devicePath}";
    public string StartLabel => "Start";
    public string CloseLabel => "Close";
    public string StopLabel  => "Stop";

    /// <summary>Scans the whole device; the returned task ends when the scan has ended and its results are shown.</summary>
    [RelayCommand]
    async Task Start()
    {
        Device device;

        try
        {
            // Only file-system and permission errors are reported to the user; any other exception
            // leaves Start.
            device = Device.Open(_devicePath);
        }
        catch(Exception e) when(e is IOException or UnauthorizedAccessException)
        {
            await FileDialogs.ShowMessage(_view, $"Cannot open {_devicePath}: {e.Message}");

            return;
        }

        Statistics.AddCommand("media-scan");
        Statistics.AddDevice(device.Manufacturer, device.Model, device.Revision, device.Bus);

        var cancel = new CancellationTokenSource();
        var tally  = new Tally();

        _cancel               = cancel;
        StartVisible          = false;
        CloseVisible          = false;
        StopVisible           = true;
        StopEnabled           = true;
        ResultsVisible        = true;
        ProgressVisible       = true;
        Progress1Visible      = true;
        ProgressIndeterminate = false;
        ProgressMaxValue      = device.Blocks;
        ProgressValue         = 0;
        // Showing an empty tally first clears the previous run's results: every bucket shows zero,
        // and the unreadable, time and speed texts become null.
        ShowTally(tally);

        // The device is disposed once the scan task ends, including when Scan throws.
        using(device) await Task.Run(() => Scan(device, tally, cancel));

        // A stopped scan is shown but not recorded.
        if(!cancel.IsCancellationRequested)
            Statistics.AddMediaScan(new()
            {
                ["Blocks"]                   = device.Blocks,
                ["Unreadable blocks"]        = tally.Unreadable,
                ["Blocks under 3 ms"]        = tally.Buckets[0],
                ["Blocks under 10 ms"]       = tally.Buckets[1],
                ["Blocks under 50 ms"]       = tally.Buckets[2],
                ["Blocks under 150 ms"]      = tally.Buckets[3],
                ["Blocks under 500 ms"]      = tally.Buckets[4],
                ["Blocks at 500 ms or more"] = tally.Buckets[5]
            });

        ShowTally(tally);
        cancel.Dispose();
        // Cleared after the final results are set, so any update still queued from Scan finds a
        // different _cancel and does nothing.
        _cancel         = null;
        ProgressVisible = false;
        StopVisible     = false;
        StartVisible    = true;
        CloseVisible    = true;
    }

    /// <summary>Stops the running scan (the Stop button, or the window closing).</summary>
    [RelayCommand]
    public void Stop()
    {
        _cancel?.Cancel();
        // Disabled at once so a second press does nothing visible. Without a running scan _cancel
        // is null and only the button state changes.
        StopEnabled = false;
    }

    [RelayCommand]
    void Close() => _view.Close();

    void Scan(Device device, Tally tally, CancellationTokenSource cancel)
    {
        // One buffer sized for a full run is reused by every read, including the block-by-block
        // retries.
        var   buffer   = new byte[BlocksPerRead * device.BlockSize];
        var   total    = Stopwatch.StartNew();
        long  lastShow = 0;
        ulong block    = 0;

        while(block < device.Blocks && !cancel.IsCancellationRequested)
        {
            // The last run is shorter: 1000 blocks are read as 256, 256, 256 and 232.
            uint count = (uint)Math.Min(BlocksPerRead, device.Blocks - block);

            // Every block of a successful run is placed in the bucket for the whole read's
            // duration, not a per-block time.
            if(device.Read(block, count, buffer, out TimeSpan duration))
                tally.Add(count, device.BlockSize, duration);
            else
            {
                // Tell the readable blocks of a failed read from the unreadable ones.
                for(ulong b = block; b < block + count; b++)
                    if(device.Read(b, 1, buffer, out duration))
                        tally.Add(1, device.BlockSize, duration);
                    else
                        tally.Unreadable++;
            }

            block        += count;
            // Elapsed is wall time including retries and overhead, while ReadTime is the sum of
            // the durations the device reports.
            tally.Elapsed =  total.Elapsed;

            // Throttles UI updates to at most one per 100 ms.
            if(total.ElapsedMilliseconds - lastShow < 100) continue;

            lastShow = total.ElapsedMilliseconds;
            // A copy, because the worker keeps changing the tally while the UI thread reads the
            // snapshot. done is captured for the same reason.
            Tally snapshot = tally.Copy();
            ulong done     = block;

            Dispatcher.UIThread.Post(() =>
            {
                // A late update must not overwrite the final results.
                if(_cancel != cancel) return;

                ProgressValue = done;
                ProgressText  = $"Reading block {done} of {device.Blocks}";
                ShowTally(snapshot);
            });
        }

        // Also sets the time when the loop never ran, for an empty device or a scan stopped before
        // its first read.
        tally.Elapsed = total.Elapsed;
    }

    void ShowTally(Tally tally)
    {
        SectorsUnder3Ms = string.Format(Localization.Core._0_sectors_took_less_than_3_ms, tally.Buckets[0]);
        SectorsUnder10Ms = string.Format(Localization.Core._0_sectors_took_less_than_10_ms_but_more_than_3_ms, tally.Buckets[1]);
        SectorsUnder50Ms = string.Format(Localization.Core._0_sectors_took_less_than_50_ms_but_more_than_10_ms, tally.Buckets[2]);
        SectorsUnder150Ms = string.Format(Localization.Core._0_sectors_took_less_than_150_ms_but_more_than_50_ms, tally.Buckets[3]);
        SectorsUnder500Ms = string.Format(Localization.Core._0_sectors_took_less_than_500_ms_but_more_than_150_ms, tally.Buckets[4]);
        SectorsOver500Ms = string.Format(Localization.Core._0_sectors_took_more_than_500_ms, tally.Buckets[5]);

        UnreadableSectors = tally.Unreadable > 0 ? string.Format(Localization.Core._0_sectors_could_not_be_read, tally.Unreadable)
                                : null;

        // Both sums must be positive, so the speed divisions below never divide by zero.
        bool timed = tally.Bytes > 0 && tally.ReadTime > TimeSpan.Zero;

        TotalTime = timed
                        ? string.Format(Localization.Core.Took_a_total_of_0_1_processing_commands,
                                        tally.Elapsed.TotalSeconds.ToString("F3"),
                                        tally.ReadTime.TotalSeconds.ToString("F3"))
                        : null;

        // Average speed is bytes over summed read time: 104857600 bytes read in 2 s give 50.00
        // MiB/s.
        AvgSpeed = timed ? string.Format(Localization.Core.Average_speed_0, Speed(tally.Bytes / tally.ReadTime.TotalSeconds)) : null;
        MaxSpeed = timed ? string.Format(Localization.Core.Fastest_speed_burst_0, Speed(tally.MaxSpeed)) : null;
        MinSpeed = timed ? string.Format(Localization.Core.Slowest_speed_burst_0, Speed(tally.MinSpeed)) : null;
    }

    /// <summary>
    /// 1048576 bytes are one MiB.
    /// </summary>
    static string Speed(double bytesPerSecond) => $"{bytesPerSecond / 1048576:F2} MiB/s";

    /// <summary>What a scan has counted so far.</summary>
    sealed class Tally
    {
        /// <summary>Blocks read in under 3, 10, 50, 150, 500 ms and in more.</summary>
        public ulong[]  Buckets = new ulong[6];
        public ulong    Bytes;
        public TimeSpan Elapsed;
        public double   MaxSpeed;
        public double   MinSpeed = double.MaxValue;
        public TimeSpan ReadTime;
        public ulong    Unreadable;

        /// <summary>
        /// Upper limits for the first five buckets, in milliseconds; times at or above 500 ms fall
        /// into the sixth bucket.
        /// </summary>
        static readonly double[] Limits = [3, 10, 50, 150, 500];

        public void Add(uint blocks, uint blockSize, TimeSpan duration)
        {
            // Finds the first limit above the duration: 7 ms gives index 1 (under 10 ms), and
            // exactly 3 ms also gives index 1, because the test is strictly below. Durations of
            // 500 ms or more give -1 and go to bucket 5.
            int bucket = Array.FindIndex(Limits, limit => duration.TotalMilliseconds < limit);
            Buckets[bucket < 0 ? 5 : bucket] += blocks;
            Bytes                            += (ulong)blocks * blockSize;
            ReadTime                         += duration;

            // Reads with no positive duration are counted but give no speed. MinSpeed starts at
            // double.MaxValue, so the first timed read sets it.
            if(duration <= TimeSpan.Zero) return;

            // Speed of one read, or one burst: 256 blocks of 512 bytes in 0.01 s give 13107200
            // B/s, about 12.50 MiB/s.
            double speed = blocks * blockSize / duration.TotalSeconds;
            MaxSpeed = Math.Max(MaxSpeed, speed);
            MinSpeed = Math.Min(MinSpeed, speed);
        }

        public Tally Copy()
        {
            // MemberwiseClone copies the scalar fields, but the copy would share the Buckets array
            // that the worker keeps updating, so the array is cloned separately.
            var copy = (Tally)MemberwiseClone();
            copy.Buckets = (ulong[])Buckets.Clone();

            return copy;
        }
    }
}
