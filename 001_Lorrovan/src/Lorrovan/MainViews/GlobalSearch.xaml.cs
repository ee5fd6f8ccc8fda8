/*
 * Code-behind for the global search view; the constructor only builds the layout declared in its
 * XAML.
 */
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MainViews
{
    /// <summary>
    /// Interaction logic for GlobalSearch.xaml
    /// </summary>
    public partial class GlobalSearch : UserControl
    {
        public GlobalSearch()
        {
            InitializeComponent();
        }

    }
}
