/*
 * Edits one metadata text value and shows a popup of suggestions while the user types. Each text
 * change rebuilds the Suggestions collection from the DataContext's getSuggestions for
 * MetadataType and decides whether the popup is open. Clicking a suggestion copies its button
 * content into the text box and closes the popup.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using static Lorrovan.View.MetadataView;

namespace Lorrovan.Controls
{
    /// <summary>
    /// Interaction logic for MetadataTextBox.xaml
    /// </summary>
    public partial class MetadataTextBox : UserControl
    {
        /// <summary>
        /// One collection is kept and cleared and refilled on each change, so the popup's list
        /// never needs a new source object.
        /// </summary>
        public ObservableCollection<MetadataValue> Suggestions { get; set; }

        public MetadataTextBox()
        {
            Suggestions = new ObservableCollection<MetadataValue>();
            InitializeComponent();
        }

        private void MatadataValue_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void MatadataValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The list is cleared first so earlier matches do not linger: after "Ab" becomes
            // "Abc", it holds only the matches for "Abc".
            Suggestions.Clear();
            (DataContext as View.MetadataView).getSuggestions(MetadataType, MatadataValue.Text).ToList().ForEach(Suggestions.Add);
            SuggestionItems.ItemsSource = Suggestions;
            // The popup needs matches, non-empty text and keyboard focus, so text set while the
            // box is unfocused leaves it closed.
            SuggestionPopup.IsOpen = Suggestions.Any() && MatadataValue.Text.Length > 0 && MatadataValue.IsKeyboardFocused;
        }

        private void TextBoxPlaceHolderSugestion_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (DataContext is not null)
            {
            }
        }

        private void TextBoxPlaceHolderSugestion_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void Item_Click(object sender, RoutedEventArgs e)
        {

        }

        private void TextBoxPlaceHolder_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        private void TextBoxPlaceHolder_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        public string PlaceHolder
        {
            get { return (string)GetValue(PlaceHolderProperty); }
            set { SetValue(PlaceHolderProperty, value); }
        }

        private static string DefautValue = "Enter text here...";
        public static readonly DependencyProperty PlaceHolderProperty =
          DependencyProperty.Register("PlaceHolder", typeof(string), typeof(MetadataTextBox), new FrameworkPropertyMetadata(DefautValue));



        // The value edited, bound both ways.
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Defaults to null, and bindings to Value write back to their source without an explicit
        /// Mode.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
          DependencyProperty.Register("Value", typeof(string), typeof(MetadataTextBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public ItemType MetadataType
        {
            get { return (ItemType)GetValue(MetadataTypeProperty); }
            set { SetValue(MetadataTypeProperty, value); }
        }


        public static readonly DependencyProperty MetadataTypeProperty =
          DependencyProperty.Register("MetadataType", typeof(ItemType), typeof(MetadataTextBox), new FrameworkPropertyMetadata());



        private void Suggestion_Click(object sender, RoutedEventArgs e)
        {
            // Setting Text runs MatadataValue_TextChanged, which may reopen the popup; closing it
            // on the next line leaves it shut.
            MatadataValue.Text = (sender as Button).Content.ToString();
            SuggestionPopup.IsOpen = false;
        }
    }
}
