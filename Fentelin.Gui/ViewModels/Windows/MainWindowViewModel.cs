/*
 * Keeps the main window's tree of opened images. OpenImage tries the registered filters on a path,
 * lets the first one that accepts it open the file, then identifies and opens the image format on
 * that filter. It records the filter, format and media type in Statistics and adds a root node
 * whose panel shows an ImageInfo view. Selecting a node changes ContentPanel, which the view
 * displays. Menu commands open the media-scan window without blocking and the other dialogs
 * modally, and the settings dialog opens on its own at startup when consent is needed.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;
using Fentelin.Gui.ViewModels.Dialogs;
using Fentelin.Gui.ViewModels.Panels;
using Fentelin.Gui.Views.Dialogs;
using Fentelin.Gui.Views.Panels;

namespace Fentelin.Gui.ViewModels.Windows;

public sealed partial class MainWindowViewModel : ObservableObject
{
    readonly Window _view;

    /// <summary>
    /// Changing the selection also raises a change for ContentPanel, so the shown panel follows the
    /// selected node.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ContentPanel))]
    TreeNode? _selectedNode;

    public MainWindowViewModel(Window view)
    {
        _view = view;

        // First run, or a consent below the program's level: ask on the GDPR tab.
        view.Opened += async (_, _) =>
        {
            if(Fentelin.Settings.Settings.NeedsConsent) await OpenSettings(true);
        };
    }

    public ObservableCollection<TreeNode> TreeRoot { get; } = [];

    /// <summary>The selected node's panel.</summary>
    public Control? ContentPanel => SelectedNode?.Panel;

    [RelayCommand]
    async Task Open()
    {
        string? path = await FileDialogs.OpenFilePath(_view, "Open image");

        // A cancelled dialog returns null and nothing happens.
        if(path is null) return;

        string? error = OpenImage(path);

        if(error != null) await FileDialogs.ShowMessage(_view, error);
    }

    /// <summary>Opens an image as a new root of the tree and selects it; returns why it can't, or null.</summary>
    public string? OpenImage(string path)
    {
        IFilter? filter = null;

        // Filters are tried in registry order, and the first that identifies the path is used.
        foreach(IFilter candidate in PluginRegistry.Filters)
            if(candidate.Identify(path))
            {
                filter = candidate;

                break;
            }

        if(filter is null) return $"Cannot open {path}.";

        // The filter is opened on the path before the image formats are tried on it.
        filter.Open(path);
        IMediaImage? image = PluginRegistry.IdentifyImage(filter);

        try
        {
            // No identified format and a format that fails to open both give the same message.
            if(image is null || !image.Open(filter)) return $"No image format identifies {path}.";
        }

        // The file can't be read: no permission, or another program holds it.
        catch(Exception e) when(e is IOException or UnauthorizedAccessException)
        {
            return e.Message;
        }

        Statistics.AddFilter(filter.Name);
        Statistics.AddMediaFormat(image.Name);
        Statistics.AddMedia(image.Info.MediaType, false);

        // The panel is passed as a factory building an ImageInfo view bound to this image, not as
        // a built control.
        var node = new TreeNode(Path.GetFileName(path),
                                () => new ImageInfo
                                {
                                    DataContext = new ImageInfoViewModel(path, filter, image, _view)
                                });

        AddPartitions(node, image);

        TreeRoot.Add(node);
        // Selecting the new node makes its panel the one shown.
        SelectedNode = node;

        return null;
    }

    /// <summary>Menu → Scan media.</summary>
    [RelayCommand]
    async Task ScanMedia()
    {
        string? path = await FileDialogs.OpenFilePath(_view, "Choose a device (a /dev node or a file)");

        if(path is null) return;

        var window = new Views.Windows.MediaScan();
        window.DataContext = new MediaScanViewModel(path, window);
        // Shown as a window owned by the main window but not modal, so this command returns while
        // the scan window stays open.
        window.Show(_view);
    }

    /// <summary>Menu → Settings.</summary>
    [RelayCommand]
    Task ShowSettings() => OpenSettings(false);

    /// <summary>
    /// gdprChange is true only when called at startup because consent is needed.
    /// </summary>
    Task OpenSettings(bool gdprChange)
    {
        var dialog = new SettingsDialog();
        dialog.DataContext = new SettingsViewModel(dialog, gdprChange);

        return dialog.ShowDialog(_view);
    }

    /// <summary>Menu → Licence.</summary>
    [RelayCommand]
    Task ShowLicense()
    {
        var dialog = new LicenseDialog();
        dialog.DataContext = new LicenseViewModel(dialog);

        return dialog.ShowDialog(_view);
    }

    /// <summary>Menu → Encodings.</summary>
    [RelayCommand]
    Task ShowEncodings()
    {
        var dialog = new Encodings();
        dialog.DataContext = new EncodingsViewModel(dialog);

        return dialog.ShowDialog(_view);
    }

    /// <summary>Menu → Plug-ins.</summary>
    [RelayCommand]
    Task ShowPlugins()
    {
        var dialog = new Views.Dialogs.PluginsDialog();
        dialog.DataContext = new Dialogs.PluginsViewModel(dialog);

        return dialog.ShowDialog(_view);
    }

    /// <summary>Menu → Statistics.</summary>
    [RelayCommand]
    Task ShowStatistics()
    {
        var dialog = new Views.Dialogs.StatisticsDialog();
        dialog.DataContext = new Dialogs.StatisticsViewModel(dialog);

        return dialog.ShowDialog(_view);
    }

    [RelayCommand]
    void Exit() => _view.Close();
}
