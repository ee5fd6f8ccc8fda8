/*
 * Adds track navigation, save, revert and open-in-explorer commands to the metadata editor for a
 * single track, and forwards each one to a MetadataTrackController through its own pointer. That
 * pointer is separate from the base class's controller field and starts null. While it is null the
 * navigation flags read false and navigation calls do nothing. Each command is created on first
 * read and reused afterwards. The remaining properties only hold values for binding and raise no
 * change notifications.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Lorrovan.Common;
using Lorrovan.Controller.Editor;
using System.Collections.ObjectModel;

namespace Lorrovan.View
{
	public partial class MetadataTrackView : MetadataView
	{
        /// <summary>
        /// Hides MetadataView.close() rather than overriding it: this clears only the
        /// track-controller pointer, so the base controller field stays set unless the base close()
        /// is also called.
        /// </summary>
        unsafe public void close()
        {
            m_controller = null;
        }

        unsafe public void ClosePanel()
        {
            // Skipped once close() has cleared the pointer, so closing the panel after close() has
            // no effect.
            if (m_controller != null)
            {
                m_controller->close();
            }
        }

        unsafe public bool CanPrevItem
        {
            get
            {
                // A cleared controller means no previous track is offered.
                if (m_controller == null)
                {
                    return false;
                }
                else
                {
                    return m_controller->canPrevTrack();
                }
            }
        }

        unsafe public bool CanNextItem
        {
            get
            {
                if (m_controller == null)
                {
                    return false;
                }
                else
                {
                    return m_controller->canNextTrack();
                }
            }
        }

        private ICommand goToPrevCommand;

        public ICommand GoToPrevItem
        {
            get
            {
                // Built once on first read; the next, save, revert and open-in-explorer commands
                // below follow the same pattern.
                if (goToPrevCommand == null)
                {
                    goToPrevCommand = new CommandHandler(new Action(goToPrevItem), true);
                }
                return goToPrevCommand;
            }
        }

        private ICommand goToNextCommand;

        public ICommand GoToNextItem
        {
            get
            {
                if (goToNextCommand == null)
                {
                    goToNextCommand = new CommandHandler(new Action(goToNextItem), true);
                }
                return goToNextCommand;
            }
        }

        private ICommand saveCommand;

        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    saveCommand = new CommandHandler(new Action(save), true);
                }
                return saveCommand;
            }
        }

        private ICommand revertCommand;

        public ICommand RevertCommand
        {
            get
            {
                if (revertCommand == null)
                {
                    revertCommand = new CommandHandler(new Action(revert), true);
                }
                return revertCommand;
            }
        }

        private ICommand openInExplorerCommand;

        public ICommand OpenInExplorer
        {
            get
            {
                if (openInExplorerCommand == null)
                {
                    openInExplorerCommand = new CommandHandler(new Action(openInExplorer), true);
                }
                return openInExplorerCommand;
            }
        }

        private string mComputeRgButtonTitle = null;

        public string ComputeRgButtonTitle
        {
            get { return mComputeRgButtonTitle; }
            set { mComputeRgButtonTitle = value; }
        }

        private bool mComputeRgButtonEnabled = false; 

        public bool ComputeRgButtonEnabled
        {
            get { return mComputeRgButtonEnabled; }
            set { mComputeRgButtonEnabled = value; }
        }

        /// <summary>
        /// Null until a caller assigns a collection.
        /// </summary>
        private Collection<MetadataValue> mTrackArtists = null;

        public Collection<MetadataValue> TrackArtists
        {
            get { return mTrackArtists; }
            set { mTrackArtists = value; }
        }

        unsafe private void goToPrevItem()
        {
            // Ignores the request once the controller pointer is cleared.
            if (m_controller != null)
            {
                m_controller->goToPrevTrack();
            }
        }

        unsafe private void goToNextItem()
        {
            if (m_controller != null)
            {
                m_controller->goToNextTrack();
            }
        }

        /// <summary>
        /// Starts null and is cleared again by close(); every member that dereferences it checks
        /// for null first.
        /// </summary>
        unsafe private MetadataTrackController* m_controller = null;
	}
}
