/*
 * Shows a library's albums as a grid of cover tiles, of which only a window is realized, driven by
 * a custom AlbumScrollBar rather than by native scrolling. AlbumScrollViewer_SizeChanged works out
 * the tiles per row, the rows to realize, the margins and the scroll range from ViewData's cover
 * size and album counts, and stores them in fields that the scroll code reads later. Wheel,
 * keyboard, index-letter and ScrollToAlbum input all set AlbumScrollBar.Value and then call
 * AlbumsScrollBar_Scroll. That method splits the value between the outer AlbumScrollViewer and the
 * list's inner ScrollViewer, collapses the playlist or artist header, and reports the visible
 * index window to ViewData.viewScrolled. The same control also handles the per-album overlay and
 * more-menu, clipboard commands in a private format, dragging an album's tracks out, and dropping
 * an image file onto a cover.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Lorrovan.Data;
using Lorrovan.Resources;
using Lorrovan.View;
using Windows.Storage;

namespace Lorrovan.MainViews
{
    public partial class Albums : UserControl, MainView, INotifyPropertyChanged
    {
        #region Dependency Properties

        /// <summary>
        /// Registered under the name "ViewData", which is the CLR property XAML binds to, even
        /// though the field is named AlbumsProperty; every change runs ViewDataChanged.
        /// </summary>
        public static readonly DependencyProperty AlbumsProperty = DependencyProperty.Register("ViewData", typeof(AlbumsListView), typeof(Albums), new PropertyMetadata(ViewDataChanged));
        public static readonly DependencyProperty HasParentStackViewDataProperty = DependencyProperty.Register("HasParentStackViewData", typeof(bool), typeof(Albums));
        public static readonly DependencyProperty ParentStackViewDataProperty = DependencyProperty.Register("ParentStackViewData", typeof(View.MainStackView), typeof(Albums), new UIPropertyMetadata(OnParentStackViewDataPropertyChanged));

        /// <summary>
        /// Reads the property back instead of using e.NewValue; inside the callback both hold the
        /// same value, which Init stores as DataContext.
        /// </summary>
        private static void ViewDataChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((MainView)obj).Init(((Albums)obj).ViewData);
        }

        public AlbumsListView ViewData { get => (AlbumsListView)GetValue(AlbumsProperty); set => SetValue(AlbumsProperty, value); }
        public bool HasParentStackViewData
        {
            get => (bool)GetValue(HasParentStackViewDataProperty);
            set => SetValue(HasParentStackViewDataProperty, value);
        }
        public View.MainStackView ParentStackViewData
        {
            get => (View.MainStackView)GetValue(ParentStackViewDataProperty);
            set => SetValue(ParentStackViewDataProperty, value);
        }

        /// <summary>
        /// Keeps HasParentStackViewData in step with the stack view and moves the PropertyChanged
        /// subscription from the old stack view to the new one, so a replaced parent stops calling
        /// ParentStackViewData_PropertyChanged on this control.
        /// </summary>
        private static void OnParentStackViewDataPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            if (obj is Albums view)
            {
                view.HasParentStackViewData = args.NewValue is View.MainStackView;
                if (args.OldValue is View.MainStackView viewOldValue)
                    viewOldValue.PropertyChanged -= view.ParentStackViewData_PropertyChanged;
                if (args.NewValue is View.MainStackView viewNewValue)
                    viewNewValue.PropertyChanged += view.ParentStackViewData_PropertyChanged;
            }
        }

        #endregion
        #region members

        /// <summary>
        /// The same format name is used for every SetData and GetData below, so paste only sees
        /// data put there by cut or copy in this format.
        /// </summary>
        private const string ClipboardTracksFormat = "com.lorrovan.librarytracksitemtype";
        /// <summary>
        /// The defaults here and in the next fields hold only until AlbumScrollViewer_SizeChanged
        /// first recomputes them from ViewData's cover size.
        /// </summary>
        private double m_albumTemplateHeight = 245.0;
        private Thickness m_albumMargin, m_albumsViewMargin = new Thickness(30.0, 16.0, 20.0, 0.0);
        /// <summary>
        /// Tiles to realize (visible rows plus a buffer, times tiles per row), tiles per row, and
        /// the first index last sent to viewScrolled. All three are zero until the first size pass,
        /// and the scroll math divides by AlbumPanelInLine.
        /// </summary>
        private ulong AlbumPanelContent, AlbumPanelInLine, AlbumStartIndex;
        private double m_albumItemWidth = 242.0, m_albumItemHeight = 265.0;
        /// <summary>
        /// Invoked synchronously at Render priority to let pending layout finish before positions
        /// are read.
        /// </summary>
        private static Action EmptyDelegate = delegate () { };
        /// <summary>
        /// The element whose context menu is open, kept so the menu can be closed and its hover
        /// overlay hidden again when another opens or it closes.
        /// </summary>
        private FrameworkElement lastOpenContextMenuParent;
        /// <summary>
        /// Index of the album last hovered; OpenMoreMenu copies it into ViewData.SelectedItems so
        /// the menu acts on that album.
        /// </summary>
        private List<int> deferredSelection = [];
        private Point m_dragStart = new Point(0.0, 0.0);
        /// <summary>
        /// DoDragDrop blocks until the drop ends; this flag stops mouse moves during that time from
        /// starting a second drag.
        /// </summary>
        private bool currentlyDragging = false;
        #endregion

        #region constructor
        public Albums()
        {
            InitializeComponent();
        }

        void MainView.Init(object setting)
        {
            DataContext = setting;
        }

        /// <summary>
        /// Hooks ViewData's change and scroll-request events once the list exists, then applies any
        /// scroll target ViewData queued before the control was loaded.
        /// </summary>
        private void AlbumsItemsControl_Loaded(object sender, RoutedEventArgs e)
        {
            ((MainStackItemView)ViewData).PropertyChanged += AlbumsListView_PropertyChanged;
            ViewData.ScrollToAlbum += AlbumsListView_ScrollToAlbum;
            if (ViewData.idxToScrollAlbumTo.HasValue)
                AlbumsListView_ScrollToAlbum(ViewData.idxToScrollAlbumTo.Value, false);
        }

        /// <summary>
        /// ShowToolbarExt changes the height left for the grid, so layout is redone at Background
        /// priority, after the toolbar's own layout has run.
        /// </summary>
        private void ParentStackViewData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ShowToolbarExt")
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, (Action)(() =>
                {
                    AlbumScrollViewer_SizeChanged(null, null);
                }));
        }

        /// <summary>
        /// Turns an album index into a scroll bar value. Without groups the offset is its row times
        /// the row height plus pos.Y, the height of the content above the list: with 4 per row and
        /// a 265 px row, index 9 is row 2, giving 530 + pos.Y.
        /// </summary>
        private void AlbumsListView_ScrollToAlbum(int albumIndex, bool atMiddle)
        {
            // Flushes layout so the transform below sees the list's current position.
            AlbumsList.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
            Point pos = AlbumsList.TransformToAncestor(AlbumsContent).Transform(new Point(0.0, 0.0));
            double scrollViewerOffsetLocal;
            if (ViewData.ShowGroups)
            {
                scrollViewerOffsetLocal = pos.Y;
                ApplicationDataContainer localSettings = ApplicationData.Current.LocalSettings;
                bool useLargeFont = localSettings.Values["UseLargeFont"] is long largeFont && largeFont != 0;
                FontFamily font = new FontFamily("Rubik-Regular");
                // Section header height; the same formula is used in
                // AlbumScrollViewer_SizeChanged, and the two must match or targets drift from the
                // scroll range.
                double sectionHeaderHeight = (useLargeFont ? 18.5 : 14.0) * font.LineSpacing + 16 + 8 + 1.5;
                ulong countBefore = 0;
                // Adds the full height of each section before the album's, capped at the number of
                // groups. With 4 per row, sizes [5, 3] and sectionFromAlbumIndex giving 1 for
                // index 7, this adds 2 rows plus one header; the remainder 7 − 5 = 2 then falls in
                // row 0 of its section.
                for (int sectionIndex = 0, sectionCount = Math.Min(ViewData.sectionFromAlbumIndex(albumIndex), ViewData.GroupsSizes.Count); sectionIndex < sectionCount; sectionIndex++)
                {
                    scrollViewerOffsetLocal += Math.Ceiling(Convert.ToDouble(ViewData.GroupsSizes[sectionIndex]) / AlbumPanelInLine) * AlbumItemHeight + sectionHeaderHeight;
                    countBefore += ViewData.GroupsSizes[sectionIndex];
                }
                scrollViewerOffsetLocal += Math.Truncate((double)(albumIndex - (int)countBefore) / AlbumPanelInLine) * AlbumItemHeight;
            }
            else
            {
                scrollViewerOffsetLocal = Math.Truncate((double)albumIndex / AlbumPanelInLine) * AlbumItemHeight + pos.Y;
            }
            // Index 0 or below goes to the very top, header included, rather than to the list's
            // first row.
            if (albumIndex <= 0)
            {
                scrollViewerOffsetLocal = 0.0;
            }
            // Centres the row: moves up by half the viewport less half a row.
            if (atMiddle)
                scrollViewerOffsetLocal -= AlbumScrollViewer.ActualHeight / 2.0 - AlbumItemHeight / 2.0;
            // Clamped to the bar's range before being applied, then pushed to both viewers through
            // the scroll handler.
            if (scrollViewerOffsetLocal < 0.0)
            {
                scrollViewerOffsetLocal = 0.0;
            }
            else if (scrollViewerOffsetLocal > AlbumScrollBar.Maximum)
            {
                scrollViewerOffsetLocal = AlbumScrollBar.Maximum;
            }
            AlbumScrollBar.Value = scrollViewerOffsetLocal;
            AlbumsScrollBar_Scroll(null, null);
        }

        /// <summary>
        /// These layout properties raise PropertyChanged on each set so XAML item templates bound
        /// to them re-measure; AlbumScrollViewer_SizeChanged is what sets them.
        /// </summary>
        public double AlbumTemplateHeight
        {
            get => m_albumTemplateHeight;
            set
            {
                m_albumTemplateHeight = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AlbumTemplateHeight"));
            }
        }
        public Thickness AlbumMargin
        {
            get => m_albumMargin;
            set
            {
                m_albumMargin = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AlbumMargin"));
            }
        }

        public Thickness AlbumsViewMargin
        {
            get => m_albumsViewMargin;
            set
            {
                m_albumsViewMargin = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AlbumsViewMargin"));
            }
        }

        public double AlbumItemWidth
        {
            get => m_albumItemWidth;
            set
            {
                m_albumItemWidth = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AlbumItemWidth"));
            }
        }

        public double AlbumItemHeight
        {
            get => m_albumItemHeight;
            set
            {
                m_albumItemHeight = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AlbumItemHeight"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region event handlers
        /// <summary>
        /// Maps one bar value V onto two viewers. The outer viewer takes up to pos.Y, the content
        /// above the list, and the inner one takes the rest: with pos.Y 300 and V 1000, the outer
        /// gets 300 and the inner 700.
        /// </summary>
        private void AlbumsScrollBar_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            try
            {
                // The list's first visual child is expected to be the ScrollViewer from its
                // template.
                if (VisualTreeHelper.GetChild(AlbumsList, 0) is ScrollViewer albumsViewer)
                {
                    Point pos = albumsViewer.TransformToAncestor(AlbumsList).Transform(new Point(0.0, 0.0));
                    double offset = 0.0;
                    // For playlist headers and some artist headers, the first 200 px of scrolling
                    // collapse the header instead of moving the list, and the toolbar slides up
                    // with it.
                    if (ParentStackViewData != null && (ParentStackViewData.HeaderIsPlaylist || (ParentStackViewData.HeaderIsArtist && ParentStackViewData.HasAllButOneWithContent)))
                    {
                        double oldFullHeaderTop = fullHeader.Margin.Top;
                        fullHeader.AdjustHeaderHeight(AlbumScrollBar.Value);
                        offset = Math.Min(200.0, AlbumScrollBar.Value);
                        if (offset != -fullHeader.Margin.Top)
                        {
                            fullHeader.Margin = new Thickness(14.0, -offset, 0.0, 0.0);
                            toolbar.Margin = new Thickness(0.0, 200.0 - offset, 0.0, 0.0);
                            // Header fade runs from 70 px to 190 px of collapse: an offset of 130
                            // gives (130 − 70) / 120 = 0.5.
                            toolbar.SetHeaderScrolledPercent(Math.Max(0.0, Math.Min(1.0, (offset - 70.0) / 120.0)));
                        }
                        // The index-letter column only needs resizing when the header really
                        // moved.
                        if (fullHeader.Margin.Top != oldFullHeaderTop)
                            ResizeIndexLettersColumn();
                    }
                    AlbumScrollViewer.ScrollToVerticalOffset(Math.Min(pos.Y, AlbumScrollBar.Value));
                    albumsViewer.ScrollToVerticalOffset(Math.Max(AlbumScrollBar.Value - pos.Y - offset, 0.0));
                    // First realized index is the first visible row times tiles per row: 700 px
                    // into the list with 265 px rows is row 2, so with 4 per row it is 8.
                    var start = (ulong)Math.Truncate(Math.Max(AlbumScrollBar.Value - pos.Y - offset, 0.0) / AlbumItemHeight) * AlbumPanelInLine;
                    if (AlbumStartIndex != start)
                    {
                        // Only a change of start row is reported. The third argument is true when
                        // scrolling forward or staying put.
                        ViewData.viewScrolled(start, start + AlbumPanelContent, AlbumStartIndex <= start);
                        AlbumStartIndex = start;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Recomputes the layout and also runs with null arguments whenever data, cover size or
        /// toolbar change. A zero width returns early so the row math is never fed a width of zero.
        /// </summary>
        private void AlbumScrollViewer_SizeChanged(object _sender, SizeChangedEventArgs _e)
        {
            if (AlbumScrollViewer.ActualWidth <= 0.0)
                return;
            // Tile and row heights are fixed paddings plus the cover height, so they track the
            // cover size.
            AlbumTemplateHeight = 65.0 + ViewData.VignetteHeight;
            AlbumItemHeight = 105.0 + ViewData.VignetteHeight;
            double albumScrollViewerActualHeight = AlbumScrollViewer.ActualHeight;
            if (ParentStackViewData != null)
            {
                // In these layouts the outer viewer's own height is not the visible area, so
                // mgrid's height is used.
                if (ParentStackViewData.HeaderIsPlaylist ||
                   (ParentStackViewData.HeaderIsArtist && ParentStackViewData.HasAllButOneWithContent) ||
                   ParentStackViewData.IsTreeAndDetailView)
                {
                    albumScrollViewerActualHeight = Math.Max(0.0, mgrid.ActualHeight);
                }
            }
            Point pos = AlbumsList.TransformToAncestor(AlbumsContent).Transform(new Point(0.0, 0.0));
            // Tiles per row: with width 1000 and cover width 222, 1000 / 242 truncates to 4.
            AlbumPanelInLine = (ulong)Math.Truncate(AlbumScrollViewer.ActualWidth / (ViewData.VignetteWidth + 20));
            var count = (ulong)Math.Ceiling(albumScrollViewerActualHeight / AlbumItemHeight);
            // Two rows beyond those that fit are realized as a buffer: a height of 800 with 327 px
            // rows gives ceil(2.45) = 3, so (3 + 2) × 4 = 20 tiles.
            AlbumPanelContent = (count + 2UL) * AlbumPanelInLine;
            // The spare width is split evenly around each cover: (1000 / 4 − 222) / 2 = 14, so the
            // tile width is 222 + 28 = 250. The outer margin is reduced by the same 14 px so the
            // first and last covers keep the 30 px and 20 px edges.
            double margin = (AlbumScrollViewer.ActualWidth / (double)AlbumPanelInLine - ViewData.VignetteWidth) / 2.0;
            AlbumMargin = new Thickness(margin, 10.0, margin, 10.0);
            AlbumsViewMargin = new Thickness(30.0 - margin, 16.0, 20.0 - margin, 0.0);
            AlbumItemWidth = ViewData.VignetteWidth + Math.Floor(2.0 * margin);
            if (AlbumPanelInLine != 0UL)
            {
                // Scroll range is the total content height (rows plus a header per group when
                // grouped) plus the content above the list, less the visible height.
                if (ViewData.ShowGroups && ViewData.GroupsSizes != null)
                {
                    ApplicationDataContainer localSettings = ApplicationData.Current.LocalSettings;
                    bool useLargeFont = localSettings.Values["UseLargeFont"] is long largeFont && largeFont != 0;
                    FontFamily font = new FontFamily("Rubik-Regular");
                    double sectionHeaderHeight = (useLargeFont ? 18.5 : 14.0) * font.LineSpacing + 16 + 8 + 1.5;
                    double scrollBarMax = pos.Y - albumScrollViewerActualHeight;
                    foreach (ulong groupSize in ViewData.GroupsSizes)
                    {
                        scrollBarMax += Math.Ceiling(Convert.ToDouble(groupSize) / AlbumPanelInLine) * AlbumItemHeight + sectionHeaderHeight;
                    }
                    AlbumScrollBar.Maximum = scrollBarMax;
                }
                else
                {
                    AlbumScrollBar.Maximum = Math.Ceiling(Convert.ToDouble(ViewData.TotalAlbums) / AlbumPanelInLine) * AlbumItemHeight + pos.Y - albumScrollViewerActualHeight;
                }
                // Only when the content overflows does the range gain room for the header, 76 px
                // at the end and the extended toolbar.
                if (Math.Ceiling(Convert.ToDouble(ViewData.TotalAlbums) / AlbumPanelInLine) * AlbumItemHeight + pos.Y > AlbumScrollViewer.ActualHeight)
                {
                    if (ParentStackViewData != null && (ParentStackViewData.HeaderIsPlaylist || (ParentStackViewData.HeaderIsArtist && ParentStackViewData.HasAllButOneWithContent)))
                    {
                        AlbumScrollBar.Maximum += fullHeader.ActualHeight;
                    }
                    AlbumScrollBar.Maximum += 76.0;
                    if (ParentStackViewData != null && ParentStackViewData.ShowToolbarExt)
                        AlbumScrollBar.Maximum += View.MainStackView.ToolbarExtHeight;
                }
            }
            AlbumScrollBar.SmallChange = AlbumItemHeight;
            if (albumScrollViewerActualHeight > 0.0)
            {
                // Thumb size grows with the range relative to the viewport, never below one
                // viewport, so it stays grabbable on long lists.
                AlbumScrollBar.ViewportSize = Math.Max(albumScrollViewerActualHeight, 30.0 * AlbumScrollBar.Maximum / albumScrollViewerActualHeight);
                AlbumScrollBar.LargeChange = albumScrollViewerActualHeight;
            }
            else { AlbumScrollBar.ViewportSize = albumScrollViewerActualHeight; }

            // Re-derives the first realized row from the current value, capped so the window
            // doesn't start after the last full screen of rows, and always reports as forward.
            ulong startIndex = (ulong)Math.Floor(Math.Max(AlbumScrollBar.Value - pos.Y, 0.0) / AlbumItemHeight);
            startIndex = Math.Min(startIndex, (ulong)Math.Ceiling(Convert.ToDouble(ViewData.TotalAlbums) / AlbumPanelInLine) - count);
            startIndex *= AlbumPanelInLine;
            ViewData.viewScrolled(startIndex, startIndex + AlbumPanelContent, true);
            ResizeIndexLettersColumn();
        }

        /// <summary>
        /// Tells ViewData how many index letters fit beside the grid. The header's top margin goes
        /// negative as it collapses, so subtracting it gives back the collapsed space. With 400 px
        /// left and letters ceil(10 × line spacing + 4) = 16 px tall, 25 letters fit.
        /// </summary>
        private void ResizeIndexLettersColumn()
        {
            ApplicationDataContainer localSettings = ApplicationData.Current.LocalSettings;
            bool useLargeFont = localSettings.Values["UseLargeFont"] is long largeFont && largeFont != 0;
            FontFamily font = new FontFamily("Rubik-Regular");
            double letterHeight = Math.Ceiling((useLargeFont ? 13.5 : 10.0) * font.LineSpacing + 4);
            ViewData.IndexColumnSizeChanged((uint)Math.Floor(Math.Max(0, mgrid.ActualHeight - this.fullHeader.Margin.Top - this.fullHeader.ActualHeight - 40) / letterHeight), false);
        }

        /// <summary>
        /// Index buttons carry an album index in Tag, which must be a boxed int for the cast to
        /// succeed.
        /// </summary>
        private void IndexButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender != null && sender is Button)
            {
                Button b = sender as Button;
                AlbumsListView_ScrollToAlbum((int)b.Tag, false);
            }
        }

        private void AlbumsListView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A cover is held to the list width less 20 px before the layout is redone.
                case "VignetteWidth":
                    if (ViewData.VignetteWidth > AlbumsList.ActualWidth - 20.0)
                        ViewData.VignetteWidth = AlbumsList.ActualWidth - 20.0;
                    AlbumScrollViewer_SizeChanged(null, null);
                    break;
                case "TotalAlbums":
                case "VignetteAspectRatio":
                    AlbumScrollViewer_SizeChanged(null, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// True if any part of the child's rendered bounds overlaps the viewer's area.
        /// </summary>
        protected static bool IsFullyOrPartiallyVisible(FrameworkElement child, FrameworkElement scrollViewer)
        {
            var ttv = child.TransformToAncestor(scrollViewer);
            var childRect = ttv.TransformBounds(new Rect(new Point(0.0, 0.0), child.RenderSize));
            var viewport = new Rect(new Point(0.0, 0.0), scrollViewer.RenderSize);
            return viewport.IntersectsWith(childRect);
        }

        /// <summary>
        /// Counts an element as seen if its top-left or bottom-right corner lies in the container,
        /// so one larger than the container on both sides counts as not visible.
        /// </summary>
        private bool IsUserVisible(FrameworkElement element, FrameworkElement container)
        {
            if (!element.IsVisible)
                return false;

            var bounds = element.TransformToAncestor(container).TransformBounds(new Rect(0.0, 0.0, element.ActualWidth, element.ActualHeight));
            var rect = new Rect(0.0, 0.0, container.ActualWidth, container.ActualHeight);
            return rect.Contains(bounds.TopLeft) || rect.Contains(bounds.BottomRight);
        }

        /// <summary>
        /// Lazy depth-first walk of the visual tree that yields each match before its descendants;
        /// FindVisualChild takes the first yielded or null.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T variable)
                    {
                        yield return variable;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        public static childItem FindVisualChild<childItem>(DependencyObject obj) where childItem : DependencyObject
        {
            foreach (childItem child in FindVisualChildren<childItem>(obj))
            {
                return child;
            }

            return null;
        }

        #region contextmenu
        private void Album_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            OpenMoreMenu(sender);
        }

        // A click on the cover opens the album; a press that moves drags it instead (Item_MouseMove).
        private void Album_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewData.OpenAlbumCommand.Execute((sender as FrameworkElement).DataContext);
        }

        private void MoreMenu_Click(object sender, RoutedEventArgs e)
        {
            OpenMoreMenu(sender);
        }

        /// <summary>
        /// Applies the hovered album as the selection and gives the menu a fresh copy of
        /// ViewData.MoreMenu. It closes any menu already open and hides that overlay unless the
        /// pointer is still on it.
        /// </summary>
        private void OpenMoreMenu(object sender)
        {
            ViewData.SelectedItems = new List<int>(deferredSelection);
            List<MenuElement> copy = new List<MenuElement>(((MainStackItemView)ViewData).MoreMenu);
            if (lastOpenContextMenuParent != null)
            {
                lastOpenContextMenuParent.ContextMenu.IsOpen = false;
                // A Button sender sits in a StackPanel inside the tile's Grid, and that Grid is
                // the overlay whose opacity is changed; other layouts make these casts return
                // null.
                if (lastOpenContextMenuParent is Button)
                    ((lastOpenContextMenuParent.Parent as StackPanel).Parent as Grid).Opacity = ((lastOpenContextMenuParent.Parent as StackPanel).Parent as Grid).IsMouseOver ? 1 : 0;
                else
                    lastOpenContextMenuParent.Opacity = lastOpenContextMenuParent.IsMouseOver ? 1 : 0;
                lastOpenContextMenuParent = null;
            }
            lastOpenContextMenuParent = sender as FrameworkElement;

            // The overlay is forced visible while its menu is open; Album_MouseLeave relies on
            // lastOpenContextMenuParent to leave it so.
            if (lastOpenContextMenuParent is Button)
                ((lastOpenContextMenuParent.Parent as StackPanel).Parent as Grid).Opacity = 1;
            else
                lastOpenContextMenuParent.Opacity = 1;

            lastOpenContextMenuParent.ContextMenu.ItemsSource = copy;
            lastOpenContextMenuParent.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Built-in actions are recognised by comparing the item's header text with the localized
        /// menu strings; any other item goes to MoreMenuAction with the item's DataContext.
        /// </summary>
        private void MoreMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem s = sender as MenuItem;
            if (s.Header.ToString() == CoreResources.MoreMenuCut)
            {
                Clipboard.SetData(ClipboardTracksFormat, ViewData.cutSelection());
            }
            else if (s.Header.ToString() == CoreResources.MoreMenuCopy)
            {
                Clipboard.SetData(ClipboardTracksFormat, ViewData.copySelection());
            }
            else if (s.Header.ToString() == CoreResources.MoreMenuPaste)
            {
                ViewData.pasteTracks(Clipboard.GetData(ClipboardTracksFormat) as string);
            }
            else if (s.Header.ToString() == CoreResources.MoreMenuDelete ||
                s.Header.ToString() == CoreResources.MoreMenuMoveToTrash)
            {
                ViewData.deleteSelection();
            }
            else
            {
                ViewData.MoreMenuAction.Execute(((MenuItem)sender).DataContext);
            }
        }

        /// <summary>
        /// Shows the hovered tile's overlay and records its index, so a following right-click or
        /// menu click acts on this album.
        /// </summary>
        private void Album_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Grid).Opacity = 1;
            ClrAlbum album = (sender as Grid).DataContext as ClrAlbum;
            if (album != null)
            {
                deferredSelection = [ViewData.Albums.IndexOf(album, false)];
            }
        }

        private void Album_MouseLeave(object sender, MouseEventArgs e)
        {
            if (sender == lastOpenContextMenuParent)
                return; // if its the menu, never hide it on leave since the menu is up
            if (lastOpenContextMenuParent != null && lastOpenContextMenuParent is Button)
            {
                // don't hide if we're leaving the burger menu and entering the parent's bg
                if ((lastOpenContextMenuParent.Parent as StackPanel).Parent as Grid == sender)
                    return;
            }
            (sender as Grid).Opacity = 0;
        }

        private void MoreMenu_Opened(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Restores the overlay to its hover state, forgets the open menu and empties the selection
        /// that OpenMoreMenu set.
        /// </summary>
        private void MoreMenu_Closed(object sender, RoutedEventArgs e)
        {
            if (lastOpenContextMenuParent != null)
            {
                if (lastOpenContextMenuParent is Button)
                    ((lastOpenContextMenuParent.Parent as StackPanel).Parent as Grid).Opacity = ((lastOpenContextMenuParent.Parent as StackPanel).Parent as Grid).IsMouseOver ? 1 : 0;
                else
                    lastOpenContextMenuParent.Opacity = lastOpenContextMenuParent.IsMouseOver ? 1 : 0;
            }
            lastOpenContextMenuParent = null;

            ViewData.SelectedItems.Clear();
        }
        #endregion

        /// <summary>
        /// Decides who gets a wheel turn. Starting from the element under the pointer, it looks at
        /// each nested ScrollViewer below AlbumScrollViewer. One that can't scroll, or can still
        /// scroll in the wheel's direction, gets the event raised on it, except the list's own
        /// viewer, whose turns move the custom bar instead.
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            DependencyObject orig = e.OriginalSource as DependencyObject;
            while (orig != null && !(orig is ScrollViewer) && orig != mgrid && orig is Visual)
                orig = VisualTreeHelper.GetParent(orig as Visual);
            while (orig is ScrollViewer sv && sv != AlbumScrollViewer)
            {
                if (sv.ExtentHeight <= sv.ViewportHeight ||
                    (sv.VerticalOffset > 0.0 && e.Delta > 0) || (sv.VerticalOffset < sv.ScrollableHeight && e.Delta < 0))
                {
                    if (sv != e.OriginalSource)
                    {
                        if (sv.Name == "AlbumItemsControlScrollViewer")
                        { AlbumScrollBar.Value -= e.Delta; AlbumsScrollBar_Scroll(null, null); e.Handled = true; return; }
                        MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta) { RoutedEvent = MouseWheelEvent };
                        sv.RaiseEvent(eventArg);
                        e.Handled = true;
                        return;
                    }
                }
                // Climbing to the next viewer stops at a Popup, found in the visual tree or, where
                // the visual chain ends, as a logical parent, so wheel turns inside a popup never
                // scroll the grid.
                DependencyObject parentElement = VisualTreeHelper.GetParent(sv);
                while (parentElement != null && !(parentElement is ScrollViewer) && parentElement != mgrid)
                {
                    if (parentElement is System.Windows.Controls.Primitives.Popup)
                    {
                        e.Handled = true;
                        return;
                    }
                    DependencyObject currentElement = parentElement;
                    parentElement = VisualTreeHelper.GetParent(parentElement);
                    if (parentElement == null && LogicalTreeHelper.GetParent(currentElement) is System.Windows.Controls.Primitives.Popup)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                orig = parentElement;
            }

            // Over a ComboBox's template the event is left unhandled for the combo box.
            DependencyObject element = Mouse.DirectlyOver as DependencyObject;
            while (element != null && element is Visual)
            {
                if (element is FrameworkElement && (element as FrameworkElement).TemplatedParent is ComboBox)
                {
                    return;
                }

                element = VisualTreeHelper.GetParent(element);
            }

            // When the view is not expanded the turn is passed up to the sender Grid's parent
            // instead of scrolling here.
            if (!ViewData.ViewExpanded)
            {
                e.Handled = true;
                if (sender is Grid && (sender as Grid).Parent is UIElement)
                {
                    MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta) { RoutedEvent = MouseWheelEvent };
                    ((UIElement)(sender as Grid).Parent).RaiseEvent(eventArg);
                }
            }
            else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                if (ParentStackViewData != null)
                {
                    if (e.Delta > 0)
                    {
                        ParentStackViewData.zoomIn();
                    }
                    else
                    {
                        ParentStackViewData.zoomOut();
                    }
                }
                e.Handled = true;
            }
            else
            {
                // Each unit of Delta moves the bar one pixel, so a standard notch of 120 scrolls
                // 120 px.
                AlbumScrollBar.Value -= e.Delta;
                AlbumsScrollBar_Scroll(null, null);
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// These command bindings check ViewData first and use the same clipboard format as the
        /// more-menu.
        /// </summary>
        private void CommandCopyBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewData.canCopy())
            {
                Clipboard.SetData(ClipboardTracksFormat, ViewData.copySelection());
            }
        }

        private void CommandCutBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewData.canCut())
            {
                Clipboard.SetData(ClipboardTracksFormat, ViewData.cutSelection());
            }
        }

        private void CommandPastBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewData.canPaste(Clipboard.GetData(ClipboardTracksFormat) as string))
            {
                ViewData.pasteTracks(Clipboard.GetData(ClipboardTracksFormat) as string);
            }
        }
        /// <summary>
        /// Focus lets keyboard commands and AlbumScrollViewer_KeyDown reach this control.
        /// </summary>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Focus();
        }

        #region drag management
        private void Item_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Stored in window coordinates, as is the position in Item_MouseMove.
            m_dragStart = e.GetPosition(null);
        }

        private void Item_MouseMove(object sender, MouseEventArgs e)
        {
            Point position = e.GetPosition(null);
            Vector delta = m_dragStart - position;
            // A drag starts only after six times the system drag distance, so an ordinary click
            // still opens the album: at 4 px that is 24 px.
            if (!currentlyDragging && e.LeftButton == MouseButtonState.Pressed && (Math.Abs(delta.X) > SystemParameters.MinimumHorizontalDragDistance * 6.0 || Math.Abs(delta.Y) > SystemParameters.MinimumVerticalDragDistance * 6.0))
            {
                int index;
                // If the tile's data can't be resolved, no drag starts.
                try
                {
                    ClrAlbum draggedItem = (sender as Border).DataContext as ClrAlbum;
                    index = ViewData.Albums.IndexOf(draggedItem);
                }
                catch (Exception)
                {
                    return;
                }
                DataObject dragData = new DataObject();
                // The drag carries the album's tracks as JSON under a custom format name, copy
                // only.
                dragData.SetData("LorrovanTracks", ViewData.selectedAlbumTracksJson(index));

                currentlyDragging = true;
                DragDrop.DoDragDrop(this, dragData, DragDropEffects.Copy);
                currentlyDragging = false;
                e.Handled = true;
            }
        }
        #endregion
        #region drag drop album cover
        /// <summary>
        /// Only a file drop onto an album with no streamingId is accepted; any failure reading the
        /// tile refuses the drop.
        /// </summary>
        private void AlbumCover_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                ClrAlbum album = (sender as Border).DataContext as ClrAlbum;
                if (album.streamingId != null)
                {
                    e.Effects = DragDropEffects.None;
                }
                else
                {
                    e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
                }
            }
            catch (Exception)
            {
                e.Effects = DragDropEffects.None;
            }

            e.Handled = true;
        }

        /// <summary>
        /// A single dropped file is loaded as an image and set as that album's cover; several
        /// files, or a load that throws, do nothing.
        /// </summary>
        private void AlbumCover_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (files.Length == 1)
                {
                    try
                    {
                        ClrAlbum draggedItem = (sender as Border).DataContext as ClrAlbum;
                        BitmapImage bitmap = new BitmapImage(new Uri(files[0]));
                        if (bitmap != null)
                        {
                            ViewData.setAlbumImage((ulong)ViewData.Albums.IndexOf(draggedItem), bitmap);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Only an expanded view responds to these keys. Arrows step one tile template plus 20 px,
        /// paging steps one viewport height, Home and End jump to the ends, and every value is
        /// clamped to the bar's range and pushed through AlbumsScrollBar_Scroll.
        /// </summary>
        private void AlbumScrollViewer_KeyDown(object sender, KeyEventArgs e)
        {
            if (!ViewData.ViewExpanded)
                return;
            switch (e.Key)
            {
                case Key.Up:
                    {
                        double val = AlbumScrollBar.Value;
                        val -= AlbumTemplateHeight + 20.0;
                        if (val < AlbumScrollBar.Minimum)
                        {
                            val = AlbumScrollBar.Minimum;
                        }

                        AlbumScrollBar.Value = val;
                        AlbumsScrollBar_Scroll(null, null);
                        e.Handled = true;
                        break;
                    }
                case Key.Down:
                    {
                        double val = AlbumScrollBar.Value;
                        val += AlbumTemplateHeight + 20.0;
                        if (val > AlbumScrollBar.Maximum)
                        {
                            val = AlbumScrollBar.Maximum;
                        }

                        AlbumScrollBar.Value = val;
                        AlbumsScrollBar_Scroll(null, null);
                        e.Handled = true;
                        break;
                    }
                case Key.PageUp:
                    {
                        double val = AlbumScrollBar.Value;
                        val -= AlbumScrollViewer.ActualHeight;
                        if (val < AlbumScrollBar.Minimum)
                        {
                            val = AlbumScrollBar.Minimum;
                        }

                        AlbumScrollBar.Value = val;
                        AlbumsScrollBar_Scroll(null, null);
                        e.Handled = true;
                        break;
                    }
                case Key.PageDown:
                    {
                        double val = AlbumScrollBar.Value;
                        val += AlbumScrollViewer.ActualHeight;
                        if (val > AlbumScrollBar.Maximum)
                        {
                            val = AlbumScrollBar.Maximum;
                        }

                        AlbumScrollBar.Value = val;
                        AlbumsScrollBar_Scroll(null, null);
                        e.Handled = true;
                        break;
                    }
                case Key.Home:
                    AlbumScrollBar.Value = AlbumScrollBar.Minimum;
                    AlbumsScrollBar_Scroll(null, null);
                    e.Handled = true;
                    break;
                case Key.End:
                    AlbumScrollBar.Value = AlbumScrollBar.Maximum;
                    AlbumsScrollBar_Scroll(null, null);
                    e.Handled = true;
                    break;
            }

        }
    }
}
