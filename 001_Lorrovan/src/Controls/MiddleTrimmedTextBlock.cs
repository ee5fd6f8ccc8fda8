/*
 * Draws one line of text and, when it is wider than the control, replaces its middle with "..." so
 * that the start and end stay visible. MeasureOverride asks for the full text width, capped at the
 * space offered. OnRender then uses the arranged ActualWidth to measure the full text and, if
 * needed, binary-searches for the longest trimmed version that fits. The last drawn text is cached
 * against a key of the text, width, font, brush and DPI.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorrovan.Controls
{
    public class MiddleTrimmedTextBlock : Control
    {
        /// <summary>
        /// Changes to Text trigger both a new measure and a redraw.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                nameof(Text),
                typeof(string),
                typeof(MiddleTrimmedTextBlock),
                new FrameworkPropertyMetadata(string.Empty,
                    FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.AffectsMeasure));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        static MiddleTrimmedTextBlock()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MiddleTrimmedTextBlock),
                new FrameworkPropertyMetadata(typeof(MiddleTrimmedTextBlock)));
        }

        /// <summary>
        /// These two fields are read and written only in OnRender, and they always change together.
        /// </summary>
        private FormattedText? _cachedFormatted;
        private string? _cachedKey;

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // Null or empty text draws nothing and leaves the cache as it was.
            if (string.IsNullOrEmpty(Text)) return;

            var dpi = VisualTreeHelper.GetDpi(this);
            double pixelsPerDip = dpi.PixelsPerDip;

            var text = Text!;
            double available = ActualWidth;

            // build a cache key that includes text+size+font settings and measured width
            string key = $"{text}|{available.ToString("R")}|{FontFamily}|{FontSize.ToString("R")}|{FontWeight}|{FontStyle}|{FontStretch}|{Foreground}|{pixelsPerDip.ToString("R")}";
            // If the text, width, font, brush and DPI all match the last draw, the stored
            // FormattedText is drawn again without being measured.
            if (key == _cachedKey && _cachedFormatted != null)
            {
                drawingContext.DrawText(_cachedFormatted, new Point(0, 0));
                return;
            }

            var typeface = new Typeface(FontFamily, FontStyle, FontWeight, FontStretch);

            // Measure full text
            var full = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection, typeface, FontSize, Foreground, pixelsPerDip);

            // The 0.01 tolerance keeps text that fits up to rounding error from being trimmed.
            if (full.Width <= available + 0.01)
            {
                drawingContext.DrawText(full, new Point(0, 0));
                _cachedFormatted = full;
                _cachedKey = key;
                return;
            }

            // binary search for the longest trimmed candidate (prefix + "..." + suffix) that fits
            int n = text.Length;
            // The search runs mid over 0..n, and each candidate keeps mid/2 characters at each
            // end; for n = 10, the first mid is 5, which gives "ab...ij".
            int lo = 0, hi = n;
            FormattedText? best = null;

            // ensure at least one character on each side when trimming
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                int prefixLen = mid / 2;
                // When mid falls below 2 the prefix would be empty, so the search stops there.
                if (prefixLen <= 0 || (n - prefixLen <= 0)) { break; }

                var candidate = text.Substring(0, prefixLen) + "..." + text.Substring(n - prefixLen);
                var fmt = new FormattedText(candidate, CultureInfo.CurrentCulture, FlowDirection, typeface, FontSize, Foreground, pixelsPerDip);

                if (fmt.Width > available)
                {
                    // not feasible, reduce hi
                    hi = mid;
                }
                else
                {
                    // feasible, try to move up
                    best = fmt;
                    lo = mid + 1;
                }
            }

            // If no candidate fitted, best is still null and the full text is drawn, overflowing
            // the width.
            var result = best ?? full;
            drawingContext.DrawText(result, new Point(0, 0));
            _cachedFormatted = result;
            _cachedKey = key;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var typeface = new Typeface(FontFamily, FontStyle, FontWeight, FontStretch);
            var dpi = VisualTreeHelper.GetDpi(this);
            double ppd = dpi.PixelsPerDip;
            var ft = new FormattedText(Text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection, typeface, FontSize, Foreground, ppd);
            // When the available width is infinite, the full text width is returned; the height is
            // that of the laid-out text.
            double width = Math.Min(ft.Width, availableSize.Width);
            double height = ft.Height;
            return new Size(width, height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            return base.ArrangeOverride(finalSize);
        }
    }
}
