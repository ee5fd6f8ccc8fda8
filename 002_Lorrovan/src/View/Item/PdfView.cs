/*
 * Holds the address and zoom factor of a PDF being shown, and reports zoom slider moves to the
 * native controller.
 */
using System;

namespace Lorrovan.View
{
    public class PdfView : MainStackItemView

    {
        Uri m_PdfUrl;
        double m_ZoomFactor;
        unsafe public PdfView(Controller.Item.PdfViewController* ctrl) : base((Controller.Item.MainItemController*)ctrl) {
            
        }
        public unsafe void close()
        {
            m_controller = null;
        }

        public Uri PdfUrl
        {
            get
            {
                return m_PdfUrl;
            }
            set
            {
                m_PdfUrl = value;
            }
        }

        public double ZoomFactor
        {
            get
            {
                return m_ZoomFactor;
            }
            set
            {
                m_ZoomFactor = value;
            }
        }

        /// <summary>
        /// Forwards the slider value without storing it in ZoomFactor, which changes only through
        /// its setter. After close, the call is dropped.
        /// </summary>
        public unsafe void updateZoomSlider(double newValue)
        {
            if (m_controller != null)
            {
                Controller.Item.PdfViewController* ctrl = (Controller.Item.PdfViewController*)m_controller;
                ctrl->onSliderChanged(newValue);
            }
        }
    }
}
