using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fentelin.Gui.Core;
using Fentelin.Gui.ViewModels.Panels;

namespace Fentelin.Gui.ViewModels.Windows;

public sealed partial class MainWindowViewModel
{
    /// <summary>Puts the image's partitions (or the whole image when it has none) under its node, with their filesystems.</summary>
    void AddPartitions(TreeNode imageNode, IMediaImage image)
    {
        Statistics.AddCommand("fs-info");
        List<Partition> partitions = [];

        foreach(IPartitionScheme scheme in PluginRegistry.PartitionSchemes)
        {
            List<Partition>? found = scheme.GetPartitions(image);

            if(found is not { Count: > 0 }) continue;

            Statistics.AddPartition(scheme.Name);
            partitions.AddRange(found);
        }

        image.Info.HasPartitions = partitions.Count > 0;

        if(partitions.Count == 0)
            partitions.Add(new Partition(Fentelin.Localization.Core.Whole_device, "", 0, image.Info.Sectors, ""));

        foreach(Partition partition in partitions)
        {
            var node = new TreeNode(partition.Name,
                                    () => new Views.Panels.Partition { DataContext = new PartitionViewModel(partition) });

            AddFilesystems(node, image, partition);
            imageNode.Children.Add(node);
        }
    }

    /// <summary>Puts the filesystems found in the partition under its node, each with its directory tree.</summary>
    void AddFilesystems(TreeNode partitionNode, IMediaImage image, Partition partition)
    {
        foreach(IFilesystem filesystem in PluginRegistry.Filesystems)
        {
            if(!filesystem.Identify(image, partition)) continue;

            Statistics.AddFilesystem(filesystem.Name);

            var node = new TreeNode(filesystem.Name, () =>
            {
                VolumeInfo info = filesystem.GetInformation(image, partition, out string information);

                return new Views.Panels.FileSystem { DataContext = new FileSystemViewModel(info, information) };
            });

            IReadOnlyFilesystem? reader = PluginRegistry.ReadOnlyFilesystems.FirstOrDefault(r => r.Id == filesystem.Id);

            // A volume that can't be read is left out of the tree. DiscUtils throws NullReferenceException for a Rock
            // Ridge directory whose sector is blank, and ArgumentOutOfRangeException for a directory holding a Rock Ridge
            // name with a ';' before its first '.' and none after it.
            try
            {
                if(reader?.Mount(image, partition) == true) node.Children.Add(DirectoryNode(reader, "", "Root directory"));
            }
            catch(Exception e) when(e is IOException or NullReferenceException or ArgumentOutOfRangeException)
            {
                continue;
            }

            partitionNode.Children.Add(node);
        }
    }

    TreeNode DirectoryNode(IReadOnlyFilesystem filesystem, string path, string name)
    {
        var node = new TreeNode(name, () =>
        {
            var panel = new Views.Panels.Subdirectory();
            panel.DataContext = new SubdirectoryViewModel(filesystem, path, panel, _view);

            return panel;
        });

        foreach(FileEntry entry in filesystem.ReadDirectory(path))
            if(entry.IsDirectory)
                node.Children.Add(DirectoryNode(filesystem, entry.Path, entry.Name));

        return node;
    }
}
