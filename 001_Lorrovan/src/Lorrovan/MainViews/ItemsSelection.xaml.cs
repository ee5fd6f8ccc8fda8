/*
 * Lays out a virtualized grid of equal-sized thumbnails and tells the view model which item index
 * range is on screen. Setting ViewData calls Init, which makes the view model the DataContext and
 * listens to its changes. Changes to VignetteWidth, TotalItems or VignetteAspectRatio, and
 * resizes, recompute items per row, margins and the buffered range. Scrolls reuse those values to
 * report a new range and direction. The layout values are exposed as notifying properties for the
 * XAML bindings.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using static System.Net.Mime.MediaTypeNames;

namespace Lorrovan.MainViews
{
    /// <summary>
    /// Interaction logic for ItemsSelection.xaml
    /// </summary>
    public partial class ItemsSelection : UserControl, MainView, INotifyPropertyChanged
    {
        /// <summary>
        /// Runs whenever the ViewData dependency property changes, passing the new value to Init.
        /// </summary>
        private static void ViewDataChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            (obj as MainView).Init((obj as ItemsSelection).ViewData);
        }

        public static readonly DependencyProperty ItemsProperty =
            DependencyProperty.Register("ViewData", typeof(Lorrovan.View.ItemsSelectionView), typeof(ItemsSelection), new PropertyMetadata(null, new PropertyChangedCallback(ViewDataChanged), null));

        public View.ItemsSelectionView ViewData
        {
            get { return (View.ItemsSelectionView)this.GetValue(ItemsProperty); }
            set { this.SetValue(ItemsProperty, value); }
        }

        public ItemsSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Listens to the view model before making the given setting the DataContext.
        /// </summary>
        void MainView.Init(Object setting)
        {
            (ViewData as View.MainStackItemView).PropertyChanged += ItemsListView_PropertyChanged;
            this.DataContext = setting;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        private void ItemsListView_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "VignetteWidth")
            {
                // Caps the thumbnail width at the list width minus 20, then recomputes the layout.
                if (ViewData.VignetteWidth > ItemsList.ActualWidth - 20)
                {
                    ViewData.VignetteWidth = ItemsList.ActualWidth - 20;
                }
                ItemsScrollViewer_SizeChanged(null!, null!);
            }
            else if (e.PropertyName == "TotalItems" || e.PropertyName == "VignetteAspectRatio")
            {
                ItemsScrollViewer_SizeChanged(null!, null!);
            }
        }

        /// <summary>
        /// Defaults of 250, 242 and 250 are used until the first layout pass; the 250 also keeps
        /// the height division in the scroll handler from dividing by zero.
        /// </summary>
        double m_itemTemplateHeight = 250;
        public double ItemTemplateHeight
        {
            get
            {
                return m_itemTemplateHeight;
            }
            set
            {
                m_itemTemplateHeight = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemTemplateHeight"));
            }
        }

        private Thickness itemMargin;
        public Thickness ItemMargin
        {
            get
            {
                return itemMargin;
            }
            set
            {
                itemMargin = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemMargin"));
            }
        }

        double m_itemItemWidth = 242;
        public double ItemItemWidth
        {
            get
            {
                return m_itemItemWidth;
            }
            set
            {
                m_itemItemWidth = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemItemWidth"));
            }
        }

        double m_itemItemHeight = 250;
        public double ItemItemHeight
        {
            get
            {
                return m_itemItemHeight;
            }
            set
            {
                m_itemItemHeight = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemItemHeight"));
            }
        }

        /// <summary>
        /// Items per row and items per requested range, both set only by the size handler;
        /// ItemsStartIndex is the last reported start index.
        /// </summary>
        private ulong ItemsPanelInLine = 0;
        private ulong ItemsPanelContent = 0;
        private ulong ItemsStartIndex = 0;
        /// <summary>
        /// Example: list width 1000, thumbnail 200, viewport 600: row height 240, 1000 / 216 gives
        /// 4 per row, 3 visible rows plus 2 spare gives 20 items, margin (250 - 200) / 2 = 25, cell
        /// width 250.
        /// </summary>
        private void ItemsScrollViewer_SizeChanged(object? sender, SizeChangedEventArgs e)
        {
            // Leaves everything unchanged while the control has no size yet.
            if (ItemsScrollViewer.ActualWidth <= 0) return;
            ItemTemplateHeight = 40 + ViewData.VignetteWidth;

            ItemItemHeight = 40 + ViewData.VignetteWidth;
            double w = ItemsList.ActualWidth;
            if (w <= 0)
            {
                return;
            }
            ItemsPanelInLine = Math.Max(1UL, (ulong)Math.Truncate(w / (ViewData.VignetteWidth + 16)));

            // number of items to buffer vertically (for smoothness)
            ulong VNumberOfLineToBuffer = (ulong)Math.Ceiling(ItemsScrollViewer.ActualHeight / ItemItemHeight);
            ItemsPanelContent = (VNumberOfLineToBuffer + 2) * ItemsPanelInLine;
            double margin = ((w / ItemsPanelInLine) - ViewData.VignetteWidth) / 2;

            ItemMargin = new Thickness(margin, 10, margin, 10);
            ItemItemWidth = ViewData.VignetteWidth + Math.Floor(2 * margin); // center
                                                                             // images

            ulong fromInd = (ulong)Math.Floor(Math.Max(ItemsScrollViewer.VerticalOffset, 0) / (ItemItemHeight));
            // The first row is capped so the requested range reaches the last row instead of
            // starting beyond the content.
            fromInd = Math.Min(fromInd, (ulong)Math.Ceiling(Convert.ToDouble(ViewData.TotalItems) / ItemsPanelInLine) - VNumberOfLineToBuffer);
            // can scroll down until num items can compose a full picture
            // while taking into account the least number of lines
            fromInd = fromInd * ItemsPanelInLine;
            ViewData.viewScrolled(fromInd, fromInd + ItemsPanelContent, true);
        }
        /// <summary>
        /// Same range calculation as the size handler but without the cap; the last argument is
        /// true when the start index stayed the same or moved down.
        /// </summary>
        private void ItemsScrollViewer_ScrollChanged(object? sender, ScrollChangedEventArgs e)
        {
            ulong fromInd = (ulong)Math.Floor(Math.Max(ItemsScrollViewer.VerticalOffset, 0) / (ItemItemHeight));
            fromInd = fromInd * ItemsPanelInLine;
            ViewData.viewScrolled(fromInd, fromInd + ItemsPanelContent, ItemsStartIndex <= fromInd);
            ItemsStartIndex = fromInd;
        }
    }
}
