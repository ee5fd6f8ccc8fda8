using System;
using System.Windows;
using System.Windows.Controls;
using Lorrovan.Resources;

using Lorrovan.View;

using Microsoft.Win32;
using System.Diagnostics;

namespace Lorrovan.MainViews.Settings;

/// <summary>
/// Lier para LocalPage.xaml
/// </summary>
public partial class LocalPage : UserControl
{



    public LocalPage()
    {
        this.InitializeComponent();
    }

    void RemoveFolder_Click(object sender, RoutedEventArgs e)
    {
        (this.DataContext as Lorrovan.View.GeneralSettingsView).RemoveFolder((sender as Button).DataContext as SettingsFolderItem);
    }

    // add the directoty to the list and start the analysis
    void AddFolder_Click(object sender, RoutedEventArgs e)
    {
        (this.DataContext as Lorrovan.View.GeneralSettingsView).SelectAndAddFolder();
    }

    void RestartFingerprinting_Click(object sender, RoutedEventArgs e)
    {
        (this.DataContext as Lorrovan.View.GeneralSettingsView).analyzeTracksWithNoMbid();
    }
    
    void Dynamics_Click(object sender, RoutedEventArgs e)
    {
        (this.DataContext as Lorrovan.View.GeneralSettingsView).dynamicsBatchAnalyze();
    }

    void DataBasePathChange_Click(object sender, RoutedEventArgs e)
    {
        (this.DataContext as Lorrovan.View.GeneralSettingsView).SelectAndSetDatabasePath();
    }

    void DataBaseBackup_Click(object sender, RoutedEventArgs e)
    {
        Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
        dialog.Title = CoreResources.SettingsLocalBackupSelectFile;
        dialog.DefaultExt = ".lorrovan_bck"; // Default file extension
        dialog.Filter = CoreResources.SettingsLocalBackupFileType; // Filter files by extension
        dialog.ValidateNames = true;

        // Show open file dialog box
        Nullable<bool> result = dialog.ShowDialog();

        // Process save file dialog box results
        if (result == true)
        {
            (this.DataContext as Lorrovan.View.GeneralSettingsView).localLibraryBackup(dialog.FileName);
        }
    }

    void DataBaseRestore_Click(object sender, RoutedEventArgs e)
    {
        Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();

        dialog.Title = CoreResources.SettingsLocalRestoreSelectFile;
        dialog.DefaultExt = ".lorrovan_bck"; // Default file extension
        dialog.Multiselect = false;
        dialog.Filter = CoreResources.SettingsLocalBackupFileType; // Filter files by extension
        dialog.ValidateNames = true;

        // Show open file dialog box
        Nullable<bool> result = dialog.ShowDialog();

        // Process open file dialog box results
        if (result == true)
        {
            (this.DataContext as Lorrovan.View.GeneralSettingsView).localLibraryRestore(dialog.FileName);
        }
    }
}
