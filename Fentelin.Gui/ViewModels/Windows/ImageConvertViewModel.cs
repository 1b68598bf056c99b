/*
 * Backs the convert-image window. The user picks a writable format, a destination and optional
 * metadata, then Start creates the output and runs Copy on a worker thread. Copy writes the
 * sectors in chunks of the chosen size, then the media tags, then the metadata. The five steps
 * move the first progress bar and the sector count moves the second; both reach the UI thread by
 * posts, with two interlocked fields keeping at most one sector post pending. Stop cancels the
 * token taken at Start, which Copy checks before every chunk and every tag. Each failure comes
 * back as a message string, and the Stopped text is kept apart from real errors.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Fentelin.Gui.Core;

namespace Fentelin.Gui.ViewModels.Windows;

/// <summary>
/// Converts an image to a writable format: the sectors N at a time, the media tags the output supports and the
/// metadata. Data the output can't hold stops the conversion unless Force is ticked, then it is skipped.
/// </summary>
public sealed partial class ImageConvertViewModel : ObservableObject
{
    /// <summary>Create, sectors, media tags, metadata, close.</summary>
    const int Steps = 5;

    /// <summary>
    /// Start compares the returned message against this text to tell a stop from an error. A stop
    /// reported in any other wording would be shown as an error.
    /// </summary>
    const string Stopped = "Conversion stopped.";

    readonly IMediaImage     _image;
    readonly MediaImageInfo  _info;
    readonly Window          _view;
    /// <summary>
    /// A fresh source is made at each Start. Before the first Start it is null, and Stop then only
    /// disables itself.
    /// </summary>
    CancellationTokenSource? _cancel;
    /// <summary>
    /// The number of sectors written so far. The worker sets it and the posted UI update reads it.
    /// </summary>
    long                     _sectorsDone;
    /// <summary>
    /// Holds 1 while a sector progress post is queued and has not yet run, and 0 otherwise.
    /// </summary>
    int                      _sectorsPosted;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DestinationEnabled))]
    IWritableImage? _selectedPlugin;

    /// <summary>
    /// One flag for the whole running state. The listed notifications make every bound visibility
    /// and enabled property read it again when it changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FormatEnabled), nameof(DestinationEnabled), nameof(OptionsVisible),
                              nameof(StartVisible), nameof(CloseVisible), nameof(StopVisible))]
    bool _running;

    [ObservableProperty] string  _destinationText = "";
    [ObservableProperty] double  _sectorsValue    = 64;
    [ObservableProperty] bool    _forceChecked;
    [ObservableProperty] string? _creatorText;
    [ObservableProperty] string? _mediaTitleText;
    [ObservableProperty] string? _mediaManufacturerText;
    [ObservableProperty] string? _mediaModelText;
    [ObservableProperty] string? _mediaSerialNumberText;
    [ObservableProperty] string? _mediaBarcodeText;
    [ObservableProperty] string? _mediaPartNumberText;
    [ObservableProperty] double  _mediaSequenceValue;
    [ObservableProperty] double  _lastMediaSequenceValue;
    [ObservableProperty] string? _driveManufacturerText;
    [ObservableProperty] string? _driveModelText;
    [ObservableProperty] string? _driveSerialNumberText;
    [ObservableProperty] string? _driveFirmwareRevisionText;
    [ObservableProperty] string? _commentsText;
    [ObservableProperty] string? _metadataJsonText;
    [ObservableProperty] string? _resumeFileText;
    [ObservableProperty] bool    _progressVisible;
    [ObservableProperty] string? _progressText;
    [ObservableProperty] double  _progressValue;
    /// <summary>
    /// The first bar counts steps, so its maximum is the number of steps.
    /// </summary>
    [ObservableProperty] double  _progressMaxValue = Steps;
    [ObservableProperty] string? _progress2Text;
    [ObservableProperty] double  _progress2Value;
    [ObservableProperty] double  _progress2MaxValue;
    [ObservableProperty] bool    _stopEnabled;

    /// <summary>
    /// The image info is taken once here. All the Visible properties and the get-from-source
    /// commands read this copy.
    /// </summary>
    public ImageConvertViewModel(IMediaImage image, string imagePath, Window view)
    {
        _image     = image;
        _info      = image.Info;
        _view      = view;
        SourceText = imagePath;
    }

    public string Title                       => "Convert image";
    public string SourceImageLabel            => "Source image";
    public string OutputFormatLabel           => "Output format";
    public string ChooseLabel                 => "Choose...";
    public string SectorsLabel                => "Sectors to convert at once";
    public string ForceLabel                  => "Continue conversion even if data is lost";
    public string CreatorLabel                => "Who (person) created the image?";
    public string GetFromSourceImageLabel     => "Get from source image";
    public string MetadataLabel               => "Metadata";
    public string MediaLabel                  => "Media";
    public string TitleLabel                  => "Title";
    public string ManufacturerLabel           => "Manufacturer";
    public string ModelLabel                  => "Model";
    public string SerialNumberLabel           => "Serial number";
    public string BarcodeLabel                => "Barcode";
    public string PartNumberLabel             => "Part number";
    public string NumberInSequenceLabel       => "Number in sequence";
    public string LastMediaOfTheSequenceLabel => "Last media of the sequence";
    public string DriveLabel                  => "Drive";
    public string FirmwareRevisionLabel       => "Firmware revision";
    public string CommentsLabel               => "Comments";
    public string FentelinMetadataLabel       => "Existing metadata sidecar";
    public string ResumeFileLabel             => "Existing resume file";
    public string FromImageLabel              => "From image";
    public string StartLabel                  => "Start";
    public string CloseLabel                  => "Close";
    public string StopLabel                   => "Stop";

    public string SourceText { get; }

    /// <summary>The writable formats, shown by name.</summary>
    public IWritableImage[] PluginsList { get; } = PluginRegistry.WritableImages;

    public bool FormatEnabled      => !Running;
    public bool DestinationVisible => true;
    public bool DestinationEnabled => SelectedPlugin != null && !Running;
    public bool OptionsVisible     => !Running;
    public bool StartVisible       => !Running;
    public bool CloseVisible       => !Running;
    public bool StopVisible        => Running;

    public bool Progress1Visible       => true;
    public bool Progress2Visible       => true;
    public bool ProgressIndeterminate  => false;
    public bool Progress2Indeterminate => false;

    /// <summary>
    /// Each get-from-source button shows only when the source image has a non-empty value for that
    /// field.
    /// </summary>
    public bool CreatorVisible               => !string.IsNullOrEmpty(_info.Creator);
    public bool MediaTitleVisible            => !string.IsNullOrEmpty(_info.MediaTitle);
    public bool MediaManufacturerVisible     => !string.IsNullOrEmpty(_info.MediaManufacturer);
    public bool MediaModelVisible            => !string.IsNullOrEmpty(_info.MediaModel);
    public bool MediaSerialNumberVisible     => !string.IsNullOrEmpty(_info.MediaSerialNumber);
    public bool MediaBarcodeVisible          => !string.IsNullOrEmpty(_info.MediaBarcode);
    public bool MediaPartNumberVisible       => !string.IsNullOrEmpty(_info.MediaPartNumber);
    /// <summary>
    /// Both sequence numbers treat 0 as having no value.
    /// </summary>
    public bool MediaSequenceVisible         => _info.MediaSequence != 0;
    public bool LastMediaSequenceVisible     => _info.LastMediaSequence != 0;
    public bool DriveManufacturerVisible     => !string.IsNullOrEmpty(_info.DriveManufacturer);
    public bool DriveModelVisible            => !string.IsNullOrEmpty(_info.DriveModel);
    public bool DriveSerialNumberVisible     => !string.IsNullOrEmpty(_info.DriveSerialNumber);
    public bool DriveFirmwareRevisionVisible => !string.IsNullOrEmpty(_info.DriveFirmwareRevision);
    public bool CommentsVisible              => !string.IsNullOrEmpty(_info.Comments);

    /// <summary>No image format here carries a metadata sidecar or a resume file of its own.</summary>
    public bool FentelinMetadataFromImageVisible => false;

    /// <inheritdoc cref="FentelinMetadataFromImageVisible" />
    public bool ResumeFileFromImageVisible => false;

    /// <summary>
    /// This command and the ones below each copy one value from the source image into its form
    /// field, replacing whatever was typed there.
    /// </summary>
    [RelayCommand]
    void Creator() => CreatorText = _info.Creator;

    [RelayCommand]
    void MediaTitle() => MediaTitleText = _info.MediaTitle;

    [RelayCommand]
    void MediaManufacturer() => MediaManufacturerText = _info.MediaManufacturer;

    [RelayCommand]
    void MediaModel() => MediaModelText = _info.MediaModel;

    [RelayCommand]
    void MediaSerialNumber() => MediaSerialNumberText = _info.MediaSerialNumber;

    [RelayCommand]
    void MediaBarcode() => MediaBarcodeText = _info.MediaBarcode;

    [RelayCommand]
    void MediaPartNumber() => MediaPartNumberText = _info.MediaPartNumber;

    [RelayCommand]
    void MediaSequence() => MediaSequenceValue = _info.MediaSequence;

    [RelayCommand]
    void LastMediaSequence() => LastMediaSequenceValue = _info.LastMediaSequence;

    [RelayCommand]
    void DriveManufacturer() => DriveManufacturerText = _info.DriveManufacturer;

    [RelayCommand]
    void DriveModel() => DriveModelText = _info.DriveModel;

    [RelayCommand]
    void DriveSerialNumber() => DriveSerialNumberText = _info.DriveSerialNumber;

    [RelayCommand]
    void DriveFirmwareRevision() => DriveFirmwareRevisionText = _info.DriveFirmwareRevision;

    [RelayCommand]
    void Comments() => CommentsText = _info.Comments;

    /// <summary>Drops the chosen metadata sidecar, leaving the source image's own.</summary>
    [RelayCommand]
    void FentelinMetadataFromImage() => MetadataJsonText = null;

    /// <summary>
    /// A null from the dialog keeps the previous choice; the resume file command below works the
    /// same way.
    /// </summary>
    [RelayCommand]
    async Task FentelinMetadata() =>
        MetadataJsonText = await FileDialogs.OpenFilePath(_view, "Choose existing metadata sidecar") ??
                           MetadataJsonText;

    /// <summary>Drops the chosen resume file, leaving the source image's own.</summary>
    [RelayCommand]
    void ResumeFileFromImage() => ResumeFileText = null;

    [RelayCommand]
    async Task ResumeFile() =>
        ResumeFileText = await FileDialogs.OpenFilePath(_view, "Choose existing resume file") ?? ResumeFileText;

    /// <summary>
    /// Asks for the destination, with the source image's extension when the selected format knows it (the raw image
    /// takes the sector size from it), else with the format's first extension.
    /// </summary>
    [RelayCommand]
    async Task Destination()
    {
        // With no format chosen there are no extensions to offer. DestinationEnabled keeps the
        // button disabled in that case too.
        if(SelectedPlugin is null) return;

        // Path.GetExtension keeps the leading dot, and the format's extensions are matched against
        // it ignoring case. The dot is trimmed only from the extension chosen. For example, with
        // source "disk.IMG" and extensions ".bin" and ".img", the result is "img". A format with
        // no extensions gives an empty string.
        string source    = Path.GetExtension(SourceText);
        string extension = (SelectedPlugin.KnownExtensions.FirstOrDefault(e => e.Equals(source, StringComparison.OrdinalIgnoreCase)) ??
                            SelectedPlugin.KnownExtensions.FirstOrDefault())?.TrimStart('.') ?? "";

        // A null from the dialog keeps the previous destination.
        DestinationText = await FileDialogs.SaveFilePath(_view, extension) ?? DestinationText;
    }

    [RelayCommand]
    void Close() => _view.Close();

    /// <summary>Stops the running conversion.</summary>
    [RelayCommand]
    public void Stop()
    {
        // Only asks the worker to stop. Copy notices at its next chunk or tag, so the run ends a
        // little later, through Start.
        _cancel?.Cancel();
        StopEnabled = false;
    }

    /// <summary>Runs the conversion to its end, off the UI thread; the task ends when it has.</summary>
    [RelayCommand]
    public async Task Start()
    {
        // Checked here rather than by disabling Start, so pressing Start without these gives a
        // message instead of nothing.
        if(SelectedPlugin is null || string.IsNullOrEmpty(DestinationText))
        {
            Message("Choose the output format and the destination first.");

            return;
        }

        Statistics.AddCommand("convert-image");

        // The worker reads these locals and not the bound properties, so the values are taken on
        // the UI thread before it starts.
        IWritableImage output = SelectedPlugin;
        string         path   = DestinationText;
        // SectorsValue is a double: anything below 1 becomes 1 and fractions are cut off. For
        // example, 0 gives 1 and 64.9 gives 64.
        uint           chunk  = (uint)Math.Max(1, SectorsValue);
        bool           force  = ForceChecked;

        // Built only from the form's fields. A field the user left alone goes out as it is and is
        // not filled in from the source image.
        var metadata = new MediaImageInfo
        {
            Creator               = CreatorText,
            Comments              = CommentsText,
            MediaTitle            = MediaTitleText,
            MediaManufacturer     = MediaManufacturerText,
            MediaModel            = MediaModelText,
            MediaSerialNumber     = MediaSerialNumberText,
            MediaBarcode          = MediaBarcodeText,
            MediaPartNumber       = MediaPartNumberText,
            MediaSequence         = (int)MediaSequenceValue,
            LastMediaSequence     = (int)LastMediaSequenceValue,
            DriveManufacturer     = DriveManufacturerText,
            DriveModel            = DriveModelText,
            DriveSerialNumber     = DriveSerialNumberText,
            DriveFirmwareRevision = DriveFirmwareRevisionText
        };

        _cancel = new CancellationTokenSource();
        CancellationToken token = _cancel.Token;

        Running           = true;
        StopEnabled       = true;
        ProgressVisible   = true;
        ProgressValue     = 0;
        Progress2Value    = 0;
        // The second bar counts sectors written, up to the source's total.
        Progress2MaxValue = _info.Sectors;
        Progress2Text     = null;

        string? error = await Task.Run(() =>
        {
            Step(1, "Creating the output image...");

            // The output is created with the source's media type, sector count and sector size. If
            // Create fails, the lambda returns before Copy, so Close is never called on an output
            // that was not created.
            if(!output.Create(path, _info.MediaType, _info.Sectors, _info.SectorSize))
                return $"Error creating the output image: {output.ErrorMessage}";

            string? stopped;

            // Only I/O and access errors become messages. Any other exception leaves Task.Run and
            // is rethrown at the await in Start.
            try
            {
                stopped = Copy(output, chunk, force, metadata, token);
            }
            catch(Exception e) when(e is IOException or UnauthorizedAccessException)
            {
                stopped = e.Message;
            }

            // Close runs even after a stop or an error, so a partly written output is still
            // closed.
            bool closed = output.Close();

            // A reason from Copy wins over a close failure. For example, a stop followed by a
            // failed close still reports Stopped.
            return stopped ?? (closed ? null : $"Error closing the output image: {output.ErrorMessage}");
        });

        // Queued behind the progress the work has posted, so none of it lands on the final state.
        await Dispatcher.UIThread.InvokeAsync(() => {});

        // Clearing this brings back the format, options, Start and Close, and hides Stop, through
        // the notifications declared on the field.
        Running = false;

        // A stop only sets the status line. A real error also shows a message over the window.
        if(error == Stopped)
            ProgressText = Stopped;
        else if(error != null)
        {
            ProgressText = error;
            Message(error);
        }
        else
        {
            ProgressValue = Steps;
            ProgressText  = "Conversion done.";
        }
    }

    /// <summary>Copies sectors, media tags and metadata to the created output; returns why it stopped, or null.</summary>
    string? Copy(IWritableImage output, uint chunk, bool force, MediaImageInfo metadata, CancellationToken token)
    {
        // Runs on the worker thread, so every change it makes to the UI is posted.
        Step(2, "Converting sectors...");

        // The last chunk is cut to what remains. For example, with 100 sectors and a chunk of 64,
        // it writes sectors 0 to 63, then 64 to 99, a count of 100 - 64 = 36.
        for(ulong sector = 0; sector < _info.Sectors; sector += chunk)
        {
            // Checked before each chunk, so a stop requested mid-chunk still lets that chunk
            // finish.
            if(token.IsCancellationRequested) return Stopped;

            uint count = (uint)Math.Min(chunk, _info.Sectors - sector);

            // Reads count sectors from the source and writes them at the same position. A failed
            // write ends the conversion with the range it covered.
            if(!output.WriteSectors(_image.ReadSectors(sector, count), sector, count))
                return $"Error writing sectors {sector} to {sector + count - 1}: {output.ErrorMessage}";

            // Written and read through Interlocked so the 64-bit count is never torn between the
            // two threads.
            Interlocked.Exchange(ref _sectorsDone, (long)(sector + count));

            // One post at a time, showing the count when it runs, so the UI thread is never flooded.
            if(Interlocked.Exchange(ref _sectorsPosted, 1) == 0)
                Dispatcher.UIThread.Post(() =>
                {
                    // The flag is cleared before the count is read. A chunk that finishes in
                    // between then queues a new post, so its newer total is not lost.
                    Interlocked.Exchange(ref _sectorsPosted, 0);
                    // Shows the latest total written, which may be several chunks ahead of the one
                    // that queued this post.
                    Progress2Value = Interlocked.Read(ref _sectorsDone);
                    Progress2Text  = $"Converted {Progress2Value} of {_info.Sectors} sectors";
                });
        }

        Step(3, "Converting media tags...");

        foreach(MediaTagType tag in _info.ReadableMediaTags)
        {
            if(token.IsCancellationRequested) return Stopped;

            // A tag the output can't hold ends the conversion, unless Force is ticked, in which
            // case the tag is skipped.
            if(!output.SupportedMediaTags.Contains(tag))
            {
                if(force) continue;

                return $"The output format can't hold the media tag {tag}. Tick Force to convert without it.";
            }

            // A tag listed as readable can still read back null. It is then skipped without an
            // error.
            byte[]? data = _image.ReadMediaTag(tag);

            if(data != null && !output.WriteMediaTag(data, tag))
                return $"Error writing the media tag {tag}: {output.ErrorMessage}";
        }

        Step(4, "Writing metadata...");

        // With Force ticked, metadata the output refuses is dropped without a message.
        if(!output.SetMetadata(metadata) && !force)
            return $"The output format can't hold the metadata: {output.ErrorMessage} " +
                   "Tick Force to convert without it.";

        // This step is only announced here. The closing itself happens in Start after Copy
        // returns.
        Step(5, "Closing the output image...");

        return null;
    }

    /// <summary>Shows the overall step on the first bar.</summary>
    void Step(int step, string text) => Dispatcher.UIThread.Post(() =>
    {
        // Posted like the sector updates, so the two queue in order on the UI thread.
        ProgressValue = step;
        ProgressText  = text;
    });

    /// <summary>Shows a message over the window without holding up the caller.</summary>
    void Message(string text) => _ = FileDialogs.ShowMessage(_view, text);
}
