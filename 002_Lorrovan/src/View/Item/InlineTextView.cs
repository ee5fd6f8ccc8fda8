/*
 * View holding one text string for its controller. close clears the controller pointer, and the
 * text stays readable afterwards.
 */
namespace Lorrovan.View
{
    public partial class InlineTextView : MainStackItemView

    {
        string m_Text;
        unsafe public InlineTextView(Controller.Item.InlineTextController* ctrl) : base((Controller.Item.MainItemController*)ctrl) { }
        public unsafe void close()
        {
            m_controller = null;
        }

        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }

   
    }
}
