/*
 * Builds the SCSI tab from an image's INQUIRY, MODE SENSE, EVPD and MMC GET CONFIGURATION tags.
 * The constructor splits each response into ScsiPageModel rows kept in three observable lists. It
 * then preselects the first row of each list and picks the opening page. Selecting a row changes
 * the matching selection property, which raises change notification for the text shown beside the
 * list; the EVPD selection also refreshes whether its save command can run. Save commands write
 * the raw tag bytes kept from construction.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Decoders.SCSI;
using Fentelin.Decoders.SCSI.MMC;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Tabs;

/// <summary>A row of the SCSI tab's lists: a mode page, an EVPD page or a feature, with its bytes and decoding.</summary>
public sealed class ScsiPageModel
{
    /// <summary>
    /// Page is the row's caption; Data is the slice of the response this row describes, or the
    /// whole response for a header row.
    /// </summary>
    public required string Page        { get; init; }
    public required byte[] Data        { get; init; }
    public required string Description { get; init; }
}

/// <summary>The SCSI tab: INQUIRY, MODE SENSE pages, EVPD pages and MMC features of the image's SCSI tags.</summary>
public sealed partial class ScsiInfoViewModel : ObservableObject
{
    readonly byte[]? _evpd;
    readonly byte[]? _modeSense10;
    readonly byte[]? _modeSense6;
    readonly byte[]? _mmcConfiguration;
    readonly Window  _view;

    /// <summary>
    /// The generated setter also raises change notification for EvpdPageText, so the description
    /// follows the selection; the other two selections work the same way.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(EvpdPageText))]
    ScsiPageModel? _selectedEvpdPage;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(MmcFeatureText))]
    ScsiPageModel? _selectedMmcFeature;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ModeSensePageText))]
    ScsiPageModel? _selectedModeSensePage;

    public ScsiInfoViewModel(IMediaImage image, Window view)
    {
        _view             = view;
        InquiryData       = image.ReadMediaTag(MediaTagType.ScsiInquiry);
        _modeSense6       = image.ReadMediaTag(MediaTagType.ScsiModeSense6);
        _modeSense10      = image.ReadMediaTag(MediaTagType.ScsiModeSense10);
        _evpd             = image.ReadMediaTag(MediaTagType.ScsiEvpd);
        _mmcConfiguration = image.ReadMediaTag(MediaTagType.MmcConfiguration);
        ScsiInquiryText   = Inquiry.Prettify(InquiryData) ?? "";

        // MODE SENSE (10) when the image has it, else (6): the header with its block descriptors, then each page.
        bool    ten       = _modeSense10 != null;
        byte[]? modeSense = _modeSense10 ?? _modeSense6;

        if(modeSense != null)
        {
            // Takes the device type from the low five bits of INQUIRY byte 0, for example 0x25 &
            // 0x1F = 0x05; without INQUIRY data the type is guessed from the mode response itself.
            byte type = InquiryData is { Length: > 0 }
                            ? (byte)(InquiryData[0] & 0x1F)
                            : Modes.GuessDeviceType(modeSense, ten);

            string? header = Modes.PrettifyHeader(modeSense, ten, type);

            // If the header cannot be decoded, neither it nor any page is listed, even though the
            // bytes exist.
            if(header != null)
            {
                ModeSensePages.Add(new ScsiPageModel { Page = "Header", Data = modeSense, Description = header });

                foreach(byte[] page in Modes.GetPages(modeSense, ten))
                    ModeSensePages.Add(new ScsiPageModel
                    {
                        Page        = "Page " + Modes.PageName(page),
                        Data        = page,
                        Description = Modes.PrettifyPage(page, type) ?? ""
                    });
            }
        }

        // page[1] is shown as two hex digits, so a page whose second byte is 0x80 is captioned
        // "Page 80h".
        foreach(byte[] page in EVPD.GetPages(_evpd))
            EvpdPages.Add(new ScsiPageModel
            {
                Page = $"Page {page[1]:X2}h", Data = page, Description = EVPD.Prettify(page) ?? ""
            });

        // Responses shorter than eight bytes get no rows at all, yet their save command stays
        // enabled because HasConfiguration only checks for null.
        if(_mmcConfiguration is { Length: >= 8 })
        {
            MmcFeatures.Add(new ScsiPageModel
            {
                Page        = "Header",
                Data        = _mmcConfiguration,
                Description = Features.PrettifyHeader(_mmcConfiguration) ?? ""
            });

            // The caption comes from a big-endian feature code in the first two bytes; bytes 0x01
            // and 0x08 give 0x0108.
            foreach(byte[] feature in Features.GetFeatures(_mmcConfiguration))
                MmcFeatures.Add(new ScsiPageModel
                {
                    Page        = Features.FeatureName((ushort)(feature[0] << 8 | feature[1])),
                    Data        = feature,
                    Description = Features.PrettifyFeature(feature) ?? ""
                });
        }

        // Writing the backing fields skips the generated setters, so no change notifications and
        // no OnSelectedEvpdPageChanged run during construction.
        _selectedModeSensePage = ModeSensePages.Count > 0 ? ModeSensePages[0] : null;
        _selectedEvpdPage      = EvpdPages.Count > 0 ? EvpdPages[0] : null;
        _selectedMmcFeature    = MmcFeatures.Count > 0 ? MmcFeatures[0] : null;

        // Position of the first true flag in this order, or -1 if none; for example, no INQUIRY
        // but mode pages present gives 1.
        SelectedPageIndex = Array.IndexOf(new[]
        {
            InquiryData != null, ModeSensePages.Count > 0, EvpdPages.Count > 0, MmcFeatures.Count > 0
        }, true);
    }

    public byte[]? InquiryData     { get; }
    public string  ScsiInquiryText { get; }

    /// <summary>The page the tab opens on: the first one the image's tags fill.</summary>
    public int SelectedPageIndex { get; }

    public ObservableCollection<ScsiPageModel> ModeSensePages { get; } = [];
    public ObservableCollection<ScsiPageModel> EvpdPages      { get; } = [];
    public ObservableCollection<ScsiPageModel> MmcFeatures    { get; } = [];

    /// <summary>
    /// Each text is empty when no row is selected.
    /// </summary>
    public string ModeSensePageText => SelectedModeSensePage?.Description ?? "";
    public string EvpdPageText      => SelectedEvpdPage?.Description ?? "";
    public string MmcFeatureText    => SelectedMmcFeature?.Description ?? "";

    public string InquiryLabel           => "INQUIRY";
    public string ScsiInquiryLabel       => "SCSI INQUIRY";
    public string SaveInquiryBinaryLabel => "Save binary to file";
    public string SaveInquiryTextLabel   => "Save text to file";
    public string ModeSenseLabel         => "MODE SENSE";
    public string PageLabel              => "Page";
    public string SaveModeSense6Label    => "Save MODE SENSE (6) response to file";
    public string SaveModeSense10Label   => "Save MODE SENSE (10) response to file";
    public string EvpdLabel              => "EVPD";
    public string SaveEvpdPageLabel      => "Save EVPD page to file";
    public string MmcFeaturesLabel       => "MMC FEATURES";
    public string FeatureLabel           => "Feature";
    public string SaveMmcFeaturesLabel   => "Save MMC GET CONFIGURATION response to file";

    /// <summary>
    /// The generated commands read these guards for CanExecute; only HasEvpdPage can change, and
    /// OnSelectedEvpdPageChanged makes the command check it again.
    /// </summary>
    bool HasModeSense6    => _modeSense6 != null;
    bool HasModeSense10   => _modeSense10 != null;
    bool HasEvpdPage      => SelectedEvpdPage != null;
    bool HasConfiguration => _mmcConfiguration != null;

    [RelayCommand]
    Task SaveInquiryBinary() => FileDialogs.SaveBinary(_view, InquiryData!);

    [RelayCommand]
    Task SaveInquiryText() => FileDialogs.SaveText(_view, ScsiInquiryText);

    /// <summary>
    /// The two MODE SENSE saves do not depend on which response fed the list, so both are offered
    /// when both tags exist.
    /// </summary>
    [RelayCommand(CanExecute = nameof(HasModeSense6))]
    Task SaveModeSense6() => FileDialogs.SaveBinary(_view, _modeSense6!);

    [RelayCommand(CanExecute = nameof(HasModeSense10))]
    Task SaveModeSense10() => FileDialogs.SaveBinary(_view, _modeSense10!);

    /// <summary>Saves the selected EVPD page's bytes.</summary>
    [RelayCommand(CanExecute = nameof(HasEvpdPage))]
    Task SaveEvpdPage() => FileDialogs.SaveBinary(_view, SelectedEvpdPage!.Data);

    [RelayCommand(CanExecute = nameof(HasConfiguration))]
    Task SaveMmcFeatures() => FileDialogs.SaveBinary(_view, _mmcConfiguration!);

    /// <summary>
    /// Runs after each selection change and makes the command query HasEvpdPage again, enabling or
    /// disabling the save button.
    /// </summary>
    partial void OnSelectedEvpdPageChanged(ScsiPageModel? value) => SaveEvpdPageCommand.NotifyCanExecuteChanged();
}
