/*
 * Placeholder view with just a text value and no controller: the base receives null, and close has
 * nothing to release.
 */
namespace Lorrovan.View

{
   public class EmptyView : MainStackItemView
    {
        string m_Text;

      unsafe public EmptyView() : base(null) { }
        
       public void close()
        {           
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
