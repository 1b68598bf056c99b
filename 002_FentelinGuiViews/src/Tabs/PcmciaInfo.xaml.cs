using Avalonia.Controls;

namespace Fentelin.Gui.Views.Tabs;

// Placeholder: the PCMCIA issue brings the view.
public sealed class PcmciaInfo : UserControl {}
