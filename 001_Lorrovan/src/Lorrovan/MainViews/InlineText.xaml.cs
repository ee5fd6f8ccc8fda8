/*
 * Renders the view model's text in a rich text container, one paragraph per line with each
 * parseable http or https address turned into a clickable link. Clicks are handed back to the view
 * model. After each render or resize the code checks whether the text overflows its container,
 * sets the view model's WholeContentFits flag and shows or hides a fade-out overlay to match.
 * While the overlay is shown, scrolling of an enclosing scroll viewer named "stackScrollViewer"
 * recolours the overlay's gradient by where it sits in that viewport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;

namespace Lorrovan.MainViews
{
    /// <summary>
    /// Interaction logic for InlineText.xaml
    /// </summary>
    public partial class InlineText : UserControl
    {
        /// <summary>
        /// Set once the first document is built, so a later Loaded event does not rebuild the text
        /// on its own; rebuilds then come only from the view model's UpdateInlineText event.
        /// </summary>
        bool inlineTextSet = false;
        public InlineText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns early unless the data context is an InlineTextView, then subscribes to the view
        /// model's refresh event before the first render.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext == null || !(DataContext is View.InlineTextView)) return;
            (DataContext as View.MainStackItemView).UpdateInlineText += UpdateInlineText;
            if (!inlineTextSet)
            {
                UpdateInlineText();
            }
        }

        /// <summary>
        /// Passes the absolute form of the clicked link's address to the view model.
        /// </summary>
        private void InlineText_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            if (DataContext == null || !(DataContext is View.InlineTextView)) return;
            (DataContext as View.InlineTextView).openHyperlink(e.Uri.AbsoluteUri);
        }

        // Shows the view model's text: one paragraph per line, web addresses as links.
        private void UpdateInlineText()
        {
            if (DataContext == null || !(DataContext is View.InlineTextView)) return;
            FlowDocument document = new FlowDocument();
            foreach (string line in ((DataContext as View.InlineTextView).InlineText ?? "").Split('\n'))
            {
                Paragraph paragraph = new Paragraph();
                int start = 0;
                foreach (Match match in Regex.Matches(line, @"https?://\S+"))
                {
                    // A match that is not a valid absolute URI leaves start unchanged, so its
                    // characters stay in the plain Run before the next accepted link or at the end
                    // of the line.
                    if (!Uri.TryCreate(match.Value, UriKind.Absolute, out Uri uri)) continue;
                    paragraph.Inlines.Add(new Run(line.Substring(start, match.Index - start)));
                    Hyperlink link = new Hyperlink(new Run(match.Value)) { NavigateUri = uri };
                    link.RequestNavigate += InlineText_RequestNavigate;
                    paragraph.Inlines.Add(link);
                    start = match.Index + match.Length;
                }
                // The trailing '\r' is removed here so CRLF text splits cleanly on '\n'; a link at
                // the line end cannot swallow it because \S+ stops at whitespace.
                paragraph.Inlines.Add(new Run(line.Substring(start).TrimEnd('\r')));
                document.Blocks.Add(paragraph);
            }
            InlineTextContainer.Document = document;
            inlineTextSet = true;
            // The layout pass is forced first so the scroll viewer extents read by
            // InlineText_DisplayExpander describe the new document.
            InlineTextContainer.UpdateLayout();
            InlineText_DisplayExpander();
        }

        /// <summary>
        /// Yields every logical descendant of root depth-first, each node before its own children.
        /// </summary>
        private static IEnumerable<DependencyObject> GetVisuals(DependencyObject root)
        {
            foreach (DependencyObject child in LogicalTreeHelper.GetChildren(root).OfType<DependencyObject>())
            {
                yield return child;
                foreach (DependencyObject descendants in GetVisuals(child)) yield return descendants;
            }
        }

        /// <summary>
        /// Re-measures and re-evaluates the overflow state whenever the control is resized.
        /// </summary>
        private void InlineText_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            TextBlock textBlock = sender as TextBlock;
            InlineTextContainer.UpdateLayout();
            InlineText_DisplayExpander();
        }

        private void InlineText_DisplayExpander()
        {
            // No text hides the container entirely and leaves the fade overlay and
            // WholeContentFits untouched.
            if (DataContext == null || !(DataContext is View.InlineTextView) || (DataContext as View.InlineTextView).InlineText == null || (DataContext as View.InlineTextView).InlineText.Length == 0)
            {
                InlineTextContainer.Visibility = Visibility.Hidden;
                return;
            }
            InlineTextContainer.Visibility = Visibility.Visible;
            var scrollViewer = InlineTextContainer.Template.FindName("PART_ContentHost", InlineTextContainer) as ScrollViewer;
            // Extents are floored so a fractional rounding excess does not count as overflow;
            // overflow in either direction counts.
            if (scrollViewer != null && (Math.Floor(scrollViewer.ExtentHeight) > InlineTextContainer.ActualHeight || Math.Floor(scrollViewer.ExtentWidth) > InlineTextContainer.ActualWidth))
            {
                FadeOutGradient.Visibility = Visibility.Visible;
                StartTrackingPosition(FadeOutGradient);
                (DataContext as View.InlineTextView).WholeContentFits = false;
            }
            else
            {
                (DataContext as View.InlineTextView).WholeContentFits = scrollViewer == null || Math.Floor(scrollViewer.ExtentHeight) <= (DataContext as View.InlineTextView).ViewHeight;
                FadeOutGradient.Visibility = Visibility.Hidden;
                StopTrackingPosition(FadeOutGradient);
            }
            (DataContext as View.InlineTextView).NotifyPropertyChanged("WholeContentFits");
        }

        #region Hover Position Tracking for Parent StackPanel
        /// <summary>
        /// Sentinel far from any real position, so the first scroll event always passes the
        /// one-pixel threshold.
        /// </summary>
        private System.Windows.Point _lastPos = new System.Windows.Point(-9999, -9999);

        private void StartTrackingPosition(FrameworkElement child)
        {
            // Subscribes to the nearest ancestor named "stackScrollViewer", doing nothing if there
            // is none or it is not a ScrollViewer.
            var parent = FindVisualParentByName(child, "stackScrollViewer");
            if (parent == null) return;

            if (!(parent is ScrollViewer scrollViewer))
                return;

            scrollViewer.ScrollChanged += InlineTextContainer_ScrollChanged;
        }

        private void StopTrackingPosition(FrameworkElement child)
        {
            var parent = FindVisualParentByName(child, "stackScrollViewer");
            if (parent == null) return;

            if (!(parent is ScrollViewer scrollViewer))
                return;

            scrollViewer.ScrollChanged -= InlineTextContainer_ScrollChanged;
        }

        /// <summary>
        /// Recolours the overlay from its position in the outer scroll viewer. Example: a 30-pixel
        /// overlay at Y = 150 in a 600-pixel viewport gives 0.25 and 0.3.
        /// </summary>
        private void InlineTextContainer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var parentContainer = sender as ScrollViewer;
            // Ignores events from a scroll viewer that does not contain the overlay.
            if (parentContainer == null || !IsVisualAncestor(parentContainer, FadeOutGradient))
                return;

            try
            {
                var currentPos = FadeOutGradient.TransformToVisual(parentContainer).Transform(new System.Windows.Point(0, 0));

                // Vertical moves of one pixel or less are skipped, so the brush is not rebuilt on
                // tiny scrolls.
                if (Math.Abs(currentPos.Y - _lastPos.Y) <= 1)
                    return;

                _lastPos = currentPos;

                double relativeTopY = currentPos.Y / parentContainer.ActualHeight;
                double relativeBottomY = (currentPos.Y + FadeOutGradient.ActualHeight) / parentContainer.ActualHeight;

                UpdateFadeoutGradientBackground(relativeTopY, relativeBottomY);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Walks up from descendant through visual parents; an exception from GetParent ends the
        /// walk with false.
        /// </summary>
        private bool IsVisualAncestor(DependencyObject ancestor, DependencyObject descendant)
        {
            if (ancestor == null || descendant == null)
                return false;

            DependencyObject current = descendant;
            while (current != null)
            {
                if (current == ancestor)
                    return true;

                try
                {
                    current = VisualTreeHelper.GetParent(current);
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Both ends linearly interpolate between the two colour resources at the given fractions;
        /// with R going from 0 to 200, 0.25 gives 50. The top stop is fully transparent and the
        /// bottom stop opaque, so the overlay fades in downwards.
        /// </summary>
        private void UpdateFadeoutGradientBackground(double relativeTopY, double relativeBottomY)
        {
            try
            {
                System.Windows.Media.Color baseColor = (System.Windows.Media.Color)FindResource("ColorFadeOutTop");
                System.Windows.Media.Color endColor = (System.Windows.Media.Color)FindResource("ColorFadeOutBottom");

                System.Windows.Media.Color interpColorTop = System.Windows.Media.Color.FromArgb(0,
                    (byte)(baseColor.R + (endColor.R - baseColor.R) * relativeTopY),
                    (byte)(baseColor.G + (endColor.G - baseColor.G) * relativeTopY),
                    (byte)(baseColor.B + (endColor.B - baseColor.B) * relativeTopY));

                System.Windows.Media.Color interpColorBottom = System.Windows.Media.Color.FromArgb(255,
                    (byte)(baseColor.R + (endColor.R - baseColor.R) * relativeBottomY),
                    (byte)(baseColor.G + (endColor.G - baseColor.G) * relativeBottomY),
                    (byte)(baseColor.B + (endColor.B - baseColor.B) * relativeBottomY));

                LinearGradientBrush brush = new LinearGradientBrush(
                interpColorTop,
                interpColorBottom,
                new System.Windows.Point(0, 0),
                new System.Windows.Point(0, 1));

                this.FadeOutGradient.Background = brush;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Search starts at the element's parent and ends at the first ancestor that is not a
        /// FrameworkElement.
        /// </summary>
        private static FrameworkElement FindVisualParentByName(FrameworkElement element, string parentName)
        {
            if (element == null || string.IsNullOrEmpty(parentName))
                return null;

            FrameworkElement parent = VisualTreeHelper.GetParent(element) as FrameworkElement;
            while (parent != null)
            {
                if (parent.Name == parentName)
                {
                    return parent;
                }
                parent = VisualTreeHelper.GetParent(parent) as FrameworkElement;
            }
            return null;
        }
        #endregion Hover Position Tracking for Parent StackPanel
    }
}
