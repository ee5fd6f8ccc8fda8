/*
 * A DataGrid column header that holds a bindable sort criterion and a plain column number.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Lorrovan.MainViews;

internal class TracksColumnHeader : DataGridColumnHeader {
	///Sorting criteria
	public View.TracksListView.Sorted FirstSortCriteria {
		get { return (View.TracksListView.Sorted)GetValue(FirstSortCriteriaProperty); }
		set { SetValue(FirstSortCriteriaProperty, value); }
	}

	public static readonly DependencyProperty FirstSortCriteriaProperty =
		DependencyProperty.Register("FirstSortCriteria",
									typeof(View.TracksListView.Sorted),
									typeof(TracksColumnHeader));

	/// <summary>
	/// A plain field, so unlike the criterion it cannot be bound.
	/// </summary>
	public int columnId;
}
