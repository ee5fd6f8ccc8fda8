/*
 * One-way binding converter that shows a folder's expander only when the folder can have contents,
 * meaning it has at least one child or is marked for lazy loading.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lorrovan.MainViews
{
	[ValueConversion(typeof(Lorrovan.Data.ClrFolder), typeof(Visibility))]
	public sealed class FolderExpanderConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter,
							  System.Globalization.CultureInfo culture)
		{
			// Null or any value that is not a ClrFolder hides the expander.
			if (!(value is Lorrovan.Data.ClrFolder))
			{
				return Visibility.Collapsed;
			}
			var folderData = value as Lorrovan.Data.ClrFolder;
			bool hasItem = ((folderData.children != null && folderData.children.Count > 0)
							|| folderData.LazyLoading);
			return hasItem ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter,
								  System.Globalization.CultureInfo culture)
		{
			// ConvertBack throws, so the binding must stay one-way.
			throw new NotSupportedException();
		}
	}
}
