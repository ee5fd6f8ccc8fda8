/*
 * Native-side members of an items selection view: it records the visible range, forwards open and
 * image-load requests to its native controller, and shows the image bytes the controller sends
 * back.
 */
using System.Runtime.CompilerServices;
using Lorrovan.Controller.Item;

namespace Lorrovan.View
{
    public unsafe partial class ItemsSelectionView
    {
        private double m_vignetteWidth = 240.0;

        /// <summary>
        /// Only VignetteWidth is notified, since no height is derived from it here.
        /// </summary>
        public double VignetteWidth { get { return m_vignetteWidth; } set { m_vignetteWidth = value; NotifyPropertyChanged("VignetteWidth"); } }

        public void viewScrolled(ulong first, ulong last, bool down)
        {
            firstVisibleItem = first;
            lastVisibleItem = last;
        }

        public void openItem(object item)
        {
            if (m_controller != null) ((ItemsSelectionController*)m_controller)->open(item as Data.ClrSelectionItem);
        }

        public void LoadItemImage(Data.ClrSelectionItem item)
        {
            // The controller check happens when the deferred load runs, so if the pointer has been
            // cleared by then, no load is asked for.
            Imaging.later(() => { if (m_controller != null) ((ItemsSelectionController*)m_controller)->loadImage(item); });
        }

        // Shows the item's image (none when data is null).
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void showItemImage(Data.ClrSelectionItem item, byte[] data)
        {
            item.setImage(Imaging.bitmap(data));
        }
    }
}
