/*
 * Stand-in for the CommunityToolkit.WinUI DataGrid package, which is not served here (builds that
 * are not on Windows only; Windows builds use the real package). It holds only the members that
 * the C# of this solution uses, so that code compiles; it draws nothing.
 */
using System.Collections.ObjectModel;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.UI.Controls;

public enum DataGridSortDirection
{
    Ascending,
    Descending
}

public class DataGrid : Control
{
    public ObservableCollection<DataGridColumn> Columns { get; } = new();
}

public class DataGridColumn
{
    public object? Tag { get; set; }

    public DataGridSortDirection? SortDirection { get; set; }
}

public class DataGridTextColumn : DataGridColumn
{
}

public class DataGridColumnEventArgs : EventArgs
{
    public DataGridColumnEventArgs(DataGridColumn column)
    {
        Column = column;
    }

    public DataGridColumn Column { get; }
}
