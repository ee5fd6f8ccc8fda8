namespace Lorrovan.View
{
    public partial class FiltersEditorView
    {
        unsafe public void AddFilter()
        {
            if (m_controller != null) m_controller->addFilter();
        }

        unsafe public void ChangeCriteria(Filter filter, int criteriaIndex)
        {
            // A filter that is not in Filters gives an index of -1, and that value is passed on
            // unchanged.
            if (m_controller != null) m_controller->changeCriteria(filters.IndexOf(filter), criteriaIndex);
        }

        // The value is chosen or left out of the filter; the "all" line chooses every value.
        unsafe public void SelectValue(Filter filter, Filter.Value value, bool selected)
        {
            // The "all" line sends a null id instead of its own id.
            if (m_controller != null) m_controller->selectValue(filters.IndexOf(filter), value.isAllLine ? null : value.id, selected);
        }
    }
}
