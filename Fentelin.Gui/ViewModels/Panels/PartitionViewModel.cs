/*
 * Presents one partition's fields as ready-made display lines for a details panel, each built on
 * read from the partition passed to the constructor.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Panels;

/// <summary>One partition: name, type, start, length and description.</summary>
public sealed partial class PartitionViewModel(Partition partition) : ObservableObject
{
    public string NameText             => $"Partition name: {partition.Name}";
    public string TypeText             => $"Partition type: {partition.Type}";
    public string StartText            => $"Partition start: sector {partition.Start}";
    public string LengthText           => $"Partition length: {partition.Length} sectors";
    public string DescriptionLabelText => "Partition description:";
    /// <summary>
    /// Returned bare, with no prefix, because DescriptionLabelText supplies its caption.
    /// </summary>
    public string DescriptionText      => partition.Description;
}
