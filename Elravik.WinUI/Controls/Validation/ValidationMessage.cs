/*
 * Writes the validation messages that the DataContext reports for the property named in
 * PropertyName into the template's TextBlock. A new DataContext, a new non-empty PropertyName and
 * the source's ErrorsChanged event all lead to RefreshErrors, which shows either the messages or
 * an empty string.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.Validation;

[TemplatePart(Name = "PART_TextBlock", Type = typeof(TextBlock))]
public class ValidationMessage : ContentControl
{
    /// <summary>
    /// Null until OnApplyTemplate runs; a refresh before then changes nothing, so applying the
    /// template refreshes again.
    /// </summary>
    private TextBlock textblock;
    /// <summary>
    /// Kept so its ErrorsChanged handler can be removed when the DataContext is replaced.
    /// </summary>
    private INotifyDataErrorInfo oldDataContext;

    public ValidationMessage()
    {
        this.DefaultStyleKey = typeof(ValidationMessage);

        this.DataContextChanged += ValidationMessage_DataContextChanged;
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        textblock = (TextBlock)GetTemplateChild("PART_TextBlock");
        // Errors the DataContext already holds are shown now that the TextBlock exists.
        RefreshErrors();
    }

    /// <summary>
    /// Defaults to true, so every message is shown unless turned off; it has no change callback, so
    /// a new value shows only at the next refresh.
    /// </summary>
    public static readonly DependencyProperty MultiLineProperty =
       DependencyProperty.Register(nameof(MultiLine), typeof(bool), typeof(ValidationMessage), new PropertyMetadata(true));

    public static readonly DependencyProperty PropertyNameProperty =
       DependencyProperty.Register(nameof(PropertyName), typeof(string), typeof(ValidationMessage), new PropertyMetadata(null, OnPropertyNamePropertyChanged));

    public string PropertyName
    {
        get => (string)GetValue(PropertyNameProperty);
        set => SetValue(PropertyNameProperty, value);
    }

    public bool MultiLine
    {
        get => (bool)GetValue(MultiLineProperty);
        set => SetValue(MultiLineProperty, value);
    }

    private static void OnPropertyNamePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        // Null or empty names are ignored, leaving the text as it was.
        if (args.NewValue is string newValue && newValue.Length > 0)
        {
            // Refresh errors for new property name
            ((ValidationMessage)sender).RefreshErrors();
        }
    }


    private void ValidationMessage_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
    {
        // Unregister from changes with the oldDataContext after the DataContext has changed
        if (oldDataContext != null)
        {
            // Removing the old handler first stops a replaced source from still writing into this
            // control.
            oldDataContext.ErrorsChanged -= DataContext_ErrorsChanged;
        }

        // Save DataContext as oldDataContext (for unregistering later)
        if (args.NewValue is INotifyDataErrorInfo notifyDataErrorInfo)
        {
            oldDataContext = notifyDataErrorInfo;
            oldDataContext.ErrorsChanged += DataContext_ErrorsChanged;
        }

        // A DataContext without INotifyDataErrorInfo leaves the text unchanged.
        RefreshErrors();
    }

    private void DataContext_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
    {
        // There was an error validation in DataContext, refresh errors
        RefreshErrors();
    }

    private void RefreshErrors()
    {
        if (this.DataContext == null)
        {
            // No data context we do nothing
            return;
        }

        if (PropertyName == null)
        {
            // Nothing to refresh, maybe OnPropertyNamePropertyChanged will solve the problem
            return;
        }

        if (this.DataContext is INotifyDataErrorInfo notifyDataErrorInfo)
        {
            // Only ValidationResult entries count, and whether a first one exists decides between
            // showing messages and clearing the text; with the template not applied yet, neither
            // happens.
            ValidationResult firstOrDefaultValidationResult = notifyDataErrorInfo.GetErrors(PropertyName).OfType<ValidationResult>().FirstOrDefault();

            if (textblock is not null && firstOrDefaultValidationResult != null)
            {
                // With errors "Required" and "Too long", MultiLine false shows "Required" and true
                // shows both on separate lines joined with Environment.NewLine; the multi-line
                // case queries GetErrors again.
                if (!MultiLine)
                {
                    // Display just the first error message
                    textblock.Text = firstOrDefaultValidationResult.ErrorMessage;
                }
                else
                {
                    // Create an array from all error messages about the ValidatedProperty and display all of them in several lines
                    textblock.Text = string.Join(Environment.NewLine, notifyDataErrorInfo.GetErrors(PropertyName).OfType<ValidationResult>().Select(e => e.ErrorMessage).ToArray());
                }
            }
            else if (textblock is not null && firstOrDefaultValidationResult == null)
            {
                // No error message to display return empty string (so the StackPanel will redimension the ValidationMessage)
                textblock.Text = "";
            }
        }
    }
}
