/*
 * Turns false into Visible and true into Collapsed, for bool and bool? bindings; null is Collapsed.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Elravik.IPCameraViewer.UI.Converters
{
    public class InverseBoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language) =>
            value is false ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, string language) =>
            value is Visibility.Collapsed;
    }
}
