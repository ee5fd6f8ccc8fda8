/*
 * WPF value converters for bindings. Some test for null or empty strings and give booleans, one
 * inverts a boolean, and the rest give a Visibility from a playlist's type or a bool. The null and
 * empty tests throw NotSupportedException from ConvertBack, so they work only in one-way bindings.
 * The Visibility converters' TrueValue, FalseValue and NullValue default to Visible, Collapsed and
 * Visible and can be set from XAML.
 */
#region Imports

using Lorrovan.Data;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

#endregion

namespace Lorrovan.Controls
{
    /// <summary>
    /// True only for null; any object, even an empty string, gives false.
    /// </summary>
    public sealed class IsNullConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// True for any non-null object, including an empty string.
    /// </summary>
    public sealed class IsNotNullConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    [ValueConversion(typeof(System.String), typeof(Boolean))]
    public sealed class IsNullOrEmptyConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-string counts as empty, so null or an int 0 gives true.
            return value is not string || string.IsNullOrEmpty((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    [ValueConversion(typeof(System.String), typeof(Boolean))]
    public sealed class IsNotNullOrEmptyConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True only for a string of at least one character; any non-string gives false.
            return value is string && !string.IsNullOrEmpty((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    [ValueConversion(typeof(System.Boolean), typeof(Boolean))]
    public sealed class InvertBooleanConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws for null or a non-bool value.
            bool inBool = (bool)value;
            return !inBool;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool inBool = (bool)value;
            // Works the same in both directions, so it fits two-way bindings.
            return !inBool;
        }
    }

    [ValueConversion(typeof(ClrPlaylist), typeof(Visibility))]
    public sealed class PlaylistLocalTypeToVisible : IValueConverter
    {
        public Visibility TrueValue { get; set; }
        public Visibility FalseValue { get; set; }
        public Visibility NullValue { get; set; }

        public PlaylistLocalTypeToVisible()
        {
            TrueValue = Visibility.Visible;
            FalseValue = Visibility.Collapsed;
            NullValue = Visibility.Visible;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and non-playlist values give FalseValue, Collapsed by default.
            if (value is not ClrPlaylist)
            {
                return FalseValue;
            }

            var playlist = (ClrPlaylist)value;
            // Normal and smart playlists give TrueValue; every other type gives FalseValue.
            return (playlist.type == ClrPlaylist.Type.normal || playlist.type == ClrPlaylist.Type.smart)
                ? TrueValue
                : FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    [ValueConversion(typeof(ClrPlaylist), typeof(Visibility))]
    public sealed class PlaylistSmartTypeToVisible : IValueConverter
    {
        public Visibility TrueValue { get; set; }
        public Visibility FalseValue { get; set; }
        public Visibility NullValue { get; set; }

        public PlaylistSmartTypeToVisible()
        {
            TrueValue = Visibility.Visible;
            FalseValue = Visibility.Collapsed;
            NullValue = Visibility.Visible;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not ClrPlaylist)
            {
                return FalseValue;
            }

            var playlist = (ClrPlaylist)value;
            // Only smart playlists give TrueValue.
            return playlist.type == ClrPlaylist.Type.smart
                ? TrueValue
                : FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    [ValueConversion(typeof(ClrPlaylist), typeof(Visibility))]
    public sealed class PlaylistNoStreamingGroupTypeToVisible : IValueConverter
    {
        public Visibility TrueValue { get; set; }
        public Visibility FalseValue { get; set; }
        public Visibility NullValue { get; set; }

        public PlaylistNoStreamingGroupTypeToVisible()
        {
            TrueValue = Visibility.Visible;
            FalseValue = Visibility.Collapsed;
            NullValue = Visibility.Visible;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not ClrPlaylist)
            {
                return FalseValue;
            }

            var playlist = (ClrPlaylist)value;
            // Every type except the two streaming ones gives TrueValue.
            return playlist.type != ClrPlaylist.Type.streamingNormal && playlist.type != ClrPlaylist.Type.streamingShared
                ? TrueValue
                : FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    [ValueConversion(typeof(ClrPlaylist), typeof(Visibility))]
    public sealed class PlaylistOwnedTypeToVisible : IValueConverter
    {
        public Visibility TrueValue { get; set; }
        public Visibility FalseValue { get; set; }
        public Visibility NullValue { get; set; }

        public PlaylistOwnedTypeToVisible()
        {
            TrueValue = Visibility.Visible;
            FalseValue = Visibility.Collapsed;
            NullValue = Visibility.Visible;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not ClrPlaylist)
            {
                return FalseValue;
            }

            var playlist = (ClrPlaylist)value;
            // Same as the no-streaming check, but radio playlists are also excluded.
            return (playlist.type != ClrPlaylist.Type.streamingNormal && playlist.type != ClrPlaylist.Type.streamingShared && playlist.type != ClrPlaylist.Type.radio)
                ? TrueValue
                : FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Converts a bool value into a <see cref="Visibility"/> value.
    /// </summary>
    /// <remarks>Returns <see cref="TrueValue"/> when value is <c>true</c> and
    /// <see cref="FalseValue"/> when the value is <c>false</c>.
    /// Returns <see cref="NullValue"/> when the value is not a boolean.</remarks>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public sealed class BoolToVisibilityConverter : IValueConverter
    {
        public Visibility TrueValue { get; set; }
        public Visibility FalseValue { get; set; }
        public Visibility NullValue { get; set; }

        public BoolToVisibilityConverter()
        {
            TrueValue = Visibility.Visible;
            FalseValue = Visibility.Collapsed;
            NullValue = Visibility.Visible;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-bool, including null, gives NullValue, which defaults to Visible.
            if (value is not bool)
                return NullValue;
            bool inBool = (bool)value;
            return inBool ? TrueValue : FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Maps back by value equality with the configured values. With the defaults, Visible
            // gives true, Collapsed false and Hidden null. If TrueValue equals FalseValue, that
            // value always gives true.
            if (object.Equals(value, TrueValue))
                return true;
            else if (object.Equals(value, FalseValue))
                return false;
            else
                return null;
        }
    }
}
