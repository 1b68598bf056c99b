/*
 * Turns a filesystem's volume information into localized display lines for the volume panel. Each
 * property is worked out again on every read from the captured info; nothing is cached. An
 * optional value that is missing gives an empty string. For dates, file counts and free space it
 * also gives a false Visible flag. The information text from the caller is shown as given.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Fentelin.Gui.Core;
using Strings = Fentelin.Localization.Core;

namespace Fentelin.Gui.ViewModels.Panels;

/// <summary>A filesystem's volume information; a date line only where the volume has the date.</summary>
public sealed partial class FileSystemViewModel(VolumeInfo info, string information) : ObservableObject
{
    public string TypeText => string.Format(Strings.Filesystem_type_0, info.Type);

    /// <summary>
    /// Checked by hand rather than through Line, with the same result: a missing name gives an
    /// empty string.
    /// </summary>
    public string VolumeNameText =>
        info.VolumeName is null ? "" : string.Format(Strings.Volume_name_0, info.VolumeName);

    public string SerialNumberText           => Line(Strings.Volume_serial_0, info.VolumeSerial);
    public string ApplicationIdentifierText  => Line(Strings.Application_identifier_0, info.ApplicationIdentifier);
    public string SystemIdentifierText       => Line(Strings.System_identifier_0, info.SystemIdentifier);
    public string VolumeSetIdentifierText    => Line(Strings.Volume_set_identifier_0, info.VolumeSetIdentifier);
    public string DataPreparerIdentifierText => Line(Strings.Data_preparer_identifier_0, info.DataPreparerIdentifier);
    public string PublisherIdentifierText    => Line(Strings.Publisher_identifier_0, info.PublisherIdentifier);

    /// <summary>
    /// A nullable date without a value reaches Line as null, so its text is "" exactly when its
    /// Visible flag is false.
    /// </summary>
    public string CreationDateText        => Line(Strings.Volume_created_on_0, info.CreationDate);
    public bool   CreationDateVisible     => info.CreationDate.HasValue;
    public string EffectiveDateText       => Line(Strings.Volume_effective_from_0, info.EffectiveDate);
    public bool   EffectiveDateVisible    => info.EffectiveDate.HasValue;
    public string ModificationDateText    => Line(Strings.Volume_last_modified_on_0, info.ModificationDate);
    public bool   ModificationDateVisible => info.ModificationDate.HasValue;
    public string ExpirationDateText      => Line(Strings.Volume_expired_on_0, info.ExpirationDate);
    public bool   ExpirationDateVisible   => info.ExpirationDate.HasValue;
    public string BackupDateText          => Line(Strings.Volume_last_backed_up_on_0, info.BackupDate);
    public bool   BackupDateVisible       => info.BackupDate.HasValue;

    /// <summary>
    /// The total size is clusters times cluster size; for example, 1000 clusters of 512 bytes gives
    /// 512000 bytes.
    /// </summary>
    public string ClustersText =>
        string.Format(Strings.Volume_has_0_clusters_of_1_bytes_each_total_of_2_bytes, info.Clusters, info.ClusterSize,
                      info.Clusters * info.ClusterSize);

    /// <summary>
    /// Free space is passed as a fraction, so 250 free of 1000 gives 0.25. Zero clusters gives 0
    /// instead of dividing by zero.
    /// </summary>
    public string FreeClustersText =>
        info.FreeClusters is {} free
            ? string.Format(Strings.Volume_has_0_clusters_free_1, free, info.Clusters == 0 ? 0 : (double)free / info.Clusters)
            : "";

    public bool   FreeClustersVisible => info.FreeClusters.HasValue;
    public string FilesText           => Line(Strings.Volume_contains_0_files, info.Files);
    public bool   FilesVisible        => info.Files.HasValue;
    /// <summary>
    /// Getter-only properties, so the boxes show the volume's state and cannot change it.
    /// </summary>
    public bool   BootableChecked     => info.Bootable;
    public string BootableLabel       => Strings.Filesystem_contains_boot_code;
    public bool   DirtyChecked        => info.Dirty;
    public string DirtyLabel          => Strings.Filesystem_has_not_been_unmounted_correctly_or_contains_errors;
    public string DetailsLabel        => "Details";
    public string InformationText     => information;

    /// <summary>The formatted line, or "" when the volume doesn't give the value.</summary>
    static string Line(string format, object? value) => value is null ? "" : string.Format(format, value);
}
