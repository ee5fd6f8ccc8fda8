/*
 * Displays its Text in upper case. Text is registered as an attached string property whose change
 * callback upper-cases each new value with the current UI culture and stores the result in the
 * separate TextInternal property. GetText and SetText can attach Text to any FrameworkElement, but
 * only UpperCasedTextBlock instances receive the converted copy.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

namespace Lorrovan.Controls
{
    /// <summary>
    /// Logique d'interaction pour UpperCasedTextBlock.xaml
    /// </summary>
    public partial class UpperCasedTextBlock : UserControl
    {

        public UpperCasedTextBlock()
        {
            InitializeComponent();
        }

        public static System.String GetText(FrameworkElement element)
        {
            // A null element reads as an empty string rather than throwing.
            return element != null ? (System.String)element.GetValue(TextProperty) : "";
        }

        public static void SetText(FrameworkElement element, System.String value)
        {
            if (null == element)
            {
                return;
            }
            element.SetValue(TextProperty, value);
        }

        /// <summary>
        /// Registering it as attached is what allows the static GetText and SetText accessors;
        /// OnTextPropertyChanged runs on every change.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.RegisterAttached(
            "Text",
            typeof(string),
            typeof(UpperCasedTextBlock),
            new UIPropertyMetadata(OnTextPropertyChanged)
            );


        public System.String Text
        {
            get
            {
                return (System.String)this.GetValue(TextProperty);
            }
            set
            {
                this.SetValue(TextProperty, value);
            }
        }

        private static void OnTextPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {

            // make sure that we have the right object and the correct type of args
            if (args.NewValue != null && !(args.NewValue is String))
            {
                return;
            }
            // cast the datacontext and make the transformation
            UpperCasedTextBlock utb = obj as UpperCasedTextBlock;
            if (utb != null)
            {
                // "hello" becomes "HELLO". Because the conversion is culture-sensitive, a Turkish
                // UI culture turns "i" into "İ". A null value clears TextInternal.
                utb.TextInternal = args.NewValue == null ? null : ((String)args.NewValue).ToUpper(CultureInfo.CurrentUICulture);
            }
        }

        /// <summary>
        /// A plain property with no callback; it only holds the converted text.
        /// </summary>
        public static readonly DependencyProperty TextInternalProperty = DependencyProperty.Register(
            "TextInternal",
            typeof(string),
            typeof(UpperCasedTextBlock)
            );

        public System.String TextInternal
        {
            get
            {
                return (System.String)this.GetValue(TextInternalProperty);
            }
            set
            {
                this.SetValue(TextInternalProperty, value);
            }
        }
    }
}
