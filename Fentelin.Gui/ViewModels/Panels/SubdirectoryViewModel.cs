using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Platform.Storage;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;
using Fentelin.Gui.Views.Panels;

namespace Fentelin.Gui.ViewModels.Panels;

/// <summary>A directory's entries; Extract files writes the entries selected in the panel's grid to a chosen folder.</summary>
public sealed partial class SubdirectoryViewModel : ObservableObject
{
    readonly IReadOnlyFilesystem _filesystem;
    readonly Subdirectory        _panel;
    readonly Window              _view;

    public SubdirectoryViewModel(IReadOnlyFilesystem filesystem, string path, Subdirectory panel, Window view)
    {
        _filesystem = filesystem;
        _panel      = panel;
        _view       = view;
        Entries     = Locked(() => filesystem.ReadDirectory(path));
    }

    public List<FileEntry> Entries { get; }

    public string NameLabel         => "Name";
    public string LengthLabel       => "Length";
    public string CreationLabel     => "Creation";
    public string LastAccessLabel   => "Last access";
    public string ChangedLabel      => "Changed";
    public string LastBackupLabel   => "Last backup";
    public string LastWriteLabel    => "Last write";
    public string AttributesLabel   => "Attributes";
    public string GIDLabel          => "GID";
    public string UIDLabel          => "UID";
    public string InodeLabel        => "Inode";
    public string LinksLabel        => "Links";
    public string ModeLabel         => "Mode";
    public string ExtractFilesLabel => "Extract files";

    [RelayCommand]
    async Task ExtractFiles()
    {
        try
        {
            IReadOnlyList<IStorageFolder> folders =
                await _view.StorageProvider.OpenFolderPickerAsync(new FolderPickerOpenOptions { Title = "Extract to" });

            string? folder = folders.Count == 1 ? folders[0].TryGetLocalPath() : null;

            if(folder != null) await ExtractTo(folder);
        }

        // The picker throws ArgumentException for a folder typed into it that doesn't exist.
        catch(Exception e) when(e is IOException or UnauthorizedAccessException or ArgumentException)
        {
            await FileDialogs.ShowMessage(_view, e.Message);
        }
    }

    /// <summary>Writes the selected files (not directories) into the folder, each under its own name, off the UI thread.</summary>
    public Task ExtractTo(string folder)
    {
        var             grid  = (DataGrid)_panel.Content!;
        List<FileEntry> files = grid.SelectedItems.OfType<FileEntry>().Where(e => !e.IsDirectory).ToList();

        return Task.Run(() =>
        {
            var buffer = new byte[81920];

            foreach(FileEntry entry in files)
            {
                using Stream     source = Locked(() => _filesystem.OpenFile(entry.Path));
                using FileStream target = File.Create(Path.Combine(folder, Path.GetFileName(entry.Name)));
                int              read;

                while((read = Locked(() => source.Read(buffer))) > 0) target.Write(buffer, 0, read);
            }
        });
    }

    /// <summary>
    /// Reads through the volume's reader, one read at a time: it keeps one position for all its files and directories,
    /// and extractions off the UI thread share it with the listings of the directories shown meanwhile.
    /// </summary>
    T Locked<T>(Func<T> read)
    {
        lock(_filesystem) return read();
    }
}
