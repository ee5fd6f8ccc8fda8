/*
 * Holds bindable state for two views: popup text, buttons and step progress, and an app's name,
 * version and close flag. Setters raise no notifications, so a caller must set a property and then
 * call OnChanged with that property's name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace Lorrovan
{
    public class ModalPopupDataContext : INotifyPropertyChanged
    {
        public string PopupTitle { get; set; }
        public string PopupText { get; set; }
        public bool HasProgress { get; set; }
        /// <summary>
        /// Both step counts are unsigned, and nothing here keeps CurrentStep within TotalSteps.
        /// </summary>
        public ulong TotalSteps { get; set; }
        public ulong CurrentStep { get; set; }
        public string ProgressText { get; set; }
        public string FirstPopupButton { get; set; }
        public List<string> OtherPopupButtons { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        // ReSharper disable once InconsistentNaming
        public void OnChanged(string propChanged)
        {
            // With no subscribers the null-conditional call is skipped rather than throwing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propChanged));
        }
    }

    public class AppSplashDataContext : INotifyPropertyChanged
    {
        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public bool CanClose { get; set; }        
        public event PropertyChangedEventHandler PropertyChanged;

        // ReSharper disable once InconsistentNaming
        public void OnChanged(string propChanged)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propChanged));
        }
    };
}
