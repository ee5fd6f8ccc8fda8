/*
 * Edits one artist entry of a track or album and offers a suggestion popup while the user types.
 * The entry is the control's DataContext, and every edit goes to the MetadataView property. The
 * entry's position is found with IndexOf in TrackArtists or AlbumArtists, and that index is passed
 * to the matching Change or Remove method. PreviewKeyDown handles the popup's navigation keys and
 * otherwise sets keyPressed, which TextChanged consumes so that only typed input queries
 * getSuggestions. Losing focus commits the typed text unless the pointer is over the open popup.
 */
using Lorrovan.View;
using static Lorrovan.View.MetadataView;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Lorrovan.Controls
{
    /// <summary>
    /// Interaction logic for MetadataSelectListItem.xaml
    /// </summary>
    public partial class MetadataSelectListItem : UserControl
    {


        public ObservableCollection<MetadataValue> Suggestions { get; set; }

        /// <summary>
        /// Set by PreviewKeyDown for every key it does not handle itself, and cleared by the next
        /// TextChanged. Text changes with no preceding key, such as text set from code, do not open
        /// the popup.
        /// </summary>
        private bool keyPressed = false;

        public MetadataSelectListItem()
        {
            Suggestions = new ObservableCollection<MetadataValue>();
            InitializeComponent();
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
        /// <summary>
        /// The placeholder shown when PlaceHolder is not set.
        /// </summary>
        public static readonly DependencyProperty PlaceHolderProperty =
          DependencyProperty.Register("PlaceHolder", typeof(string), typeof(MetadataSelectListItem), new FrameworkPropertyMetadata(DefautValue));



        public ItemType MetadataType
        {
            get { return (ItemType)GetValue(MetadataTypeProperty); }
            set { SetValue(MetadataTypeProperty, value); }
        }


        public static readonly DependencyProperty MetadataTypeProperty =
          DependencyProperty.Register("MetadataType", typeof(ItemType), typeof(MetadataSelectListItem), new FrameworkPropertyMetadata());



        /// <summary>
        /// The view model that receives edits, kept separate from DataContext, which holds the
        /// entry itself.
        /// </summary>
        public View.MetadataView MetadataView
        {
            get { return (View.MetadataView)GetValue(MetadataViewProperty); }
            set { SetValue(MetadataViewProperty, value); }
        }


        public static readonly DependencyProperty MetadataViewProperty =
                  DependencyProperty.Register("MetadataView", typeof(View.MetadataView), typeof(MetadataSelectListItem), new FrameworkPropertyMetadata());



        public object MetadataSource
        {
            get { return GetValue(MetadataSourceProperty); }
            set { SetValue(MetadataSourceProperty, value); }
        }


        public static readonly DependencyProperty MetadataSourceProperty =
                  DependencyProperty.Register("MetadataSource", typeof(object), typeof(MetadataSelectListItem), new FrameworkPropertyMetadata());



        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }


        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(MetadataSelectListItem), new FrameworkPropertyMetadata());


        public bool IsMouseOverContainer
        {
            get { return (bool)GetValue(IsMouseOverContainerProperty); }
            set { SetValue(IsMouseOverContainerProperty, value); }
        }


        public static readonly DependencyProperty IsMouseOverContainerProperty =
            DependencyProperty.Register("IsMouseOverContainer", typeof(bool), typeof(MetadataSelectListItem), new FrameworkPropertyMetadata());



        /// <summary>
        /// The clicked button's DataContext is the chosen suggestion, and it replaces the entry at
        /// this control's position. The popup closes even if MetadataView is neither view type.
        /// </summary>
        private void Suggestions_Click(object sender, RoutedEventArgs e)
        {
            var itemCLiked = (sender as Button).DataContext as MetadataValue;

            if (MetadataView is MetadataTrackView)
            {
                var metadataTrackView = MetadataView as MetadataTrackView;
                metadataTrackView.ChangeTrackArtist((ulong)metadataTrackView.TrackArtists.IndexOf(DataContext as MetadataValue), itemCLiked);
            }
            else if (MetadataView is MetadataAlbumView)
            {
                var metadataAlbumView = MetadataView as MetadataAlbumView;
                metadataAlbumView.ChangeAlbumArtist((ulong)metadataAlbumView.AlbumArtists.IndexOf(DataContext as MetadataValue), itemCLiked);
            }
            MetaDataSuggestionsPopup.IsOpen = false;
        }



        private void MetadataValue_LostFocus(object sender, RoutedEventArgs e)
        {
            // A click on a suggestion takes focus from the text box, so this return leaves the
            // commit to Suggestions_Click instead of first writing the partial text.
            if (MetaDataSuggestionsPopup is not null && MetaDataSuggestionsPopup.IsOpen && MetaDataSuggestionsPopup.IsMouseOver) return;

            if (MetadataView is MetadataTrackView)
            {
                var metadataTrackView = MetadataView as MetadataTrackView;
                // The entry is replaced with a new MetadataValue built from the current text on
                // each focus loss, even if the text is unchanged.
                metadataTrackView.ChangeTrackArtist((ulong)metadataTrackView.TrackArtists.IndexOf(DataContext as MetadataValue), new MetadataValue(MetadataValue.Text));
            }
            else if (MetadataView is MetadataAlbumView)
            {
                var metadataAlbumView = MetadataView as MetadataAlbumView;
                metadataAlbumView.ChangeAlbumArtist((ulong)metadataAlbumView.AlbumArtists.IndexOf(DataContext as MetadataValue), new MetadataValue(MetadataValue.Text));
            }
        }

        private void MetadataValue_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Tab closes the popup but is not marked handled, so focus still moves on and
            // LostFocus commits the text. Escape acts only while the popup is open.
            if (e.Key == Key.Tab || (e.Key == Key.Escape && MetaDataSuggestionsPopup.IsOpen))
            {
                MetaDataSuggestionsPopup.IsOpen = false;
                return;
            }
            if (e.Key == Key.Down && MetaDataSuggestionsPopup.IsOpen)
            {
                // Down stops at the last suggestion. With no selection the index is -1, so the
                // first Down selects item 0.
                if (MetaDataSuggestionsList.SelectedIndex < MetaDataSuggestionsList.Items.Count - 1)
                {
                    MetaDataSuggestionsList.SelectedIndex++;
                    MetaDataSuggestionsList.ScrollIntoView(MetaDataSuggestionsList.SelectedItem);
                }
                // Marked handled so the text box does not also process the arrow key.
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Up && MetaDataSuggestionsPopup.IsOpen)
            {
                // Up stops at the first suggestion, and does nothing when nothing is selected.
                if (MetaDataSuggestionsList.SelectedIndex > 0)
                {
                    MetaDataSuggestionsList.SelectedIndex--;
                    MetaDataSuggestionsList.ScrollIntoView(MetaDataSuggestionsList.SelectedItem);
                }
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Enter && MetaDataSuggestionsPopup.IsOpen)
            {
                // Enter with no selected suggestion only closes the popup; the typed text is left
                // for LostFocus to commit.
                if (MetaDataSuggestionsList.SelectedItem is MetadataValue)
                {
                    var itemSelected = MetaDataSuggestionsList.SelectedItem as MetadataValue;
                    if (MetadataView is MetadataTrackView)
                    {
                        var metadataTrackView = MetadataView as MetadataTrackView;
                        metadataTrackView.ChangeTrackArtist((ulong)metadataTrackView.TrackArtists.IndexOf(DataContext as MetadataValue), itemSelected);
                    }
                    else if (MetadataView is MetadataAlbumView)
                    {
                        var metadataAlbumView = MetadataView as MetadataAlbumView;
                        metadataAlbumView.ChangeAlbumArtist((ulong)metadataAlbumView.AlbumArtists.IndexOf(DataContext as MetadataValue), itemSelected);
                    }
                }
                MetaDataSuggestionsPopup.IsOpen = false;
                e.Handled = true;
                return;
            }
            // Any other key, even with the popup closed, arms the next TextChanged.
            keyPressed = true;
        }

        /// <summary>
        /// Example: typing "Be" queries getSuggestions with MetadataType and "Be". A non-empty
        /// result opens the popup with that list; empty text or no matches closes it.
        /// </summary>
        private void MetadataValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!keyPressed)
                return;

            keyPressed = false;

            if (MetadataValue.Text.Length > 0)
            {
                var suggestions = MetadataView.getSuggestions(MetadataType, MetadataValue.Text);
                // Read-only entries never open the popup, although the lookup still runs.
                if (suggestions.Count > 0 && !IsReadOnly)
                {
                    MetaDataSuggestionsList.ItemsSource = suggestions;
                    MetaDataSuggestionsPopup.IsOpen = true;
                }
                else
                {
                    MetaDataSuggestionsPopup.IsOpen = false;
                }
            }
            else
            {
                MetaDataSuggestionsPopup.IsOpen = false;
            }
        }


        /// <summary>
        /// Finds this entry's position with IndexOf and asks the view model to remove it from the
        /// matching artist list.
        /// </summary>
        private void Remove_Click(object sender, RoutedEventArgs e)
        {
            if (MetadataView is MetadataTrackView)
            {
                var metadataTrackView = MetadataView as MetadataTrackView;
                var trackArtistIndex = metadataTrackView.TrackArtists.IndexOf(DataContext as MetadataValue);
                metadataTrackView.RemoveTrackArtist((ulong)trackArtistIndex);
            }
            else if (MetadataView is MetadataAlbumView)
            {
                var metadataAlbumView = MetadataView as MetadataAlbumView;
                var albumArtistIndex = metadataAlbumView.AlbumArtists.IndexOf(DataContext as MetadataValue);
                metadataAlbumView.RemoveAlbumArtist((ulong)albumArtistIndex);
            }
        }
    }
}
