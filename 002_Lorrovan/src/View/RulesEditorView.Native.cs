namespace Lorrovan.View
{
    public partial class RulesEditorView
    {
        // A new row or a row whose key changed: its comparisons and value follow the key.
        unsafe public void RulesRowKeyChanged(RulesPredicateRow row)
        {
            // A no-op once the view is closed.
            if (m_controller != null) m_controller->rowKeyChanged(row);
        }
    }
}
