/*
 * Connects a transport bar's sliders, buttons, mouse wheel and resize events to the playback
 * transport view, which each handler reaches through the LorrovanController in the DataContext.
 * Seeking and volume both follow the same drag sequence: drag start raises a "user is grabbing"
 * flag, value changes update the view while the thumb moves, and drag end clears the flag and
 * applies the final value. During a seek drag, the elapsed and remaining time labels are
 * recomputed from the slider's frame count. The two size handlers only adjust the title width and
 * the position of the DSP button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Lorrovan.Application;

namespace Lorrovan.Controls
{
    /// <summary>
    /// Logique d'interaction pour TransportControl.xaml
    /// </summary>
    public partial class TransportControl : UserControl
    {


        public TransportControl()
        {
            InitializeComponent();
        }

        private void PlayPositionFrameChanged(object sender, SizeChangedEventArgs e)
        {
            LorrovanController controller = DataContext as LorrovanController;
            // The view gets the slider's rendered width again on every resize of the frame.
            controller.playbackTransportView.SliderWidth = PlayPositionSlider.ActualWidth;
        }


        private void PlayPositionChangingStarted(object sender, DragStartedEventArgs e)
        {
            LorrovanController controller = DataContext as LorrovanController;
            // This stays true for the whole drag; only PlayPositionChangingCompleted sets it back
            // to false.
            controller.playbackTransportView.IsUserGrabbingPlayingPositionSlider = true;
        }

        private void PlayPositionChangingValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            View.PlaybackTransportView view = (DataContext as LorrovanController).playbackTransportView;

            // The slider value is a frame count, and dividing by outSampleRate turns it into
            // seconds; a zero rate skips the update so nothing is divided by zero.
            if (view.outSampleRate != 0)
            {
                // For example, 13,230,000 frames at 44,100 gives 300 seconds, which is shown as
                // "05:00". Minutes are not wrapped into hours, so 3,725 seconds becomes "62:05".
                ulong playingSeconds = (ulong)(e.NewValue / view.outSampleRate);
                view.PlayingTimeActual = (playingSeconds / 60).ToString("00", System.Globalization.CultureInfo.InvariantCulture) + ":" + (playingSeconds % 60).ToString("00", System.Globalization.CultureInfo.InvariantCulture);
                // Both labels are assigned directly, so each one raises its own change
                // notification to refresh its bindings.
                view.NotifyPropertyChanged("PlayingTimeActual");

                if (view.PlayingTimeIsRemaining)
                {
                    // With a 360 second total of 15,876,000 frames and a position of 13,230,000,
                    // the remaining time is 2,646,000 / 44,100 = 60 seconds, shown as "-01:00".
                    // Integer division drops any partial second.
                    ulong remainingSeconds = (view.PlayingFramesTotal - (ulong)e.NewValue) / view.outSampleRate;
                    view.PlayingTimeTotal = "-" + (remainingSeconds / 60).ToString("00", System.Globalization.CultureInfo.InvariantCulture) + ":" + (remainingSeconds % 60).ToString("00", System.Globalization.CultureInfo.InvariantCulture);
                    view.NotifyPropertyChanged("PlayingTimeTotal");
                }

            }
        }

        private void PlayPositionChangingCompleted(object sender, DragCompletedEventArgs e)
        {
            LorrovanController controller = DataContext as LorrovanController;
            controller.playbackTransportView.IsUserGrabbingPlayingPositionSlider = false;
            // The flag is cleared first, then the seek goes to the slider's final value truncated
            // to a whole frame.
            controller.playbackTransportView.SeekToFrame((ulong)((Slider)sender).Value);
        }

        private void PlayPosSliderTime_Click(object sender, RoutedEventArgs e)
        {
            LorrovanController controller = DataContext as LorrovanController;

            // A click seeks in proportion to the pointer's x position across the slider, treating
            // the track as running from 0 to Maximum. For example, x = 150 on a 600 px slider with
            // a Maximum of 13,230,000 gives 3,307,500. Ceiling rounds any fractional frame up.
            Point mouseRelativeToSlider = Mouse.GetPosition(PlayPositionSlider);
            double slideDurationRatio = mouseRelativeToSlider.X * PlayPositionSlider.Maximum / PlayPositionSlider.ActualWidth;
            controller.playbackTransportView.SeekToFrame((ulong)Math.Ceiling(slideDurationRatio));
        }

        /// <summary>
        /// The button click, mouse-up and touch-up handlers below all make the same call to switch
        /// to the mini player.
        /// </summary>
        private void ShowMiniPlayer_Click(object sender, RoutedEventArgs e)
        {
            (System.Windows.Application.Current as App).SwitchToMiniPlayer(true);
        }
        private void SwitchToMiniPlayer_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ((App)System.Windows.Application.Current).SwitchToMiniPlayer(true);
        }
        
        private void SwitchToMiniPlayer_TouchUp(object sender, TouchEventArgs e)
        {
            ((App)System.Windows.Application.Current).SwitchToMiniPlayer(true);
        }

        /// <summary>
        /// The counterpart to the seek flag; PlayingVolume_ChangingCompleted clears it.
        /// </summary>
        private void PlayingVolume_ChangingStarted(object sender, DragStartedEventArgs e)
        {
            (DataContext as LorrovanController).playbackTransportView.IsUserGrabbingVolumeSlider = true;
        }

        private void PlayingVolume_ChangingValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // A value that already equals the view's volume is not written back. Any other value
            // is stored as the user's setting and applied immediately.
            if ((DataContext as LorrovanController).playbackTransportView.PlayingVolumeValue == e.NewValue)
                return;

            (DataContext as LorrovanController).playbackTransportView.PlayingVolumeUserSetValue = (float)e.NewValue;
            (DataContext as LorrovanController).playbackTransportView.SetAudioVolume((float)e.NewValue, false);
        }

        private void PlayingVolume_ChangingCompleted(object sender, DragCompletedEventArgs e)
        {
            LorrovanController controller = DataContext as LorrovanController;
            controller.playbackTransportView.IsUserGrabbingVolumeSlider = false;
            // The final slider value is stored and applied once more when the drag ends.
            controller.playbackTransportView.PlayingVolumeUserSetValue = (float)((Slider)sender).Value;
            controller.playbackTransportView.SetAudioVolume((float)((Slider)sender).Value, false);
        }

        private void PlayingVolume_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The mouse wheel changes only PlayingVolumeUserSetValue and raises its notification;
            // unlike a drag, it does not call SetAudioVolume here.
            double newValue = (DataContext as LorrovanController).playbackTransportView.PlayingVolumeValue;

            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                // Change value by 1/1200 (10x lower)
                newValue = newValue + e.Delta / 1200.0 / 20;
            }
            else
            {
                // One standard wheel notch (a Delta of 120) adds 0.05, a twentieth of the full
                // range. Holding Ctrl makes the step 0.005.
                newValue = newValue + e.Delta / 120.0 / 20;
            }

            // The result is clamped to the range 0 to 1, so fast scrolling cannot push the volume
            // out of range.
            if (newValue < 0)
            {
                newValue = 0;
            }
            else if (newValue > 1)
            {
                newValue = 1;
            }

            (DataContext as LorrovanController).playbackTransportView.PlayingVolumeUserSetValue = newValue;
            (DataContext as LorrovanController).playbackTransportView.NotifyPropertyChanged("PlayingVolumeUserSetValue");
            // Marking the event handled stops it from routing on to parent elements.
            e.Handled = true;
        }

        private void VolMinusButton_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as LorrovanController).playbackTransportView.decreaseVolume();
        }

        private void VolPlusButton_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as LorrovanController).playbackTransportView.increaseVolume();
        }

        private void OpenAudioSettings_Click(object sender, RoutedEventArgs e)
        {
            // Both settings handlers close their popup and turn off StaysOpen.
            this.AudioDeviceSelectionPopup.IsOpen = false;
            this.AudioDeviceSelectionPopup.StaysOpen = false;
        }

        private void OpenAudioVolumeSettings_Click(object sender, RoutedEventArgs e)
        {
            this.AudioVolumeSettingPopup.IsOpen = false;
            this.AudioVolumeSettingPopup.StaysOpen = false;
        }

        /// <summary>
        /// The null-conditional call skips the reload when no controller is set.
        /// </summary>
        private void AudioVolumeSettingPopup_Opened(object sender, System.EventArgs e)
        {
            (DataContext as LorrovanController)?.reloadAudioVolumeSettings();
        }

        private void TransportDsp_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as LorrovanController).playbackTransportView.showDspSettings();
        }

        private void LyricsButton_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as LorrovanController)?.toggleLyrics();
        }

        private void TrackInfoRow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Constrain the title text width so that it never overlaps the
            // favorite heart and lyrics toggle buttons.
            if (TitleText == null || TrackInfoRow == null)
                return;

            // A button that is not present counts as zero width.
            double buttonsWidth = (FavoriteToggle?.ActualWidth ?? 0)
                                + (LyricsToggle?.ActualWidth ?? 0);

            // Subtract a little breathing room between the title and the buttons
            double maxWidth = e.NewSize.Width - buttonsWidth - 24;
            // For example, a 200 px row with 150 px of buttons leaves 200 - 150 - 24 = 26, which
            // is raised to the 40 px floor.
            if (maxWidth < 40) maxWidth = 40;

            TitleText.MaxWidth = maxWidth;
        }

        private void DeviceGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Below 300 px, the DSP button moves to column 4 and sits bottom-centred. Otherwise it
            // returns to column 3, right-aligned, with a -12 right margin.
            if (e.NewSize.Width < 300)
            {
                Grid.SetColumn(TransportDsp, 4);
                TransportDsp.VerticalAlignment = VerticalAlignment.Bottom;
                TransportDsp.HorizontalAlignment = HorizontalAlignment.Center;
                TransportDsp.Margin = new Thickness(0, 5, 1, 16);
            }
            else
            {
                Grid.SetColumn(TransportDsp, 3);
                TransportDsp.VerticalAlignment = VerticalAlignment.Center;
                TransportDsp.HorizontalAlignment = HorizontalAlignment.Right;
                TransportDsp.Margin = new Thickness(0, 5, -12, 0);
            }
        }
    }
}
