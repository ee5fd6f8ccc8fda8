/*
 * Hosts a list of metadata values for one ItemType and adds new artist entries to whichever view
 * model is its DataContext. MetadataList, MetadataType, IsReadOnly and IsMouseOverContainer are
 * dependency properties, so they can be set or bound. ValuesView_Filter narrows a
 * FilterValuesCollectionViewSource with a case-insensitive substring test, and ItemAdd_Click
 * appends a new artist whose name comes from a resource string.
 */
using Lorrovan.View;
using static Lorrovan.View.MetadataView;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;


namespace Lorrovan.Controls
{
    /// <summary>
    /// Interaction logic for MetadataSelectList.xaml
    /// </summary>
    public partial class MetadataSelectList : UserControl
    {

        /// <summary>
        /// No default value is given, so MetadataList is null until it is set or bound.
        /// </summary>
        public static readonly DependencyProperty MetadataListProperty =
          DependencyProperty.Register("MetadataList", typeof(Collection<MetadataValue>), typeof(MetadataSelectList), new FrameworkPropertyMetadata());

        public static readonly DependencyProperty MetadataTypeProperty =
          DependencyProperty.Register("MetadataType", typeof(ItemType), typeof(MetadataSelectList), new FrameworkPropertyMetadata());

        public Collection<MetadataValue> MetadataList
        {
            get { return (Collection<MetadataValue>)GetValue(MetadataListProperty); }
            set { SetValue(MetadataListProperty, value); }
        }

        public ItemType MetadataType
        {
            get { return (ItemType)GetValue(MetadataTypeProperty); }
            set { SetValue(MetadataTypeProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }


        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(MetadataSelectList), new FrameworkPropertyMetadata());


        public bool IsMouseOverContainer
        {
            get { return (bool)GetValue(IsMouseOverContainerProperty); }
            set { SetValue(IsMouseOverContainerProperty, value); }
        }


        public static readonly DependencyProperty IsMouseOverContainerProperty =
            DependencyProperty.Register("IsMouseOverContainer", typeof(bool), typeof(MetadataSelectList), new FrameworkPropertyMetadata());



        /// <summary>
        /// This is a plain CLR property, so assigning it raises no change notification for
        /// bindings, and the constructor leaves it unset.
        /// </summary>
        public ObservableCollection<MetadataValue> Suggestions { get; set; }

        public MetadataSelectList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning early without touching e.Accepted leaves each item accepted, so a null
        /// FilterValue shows the whole list.
        /// </summary>
        private void ValuesView_Filter(object sender, FilterEventArgs e)
        {
            var filterCollectionView = sender as FilterValuesCollectionViewSource;
            if (filterCollectionView == null || filterCollectionView.FilterValue == null)
                return; // Don't stop the event if FilterValue is null


            // Both sides are lowercased before matching, so a FilterValue of "bea" accepts a name
            // like "The Beatles". Items that are not MetadataValue keep the default acceptance.
            var editArticle = e.Item as MetadataValue;
            if (editArticle != null)
            {
                e.Accepted = editArticle.Name.ToLower().Contains(filterCollectionView.FilterValue.ToLower());
            }
        }

        private void test(object sender, TextChangedEventArgs e)
        {

        }


        private void MatadataValue_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void Suggestion_Click(object sender, RoutedEventArgs e)
        {

        }

        private void MatadataValue_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }

        /// <summary>
        /// The DataContext type decides the target list: a track view gets a new track artist, an
        /// album view gets a new album artist, and any other context adds nothing.
        /// </summary>
        private void ItemAdd_Click(object sender, RoutedEventArgs e)
        {
            if (DataContext is MetadataTrackView)
            {
                (DataContext as MetadataTrackView).AddTrackArtist(new MetadataValue(Lorrovan.Resources.CoreResources.MetadataNewArtist));
            }
            else if (DataContext is MetadataAlbumView)
            {
                (DataContext as MetadataAlbumView).AddAlbumArtist(new MetadataValue(Lorrovan.Resources.CoreResources.MetadataNewArtist));
            }
        }
    }
}
