/*
 * Turns a playlist type, or a whole playlist, into an integer icon number for WPF bindings;
 * conversion runs one way only, and input of the wrong type gives 0.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Lorrovan.Panels.Converters
{
	[ValueConversion(typeof(Lorrovan.Data.ClrPlaylist), typeof(int))]
	public sealed class PlaylistTypeToIconEnum : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is Lorrovan.Data.ClrPlaylist.Type)) return 0;
			// Offsets the enum's underlying value by 1000, so a type whose value is 2 gives 1002.
			return 1000 + (int)value;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	[ValueConversion(typeof(Lorrovan.Data.ClrPlaylist), typeof(int))]
	public sealed class PlaylistToIconEnum : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is Lorrovan.Data.ClrPlaylist))
				return 0;

			Data.ClrPlaylist pl = value as Lorrovan.Data.ClrPlaylist;
			if (pl.type == Data.ClrPlaylist.Type.streamingNormal || pl.type == Data.ClrPlaylist.Type.streamingShared)
			{
				// Streaming playlists map to 100 plus their service number, so service 5 gives
				// 105, or to 1 when no service is set.
				if (pl.streamingService.HasValue == false) return 1;
				return 100 + pl.streamingService.Value;
			}
			else
			{
				return 1000 + (int)pl.type;
			}
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
