/*
 * Drives the settings dialog headlessly and checks what it does to the settings store. Each test
 * sets up the shared static Settings.Settings state, either by deleting the settings file and
 * reloading or by assigning Current directly. It then opens a dialog bound to a view model,
 * changes checkboxes, and runs Save or Cancel. Finally it checks the JSON text on disk or the
 * reloaded Current. Because all tests use one file and one static Current, each test must reset
 * that state first.
 */
using System;
using System.IO;
using Avalonia.Headless.XUnit;
using Fentelin.Gui.ViewModels.Dialogs;
using Fentelin.Gui.Views.Dialogs;
using Fentelin.Settings;
using Xunit;

namespace Fentelin.Tests;

/// <summary>Job 1 and job 0's first-run rule: the settings dialog over the settings file.</summary>
public class SettingsTests
{
    /// <summary>
    /// Sets the view model as the DataContext and shows the dialog, so the headless window is live
    /// before any command runs; gdprChange goes straight to the view model.
    /// </summary>
    static (SettingsDialog, SettingsViewModel) Open(bool gdprChange)
    {
        var dialog = new SettingsDialog();
        var vm     = new SettingsViewModel(dialog, gdprChange);
        dialog.DataContext = vm;
        dialog.Show();

        return (dialog, vm);
    }

    [AvaloniaFact]
    public void Save_writes_the_ticked_settings_and_Cancel_writes_nothing()
    {
        // Deleting the file and then loading gives the defaults; FilesystemStats is never ticked
        // here, yet it must appear as true in the saved file.
        if(File.Exists(Settings.Settings.SettingsPath)) File.Delete(Settings.Settings.SettingsPath);
        Settings.Settings.LoadSettings();
        // Set on Current rather than through the dialog, and Save must still write it as true.
        Settings.Settings.Current.Stats!.BenchmarkStats = true;

        (_, SettingsViewModel vm) = Open(false);
        vm.ShareReportsChecked = true;
        vm.FilterStatsChecked  = false;
        vm.SaveCommand.Execute(null);

        string saved = File.ReadAllText(Settings.Settings.SettingsPath);
        Assert.Contains("\"ShareReports\": true", saved);
        Assert.Contains("\"FilterStats\": false", saved);
        Assert.Contains("\"FilesystemStats\": true", saved);
        Assert.Contains("\"BenchmarkStats\": true", saved);

        // Reloads before reopening, so the new dialog reads back what Save wrote.
        Settings.Settings.LoadSettings();
        (_, vm) = Open(false);
        Assert.True(vm.ShareReportsChecked);
        Assert.False(vm.FilterStatsChecked);
        vm.ShareReportsChecked = false;
        vm.SaveStatsChecked    = false;
        // Cancel after changing two boxes must leave the file byte-for-byte as saved.
        vm.CancelCommand.Execute(null);
        Assert.Equal(saved, File.ReadAllText(Settings.Settings.SettingsPath));

        (_, vm) = Open(false);
        // Saving with statistics off removes the whole Stats object: it is null after reload and
        // the file has no "Stats" text.
        vm.SaveStatsChecked = false;
        vm.SaveCommand.Execute(null);
        Settings.Settings.LoadSettings();
        Assert.Null(Settings.Settings.Current.Stats);
        Assert.DoesNotContain("Stats", File.ReadAllText(Settings.Settings.SettingsPath));
    }

    [Fact]
    public void Settings_are_saved_in_the_configuration_folder_of_a_new_user()
    {
        // HOME points at a fresh temporary folder and XDG_CONFIG_HOME is cleared, so the path must
        // fall back to HOME/.config; the finally block restores both even if the assertion fails.
        string  home = Directory.CreateTempSubdirectory().FullName;
        string? was  = Environment.GetEnvironmentVariable("HOME"), xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("HOME", home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);

        try
        {
            Settings.Settings.SaveSettings();
            Assert.True(File.Exists(Path.Combine(home, ".config", "Fentelin", "Settings.json")));
        }
        finally
        {
            Environment.SetEnvironmentVariable("HOME", was);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
        }
    }

    [AvaloniaFact]
    public void First_run_asks_for_consent_on_the_GDPR_tab_until_saved()
    {
        if(File.Exists(Settings.Settings.SettingsPath)) File.Delete(Settings.Settings.SettingsPath);
        Settings.Settings.LoadSettings();
        Assert.True(Settings.Settings.NeedsConsent);

        (_, SettingsViewModel vm) = Open(Settings.Settings.NeedsConsent);
        Assert.True(vm.GdprVisible);
        Assert.Equal(0, vm.TabControlSelectedIndex);
        vm.SaveCommand.Execute(null);

        Settings.Settings.LoadSettings();
        Assert.False(Settings.Settings.NeedsConsent);
        (_, vm) = Open(Settings.Settings.NeedsConsent);
        Assert.False(vm.GdprVisible);
        Assert.Equal(1, vm.TabControlSelectedIndex);
    }

    /// <summary>Three of the kinds lie below the dialog's fold: switching statistics back on must not leave them off.</summary>
    [AvaloniaFact]
    public void Statistics_switched_back_on_gather_every_kind()
    {
        // Only the GDPR level is set, so Stats starts null and the statistics box opens unticked.
        Settings.Settings.Current = new DicSettings { GdprCompliance = Settings.Settings.GdprLevel };

        (_, SettingsViewModel vm) = Open(false);
        Assert.False(vm.SaveStatsChecked);
        vm.SaveStatsChecked = true;
        vm.SaveCommand.Execute(null);

        Assert.True(Settings.Settings.Current.Stats is
                        { CommandStats: true, MediaStats: true, PartitionStats: true, VerifyStats: true });
    }
}
