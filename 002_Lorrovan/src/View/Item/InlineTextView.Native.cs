/*
 * Passes a clicked hyperlink's address from the inline text view to its controller, keeping the
 * view alive until that call returns.
 */
using System;

namespace Lorrovan.View
{
    public partial class InlineTextView
    {
        public unsafe void openHyperlink(string url)
        {
            var ctrl = (Controller.Item.InlineTextController*)m_controller;
            if (ctrl != null)
            {
                ctrl->openHyperlink(url);
                GC.KeepAlive(this);
            }
        }
    }
}
