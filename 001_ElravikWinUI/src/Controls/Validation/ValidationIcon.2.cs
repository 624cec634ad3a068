using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.Validation
{
    /// <summary>
    /// The template must name its icon PART_WarningIcon and it must be a FontIcon, or the cast in
    /// OnApplyTemplate throws.
    /// </summary>
    [TemplatePart(Name ="PART_WarningIcon", Type=typeof(FontIcon))]
    public class ValidationIcon
        : ContentControl
    {
        private FontIcon? warningIcon;
        private INotifyDataErrorInfo? oldDataContext;

        public static readonly DependencyProperty PropertyNameProperty = DependencyProperty
            .Register(nameof(PropertyName), typeof(string), typeof(ValidationIcon)
                , new PropertyMetadata(null, new PropertyChangedCallback(OnPropertyNamePropertyChanged)));

        public ValidationIcon()
        {
            this.DataContextChanged += ValidationIcon_DataContextChanged;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.warningIcon = (FontIcon)this.GetTemplateChild("PART_WarningIcon");
        }

        public string? PropertyName
        {
            get { return (string?)GetValue(PropertyNameProperty); }
            set { SetValue(PropertyNameProperty, value); }
        }

        /// <summary>
        /// An empty or null name skips the refresh, so the icon keeps whatever state it last
        /// showed.
        /// </summary>
        private static void OnPropertyNamePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if ((args.NewValue as string)?.Length > 0)
            {
                ((ValidationIcon)sender).RefreshErrors();
            }
        }

        /// <summary>
        /// Unhooks the previous container before hooking the new one, so errors from an old
        /// DataContext stop driving this icon.
        /// </summary>
        private void ValidationIcon_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if (this.oldDataContext != null)
            {
                this.oldDataContext.ErrorsChanged -= DataContext_ErrorsChanged;
            }

            // If the new DataContext does not implement INotifyDataErrorInfo, oldDataContext keeps
            // its last value and is unhooked again on the next change.
            if (args.NewValue is INotifyDataErrorInfo newDataContext)
            {
                this.oldDataContext = newDataContext;
                this.oldDataContext.ErrorsChanged += DataContext_ErrorsChanged;
            }

            RefreshErrors();
        }

        private void DataContext_ErrorsChanged(object? sender, DataErrorsChangedEventArgs e)
        {
            RefreshErrors();
        }

        /// <summary>
        /// Shows the icon when the property has at least one ValidationResult and collapses it when
        /// there is none. Before the template is applied, warningIcon is null and nothing changes.
        /// </summary>
        private void RefreshErrors()
        {
            if (this.DataContext != null
                && this.PropertyName != null)
            {
                if (this.DataContext is INotifyDataErrorInfo container)
                {
                    // Errors that are not ValidationResult instances are ignored.
                    ValidationResult? error = container.GetErrors(PropertyName).OfType<ValidationResult>().FirstOrDefault();
                    if (this.warningIcon != null
                        && error== null)
                    {
                        this.warningIcon.Visibility = Visibility.Collapsed;
                    }
                    else if (this.warningIcon != null
                        && error != null)
                    {
                        this.warningIcon.Visibility = Visibility.Visible;
                    }
                }
            }
        }
    }
}
