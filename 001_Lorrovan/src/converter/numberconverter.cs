/*
 * Three one-way WPF converters: one subtracts a set constant with a floor of 40, one tells whether
 * a double is positive, and one subtracts two bound doubles. Each ConvertBack throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lorrovan.Converter {
	[ValueConversion(typeof(double), typeof(double))]
	public sealed class SubstractConstantConverter : IValueConverter {
		public double Constant { get; set; }

		public SubstractConstantConverter() {
			// set default value
			Constant = 0;
		}
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// Any value that is not a double, such as null or a boxed int, returns 0, below the
			// usual floor of 40.
			if (!(value is double))
				return 0d;
			// The result never drops below 40: with Constant 100, an input of 120 gives 40, not
			// 20.
			return Math.Max((double)value - Constant, 40);
		}
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotImplementedException();
		}
	}

	[ValueConversion(typeof(double), typeof(bool))]
	public sealed class DoublePositiveToBoolConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			if (value == null || !(value is double))
				return false;
			return ((double)value > 0);
		}
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotImplementedException();
		}
	}

	[ValueConversion(typeof(double), typeof(double))]
	public sealed class SubstractConverter : IMultiValueConverter {
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// Needs at least two values that are both doubles; an unset binding or any other type
			// yields 0, and values past the second are ignored.
			if (values == null || values.GetLength(0) < 2 || !(values[0] is double) || !(values[1] is double))
				return 0d;
			return (double)values[0] - (double)values[1];
		}
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
