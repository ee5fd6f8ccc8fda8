/*
 * Lets the batch dynamics analysis view ask whether its controller pointer is null, and passes
 * select-all on to the controller while the pointer is set.
 */
namespace Lorrovan.View
{
    public partial class DynamicsBatchAnalyzeView
    {
        internal unsafe bool closed() { return m_controller == null; }

        private unsafe void selectAll()
        {
            if (m_controller != null)
            {
                ((Lorrovan.Controller.Item.DynamicsBatchAnalyzeController*)m_controller)->selectAll();
            }
        }
    }
}
