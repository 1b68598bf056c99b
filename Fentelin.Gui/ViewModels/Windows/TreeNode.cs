using System;
using System.Collections.ObjectModel;
using Avalonia.Controls;

namespace Fentelin.Gui.ViewModels.Windows;

/// <summary>A node of the main window's tree; its panel is built the first time it is shown.</summary>
public sealed class TreeNode(string name, Func<Control?>? createPanel = null)
{
    Control? _panel;

    public string                       Name     { get; } = name;
    public ObservableCollection<TreeNode> Children { get; } = [];

    /// <summary>The panel shown on the right when the node is selected.</summary>
    public Control? Panel => _panel ??= createPanel?.Invoke();
}
