/*
 * Draws a WPF slider track in one of two ways: as a thin horizontal bar showing played and loaded
 * ranges, or, when a waveform is supplied, as one vertical column per waveform pair split into
 * played and unplayed colors. The display-affecting dependency properties share one change
 * callback that clears the cached repaint bucket and invalidates the visual. OnValueChanged
 * repaints only when the play position moves into a new integer bucket. OnRender combines the
 * Slider's Value, Minimum and Maximum with the Load1/Load2 ranges and ViewData's WaveForm, and
 * looks up every brush by resource key, so those resources must be reachable from the control.
 */
using Lorrovan.View;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorrovan.Controls
{
    /// <summary>
    /// Slider that adds its own painting in OnRender, while Value, Minimum and Maximum still come
    /// from the base Slider.
    /// </summary>
    internal class PlayPositionSlider : Slider
    {
        /// <summary>
        /// Shared change callback for the display properties. Clearing the cached bucket to -1
        /// makes the next OnValueChanged see a different bucket and repaint, even if the position
        /// has not crossed a boundary.
        /// </summary>
        static void PropChangeNeedsDisplay(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            PlayPositionSlider ctrl = (PlayPositionSlider)obj;
            ctrl._lastPlayedBoundaryBucket = -1;
            ctrl.InvalidateVisual();
        }
        /// <summary>
        /// Selects the waveform branch of OnRender, but only when ViewData also supplies a
        /// non-empty WaveForm. It is registered under the name DisplayWaveForm, while the field is
        /// named DisplayWaveformProperty.
        /// </summary>
        public static readonly DependencyProperty DisplayWaveformProperty = DependencyProperty.Register("DisplayWaveForm", typeof(bool), typeof(PlayPositionSlider), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));
        public bool DisplayWaveForm
        {
            get => (bool)GetValue(DisplayWaveformProperty);
            set => SetValue(DisplayWaveformProperty, value);
        }
        /// <summary>
        /// Ratio between the control width and the waveform column count. In waveform mode, a value
        /// of zero or below draws nothing. OnValueChanged treats any value below 1 as 1 when no
        /// waveform is shown.
        /// </summary>
        public static readonly DependencyProperty DisplayScaleFactorProperty = DependencyProperty.Register("DisplayScaleFactor", typeof(double), typeof(PlayPositionSlider), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));
        public double DisplayScaleFactor
        {
            get => (double)GetValue(DisplayScaleFactorProperty);
            set => SetValue(DisplayScaleFactorProperty, value);
        }
        /// <summary>
        /// Source of the WaveForm list read by OnValueChanged and OnRender. It is registered
        /// without a change callback, so assigning a new ViewData does not by itself reset the
        /// bucket or invalidate the visual.
        /// </summary>
        public static readonly DependencyProperty ViewDataProperty = DependencyProperty.Register("ViewData", typeof(PlaybackTransportView), typeof(PlayPositionSlider));
        public PlaybackTransportView ViewData
        {
            get => (PlaybackTransportView)GetValue(ViewDataProperty);
            set => SetValue(ViewDataProperty, value);
        }

        /// <summary>
        /// Start of the first loaded range, in the same units as Value and Maximum.
        /// </summary>
        public static readonly DependencyProperty Load1StartProperty = DependencyProperty.Register("Load1Start", typeof(double), typeof(PlayPositionSlider), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));
        public double Load1Start
        {
            get => (double)GetValue(Load1StartProperty);
            set => SetValue(Load1StartProperty, value);
        }

        /// <summary>
        /// A Load1End of zero or less hides the first range, unless Load1Complete is set, in which
        /// case the whole bar counts as loaded (streaming).
        /// </summary>
        public static readonly DependencyProperty Load1EndProperty = DependencyProperty.Register("Load1End", typeof(double), typeof(PlayPositionSlider), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));
        public double Load1End
        {
            get => (double)GetValue(Load1EndProperty);
            set => SetValue(Load1EndProperty, value);
        }

        /// <summary>
        /// Read only in the streaming test together with Load1End.
        /// </summary>
        public static readonly DependencyProperty Load1CompleteProperty = DependencyProperty.Register("Load1Complete", typeof(bool), typeof(PlayPositionSlider), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));
        public bool Load1Complete
        {
            get => (bool)GetValue(Load1CompleteProperty);
            set => SetValue(Load1CompleteProperty, value);
        }

        /// <summary>
        /// Start of the second loaded range. It uses the same three-way split as the first range
        /// but has no streaming case, and is drawn only when Load2End is above zero.
        /// </summary>
        public static readonly DependencyProperty Load2StartProperty = DependencyProperty.Register("Load2Start", typeof(double), typeof(PlayPositionSlider), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));
        public double Load2Start
        {
            get => (double)GetValue(Load2StartProperty);
            set => SetValue(Load2StartProperty, value);
        }

        public static readonly DependencyProperty Load2EndProperty = DependencyProperty.Register("Load2End", typeof(double), typeof(PlayPositionSlider), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));
        public double Load2End
        {
            get => (double)GetValue(Load2EndProperty);
            set => SetValue(Load2EndProperty, value);
        }

        public static readonly DependencyProperty Load2CompleteProperty = DependencyProperty.Register("Load2Complete", typeof(bool), typeof(PlayPositionSlider), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));
        public bool Load2Complete
        {
            get => (bool)GetValue(Load2CompleteProperty);
            set => SetValue(Load2CompleteProperty, value);
        }

        /// <summary>
        /// Half the thickness of the non-waveform bars, so every bar is 4 units tall and centered
        /// on ActualHeight / 2.
        /// </summary>
        const double halfHeight = 2.0;

        // Tracks the last bucket at which the played boundary was painted.
        // -1 = unset; reset whenever a display property changes.
        int _lastPlayedBoundaryBucket = -1;


        public PlayPositionSlider()
        {
        }

        // Repaint only when the played boundary crosses an integer bucket.
        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            // Without a positive Maximum or a laid-out width, no bucket can be computed, so the
            // control always repaints and leaves the cached bucket as it is.
            if (Maximum <= 0 || ActualWidth <= 0)
            {
                InvalidateVisual();
                return;
            }
            // Number of buckets: one per waveform column (WaveForm holds two values per column),
            // or, without a waveform, the width scaled by DisplayScaleFactor but never by less
            // than 1.
            int waveLen = DisplayWaveForm && ViewData?.WaveForm != null && ViewData.WaveForm.Count > 0
                ? ViewData.WaveForm.Count / 2
                : (int)(ActualWidth * Math.Max(1.0, DisplayScaleFactor));
            // Example: with 800 buckets, Minimum 0 and Maximum 200, Value 50.2 gives bucket 200.
            // No repaint happens until Value reaches 50.25, which gives 201.
            int newBoundary = (int)(waveLen * (newValue - Minimum) / Maximum);
            if (newBoundary != _lastPlayedBoundaryBucket)
            {
                _lastPlayedBoundaryBucket = newBoundary;
                InvalidateVisual();
            }
        }

        protected override void OnRender(DrawingContext dc)
        {
            // The bar layout is used whenever DisplayWaveForm is off or any part of the waveform
            // input is missing or empty.
            if (ViewData == null
                || !DisplayWaveForm
                || ViewData.WaveForm == null
                || ViewData.WaveForm.Count == 0)
            {
                // No wave form to display - ordinary Control rendering with background, foreground bar etc.
                
                // draw background bar
                dc.DrawRectangle((SolidColorBrush)FindResource("ColorTransportSliderBg"),
                                    null, new Rect(0, ActualHeight / 2 - halfHeight, ActualWidth, halfHeight * 2));

                // Control is not initialized
                if (Maximum <= 0)
                {
                    // Only the background is drawn until Maximum is positive, which also keeps the
                    // divisions below from running on zero.
                    return;
                }

                if (Load1Complete && Load1End <= 0)
                {
                    // Streaming mode: loaded bar end is not determined yet. Just draw loaded bar (=whole bar) and played portion
                    dc.DrawRectangle((SolidColorBrush)FindResource("ColorTransportLoadedBar"),
                                    null, new Rect(0, ActualHeight / 2 - halfHeight, ActualWidth, halfHeight * 2));

                    // Drawn after the full loaded bar so it sits on top. Its width is Value's
                    // share of Maximum: for example, Value 30 of 120 on a 480-wide control gives
                    // 120.
                    dc.DrawRectangle((SolidColorBrush)FindResource("ColorTransportPlayedBar"),
                                    null, new Rect(0, ActualHeight / 2 - halfHeight, ActualWidth * Value / Maximum, halfHeight * 2));
                }
                else
                {
                    // Draw played bar (lighter than loaded portion)

                    // no wpf function to modify brush opacity, need to create a clone element and draw with reduced opacity
                    SolidColorBrush cb = (SolidColorBrush)FindResource("ColorTransportPlayedBar");
                    if(cb != null)
                    {
                        // Clone gives a modifiable copy, because a brush taken from resources may
                        // be frozen or shared, and setting Opacity on a frozen brush throws.
                        cb = cb.Clone();
                        cb.Opacity = 0.4;
                        // Freezing the copy makes it read-only, which lets WPF skip change
                        // tracking when drawing with it.
                        cb.Freeze();
                    }
                    // This faded bar runs from 0 to Value and is partly covered by the loaded
                    // ranges drawn next, so the faded color stays visible only outside them.
                    dc.DrawRectangle(cb,
                                    null, new Rect(0, ActualHeight / 2 - halfHeight, ActualWidth * Value / Maximum, halfHeight * 2));

                    // Draw loaded bars
                    if (Load1End > 0)
                    {
                        cb = (SolidColorBrush)FindResource("ColorTransportLoadedBar");

                        SolidColorBrush srcBrush;

                        // The range starts after the play position, so the whole range is drawn as
                        // still unplayed.
                        if (Load1Start > Value)
                        {
                            // should not happen
                            srcBrush = cb;

                            dc.DrawRectangle(srcBrush, null, new Rect(
                                Load1Start * ActualWidth / Maximum,
                                ActualHeight / 2 - halfHeight,
                                (Load1End - Load1Start) * ActualWidth / Maximum,
                                halfHeight * 2));
                        }
                        else if(Load1End <= Value)
                        {
                            // The range ends at or before the play position, so the whole range is
                            // painted in the full-strength played color over the faded bar.
                            srcBrush = (SolidColorBrush)FindResource("ColorTransportPlayedBar");

                            dc.DrawRectangle(srcBrush, null, new Rect(
                                Load1Start * ActualWidth / Maximum,
                                ActualHeight / 2 - halfHeight,
                                (Load1End - Load1Start) * ActualWidth / Maximum,
                                halfHeight * 2));
                        }
                        else
                        {
                            // The range straddles Value and is split there. Example with Maximum
                            // 100, ActualWidth 500, Load1Start 20, Load1End 60 and Value 40: the
                            // loaded part starts at x 200 and is 100 wide, and the played part
                            // starts at x 100 and is 100 wide.
                            double playedWidthF = Value - Load1Start;
                            double playedWidth = playedWidthF * ActualWidth / Maximum;

                            // loaded portion not yet played first, then the played portion
                            double ssWidthF = (Load1End - Value) / Maximum;
                            double ssWidth = ssWidthF * ActualWidth;
                            dc.DrawRectangle((SolidColorBrush)FindResource("ColorTransportLoadedBar"), null, new Rect(
                                Value * ActualWidth / Maximum,
                                ActualHeight / 2 - halfHeight,
                                ssWidth,
                                halfHeight * 2));

                            dc.DrawRectangle((SolidColorBrush)FindResource("ColorTransportPlayedBar"), null, new Rect(
                                Load1Start * ActualWidth / Maximum,
                                ActualHeight / 2 - halfHeight,
                                playedWidth,
                                halfHeight * 2));
                        }
                    }

                    // loaded bar 2
                    if (Load2End > 0)
                    {
                        // Same three cases and geometry as the first range, using the same brush
                        // keys.
                        SolidColorBrush srcBrush = (SolidColorBrush)FindResource("ColorTransportLoadedBar");

                        if (Load2Start > Value)
                        {
                            // should not happen
                            dc.DrawRectangle(srcBrush, null, new Rect(
                                Load2Start * ActualWidth / Maximum,
                                ActualHeight / 2 - halfHeight,
                                (Load2End - Load2Start) * ActualWidth / Maximum,
                                halfHeight * 2));
                        }
                        else if(Load2End <= Value)
                        {
                            srcBrush = (SolidColorBrush)FindResource("ColorTransportPlayedBar");

                            dc.DrawRectangle(srcBrush, null, new Rect(
                                Load2Start * ActualWidth / Maximum,
                                ActualHeight / 2 - halfHeight,
                                (Load2End - Load2Start) * ActualWidth / Maximum,
                                halfHeight * 2));
                        }
                        else
                        {
                            // Played share from Load2Start up to Value, converted from position
                            // units to pixels.
                            double playedWidthF = Value - Load2Start;
                            double playedWidth = playedWidthF * ActualWidth / Maximum;

                            // loaded portion not yet played first, then the played portion
                            dc.DrawRectangle((SolidColorBrush)FindResource("ColorTransportLoadedBar"), null, new Rect(
                                Value * ActualWidth / Maximum,
                                ActualHeight / 2 - halfHeight,
                                (Load2End - Value) * ActualWidth / Maximum,
                                halfHeight * 2));

                            dc.DrawRectangle((SolidColorBrush)FindResource("ColorTransportPlayedBar"), null, new Rect(
                                Load2Start * ActualWidth / Maximum,
                                ActualHeight / 2 - halfHeight,
                                playedWidth,
                                halfHeight * 2));
                        }
                    }

                }

            }
            else
            {
                // with displayed wave form, this control is used as a play position bar with drawn wave form

                // nothing to display
                if (DisplayScaleFactor <= 0)
                {
                    // A zero or negative scale would give a zero or negative column width, so
                    // nothing is drawn, not even the center line.
                    return;
                }
                // Column count uses integer division, so an odd trailing value is ignored.
                // strokeWidth reduces to ActualWidth divided by the column count, so the columns
                // fill the width whatever the scale. Example: width 400, scale 2 and 1600 values
                // give 800 columns, barWidth 1 and strokeWidth 0.5.
                double barWidth = ActualWidth * DisplayScaleFactor / (ViewData.WaveForm.Count / 2);
                double strokeWidth = barWidth / DisplayScaleFactor;

                // The center line uses the same thickness as one waveform column.
                System.Windows.Media.Pen pen = new Pen((SolidColorBrush)FindResource("ColorTransportPositionBarFrame"), strokeWidth);
                pen.Freeze();
                // create horizontal center line
                dc.DrawLine(pen, new Point(0, ActualHeight / 2), new Point(ActualWidth, ActualHeight / 2));
                

                // to avoid division by zero
                if (Maximum == 0 || ViewData.WaveForm.Count == 0)
                {
                    return;
                }

                // DisplayScaleFactor * ActualWidth / barWidth reduces to the column count, so this
                // is the played share of columns, capped at that count. In the 800-column example,
                // Value 25 with Minimum 0 and Maximum 100 gives 200 played columns.
                int dispWF = Math.Min((int)(DisplayScaleFactor * (ActualWidth / barWidth) * (Value - Minimum) / Maximum), ViewData.WaveForm.Count / 2);

                // display the played portion
                pen = new Pen((SolidColorBrush)FindResource("ColorTransportPlayedBar"), strokeWidth);
                pen.Freeze();
                // x is shared by both loops, so the unplayed columns continue where the played
                // ones end.
                double x = 0;
                for (int k = 0; k < dispWF; k++)
                {
                    // Each column is a vertical line between the two stored values, which are used
                    // directly as y coordinates, so WaveForm must already be scaled to the
                    // control's height.
                    dc.DrawLine(pen, new Point(x, ViewData.WaveForm[2 * k]), new Point(x, ViewData.WaveForm[2 * k + 1]));
                    x += strokeWidth;
                }
                // display the rest of the file with a different color
                pen = new Pen((SolidColorBrush)FindResource("ColorTransportLoadedBar"), strokeWidth);
                pen.Freeze();
                // This also reduces to the column count. The cap keeps 2 * k + 1 inside the list.
                int displayWidth = Math.Min((int)(ActualWidth / barWidth * DisplayScaleFactor), ViewData.WaveForm.Count / 2);
                for (int k = dispWF; k < displayWidth; k++)
                {
                    dc.DrawLine(pen, new Point(x, ViewData.WaveForm[2 * k]), new Point(x, ViewData.WaveForm[2 * k + 1]));
                    x += strokeWidth;
                }
            }
        }
    }
}
