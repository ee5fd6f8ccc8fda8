/*
 * Three small controllers each keep a MainItemController first in zeroed native memory and hold
 * one view through a GCHandle. Each sets a static close function that casts the item back and
 * closes that view. The message item only shows text, the text item pushes its string to the view
 * and opens links, and the PDF item forwards its slider value as the zoom.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrovan.Controller.Item
{
    // An item that only shows a message.
    public unsafe struct EmptyItemController
    {
        /// <summary>
        /// Kept as the first field so the MainItemController* handed to close also points at this
        /// struct.
        /// </summary>
        MainItemController m_item;

        public static EmptyItemController* Create(string text)
        {
            EmptyItemController* c = (EmptyItemController*)NativeMemory.AllocZeroed((nuint)sizeof(EmptyItemController));
            c->m_item.m_view = GCHandle.Alloc(new View.EmptyView { Text = text });
            c->m_item.close = &close;
            return c;
        }

        static void close(MainItemController* item)
        {
            ((View.EmptyView)item->view()).close();
        }
    }

    // A text with links: an album's description, an artist's biography.
    public unsafe struct InlineTextController
    {
        MainItemController m_item;

        public static InlineTextController* Create(string title, string text)
        {
            InlineTextController* c = (InlineTextController*)NativeMemory.AllocZeroed((nuint)sizeof(InlineTextController));
            View.InlineTextView view = new View.InlineTextView(c) { ViewTitle = title, InlineExpandable = true };
            c->m_item.m_view = GCHandle.Alloc(view);
            c->m_item.close = &close;
            // Called after the handle is stored, since setText reaches the view through m_item.
            c->setText(text);
            return c;
        }

        static void close(MainItemController* item)
        {
            ((View.InlineTextView)item->view()).close();
        }

        View.InlineTextView view()
        {
            return (View.InlineTextView)m_item.view();
        }

        public void setText(string text)
        {
            View.InlineTextView v = view();
            v.Text = text;
            // Both Text and InlineText get the string, but only InlineText is announced;
            // UpdateInlineText runs only if the view has set it.
            v.InlineText = text;
            v.NotifyPropertyChanged("InlineText");
            v.UpdateInlineText?.Invoke();
        }

        public void openHyperlink(string url)
        {
            AppController.openUrl(url);
        }
    }

    // A PDF document (an album's booklet) shown at the zoom chosen with its slider.
    public unsafe struct PdfViewController
    {
        MainItemController m_item;

        public static PdfViewController* Create(Uri url)
        {
            PdfViewController* c = (PdfViewController*)NativeMemory.AllocZeroed((nuint)sizeof(PdfViewController));
            c->m_item.m_view = GCHandle.Alloc(new View.PdfView(c) { PdfUrl = url, ZoomFactor = 1.0 });
            c->m_item.close = &close;
            return c;
        }

        static void close(MainItemController* item)
        {
            ((View.PdfView)item->view()).close();
        }

        public void onSliderChanged(double value)
        {
            View.PdfView v = (View.PdfView)m_item.view();
            // The slider value is used as the zoom factor unchanged, starting from 1.0.
            v.ZoomFactor = value;
            v.NotifyPropertyChanged("ZoomFactor");
        }
    }
}
