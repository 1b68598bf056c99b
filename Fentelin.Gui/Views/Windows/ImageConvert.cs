/*
 * Builds the image conversion window entirely in code, binding every displayed value, command,
 * enabled state and visibility by property path to whatever DataContext the opener assigns. The
 * constructor calls PopulateWindow, which composes nested stack panels from small factory helpers
 * for labels, text boxes, buttons, metadata rows and progress bars, then wraps the result in a
 * scroll viewer. Paths are plain strings resolved against the DataContext at run time. Closing the
 * window calls Stop on the DataContext when it is an ImageConvertViewModel.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Platform;
using Fentelin.Gui.ViewModels.Windows;

namespace Fentelin.Gui.Views.Windows
{
    public sealed partial class ImageConvert : Window
    {
        /// <summary>
        /// Builds the window in code, in a scroll viewer so that Start and Close stay within reach; its
        /// DataContext comes from the opener. Closing stops the conversion.
        /// </summary>
        public ImageConvert()
        {
            // PopulateWindow sets Content directly, so it has to run before the wrapping below.
            PopulateWindow(this);
            object? content = Content;
            // A control can't belong to two parents at once, so the built tree is detached from
            // the window before the ScrollViewer takes it.
            Content = null;
            Content = new ScrollViewer { Content = content };
            // The as-cast with the null-conditional call means a missing DataContext, or one of
            // another type, makes closing a no-op.
            Closing += (_, _) => (DataContext as ImageConvertViewModel)?.Stop();
        }

        private static void PopulateWindow(ImageConvert window)
        {
            // The icon is read from an avares resource embedded in the Fentelin.Gui assembly.
            window.Icon = new WindowIcon(AssetLoader.Open(new Uri("avares://Fentelin.Gui/Assets/fentelin-logo.png")));
            Bind(window, Window.TitleProperty, "Title");

            var sourceTextBox = ReadOnlyTextBox("SourceText");

            var pluginsComboBox = new ComboBox();
            Bind(pluginsComboBox, ItemsControl.ItemsSourceProperty, "PluginsList");
            Bind(pluginsComboBox, SelectingItemsControl.SelectedItemProperty, "SelectedPlugin");
            // Enabled state is bound on its own path, apart from the item list and the selection.
            Bind(pluginsComboBox, InputElement.IsEnabledProperty, "FormatEnabled");
            // Both template parameters are discarded, so every item gets a control built the same
            // way.
            pluginsComboBox.ItemTemplate =
                new FuncDataTemplate<object>((_, _) => TextBlockFactory.BuildRoot());

            var destinationButton = ActionButton("DestinationCommand", "DestinationVisible", "ChooseLabel");
            // IsEnabled is bound in addition to the command, so the button's state also follows
            // DestinationEnabled.
            Bind(destinationButton, InputElement.IsEnabledProperty, "DestinationEnabled");

            var destinationPanel = Stack(Orientation.Horizontal, ReadOnlyTextBox("DestinationText"), destinationButton);

            // Sectors to convert at once
            var sectorsUpDown = new NumericUpDown
            {
                Increment = 1m,
                Minimum   = 1m,
                Maximum   = 16384m
            };

            // The range is set in the initializer before Value is bound, so NumericUpDown coerces
            // the first incoming value into 1..16384; for example, 0 would show as 1.
            Bind(sectorsUpDown, NumericUpDown.ValueProperty, "SectorsValue");

            var sectorsPanel = Stack(Orientation.Horizontal, sectorsUpDown, BoundText("SectorsLabel"));

            var forceCheckBox = new CheckBox();
            Bind(forceCheckBox, ToggleButton.IsCheckedProperty, "ForceChecked");
            // The check box label is a bound TextBlock, so its text comes from the DataContext
            // like every other label.
            forceCheckBox.Content = BoundText("ForceLabel");

            // Label, editable text and a button, laid out left to right in that order.
            var creatorPanel = Stack(Orientation.Horizontal,
                                     BoundText("CreatorLabel"),
                                     EditableTextBox("CreatorText"),
                                     ActionButton("CreatorCommand", "CreatorVisible", "GetFromSourceImageLabel"));

            // Media metadata
            var mediaTab = new TabItem
            {
                Header = BoundText("MediaLabel"),
                Content = Stack(Orientation.Vertical,
                                FieldRow("TitleLabel", "MediaTitleText", "MediaTitleCommand", "MediaTitleVisible"),
                                FieldRow("ManufacturerLabel", "MediaManufacturerText", "MediaManufacturerCommand",
                                         "MediaManufacturerVisible"),
                                FieldRow("ModelLabel", "MediaModelText", "MediaModelCommand", "MediaModelVisible"),
                                FieldRow("SerialNumberLabel", "MediaSerialNumberText", "MediaSerialNumberCommand",
                                         "MediaSerialNumberVisible"),
                                FieldRow("BarcodeLabel", "MediaBarcodeText", "MediaBarcodeCommand",
                                         "MediaBarcodeVisible"),
                                FieldRow("PartNumberLabel", "MediaPartNumberText", "MediaPartNumberCommand",
                                         "MediaPartNumberVisible"),
                                SequenceRow("NumberInSequenceLabel", "MediaSequenceValue", "MediaSequenceCommand",
                                            "MediaSequenceVisible"),
                                SequenceRow("LastMediaOfTheSequenceLabel", "LastMediaSequenceValue",
                                            "LastMediaSequenceCommand", "LastMediaSequenceVisible"))
            };

            // Drive metadata
            var driveTab = new TabItem
            {
                Header = BoundText("DriveLabel"),
                Content = Stack(Orientation.Vertical,
                                FieldRow("ManufacturerLabel", "DriveManufacturerText", "DriveManufacturerCommand",
                                         "DriveManufacturerVisible"),
                                FieldRow("ModelLabel", "DriveModelText", "DriveModelCommand", "DriveModelVisible"),
                                FieldRow("SerialNumberLabel", "DriveSerialNumberText", "DriveSerialNumberCommand",
                                         "DriveSerialNumberVisible"),
                                FieldRow("FirmwareRevisionLabel", "DriveFirmwareRevisionText",
                                         "DriveFirmwareRevisionCommand", "DriveFirmwareRevisionVisible"))
            };

            // Unlike the other tabs, the comment box and its button are stacked vertically rather
            // than placed in a row.
            var commentsTab = new TabItem
            {
                Header = BoundText("CommentsLabel"),
                Content = Stack(Orientation.Vertical,
                                EditableTextBox("CommentsText"),
                                ActionButton("CommentsCommand", "CommentsVisible", "GetFromSourceImageLabel"))
            };

            // Tabs appear in the order added: media, drive, then comments.
            var metadataTabs = new TabControl();
            metadataTabs.Items.Add(mediaTab);
            metadataTabs.Items.Add(driveTab);
            metadataTabs.Items.Add(commentsTab);

            // The last button passes null for visibility, so it is never hidden, while the
            // from-image button can be.
            var metadataFilePanel = Stack(Orientation.Horizontal,
                                          ReadOnlyTextBox("MetadataJsonText"),
                                          ActionButton("FentelinMetadataFromImageCommand", "FentelinMetadataFromImageVisible",
                                                       "FromImageLabel"),
                                          ActionButton("FentelinMetadataCommand", null, "ChooseLabel"));

            // Same three-part layout as the metadata file row: read-only path, optional from-image
            // button, always-visible choose button.
            var resumeFilePanel = Stack(Orientation.Horizontal,
                                        ReadOnlyTextBox("ResumeFileText"),
                                        ActionButton("ResumeFileFromImageCommand", "ResumeFileFromImageVisible",
                                                     "FromImageLabel"),
                                        ActionButton("ResumeFileCommand", null, "ChooseLabel"));

            // A plain StackPanel defaults to vertical, so the labels and panels below stack top to
            // bottom in insertion order.
            var metadataPanel = new StackPanel();

            metadataPanel.Children.Add(BoundText("MetadataLabel"));
            metadataPanel.Children.Add(metadataTabs);
            metadataPanel.Children.Add(BoundText("FentelinMetadataLabel"));
            metadataPanel.Children.Add(metadataFilePanel);
            metadataPanel.Children.Add(BoundText("ResumeFileLabel"));
            metadataPanel.Children.Add(resumeFilePanel);

            var optionsPanel = Stack(Orientation.Vertical, sectorsPanel, forceCheckBox, creatorPanel, metadataPanel);
            // Hiding this panel also hides everything nested in it, including the metadata tabs
            // and file rows.
            Bind(optionsPanel, Visual.IsVisibleProperty, "OptionsVisible");

            // Progress
            var progress1Panel = Stack(Orientation.Vertical,
                                       EditableTextBox("ProgressText"),
                                       Progress("ProgressValue", "ProgressMaxValue", "ProgressIndeterminate"));

            // Each progress block is shown only when both its own flag and ProgressVisible, bound
            // on the parent, are true.
            Bind(progress1Panel, Visual.IsVisibleProperty, "Progress1Visible");

            var progress2Panel = Stack(Orientation.Vertical,
                                       EditableTextBox("Progress2Text"),
                                       Progress("Progress2Value", "Progress2MaxValue", "Progress2Indeterminate"));

            Bind(progress2Panel, Visual.IsVisibleProperty, "Progress2Visible");

            var progressPanel = Stack(Orientation.Vertical, progress1Panel, progress2Panel);
            Bind(progressPanel, Visual.IsVisibleProperty, "ProgressVisible");

            var stopButton = ActionButton("StopCommand", "StopVisible", "StopLabel");
            // Like the destination button, Stop gets a separate enabled binding on top of its
            // command.
            Bind(stopButton, InputElement.IsEnabledProperty, "StopEnabled");

            var buttonsPanel = Stack(Orientation.Horizontal,
                                     ActionButton("StartCommand", "StartVisible", "StartLabel"),
                                     ActionButton("CloseCommand", "CloseVisible", "CloseLabel"),
                                     stopButton);

            // The top-to-bottom order of these children is the visual order; the constructor later
            // moves this tree into a scroll viewer.
            window.Content = Stack(Orientation.Vertical,
                                   BoundText("SourceImageLabel"),
                                   sourceTextBox,
                                   BoundText("OutputFormatLabel"),
                                   pluginsComboBox,
                                   destinationPanel,
                                   optionsPanel,
                                   progressPanel,
                                   buttonsPanel);

            // No control here sets Name, so the scope is registered and completed with no entries.
            var nameScope = new NameScope();
            NameScope.SetNameScope(window, nameScope);
            nameScope.Complete();
        }

        /// <summary>
        /// No mode is given, so each binding uses the property's default mode: TextBox.Text,
        /// NumericUpDown.Value, SelectedItem and IsChecked are two-way, so user edits flow back to
        /// the DataContext.
        /// </summary>
        private static void Bind(AvaloniaObject target, AvaloniaProperty property, string path) =>
            target.Bind(property, new Binding(path));

        /// <summary>
        /// Children are added in argument order, which fixes their left-to-right or top-to-bottom
        /// placement.
        /// </summary>
        private static StackPanel Stack(Orientation orientation, params Control[] children)
        {
            var panel = new StackPanel
            {
                Orientation = orientation
            };

            foreach(Control child in children)
                panel.Children.Add(child);

            return panel;
        }

        /// <summary>
        /// TextBlock.Text binds one-way by default, so these labels only display values.
        /// </summary>
        private static TextBlock BoundText(string path)
        {
            var textBlock = new TextBlock();
            Bind(textBlock, TextBlock.TextProperty, path);

            return textBlock;
        }

        /// <summary>
        /// Text defaults to two-way binding, so typed text is written back to the bound property.
        /// </summary>
        private static TextBox EditableTextBox(string path)
        {
            var textBox = new TextBox();
            Bind(textBox, TextBox.TextProperty, path);

            return textBox;
        }

        /// <summary>
        /// Built on EditableTextBox so the binding is identical; only user editing is turned off.
        /// </summary>
        private static TextBox ReadOnlyTextBox(string path)
        {
            TextBox textBox = EditableTextBox(path);
            textBox.IsReadOnly = true;

            return textBox;
        }

        /// <summary>
        /// When visiblePath is null, IsVisible stays unbound and keeps its default of true. The
        /// label is a bound TextBlock rather than a string, so button text changes with the
        /// DataContext.
        /// </summary>
        private static Button ActionButton(string commandPath, string? visiblePath, string labelPath)
        {
            var button = new Button();
            Bind(button, Button.CommandProperty, commandPath);

            if(visiblePath != null)
                Bind(button, Visual.IsVisibleProperty, visiblePath);

            button.Content = BoundText(labelPath);

            return button;
        }

        /// <summary>
        /// Every field row ends with a button labelled by the same GetFromSourceImageLabel path,
        /// with its own command and visibility.
        /// </summary>
        private static StackPanel FieldRow(string labelPath, string textPath, string commandPath, string visiblePath) =>
            Stack(Orientation.Horizontal,
                  BoundText(labelPath),
                  EditableTextBox(textPath),
                  ActionButton(commandPath, visiblePath, "GetFromSourceImageLabel"));

        private static StackPanel SequenceRow(string labelPath, string valuePath, string commandPath,
                                              string visiblePath)
        {
            // Only Increment is set here; Maximum keeps the control's default.
            var upDown = new NumericUpDown
            {
                Increment = 1m
            };

            Bind(upDown, NumericUpDown.ValueProperty, valuePath);
            // Minimum is applied after the binding, so the value cannot be set below 0 from the
            // control.
            upDown.Minimum = 0m;

            return Stack(Orientation.Horizontal,
                         BoundText(labelPath),
                         upDown,
                         ActionButton(commandPath, visiblePath, "GetFromSourceImageLabel"));
        }

        /// <summary>
        /// Minimum is left at the default of 0, so the filled fraction is Value / Maximum; for
        /// example, 50 of 200 fills a quarter. While IsIndeterminate is true, the bar shows ongoing
        /// activity instead of that fraction.
        /// </summary>
        private static ProgressBar Progress(string valuePath, string maximumPath, string indeterminatePath)
        {
            var progressBar = new ProgressBar();
            Bind(progressBar, RangeBase.ValueProperty, valuePath);
            Bind(progressBar, RangeBase.MaximumProperty, maximumPath);
            Bind(progressBar, ProgressBar.IsIndeterminateProperty, indeterminatePath);

            return progressBar;
        }
    }
}
