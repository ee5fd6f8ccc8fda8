/*
 * Turns a bound playlist item into a Thickness for spacing. Values that are not a ClrPlaylist get
 * zero on every side, and converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using Lorrovan.Data;

namespace Lorrovan.Panels;
[ValueConversion(typeof(ClrPlaylist), typeof(Thickness))]
public sealed class MarginConverter : IValueConverter {
  public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
    if (!(value is ClrPlaylist)) {
      return new Thickness(0.0);
    }
    ClrPlaylist pl = value as ClrPlaylist;
    // Source groups with a streaming service get 28 above and 4 below, and other source groups get
    // 4 and 2. Every other type gets 10 above only.
    if (pl.type == ClrPlaylist.Type.sourceGroup) {
      if (pl.streamingService.HasValue) {
        return new Thickness(0.0, 28.0, 0.0, 4.0);
      } else {
        return new Thickness(0.0, 4.0, 0.0, 2.0);
      }
    } else {
      return new Thickness(0.0, 10.0, 0.0, 0.0);
    }
  }
  public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
    throw new NotImplementedException();
  }
}
