using System.IO;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.Input;

namespace Fentelin.Gui.ViewModels.Dialogs;

/// <summary>Shows the program's LICENSE, which the program carries as a resource.</summary>
public sealed partial class LicenseViewModel(Window view)
{
    public string Title      => "Licence";
    public string CloseLabel => "Close";

    public string LicenseText { get; } =
        new StreamReader(typeof(LicenseViewModel).Assembly.GetManifestResourceStream("LICENSE")!).ReadToEnd();

    [RelayCommand]
    void Close() => view.Close();
}
