/*
 * Holds progress bar state for binding: percent done, task name, visibility and an indeterminate
 * flag. Setters only store values, so callers call NotifyPropertyChanged for the UI to update.
 */
using System.ComponentModel;
using System.Windows;
using Lorrovan.Common;

namespace Lorrovan.View
{
	public class ProgressMonitorView : INotifyPropertyChanged
	{
	    /// <summary>
	    /// No range is enforced; any double is stored as given.
	    /// </summary>
	    private double mProgressPercent;
        public double ProgressPercent 
        { 
            get { return mProgressPercent; }
            set 
            { 
                mProgressPercent = value; 
            }
        }

        private string mProgressName;
        public string ProgressName 
        { 
            get { return mProgressName; }
            set 
            { 
                mProgressName = value; 
            }
        }

        /// <summary>
        /// Starts Collapsed, so the progress display is hidden until a caller makes it Visible.
        /// </summary>
        private Visibility mProgressVisible = Visibility.Collapsed;
        public Visibility ProgressVisible
        { 
            get { return mProgressVisible; }
            set 
            { 
                mProgressVisible = value; 
            }
        }

        private bool mProgressIndeterminate;
        public bool ProgressIndeterminate
        { 
            get { return mProgressIndeterminate; }
            set 
            { 
                mProgressIndeterminate = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            // A no-op when there are no subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
	}
}
