/*
 * Drives the checksum window. Checkboxes choose the algorithms and whether to hash the whole
 * media, each track, or both. Start turns the ticks into a ChecksumTypes mask and runs
 * ImageChecksums.Compute on a worker thread, keeping the token source in _cancel so Stop can
 * cancel the run. The worker reports progress through Progress, which posts to the UI thread and
 * moves a sector bar and a track bar. When the result is null, the options are re-enabled so Start
 * can be pressed again. When there is a result, Start is hidden and only Close is left.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Windows;

/// <summary>One checksum of one track.</summary>
public sealed record TrackChecksum(uint Track, string Algorithm, string Value);

/// <summary>Computes the ticked checksums of the whole media and of each track.</summary>
public sealed partial class ImageChecksumViewModel : ObservableObject
{
    readonly IMediaImage     _image;
    readonly Window          _view;
    /// <summary>
    /// Replaced at every Start, so Stop cancels whichever run started last.
    /// </summary>
    CancellationTokenSource? _cancel;

    [ObservableProperty] bool _optionsEnabled = true;
    [ObservableProperty] bool _checksumMediaChecked = true;
    [ObservableProperty] bool _checksumTracksChecked = true;
    [ObservableProperty] bool _adler32Checked = true;
    [ObservableProperty] bool _crc16Checked = true;
    [ObservableProperty] bool _crc32Checked = true;
    [ObservableProperty] bool _crc64Checked = true;
    [ObservableProperty] bool _fletcher16Checked = true;
    [ObservableProperty] bool _fletcher32Checked = true;
    [ObservableProperty] bool _md5Checked = true;
    [ObservableProperty] bool _sha1Checked = true;
    [ObservableProperty] bool _sha256Checked = true;
    [ObservableProperty] bool _sha384Checked = true;
    [ObservableProperty] bool _sha512Checked = true;
    [ObservableProperty] bool _spamsumChecked = true;
    [ObservableProperty] bool _resultsVisible;
    [ObservableProperty] bool _trackChecksumsVisible;
    [ObservableProperty] bool _mediaChecksumsVisible;
    [ObservableProperty] bool _progressVisible;
    [ObservableProperty] string _progressText = "";
    [ObservableProperty] double _progressMax;
    [ObservableProperty] double _progressValue;
    [ObservableProperty] string _progress2Text = "";
    [ObservableProperty] double _progress2Max;
    [ObservableProperty] double _progress2Value;
    [ObservableProperty] bool _startCommandVisible = true;
    [ObservableProperty] bool _closeCommandVisible = true;
    [ObservableProperty] bool _stopCommandVisible;
    [ObservableProperty] bool _stopCommandEnabled = true;

    public ImageChecksumViewModel(IMediaImage image, Window view)
    {
        _image                = image;
        _view                 = view;
        // An image with a null or empty track list hides the per-track option. In that case Start
        // always hashes the whole media.
        ChecksumTracksVisible = image.Tracks is { Count: > 0 };
    }

    public string Title               => "Checksum media image";
    public bool   ChecksumTracksVisible { get; }
    public string ChecksumMediaLabel  => "Checksums the whole media";
    public string ChecksumTracksLabel => "Checksums each track separately";
    public string Adler32Label        => "Calculates Adler-32";
    public string Crc16Label          => "Calculates CRC16";
    public string Crc32Label          => "Calculates CRC32";
    public string Crc64Label          => "Calculates CRC64 (ECMA)";
    public string Fletcher16Label     => "Calculates Fletcher-16";
    public string Fletcher32Label     => "Calculates Fletcher-32";
    public string Md5Label            => "Calculates MD5";
    public string Sha1Label           => "Calculates SHA1";
    public string Sha256Label         => "Calculates SHA256";
    public string Sha384Label         => "Calculates SHA384";
    public string Sha512Label         => "Calculates SHA512";
    public string SpamSumLabel        => "Calculates SpamSum fuzzy hash";
    public string TrackChecksumsLabel => "Track checksums:";
    public string MediaChecksumsLabel => "Media checksums:";
    public string TrackLabel          => Localization.Core.Title_Track;
    public string AlgorithmsLabel     => "Algorithm";
    public string HashLabel           => "Hash";
    public string StartLabel          => "Start";
    public string CloseLabel          => "Close";
    public string StopLabel           => "Stop";
    public bool   Progress1Visible    => true;
    /// <summary>
    /// The track bar shows only when tracks can be hashed.
    /// </summary>
    public bool   Progress2Visible    => ChecksumTracksVisible;
    public bool   StartCommandEnabled => true;
    public bool   CloseCommandEnabled => true;

    public ObservableCollection<TrackChecksum> TrackChecksums { get; } = [];
    public ObservableCollection<ChecksumValue> MediaChecksums { get; } = [];

    /// <summary>Runs the checksums to the end (or until stopped) and shows them.</summary>
    [RelayCommand]
    async Task Start()
    {
        Statistics.AddCommand("checksum");

        // In the order of ChecksumTypes' bits.
        bool[] ticked =
        [
            Adler32Checked, Crc16Checked, Crc32Checked, Crc64Checked, Fletcher16Checked, Fletcher32Checked,
            Md5Checked, Sha1Checked, Sha256Checked, Sha384Checked, Sha512Checked, SpamsumChecked
        ];

        // Each ticked box at position i sets bit i. For example, ticking only Adler-32 (position
        // 0) and CRC32 (position 2) gives 1 + 4 = 5. Since every term is a distinct power of two,
        // summing them gives the same value as OR-ing them.
        var         types  = (ChecksumTypes)ticked.Select((tick, bit) => tick ? 1 << bit : 0).Sum();
        // When the track options are hidden, the media box is hidden too, so the whole media is
        // hashed whatever that box holds.
        bool        media  = !ChecksumTracksVisible || ChecksumMediaChecked;
        // Tracks is dereferenced only after ChecksumTracksVisible has shown it is non-null with at
        // least one entry. Otherwise an empty list asks for no track sums.
        List<Track> tracks = ChecksumTracksVisible && ChecksumTracksChecked ? _image.Tracks! : [];
        var         cancel = new CancellationTokenSource();
        _cancel = cancel;

        TrackChecksums.Clear();
        MediaChecksums.Clear();
        OptionsEnabled      = false;
        ResultsVisible      = false;
        StartCommandVisible = false;
        CloseCommandVisible = false;
        StopCommandVisible  = true;
        ProgressVisible     = true;
        // Progress reports sectors done, so the first bar spans the image's sector count. The
        // second bar counts tracks.
        ProgressMax         = _image.Info.Sectors;
        Progress2Max        = tracks.Count;

        ImageChecksums? result =
            await Task.Run(() => ImageChecksums.Compute(_image, types, media, tracks, cancel.Token, Progress));

        // With a null result both lists stay empty and the results panel stays hidden.
        if(result != null)
        {
            foreach(ChecksumValue value in result.Media) MediaChecksums.Add(value);

            // Each track's results are flattened into one row per track and algorithm, labelled
            // with the track's Sequence.
            foreach((Track track, List<ChecksumValue> values) in result.Tracks)
            foreach(ChecksumValue value in values)
                TrackChecksums.Add(new TrackChecksum(track.Sequence, value.Algorithm, value.Value));
        }

        MediaChecksumsVisible = MediaChecksums.Count > 0;
        TrackChecksumsVisible = TrackChecksums.Count > 0;
        ResultsVisible        = result != null;
        ProgressVisible       = false;
        StopCommandVisible    = false;
        CloseCommandVisible   = true;
        // Start comes back only after a null result, so a run that produced results can't be
        // started again in this window.
        StartCommandVisible   = result == null;
        OptionsEnabled        = result == null;
    }

    /// <summary>
    /// Called from the worker with the number of sectors hashed so far. The updates are posted so
    /// the properties change on the UI thread.
    /// </summary>
    void Progress(ulong done) => Dispatcher.UIThread.Post(() =>
    {
        List<Track> tracks = _image.Tracks ?? [];
        // The current track is the first whose EndSector reaches done - 1, the last sector hashed.
        // For example, with tracks ending at 99 and 199, done = 150 gives index 1, which the bar
        // shows as 2. When no track matches, the index is -1, so the bar shows 0 and the text is
        // empty.
        int         track  = tracks.FindIndex(t => t.EndSector >= done - 1);
        ProgressValue  = done;
        ProgressText   = $"Hashing sector {done} of {_image.Info.Sectors}";
        Progress2Value = track + 1;
        Progress2Text  = track < 0 ? "" : $"Hashing track {tracks[track].Sequence}";
    });

    [RelayCommand]
    void Close() => _view.Close();

    /// <summary>
    /// Does nothing before the first Start, because _cancel is null until then.
    /// </summary>
    [RelayCommand]
    public void Stop() => _cancel?.Cancel();
}
