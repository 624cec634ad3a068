/*
 * Shows or hides the template's warning icon depending on whether the DataContext reports
 * validation errors for the property named in PropertyName. A new DataContext, a new non-empty
 * PropertyName and the source's ErrorsChanged event all lead to RefreshErrors, which reads the
 * errors and sets the icon's visibility.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.Validation;

[TemplatePart(Name = "PART_WarningIcon", Type = typeof(FontIcon))]
public class ValidationIcon : ContentControl
{
    /// <summary>
    /// Null until OnApplyTemplate runs; a refresh before then changes nothing, so applying the
    /// template refreshes again.
    /// </summary>
    private FontIcon warningIcon;
    /// <summary>
    /// Kept so its ErrorsChanged handler can be removed when the DataContext is replaced.
    /// </summary>
    private INotifyDataErrorInfo oldDataContext;

    public ValidationIcon()
    {
        this.DefaultStyleKey = typeof(ValidationIcon);

        this.DataContextChanged += ValidationIcon_DataContextChanged;
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        warningIcon = (FontIcon)GetTemplateChild("PART_WarningIcon");
        // Errors the DataContext already holds are shown now that the icon exists.
        RefreshErrors();
    }

    public static readonly DependencyProperty PropertyNameProperty =
       DependencyProperty.Register(nameof(PropertyName), typeof(string), typeof(ValidationIcon), new PropertyMetadata(null, OnPropertyNamePropertyChanged));

    public string PropertyName
    {
        get => (string)GetValue(PropertyNameProperty);
        set => SetValue(PropertyNameProperty, value);
    }

    private static void OnPropertyNamePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        // Null or empty names are ignored, leaving the icon as it was.
        if (args.NewValue is string newValue && newValue.Length > 0)
        {
            // Refresh errors for new property name
            ((ValidationIcon)sender).RefreshErrors();
        }
    }


    private void ValidationIcon_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
    {
        // Unregister from changes with the oldDataContext after the DataContext has changed
        if (oldDataContext != null)
        {
            // Removing the old handler first stops a replaced source from still driving this
            // control.
            oldDataContext.ErrorsChanged -= DataContext_ErrorsChanged;
        }

        // Save DataContext as oldDataContext (for unregistering later)
        if (args.NewValue is INotifyDataErrorInfo notifyDataErrorInfo)
        {
            oldDataContext = notifyDataErrorInfo;
            oldDataContext.ErrorsChanged += DataContext_ErrorsChanged;
        }

        // A DataContext without INotifyDataErrorInfo leaves the icon unchanged, since
        // RefreshErrors acts only on such sources.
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
            // Only ValidationResult entries count; errors of other types, such as plain strings,
            // never show the icon.
            ValidationResult firstOrDefaultValidationResult = notifyDataErrorInfo.GetErrors(PropertyName).OfType<ValidationResult>().FirstOrDefault();

            // With the template not applied yet, neither branch runs.
            if (warningIcon is not null && firstOrDefaultValidationResult == null)
            {
                // No error
                warningIcon.Visibility = Visibility.Collapsed;
            }
            else if (warningIcon is not null && firstOrDefaultValidationResult != null)
            {
                // Error
                warningIcon.Visibility = Visibility.Visible;
            }
        }
    }
}
