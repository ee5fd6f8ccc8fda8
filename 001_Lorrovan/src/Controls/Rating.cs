using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorrovan.Controls
{
    public class RatingChangedEventArgs : EventArgs
    {
        public RatingChangedEventArgs(int? value)
        {
            Value = value;
        }

        // The rating the user chose, null when the rating was cleared.
        public int? Value { get; }
    }

    // Five stars: a click on a star asks for that rating (a click on the current rating clears it).
    // Value follows the track's rating; the owner saves the new rating when RatingChanged is raised.
    public class Rating : StackPanel
    {
        public const int MaxValue = 5;

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(int?), typeof(Rating), new PropertyMetadata(null, (d, e) => ((Rating)d).ShowValue()));

        public int? Value
        {
            get { return (int?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public event EventHandler<RatingChangedEventArgs> RatingChanged;

        public Rating()
        {
            Orientation = Orientation.Horizontal;
            Background = System.Windows.Media.Brushes.Transparent;
            for (int i = 1; i <= MaxValue; i++)
            {
                int stars = i;
                TextBlock star = new TextBlock { Text = "\u2605", Margin = new Thickness(1, 0, 1, 0), Cursor = Cursors.Hand };
                star.SetResourceReference(TextBlock.ForegroundProperty, "ColorText");
                star.MouseLeftButtonUp += (s, e) =>
                {
                    RatingChanged?.Invoke(this, new RatingChangedEventArgs(Value == stars ? null : stars));
                    e.Handled = true;
                };
                Children.Add(star);
            }
            ShowValue();
        }

        void ShowValue()
        {
            for (int i = 0; i < Children.Count; i++)
            {
                Children[i].Opacity = i < (Value ?? 0) ? 1 : 0.25;
            }
        }
    }
}
