/*
 * Creates a TextBlock that shows the Name property of its data item, for the ImageConvert window.
 */
namespace Fentelin.Gui.Views.Windows;

using Avalonia.Controls;
using Avalonia.Data;

public sealed partial class ImageConvert : Window
{
    class TextBlockFactory
    {
        public static TextBlock BuildRoot()
        {
            var textBlock = new TextBlock();
            // With no source set, the binding reads Name from the TextBlock's inherited
            // DataContext.
            textBlock.Bind(TextBlock.TextProperty, new Binding("Name"));
            return textBlock;
        }
    }
}
