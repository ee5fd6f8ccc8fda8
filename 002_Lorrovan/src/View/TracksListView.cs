namespace Lorrovan.View
{
    // A list of tracks in the main stack: library tracks, an album's or a playlist's tracks, the play queue.
    public partial class TracksListView : MainStackItemView
    {
        public unsafe TracksListView(Controller.Item.MainItemController* ctrl) : base(ctrl)
        {
        }
    }
}
