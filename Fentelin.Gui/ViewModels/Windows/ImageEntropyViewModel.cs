/*
 * Lets the user choose whole-disc entropy, per-track entropy and unique-sector counting, then
 * reads every sector of the image on a worker thread through SectorReader.ReadAll. Each piece read
 * goes into one media-wide Tally and into one Tally per chosen track, which SectorReader.InTrack
 * narrows it for. Sector progress is posted back to the UI thread, and the observable flags switch
 * the window between its options, progress and results views. Only a run that finishes fills
 * TrackEntropy and the media texts. Stop cancels the token source stored in _cancel by the latest
 * Start.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Hashing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Windows;

/// <summary>One track's entropy and, when counted, its unique sectors.</summary>
public sealed record TrackEntropyRow(uint Track, double Entropy, ulong? UniqueSectors);

/// <summary>Computes the Shannon entropy and the unique sectors of the media and of each track.</summary>
public sealed partial class ImageEntropyViewModel : ObservableObject
{
    readonly IMediaImage     _image;
    readonly Window          _view;
    CancellationTokenSource? _cancel;

    [ObservableProperty] bool _optionsVisible = true;
    [ObservableProperty] bool _duplicatedSectorsChecked = true;
    [ObservableProperty] bool _separatedTracksEnabled;
    [ObservableProperty] bool _separatedTracksChecked;
    [ObservableProperty] bool _wholeDiscChecked = true;
    [ObservableProperty] bool _resultsVisible;
    [ObservableProperty] string _mediaEntropyText = "";
    [ObservableProperty] bool _mediaEntropyVisible;
    [ObservableProperty] string _mediaUniqueSectorsText = "";
    [ObservableProperty] bool _mediaUniqueSectorsVisible;
    [ObservableProperty] bool _progressVisible;
    [ObservableProperty] string _progressText = "";
    [ObservableProperty] double _progressMax;
    [ObservableProperty] double _progressValue;
    [ObservableProperty] string _progress2Text = "";
    [ObservableProperty] double _progress2Max;
    [ObservableProperty] double _progress2Value;
    [ObservableProperty] bool _startVisible = true;
    [ObservableProperty] bool _closeVisible = true;
    [ObservableProperty] bool _stopVisible;

    public ImageEntropyViewModel(IMediaImage image, Window view)
    {
        _image                 = image;
        _view                  = view;
        // The per-track options exist only when the image lists at least one track; a null Tracks
        // counts as none.
        SeparatedTracksVisible = image.Tracks is { Count: > 0 };
        SeparatedTracksEnabled = SeparatedTracksVisible;
        SeparatedTracksChecked = SeparatedTracksVisible;
    }

    public string Title                    => "Calculating entropy";
    public bool   DuplicatedSectorsEnabled => true;
    public string DuplicatedSectorsLabel   => "Counts the sectors whose data is unique.";
    public bool   SeparatedTracksVisible { get; }
    public string SeparatedTracksLabel   => "Calculates entropy for each track separately.";
    public bool   WholeDiscEnabled       => SeparatedTracksVisible;
    public bool   WholeDiscVisible       => SeparatedTracksVisible;
    public string WholeDiscLabel         => "Calculates entropy for the whole disc.";
    public string TrackEntropyLabel      => "Track entropy";
    public string TrackLabel             => Localization.Core.Title_Track;
    public string EntropyLabel           => "Entropy";
    public string UniqueSectorsLabel     => "Unique sectors";
    public bool   Progress1Visible       => true;
    public bool   Progress2Visible       => SeparatedTracksVisible;
    public bool   ProgressIndeterminate  => false;
    public bool   Progress2Indeterminate => false;
    public string StartLabel             => "Start";
    public string CloseLabel             => "Close";
    public string StopLabel              => "Stop";

    public ObservableCollection<TrackEntropyRow> TrackEntropy { get; } = [];

    /// <summary>Counts the bytes and, when asked, the distinct sectors of a run of data.</summary>
    sealed class Tally(bool unique)
    {
        /// <summary>
        /// One counter per possible byte value, indexed directly by the byte, so every byte seen is
        /// counted without any lookup.
        /// </summary>
        readonly ulong[]           _counts  = new ulong[256];
        /// <summary>
        /// Null when unique counting is off, so Add skips hashing and Unique reports null rather
        /// than zero.
        /// </summary>
        readonly HashSet<UInt128>? _sectors = unique ? [] : null;

        public void Add(byte[] data, uint sectorSize)
        {
            foreach(byte b in data) _counts[b]++;

            if(_sectors == null) return;

            // Each sectorSize-byte slice is hashed to 128 bits, and identical sectors give
            // identical hashes that the set keeps once, so its Count is the number of distinct
            // sectors. The data must hold whole sectors, or the last slice runs past its end.
            for(int i = 0; i < data.Length; i += (int)sectorSize)
                _sectors.Add(XxHash128.HashToUInt128(data.AsSpan(i, (int)sectorSize)));
        }

        /// <summary>Shannon entropy in bits per byte.</summary>
        public double Entropy
        {
            get
            {
                // Sum of p·log2(1/p) over the byte values seen, where p = count / total. If half
                // the bytes are 0x00 and half are 0xFF, this gives 0.5·1 + 0.5·1 = 1 bit. The
                // result lies between 0 and 8, and with no data it is 0.
                double total = _counts.Sum(c => (double)c);

                return _counts.Where(c => c > 0).Sum(c => c / total * Math.Log2(total / c));
            }
        }

        public ulong? Unique => (ulong?)_sectors?.Count;
    }

    /// <summary>Runs the calculation to the end (or until stopped) and shows it.</summary>
    [RelayCommand]
    async Task Start()
    {
        Statistics.AddCommand("entropy");

        // The options are read once here, so changing them during the run has no effect. Without a
        // track list, whole-disc entropy is the only result and is always computed.
        bool        unique = DuplicatedSectorsChecked;
        bool        whole  = !SeparatedTracksVisible || WholeDiscChecked;
        List<Track> tracks = SeparatedTracksVisible && SeparatedTracksChecked ? _image.Tracks! : [];
        uint        size   = _image.Info.SectorSize;
        ulong       total  = _image.Info.Sectors;
        var         cancel = new CancellationTokenSource();
        _cancel = cancel;

        TrackEntropy.Clear();
        OptionsVisible  = false;
        ResultsVisible  = false;
        StartVisible    = false;
        CloseVisible    = false;
        StopVisible     = true;
        ProgressVisible = true;
        ProgressMax     = total;
        Progress2Max    = tracks.Count;

        // A null media tally means whole-disc results are skipped. There is one per-track tally
        // for each track, in the same order as tracks.
        Tally?  media    = whole ? new Tally(unique) : null;
        Tally[] perTrack = tracks.Select(_ => new Tally(unique)).ToArray();

        // Both tally callbacks run on the worker thread, and the tallies are read only after the
        // await. The progress callback's UI work is posted to the UI thread. ReadAll's result is
        // treated as whether the read ran to the end.
        bool done = await Task.Run(() => SectorReader.ReadAll(_image, cancel.Token, (first, piece) =>
        {
            media?.Add(piece, size);

            for(int i = 0; i < tracks.Count; i++)
                perTrack[i].Add(SectorReader.InTrack(piece, first, size, tracks[i]), size);
        }, sectors => Dispatcher.UIThread.Post(() =>
        {
            // Finds the first track ending at or after the last sector read, which is the track
            // being read when tracks are in order. With tracks ending at 999 and 1999 and sectors
            // = 1500, index 1 is found and the second bar shows 2. It is -1 past all tracks, or
            // when no tracks were chosen, which leaves the track text blank.
            int track = tracks.FindIndex(t => t.EndSector >= sectors - 1);
            ProgressValue  = sectors;
            ProgressText   = $"Entropying sector {sectors} of {total}";
            Progress2Value = track + 1;
            Progress2Text  = track < 0 ? "" : $"Entropying track {tracks[track].Sequence}";
        })));

        // A stopped run leaves TrackEntropy empty and the media texts unchanged.
        if(done)
        {
            for(int i = 0; i < tracks.Count; i++)
                TrackEntropy.Add(new TrackEntropyRow(tracks[i].Sequence, perTrack[i].Entropy, perTrack[i].Unique));

            if(media != null)
            {
                MediaEntropyText = $"Entropy for disk is {media.Entropy:F4}.";

                if(media.Unique is {} count)
                    MediaUniqueSectorsText = $"Disk has {count} unique sectors ({(double)count / total:P3})";
            }
        }

        MediaEntropyVisible       = done && media != null;
        // The unique line is shown only with the whole-disc result and only when counting was
        // chosen.
        MediaUniqueSectorsVisible = MediaEntropyVisible && unique;
        // The view shows the track results only while this is on; the options are hidden by now.
        SeparatedTracksEnabled = done ? TrackEntropy.Count > 0 : SeparatedTracksVisible;
        ResultsVisible         = done;
        OptionsVisible         = !done;
        ProgressVisible        = false;
        StopVisible            = false;
        CloseVisible           = true;
        // After a finished run only Close remains. After a stop, the options and Start come back
        // for another run.
        StartVisible           = !done;
    }

    [RelayCommand]
    void Close() => _view.Close();

    /// <summary>
    /// Before any run _cancel is null and nothing happens.
    /// </summary>
    [RelayCommand]
    public void Stop() => _cancel?.Cancel();
}
