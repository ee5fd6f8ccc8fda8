/*
 * Code-behind for a WPF header control that passes user actions to the MainStackView in its
 * DataContext: title and metadata editing, cover image changes by drag-and-drop or file dialog,
 * saving with Ctrl+S and reverting with Escape. On load it gives the view a delegate, so the view
 * can later move keyboard focus into the right title box. The host calls AdjustHeaderHeight with a
 * scroll offset; it gets back a 0-to-1 fraction and keeps the view's HeaderScrolledOut flag in
 * step.
 */
using Lorrovan.Resources;
using Lorrovan.View;

using Microsoft.Win32;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Lorrovan.MainViews.Header;

public partial class FullHeader : UserControl
{
    public ScrollViewer ParentScrollViewer
    {
        get { return (ScrollViewer)GetValue(ParentScrollViewerProperty); }
        set { SetValue(ParentScrollViewerProperty, value); }
    }
    
    /// <summary>
    /// Registered with no default value or metadata, so it stays null until the host sets it.
    /// </summary>
    public static readonly DependencyProperty ParentScrollViewerProperty =
        DependencyProperty.Register(nameof(ParentScrollViewer), typeof(ScrollViewer), typeof(FullHeader));

    public FullHeader()
    {
        this.InitializeComponent();
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is View.MainStackView view)
        {
            // This runs only when the DataContext is already a MainStackView at load; a
            // DataContext set later gets no delegate.
            view.StartEditingTitle = new VoidDelegate(StartEditingTitle);
        }
    }

    private void PlayFromStreamingButton_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as View.MainStackView).playFromStreaming();
    }

    /// <summary>
    /// Returns 0 when there is no view, when a view is expanded, or when the header is hidden, and
    /// leaves the scrolled-out flag as it is.
    /// </summary>
    internal double AdjustHeaderHeight(double scrollPos)
    {
        View.MainStackView view = DataContext as View.MainStackView;
        if (view == null || view.HasAViewExpanded || view.HeaderVisible != Visibility.Visible)
        {
            return 0d;
        }

        // A fixed height is cleared once so the image grid stretches; later calls skip this
        // because Height is then NaN.
        if (!double.IsNaN(headerImageGrid.Height))
        {
            headerImageGrid.VerticalAlignment = VerticalAlignment.Stretch;
            headerImageGrid.Height = double.NaN;
        }

        // Past 200 the header counts as fully scrolled out, and the change notification is raised
        // only when the flag actually flips.
        if (scrollPos > 200d)
        {
            if (!view.HeaderScrolledOut)
            {
                view.HeaderScrolledOut = true;
                view.NotifyPropertyChanged("HeaderScrolledOut");
            }
            return 1d;
        }

        if (view.HeaderScrolledOut)
        {
            view.HeaderScrolledOut = false;
            view.NotifyPropertyChanged("HeaderScrolledOut");
        }
        // Linear ramp from 50 to 190: a scrollPos of 50 or less gives 0, 120 gives (120-50)/140 =
        // 0.5, and 190 to 200 clamps to 1 while the flag stays false.
        return Math.Min(1d, Math.Max(0d, (scrollPos - 50d) / 140d));
    }

    private void HeaderEditToggleButton_Checked(object sender, RoutedEventArgs e)
    {
        View.MainStackView view = DataContext as View.MainStackView;
        view?.startEditingHeaderMetadata();
        // Edit mode is set and announced here so bindings on HeaderInEditMode refresh.
        view.HeaderInEditMode = true;
        view.NotifyPropertyChanged("HeaderInEditMode");
    }

    private void HeaderEditToggleButton_Unchecked(object sender, RoutedEventArgs e)
    {
        View.MainStackView view = DataContext as View.MainStackView;
        view?.commitAndSaveMetadataChanges();
    }

    private void RevertButton_Click(object sender, RoutedEventArgs e)
    {
        View.MainStackView view = DataContext as View.MainStackView;
        view.revertMetadataChanges();
    }

    private void StartEditingTitle()
    {
        View.MainStackView view = DataContext as View.MainStackView;
        if (view == null)
        {
            return;
        }

        // Playlists and other headers use different title boxes; the chosen box is made focusable,
        // focused, and its caret placed after the last character.
        if (view.HeaderIsPlaylist)
        {
            PlaylistTitle.Focusable = true;
            PlaylistTitle.Focus();
            PlaylistTitle.CaretIndex = PlaylistTitle.Text.Length;
        }
        else
        {
            HeaderTitle.Focusable = true;
            HeaderTitle.Focus();
            HeaderTitle.CaretIndex = HeaderTitle.Text.Length;
        }
    }

    private void HeaderCover_DragOver(object sender, DragEventArgs e)
    {
        View.MainStackView view = DataContext as View.MainStackView;
        if (!view.HeaderCanChangeImage)
        {
            e.Effects = DragDropEffects.None;
        }
        else
        {
            // Copy is offered only for file drops and only when the view allows changing the
            // image; Handled stops default handling from resetting Effects.
            e.Effects = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }
        e.Handled = true;
    }

    private void HeaderCover_Drop(object sender, DragEventArgs e)
    {
        View.MainStackView view = DataContext as View.MainStackView;
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only a single dropped file is used; a path that BitmapImage cannot load is caught
            // and leaves the image unchanged.
            if (files.Length == 1)
            {
                BitmapImage image;
                try
                {
                    image = new BitmapImage(new Uri(files[0]));
                }
                catch (Exception)
                {
                    image = null;
                }
                if (image != null)
                {
                    view.changeHeaderImage(image);
                }
            }
        }
    }

    private void ChangeImageButton_Click(object sender, RoutedEventArgs e)
    {
        OpenFileDialog dlg = new OpenFileDialog();
        dlg.Multiselect = false;
        dlg.Filter = CoreResources.MetadataArtworkFileTypes;
        dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        // ShowDialog returns a nullable bool, so only an explicit true (OK) applies the picked
        // file.
        if (dlg.ShowDialog() == true)
        {
            (DataContext as View.MainStackView)?.changeHeaderImage(new BitmapImage(new Uri(dlg.FileName)));
        }
    }

    private void DeleteImageButton_Click(object sender, RoutedEventArgs e)
    {
        (DataContext as View.MainStackView)?.deleteHeaderImage();
    }

    private void Header_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // The modifier test is equality, so Ctrl+Shift+S does not trigger a save; focus is cleared
        // first so no header field stays focused during the commit.
        if (e.Key == Key.S && Keyboard.Modifiers == ModifierKeys.Control)
        {
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), null);
            Keyboard.ClearFocus();
            (DataContext as View.MainStackView)?.commitAndSaveMetadataChanges();
            e.Handled = true;
        }
        else if (e.Key == Key.Escape)
        {
            (DataContext as View.MainStackView)?.revertMetadataChanges();
            e.Handled = true;
        }
    }

    private void ImageGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Any left click on the image grid opens the image popup.
        headerImagePopup.IsOpen = true;
    }
}
