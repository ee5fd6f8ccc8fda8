using System.Windows.Controls;

namespace Lorrovan.Controls
{
    // The lyrics of the playing track (LorrovanController.lyricsTrackView).
    public partial class LyricsPane : UserControl
    {
        public LyricsPane()
        {
            InitializeComponent();
        }
    }
}
