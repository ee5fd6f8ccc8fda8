using System;
using System.Windows.Markup;

namespace Lorrovan.Resources
{
    // A text of CoreResources in XAML, written {res:Text} with the key: the class and its members are internal,
    // which x:Static can't reach.
    public class TextExtension : MarkupExtension
    {
        public TextExtension(string key)
        {
            Key = key;
        }

        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return CoreResources.ResourceManager.GetString(Key, CoreResources.Culture);
        }
    }
}
