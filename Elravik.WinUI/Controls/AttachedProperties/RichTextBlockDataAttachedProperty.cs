/*
 * Lets a plain string be bound to a RichTextBlock through the DocumentSource attached property.
 * Each new non-null value rebuilds the block's content as exactly one paragraph holding one run of
 * that text.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;

namespace Elravik.WinUI.Controls.AttachedProperties;

/// <summary>
/// Defines an attached property that enables data binding the text of a RichTextBlock
/// via a string to the DocumentSource dependency property.
/// When the bound string is set, any existing blocks in the target RichTextBlock are cleared
/// and replaced with a new Paragraph containing a single Run with the provided text.
/// This approach allows Rich Text content to be bound from the ViewModel using a simple string.
/// </summary>
public class RichTextBlockDataAttachedProperty
{

    /// <summary>
    /// The document source.
    /// </summary>
    public static readonly DependencyProperty DocumentSourceProperty =
                            DependencyProperty.RegisterAttached("DocumentSource",
                                                                typeof(string),
                                                                typeof(RichTextBlockDataAttachedProperty), new PropertyMetadata(string.Empty,
                                                                    OnDocumentSourceChanged));

    /// <summary>
    /// Gets the document source.
    /// </summary>
    /// <param name="obj">The object.</param>
    public static string GetDocumentSource(DependencyObject obj)
    {
        // Returns the empty-string default when nothing was set. A default value never triggers
        // the change callback, so XAML content stays until a different value arrives.
        return (string)obj.GetValue(DocumentSourceProperty);
    }

    /// <summary>
    /// Sets the document source.
    /// </summary>
    /// <param name="obj">The object.</param>
    /// <param name="value">The value.</param>
    public static void SetDocumentSource(DependencyObject obj, string value)
    {
        obj.SetValue(DocumentSourceProperty, value);
    }

    /// <summary>
    /// Called when [document source changed].
    /// </summary>
    /// <param name="d">The d.</param>
    /// <param name="e">The e.</param>
    private static void OnDocumentSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Other targets store the value, but nothing is displayed.
        if (d is RichTextBlock richTextBlock)
        {
            // A null value leaves the current content untouched. For example, "Hello" followed by
            // null keeps showing "Hello", while an empty string clears the block to one empty
            // paragraph.
            string? docSource = e.NewValue as string;
            if (docSource is not null)
            {
                // Clearing first means content is replaced, not appended: setting "A" then "B"
                // shows only "B".
                richTextBlock.Blocks.Clear();
                Paragraph paragraph = new Paragraph();
                // The text is placed literally in a Run, so any markup in the string is shown as
                // characters rather than formatted.
                Run run = new Run { Text = docSource };
                paragraph.Inlines.Add(run);
                richTextBlock.Blocks.Add(paragraph);
            }
        }
    }
}
