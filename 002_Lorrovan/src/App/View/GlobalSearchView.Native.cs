using System.Windows.Input;
using Lorrovan.Controller.Item;

namespace Lorrovan.View
{
    public unsafe partial class GlobalSearchView
    {
        ICommand m_showAllCommand;
        ICommand m_openItemCommand;

        // "See all" of a section; the parameter names the section ("albums", "tracks", "artists", "composers", "playlists").
        public ICommand ShowAllCommand => m_showAllCommand ??= new CommandAction(p => showAll(p as string), true);

        public ICommand OpenItemCommand => m_openItemCommand ??= new CommandAction(openItem, true);

        public void openItem(object item)
        {
            if (m_controller != null && item is Item result) ((GlobalSearchController*)m_controller)->open(result);
        }

        // An album's or a track's picture is the one embedded in its file (imageUrl).
        public void loadImage(Item item)
        {
            Imaging.later(() => item.setImage(Imaging.bitmap(item.imageUrl == null ? null : Data.Library.readCover(item.imageUrl))));
        }
    }
}
