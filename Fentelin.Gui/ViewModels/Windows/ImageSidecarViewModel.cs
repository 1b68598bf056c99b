/*
 * Lets the user pick a destination file, which defaults to the image's path with a .metadata.json
 * extension. Start then computes every checksum type over the media and its tracks on a worker
 * thread, posting sector progress to the UI thread, and writes an indented JSON document of the
 * image's information, checksums, tracks and readable media tags. The last status reports the
 * written path, the write error or a stop. _cancel holds the token source that Stop cancels.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Windows;

/// <summary>Writes a JSON file describing the image: its information, checksums, tracks and media tags.</summary>
public sealed partial class ImageSidecarViewModel : ObservableObject
{
    readonly IMediaImage     _image;
    readonly string          _imagePath;
    readonly Window          _view;
    CancellationTokenSource? _cancel;

    [ObservableProperty] string _destinationText;
    [ObservableProperty] bool _destinationEnabled = true;
    [ObservableProperty] bool _progressVisible;
    [ObservableProperty] bool _progress1Visible;
    [ObservableProperty] string _statusText = "";
    [ObservableProperty] bool _statusVisible;
    [ObservableProperty] string _progressText = "";
    [ObservableProperty] double _progressMaxValue;
    [ObservableProperty] double _progressValue;
    [ObservableProperty] bool _progressIndeterminate;
    [ObservableProperty] bool _startVisible = true;
    [ObservableProperty] bool _closeVisible = true;
    [ObservableProperty] bool _stopVisible;
    [ObservableProperty] bool _stopEnabled = true;

    public ImageSidecarViewModel(IMediaImage image, string imagePath, Window view)
    {
        _image           = image;
        _imagePath       = imagePath;
        _view            = view;
        // ChangeExtension replaces only the last extension, so "disc.iso" becomes
        // "disc.metadata.json".
        _destinationText = Path.ChangeExtension(imagePath, ".metadata.json");
    }

    public string Title                  => "Create sidecar";
    public string DestinationFileLabel   => "Destination file";
    public string ChooseLabel            => "Choose...";
    public bool   Progress2Visible       => false;
    public string Progress2Text          => "";
    public double Progress2MaxValue      => 0;
    public double Progress2Value         => 0;
    public bool   Progress2Indeterminate => false;
    public string StartLabel             => "Start";
    public string CloseLabel             => "Close";
    public string StopLabel              => "Stop";

    [RelayCommand]
    async Task Destination()
    {
        // A null path leaves the current destination in place.
        string? path = await FileDialogs.SaveFilePath(_view, "json");

        if(path != null) DestinationText = path;
    }

    /// <summary>Computes the checksums and writes the file, to the end or until stopped.</summary>
    [RelayCommand]
    async Task Start()
    {
        Statistics.AddCommand("create-sidecar");

        // Captured once, and the destination box is disabled below, so the file written is the one
        // shown at Start.
        string destination = DestinationText;
        ulong  total       = _image.Info.Sectors;
        var    cancel      = new CancellationTokenSource();
        string? error     = null;
        _cancel = cancel;

        DestinationEnabled = false;
        StartVisible       = false;
        CloseVisible       = false;
        StopVisible        = true;
        ProgressVisible    = true;
        Progress1Visible   = true;
        StatusVisible      = true;
        StatusText         = "Hashing image...";
        ProgressMaxValue   = total;

        bool written = await Task.Run(() =>
        {
            // Images without a track list pass an empty one. A null result ends the work without
            // writing, and because error stays null the status then reads "Stopped.".
            ImageChecksums? sums = ImageChecksums.Compute(_image, ChecksumTypes.All, true, _image.Tracks ?? [],
                                                          cancel.Token, done => Dispatcher.UIThread.Post(() =>
                                                          {
                                                              ProgressValue = done;
                                                              ProgressText  = $"Hashing sector {done} of {total}";
                                                          }));

            if(sums == null) return false;

            // Posted because this lambda runs on the worker thread, where bound properties must
            // not be set.
            Dispatcher.UIThread.Post(() => StatusText = Localization.Core.Writing_metadata_sidecar);

            // An anonymous object whose member names become the JSON keys, so members taken
            // directly from Info keep their own names. Enums are written with ToString so the file
            // holds their names instead of numbers.
            var sidecar = new
            {
                File       = Path.GetFileName(_imagePath),
                Format     = _image.Name,
                _image.Info.ImageSize,
                MediaType  = _image.Info.MediaType.ToString(),
                _image.Info.Sectors,
                _image.Info.SectorSize,
                Checksums  = sums.Media,
                Tracks = sums.Tracks.Select(t => new
                {
                    t.Track.Sequence,
                    t.Track.Session,
                    Type = t.Track.Type.ToString(),
                    t.Track.StartSector,
                    t.Track.EndSector,
                    t.Track.BytesPerSector,
                    t.Track.RawBytesPerSector,
                    Checksums = t.Values
                }),
                MediaTags = _image.Info.ReadableMediaTags.Select(tag => new
                {
                    Type = tag.ToString(),
                    Size = _image.ReadMediaTag(tag)?.Length
                })
            };

            try
            {
                File.WriteAllText(destination, JsonSerializer.Serialize(sidecar, new JsonSerializerOptions
                {
                    WriteIndented = true,
                    Encoder       = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
                }));
            }
            catch(Exception e) when(e is IOException or UnauthorizedAccessException)
            {
                error = e.Message;

                return false;
            }

            return true;
        });

        // Queued behind the status and progress the work has posted, so none of it lands on the final state.
        await Dispatcher.UIThread.InvokeAsync(() => {});

        // A successful write wins, then a write error, and otherwise the run was stopped.
        StatusText         = written ? "Sidecar written to " + destination : error ?? "Stopped.";
        Progress1Visible   = false;
        StopVisible        = false;
        CloseVisible       = true;
        // Start comes back even after success, so the sidecar can be written again, for example to
        // another destination.
        StartVisible       = true;
        DestinationEnabled = true;
    }

    [RelayCommand]
    void Close() => _view.Close();

    /// <summary>Stops the running work.</summary>
    [RelayCommand]
    public void Stop() => _cancel?.Cancel();
}
