using System.Windows;
using Lorrovan.Data;
using Lorrovan.View;

namespace Lorrovan.MainViews
{
	public partial class FoldersBrowse
	{
		// The folder chosen in the tree: its contents are shown in the detail pane.
		private void FoldersTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			(this.DataContext as FoldersBrowseView)?.selectFolder(e.NewValue as ClrFolder);
		}
	}
}
