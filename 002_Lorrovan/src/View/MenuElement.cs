namespace Lorrovan.View
{
    // An entry of a context or "more" menu: its text, the action it stands for, and that action's parameter.
    public class MenuElement
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public object CommandParameter { get; set; }
    }
}
