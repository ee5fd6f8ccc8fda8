namespace Lorrovan.View
{
    public partial class SortEditorView
    {
        // A criterion dropped on another takes its place in the order.
        unsafe public bool MoveSortItem(SortItem source, SortItem target)
        {
            // False after close. IndexOf gives -1 for an item not in SortItems.
            return m_controller != null && m_controller->moveCriteria(sortCriterias.IndexOf(source), sortCriterias.IndexOf(target));
        }
    }
}
