using System.Windows.Controls;
using System.Windows.Input;

namespace Lorrovan.Controls
{
    /// <summary>
    /// Search box of the main window header.
    /// </summary>
    public class SearchTextBox : TextBox
    {
        // Puts the keyboard focus in the search box with its text selected, ready for a new query.
        public void StartSearching()
        {
            Focus();
            Keyboard.Focus(this);
            SelectAll();
        }
    }
}
