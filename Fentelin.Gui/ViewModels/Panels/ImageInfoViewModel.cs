/*
 * Builds the image information panel for an opened image. The constructor reads the image's info
 * once. It turns each field into a display line, or null when the field is missing, and derives
 * the visibility of each section from those lines. For each family of media tags, it creates a tab
 * view with its own view model, but only when the image can read at least one tag of that family.
 * The command methods open separate tool windows, and each one gets the same image instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;
using Fentelin.Gui.ViewModels.Tabs;
using Fentelin.Gui.ViewModels.Windows;
using Fentelin.Gui.Views.Tabs;
using Fentelin.Gui.Views.Windows;

namespace Fentelin.Gui.ViewModels.Panels;

/// <summary>What the opened image tells of itself and of its media, with the tabs of the tags it holds.</summary>
public sealed partial class ImageInfoViewModel
{
    /// <summary>
    /// Each tag group below decides whether one tab appears. The tab is created when the image can
    /// read at least one tag of the group, so a lone ScsiInquiry tag is enough for the SCSI tab.
    /// </summary>
    static readonly MediaTagType[] ScsiTags =
    [
        MediaTagType.ScsiInquiry, MediaTagType.ScsiModeSense6, MediaTagType.ScsiModeSense10, MediaTagType.ScsiEvpd,
        MediaTagType.MmcConfiguration
    ];

    /// <summary>
    /// Covers both ATA and ATAPI identify data; either one makes the ATA / ATAPI tab appear.
    /// </summary>
    static readonly MediaTagType[] AtaTags = [MediaTagType.AtaIdentify, MediaTagType.AtapiIdentify];

    static readonly MediaTagType[] CompactDiscTags =
    [
        MediaTagType.CdDiscInformation, MediaTagType.CdToc, MediaTagType.CdFullToc, MediaTagType.CdSessionInfo,
        MediaTagType.CdText, MediaTagType.CdAtip, MediaTagType.CdPma, MediaTagType.CdMcn, MediaTagType.CdIsrc
    ];

    /// <summary>
    /// Tags for pressed DVD and HD DVD structures. Recordable-disc structures have their own group
    /// and their own tab.
    /// </summary>
    static readonly MediaTagType[] DvdTags =
    [
        MediaTagType.DvdPfi, MediaTagType.DvdDmi, MediaTagType.DvdCmi, MediaTagType.HdDvdCmi, MediaTagType.DvdBca,
        MediaTagType.DvdAacs
    ];

    /// <summary>
    /// Tags for recordable and rewritable DVD and HD DVD structures. An image can hold tags from
    /// both this group and DvdTags, and then both tabs appear.
    /// </summary>
    static readonly MediaTagType[] DvdWritableTags =
    [
        MediaTagType.DvdRamDds, MediaTagType.DvdRamCartridgeStatus, MediaTagType.DvdRamSpareArea,
        MediaTagType.DvdRLastBorderOutRmd, MediaTagType.DvdRPreRecordedInfo, MediaTagType.DvdRMediaIdentifier,
        MediaTagType.DvdRPhysicalInformation, MediaTagType.DvdPlusAdip, MediaTagType.DvdPlusDcb,
        MediaTagType.HdDvdRMediumStatus, MediaTagType.HdDvdRLastRmd, MediaTagType.DvdRLayerCapacity,
        MediaTagType.DvdRDlMiddleZoneStart, MediaTagType.DvdRDlJumpIntervalSize,
        MediaTagType.DvdRDlManualLayerJumpStartLba, MediaTagType.DvdRDlRemapAnchorPoint
    ];

    static readonly MediaTagType[] BlurayTags =
    [
        MediaTagType.BdDiscInformation, MediaTagType.BdBca, MediaTagType.BdDds, MediaTagType.BdCartridgeStatus,
        MediaTagType.BdSpareArea, MediaTagType.BdPowResources, MediaTagType.BdTrackResources, MediaTagType.BdRawDfl,
        MediaTagType.BdPac
    ];

    /// <summary>
    /// SD and MMC registers share one tab.
    /// </summary>
    static readonly MediaTagType[] SdMmcTags =
    [
        MediaTagType.SdCid, MediaTagType.SdCsd, MediaTagType.SdOcr, MediaTagType.SdScr, MediaTagType.MmcCid,
        MediaTagType.MmcCsd, MediaTagType.MmcOcr, MediaTagType.MmcExtendedCsd
    ];

    static readonly MediaTagType[] XboxTags =
        [MediaTagType.XboxSecuritySector, MediaTagType.XboxDmi, MediaTagType.XboxPfi];

    /// <summary>
    /// Kept for the command methods, which pass this same image to every window they open. Holds
    /// also reads it, so it must be set before the tab checks in the constructor.
    /// </summary>
    readonly IMediaImage _image;
    /// <summary>
    /// Only the convert and sidecar windows receive the path.
    /// </summary>
    readonly string      _imagePath;

    public ImageInfoViewModel(string imagePath, IFilter filter, IMediaImage image, Window view)
    {
        _imagePath = imagePath;
        _image     = image;
        // Counted every time a panel is built, under the name the statistics dialog looks up.
        Statistics.AddCommand("image-info");

        // Info is read once into a local, and every text below is fixed at construction. The
        // properties are getter-only and never change afterwards.
        MediaImageInfo info = image.Info;

        ImagePathText       = $"Path: {imagePath}";
        FilterText          = $"Filter: {filter.Name}";
        ImageIdentifiedText = $"Image format identified by {image.Name} ({image.Id}).";
        ImageFormatText     = $"Format: {image.Name}";

        // With no application, ApplicationText stays null. A version is added only when it is
        // non-empty.
        if(!string.IsNullOrEmpty(info.Application))
            ApplicationText = string.IsNullOrEmpty(info.ApplicationVersion)
                                  ? string.Format(Localization.Core.Was_created_with_0, info.Application)
                                  : string.Format(Localization.Core.Was_created_with_0_version_1, info.Application,
                                                  info.ApplicationVersion);

        ImageSizeText = string.Format(Localization.Core.Image_without_headers_is_0_bytes_long, info.ImageSize);

        // The third value is sectors times the largest sector size. For example, 2048 sectors of
        // 512 bytes gives 1048576, which is an upper bound on the media's size.
        SectorsText = string.Format(Localization.Core.Contains_a_media_of_0_sectors_with_a_maximum_sector_size_of_1_bytes_etc,
                                    info.Sectors, info.SectorSize, info.Sectors * info.SectorSize);

        if(!string.IsNullOrEmpty(info.Creator)) CreatorText = string.Format(Localization.Core.Created_by_0, info.Creator);

        // DateTime.MinValue is treated as no date, and the text stays null.
        if(info.CreationTime != DateTime.MinValue)
            CreationTimeText = string.Format(Localization.Core.Created_on_0, info.CreationTime);

        if(info.LastModificationTime != DateTime.MinValue)
            LastModificationTimeText = string.Format(Localization.Core.Last_modified_on_0, info.LastModificationTime);

        MediaTypeText     = string.Format(Localization.Core.Contains_a_media_of_type_0_and_XML_type_1, info.MediaType, info.XmlMediaType);
        HasPartitionsText = info.HasPartitions ? "Has partitions" : "Doesn't have partitions";
        HasSessionsText   = info.HasSessions ? "Has sessions" : "Doesn't have sessions";
        CommentsText      = info.Comments;

        // Both numbers must be non-zero, as in medium 2 of a set of 3. If either is 0, there is no
        // sequence line.
        if(info.MediaSequence != 0 && info.LastMediaSequence != 0)
            MediaSequenceText = string.Format(Localization.Core.Media_is_number_0_on_a_set_of_1_medias, info.MediaSequence,
                                              info.LastMediaSequence);

        // Line turns a null or empty value into null rather than an empty string, and the
        // visibility checks below rely on that.
        MediaTitleText        = Line("Media title: {0}", info.MediaTitle);
        MediaManufacturerText = Line(Localization.Core.Media_manufacturer_0, info.MediaManufacturer);
        MediaModelText        = Line("Media model: {0}", info.MediaModel);
        MediaSerialNumberText = Line(Localization.Core.Media_serial_number_0, info.MediaSerialNumber);
        MediaBarcodeText      = Line("Media barcode: {0}", info.MediaBarcode);
        MediaPartNumberText   = Line("Media part number: {0}", info.MediaPartNumber);

        DriveManufacturerText     = Line("Drive manufacturer: {0}", info.DriveManufacturer);
        DriveModelText            = Line("Drive model: {0}", info.DriveModel);
        DriveSerialNumberText     = Line(Localization.Core.Drive_serial_number_0, info.DriveSerialNumber);
        DriveFirmwareRevisionText = Line("Drive firmware info: {0}", info.DriveFirmwareRevision);

        // A section is shown when any of its lines is non-null. One known value, such as a media
        // serial number, makes the whole media section visible.
        MediaInformationVisible = new[]
        {
            MediaSequenceText, MediaTitleText, MediaManufacturerText, MediaModelText, MediaSerialNumberText,
            MediaBarcodeText, MediaPartNumberText
        }.Any(t => t != null);

        DriveInformationVisible = new[]
        {
            DriveManufacturerText, DriveModelText, DriveSerialNumberText, DriveFirmwareRevisionText
        }.Any(t => t != null);

        // Tag names come from the enum's ToString, so they appear as the identifiers are declared.
        MediaTagsList = new ObservableCollection<string>(info.ReadableMediaTags.Select(t => t.ToString()));
        // A null list of sessions or tracks becomes an empty collection, so the bindings always
        // get a list.
        Sessions      = new ObservableCollection<Session>(image.Sessions ?? []);
        Tracks        = new ObservableCollection<Track>(image.Tracks ?? []);

        // Each tab view is created only when its group matches; otherwise its property stays null.
        // Every sub view model gets the same image and the window passed in.
        if(Holds(ScsiTags)) ScsiInfo = new ScsiInfo { DataContext = new ScsiInfoViewModel(image, view) };

        if(Holds(AtaTags)) AtaInfo = new AtaInfo { DataContext = new AtaInfoViewModel(image, view) };

        if(Holds(CompactDiscTags))
            CompactDiscInfo = new CompactDiscInfo { DataContext = new CompactDiscInfoViewModel(image, view) };

        if(Holds(DvdTags)) DvdInfo = new DvdInfo { DataContext = new DvdInfoViewModel(image, view) };

        if(Holds(DvdWritableTags))
            DvdWritableInfo = new DvdWritableInfo { DataContext = new DvdWritableInfoViewModel(image, view) };

        if(Holds(BlurayTags)) BlurayInfo = new BlurayInfo { DataContext = new BlurayInfoViewModel(image, view) };

        // PCMCIA has a single tag, so its group is written inline.
        if(Holds([MediaTagType.PcmciaCis]))
            PcmciaInfo = new PcmciaInfo { DataContext = new PcmciaInfoViewModel(image, view) };

        if(Holds(SdMmcTags)) SdMmcInfo = new SdMmcInfo { DataContext = new SdMmcInfoViewModel(image, view) };

        if(Holds(XboxTags)) XboxInfo = new XboxInfo { DataContext = new XboxInfoViewModel(image, view) };
    }

    /// <summary>
    /// Loaded from the application's embedded assets once per panel and not shared between
    /// instances.
    /// </summary>
    public Bitmap MediaLogo { get; } = new(AssetLoader.Open(new Uri("avares://Fentelin.Gui/Assets/fentelin-logo.png")));

    public string  ImagePathText             { get; }
    public string  FilterText                { get; }
    public string  ImageIdentifiedText       { get; }
    public string  ImageFormatText           { get; }
    public string? ApplicationText           { get; }
    public string  ImageSizeText             { get; }
    public string  SectorsText               { get; }
    public string? CreatorText               { get; }
    public string? CreationTimeText          { get; }
    public string? LastModificationTimeText  { get; }
    public string  MediaTypeText             { get; }
    public string  HasPartitionsText         { get; }
    public string  HasSessionsText           { get; }
    public string? CommentsText              { get; }
    public bool    MediaInformationVisible   { get; }
    public string? MediaSequenceText         { get; }
    public string? MediaTitleText            { get; }
    public string? MediaManufacturerText     { get; }
    public string? MediaModelText            { get; }
    public string? MediaSerialNumberText     { get; }
    public string? MediaBarcodeText          { get; }
    public string? MediaPartNumberText       { get; }
    public bool    DriveInformationVisible   { get; }
    public string? DriveManufacturerText     { get; }
    public string? DriveModelText            { get; }
    public string? DriveSerialNumberText     { get; }
    public string? DriveFirmwareRevisionText { get; }

    /// <summary>The raw image holds no geometry.</summary>
    public string? MediaGeometryText => null;

    public ObservableCollection<string>  MediaTagsList    { get; }
    /// <summary>
    /// Stays empty, because nothing here adds sector tags.
    /// </summary>
    public ObservableCollection<string>  SectorTagsList   { get; } = [];
    public ObservableCollection<Session> Sessions         { get; }
    public ObservableCollection<Track>   Tracks           { get; }
    /// <summary>
    /// Also stays empty, because nothing here adds dump hardware entries.
    /// </summary>
    public ObservableCollection<object>  DumpHardwareList { get; } = [];

    /// <summary>
    /// Each of these is null when the image holds none of its group's tags.
    /// </summary>
    public ScsiInfo?        ScsiInfo        { get; }
    public AtaInfo?         AtaInfo         { get; }
    public CompactDiscInfo? CompactDiscInfo { get; }
    public DvdInfo?         DvdInfo         { get; }
    public DvdWritableInfo? DvdWritableInfo { get; }
    public BlurayInfo?      BlurayInfo      { get; }
    public PcmciaInfo?      PcmciaInfo      { get; }
    public SdMmcInfo?       SdMmcInfo       { get; }
    public XboxInfo?        XboxInfo        { get; }

    public string ImageInformationLabel   => "Image information";
    public string GeneralLabel            => "General";
    public string CommentsLabel           => "Comments:";
    public string MediaInformationLabel   => "Media information";
    public string DriveInformationLabel   => "Drive information";
    public string ReadableMediaTagsLabel  => "Readable media tags";
    public string ReadableSectorTagsLabel => "Readable sector tags";
    public string TagLabel                => "Tag";
    public string SessionsLabel           => "Sessions";
    public string SessionLabel            => Localization.Core.Title_Session;
    public string FirstTrackLabel         => Localization.Core.Title_First_track;
    public string LastTrackLabel          => Localization.Core.Title_Last_track;
    public string StartLabel              => Localization.Core.Title_Start;
    public string EndLabel                => Localization.Core.Title_End;
    public string TracksLabel             => "Tracks";
    public string TrackLabel              => Localization.Core.Title_Track;
    public string TypeLabel               => "Type";
    public string BpsLabel                => Localization.Core.Title_Bps;
    public string RawBpsLabel             => Localization.Core.Title_Raw_bps;
    public string SubchannelLabel         => Localization.Core.Title_Subchannel;
    public string PregapLabel             => Localization.Core.Title_Pregap;
    public string DumpHardwareLabel       => "Dump hardware";
    public string ManufacturerLabel       => "Manufacturer";
    public string ModelLabel              => "Model";
    public string RevisionLabel           => "Revision";
    public string SerialLabel             => "Serial";
    public string SoftwareLabel           => "Software";
    public string VersionLabel            => "Version";
    public string OperatingSystemLabel    => "Operating system";
    public string SCSILabel               => "SCSI";
    public string ATA_ATAPILabel          => "ATA / ATAPI";
    public string CompactDiscLabel        => Localization.Core.Title_CompactDisc;
    public string Dvd_Hd_DvdLabel         => Localization.Core.Title_DVD_HD_DVD;
    public string Dvd_R_WLabel            => Localization.Core.Title_DVD_Plus_Dash_R_W;
    public string BluRayLabel             => Localization.Core.Title_Blu_ray;
    public string PcmciaLabel             => "PCMCIA";
    public string Sd_MMCLabel             => "SD / MMC";
    public string XboxLabel               => Localization.Core.Title_Xbox;
    public string EntropyLabel            => "Calculate entropy";
    public string VerifyLabel             => "Verify";
    public string ChecksumLabel           => "Checksum";
    public string ConvertLabel            => "Convert to...";
    public string CreateSidecarLabel      => "Create metadata sidecar";
    public string ViewSectorsLabel        => "View sectors";
    public string DecodeMediaTagLabel     => "Decode media tags";

    /// <summary>
    /// True when any tag of the group is among the image's readable tags. For example, an image
    /// whose only tag is CdToc matches CompactDiscTags. An empty group never matches.
    /// </summary>
    bool Holds(MediaTagType[] tags) => tags.Any(_image.Info.ReadableMediaTags.Contains);

    /// <summary>
    /// Unlike the filesystem panel's Line, a missing value gives null here, not an empty string.
    /// </summary>
    static string? Line(string format, string? value) =>
        string.IsNullOrEmpty(value) ? null : string.Format(format, value);

    /// <summary>
    /// Each click opens a new non-modal window with its own view model, so several tool windows can
    /// be open at once on the same image.
    /// </summary>
    [RelayCommand]
    void Entropy()
    {
        var window = new ImageEntropy();
        window.DataContext = new ImageEntropyViewModel(_image, window);
        window.Show();
    }

    /// <summary>
    /// Same pattern as Entropy: the window is created first so that its view model can be given it.
    /// </summary>
    [RelayCommand]
    void Verify()
    {
        var window = new ImageVerify();
        window.DataContext = new ImageVerifyViewModel(_image, window);
        window.Show();
    }

    [RelayCommand]
    void Checksum()
    {
        var window = new ImageChecksum();
        window.DataContext = new ImageChecksumViewModel(_image, window);
        window.Show();
    }

    /// <summary>
    /// Besides the image and window, this view model also receives the image path.
    /// </summary>
    [RelayCommand]
    void Convert()
    {
        var window = new ImageConvert();
        window.DataContext = new ImageConvertViewModel(_image, _imagePath, window);
        window.Show();
    }

    /// <summary>
    /// Like Convert, it gets the image path as well as the image.
    /// </summary>
    [RelayCommand]
    void CreateSidecar()
    {
        var window = new ImageSidecar();
        window.DataContext = new ImageSidecarViewModel(_image, _imagePath, window);
        window.Show();
    }

    /// <summary>
    /// The sector viewer's view model receives only the image, not its window.
    /// </summary>
    [RelayCommand]
    void ViewSectors() => new ViewSector { DataContext = new ViewSectorViewModel(_image) }.Show();

    [RelayCommand]
    void DecodeMediaTag()
    {
        var window = new DecodeMediaTags();
        window.DataContext = new DecodeMediaTagsViewModel(_image, window);
        window.Show();
    }
}
