using System;
using System.IO;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Fentelin.Gui.ViewModels.Dialogs;
using Fentelin.Gui.Views.Dialogs;
using Xunit;

namespace Fentelin.Tests;

/// <summary>Jobs 2 and 3: the licence and encodings dialogs.</summary>
public class DialogsTests
{
    [AvaloniaFact]
    public void Licence_dialog_shows_the_programs_LICENSE()
    {
        var dialog = new LicenseDialog();
        var vm     = new LicenseViewModel(dialog);
        dialog.DataContext = vm;
        dialog.Show();

        string? folder = AppContext.BaseDirectory;

        while(!File.Exists(Path.Combine(folder!, "LICENSE")))
            folder = Path.GetDirectoryName(folder);

        Assert.Equal(File.ReadAllText(Path.Combine(folder, "LICENSE")), vm.LicenseText);
        vm.CloseCommand.Execute(null);
        Assert.False(dialog.IsVisible);
    }

    [AvaloniaFact]
    public void Encodings_dialog_lists_code_pages_beside_unicode()
    {
        var dialog = new Encodings();
        var vm     = new EncodingsViewModel(dialog);
        dialog.DataContext = vm;
        dialog.Show();

        Assert.Contains(vm.Encodings, e => e.Name == "IBM437");
        Assert.Contains(vm.Encodings, e => e.Name == "utf-8");
        Assert.Equal(vm.Encodings.Count, dialog.GetLogicalDescendants().OfType<DataGrid>().Single().ItemsSource!.Cast<object>().Count());
    }
}
