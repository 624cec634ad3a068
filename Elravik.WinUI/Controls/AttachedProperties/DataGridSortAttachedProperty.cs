/*
 * Acts as a one-shot trigger: setting ClearSort to true removes the sort direction from every
 * column of the DataGrid and then resets the flag.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;

namespace Elravik.WinUI.Controls.AttachedProperties;

public static class DataGridSortAttachedProperty
{
    public static readonly DependencyProperty ClearSortProperty =
        DependencyProperty.RegisterAttached("ClearSort", typeof(bool), typeof(DataGridSortAttachedProperty),
        new PropertyMetadata(default(bool), OnClearSortChanged));
    public static bool GetClearSort(DataGrid obj)
    {
        return (bool)obj.GetValue(ClearSortProperty);
    }
    public static void SetClearSort(DataGrid obj, bool value)
    {
        obj.SetValue(ClearSortProperty, value);
    }

    private static void OnClearSortChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is DataGrid dataGrid && (bool)e.NewValue == true)
        {
            foreach (var column in dataGrid.Columns)
            {
                column.SortDirection = null;
            }

            // Resetting to false lets the next true count as a change again, since the callback
            // runs only when the value changes; the false set here is ignored by the check above.
            SetClearSort(dataGrid, false);
        }
    }
}
