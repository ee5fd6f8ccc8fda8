/*
 * Draws a track's spectrogram as a WPF element: a black plot area filled with a caller-supplied
 * BGRA32 bitmap, a frequency axis on the left, a time axis along the bottom and a dB colour bar on
 * the right. Every registered property uses the same change callback, so any new value queues a
 * fresh OnRender, which rebuilds the whole picture from current property values with nothing kept
 * between passes. Frequency labels are placed through YForFrequency from the BandFreqsHz table,
 * and the colour bar is built from the Colormap property. Sizes and the label brush are looked up
 * as resources on each render, so those keys must be reachable from the element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Lorrovan.MiniPlayer {
	class SpectrogramView : Border {

		/// <summary>
		/// Pixels, PixelWidth and PixelHeight are set one at a time, so a render can see a buffer
		/// whose size does not match the dimensions yet; OnRender's length check covers that gap.
		/// </summary>
		public static readonly DependencyProperty PixelsProperty = DependencyProperty.Register(nameof(Pixels),
			typeof(byte[]), typeof(SpectrogramView), new PropertyMetadata(null, PropChangeNeedsDisplay));
		public static readonly DependencyProperty PixelWidthProperty = DependencyProperty.Register(nameof(PixelWidth),
			typeof(int), typeof(SpectrogramView), new PropertyMetadata(0, PropChangeNeedsDisplay));
		public static readonly DependencyProperty PixelHeightProperty = DependencyProperty.Register(nameof(PixelHeight),
			typeof(int), typeof(SpectrogramView), new PropertyMetadata(0, PropChangeNeedsDisplay));
		public static readonly DependencyProperty DurationSecProperty = DependencyProperty.Register(nameof(DurationSec),
			typeof(double), typeof(SpectrogramView), new PropertyMetadata((double)0, PropChangeNeedsDisplay));
		public static readonly DependencyProperty BandFreqsHzProperty = DependencyProperty.Register(nameof(BandFreqsHz),
			typeof(float[]), typeof(SpectrogramView), new PropertyMetadata(null, PropChangeNeedsDisplay));
		public static readonly DependencyProperty ColormapProperty = DependencyProperty.Register(nameof(Colormap),
			typeof(byte[]), typeof(SpectrogramView), new PropertyMetadata(null, PropChangeNeedsDisplay));
		public static readonly DependencyProperty AvailableProperty = DependencyProperty.Register(nameof(Available),
			typeof(bool), typeof(SpectrogramView), new PropertyMetadata(false, PropChangeNeedsDisplay));

		/// <summary>
		/// Range of the colour bar: the bottom is MinDb, the top is MaxDb, and tick positions are
		/// linear between them.
		/// </summary>
		private const double MinDb = -120;
		private const double MaxDb = 0;

		public SpectrogramView() : base() {
			// The bitmap is stretched to whatever size the plot has, so smooth scaling avoids
			// blocky pixels when the sizes differ.
			RenderOptions.SetBitmapScalingMode(this, BitmapScalingMode.HighQuality);
		}

		/// <summary>
		/// InvalidateVisual only marks the element for a new render pass, so several property
		/// changes in a row can end up in one redraw.
		/// </summary>
		private static void PropChangeNeedsDisplay(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((SpectrogramView)obj).InvalidateVisual();
		}

		// Raw BGRA32 bytes, row-major from top
		public byte[] Pixels {
			get { return (byte[])GetValue(PixelsProperty); }
			set { SetValue(PixelsProperty, value); }
		}

		// Dimensions of the Pixels array
		public int PixelWidth {
			get { return (int)GetValue(PixelWidthProperty); }
			set { SetValue(PixelWidthProperty, value); }
		}

		public int PixelHeight {
			get { return (int)GetValue(PixelHeightProperty); }
			set { SetValue(PixelHeightProperty, value); }
		}

		// Duration of the track in seconds
		public double DurationSec {
			get { return (double)GetValue(DurationSecProperty); }
			set { SetValue(DurationSecProperty, value); }
		}

		// Frequency of each band in Hz
		public float[] BandFreqsHz {
			get { return (float[])GetValue(BandFreqsHzProperty); }
			set { SetValue(BandFreqsHzProperty, value); }
		}

		// Array of 256 BGRA values
		public byte[] Colormap {
			get { return (byte[])GetValue(ColormapProperty); }
			set { SetValue(ColormapProperty, value); }
		}

		// Whether a spectrogram was loaded
		public bool Available {
			get { return (bool)GetValue(AvailableProperty); }
			set { SetValue(AvailableProperty, value); }
		}

		// Y pixel for a frequency, placed by its index in the band table (top = last band); NaN at or above the last band.
		private double YForFrequency(double freq, double plotTop, double plotHeight, float[] bands) {
			int n = bands.Length;
			// With fewer than two bands there is no span to divide by, since n - 1 would be zero.
			if (n < 2 || freq >= bands[n - 1])
				return double.NaN;
			int i = 0;
			while (i < n && bands[i] < freq) i++;
			if (i >= n) return double.NaN;
			// The position follows band index, not Hz. With bands {100, 200, 400, 800}, freq 300
			// stops at i = 2, t = 2/3, so y is two thirds of the way up from the plot bottom.
			double t = (double)i / (n - 1);
			return plotTop + plotHeight - t * plotHeight;
		}

		protected override void OnRender(DrawingContext dc) {
			// FindResource throws if a key is missing, so these resources must exist in scope
			// whenever the element renders.
			double legendFontSize = (double)FindResource("AudioScanLegendFontSize");
			var labelBrush = (SolidColorBrush)FindResource("ColorTertiaryText");
			var rubikTypeface = new Typeface("Rubik");
			double dpi = VisualTreeHelper.GetDpi(this).PixelsPerDip;
			var culture = System.Globalization.CultureInfo.CurrentUICulture;
			Func<string, FormattedText> makeLabel = s =>
				new FormattedText(s, culture, FlowDirection.LeftToRight, rubikTypeface, legendFontSize, labelBrush, dpi);

			// Label the axis ends "0:00" and the duration; minutes are marked too
			// when there is room between the two ends.
			double leftWidth = (double)FindResource("AudioScanLeftWidth");
			double legendH = (double)FindResource("AudioScanBottomHeight");
			double labelPad = 2;
			// Room on the right for the colour bar and its dB labels.
			double dbGap = 21;
			// Sized from the widest tick label so every dB label fits; dbGap of 21 covers the 8px
			// gap, the 10px bar and the 3px pad before the labels drawn further down.
			double dbColumnWidth = Math.Ceiling(makeLabel("-120dB").WidthIncludingTrailingWhitespace) + labelPad;
			double rightMargin = dbGap + dbColumnWidth;
			double pw = leftWidth;
			double py = 0;
			double pwidth = ActualWidth - leftWidth - rightMargin;
			double pheight = ActualHeight - legendH;
			// On a control too small for the plot, nothing is drawn at all, not even the axes or
			// labels.
			if (pwidth < 1 || pheight < 1) return;
			double pr = pw + pwidth, pb = py + pheight;
			dc.DrawRectangle(Brushes.Black, null, new Rect(pw, py, pwidth, pheight));

			// The length check keeps WritePixels from reading past the array when Pixels and its
			// dimensions are out of step; in that case only the black background shows.
			if (Pixels != null && PixelWidth > 0 && PixelHeight > 0 && Pixels.Length >= PixelWidth * PixelHeight * 4) {
				// A new bitmap is built at 96 DPI on every render and then stretched to the plot
				// rectangle; freezing it makes it immutable before it is handed to the drawing
				// context.
				var image = new WriteableBitmap(PixelWidth, PixelHeight, 96, 96, PixelFormats.Bgra32, null);
				image.WritePixels(new Int32Rect(0, 0, PixelWidth, PixelHeight), Pixels, PixelWidth * 4, 0);
				image.Freeze();
				dc.DrawImage(image, new Rect(pw, py, pwidth, pheight));
			}

			var axisPen = new Pen(labelBrush, 1);
			axisPen.Freeze();
			dc.DrawLine(axisPen, new Point(pw, py), new Point(pw, pb));
			dc.DrawLine(axisPen, new Point(pw, pb), new Point(pr, pb));

			// Frequency labels with small ticks on the left axis.
			var tickPen = new Pen(labelBrush, 0.5);
			tickPen.Freeze();
			float[] bands = BandFreqsHz;
			if (bands != null && bands.Length >= 2) {
				int[] wanted = { 200, 500, 1000, 2000, 5000, 10000, 20000, 40000 };
				// Labels climb as frequency rises, so y shrinks; a label is drawn only when it
				// sits at least one label height above the last drawn one. With the previous label
				// at y = 100 and a height of 14, y = 90 is skipped and y = 86 is drawn.
				double lastLabelTop = double.PositiveInfinity;
				foreach (int freq in wanted) {
					double y = YForFrequency(freq, py, pheight, bands);
					if (double.IsNaN(y)) continue;
					// Integer division gives "2kHz" for 2000; every wanted value from 1000 up is a
					// whole number of kHz, so nothing is lost.
					string text = freq >= 1000 ? (freq / 1000) + "kHz" : freq + "Hz";
					FormattedText label = makeLabel(text);
					if (lastLabelTop - y < label.Height) continue;
					lastLabelTop = y;
					dc.DrawText(label, new Point(pw - label.Width - 4, y - label.Height / 2));
					dc.DrawLine(tickPen, new Point(pw - 2, y), new Point(pw, y));
				}
			}

			// Time labels: start and duration at the two ends, minutes between them
			if (DurationSec > 0) {
				double duration = DurationSec;
				double bottom = pb + 1;
				FormattedText startLabel = makeLabel("0:00");
				dc.DrawText(startLabel, new Point(pw, bottom));
				double leftLabelEnd = pw + startLabel.WidthIncludingTrailingWhitespace;
				// The duration is rounded to whole seconds and then split, so 185.6 s becomes 186
				// and shows as "3:06".
				var roundedDuration = (int)Math.Round(duration);
				var endText = roundedDuration / 60 + ":" + (roundedDuration % 60).ToString("00");
				FormattedText endLabel = makeLabel(endText);
				double endLabelX = pr - endLabel.Width;
				dc.DrawText(endLabel, new Point(endLabelX, bottom));

				// Draw a label every N minutes so they are at least 40px apart
				double minuteSpacingPixels = 60.0 / duration * pwidth;
				int stepMinutes = 1;
				if (minuteSpacingPixels > 0)
					stepMinutes = Math.Max(1, (int)Math.Ceiling(40.0 / minuteSpacingPixels));
				// The loop stops before the duration itself, which is already labelled at the
				// right end.
				for (int minute = stepMinutes; minute * 60 < duration; minute += stepMinutes) {
					double x = pw + minute * 60.0 / duration * pwidth;
					FormattedText minuteLabel = makeLabel(minute.ToString() + ":00");
					double minuteWidth = minuteLabel.Width;
					// Each label is centred on its minute; its tick is drawn only when the label
					// passes the overlap test.
					double minuteX = x - minuteWidth / 2;
					// Skip a minute label if it would overlap the start or end labels
					if (minuteX < leftLabelEnd + 4 || minuteX + minuteWidth > endLabelX - 4)
						continue;
					dc.DrawText(minuteLabel, new Point(minuteX, bottom));
					dc.DrawLine(tickPen, new Point(x, pb), new Point(x, pb + 2));
				}
			}

			// dBFS Colorbar legend on the right: 256-step vertical gradient from the same colormap,
			// labelled with -120..0 dB ticks.
			byte[] cmap = Colormap;
			// Four bytes for each of 256 entries are needed; a missing or shorter colormap leaves
			// out the bar and its labels entirely.
			if (cmap != null && cmap.Length >= 1024) {
				double colWidth = 10;
				double barX = pr + 8;
				var barRect = new Rect(barX, py, colWidth, pheight);
				// 256 rows, row 0 = top = 0 dB = last colormap entry (level 255), so invert the index.
				var stripPixels = new byte[1 * 256 * 4];
				for (int row = 0; row < 256; row++) {
					int src = (255 - row) * 4;
					int dst = row * 4;
					stripPixels[dst] = cmap[src];
					stripPixels[dst + 1] = cmap[src + 1];
					stripPixels[dst + 2] = cmap[src + 2];
					stripPixels[dst + 3] = cmap[src + 3];
				}
				// A 1x256 strip stretched over the full bar height, so each colormap entry covers
				// pheight / 256 of it.
				var strip = new WriteableBitmap(1, 256, 96, 96, PixelFormats.Bgra32, null);
				strip.WritePixels(new Int32Rect(0, 0, 1, 256), stripPixels, 4, 0);
				strip.Freeze();
				dc.DrawImage(strip, barRect);
				dc.DrawRectangle(null, axisPen, barRect);

				// Ticks run from top to bottom, so y grows each step; a tick is skipped when it is
				// closer than one label height to the last drawn one.
				int[] dbTicks = { 0, -20, -40, -60, -80, -100, -120 };
				double lx = barRect.Right + 3;
				double nextTextBottom = double.NegativeInfinity;
				foreach (int db in dbTicks) {
					// -60 dB gives t = 60 / 120 = 0.5, which places that tick at the bar's middle.
					double t = (db - MinDb) / (MaxDb - MinDb);
					double y = barRect.Bottom - t * barRect.Height;
					FormattedText label = makeLabel(db.ToString() + "dB");
					if (y - nextTextBottom < label.Height) continue;
					nextTextBottom = y;
					dc.DrawText(label, new Point(lx, y - label.Height / 2));
					dc.DrawLine(tickPen, new Point(barRect.Right, y), new Point(barRect.Right + 2, y));
				}
			}
		}
	}

}
