using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.Validation
{
    /// <summary>
    /// The template must name its text block PART_TextBlock and it must be a TextBlock, or the cast
    /// in OnApplyTemplate throws.
    /// </summary>
    [TemplatePart(Name = "PART_TextBlock", Type = typeof(TextBlock))]
    public class ValidationMessage
        : ContentControl
    {
        private TextBlock? textblock;
        private INotifyDataErrorInfo? oldDataContext;

        /// <summary>
        /// MultiLine defaults to true, so every error is shown unless it is turned off.
        /// </summary>
        public static readonly DependencyProperty MultilineProperty = DependencyProperty
            .Register(nameof(MultiLine), typeof(bool), typeof(ValidationMessage)
                , new PropertyMetadata(true));

        public static readonly DependencyProperty PropertyNameProperty = DependencyProperty
            .Register(nameof(PropertyName), typeof(string), typeof(ValidationMessage)
                , new PropertyMetadata(null, new PropertyChangedCallback(OnPropertyNamePropertyChanged)));

        public ValidationMessage()
        {
            this.DataContextChanged += ValidationMessage_DataContextChanged;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.textblock = (TextBlock)this.GetTemplateChild("PART_TextBlock");
        }

        public string? PropertyName
        {
            get { return (string?)GetValue(PropertyNameProperty); }
            set { SetValue(PropertyNameProperty, value); }
        }

        public bool MultiLine
        {
            get { return (bool)GetValue(MultilineProperty); }
            set { SetValue(MultilineProperty, value); }
        }

        /// <summary>
        /// An empty or null name skips the refresh, so the text keeps its last value.
        /// </summary>
        private static void OnPropertyNamePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if ((args.NewValue as string)?.Length > 0)
            {
                ((ValidationMessage)sender).RefreshErrors();
            }
        }

        /// <summary>
        /// Unhooks the previous container before hooking the new one, so errors from an old
        /// DataContext stop updating this text.
        /// </summary>
        private void ValidationMessage_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if (this.oldDataContext != null)
            {
                this.oldDataContext.ErrorsChanged -= DataContext_ErrorsChanged;
            }

            // A DataContext that does not implement INotifyDataErrorInfo leaves oldDataContext as
            // it was.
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
        /// Writes the property's errors into the text block, or clears it when there are none.
        /// Before the template is applied, textblock is null and nothing is written.
        /// </summary>
        private void RefreshErrors()
        {
            if (this.DataContext != null
                && this.PropertyName != null)
            {
                if (this.DataContext is INotifyDataErrorInfo container)
                {
                    ValidationResult? error = container.GetErrors(PropertyName).OfType<ValidationResult>().FirstOrDefault();
                    if (this.textblock != null && error != null)
                    {
                        // With MultiLine off, only the first ValidationResult is shown.
                        if (!this.MultiLine)
                        {
                            this.textblock.Text = error.ErrorMessage;
                        }
                        else
                        {
                            // Runs GetErrors again and joins every ValidationResult message with a
                            // line break, e.g. two errors give "A" newline "B".
                            this.textblock.Text = string.Join(Environment.NewLine, container.GetErrors(PropertyName).OfType<ValidationResult>().Select(e => e.ErrorMessage).ToArray());
                        }

                    }
                    else if (this.textblock != null && error == null)
                    {
                        this.textblock.Text = "";
                    }
                }
            }
        }

    }
}
