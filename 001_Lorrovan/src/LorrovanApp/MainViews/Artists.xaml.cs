/*
 * Shows artists as a grid of vignettes with a separate ArtistScrollBar that drives vertical
 * scrolling. The ViewData dependency property supplies an ArtistsListView, which becomes the
 * DataContext. Once the list has loaded, the control listens to that object's property changes and
 * scroll requests. Size changes derive the column count, item sizes, margins and scroll range from
 * VignetteWidth. Each scroll path in this file sets the scrollbar value and then calls
 * ArtistScrollBar_Scroll, which splits the offset between two ScrollViewers and tells ViewData
 * which range of indexes to materialize.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Windows.Storage;
using Windows.Storage.Pickers;
using Lorrovan.View;

namespace Lorrovan.MainViews
{
    /// <summary>
    /// Logique d'interaction pour Artists.xaml
    /// </summary>
    public partial class Artists : UserControl, MainView, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered under the name ViewData, matching the wrapper property below; each change of
        /// value runs ViewDataChanged.
        /// </summary>
        public static readonly DependencyProperty ArtistsProperty = DependencyProperty.Register("ViewData", 
                                                                                              typeof(Lorrovan.View.ArtistsListView),
                                                                                      typeof(Artists),
                                                                                              new PropertyMetadata(new PropertyChangedCallback(ViewDataChanged)));

        /// <summary>
        /// Routes the new value through the explicit MainView.Init implementation, which can only
        /// be reached through the interface cast.
        /// </summary>
        private static void ViewDataChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ((MainView)obj).Init(((Artists)obj).ViewData);
        }

        /// <summary>
        /// Typed wrapper over ArtistsProperty; setting it triggers ViewDataChanged and so replaces
        /// the DataContext.
        /// </summary>
        public Lorrovan.View.ArtistsListView? ViewData
        {
            get => (Lorrovan.View.ArtistsListView)GetValue(ArtistsProperty);
            set => SetValue(ArtistsProperty, value);
        }

        /// <summary>
        /// Starting sizes, used until ArtistScrollViewer_SizeChanged recomputes them from
        /// VignetteWidth.
        /// </summary>
        private double m_artistTemplateHeight = 250;
        private Thickness m_artistsViewMargin = new Thickness(30, 26, 20, 0);
        private double m_artistItemWidth = 242;
        private double m_artistItemHeight = 260;
        private Thickness artistMargin= new Thickness();

        public Artists()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes the supplied view model the DataContext; ViewDataChanged passes ViewData here.
        /// </summary>
        void MainView.Init(object setting)
        {
            DataContext = setting;
        }

        /// <summary>
        /// Hooks the ViewData events once the list has loaded; if ViewData already holds a pending
        /// idxToScrollArtistTo, it is applied right away without centering.
        /// </summary>
        private void ArtistsItemsControl_Loaded(object sender, RoutedEventArgs e)
        {
            ViewData.PropertyChanged += ArtistsListView_PropertyChanged;

            ViewData.ScrollToArtist += ArtistsListView_ScrollToArtist;

            if (ViewData.idxToScrollArtistTo != null)
            {
                ArtistsListView_ScrollToArtist((int) ViewData.idxToScrollArtistTo, false);
            }
        }

        /// <summary>
        /// No-op callback; invoking it synchronously at Render priority makes the dispatcher finish
        /// pending higher-priority work, such as layout, before returning.
        /// </summary>
        static System.Action EmptyDelegate = delegate () { };

        /// <summary>
        /// Turns an item index into a scrollbar offset: its row, floor(index / columns), times the
        /// row height, plus the list's vertical position inside MainContent. With 5 columns, 270 px
        /// rows and the list at Y 40, index 12 gives row 2 and offset 580. Centering then subtracts
        /// half the viewport minus half a row, and the result is clamped to [0, Maximum].
        /// </summary>
        private void ArtistsListView_ScrollToArtist(int artistIndex, bool atMiddle)
        {
            // Flushes pending layout so that the transform below reads current positions.
            ArtistsList.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);

            Point artistScrollViewerPos = ArtistsList.TransformToAncestor(MainContent).Transform(new Point(0, 0));

            var scrollToVerticalOffset = Math.Truncate(artistIndex / (double)ArtistPanelInLine) * ArtistItemHeight + artistScrollViewerPos.Y;
            // An index of 0 or below jumps to the very top, above the list's own position.
            if (artistIndex <= 0)
            {
                scrollToVerticalOffset = 0;
            }

            if (atMiddle)
            {
                scrollToVerticalOffset -= (ArtistScrollViewer.ActualHeight / 2 - ArtistItemHeight / 2);
            }
  
            if (scrollToVerticalOffset < 0)
            {
                scrollToVerticalOffset = 0;
            }
            else
            {
                if (scrollToVerticalOffset > ArtistScrollBar.Maximum)
                {
                    scrollToVerticalOffset = ArtistScrollBar.Maximum;
                }
            }
            
            ArtistScrollBar.Value = scrollToVerticalOffset;
            // Setting Value alone doesn't move the content; this call applies it to both viewers.
            ArtistScrollBar_Scroll(null, null);
        }

        #region Artist size members

        public double ArtistTemplateHeight
        {
            get { return m_artistTemplateHeight; }
            set
            {
                m_artistTemplateHeight = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ArtistTemplateHeight)));
            }
        }

        public Thickness ArtistMargin
        {
            get => artistMargin;
            set { artistMargin = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ArtistMargin))); }
        }
        
        public Thickness ArtistsViewMargin
        {
            get { return m_artistsViewMargin; }
            set {
                m_artistsViewMargin = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ArtistsViewMargin)));
            }
        }
 
        public double ArtistItemWidth
        {
            get { return m_artistItemWidth; }
            set
            {
                m_artistItemWidth = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ArtistItemWidth)));
            }
        }

        public double ArtistItemHeight
        {
            get { return m_artistItemHeight; }
            set
            {
                m_artistItemHeight = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ArtistItemHeight)));
            }
        }
#endregion

        /// <summary>
        /// Index of the first item last reported to viewScrolled, used to skip repeated reports.
        /// </summary>
        private ulong ArtistStartIndex;
        /// <summary>
        /// Number of vignettes per row, set on each size pass.
        /// </summary>
        private ulong ArtistPanelInLine;
        /// <summary>
        /// Number of items to materialize: the visible rows plus two, times the columns.
        /// </summary>
        private ulong ArtistPanelContent;

        /// <summary>
        /// Applies ArtistScrollBar.Value as one continuous offset. The outer ArtistScrollViewer
        /// takes the part up to the list's top, and the inner ScrollViewer (the list's first visual
        /// child) takes the rest. For example, with the list at Y 40 and Value 600, the outer
        /// viewer scrolls to 40 and the inner one to 560, which is row floor(560/270)=2 and first
        /// index 2*5=10. Any exception, such as the list having no visual child yet, ends the call
        /// silently.
        /// </summary>
        private void ArtistScrollBar_Scroll(object? sender, System.Windows.Controls.Primitives.ScrollEventArgs? e)
        {
            try {
                if (
                    VisualTreeHelper.GetChild(ArtistsList, 0) is ScrollViewer artistsViewer
                   )
                {
                    Point artistScrollViewerPos = artistsViewer.TransformToAncestor(MainContent).Transform(new Point(0, 0));

                    this.ArtistScrollViewer.ScrollToVerticalOffset(Math.Min(artistScrollViewerPos.Y, ArtistScrollBar.Value));
                    artistsViewer.ScrollToVerticalOffset(Math.Max(ArtistScrollBar.Value - artistScrollViewerPos.Y, 0));

                    ulong currentSelectedIndex = (ulong)Math.Truncate( Math.Max(ArtistScrollBar.Value - artistScrollViewerPos.Y, 0)/ ArtistItemHeight ) * ArtistPanelInLine;

                    // Only a change of first row notifies ViewData; the third argument is true
                    // when the window moved down.
                    if (ArtistStartIndex != currentSelectedIndex)
                    {
                        ViewData!.viewScrolled(currentSelectedIndex, currentSelectedIndex + ArtistPanelContent, ArtistStartIndex <= currentSelectedIndex);
                        ArtistStartIndex = currentSelectedIndex;
                    }
                }
            }
            catch( System.Exception)
            {
                return;
            }
        }

        
        /// <summary>
        /// Recomputes the grid geometry from the viewport and VignetteWidth. For example, with
        /// width 1000 and VignetteWidth 180 there are 5 columns of 200 px slots. The 20 px of slack
        /// is split into 10 px side margins, giving item width 200, row height 270 and template
        /// height 240. With height 800, ceil(800/270)=3 visible lines, so 25 items are
        /// materialized.
        /// </summary>
        private void ArtistScrollViewer_SizeChanged(object? sender, SizeChangedEventArgs? e)
        {
            // A width of zero or less means the control isn't laid out yet, so nothing is derived.
            if (ArtistScrollViewer.ActualWidth <= 0)
            {
                return;
            }

            ArtistTemplateHeight = 60 + ViewData!.VignetteWidth;
            ArtistItemHeight = 90 + ViewData!.VignetteWidth;

            Point artistScrollViewerPos = ArtistsList.TransformToAncestor(MainContent).Transform(new Point(0, 0));

            ArtistPanelInLine = (ulong)Math.Truncate(ArtistScrollViewer.ActualWidth /(20+ViewData!.VignetteWidth));

            // We need to display only what's visible + 2 lines
            ulong lineCount = (ulong)Math.Ceiling(ArtistScrollViewer.ActualHeight / ArtistItemHeight);
            ArtistPanelContent = (lineCount+2) * ArtistPanelInLine;


            double marginedVignetteWidth = ArtistScrollViewer.ActualWidth / ArtistPanelInLine - ViewData!.VignetteWidth;
            
            double marginValue = marginedVignetteWidth/2;
            
            ArtistMargin = new Thickness(marginValue, 10, marginValue, 10);

            // The outer margins shrink by the per-item margin, so each row's outer gap stays 30 px
            // on the left and 20 px on the right while the item margin is at most 20.
            ArtistsViewMargin = new Thickness(30-marginValue, 26, Math.Max(20-marginValue,0), 0);

            ArtistItemWidth = ViewData!.VignetteWidth + Math.Floor(marginValue*2);

            // The scroll range is all rows times the row height, plus the list's offset, minus one
            // viewport; it is skipped when not even one column fits. With 100 artists in 5
            // columns: 20 rows × 270 + 40 − 800 = 4640.
            if (ArtistPanelInLine != 0)
            {
                ArtistScrollBar.Maximum = Math.Ceiling( Convert.ToDouble(ViewData!.TotalArtists) / ArtistPanelInLine) * ArtistItemHeight + artistScrollViewerPos.Y - ArtistScrollViewer.ActualHeight;
            }

            ArtistScrollBar.SmallChange = ArtistItemHeight;

            if(ArtistScrollViewer.ActualHeight > 0)
            {
                // ViewportSize never drops below the viewport height and grows with Maximum, which
                // keeps the thumb larger on long ranges; with Maximum 4640 and height 800,
                // 30×4640/800 = 174, so 800 is used.
                ArtistScrollBar.ViewportSize = Math.Max(ArtistScrollViewer.ActualHeight, 30 * ArtistScrollBar.Maximum / ArtistScrollViewer.ActualHeight);
                ArtistScrollBar.LargeChange = ArtistScrollViewer.ActualHeight;
            }
            else
            {
                ArtistScrollBar.ViewportSize = ArtistScrollViewer.ActualHeight;
            }

            // Re-reports the window from the current position, with the row capped at total rows
            // minus visible lines, and always reported as a forward move.
            ulong currentSelectedIndex = (ulong)Math.Floor(Math.Max(ArtistScrollBar.Value - artistScrollViewerPos.Y, 0) / ArtistItemHeight);
            currentSelectedIndex = Math.Min( currentSelectedIndex, (ulong)Math.Ceiling(Convert.ToDouble(ViewData!.TotalArtists) / ArtistPanelInLine)-lineCount );
            currentSelectedIndex *= ArtistPanelInLine;
            ViewData!.viewScrolled(currentSelectedIndex, currentSelectedIndex + ArtistPanelContent, true);

            ResizeIndexLettersColumn();
        }

        /// <summary>
        /// When the view isn't expanded, the wheel is swallowed here and re-raised as a new
        /// MouseWheel event on the ScrollViewer's parent, so an enclosing scroller moves instead.
        /// When it is expanded, the delta (120 per standard notch) moves the scrollbar, whose
        /// RangeBase coercion keeps Value within Minimum and Maximum.
        /// </summary>
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!ViewData!.ViewExpanded)
            {
                e.Handled = true;

                // Can't stop the bubbling since we need to let our parent scrollable
                // to scroll the view...
                var parent = (sender as ScrollViewer)!.Parent as UIElement;

                if (parent != null)
                {
                    var mw = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                    mw.RoutedEvent = UIElement.MouseWheelEvent;
                    parent.RaiseEvent(mw);
                }
            }
            else
            {
                ArtistScrollBar.Value -= e.Delta;
                ArtistScrollBar_Scroll(null, null);
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Works out how many index letter buttons fit beside the list. Each button is ceil(size ×
        /// LineSpacing + 4) px, where size is 13.5 when the UseLargeFont setting is a non-zero long
        /// and 10 otherwise, and 40 px of height are reserved. With a LineSpacing of 1.2 and an 800
        /// px viewport, buttons are 16 px and floor(760/16)=47 fit.
        /// </summary>
        private void ResizeIndexLettersColumn()
        {
            var localSettings = global::Windows.Storage.ApplicationData.Current.LocalSettings;
            var locObject = localSettings.Values["UseLargeFont"];
            bool UseLargeFont = (locObject is long && (long)locObject != 0);

            var fontFamily = new FontFamily("Rubik-Regular");
            
            double indexButtonHeight = Math.Ceiling((UseLargeFont? 13.5 : 10)* fontFamily.LineSpacing +4);
            ViewData.IndexColumnSizeChanged((uint)Math.Floor(Math.Max(0, ArtistScrollViewer.ActualHeight - 40) / indexButtonHeight) , false);
        }

        /// <summary>
        /// Each index button carries in Tag the item index to scroll to; that row is brought to the
        /// top, not centered.
        /// </summary>
        private void IndexButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender == null || !(sender is Button))
            {
                return;
            }
            
            var btn = sender as Button;
            ArtistsListView_ScrollToArtist((int)btn!.Tag, false);
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// VignetteWidth is first capped at the list width minus 20; after that, any of the three
        /// watched properties triggers a full size pass.
        /// </summary>
        private void ArtistsListView_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (   e.PropertyName == "VignetteWidth")
            {
                if (ViewData.VignetteWidth > ArtistsList.ActualWidth - 20)
                {
                    ViewData.VignetteWidth = ArtistsList.ActualWidth - 20;
                }

                ArtistScrollViewer_SizeChanged(null, null);
            } 
            else if (e.PropertyName == "TotalArtists" || e.PropertyName == "VignetteAspectRatio")
            {
                ArtistScrollViewer_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// Keyboard scrolling only acts when the view is expanded. Up and Down step one template
        /// height plus 20, PageUp and PageDown one viewport height, and Home and End jump to the
        /// ends. Each key clamps the value, syncs the viewers and marks the key handled.
        /// </summary>
        private void ArtistScrollViewer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!ViewData!.ViewExpanded)
            {
                return;
            }

            switch (e.Key)
            {
                case System.Windows.Input.Key.Up:
                    double value = ArtistScrollBar.Value;
                    value -= (ArtistTemplateHeight + 20);
                    if (value < ArtistScrollBar.Minimum)
                    {
                        value = ArtistScrollBar.Minimum;
                    }
                    ArtistScrollBar.Value = value;
                    ArtistScrollBar_Scroll(null, null);
                    e.Handled = true;
                    break;


                case System.Windows.Input.Key.Down:
                    value = ArtistScrollBar.Value;
                    value += (ArtistTemplateHeight + 20);
                    if (value > ArtistScrollBar.Maximum)
                    {
                        value = ArtistScrollBar.Maximum;
                    }
                    ArtistScrollBar.Value = value;
                    ArtistScrollBar_Scroll(null, null);
                    e.Handled = true;
                    break;

                case System.Windows.Input.Key.PageUp:
                    value = ArtistScrollBar.Value;
                    value -= ArtistScrollViewer.ActualHeight;
                    if (value < ArtistScrollBar.Minimum)
                    {
                        value = ArtistScrollBar.Minimum;
                    }
                    ArtistScrollBar.Value = value;
                    ArtistScrollBar_Scroll(null, null);
                    e.Handled = true;
                    break;

                case System.Windows.Input.Key.PageDown:
                    value = ArtistScrollBar.Value;
                    value += ArtistScrollViewer.ActualHeight;
                    if (value > ArtistScrollBar.Maximum)
                    {
                        value = ArtistScrollBar.Maximum;
                    }
                    ArtistScrollBar.Value = value;
                    ArtistScrollBar_Scroll(null, null);
                    e.Handled = true;
                    break;

                case System.Windows.Input.Key.Home:
                    ArtistScrollBar.Value = ArtistScrollBar.Minimum;
                    ArtistScrollBar_Scroll(null, null);
                    e.Handled = true;
                    break;

                case System.Windows.Input.Key.End:
                    ArtistScrollBar.Value = ArtistScrollBar.Maximum;
                    ArtistScrollBar_Scroll(null, null);
                    e.Handled = true;
                    break;

            }
        }

    }
}
