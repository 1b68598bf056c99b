using System.Collections.Generic;
using System.Linq;
using System.Text;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.Input;

namespace Fentelin.Gui.ViewModels.Dialogs;

/// <summary>Lists every text encoding the runtime offers, code pages included.</summary>
public sealed partial class EncodingsViewModel(Window view)
{
    static EncodingsViewModel() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

    public string Title      => "Encodings";
    public string CodeLabel  => "Code";
    public string NameLabel  => "Name";
    public string CloseLabel => "Close";

    /// <summary>Each encoding's <c>Name</c> (its code) and <c>DisplayName</c>.</summary>
    public List<EncodingInfo> Encodings { get; } = Encoding.GetEncodings().OrderBy(e => e.Name).ToList();

    [RelayCommand]
    void Close() => view.Close();
}
