using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using System.Collections.ObjectModel;

namespace Elravik.WinUI.Controls.AttachedProperties
{
    /// <summary>
    /// Lets XAML bind a collection of text columns onto a DataGrid, whose Columns property cannot
    /// be bound directly.
    /// </summary>
    public class DataGridColumnsAttachedProperty
    {
        public static readonly DependencyProperty BoundColumnsProperty = DependencyProperty
            .RegisterAttached("Columns", typeof(ObservableCollection<DataGridTextColumn>), typeof(DataGridColumnsAttachedProperty), new PropertyMetadata(null, new PropertyChangedCallback(OnColumnsSet)));

        public static void SetBoundColumns(UIElement element, ObservableCollection<DataGridTextColumn> value)
        {
            element.SetValue(BoundColumnsProperty, value);
        }

        public static ObservableCollection<DataGridTextColumn> GetBoundColumns(UIElement element)
        {
            return (ObservableCollection<DataGridTextColumn>)element.GetValue(BoundColumnsProperty);
        }

        /// <summary>
        /// The target must be a DataGrid, or the cast throws. Existing columns are always cleared,
        /// so setting null leaves the grid with none. Later adds or removes on the collection are
        /// not picked up; only replacing the whole collection rebuilds the columns.
        /// </summary>
        private static void OnColumnsSet(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGrid dataGrid = (DataGrid)d;
            dataGrid.Columns.Clear();
            var newColumns = e.NewValue as ObservableCollection<DataGridTextColumn>;
            if (newColumns != null)
            {
                foreach (var column in newColumns)
                {
                    dataGrid.Columns.Add(column);
                }
            }
        }
    }

}
