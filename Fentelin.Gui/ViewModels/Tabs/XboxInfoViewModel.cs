/*
 * Fills the Xbox tab once, at construction. The DMI and security sector tags are prettified each
 * on its own. The size rows appear only when SS.GetSizes can work them out from the security
 * sector together with the XboxPfi tag. The save command does not keep a copy of the security
 * sector: it reads the tag from the image again and hands the bytes to the save dialog.
 */
using System.Threading.Tasks;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Decoders.Xbox;
using Fentelin.Gui.Core;
using Strings = Fentelin.Localization.Core;

namespace Fentelin.Gui.ViewModels.Tabs;

/// <summary>
/// The Xbox tab: the disc's sizes from its security sector and the video partition's PFI (the <c>XboxPfi</c> tag),
/// DMI and security sector decoded, and the security sector saved on demand.
/// </summary>
public sealed partial class XboxInfoViewModel : ObservableObject
{
    readonly IMediaImage _image;
    readonly Window      _view;

    public XboxInfoViewModel(IMediaImage image, Window view)
    {
        _image = image;
        _view  = view;

        // Read once and used three ways: for its decoded text, for whether the save button shows,
        // and as input to GetSizes.
        byte[]? ss = image.ReadMediaTag(MediaTagType.XboxSecuritySector);

        XboxDmiText       = image.ReadMediaTag(MediaTagType.XboxDmi) is { } dmi ? DMI.Prettify(dmi) : null;
        XboxSsText        = ss is null ? null : SS.Prettify(ss);
        SaveXboxSsVisible = ss != null;

        // GetSizes is handed the security sector even when it is null. When it gives no sizes,
        // every size text stays null and XboxInformationVisible stays false, so the size rows stay
        // hidden.
        if(SS.GetSizes(ss, image.ReadMediaTag(MediaTagType.XboxPfi)) is not { } sizes) return;

        XboxInformationVisible = true;
        XboxL0VideoText        = Sectors(sizes.VideoLayerZero);
        XboxL1VideoText        = Sectors(sizes.VideoLayerOne);
        XboxMiddleZoneText     = Sectors(sizes.MiddleZone);
        XboxGameSizeText       = Sectors(sizes.GameData);
        XboxTotalSizeText      = Sectors(sizes.Total);
        // The layer break is shown as a bare number, unlike the sizes above, which carry the
        // sectors suffix.
        XboxRealBreakText      = sizes.LayerBreak.ToString();
    }

    public bool    XboxInformationVisible { get; }
    public string? XboxL0VideoText        { get; }
    public string? XboxL1VideoText        { get; }
    public string? XboxMiddleZoneText     { get; }
    public string? XboxGameSizeText       { get; }
    public string? XboxTotalSizeText      { get; }
    public string? XboxRealBreakText      { get; }
    public string? XboxDmiText            { get; }
    public string? XboxSsText             { get; }
    public bool    SaveXboxSsVisible      { get; }

    public string XboxL0VideoLabel    => Strings.Video_layer_zero_size;
    public string XboxL1VideoLabel    => Strings.Video_layer_one_size;
    public string XboxMiddleZoneLabel => Strings.Middle_zone_size;
    public string XboxGameSizeLabel   => Strings.Game_data_size;
    public string XboxTotalSizeLabel  => Strings.Total_size;
    public string XboxRealBreakLabel  => Strings.Real_layer_break;
    public string XboxDmiLabel        => Strings.Xbox_DMI;
    public string XboxSsLabel         => Strings.Xbox_Security_Sector;
    public string SaveXboxSsLabel     => "Save Xbox Security Sector";

    /// <summary>
    /// For example, 2048 becomes "2048 sectors".
    /// </summary>
    static string Sectors(long sectors) => $"{sectors} sectors";

    /// <summary>
    /// Does nothing when the tag can't be read. The button is shown only when the tag could be read
    /// at construction.
    /// </summary>
    [RelayCommand]
    Task SaveXboxSs() => _image.ReadMediaTag(MediaTagType.XboxSecuritySector) is { } data
                             ? FileDialogs.SaveBinary(_view, data)
                             : Task.CompletedTask;
}
