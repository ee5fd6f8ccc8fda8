namespace Lorrovan.View
{
    public partial class DynamicsBatchAnalyzeView
    {
        private unsafe void selectAll()
        {
            if (m_controller != null)
            {
                ((Lorrovan.Controller.Item.DynamicsBatchAnalyzeController*)m_controller)->selectAll();
            }
        }
    }
}
