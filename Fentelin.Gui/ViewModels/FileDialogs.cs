using System;
using System.IO;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Platform.Storage;

namespace Fentelin.Gui.ViewModels;

/// <summary>The file pickers the view models use, through the window's storage provider.</summary>
public static class FileDialogs
{
    /// <summary>Asks for a file to save to; null when cancelled.</summary>
    public static async Task<string?> SaveFilePath(Window view, string extension)
    {
        IStorageFile? file = await view.StorageProvider.SaveFilePickerAsync(new FilePickerSaveOptions
        {
            DefaultExtension = extension,
            FileTypeChoices  = [new FilePickerFileType(extension.ToUpperInvariant()) { Patterns = ["*." + extension] }]
        });

        return file?.TryGetLocalPath();
    }

    /// <summary>Asks for a file to open; null when cancelled.</summary>
    public static async Task<string?> OpenFilePath(Window view, string title)
    {
        var files = await view.StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            Title         = title,
            AllowMultiple = false
        });

        return files.Count == 1 ? files[0].TryGetLocalPath() : null;
    }

    /// <summary>Shows a message over the window and waits until it is closed.</summary>
    public static Task ShowMessage(Window view, string message)
    {
        var ok = new Button { Content = "OK", HorizontalAlignment = HorizontalAlignment.Right };

        var window = new Window
        {
            Title                 = "Fentelin",
            SizeToContent         = SizeToContent.WidthAndHeight,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Content = new StackPanel
            {
                Margin   = new Thickness(15),
                Spacing  = 10,
                Children = { new TextBlock { Text = message }, ok }
            }
        };

        ok.Click += (_, _) => window.Close();

        return window.ShowDialog(view);
    }

    /// <summary>Asks for a file and writes the bytes to it.</summary>
    public static async Task SaveBinary(Window view, byte[] data)
    {
        string? path = await SaveFilePath(view, "bin");

        if(path != null) await Write(view, () => File.WriteAllBytesAsync(path, data));
    }

    /// <summary>Asks for a file and writes the text to it.</summary>
    public static async Task SaveText(Window view, string text)
    {
        string? path = await SaveFilePath(view, "txt");

        if(path != null) await Write(view, () => File.WriteAllTextAsync(path, text));
    }

    /// <summary>Writes the file; a file that can't be written is told in a message.</summary>
    static async Task Write(Window view, Func<Task> write)
    {
        try
        {
            await write();
        }
        catch(Exception e) when(e is IOException or UnauthorizedAccessException)
        {
            await ShowMessage(view, e.Message);
        }
    }
}
