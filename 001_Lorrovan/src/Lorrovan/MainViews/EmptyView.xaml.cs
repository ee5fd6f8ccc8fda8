/*
 * A placeholder main view; MainView.Init only stores the given setting object as its DataContext
 * for the XAML bindings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lorrovan.View;

namespace Lorrovan.MainViews
{
	/// <summary>
	/// Logique d'interaction pour EmptyView.xaml
	/// </summary>
	public partial class EmptyView : UserControl, MainView
	{
		public EmptyView()
		{
			InitializeComponent();
		}

		void MainView.Init(Object setting)
		{
			this.DataContext = setting;
		}
	}
}
