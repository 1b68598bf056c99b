/*
 * Offers two checks, each enabled only if the image supports it: the format's own check of its
 * contents, and a per-sector check of every address. Start runs them in that order on worker
 * threads. The first bar counts the two steps, and the second counts sectors, with progress posted
 * every 256 sectors. Sectors that fail or have no check data are collected into lists, which are
 * shown with totals and recorded in Statistics only when the sector pass reaches the end. Stop
 * cancels the token in _cancel, which only the sector loop tests.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Windows;

/// <summary>A sector listed by its address.</summary>
public sealed record SectorAddress(ulong Lba);

/// <summary>Verifies the image's own checksums and its sectors' check data, where the format can.</summary>
public sealed partial class ImageVerifyViewModel : ObservableObject
{
    readonly IMediaImage     _image;
    readonly Window          _view;
    CancellationTokenSource? _cancel;

    [ObservableProperty] bool _optionsVisible = true;
    [ObservableProperty] bool _verifyImageChecked;
    [ObservableProperty] bool _verifySectorsChecked;
    [ObservableProperty] bool _resultsVisible;
    [ObservableProperty] bool _sectorErrorsVisible;
    [ObservableProperty] bool _sectorsUnknownsVisible;
    [ObservableProperty] IReadOnlyList<SectorAddress> _errorList = [];
    [ObservableProperty] IReadOnlyList<SectorAddress> _unknownList = [];
    [ObservableProperty] bool _sectorSummaryVisible;
    [ObservableProperty] string _imageResultText = "";
    [ObservableProperty] bool _imageResultVisible;
    [ObservableProperty] bool _sectorsErrorsAllVisible;
    [ObservableProperty] bool _sectorsUnknownAllVisible;
    [ObservableProperty] string _totalSectorsText = "";
    [ObservableProperty] string _totalSectorErrorsText = "";
    [ObservableProperty] string _totalSectorUnknownsText = "";
    [ObservableProperty] string _totalSectorErrorsUnknownsText = "";
    [ObservableProperty] bool _progressVisible;
    [ObservableProperty] string _progressText = "";
    [ObservableProperty] bool _progressIndeterminate;
    [ObservableProperty] double _progressValue;
    [ObservableProperty] string _progress2Text = "";
    [ObservableProperty] double _progress2MaxValue;
    [ObservableProperty] double _progress2Value;
    [ObservableProperty] bool _progress2Visible;
    [ObservableProperty] bool _startVisible = true;
    [ObservableProperty] bool _closeVisible = true;
    [ObservableProperty] bool _stopVisible;
    [ObservableProperty] bool _stopEnabled = true;

    public ImageVerifyViewModel(IMediaImage image, Window view)
    {
        _image               = image;
        _view                = view;
        // The format's own check is run here once, and a null result marks the format as unable to
        // verify itself, so the option stays disabled and unchecked.
        VerifyImageEnabled   = image.VerifyMediaImage() != null;
        VerifySectorsEnabled = image.CanVerifySectors;
        VerifyImageChecked   = VerifyImageEnabled;
        VerifySectorsChecked = VerifySectorsEnabled;
    }

    public string Title                  => "Verify image";
    public bool   VerifyImageEnabled     { get; }
    public string VerifyImageLabel       => "Verify media image if supported.";
    public bool   VerifySectorsEnabled   { get; }
    public bool   VerifySectorsVisible   => true;
    public string VerifySectorsLabel     => "Verify all sectors if supported.";
    public string SectorErrorsText       => "LBAs with error:";
    public string SectorsUnknownsText    => "LBAs without checksum:";
    public string LBALabel               => "LBA";
    public string SectorsErrorsAllText   => "All sectors contain errors";
    public string SectorsUnknownAllText  => "All sectors are unknown";
    /// <summary>
    /// Two steps: the image check, then the sector pass, which ProgressValue = 1 marks the start
    /// of.
    /// </summary>
    public double ProgressMaxValue       => 2;
    public bool   Progress2Indeterminate => false;
    public string StartLabel             => "Start";
    public string CloseLabel             => "Close";
    public string StopLabel              => "Stop";

    /// <summary>Runs the verification to the end (or until stopped) and shows it.</summary>
    [RelayCommand]
    async Task Start()
    {
        Statistics.AddCommand("verify");

        // An option counts only if it is both checked and supported.
        bool  image   = VerifyImageChecked && VerifyImageEnabled;
        bool  sectors = VerifySectorsChecked && VerifySectorsEnabled;
        ulong total   = _image.Info.Sectors;
        var   cancel  = new CancellationTokenSource();
        _cancel = cancel;

        OptionsVisible        = false;
        ResultsVisible        = false;
        StartVisible          = false;
        CloseVisible          = false;
        StopVisible           = true;
        ProgressVisible       = true;
        Progress2Visible      = sectors;
        Progress2MaxValue     = total;
        ProgressIndeterminate = true;
        ProgressText          = "Checking media image...";

        // Null means the check was not run. The call takes no token, so Stop has no effect until
        // it returns.
        bool? imageResult = image ? await Task.Run(_image.VerifyMediaImage) : null;

        ProgressIndeterminate = false;
        ProgressValue         = 1;
        ProgressText          = "Checking sectors...";

        var failing = new List<SectorAddress>();
        var unknown = new List<SectorAddress>();

        // When the sector check isn't chosen, the pass counts as done without running.
        bool done = !sectors || await Task.Run(() =>
        {
            for(ulong lba = 0; lba < total; lba++)
            {
                // Tested before every sector. A stop returns false, and the partly filled lists
                // are then never shown.
                if(cancel.Token.IsCancellationRequested) return false;

                // A true result is a good sector and is not recorded.
                switch(_image.VerifySector(lba))
                {
                    case false:
                        failing.Add(new SectorAddress(lba));

                        break;
                    case null:
                        unknown.Add(new SectorAddress(lba));

                        break;
                }

                // Progress is posted every 256 sectors and on the last one: for 1000 sectors it
                // shows 256, 512, 768 and 1000.
                if(lba % 256 != 255 && lba != total - 1) continue;

                // A fresh local per iteration, because the posted lambda runs later and the shared
                // loop variable would by then have moved on.
                ulong verified = lba + 1;
                Dispatcher.UIThread.Post(() =>
                {
                    Progress2Value = verified;
                    Progress2Text  = $"Checking sector {verified} of {total}";
                });
            }

            return true;
        });

        if(imageResult != null)
            ImageResultText = imageResult == true ? "Disc image checksums are correct"
                                  : "Disc image checksums are incorrect";

        ImageResultVisible = imageResult != null;

        if(sectors && done)
        {
            ErrorList                     = failing;
            UnknownList                   = unknown;
            // The "all" flags need a non-empty list, so an image with no sectors is never reported
            // as all errors or all unknown. When one is set, the matching address list is hidden
            // instead.
            SectorsErrorsAllVisible       = failing.Count > 0 && (ulong)failing.Count == total;
            SectorsUnknownAllVisible      = unknown.Count > 0 && (ulong)unknown.Count == total;
            SectorErrorsVisible           = failing.Count > 0 && !SectorsErrorsAllVisible;
            SectorsUnknownsVisible        = unknown.Count > 0 && !SectorsUnknownAllVisible;
            TotalSectorsText              = $"Total sectors........... {total}";
            TotalSectorErrorsText         = $"Total errors............ {failing.Count}";
            TotalSectorUnknownsText       = $"Total unknowns.......... {unknown.Count}";
            TotalSectorErrorsUnknownsText = $"Total errors+unknowns... {failing.Count + unknown.Count}";

            // Recorded only for a pass that checked every sector.
            Statistics.AddVerify(new()
            {
                ["Verified sectors"] = total,
                ["Failing sectors"]  = (ulong)failing.Count,
                ["Unknown sectors"]  = (ulong)unknown.Count
            });
        }

        // The results appear if either check produced something; a stopped sector pass still shows
        // the image result.
        SectorSummaryVisible = imageResult != null || (sectors && done);
        ResultsVisible       = SectorSummaryVisible;
        ProgressVisible      = false;
        StopVisible          = false;
        CloseVisible         = true;
        // done is also true when no sector pass was chosen, so then only Close remains.
        StartVisible         = !done;
        OptionsVisible       = !done;
    }

    [RelayCommand]
    void Close() => _view.Close();

    [RelayCommand]
    public void Stop() => _cancel?.Cancel();
}
