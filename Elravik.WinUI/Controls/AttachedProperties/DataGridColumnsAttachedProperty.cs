/*
 * Lets a bound collection of text columns define a DataGrid's columns, copying them into the grid
 * whenever the attached value is replaced.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
namespace Elravik.WinUI.Controls.AttachedProperties;

public class DataGridColumnsAttachedProperty
{
    public static readonly DependencyProperty BoundColumnsProperty =
        DependencyProperty.RegisterAttached("Columns", typeof(ObservableCollection<DataGridTextColumn>), typeof(DataGridColumnsAttachedProperty), new PropertyMetadata(null, OnColumnsSet));

    /// <summary>
    /// Sets value of <see cref="BoundColumnsProperty"/> attached property to a given <see cref="UIElement"/>.
    /// </summary>
    /// <param name="element">Element to set property to.</param>
    /// <param name="value">Value to set.</param>
    public static void SetBoundColumns(UIElement element, ObservableCollection<DataGridTextColumn> value)
    {
        element.SetValue(BoundColumnsProperty, value);
    }

    /// <summary>
    /// Gets current value of <see cref="BoundColumnsProperty"/> attached property to a given <see cref="UIElement"/>.
    /// </summary>
    /// <param name="element">Element to get property from.</param>
    /// <returns></returns>
    public static ObservableCollection<DataGridTextColumn> GetBoundColumns(UIElement element)
    {
        return (ObservableCollection<DataGridTextColumn>)element.GetValue(BoundColumnsProperty);
    }

    private static void OnColumnsSet(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The target must be a DataGrid; attaching the property to any other element makes this
        // cast throw.
        var grid = (DataGrid)d;
        // Clearing first means a new collection replaces the old columns rather than adding to
        // them, and a null value leaves the grid with no columns.
        grid.Columns.Clear();
        if (e.NewValue is ObservableCollection<DataGridTextColumn> columns)
        {
            // Only the items present at this moment are copied. No collection change events are
            // subscribed, so later adds or removals in the same collection do not reach the grid.
            foreach (var column in columns)
            {
                grid.Columns.Add(column);
            }
        }
    }
}
