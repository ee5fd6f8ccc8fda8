/*
 * Turns a bound list item into a top margin, so groups and special rows are spaced apart: root
 * items get spacing from their position and from what precedes them, separator and non-interactive
 * items get a small gap, and others get none.
 */
using Lorrovan.Data;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lorrovan.Panels.Converters
{
    [ValueConversionAttribute(typeof(ClrSourceListItem), typeof(Thickness))]
    public sealed class MarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any other bound value yields a zero margin instead of throwing.
            if (!(value is ClrSourceListItem))
            {
                return new Thickness(0);
            }

            var nData = value as ClrSourceListItem;
            if (nData.isRootItem == true)
            {
                // The first root (rootIndex 0) starts flush with the list top, and later roots get
                // 44 when another group comes before them, otherwise 20.
                if (nData.rootIndex == 0)
                {
                   return new Thickness(0);
                }
                else if (nData.hasOtherGroupBefore == true)
                {
                    return new Thickness(0, 44, 0, 0);
                }
                else
                {
                    return new Thickness(0, 20, 0, 0);
                }
                
            }
            else if ( nData.specialType == ClrSourceListItem.SpecialType.Separator || nData.specialType == ClrSourceListItem.SpecialType.NonInteractive)
            {
                 return new Thickness(0, 10, 0, 0);
            }
            
            return new Thickness(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
