using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Lorrovan.View;

namespace Lorrovan.MainViews;

public partial class Tracks
{
    // What each column shows of a ClrTrack, by column id (TracksListController.Columns); null: the rating.
    static readonly string[] ColumnBindings =
    {
        "Title", "Artists[0].AllNames", "Album.Name", "Duration", null, "TrackNumber", "Year", "Genre", "Composer.Name", "FileType", "DiscNumber", "AddedDate", "FileLocation"
    };

    /// <summary>
    /// Builds one grid column from a setting. The TracksColumnHeader holds the column id that the
    /// resize, sort, reorder and hide handlers use to find this setting again.
    /// </summary>
    void AddTracksColumn(TracksListView.ColumnSettings setting)
    {
        TracksColumnHeader header = new TracksColumnHeader { Content = setting.Name, columnId = setting.columnId, FirstSortCriteria = setting.FirstSortCriteria };
        header.Click += ColumnHeader_Click;
        header.SizeChanged += ColumnHeader_SizedChanged;
        // Ids past the end of ColumnBindings get the rating template, the same as the null entry.
        string path = setting.columnId < ColumnBindings.Length ? ColumnBindings[setting.columnId] : null;
        DataGridColumn column = path == null
            ? new DataGridTemplateColumn { CellTemplate = (DataTemplate)FindResource("RatingCellTemplate") }
            : new DataGridTextColumn { Binding = new Binding(path) };
        column.Header = header;
        column.Width = setting.Width;
        column.MinWidth = setting.MinWidth;
        TracksList.Columns.Add(column);
    }

    // A click on a column header (the one the grid makes around the column's TracksColumnHeader).
    private void ColumnHeaderContainer_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as DataGridColumnHeader)?.Content is TracksColumnHeader header)
            ColumnHeader_Click(header, e);
    }
}
