/*
 * Holds the base state for one entry in a main stack of item views: index, title, height, and
 * expanded, hidden, alone and inline-text flags, plus a raw pointer to the MainItemController
 * given at construction. The setters only store values, so bound UI refreshes only when a caller
 * passes the property name to NotifyPropertyChanged. Derived views reach the controller through
 * m_controller, and MoreMenuAction builds its command once around moreMenuAction.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Lorrovan.Common;
using Lorrovan.Controller;
using Lorrovan.Controller.Item;

namespace Lorrovan.View
{
    public partial class MainStackItemView : INotifyPropertyChanged
    {
        private ulong mViewIndex;

        public ulong ViewIndex
        {
            get { return mViewIndex; }
            set { mViewIndex = value; }
        }

        private string mViewTitle;

        public string ViewTitle
        {
            get { return mViewTitle; }
            set { mViewTitle = value; }
        }

        private double mViewHeight;

        public double ViewHeight
        {
            get { return mViewHeight; }
            set
            {
                mViewHeight = value;
            }
        }

        /// <summary>
        /// Public delegate field, null until some caller assigns it.
        /// </summary>
        public VoidMainStackDelegate UpdateInlineText;

        private bool mViewHidden = false;

        public bool ViewHidden
        {
            get { return mViewHidden; }
            set
            {
                mViewHidden = value;
            }
        }

        private bool mOtherExpanded = false;

        public bool OtherExpanded
        {
            get { return mOtherExpanded; }
            set
            {
                mOtherExpanded = value;
            }
        }


        private bool mViewExpanded = false;

        public bool ViewExpanded
        {
            get { return mViewExpanded; }
            set
            {
                mViewExpanded = value;
            }
        }

        private bool mInlineExpandable = false;

        public bool InlineExpandable
        {
            get { return mInlineExpandable; }
            set { mInlineExpandable = value; }
        }

        private string mInlineText = null;

        public string InlineText
        {
            get { return mInlineText; }
            set
            {
                mInlineText = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            // The ?. makes this a no-op when nothing has subscribed, e.g. before any binding
            // attaches.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
	    
	    /// <summary>
	    /// Empty hook that derived views override to act before a collapse; the base version does
	    /// nothing.
	    /// </summary>
	    public virtual void prepareToCollapse()
        {}

        public string ItemViewType
        {
            // Uses the runtime type, so a derived view reports its own class name rather than
            // MainStackItemView.
            get { return GetType().Name; }
        }

        /// <summary>
        /// Keeps the controller pointer as given, with no null check; derived classes use it
        /// through m_controller.
        /// </summary>
        unsafe public MainStackItemView(MainItemController* ctrl)
		{
            m_controller = ctrl;
		}

        private bool mWholeContentFits = false;

        public bool WholeContentFits
        {
            get { return mWholeContentFits; }
            set { mWholeContentFits = value; }
        }

        private bool mHideSeeAllButton = false;

        public bool HideSeeAllButton
        {
            get { return mHideSeeAllButton; }
            set { mHideSeeAllButton = value; }
        }

        private bool mViewIsAlone = false;

        public bool ViewIsAlone
        {
            get
            {
                return mViewIsAlone;
            }
            set
            {
                mViewIsAlone = value;
            }
        }

		unsafe protected MainItemController* m_controller;

        protected ICommand moreMenuActionCommand;

        public ICommand MoreMenuAction
        {
            get
            {
                // Created on first read and then reused, so every binding gets the same command
                // instance.
                if (moreMenuActionCommand == null)
                {
                    moreMenuActionCommand =
                        new CommandAction(new Action<object>(moreMenuAction), true);
                }
                return moreMenuActionCommand;
            }
        }
    }
}
