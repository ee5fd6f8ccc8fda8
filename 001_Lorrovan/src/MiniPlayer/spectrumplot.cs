/*
 * Draws a frequency spectrum chart inside a bordered WPF control. Three dependency properties hold
 * the sample rate, the analysis flag and the spectrum points, and a change to any of them makes
 * OnRender redraw. OnRender reads sizes, brushes and font size from resources and sizes the
 * frequency axis from the sample rate. It then paints shaded bands, the grid and its labels, and
 * finally joins the points into a line trace.
 */
using Lorrovan.View;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Lorrovan.MiniPlayer {
	internal class SpectrumPlot : Border {
		public static readonly DependencyProperty AnalysisStartedProperty = DependencyProperty.Register("AnalysisStarted", typeof(bool),
			typeof(SpectrumPlot), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));

		public static readonly DependencyProperty ViewDataProperty = DependencyProperty.Register("PlotData", typeof(List<AudioHdAnalyzerView.SpectrumPoint>),
			typeof(SpectrumPlot), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));

		public static readonly DependencyProperty SampleRateDataProperty = DependencyProperty.Register("FileSampleRate", typeof(int),
			typeof(SpectrumPlot), new PropertyMetadata(new PropertyChangedCallback(PropChangeNeedsDisplay)));

		/// <summary>
		/// All three properties share this callback. InvalidateVisual queues a new OnRender call
		/// rather than drawing at once.
		/// </summary>
		private static void PropChangeNeedsDisplay(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((SpectrumPlot)obj).InvalidateVisual();
		}

		// Have we started asking for an analysis (even when it was finished from loading the cache file)
		public bool AnalysisStarted {
			get { return (bool)GetValue(AnalysisStartedProperty); }
			set { SetValue(AnalysisStartedProperty, value); }
		}

		// The data to show on the plot
		public List<AudioHdAnalyzerView.SpectrumPoint> PlotData {
			get { return (List<AudioHdAnalyzerView.SpectrumPoint>)GetValue(ViewDataProperty); }
			set { SetValue(ViewDataProperty, value); }
		}

		// Sample rate of the analyzed file
		public int FileSampleRate {
			get { return (int)GetValue(SampleRateDataProperty); }
			set { SetValue(SampleRateDataProperty, value); }
		}

		protected override void OnRender(DrawingContext drawingContext) {

			// Width of the y axis label column on the left of the plot.
			var axisAndLetoff = ((double)FindResource("AudioScanLeftWidth"));
			var rightOutside = ActualWidth - axisAndLetoff;
			var bottomOutside = ActualHeight - ((double)FindResource("AudioScanBottomHeight"));
			var fileSampleRate = FileSampleRate;
			// Rates that are multiples of 44100 get an 88200 Hz axis and any other rate gets 96000
			// Hz. For example, 44100 gives 88200, 48000 gives 96000, and an unset rate of 0 also
			// gives 88200.
			var maximumFrequency = fileSampleRate % 44100 != 0 ? 96000 : 88200;
			var maximumFrequencyMult = rightOutside / maximumFrequency;
			var maximumAmplitude = -150;
			// The y axis runs from 0 dB at the top to -150 dB at the bottom, so this is pixels per
			// dB.
			var verticalMultiplier = bottomOutside / -maximumAmplitude;

			// Integer division gives eight grid steps: 12000 Hz on the 96000 axis, or 11025 Hz on
			// the 88200 axis.
			var maximumFrequencyLocation = maximumFrequency / 8;

			var pltxt_color = (SolidColorBrush)FindResource("ColorTertiaryText");
			double legendFontSize = (double)FindResource("AudioScanLegendFontSize");
			var typeface = new Typeface("Rubik");
			var dpiInfo = (int)typeof(SystemParameters)
				.GetProperty("Dpi", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
				.GetValue(null);
			Pen pltable_color = new Pen(pltxt_color, 1);
			pltable_color.Freeze();

			// Cloning gives a copy that can be changed, so setting Opacity leaves the shared
			// resource brush alone. Freezing the copy afterwards lets WPF draw it more cheaply.
			var plot_bg_color_infinity = ((SolidColorBrush)FindResource("ColorText")).Clone();
			plot_bg_color_infinity.Opacity = 0.1;
			plot_bg_color_infinity.Freeze();
			drawingContext.DrawRectangle(plot_bg_color_infinity, null, new Rect(new Point(axisAndLetoff, 0), new Point(rightOutside + axisAndLetoff, bottomOutside)));

			var plot_bg_color_64x_96_88 = ((SolidColorBrush)FindResource("ColorPanelBackground")).Clone();
			plot_bg_color_64x_96_88.Opacity = 0.45;
			plot_bg_color_64x_96_88.Freeze();
			// The band spans four grid steps across (48000 or 44100 Hz) and 144 dB down from the
			// top.
			drawingContext.DrawRectangle(plot_bg_color_64x_96_88, null, new Rect(new Point(axisAndLetoff, 0), new Point(maximumFrequencyLocation * 4 * maximumFrequencyMult + axisAndLetoff, 48 * 3 * verticalMultiplier)));

			var plot_bg_color_44x_48_32 = (SolidColorBrush)FindResource("ColorSettingsBackground");
			// Drawn over the previous band, two grid steps across (24000 or 22050 Hz) and 96 dB
			// down.
			drawingContext.DrawRectangle(plot_bg_color_44x_48_32, null, new Rect(new Point(axisAndLetoff, 0), new Point(maximumFrequencyLocation * 2 * maximumFrequencyMult + axisAndLetoff, 48 * 2 * verticalMultiplier)));

			drawingContext.DrawLine(pltable_color, new Point(axisAndLetoff, 0), new Point(axisAndLetoff, bottomOutside));
			drawingContext.DrawLine(pltable_color, new Point(axisAndLetoff, bottomOutside), new Point(rightOutside + axisAndLetoff, bottomOutside));

			Pen plot_color = new Pen(pltxt_color, 0.5);
			plot_color.Freeze();
			// Below 350 px only the even-numbered frequency labels are drawn, but every grid line
			// still is.
			bool squish = rightOutside < 350;
			// Draw vertical frequency axis
			for (int axisValue = 1; axisValue < 8; axisValue++) {
				drawingContext.DrawLine(plot_color, new Point(maximumFrequencyLocation * axisValue * maximumFrequencyMult + axisAndLetoff, 0), new Point(maximumFrequencyLocation * axisValue * maximumFrequencyMult + axisAndLetoff, bottomOutside + 2));
				// On the 96000 axis labels are whole kHz (12, 24 and so on). On the 88200 axis
				// they keep one decimal, so 11025 Hz becomes 11.0 kHz.
				string frequencyLabel = fileSampleRate % 44100 != 0 ? (maximumFrequencyLocation * axisValue / 1000).ToString() + " kHz" : (maximumFrequencyLocation * axisValue / 1000d).ToString("0.0") + " kHz";
				var formattedTextFrequency = new FormattedText(frequencyLabel, System.Globalization.CultureInfo.CurrentUICulture,
				FlowDirection.LeftToRight, typeface, legendFontSize, pltxt_color, dpiInfo);
				// Shifted left by half the text width to centre each label under its grid line.
				if (!squish || axisValue % 2 == 0)
					drawingContext.DrawText(formattedTextFrequency, new Point(maximumFrequencyLocation * axisValue * maximumFrequencyMult + axisAndLetoff - formattedTextFrequency.WidthIncludingTrailingWhitespace / 2, bottomOutside + 2 + 3));
			}

			// Draw horizontal amplitude axis
			for (int axisValueVertical = 25; axisValueVertical <= 150; axisValueVertical += 25) {
				// One line every 25 dB from -25 to -150 dB. The position is measured from the top,
				// so -25 dB sits at 25 * verticalMultiplier.
				drawingContext.DrawLine(plot_color, new Point(axisAndLetoff - 2, axisValueVertical * verticalMultiplier), new Point(rightOutside + axisAndLetoff, axisValueVertical * verticalMultiplier));
				var formattedTextAmplitude = new FormattedText((-axisValueVertical).ToString() + " dB", System.Globalization.CultureInfo.CurrentUICulture,
				FlowDirection.LeftToRight, typeface, legendFontSize, pltxt_color, dpiInfo);
				// Right-aligned 5 px left of the axis and centred vertically on its grid line.
				drawingContext.DrawText(formattedTextAmplitude, new Point(axisAndLetoff - formattedTextAmplitude.Width - 5, axisValueVertical * verticalMultiplier - formattedTextAmplitude.Height / 2));
			}

			// Draw trace
			if (PlotData != null) {
				Pen traceColor = new Pen((SolidColorBrush)FindResource("ColorHighlightedText"), 1);
				traceColor.Freeze();
				// Segments join consecutive points, so a list with zero or one point draws
				// nothing.
				int maxValue = PlotData.Count - 1;
				for (int index = 0; index < maxValue; index++) {
					// Amplitudes above 0 dB are clamped to the top edge. Each point's y is
					// bottomOutside - (amplitude + 150) * verticalMultiplier, so -150 dB lands on
					// the bottom axis.
					drawingContext.DrawLine(traceColor, new Point(PlotData[index].Frequency * maximumFrequencyMult + axisAndLetoff, bottomOutside - (Math.Min(0, PlotData[index].Amplitude) - maximumAmplitude) * verticalMultiplier), new Point(PlotData[index + 1].Frequency * maximumFrequencyMult + axisAndLetoff, bottomOutside - (Math.Min(0, PlotData[index + 1].Amplitude) - maximumAmplitude) * verticalMultiplier));
				}
			}
		}
	}

}
