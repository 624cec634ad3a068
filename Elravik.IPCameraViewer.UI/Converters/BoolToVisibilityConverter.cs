/*
 * Turns true into Visible and false or null into Collapsed, for bool and bool? bindings.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Elravik.IPCameraViewer.UI.Converters
{
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language) =>
            value is true ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, string language) =>
            value is Visibility.Visible;
    }
}
