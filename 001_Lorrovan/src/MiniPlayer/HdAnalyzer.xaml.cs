/*
 * Code-behind that only loads the control's XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorrovan.MiniPlayer
{
    public partial class HdAnalyzer: UserControl
    {
        public HdAnalyzer()
        {
            InitializeComponent();
        }
    }
}
