/*
 * Code-behind for an Avalonia user control defined in XAML.
 */
using Avalonia.Controls;

namespace Fentelin.Gui.Views.Panels;

public sealed partial class ImageInfo : UserControl
{
    /// <summary>
    /// Loads the paired XAML markup; without this the control renders empty.
    /// </summary>
    public ImageInfo() => InitializeComponent();
}
