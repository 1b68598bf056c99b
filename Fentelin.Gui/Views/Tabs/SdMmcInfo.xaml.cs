/*
 * Avalonia user control whose constructor loads its paired XAML markup into itself.
 */
namespace Fentelin.Gui.Views.Tabs
{
    /// <summary>
    /// SD/MMC information panel.
    /// </summary>
	public sealed class SdMmcInfo : Avalonia.Controls.UserControl
	{
		public SdMmcInfo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
		}
    }
}
