/*
 * Changes to IsLoading pass through OnIsLoadingChanged into Apply, which chooses among arming a
 * show timer, cancelling it, hiding at once, or arming a hide timer for whatever minimum display
 * time remains. The two timer callbacks check IsLoading again when they fire, because it may have
 * changed while they waited. _shownAt links the two halves: ShowNow sets it, HideNow clears it,
 * and Apply uses it to compute how long the overlay has been visible. Unloading the control stops
 * any pending timer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Lorrovan.Controls
{
    /// <summary>
    /// Centered loading indicator. It appears only when loading lasts longer than a short
    /// threshold and, once shown, stays visible for a minimum duration.
    /// </summary>
    public partial class LoadingOverlay : UserControl
    {
        /// <summary>
        /// Defaults to false. WPF invokes the change callback only when the value actually changes,
        /// so setting the same value twice does not reach Apply a second time.
        /// </summary>
        public static readonly DependencyProperty IsLoadingProperty =
            DependencyProperty.Register(
                nameof(IsLoading),
                typeof(bool),
                typeof(LoadingOverlay),
                new PropertyMetadata(false, OnIsLoadingChanged));

        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }

        /// <summary>
        /// Times in milliseconds. A load shorter than 250 ms never shows the overlay, an overlay
        /// that does appear stays up for at least 400 ms, and the fade-in takes 150 ms.
        /// </summary>
        private const int ShowThresholdMs = 250;
        private const int MinDisplayMs = 400;
        private const int FadeInMs = 150;

        /// <summary>
        /// Holds the time the overlay became visible; it is null whenever the overlay is hidden.
        /// </summary>
        private DateTime? _shownAt;
        /// <summary>
        /// While this is non-null, the threshold wait is running and the overlay has not appeared
        /// yet.
        /// </summary>
        private DispatcherTimer? _showTimer;
        private DispatcherTimer? _hideTimer;

        public LoadingOverlay()
        {
            InitializeComponent();
            // Stops pending timers so that a tick after unload cannot change visibility.
            Unloaded += (_, _) => CancelTimers();
        }

        private static void OnIsLoadingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((LoadingOverlay)d).Apply((bool)e.NewValue);
        }

        private void Apply(bool loading)
        {
            if (loading)
            {
                // Show only after the threshold, and commit to min-display once shown.
                if (_showTimer is not null || _shownAt is not null) return;
                // A new timer is created for each load cycle, and it ticks only once because
                // OnShowThresholdElapsed stops and discards it.
                _showTimer = new DispatcherTimer
                {
                    Interval = TimeSpan.FromMilliseconds(ShowThresholdMs)
                };
                _showTimer.Tick += OnShowThresholdElapsed;
                _showTimer.Start();
            }
            else
            {
                if (_showTimer is not null)
                {
                    // Spinner never appeared — just cancel.
                    _showTimer.Tick -= OnShowThresholdElapsed;
                    _showTimer.Stop();
                    _showTimer = null;
                    return;
                }

                // Neither timer nor overlay is active, so there is nothing to undo; a repeated
                // false ends up here.
                if (_shownAt is null) return;

                // Spinner was visible — ensure min-visible duration then fade.
                var visibleMs = (DateTime.UtcNow - _shownAt.Value).TotalMilliseconds;
                // Example: if the overlay was shown 100 ms ago, a 300 ms hide timer is armed; if
                // it was shown 500 ms ago, it hides immediately.
                if (visibleMs >= MinDisplayMs)
                {
                    HideNow();
                }
                else
                {
                    // A hide timer that is already pending keeps its original deadline.
                    if (_hideTimer is not null) return;
                    _hideTimer = new DispatcherTimer
                    {
                        Interval = TimeSpan.FromMilliseconds(MinDisplayMs - visibleMs)
                    };
                    _hideTimer.Tick += OnHideAfterMinElapsed;
                    _hideTimer.Start();
                }
            }
        }

        private void OnShowThresholdElapsed(object? sender, EventArgs e)
        {
            _showTimer!.Tick -= OnShowThresholdElapsed;
            _showTimer.Stop();
            _showTimer = null;
            // If loading is still on when the threshold passes, the overlay appears and starts its
            // minimum display time.
            if (!IsLoading) return;
            ShowNow();
        }

        /// <summary>
        /// If loading turned true again while this timer waited, the overlay stays up. A later
        /// false then finds no hide timer and an old _shownAt, so it hides immediately.
        /// </summary>
        private void OnHideAfterMinElapsed(object? sender, EventArgs e)
        {
            _hideTimer!.Tick -= OnHideAfterMinElapsed;
            _hideTimer.Stop();
            _hideTimer = null;
            if (IsLoading) return; // another load cycle started; keep shown
            HideNow();
        }

        private void ShowNow()
        {
            // The overlay is made visible before the time is recorded and the fade from 0 to 1
            // starts.
            Visibility = Visibility.Visible;
            _shownAt = DateTime.UtcNow;
            var fadeIn = new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(FadeInMs));
            BeginAnimation(OpacityProperty, fadeIn);
        }

        private void HideNow()
        {
            // Passing null removes the fade animation; otherwise its held end value would override
            // the local Opacity of 0.
            BeginAnimation(OpacityProperty, null);
            Opacity = 0;
            // Hidden keeps the control's layout space, unlike Collapsed.
            Visibility = Visibility.Hidden;
            _shownAt = null;
        }

        /// <summary>
        /// Only the timers are cleared here; _shownAt and the current visibility are left as they
        /// are.
        /// </summary>
        private void CancelTimers()
        {
            if (_showTimer is not null)
            {
                _showTimer.Tick -= OnShowThresholdElapsed;
                _showTimer.Stop();
                _showTimer = null;
            }
            if (_hideTimer is not null)
            {
                _hideTimer.Tick -= OnHideAfterMinElapsed;
                _hideTimer.Stop();
                _hideTimer = null;
            }
        }
    }
}
