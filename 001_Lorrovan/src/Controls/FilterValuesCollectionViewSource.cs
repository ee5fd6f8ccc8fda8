using System.Windows.Data;

namespace Lorrovan.Controls
{
    // The values of a metadata list, shown all or only those containing FilterValue.
    public class FilterValuesCollectionViewSource : CollectionViewSource
    {
        /// <summary>
        /// Only stored here; this class applies no filtering itself.
        /// </summary>
        public string FilterValue { get; set; }
    }
}
