/*
 * Holds the source list's item collections and settings state for binding, and passes actions to a
 * native source list controller through Module1. Setters only store values, and
 * NotifyPropertyChanged announces them. close() clears the controller pointer, after which
 * showSettings does nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Lorrovan.Data;

namespace Lorrovan.View
{
	public partial class SourceListView : INotifyPropertyChanged
	{
		public enum RootType
		{
			favorites, playlists, radios, podcasts, streaming, localLibrary
		}

		Collection<ClrSourceListItem> m_items;
		Collection<ClrSourceListItem> m_segmentedControlItems;
		/// <summary>
		/// Public field, so changing it raises no change notification.
		/// </summary>
		public bool isReloading;

		public Collection<ClrSourceListItem> items
		{
			get
			{
				return m_items;
			}
			set
			{
				m_items = value;
			}
		}

		public Collection<ClrSourceListItem> segmentedControlItems
		{
			get
			{
				return m_segmentedControlItems;
			}
			set
			{
				m_segmentedControlItems = value;
			}
		}
		
		public virtual event PropertyChangedEventHandler PropertyChanged;

		public unsafe SourceListView(Controller.SourceList.SourceListController* ctrl)
		{
			m_controller = ctrl;
		}
		
		public unsafe void close()
		{
			m_controller = null;
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			PropertyChangedEventHandler? handler = PropertyChanged;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		public void NotifyPropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		// observer

		unsafe Controller.SourceList.SourceListController* m_controller;

		ICommand accessoryActionCmd;

		/// <summary>
		/// Created on first read and then cached, so every read returns the same command object,
		/// which wraps accessoryAction.
		/// </summary>
		public ICommand AccessoryAction
		{
			get
			{
				if (accessoryActionCmd == null)
					accessoryActionCmd = new CommandAction(accessoryAction, true);
				return accessoryActionCmd;
			}
		}

		bool m_settingsShown = false;
		public bool SettingsShown
		{
			get
			{
				return m_settingsShown;
			}
			set
			{
				m_settingsShown = value;
			}
		}

		/// <summary>
		/// Reads the pointer once and returns without calling anything after close(). SettingsShown
		/// is not changed here.
		/// </summary>
		public unsafe void showSettings()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				Module1.showSettings(ctrl);
				GC.KeepAlive(this);
			}
		}
	}
}
