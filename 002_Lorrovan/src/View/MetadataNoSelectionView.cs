/*
 * Adds no members; it only builds a metadata view from the controller's embedded
 * m_MetadataController field.
 */
using Lorrovan.Controller;
using Lorrovan.Controller.Editor;

namespace Lorrovan.View
{
    unsafe public class MetadataNoSelectionView : MetadataView
    {
        public MetadataNoSelectionView(MetadataNoSelectionController* ctrl) : base(&ctrl->m_MetadataController)
        {
        }
    }
}
