/*
 * A main view whose MainView.Init only makes the given setting object its DataContext, so the XAML
 * bindings read from it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lorrovan.View;

namespace Lorrovan.MainViews
{
	/// <summary>
	/// Logique d'interaction pour DynamicsBatchAnalyzer.xaml
	/// </summary>
	public partial class DynamicsBatchAnalyzer : UserControl, MainView
	{
		public DynamicsBatchAnalyzer()
		{
			InitializeComponent();
		}

		void MainView.Init(Object setting)
		{
			this.DataContext = setting;
		}
	}
}
