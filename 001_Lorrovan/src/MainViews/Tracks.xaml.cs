/*
 * Hosts a scrollable track grid whose vertical position is driven by one external scroll bar. The
 * bar's value is split between an outer scroll viewer, which moves the header area, and the grid's
 * own inner scroll viewer, which moves the rows; ViewData is told which row range is visible. The
 * scroll range is rebuilt whenever the row count, the control's size or the parent's toolbar state
 * changes. ViewData is the shared state for columns, sorting, selection, clipboard, drag and drop,
 * the per-row menu and ratings. Handlers read and write ViewData; changes from ViewData come back
 * through its PropertyChanged events and delegates.
 */
#pragma warning disable CS8618
using Lorrovan.Controls;
using Lorrovan.Data;
using Lorrovan.MainViews.Header;
using Lorrovan.Resources;
using Lorrovan.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Lorrovan.MainViews;

/// <summary>
/// Logique d'interaction pour Tracks.xaml
/// </summary>
public partial class Tracks : UserControl, MainView
{
    #region Properties and liaison
    //========================================================================================
    //  PROPERTIES AND LIAISON
    //----------------------------------------------------------------------------------------
    public static readonly DependencyProperty TracksProperty = DependencyProperty.Register(nameof(ViewData), typeof(TracksListView), typeof(Tracks), new PropertyMetadata(ViewDataChanged));
    /// <summary>
    /// Routes every new ViewData value through MainView.Init, which makes it the DataContext, so
    /// XAML bindings follow the property.
    /// </summary>
    static void ViewDataChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
        ((MainView)obj).Init((obj as Tracks).ViewData);
    }
    /// <summary>
    /// Backed by TracksProperty, which is registered under this property's name so bindings to
    /// ViewData reach the dependency property.
    /// </summary>
    public TracksListView ViewData
    {
        get { return (TracksListView)GetValue(TracksProperty); }
        set { SetValue(TracksProperty, value); }
    }

    /// <summary>
    /// A change to this property moves the PropertyChanged subscription from the old parent view to
    /// the new one and recomputes the embedded header height.
    /// </summary>
    public static readonly DependencyProperty ParentStackViewDataProperty = DependencyProperty.Register(nameof(ParentStackViewData), typeof(View.MainStackView), typeof(Tracks), new PropertyMetadata(ParentStackViewDataChanged));
    public View.MainStackView ParentStackViewData
    {
        get { return (View.MainStackView)GetValue(ParentStackViewDataProperty); }
        set { SetValue(ParentStackViewDataProperty, value); }
    }
    private static void ParentStackViewDataChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
        // The callback is static, so the instance comes from the sender; this property is
        // registered only on Tracks, so the cast holds.
        var view = obj as Tracks;
        view.InitHeaderHeight();
        // Unsubscribing from the old parent first means a replaced parent can no longer trigger
        // header or scroll recomputation here.
        if (e.OldValue is View.MainStackView oldView)
            oldView.PropertyChanged -= view.MainStackView_PropertyChanged;
        if (e.NewValue is View.MainStackView newView)
            newView.PropertyChanged += view.MainStackView_PropertyChanged;
    }

    //----------------------------------------------------------------------------------------
    #endregion
    //----------------------------------------------------------------------------------------

    public Tracks()
    {
        InitializeComponent();
    }

    #region View init
    //========================================================================================
    //  VIEW INIT
    //----------------------------------------------------------------------------------------
    void MainView.Init(object setting)
    {
        // Setting the DataContext is the only initialisation; columns and scroll state are built
        // later, in the grid's Loaded handler.
        DataContext = setting;
    }

    /// <summary>
    /// Sets the vertical space reserved above the rows, and returns at once while ViewData is
    /// unset. Example: with a playlist header and the extended toolbar hidden, the height is 55 +
    /// 296 = 351; in the tree-and-detail case it is 55 + 76 = 131.
    /// </summary>
    void InitHeaderHeight()
    {
        if (ViewData == null) return;
        ViewData.EmbeddedHeaderHeight = 55;
        if (ParentStackViewData != null)
        {
            // An album header counts like a playlist header only when HasAllButOneWithContent
            // holds; otherwise it falls through to the tree-and-detail check.
            if (ParentStackViewData.HeaderIsPlaylist || (ParentStackViewData.HeaderIsAlbum && ParentStackViewData.HasAllButOneWithContent))
            {
                ViewData.EmbeddedHeaderHeight += 296 + (ParentStackViewData.ShowToolbarExt ? View.MainStackView.ToolbarExtHeight : 0);
            }
            else if (ParentStackViewData.IsTreeAndDetailView)
            {
                // The tree-and-detail layout also clears the toolbar margin, which
                // TrackScrollBar_Scroll otherwise moves as the header scrolls.
                toolbar.Margin = new Thickness(0);
                ViewData.EmbeddedHeaderHeight = 55 + 76;
            }
        }
        // The value is set without a setter notification, so the change is announced by hand for
        // bindings to pick up.
        ViewData.NotifyPropertyChanged("EmbeddedHeaderHeight");
    }

    /// <summary>
    /// Height of the grid's column header band, captured in ViewData_TotalRowsChanged; NaN means
    /// unknown, which makes the hover test in Tracks_MouseMove false, so the settings button stays
    /// collapsed.
    /// </summary>
    double columnHeaderHeight = double.NaN;
    /// <summary>
    /// First visible row index from the previous scroll, compared with the new one to tell
    /// viewScrolled the scroll direction.
    /// </summary>
    ulong lastStart;
    /// <summary>
    /// No-op work item queued at Render priority to flush pending layout before sizes are read.
    /// </summary>
    private static Action EmptyDelegate = () => { };

    /// <summary>
    /// Runs once the grid is loaded, so columns can be built and actual sizes measured. The order
    /// matters: columns come first, then scroll ranges are sized from them, and only then does the
    /// pending scroll request run against a valid range.
    /// </summary>
    private void Tracks_dgLoaded(object sender, RoutedEventArgs e)
    {
        ViewData.ReloadColumnSortIndicators += ColumnHeader_ReloadSortIndicators;

        // The optional cover column is added before the configured columns, so it is always the
        // first column.
        if (ViewData.ShowCovers)
            TracksList.Columns.Add(new DataGridTemplateColumn { CellTemplate = (DataTemplate)FindResource("CoverCellTemplate"), Width = 40, CanUserReorder = false, CanUserResize = false });
        // Columns are rebuilt in their stored Order, which TrackList_ColumnReordered writes back
        // when the user drags a column.
        List<TracksListView.ColumnSettings> sortedSettings = ViewData.DisplaySettings.OrderBy(s => s.Order).ToList();
        foreach (var setting in sortedSettings)
            if (setting.Visible)
                AddTracksColumn(setting);

        // With no rows, the vertical range is left alone until the TotalRows notification arrives.
        if (ViewData.TotalRows > 0)
            ViewData_TotalRowsChanged();

        TrackHorizScrollBar_RecomputeSize();

        ViewData.ScrollToTrack += ViewData_ScrollToTrack;
        ViewData.PropertyChanged += TracksListView_PropertyChanged;
        // A scroll request stored before the control loaded is applied once here and then cleared,
        // so it does not run again.
        if (ViewData.idxToScrollTrackTo != null)
        {
            ViewData_ScrollToTrack((int)ViewData.idxToScrollTrackTo, false);
            ViewData.idxToScrollTrackTo = null;
        }
        SetSelection();
    }

    /// <summary>
    /// Only TotalRows and SelectedRows changes affect this control; other ViewData property changes
    /// are ignored here.
    /// </summary>
    private void TracksListView_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "TotalRows")
        {
            ViewData_TotalRowsChanged();
        }
        else if (e.PropertyName == "SelectedRows")
        {
            SetSelection();
        }
    }

    /// <summary>
    /// The extended toolbar changes the header height, so the vertical range is recomputed and the
    /// current scroll value reapplied to the header and rows.
    /// </summary>
    void MainStackView_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "ShowToolbarExt")
        {
            InitHeaderHeight();
            TracksScrollViewer_SizeChanged(null, null);
            TrackScrollBar_Scroll(null, null);
        }
    }

    /// <summary>
    /// Maps a row index to a scroll bar value. The value is the row's top, measured from the grid's
    /// offset inside TracksArea, and is clamped to the range. Example: row 10 with the 52-pixel
    /// fallback height and the grid 300 pixels down gives 10 × 52 + 300 = 820. When atMiddle is set
    /// and the grid is 600 pixels high, it becomes 820 − 280 = 540.
    /// </summary>
    private void ViewData_ScrollToTrack(int trackIndex, bool atMiddle)
    {
        Point position;
        try
        {
            // TransformToAncestor throws when the grid is not under TracksArea in the visual tree,
            // for example before layout, so the offset falls back to zero.
            position = TracksList.TransformToAncestor(TracksArea).Transform(new Point(0, 0));
        }
        catch (Exception)
        {
            position = new Point(0, 0);
        }
        // RowHeight is NaN when rows size themselves, so a fixed 36 + 16 = 52 pixels is used as
        // the estimate; the same fallback appears in every scroll calculation here.
        double rowHeight = TracksList.RowHeight;
        if (double.IsNaN(rowHeight) || rowHeight <= 0)
            rowHeight = 36 + 16;

        double scrollTo = ((trackIndex * rowHeight) + position.Y);
        // Index zero or below always goes to the very top, above the header, not just to the first
        // row.
        if (trackIndex <= 0)
            scrollTo = 0;
        if (atMiddle)
            scrollTo -= (TracksList.ActualHeight / 2) - 20;

        if (scrollTo < 0)
            TrackScrollBar.Value = 0;
        else if (scrollTo > TrackScrollBar.Maximum)
            TrackScrollBar.Value = TrackScrollBar.Maximum;
        else
            TrackScrollBar.Value = scrollTo;

        // Setting Value in code raises no Scroll event, so the handler is called directly to move
        // the header, the rows and the visible range.
        TrackScrollBar_Scroll(null, null);
    }

    /// <summary>
    /// Rebuilds the vertical scroll range from the row count and current sizes. It then reports the
    /// visible rows to ViewData and refreshes the index-letter column and the header band height.
    /// It runs on load, on row count changes, on size changes and on toolbar changes.
    /// </summary>
    private void ViewData_TotalRowsChanged()
    {
        // Invoke blocks until queued work at Render priority or above has run, so the ActualHeight
        // and transform values read below are current.
        mgrid.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);

        Point position;
        try
        {
            position = TracksList.TransformToAncestor(TracksArea).Transform(new Point(0, 0));
        }
        catch (Exception)
        {
            position = new Point(0, 0);
        }
        double positionToBottom = (10 + TrackHorizScrollBar.ActualHeight);

        double rowHeight = TracksList.RowHeight;
        if (double.IsNaN(rowHeight) || rowHeight <= 0)
            rowHeight = 36 + 16;
        // Example: grid 300 pixels down, 100 rows of 52 pixels, a 600-pixel viewer and a 12-pixel
        // horizontal bar. The range is then 300 + 101 × 52 − 565 + 22 = 5009.
        TrackScrollBar.Maximum = position.Y + (ViewData.TotalRows + 1) * rowHeight - (TracksScrollViewer.ActualHeight - 35) + positionToBottom;
        // The playlist-style header and the tree-and-detail layout reserve different extra space,
        // so each adds its own amount to the range.
        if (ParentStackViewData != null)
        {
            if (ParentStackViewData.HeaderIsPlaylist || (ParentStackViewData.HeaderIsAlbum && ParentStackViewData.HasAllButOneWithContent))
                TrackScrollBar.Maximum += 278;
            else if (ParentStackViewData.IsTreeAndDetailView)
                TrackScrollBar.Maximum += 14;
        }
        TrackScrollBar.SmallChange = rowHeight;

        if (TracksScrollViewer.ActualHeight > 0)
        {
            // Growing the viewport with the range keeps the thumb from becoming tiny on long
            // lists. Past the point where the range exceeds height² / 30, the thumb stays at
            // roughly 30 pixels on a track about the viewer's height.
            TrackScrollBar.ViewportSize = Math.Max(TracksScrollViewer.ActualHeight, 30 * TrackScrollBar.Maximum / TracksScrollViewer.ActualHeight);
            // A page step is one viewer height minus one row, so a row stays visible across pages,
            // and the step is never below 1.
            TrackScrollBar.LargeChange = Math.Max(1, TracksScrollViewer.ActualHeight - rowHeight);
            
            // When everything fits, the bar is reset to the top and hidden, so no stale offset
            // remains.
            if (TrackScrollBar.Maximum <= TracksScrollViewer.ActualHeight)
            {
                TrackScrollBar.Value = 0;
                TrackScrollBar.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Even with overflow, the bar shows only for an expanded view with a non-negative
                // ViewHeight; otherwise the surrounding scroller handles the wheel, as in
                // mgrid_PreviewMouseWheel.
                TrackScrollBar.Visibility = ViewData.ViewExpanded == true && ViewData.ViewHeight >= 0 ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        // Number of whole rows that fit below one header-row height. Example: a 572-pixel grid
        // with 52-pixel rows gives ceil(520 / 52) = 10; a grid shorter than one row gives zero or
        // less, and nothing is reported.
        long nrows = (long)(Math.Ceiling((TracksList.ActualHeight - rowHeight) / rowHeight));
        if (nrows > 0)
        {
            // The row offset inside the grid is the scroll value minus the part spent scrolling
            // the header, rounded up to a whole row.
            ulong firstVisibleTrackIdx = (ulong)(Math.Ceiling(Math.Max(TrackScrollBar.Value - position.Y, 0) / rowHeight));
            ViewData.viewScrolled(firstVisibleTrackIdx, firstVisibleTrackIdx + (ulong)(nrows), true);
        }
        ResizeIndexLettersColumn();

        // The header band is measured only when the grid shows at full size; otherwise it is set
        // to NaN, which hides the column settings button.
        if (ViewData.ViewHeight <= 0 || ViewData.ViewExpanded)
        {
            var headerPresenter = FindVisualChild<DataGridColumnHeader>(TracksList);
            if (headerPresenter != null)
                columnHeaderHeight = headerPresenter.ActualHeight;
        }
        else
        {
            columnHeaderHeight = double.NaN;
        }
    }

    /// <summary>
    /// Both arguments may be null, because MainStackView_PropertyChanged calls this handler
    /// directly.
    /// </summary>
    private void TracksScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (ViewData != null)
            ViewData_TotalRowsChanged();
    }

    /// <summary>
    /// Applies the current scroll bar value. It first collapses the playlist or album header by up
    /// to 200 pixels. It then splits the value between the outer viewer and the grid's inner
    /// viewer, and tells ViewData the visible row range. The arguments are unused, so code calls it
    /// with nulls after setting Value.
    /// </summary>
    private void TrackScrollBar_Scroll(object _sender, ScrollEventArgs _e)
    {
        Point position;
        try
        {
            position = TracksList.TransformToAncestor(TracksArea).Transform(new Point(0, 0));
        }
        catch (Exception)
        {
            position = new Point(0, 0);
        }

        //----------------------------------------------------------------------------------
        //  COMPUTE HEADER HEIGHT
        //----------------------------------------------------------------------------------
        if (ParentStackViewData != null)
        {
            // The header only shrinks in the playlist layout or the album layout that has all but
            // one with content; other layouts skip straight to scrolling.
            if (ParentStackViewData.HeaderIsPlaylist || (ParentStackViewData.HeaderIsAlbum && ParentStackViewData.HasAllButOneWithContent))
            {
                // Remembered so the index-letter column is re-laid out only when the header really
                // moved.
                double prevFullHeaderTopMargin = fullHeader.Margin.Top;
                double curScrollValue = TrackScrollBar.Value;

                fullHeader.AdjustHeaderHeight(curScrollValue);

                // The full header loses one pixel per pixel scrolled, up to 200. Example: a value
                // of 50 gives 55 + 150 = 205; any value of 200 or more gives 55.
                var scrolledHeaderHeight = 55 + Math.Max(0, 200 - curScrollValue);
                if (scrolledHeaderHeight != ViewData.EmbeddedHeaderHeight)
                {
                    // The header slides up by the scrolled amount while the toolbar is pushed down
                    // by what remains. At a value of 50, this gives a top margin of −50 for the
                    // header and 150 for the toolbar.
                    fullHeader.Margin = new Thickness(14, -Math.Min(200, curScrollValue), 0, 0);
                    toolbar.Margin = new Thickness(0, 200 - Math.Min(200, curScrollValue), 0, 0);

                    // The 76 added here is the same amount used for the tree-and-detail layout in
                    // InitHeaderHeight. At a value of 50 the total is 205 + 76 = 281, plus the
                    // extended toolbar height when it is shown.
                    ViewData.EmbeddedHeaderHeight = scrolledHeaderHeight + 76;
                    if (ParentStackViewData != null && ParentStackViewData.ShowToolbarExt)
                        ViewData.EmbeddedHeaderHeight += View.MainStackView.ToolbarExtHeight;
                    ViewData.NotifyPropertyChanged("EmbeddedHeaderHeight");

                    // The toolbar fades across values 70 to 190. Example: a value of 130 gives
                    // (130 − 70) / 120 = 0.5, and values below 70 clamp to 0.
                    double headerScrolledPercent = Math.Max(0, Math.Min(1, (curScrollValue - 70) / 120));
                    toolbar.SetHeaderScrolledPercent(headerScrolledPercent);
                }

                if (fullHeader.Margin.Top != prevFullHeaderTopMargin)
                    ResizeIndexLettersColumn();
            }
        }
        //----------------------------------------------------------------------------------
        
        TracksScrollViewer.ScrollToVerticalOffset(Math.Min(position.Y, TrackScrollBar.Value));

        // The outer viewer takes the scroll value only up to the grid's offset, which moves the
        // header off screen; the inner grid viewer takes the rest. Example: with an offset of 300
        // and a value of 500, the outer viewer scrolls 300 and the rows scroll 200.
        ScrollViewer scrollInner = GetScrollbar(TracksList);
        if (scrollInner != null)
        {
            scrollInner.ScrollToVerticalOffset(Math.Max(TrackScrollBar.Value - position.Y, 0));
        }

        double rowHeight = TracksList.RowHeight;
        if (double.IsNaN(rowHeight) || rowHeight <= 0)
            rowHeight = 36 + 16;
        // Example: 200 pixels into the rows at 52 pixels each gives ceil(3.85) = 4 as the first
        // visible index.
        ulong firstVisibleTrackIdx = (ulong)(Math.Ceiling(Math.Max(TrackScrollBar.Value - position.Y, 0) / rowHeight));
        // Two rows are taken off the rows that fit the grid's height. Example: a 572-pixel grid
        // gives ceil(11 − 2) = 9 rows.
        ulong nbRowsVisible = (ulong)(Math.Ceiling((TracksList.ActualHeight) / rowHeight - 2));

        // The last argument is true when the first visible index did not go down, that is, when
        // the view scrolled downward or stayed in place.
        ViewData.viewScrolled(firstVisibleTrackIdx, firstVisibleTrackIdx + nbRowsVisible, lastStart <= firstVisibleTrackIdx);
        lastStart = firstVisibleTrackIdx;
    }

    /// <summary>
    /// Depth-first search of the visual tree that returns the first ScrollViewer found, which for
    /// the grid is its own inner viewer; returns null when there is none, such as before the
    /// template is applied.
    /// </summary>
    static private ScrollViewer GetScrollbar(DependencyObject dep)
    {
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dep); i++)
        {
            var child = VisualTreeHelper.GetChild(dep, i);
            if ((child is not null) && child is ScrollViewer viewer) return viewer;
            var ret = GetScrollbar(child);
            if (ret is not null) return ret;
        }
        return null;
    }

    /// <summary>
    /// Works out how many index letters fit beside the rows and where that column starts. The row
    /// height comes from the large-font flag in the app's local settings and the line spacing of
    /// the named font family. Example: if that calculation gave 16 pixels, with an 800-pixel grid
    /// and a top of 90, it would report floor(670 / 16) = 41 letters.
    /// </summary>
    void ResizeIndexLettersColumn()
    {
        // Uses the packaged-app local settings store; the flag counts as on only when it is stored
        // as a non-zero long, and any other type or a missing value means normal size.
        Windows.Storage.ApplicationDataContainer localSettings = Windows.Storage.ApplicationData.Current.LocalSettings;
        object largeFontSetting = localSettings.Values["UseLargeFont"];
        bool largeFont = (largeFontSetting is long) && ((long)largeFontSetting != 0);
        var fontFamily = new FontFamily("Rubik-Regular");
        var rowHeight = Math.Ceiling((largeFont ? 13.5 : 10) * fontFamily.LineSpacing + 4);
        // The column starts below the full header's visible bottom, but never above 90, so it
        // follows the header as it collapses.
        var y = Math.Max(90, fullHeader.Margin.Top + fullHeader.ActualHeight);

        ViewData.IndexColumnSizeChanged((uint)Math.Floor(Math.Max(0, mgrid.ActualHeight - y - 40) / rowHeight), false);
        IndexLettersColumn.Margin = new Thickness(0, y, 15, 0);
    }

    /// <summary>
    /// Decides which element gets a wheel event. An inner viewer that can still scroll gets it; a
    /// popup or a combo box keeps its own. A collapsed view passes it to the outer scroller;
    /// otherwise the track scroll bar moves by the wheel delta.
    /// </summary>
    private void mgrid_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
        //----------------------------------------------------------------------------------
        //  CHECK THAT MOUSE IS NOT OVER THE CONTEXT POPUP LIST
        //----------------------------------------------------------------------------------
        Point positionInside = e.GetPosition(TracksContextPopupScroll);
        // A hit inside the context popup's list means the wheel belongs to that list, so the event
        // is left untouched.
        var elementInside = TracksContextPopupScroll.InputHitTest(positionInside);
        if (elementInside != null)
        {
            return;
        }
        //----------------------------------------------------------------------------------

        DependencyObject dep = (DependencyObject)e.OriginalSource;
        // Climbs from the event source to the nearest ScrollViewer, the grid's rows presenter or
        // mgrid itself, whichever comes first.
        while ((dep != null) && !(dep is ScrollViewer) && (dep != mgrid) && !(dep is DataGridRowsPresenter) && dep is Visual)
            dep = VisualTreeHelper.GetParent(dep);

        ScrollViewer sc;
        // Each loop pass handles one nested viewer other than the main one, moving outward until a
        // viewer can take the wheel or the main viewer or mgrid is reached.
        while ((dep is not null) && (sc = dep as ScrollViewer) is not null && sc != TracksScrollViewer)
        {
            //----------------------------------------------------------------------------------
            //  MAKE SURE THE SCROLLVIEWER IS ABLE TO CONSUME THE EVENT (NEEDED FOR ALBUM VIEW)
            //----------------------------------------------------------------------------------
            if (sc.ExtentHeight <= sc.ViewportHeight ||
                (sc.VerticalOffset > 0 && e.Delta > 0) ||
                (sc.VerticalOffset < sc.ScrollableHeight && e.Delta < 0))
            {
                // forward to scrollviewer
                var e2 = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = MouseWheelEvent
                };
                // A fresh event is raised on the viewer that can scroll, and the original is
                // marked handled so the track scroll bar does not move as well.
                sc.RaiseEvent(e2);
                e.Handled = true;
                return;
            }
            //----------------------------------------------------------------------------------
            //  OTHERWISE, FORWARD THE EVENT TO THE RIGHT (IF NEEDED) OR LEFT PARENT
            //----------------------------------------------------------------------------------
            DependencyObject parent = VisualTreeHelper.GetParent(sc);
            // Climbs from the viewer that cannot scroll to the next viewer outward, stopping at
            // mgrid.
            while (parent is not null && parent is not ScrollViewer && parent != mgrid)
            {
                // Inside a popup, the wheel is swallowed rather than scrolling the tracks behind
                // it.
                if (parent is Popup)
                {
                    e.Handled = true;
                    return;
                }
                DependencyObject prevParent = parent;
                parent = VisualTreeHelper.GetParent(parent);
                if (parent == null)
                {
                    // A popup's content has no visual parent, so the logical parent is checked to
                    // see whether the chain ended at a Popup.
                    var logicalParent = LogicalTreeHelper.GetParent(prevParent);
                    if (logicalParent is Popup)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            // The loop continues with the outer viewer found, or ends when the climb reached mgrid
            // or null.
            dep = parent;
        }

        // if one of the parents is templated by a combobox, let the combobox handle the event
        DependencyObject overmouse = Mouse.DirectlyOver as DependencyObject;
        // Walks up from the element directly under the mouse; any ancestor created by a ComboBox
        // template makes the handler return and leave the event to the combo box.
        while (overmouse is not null && overmouse is Visual)
        {
            if (overmouse is FrameworkElement fOverMouse)
            {
                if (fOverMouse.TemplatedParent is ComboBox)
                {
                    return;
                }
            }
            overmouse = VisualTreeHelper.GetParent(overmouse);
        }
        //----------------------------------------------------------------------------------

        if (!ViewData.ViewExpanded || ViewData.ViewHeight < 0)
        {
            // A collapsed or non-expanded view does no scrolling of its own, so the wheel is
            // re-raised on the outer viewer's parent and the page scrolls instead.
            e.Handled = true;
            if (TracksScrollViewer.Parent is UIElement parentScroll)
            {
                var e2 = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = MouseWheelEvent
                };
                parentScroll.RaiseEvent(e2);
            }
        }
        else
        {
            // One wheel notch moves the bar by its delta in pixels, and a positive delta scrolls
            // up; Value setter coercion keeps it inside the range.
            TrackScrollBar.Value -= e.Delta;
            e.Handled = true;
            TrackScrollBar_Scroll(null, null);
        }
    }

    /// <summary>
    /// Maps the child's bounds into the scroll viewer's coordinates and reports whether they
    /// overlap the viewer's own rectangle at all.
    /// </summary>
    protected bool IsFullyOrPartiallyVisible(FrameworkElement child, FrameworkElement scrollViewer)
    {
        GeneralTransform childTransform = child.TransformToAncestor(scrollViewer);
        Rect rectangle = childTransform.TransformBounds(new Rect(new Point(0.0, 0.0), child.RenderSize));
        Rect result = new Rect(new Point(0.0, 0.0), scrollViewer.RenderSize);
        return result.IntersectsWith(rectangle);
    }

    /// <summary>
    /// Marking boundary feedback handled stops WPF from moving the whole window when a touch pan
    /// reaches the end of the list.
    /// </summary>
    private void ScrollViewer_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
    {
        e.Handled = true;
    }

    /// <summary>
    /// Index letter buttons carry the target row index in their Tag, which is unboxed to an int and
    /// scrolled to the top of the view.
    /// </summary>
    private void IndexButton_Click(object sender, RoutedEventArgs e)
    {
        if (sender == null || sender is not Button)
            return;
        Button bt = sender as Button;
        ViewData_ScrollToTrack((int)bt.Tag, false);
    }

    #endregion

    #region Track Grid list interaction
    //========================================================================================
    //  TRACK GRID LIST INTERACTION
    //----------------------------------------------------------------------------------------
    private void TrackHorizScrollBar_Scroll(object sender, ScrollEventArgs e)
    {
        // Horizontal scrolling mirrors the vertical split: the outer viewer takes the full value
        // and the grid's inner viewer takes the value minus the grid's left offset.
        Point position = TracksList.TransformToAncestor(TracksArea).Transform(new Point(0, 0));
        HorizTracksScrollViewer.ScrollToHorizontalOffset(TrackHorizScrollBar.Value);
        ScrollViewer scrollInner = GetScrollbar(TracksList);
        scrollInner.ScrollToHorizontalOffset(Math.Max(TrackHorizScrollBar.Value - position.X, 0));
    }

    /// <summary>
    /// Sizes the horizontal bar to the total of all column widths. Any exception, such as the
    /// transform failing before layout, leaves the previous range in place.
    /// </summary>
    private void TrackHorizScrollBar_RecomputeSize()
    {
        // Flushes pending layout so the column ActualWidth values are measured before they are
        // summed.
        mgrid.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
        try
        {
            Point position = TracksList.TransformToAncestor(TracksArea).Transform(new Point(0, 0));

            double arrowWidth = SystemParameters.HorizontalScrollBarButtonWidth;
            double maxHScrollViewer = 0;
            foreach (DataGridColumn col in TracksList.Columns)
                maxHScrollViewer += col.ActualWidth;
            // Example: columns totalling 1400 pixels in a 1000-pixel viewer, with a 17-pixel arrow
            // button, give a maximum of 417.
            TrackHorizScrollBar.Maximum = maxHScrollViewer - HorizTracksScrollViewer.ActualWidth + arrowWidth;
            if (HorizTracksScrollViewer.ActualWidth > 0)
            {
                // Same thumb-size floor as the vertical bar, applied to widths instead of heights.
                TrackHorizScrollBar.ViewportSize = Math.Max(HorizTracksScrollViewer.ActualWidth, 30 * TrackHorizScrollBar.Maximum / HorizTracksScrollViewer.ActualWidth);
                TrackHorizScrollBar.LargeChange = HorizTracksScrollViewer.ActualWidth;
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Stores the user's width for a resized column in that column's display settings. The
    /// horizontal range is then recomputed because the total width changed.
    /// </summary>
    private void ColumnHeader_SizedChanged(object sender, SizeChangedEventArgs e)
    {
        var colHeader = sender as TracksColumnHeader;
        var view = base.DataContext as TracksListView;
        DataGridColumn dgCol = TracksList.Columns.FirstOrDefault(c => c.Header == colHeader);
        if (dgCol != null)
        {
            var colSetting = view.DisplaySettings.FirstOrDefault(d => d.columnId == colHeader.columnId);
            if (colSetting != null)
            {
                // A width of zero or less happens when the header collapses. The previous width is
                // kept if it was above MinWidth; otherwise the stored width stays as it was.
                if (e.NewSize.Width <= 0)
                {
                    colSetting.Width = (e.PreviousSize.Width > colSetting.MinWidth) ? e.PreviousSize.Width : colSetting.Width;
                }
                else
                {
                    colSetting.Width = e.NewSize.Width;
                }
            }
        }
        TrackHorizScrollBar_RecomputeSize();
    }

    /// <summary>
    /// A header click always toggles the first sort key. The event is marked handled even when
    /// sorting is not allowed, so the grid's built-in sort never runs.
    /// </summary>
    private void ColumnHeader_Click(object sender, RoutedEventArgs e)
    {
        if (ViewData.CanSetSort)
        {
            var src = (TracksColumnHeader)sender;
            if (src == null)
                return;
            // Example: a column sorted ascending becomes descending; a descending or unsorted
            // column becomes ascending.
            bool ascending = !(src.FirstSortCriteria == TracksListView.Sorted.Ascending);
            ViewData.setFirstSortedColumn(src.columnId, ascending);
        }
        e.Handled = true;
    }

    /// <summary>
    /// Writes each column's new DisplayIndex back into its setting's Order, which Tracks_dgLoaded
    /// uses to rebuild columns in the same order.
    /// </summary>
    private void TrackList_ColumnReordered(object sender, DataGridColumnEventArgs e)
    {
        foreach (var dataGridColumn in TracksList.Columns)
        {
            var setting = ViewData.DisplaySettings.FirstOrDefault(d => d.columnId == (dataGridColumn.Header as TracksColumnHeader)?.columnId);
            if (setting != null)
            {
                // Columns without a TracksColumnHeader, such as the cover column, have no setting
                // and are skipped.
                setting.Order = dataGridColumn.DisplayIndex;
            }
        }
    }

    /// <summary>
    /// Called by ViewData after its sort changes; it copies each setting's sort state into the
    /// matching header.
    /// </summary>
    private void ColumnHeader_ReloadSortIndicators()
    {
        foreach (var dataGridColumn in TracksList.Columns)
        {
            var setting = ViewData.DisplaySettings.FirstOrDefault(d => d.columnId == (dataGridColumn.Header as TracksColumnHeader)?.columnId);
            if (setting != null)
            {
                // The header is written only when its state differs, avoiding needless property
                // change work.
                if ((dataGridColumn.Header as TracksColumnHeader).FirstSortCriteria != setting.FirstSortCriteria)
                {
                    (dataGridColumn.Header as TracksColumnHeader).FirstSortCriteria = setting.FirstSortCriteria;
                }
            }
        }
    }

    /// <summary>
    /// Climbs from the clicked element: a right click under a column header opens the column
    /// visibility menu, and one under a row opens that row's more menu.
    /// </summary>
    private void dgData_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
    {
        DependencyObject dep = (DependencyObject)e.OriginalSource;
        while ((dep is not null))
        {
            var hd = dep as DataGridColumnHeader;
            if (hd != null)
            {
                TracksColumnContextMenu.IsOpen = true;
                return;
            }
            var r = dep as DataGridRow;
            if (r != null)
            {
                OpenMoreMenu(r);
            }
            dep = VisualTreeHelper.GetParent(dep);
        }
    }

    /// <summary>
    /// Shows a column that was turned on in the column menu, then scrolls horizontally so the new
    /// column is in view. Nothing is added if a column with that id already exists.
    /// </summary>
    private void ColumnVisibility_Checked(object sender, RoutedEventArgs e)
    {
        var columnSetting = (sender as CheckBox).DataContext as TracksListView.ColumnSettings;
        if ((columnSetting != null) && !TracksList.Columns.Any(c => (c.Header as TracksColumnHeader)?.columnId == columnSetting.columnId))
        {
            columnSetting.Visible = true;
            // The new column is appended, so the current count is its index; the widths of the
            // columns before it give its left edge.
            int columnIndex = TracksList.Columns.Count;
            AddTracksColumn(columnSetting);
            TrackHorizScrollBar_RecomputeSize();
            double colRight = 0;
            for (int i = 0; i < columnIndex; ++i)
            {
                colRight += TracksList.Columns[i].ActualWidth;
            }
            // If the new column's left edge lies left of the visible cells, it scrolls to that
            // edge. If its right edge lies past the viewport, it scrolls so that edge sits at the
            // right side. Example: left edge 900, width 150 and a 1000-pixel viewer at offset 0
            // give 900 + 150 − 1000 = 50.
            if (colRight < TracksList.CellsPanelHorizontalOffset)
            {
                TrackHorizScrollBar.Value = Math.Min(colRight, TrackHorizScrollBar.Maximum);
                HorizTracksScrollViewer.ScrollToHorizontalOffset(TrackHorizScrollBar.Value);
            }
            else if (colRight + TracksList.Columns[columnIndex].ActualWidth > HorizTracksScrollViewer.HorizontalOffset + HorizTracksScrollViewer.ActualWidth)
            {
                TrackHorizScrollBar.Value = colRight + TracksList.Columns[columnIndex].ActualWidth - HorizTracksScrollViewer.ActualWidth;
                HorizTracksScrollViewer.ScrollToHorizontalOffset(TrackHorizScrollBar.Value);
            }

        }
        TracksColumnContextMenu.IsOpen = false;
    }

    /// <summary>
    /// Hides a column that was turned off in the column menu. If it is the only column left, the
    /// checkbox is re-checked, so the grid always keeps at least one column.
    /// </summary>
    private void ColumnVisibility_Unchecked(object sender, RoutedEventArgs e)
    {
        var columnSetting = (sender as CheckBox).DataContext as TracksListView.ColumnSettings;
        if (columnSetting != null)
        {
            if (TracksList.Columns.Count > 1)
            {
                TracksList.Columns.Remove(TracksList.Columns.First(c => (c.Header as TracksColumnHeader)?.columnId == columnSetting.columnId));
                columnSetting.Visible = false;
            }
            else
                (sender as CheckBox).IsChecked = true;
        }
        TracksColumnContextMenu.IsOpen = false;
    }

    /// <summary>
    /// True while SetSelection rebuilds the grid's selection, so Tracks_SelectionChanged ignores
    /// the events this causes and does not write them back to ViewData.
    /// </summary>
    private bool settingSelection = false;
    /// <summary>
    /// Turns the grid's cell-level selection changes into row indexes in ViewData.SelectedRows.
    /// </summary>
    private void Tracks_SelectionChanged(object sender, SelectedCellsChangedEventArgs e)
    {
        if (settingSelection)
            return;

        List<int> newSelection = ViewData.SelectedRows;

        // Each selected row reports one cell per column, so only cells in the column at display
        // position 0 are counted, giving one entry per row; any exception reading a removed cell's
        // column skips that cell.
        foreach (var del in e.RemovedCells)
        {
            try
            {
                if ((del.Column == null) || (del.Column.DisplayIndex != 0))
                    continue;
            }
            catch (Exception) { continue; }

            // Items that are not ClrTrack are ignored, as are negative row indexes.
            if (del.Item is not ClrTrack)
                continue;
            ClrTrack item = (ClrTrack)del.Item;
            int rmIndex = (int)item.rowIndex;
            if (rmIndex >= 0)
                newSelection.Remove(rmIndex);
        }
        foreach (var del in e.AddedCells)
        {
            if ((del.Column == null) || (del.Column.DisplayIndex != 0))
                continue;
            if (del.Item is not ClrTrack)
                continue;
            ClrTrack item = (ClrTrack)del.Item;
            int addIndex = (int)item.rowIndex;
            if (addIndex >= 0)
                newSelection.Add(addIndex);
        }
        // Assigning the list back lets ViewData react to the new selection.
        ViewData.SelectedRows = newSelection;
    }

    /// <summary>
    /// Copies ViewData.SelectedRows into the grid. Every stored index must be a valid item position
    /// whose item is a ClrTrack.
    /// </summary>
    private void SetSelection()
    {
        settingSelection = true;
        // Clearing first makes the grid's selection match the stored list exactly.
        TracksList.UnselectAll();
        foreach (int idx in ViewData.SelectedRows)
        {
            TracksList.SelectedItems.Add((ClrTrack)TracksList.Items.GetItemAt(idx)); //select track manually
        }
        settingSelection = false;
    }

    /// <summary>
    /// All three clipboard commands use the same custom format name, so only data placed by cut or
    /// copy here, or by the more menu, is seen by paste.
    /// </summary>
    private void CommandCopyBinding_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        if (ViewData.canCopy())
            Clipboard.SetData("com.lorrovan.librarytracksitemtype", ViewData.copySelection());
    }

    private void CommandCutBinding_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        if (ViewData.canCut())
            Clipboard.SetData("com.lorrovan.librarytracksitemtype", ViewData.cutSelection());
    }

    /// <summary>
    /// Paste reads the clipboard twice: once to ask whether the data can be pasted and once to pass
    /// it on.
    /// </summary>
    private void CommandPastBinding_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        if (ViewData.canPaste(Clipboard.GetData("com.lorrovan.librarytracksitemtype") as string))
            ViewData.pasteTracks(Clipboard.GetData("com.lorrovan.librarytracksitemtype") as string);
    }

    /// <summary>
    /// Taking focus on any mouse press lets keyboard commands and the Delete key reach this
    /// control.
    /// </summary>
    private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
    {
        Focus();
    }

    //----------------------------------------------------------------------------------------
    #endregion
    //----------------------------------------------------------------------------------------

    #region Drag / Drop
    //========================================================================================
    //  DRAG / DROP
    //----------------------------------------------------------------------------------------
    Point m_dragStart = new Point(0, 0);
    /// <summary>
    /// Rows captured at mouse down for the next drag; null when the press was not on a row.
    /// m_dragStart, above, is that press position in window coordinates.
    /// </summary>
    List<int> m_draggedRowIndexes = null;
    bool m_dragging = false;  // the rows dragged are this list's own (a reorder), not another list's tracks
    /// <summary>
    /// The row showing the drop marker border, remembered so the marker can be removed on the next
    /// drag over, on leave or after a drop.
    /// </summary>
    DataGridRow currentlyHighlightedTargetRow = null;

    /// <summary>
    /// Walks up from an element, using the visual parent and falling back to the logical Parent,
    /// until it finds a T or a subclass; returns null at the root.
    /// </summary>
    private static T GetParentOfType<T>(DependencyObject element) where T : DependencyObject
    {
        Type type = typeof(T);
        if (element == null) return null;
        var parent = VisualTreeHelper.GetParent(element);
        if (parent == null && (element as FrameworkElement)?.Parent is not null)
            parent = (element as FrameworkElement).Parent;
        if (parent == null) return null;
        else if (parent.GetType() == type || parent.GetType().IsSubclassOf(type)) return parent as T;
        else return GetParentOfType<T>(parent);
    }

    /// <summary>
    /// Returns the index of the row under a point in grid coordinates, or −1 when the point is on
    /// no row, such as over a header or empty space.
    /// </summary>
    private int GetDataGridRowIndex(Point pos)
    {
        var result = VisualTreeHelper.HitTest(TracksList, pos);
        if (result == null) return -1;
        var curr = result.VisualHit;
        if (curr == null) return -1;
        var dgr = GetParentOfType<DataGridRow>(curr);
        if (dgr != null)
        {
            return dgr.GetIndex();
        }
        return -1;
    }

    /// <summary>
    /// Removes the drop marker when the drag leaves, so no row stays highlighted.
    /// </summary>
    private void Tracks_DragLeave(object sender, DragEventArgs e)
    {
        if (currentlyHighlightedTargetRow != null)
            currentlyHighlightedTargetRow.BorderBrush = null;
        currentlyHighlightedTargetRow = null;
    }

    /// <summary>
    /// Scrolls automatically while dragging near the top or bottom 60 pixels of the grid. The speed
    /// is twice the depth into that band, with at least 10 pixels per event. Example: a pointer 20
    /// pixels from the top moves up by max(10, 80) = 80.
    /// </summary>
    private void TracksList_PreviewDragOver(object sender, DragEventArgs e)
    {
        double scrollingBorder = 60.0;
        double verticalPos = e.GetPosition(TracksList).Y;
        double dragPos10 = 10;

        if (verticalPos < scrollingBorder)
        {
            TrackScrollBar.Value = TrackScrollBar.Value - Math.Max(dragPos10, 2 * (scrollingBorder - verticalPos));
            TrackScrollBar_Scroll(null, null);
        }
        else if (verticalPos > TracksList.ActualHeight - scrollingBorder)
        {
            TrackScrollBar.Value = TrackScrollBar.Value +
                Math.Max(dragPos10, 2 * (verticalPos - (TracksList.ActualHeight - scrollingBorder)));
            TrackScrollBar_Scroll(null, null);
        }
    }

    /// <summary>
    /// Chooses the drag effect from the data format and highlights the drop position. A reorder
    /// needs m_dragging, which is true only while this control's own drag runs. Unknown data gets
    /// no effect, and the row highlight is left unchanged.
    /// </summary>
    private void Tracks_DragOver(object sender, DragEventArgs e)
    {
        if (m_dragging && e.Data.GetDataPresent("LorrovanTracksIndex"))
        {
            // set the drag type
            e.Effects = ViewData.canReorderTracks() ? DragDropEffects.Move : DragDropEffects.None;
        }
        else if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            // set the drag type
            e.Effects = ViewData.canDropFiles() ? DragDropEffects.Copy : DragDropEffects.None;
        }
        else if (e.Data.GetDataPresent("LorrovanPlaylist"))
        {
            var playlist = e.Data.GetData("LorrovanPlaylist");
            if ((playlist is ClrPlaylist))
                // set the drag type
                e.Effects = ViewData.canDropPlaylist(playlist as ClrPlaylist) ? DragDropEffects.Copy : DragDropEffects.None;
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }
        else
        {
            e.Effects = DragDropEffects.None;
            e.Handled = true;
            return;
        }

        if (currentlyHighlightedTargetRow != null)
            currentlyHighlightedTargetRow.BorderBrush = null;
        // A drop over a row draws a line on that row's top edge; below the last row, it draws a
        // line on the last row's bottom edge.
        if (e.Effects != DragDropEffects.None)
        {
            Point dropPosition = e.GetPosition(sender as DataGrid);
            DataGridRow row = WpfHelper.TryFindFromPoint<DataGridRow>((UIElement)sender, dropPosition);
            if (row != null)
            {
                row.BorderThickness = new Thickness(0, 2, 0, 0);
                row.BorderBrush = System.Windows.Application.Current.Resources["ColorControlHighlighted"] as Brush;
            }
            else if (TracksList.Items.Count > 0 && ViewData.lastVisibleRow == ViewData.Tracks.Count - 1L)
            {
                // The bottom edge case applies only when ViewData reports its last visible row as
                // the last track, so the last row's container exists.
                var lastRow = TracksList.ItemContainerGenerator.ContainerFromIndex(TracksList.Items.Count - 1) as DataGridRow;
                Point relativePosition = lastRow.TranslatePoint(new Point(0, 0), (UIElement)sender);
                if (dropPosition.Y > relativePosition.Y)
                {
                    row = lastRow;
                    row.BorderThickness = new Thickness(0, 0, 0, 2);
                    row.BorderBrush = System.Windows.Application.Current.Resources["ColorControlHighlighted"] as Brush;
                }
            }
            currentlyHighlightedTargetRow = row;
        }

        // The event is always marked handled, so the effect chosen here is final.
        e.Handled = true;
    }

    /// <summary>
    /// Records where a possible drag starts and which rows it would carry. Shift-clicking outside
    /// the current selection replaces the selection with a continuous range.
    /// </summary>
    private void Tracks_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        m_dragStart = e.GetPosition(null);

        // Uses the same coordinates as Tracks_MouseMove, so the start row and the drag row are
        // found the same way.
        int draggedRowIndex = GetDataGridRowIndex(e.GetPosition(sender as DataGrid));

        if (draggedRowIndex < 0)
            m_draggedRowIndexes = null;
        else
        {
            var modifiers = Keyboard.PrimaryDevice.Modifiers;
            // Example: with rows {5, 6} selected, Shift-clicking row 2 selects 2 to 5, and
            // Shift-clicking row 9 selects 6 to 9. Grouping rows and items that are not tracks are
            // skipped. A Shift-click inside the range changes nothing.
            if (modifiers == ModifierKeys.Shift && ViewData.SelectedRows.Count > 0)
            {
                int min = ViewData.SelectedRows.Min();
                if (draggedRowIndex >= 0 && draggedRowIndex < min)
                {
                    List<int> newSelection = new List<int>();
                    for (int i = draggedRowIndex; i <= min; i++)
                    {
                        if (i >= 0 && i < ViewData.Tracks.Count && ViewData.Tracks[i] is ClrTrack && !(ViewData.Tracks[i] as ClrTrack).GroupingRow)
                            newSelection.Add(i);
                    }
                    ViewData.SelectedRows = newSelection;
                    SetSelection();
                }
                else
                {
                    int max = ViewData.SelectedRows.Max();
                    if (max < draggedRowIndex)
                    {
                        List<int> newSelection = new List<int>();
                        for (int i = max; i <= draggedRowIndex; i++)
                        {
                            if (i >= 0 && i < ViewData.Tracks.Count && ViewData.Tracks[i] is ClrTrack && !(ViewData.Tracks[i] as ClrTrack).GroupingRow)
                                newSelection.Add(i);
                        }
                        ViewData.SelectedRows = newSelection;
                        SetSelection();
                    }
                }
                // Marking a Shift-click handled stops the grid from applying its own range
                // selection on top of this one.
                e.Handled = true;
            }
            //----------------------------------------------------------------------------------
            //  UPDATE DRAG ROWINDEX
            //----------------------------------------------------------------------------------
            if (!ViewData.SelectedRows.Contains(draggedRowIndex))
                m_draggedRowIndexes = new(1) { draggedRowIndex };
            else
            {
                // Pressing a selected row drags the whole selection; pressing any other row drags
                // only that row.
                m_draggedRowIndexes = new List<int>();
                m_draggedRowIndexes.AddRange(ViewData.SelectedRows);
            }
        }
    }

    /// <summary>
    /// Shows the column settings button while the pointer is over the header band. It starts a drag
    /// once the pointer moves six times the system minimum drag distance with the left button held.
    /// </summary>
    private void Tracks_MouseMove(object sender, MouseEventArgs e)
    {
        Point mousePos = e.GetPosition(null);

        if (e.GetPosition(TracksList).Y < columnHeaderHeight)
            ColumnsSettingsButton.Visibility = Visibility.Visible;
        else
            ColumnsSettingsButton.Visibility = Visibility.Collapsed;

        Vector diff = m_dragStart - mousePos;
        // Example: with a 4-pixel system minimum, the pointer must move more than 24 pixels along
        // either axis.
        if (e.LeftButton == MouseButtonState.Pressed &&
            (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance * 6 ||
            Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance * 6))
        {
            // The drag starts only if the pointer is still over a row; otherwise the move is
            // ignored.
            int draggedRowIndex = GetDataGridRowIndex(e.GetPosition(sender as DataGrid));

            if (draggedRowIndex < 0)
            {
                return;
            }

            // A multi-row drag reapplies the captured rows as the selection, in case the click
            // changed the grid's selection.
            if (m_draggedRowIndexes != null && m_draggedRowIndexes.Count > 1)
            {
                ViewData.SelectedRows = m_draggedRowIndexes;
                SetSelection();
            }

            if (m_draggedRowIndexes == null || (m_draggedRowIndexes.Count == 0))
            {
                m_draggedRowIndexes = new(1) { draggedRowIndex };
            }

            // The drag carries row indexes for reorders inside this list and a JSON form for other
            // targets; if ViewData returns no JSON, no drag starts.
            DataObject dragData = new DataObject();
            dragData.SetData("LorrovanTracksIndex", m_draggedRowIndexes);

            string jsonRepresentation = ViewData.selectedTracksJson(m_draggedRowIndexes);
            if (jsonRepresentation == null) return;
            dragData.SetData("LorrovanTracks", jsonRepresentation);

            DragDropEffects dde = DragDropEffects.None;

            // Playlists allow copy and move, album views allow move only when ViewData allows
            // reordering, and all other views only copy.
            switch (ViewData.ViewType)
            {
                case TracksListView.Type.PlaylistView:
                    dde = DragDropEffects.Copy | DragDropEffects.Move;
                    break;
                case TracksListView.Type.AlbumView:
                    dde = DragDropEffects.Copy;
                    if (ViewData.canReorderTracks())
                        dde |= DragDropEffects.Move;
                    break;
                default:
                    dde = DragDropEffects.Copy;
                    break;
            }
            m_dragging = true;
            // DoDragDrop blocks until the drop or cancel, so m_dragging is true exactly while this
            // control's own drag is in progress.
            DragDrop.DoDragDrop(this, dragData, dde);
            m_dragging = false;
            e.Handled = true;
        }
    }

    /// <summary>
    /// Applies a drop at the marked position. Files come first, then a reorder of this list's own
    /// drag, then a dropped playlist; other data does nothing.
    /// </summary>
    private void Tracks_Drop(object sender, DragEventArgs e)
    {
        // With no marker the target is index 0, the top of the list.
        int indexRowTarget = 0;

        if (currentlyHighlightedTargetRow != null)
        {
            indexRowTarget = GetDataGridRowIndex(e.GetPosition(sender as DataGrid));
            // When the pointer is on no row, the drop came below the last row, so the target is
            // the marked row's index plus one. Example: a marker on the last row at index 41 gives
            // 42.
            if (indexRowTarget < 0)
                indexRowTarget = currentlyHighlightedTargetRow.GetIndex() + 1; // appending at the end of list
        }

        if (ViewData.canDropFiles() && e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
            ViewData.dropFiles(new List<string>(FileList), (ulong)indexRowTarget);
        }
        else if (m_dragging && ViewData.canReorderTracks() && e.Data.GetDataPresent("LorrovanTracksIndex"))
        {
            // The indexes are those set when the drag started; the target index is measured in the
            // list as it was before the move.
            List<int> indexes = e.Data.GetData("LorrovanTracksIndex") as List<int>;
            ViewData.reorderTracks(indexes, indexRowTarget);
        }
        else if (e.Data.GetDataPresent("LorrovanPlaylist"))
        {
            var playlist = e.Data.GetData("LorrovanPlaylist");
            if ((playlist is ClrPlaylist))
                ViewData.dropPlaylist(playlist as ClrPlaylist, (ulong)indexRowTarget);
        }

        // The marker is cleared after any drop, handled or not.
        if (currentlyHighlightedTargetRow != null)
            currentlyHighlightedTargetRow.BorderBrush = null;
        currentlyHighlightedTargetRow = null;
        e.Handled = true;
    }

    /// <summary>
    /// Delete removes the selection. Ctrl+A is marked handled and does nothing else.
    /// </summary>
    private void Tracks_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Delete)
        {
            ViewData.deleteSelection();
            e.Handled = true;
        }
        if (e.Key == Key.A && Keyboard.Modifiers == ModifierKeys.Control)
        {
            e.Handled = true;
        }
    }

    #endregion

    #region More menu
    //========================================================================================
    //  MORE MENU
    //----------------------------------------------------------------------------------------
    bool moreMenuAdHocRow = false;
    /// <summary>
    /// Opens the row menu for a track, taken from a row's or a button's DataContext. A track that
    /// is not selected becomes the only selection while the menu is open, and MoreMenu_Closed
    /// clears it.
    /// </summary>
    internal void OpenMoreMenu(object? sender)
    {
        ClrTrack currentTrackContext;
        if (sender is Button)
            currentTrackContext = (sender as Button).DataContext as ClrTrack;
        else if (sender is DataGridRow)
            currentTrackContext = (sender as DataGridRow).DataContext as ClrTrack;
        else
            return;

        // Only an unselected track triggers the temporary selection; opening the menu on a
        // selected row keeps the whole selection.
        if (!ViewData.SelectedRows.Contains((int)currentTrackContext.rowIndex))
        {
            ViewData.SelectedRows = new List<int>
            {
                (int)currentTrackContext.rowIndex
            };
            ViewData.NotifyPropertyChanged("SelectedRows");
            // The flag tells MoreMenu_Closed whether this selection was created for the menu and
            // must be cleared.
            moreMenuAdHocRow = true;
        }
        else
            moreMenuAdHocRow = false;

        // A fresh list copy is handed to the ItemsSource each time.
        var menuItems = new List<MenuElement>(ViewData.MoreMenu);
        if (sender is Button)
        {
            (((Button)sender).ContextMenu).ItemsSource = menuItems;
            ((Button)sender).ContextMenu.IsOpen = true;
        }
        if (sender is DataGridRow)
        {
            ((sender as DataGridRow).ContextMenu).ItemsSource = menuItems;
            (sender as DataGridRow).ContextMenu.IsOpen = true;
        }
    }
    /// <summary>
    /// Matches the clicked item's header text against the localized menu labels. Cut, copy, paste
    /// and delete are handled here, and any other item goes to MoreMenuAction with its DataContext.
    /// </summary>
    internal void MoreMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (ViewData != null)
        {
            var item = sender as MenuItem;
            if (item.Header.ToString() == CoreResources.MoreMenuCut)
            {
                Clipboard.SetData("com.lorrovan.librarytracksitemtype", ViewData.cutSelection());
            }
            else if (item.Header.ToString() == CoreResources.MoreMenuCopy)
            {
                Clipboard.SetData("com.lorrovan.librarytracksitemtype", ViewData.copySelection());
            }
            else if (item.Header.ToString() == CoreResources.MoreMenuPaste)
            {
                ViewData.pasteTracks(Clipboard.GetData("com.lorrovan.librarytracksitemtype") as string);
            }
            else if (item.Header.ToString() == CoreResources.MoreMenuDelete || item.Header.ToString() == CoreResources.MoreMenuMoveToTrash)
            {
                ViewData.deleteSelection();
            }
            else
            {
                ViewData.MoreMenuAction.Execute(((MenuItem)sender).DataContext);
            }
        }
    }

    /// <summary>
    /// Clears a selection made only for the menu; a selection that already existed stays.
    /// </summary>
    internal void MoreMenu_Closed(object sender, RoutedEventArgs e)
    {
        if (moreMenuAdHocRow)
        {
            ViewData.SelectedRows = new List<int>();

            ViewData.NotifyPropertyChanged("SelectedRows");
            moreMenuAdHocRow = false;
        }
    }
    //----------------------------------------------------------------------------------------
    #endregion
    //----------------------------------------------------------------------------------------

    #region rating
    //========================================================================================
    //  RATING
    //----------------------------------------------------------------------------------------

    private void DataGridRow_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // Climbs to the nearest row and plays its track. The double click is consumed on any row,
        // even one that is not a track.
        DependencyObject dep = (DependencyObject)e.OriginalSource;
        while ((dep is not null))
        {
            var dgr = dep as DataGridRow;
            if (dgr != null)
            {
                ClrTrack track = (dgr.DataContext as ClrTrack);
                if (track != null)
                {
                    ViewData.PlayTrack(track);
                }
                e.Handled = true;
                return;
            }
            dep = VisualTreeHelper.GetParent(dep);
        }
    }

    /// <summary>
    /// Passes a rating change to ViewData only when the value differs from the track's rating, so a
    /// binding that sets the same value back causes no write.
    /// </summary>
    private void Track_RatingChanged(object sender, RatingChangedEventArgs e)
    {
        var rating = sender as Rating;
        if (rating != null)
        {
            var track = rating.DataContext as ClrTrack;
            if (track != null && track.Rating != e.Value)
            {
                ViewData.setTrackRating(track, e.Value);
            }
        }
    }
    //----------------------------------------------------------------------------------------
    #endregion
    //----------------------------------------------------------------------------------------

    private static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
    {
        // Depth-first search that returns the first descendant of type T, or null when there is
        // none.
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
        {
            DependencyObject child = VisualTreeHelper.GetChild(parent, i);
            if (child is T result)
                return result;
            var childOfChild = FindVisualChild<T>(child);
            if (childOfChild != null)
                return childOfChild;
        }
        return null;
    }
}
#pragma warning restore CS8618
