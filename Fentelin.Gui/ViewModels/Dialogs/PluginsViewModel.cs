/*
 * Fills the plug-ins dialog from the plug-in registry. When the view model is created, each list
 * takes a snapshot of one registry collection and turns each plug-in into a row of name, id,
 * version and author. The only action closes the window passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Dialogs;

/// <summary>A row of the plug-ins dialog.</summary>
public sealed record PluginEntry(string Name, Guid Uuid, string Version, string Author);

/// <summary>Lists every plug-in of the registry, by kind.</summary>
public sealed partial class PluginsViewModel(Window view) : ObservableObject
{
    public string Title             => "Plug-ins";
    public string FiltersLabel      => "Filters";
    public string PartitionsLabel   => "Partitions";
    public string FilesystemsLabel  => "Filesystems";
    public string IdentifyLabel     => "Identify only:";
    public string ReadableLabel     => "Readable:";
    public string WritableLabel     => "Writable:";
    public string ImagesLabel       => "Media images";
    public string FloppyImagesLabel => "Floppy images";
    public string NameLabel         => "Name";
    public string UuidLabel         => "UUID";
    public string VersionLabel      => "Version";
    public string AuthorLabel       => "Author";
    public string CloseLabel        => "Close";

    /// <summary>
    /// Built once per dialog instance. ToList copies the registry's contents at that moment, so
    /// these plain lists don't follow later registry changes.
    /// </summary>
    public List<PluginEntry> Filters             { get; } = Rows(PluginRegistry.Filters);
    public List<PluginEntry> PartitionSchemes    { get; } = Rows(PluginRegistry.PartitionSchemes);
    public List<PluginEntry> Filesystems         { get; } = Rows(PluginRegistry.Filesystems);
    public List<PluginEntry> ReadOnlyFilesystems { get; } = Rows(PluginRegistry.ReadOnlyFilesystems);
    public List<PluginEntry> Images              { get; } = Rows(PluginRegistry.Images);
    public List<PluginEntry> WritableImages      { get; } = Rows(PluginRegistry.WritableImages);

    /// <summary>Empty: the program has no floppy image formats.</summary>
    public List<PluginEntry> FloppyImages         { get; } = [];
    /// <summary>
    /// Like FloppyImages, this list is always empty, because nothing here ever adds rows to it.
    /// </summary>
    public List<PluginEntry> WritableFloppyImages { get; } = [];

    /// <summary>
    /// Closes the dialog window given to the constructor; the view model has no state to keep.
    /// </summary>
    [RelayCommand]
    void Close() => view.Close();

    /// <summary>
    /// Keeps the registry's order without sorting. A plug-in's Id fills the Uuid column, and an
    /// empty sequence gives an empty list.
    /// </summary>
    static List<PluginEntry> Rows(IEnumerable<IPlugin> plugins) =>
        plugins.Select(p => new PluginEntry(p.Name, p.Id, p.Version, p.Author)).ToList();
}
