using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Tabs;

// Placeholder: its issue brings the whole view model.
public sealed partial class XboxInfoViewModel(IMediaImage image, Window view) : ObservableObject
{

}
