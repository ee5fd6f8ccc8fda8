/*
 * Converts a bound list item into Visibility by comparing its accessoryButton value with an
 * integer passed as the converter parameter, so only the element whose parameter matches is shown.
 */
using Lorrovan.Data;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lorrovan.Panels.Converters
{
    [ValueConversionAttribute(typeof(ClrSourceListItem), typeof(Visibility))]
    public sealed class ButtonEnumToVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if( !(value is ClrSourceListItem) || parameter == null  )
            {
                return Visibility.Collapsed;
            }
            var button = value as ClrSourceListItem;
            int enumFromBinding = 0;
            // The parameter usually arrives from XAML as a string, so "2" parses to 2 and is
            // visible only when accessoryButton casts to 2; non-numeric text collapses it.
            if (!int.TryParse(parameter.ToString(), out enumFromBinding))
            {
                return Visibility.Collapsed;
            }

            return (enumFromBinding == (int)button.accessoryButton ) ? Visibility.Visible : Visibility.Collapsed ;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
