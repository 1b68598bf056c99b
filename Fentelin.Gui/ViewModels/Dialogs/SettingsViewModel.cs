/*
 * Edits the user's consent to device reports and statistics through bindable checkbox fields. The
 * constructor copies the current settings into those fields, and the view changes only the fields.
 * Save builds a whole new settings object from them and installs it. Cancel only closes the
 * dialog, so the current settings object is never touched unless Save runs.
 */
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Settings;

namespace Fentelin.Gui.ViewModels.Dialogs;

/// <summary>Shows the saved settings; Save writes them to the settings file, Cancel leaves it as it was.</summary>
public sealed partial class SettingsViewModel : ObservableObject
{
    /// <summary>
    /// The dialog window, which both commands close.
    /// </summary>
    readonly Window _view;

    [ObservableProperty] bool _commandStatsChecked;
    [ObservableProperty] bool _deviceStatsChecked;
    [ObservableProperty] bool _filesystemStatsChecked;
    [ObservableProperty] bool _filterStatsChecked;
    [ObservableProperty] bool _mediaImageStatsChecked;
    [ObservableProperty] bool _mediaScanStatsChecked;
    [ObservableProperty] bool _mediaStatsChecked;
    [ObservableProperty] bool _partitionStatsChecked;
    [ObservableProperty] bool _saveReportsGloballyChecked;
    [ObservableProperty] bool _saveStatsChecked;
    [ObservableProperty] bool _shareReportsChecked;
    [ObservableProperty] bool _shareStatsChecked;
    /// <summary>
    /// Index 0 is the GDPR tab and index 1 is the reports tab. The constructor chooses between
    /// them.
    /// </summary>
    [ObservableProperty] int  _tabControlSelectedIndex;
    [ObservableProperty] bool _verifyStatsChecked;

    /// <param name="view">The dialog, closed by Save and Cancel.</param>
    /// <param name="gdprChange">True when the user must give consent: the GDPR tab is shown and selected.</param>
    public SettingsViewModel(Window view, bool gdprChange)
    {
        _view       = view;
        GdprVisible = gdprChange;

        // The GDPR tab is the first; when it is hidden the reports tab opens.
        TabControlSelectedIndex = gdprChange ? 0 : 1;

        // Read once here. If Current changes while the dialog is open, the checkboxes don't show
        // it.
        DicSettings settings = Settings.Settings.Current;
        SaveReportsGloballyChecked = settings.SaveReportsGlobally;
        ShareReportsChecked        = settings.ShareReports;

        // With statistics off, ticking "Save statistics" again offers every kind ticked, as the first run does.
        StatsSettings stats = settings.Stats ?? Settings.Settings.Defaults().Stats!;

        // The master box follows whether a Stats block exists, not what it holds. With Stats null
        // it is unticked, while the kind boxes still show the defaults' values.
        SaveStatsChecked       = settings.Stats != null;
        ShareStatsChecked      = stats.ShareStats;
        CommandStatsChecked    = stats.CommandStats;
        DeviceStatsChecked     = stats.DeviceStats;
        FilesystemStatsChecked = stats.FilesystemStats;
        FilterStatsChecked     = stats.FilterStats;
        MediaImageStatsChecked = stats.MediaImageStats;
        MediaScanStatsChecked  = stats.MediaScanStats;
        PartitionStatsChecked  = stats.PartitionStats;
        MediaStatsChecked      = stats.MediaStats;
        VerifyStatsChecked     = stats.VerifyStats;
    }

    public bool GdprVisible { get; }

    public string Title       => "Settings";
    public string GdprLabel   => "GDPR";
    public string GdprText1   => "This program can record statistics of its use and save device reports on this computer.";
    public string GdprText2   => "Nothing is recorded or shared unless you allow it in the next tabs.";
    public string GdprText3   => "You can change these choices at any time from the Settings menu.";
    public string ReportsLabel => "Reports";

    public string ReportsGloballyText => "Device reports can be saved in a folder of this computer for every user.";

    public string SaveReportsGloballyText => "Save reports globally";
    public string ReportsText             => "Device reports can be shared to help others use their devices.";
    public string ShareReportsText        => "Share your device reports";
    public string StatisticsLabel         => "Statistics";

    public string StatisticsText => "The program can record what you use it for: commands, images, media and more.";

    public string SaveStatsText       => "Save statistics";
    public string ShareStatsText      => "Share your statistics anonymously";
    public string CommandStatsText    => "Gather statistics about command usage";
    public string DeviceStatsText     => "Gather statistics about found devices";
    public string FilesystemStatsText => "Gather statistics about found filesystems";
    public string FilterStatsText     => "Gather statistics about found file filters";
    public string MediaImageStatsText => "Gather statistics about found media image formats";
    public string MediaScanStatsText  => "Gather statistics about scanned media";
    public string PartitionStatsText  => "Gather statistics about found partitioning schemes";
    public string MediaStatsText      => "Gather statistics about media types";
    public string VerifyStatsText     => "Gather statistics about media image verifications";
    public string SaveLabel           => "Save";
    public string CancelLabel         => "Cancel";

    /// <summary>Writes the ticked settings, with the program's consent level, to the settings file and closes.</summary>
    [RelayCommand]
    void Save()
    {
        // A new object replaces Current instead of editing it. EnableDecryption and BenchmarkStats
        // have no checkbox here, so they are copied from the current settings to keep saving from
        // resetting them; BenchmarkStats falls back to false when there was no Stats block.
        // GdprCompliance always takes the program's GdprLevel, whatever it held before. When Save
        // statistics is unticked, Stats becomes null and every kind box is dropped, so reopening
        // the dialog shows the defaults again through the constructor's fallback.
        Settings.Settings.Current = new DicSettings
        {
            EnableDecryption    = Settings.Settings.Current.EnableDecryption,
            GdprCompliance      = Settings.Settings.GdprLevel,
            SaveReportsGlobally = SaveReportsGloballyChecked,
            ShareReports        = ShareReportsChecked,
            Stats = SaveStatsChecked
                        ? new StatsSettings
                        {
                            BenchmarkStats  = Settings.Settings.Current.Stats?.BenchmarkStats ?? false,
                            ShareStats      = ShareStatsChecked,
                            CommandStats    = CommandStatsChecked,
                            DeviceStats     = DeviceStatsChecked,
                            FilesystemStats = FilesystemStatsChecked,
                            FilterStats     = FilterStatsChecked,
                            MediaImageStats = MediaImageStatsChecked,
                            MediaScanStats  = MediaScanStatsChecked,
                            PartitionStats  = PartitionStatsChecked,
                            MediaStats      = MediaStatsChecked,
                            VerifyStats     = VerifyStatsChecked
                        }
                        : null
        };

        // Current is already replaced when this runs, and the window closes only after it returns.
        Settings.Settings.SaveSettings();
        _view.Close();
    }

    /// <summary>
    /// Closing without saving throws away the edits, because they lived only in this view model's
    /// fields.
    /// </summary>
    [RelayCommand]
    void Cancel() => _view.Close();
}
