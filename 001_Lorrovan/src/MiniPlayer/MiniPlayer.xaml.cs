using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Lorrovan.Application;
using Lorrovan.Tools;
using Lorrovan.View;
using System.Collections.Generic;
using Lorrovan.Controls;
using System.Windows.Media;
using System.Globalization;
using WpfScreenHelper;
using Point = System.Windows.Point;

namespace Lorrovan.MiniPlayer
{
    /// <summary>
    /// Interaction logic for MiniPlayer.xaml
    /// </summary>
    public partial class MiniPlayer : Window
    {
        public bool isWindowMaximized = false;

        public MiniPlayer(LorrovanController lorrovanController)
        {
            DataContext = lorrovanController;
            InitializeComponent();
            this.Closing += OnWindowClosed;

            // Prevent the window to be moved behind Windows taskbar when maximized.
            this.MaxHeight = System.Windows.SystemParameters.MaximizedPrimaryScreenHeight;
            this.MaxWidth = System.Windows.SystemParameters.MaximizedPrimaryScreenWidth;
        }

        public void OnWindowClosed(object sender, EventArgs e)
        {
            if (((App)System.Windows.Application.Current).IsShowingMiniPlayer())
            {
                ((App)System.Windows.Application.Current).PerformClose();
            }
        }

        private void SwitchToMainPlayer_Click(object sender, RoutedEventArgs e)
        {
            ((App)System.Windows.Application.Current).SwitchToMiniPlayer(false);
        }

        private void DragWindow(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                // When DragWindow is called by a double-click we only toggle the maximize mode.
                ToggleMaximizedSize();
            }
            else if (e.LeftButton == MouseButtonState.Pressed)
            {
                // When DragWindow is called by a single click we drap the window around,
                // but only when the window is not maximized. Otherwise just ignore that single click.
                if (isWindowMaximized == false)
                {
                    this.DragMove();
                    e.Handled = true;
                }
            }
        }

        private void MinimizeButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            ToggleMaximizedSize();
        }

        internal void MaximizeWindow()
        {
            WindowStyle = WindowStyle.None; 
            ResizeMode = ResizeMode.NoResize;

            SaveWindowFrame();

            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;
            if (PlaybackTransportView == null)
            {
                return;
            }
            CoversCaroussel.Visibility = Visibility.Hidden;
            ButtonsRow.Visibility = Visibility.Hidden;
            FullScreenCover.Visibility = Visibility.Visible;

            PlaybackTransportView.LargeCoverMode = true;
            PlaybackTransportView.NotifyPropertyChanged("LargeCoverMode");

            WindowInteropHelper helper = new WindowInteropHelper(this);
            Screen screen = Screen.FromHandle(helper.Handle);
            System.Windows.DpiScale Dpi = VisualTreeHelper.GetDpi(this);
            Top = screen.Bounds.Top / Dpi.DpiScaleY;
            Left = screen.Bounds.Left / Dpi.DpiScaleX;
            double maxHeight = screen.Bounds.Height / Dpi.DpiScaleY;
            double maxWidth = screen.Bounds.Width / Dpi.DpiScaleX;
            Height = maxHeight;
            Width = maxWidth;
            MinHeight = maxHeight;
            MinWidth = maxWidth;
            MaxHeight = maxHeight;
            MaxWidth = maxWidth;

            // Force the window state change to apply position and window size
            this.WindowState = WindowState.Normal;
            this.WindowState = WindowState.Maximized;
            Topmost = true;
            MiniPlayerChrome.ResizeBorderThickness = new Thickness(0);
            WindowRoundBackground.CornerRadius = new CornerRadius(0);
            ControlsColumn.Width = new GridLength(miniPlayer.ActualHeight - 90 - 70);

            isWindowMaximized = true;
            MaximizeButton.IsChecked = true;
        }

        private void UnmaximizeWindow()
        {
            Topmost = false;
            WindowState = WindowState.Normal;
            WindowStyle = WindowStyle.None; 

            NativeMethods.RestoreWindowSysCommands(new WindowInteropHelper(this).Handle);

            // Restore UI elements visbility, depending if the cover is shown
            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;
            if (PlaybackTransportView == null)
            {
                return;
            }

            PlaybackTransportView.LargeCoverMode = false;
            PlaybackTransportView.NotifyPropertyChanged("LargeCoverMode");
            FullScreenCover.Visibility = Visibility.Hidden;
            CoversCaroussel.Visibility = Visibility.Visible;
            ButtonsRow.Visibility = Visibility.Visible;
            ControlsColumn.Width = new GridLength(4, GridUnitType.Star);
            ResizeMode = ResizeMode.CanResize;

            MinHeight = 600;
            MinWidth = 1110;
            MaxHeight = 10000;
            MaxWidth = 10000;

            WindowState = WindowState.Normal;
            MiniPlayerChrome.ResizeBorderThickness = new Thickness(4);
            WindowRoundBackground.CornerRadius = new CornerRadius(8);

            RestoreWindowFrame();

            isWindowMaximized = false;
            MaximizeButton.IsChecked = false;
        }

        private void ToggleMaximizedSize()
        {
            if (isWindowMaximized)
            {
                UnmaximizeWindow();
            }
            else
            {
                MaximizeWindow();
            }
        }

        // For mapping with the WPF DPI-independent coordinate system.
        private static Rect GetRect(Rect value, System.Windows.DpiScale dpi)
        {
            return new Rect()
            {
                X = value.X / dpi.DpiScaleX,
                Y = value.Y / dpi.DpiScaleY,
                Width = value.Width / dpi.DpiScaleX,
                Height = value.Height / dpi.DpiScaleY,
            };
        }

        // Save the MiniPlayer window frame into a property depending on the working area
        // WARNING when maximized, the location and the size are not updated. In this condition the saved values are erroneous.
        // This is to prevent the saving when exiting maximized mode while the window is not totally correctly placed (because of animation delay).
        internal void SaveWindowFrame()
        {
            if (isWindowMaximized)
            {
                return;
            }
            // After playing with WPF and Windows screens, it appears that the most simple method to
            // 1) choose a well placed and well sized area and maximize it
            // 2) Restore the MiniPlayer frame and prevent that frame to be placed outside the possible visible screens
            // is to saves relative coordinates to the screen instead of global things like previous maximized size/position or absolute window frame
            WindowInteropHelper helper = new WindowInteropHelper(this);
            Screen screen = Screen.FromHandle(helper.Handle); // workingArea excludes the taskbar
            var Dpi = VisualTreeHelper.GetDpi(this);
            var workArea = GetRect(screen.WorkingArea, Dpi);
            var bounds = new Rect()
            {
                X = this.Left + this.Width / 2 - (workArea.Left + workArea.Width / 2), // Relative center of the window frame in the screen
                Y = this.Top + this.Height / 2 - (workArea.Top + workArea.Height / 2),
                Width = this.Width,
                Height = this.Height,
            };
            (DataContext as LorrovanController).MiniPlayerSavedPosition = bounds;
        }

        // Rebuild a MiniPlayer window frame depending on the saved one and the current working area
        internal void RestoreWindowFrame()
        {
            var savedBounds = (DataContext as LorrovanController).MiniPlayerSavedPosition;
            WindowInteropHelper helper = new WindowInteropHelper(this);
            Screen screen = Screen.FromHandle(helper.Handle); // workingArea excludes the taskbar
            var Dpi = VisualTreeHelper.GetDpi(this);
            var workArea = GetRect(screen.WorkingArea, Dpi);
            savedBounds.X = workArea.X + workArea.Width / 2 + savedBounds.X - savedBounds.Width / 2; // Window left (relative to screen center + relative to window center)
            savedBounds.Y = workArea.Y + workArea.Height / 2 + savedBounds.Y - savedBounds.Height / 2; // Window top (relative to screen center + relative to window center)
            if (!workArea.Contains(savedBounds))
            {
                // If the previous miniplayer window frame is now outside the current workingArea we move the window back to the screen position
                savedBounds.Location = workArea.Location; // Move the window back into the visible area - this a workaround
            }

            this.Left = savedBounds.X;
            this.Top = savedBounds.Y;
            this.Width = savedBounds.Width;
            this.Height = savedBounds.Height;
        }
        private void PlayPositionFrameChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            model?.playbackTransportView.SliderWidth = PlayPositionSlider.ActualWidth;
        }

        /// <summary>
        /// Trigger play position changing.
        /// </summary>
        private void PlayPositionChangingStarted(object sender, DragStartedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            model?.playbackTransportView.IsUserGrabbingPlayingPositionSlider = true;
        }

        /// <summary>
        /// The slider progresses slowly : we need to display the advanced time whereas the slider position has not changed.
        /// That's all we need to do to modify progress bar display.
        /// </summary>
        private void PlayPositionChangingValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;

            if (PlaybackTransportView.outSampleRate == 0)
            {
                return;
            }

            ulong positionInSeconds = (ulong)(e.NewValue / PlaybackTransportView.outSampleRate);
            PlaybackTransportView.PlayingTimeActual = (positionInSeconds / 60).ToString("00", CultureInfo.InvariantCulture)
                + ":"
                + (positionInSeconds % 60).ToString("00", CultureInfo.InvariantCulture);
            PlaybackTransportView.NotifyPropertyChanged("PlayingTimeActual");
            if (PlaybackTransportView.PlayingTimeIsRemaining)
            {
                ulong remaining = (PlaybackTransportView.PlayingFramesTotal - (ulong)e.NewValue) / PlaybackTransportView.outSampleRate;
                PlaybackTransportView.PlayingTimeTotal = "-" + (remaining / 60).ToString("00", CultureInfo.InvariantCulture)
                    + ":"
                    + (remaining % 60).ToString("00", CultureInfo.InvariantCulture);
                PlaybackTransportView.NotifyPropertyChanged("PlayingTimeTotal");
            }
        }

        /// <summary>
        /// Finish play position changing.
        /// </summary>
        private void PlayPositionChangingCompleted(object sender, DragCompletedEventArgs e)
        {
            var slider = sender as Slider;
            var model = DataContext as LorrovanController;
            var playbackTransportView = model?.playbackTransportView;
            playbackTransportView.IsUserGrabbingPlayingPositionSlider = false;
            playbackTransportView.SeekToFrame((ulong)slider.Value);
        }

        /// <summary>
        /// The user selects a new play position, using the maximum time indicator.
        /// </summary>
        private void PlayPosSliderTime_Click(object sender, RoutedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;
            Point position = Mouse.GetPosition(PlayPositionSlider);
            var relativeX = position.X * PlayPositionSlider.Maximum / PlayPositionSlider.ActualWidth;
            PlaybackTransportView.SeekToFrame((ulong)Math.Ceiling(relativeX));
        }

        private void PlayingVolume_ChangingStarted(object sender, DragStartedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            model?.playbackTransportView.IsUserGrabbingVolumeSlider = true;
        }

        private void PlayingVolume_ChangingValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;
            // Drag may generate redondant calls, even when the value is not modified. Filter this.
            if (PlaybackTransportView.PlayingVolumeUserSetValue == e.NewValue)
            {
                return;
            }

            PlaybackTransportView.PlayingVolumeValue = (float)e.NewValue;
            // Set the volume in enhanced mode, except when the volume is set to 0 : 0dB gain in such rare case.
            PlaybackTransportView.SetAudioVolume(e.NewValue, /*forceEnhanceMode:*/false);
        }

        private void PlayingVolume_ChangingCompleted(object sender, DragCompletedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;
            PlaybackTransportView.IsUserGrabbingVolumeSlider = false;
            PlaybackTransportView.PlayingVolumeValue = (float)(sender as Slider).Value;
            // Set the volume in enhanced mode, except when the volume is set to 0 : 0dB gain in such rare case.
            PlaybackTransportView.SetAudioVolume((sender as Slider).Value, /*forceEnhanceMode:*/false);
        }

        private void PlayingVolume_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;

            double newValue = PlaybackTransportView.PlayingVolumeValue;
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                // In fine steps while Ctrl is held
                newValue += e.Delta / 1200.0 / 20;
            }
            else
            {
                // In normal steps
                newValue += e.Delta / 120.0 / 20;
            }
            if (newValue < 0.00)
            {
                newValue = 0.00;
            }
            else if (newValue > 1.00)
            {
                newValue = 1.00;
            }
            PlaybackTransportView.PlayingVolumeValue = newValue;
            PlaybackTransportView.NotifyPropertyChanged("PlayingVolumeValue");
            e.Handled = true;
        }

        private void VolMinusButton_Click(object sender, RoutedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;
            if (PlaybackTransportView == null)
            {
                return;
            }

            PlaybackTransportView.decreaseVolume();
        }

        private void VolPlusButton_Click(object sender, RoutedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;
            if (PlaybackTransportView == null)
            {
                return;
            }

            PlaybackTransportView.increaseVolume();
        }
        
        internal void AddToPlaylist_Click(object sender, RoutedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;
            var itemsList = new List<MenuElement>(PlaybackTransportView.AddToPlaylistMenu);
            if (sender is Button)
            {
                (sender as Button).ContextMenu.ItemsSource = itemsList;
                (sender as Button).ContextMenu.IsOpen = true;
            }
        }
        internal void AddToPlaylistMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (DataContext == null)
            {
                return;
            }

            MenuItem item = sender as MenuItem;

            var model = DataContext as LorrovanController;
            var PlaybackTransportView = model?.playbackTransportView;
            PlaybackTransportView.MoreMenuAction.Execute(((MenuItem)sender).DataContext);
        }

        private void SettingsAudioHdAnalyzer_Click(object sender, RoutedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            model.playbackTransportView?.switchMiniPlayerTechMode(!model.playbackTransportView.TechnicalView);
        }

        private void LyricsButton_Click(object sender, RoutedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            model?.toggleLyrics();
        }

        private void PlayingCover_Click(object sender, RoutedEventArgs e)
        {
            if (isWindowMaximized)
            {
                UnmaximizeWindow();
            }
            else
            {
                var model = DataContext as LorrovanController;
                var PlaybackTransportView = model?.playbackTransportView;
                if (PlaybackTransportView == null)
                {
                    return;
                }
                var largeCoverMode = !PlaybackTransportView.LargeCoverMode;

                CoversCaroussel.Visibility = largeCoverMode ? Visibility.Hidden : Visibility.Visible;
                ButtonsRow.Visibility = largeCoverMode ? Visibility.Hidden : Visibility.Visible;
                FullScreenCover.Visibility = largeCoverMode ? Visibility.Visible : Visibility.Hidden;
                
                PlaybackTransportView.LargeCoverMode = largeCoverMode;
                PlaybackTransportView.NotifyPropertyChanged("LargeCoverMode");
            }
        }

        private void PrevTrackButton_Click(object sender, RoutedEventArgs e)
        {
            var model = DataContext as LorrovanController;
            model.playbackTransportView?.seekPreviousTrack();
        }
    }
}
