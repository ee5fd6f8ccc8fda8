/*
 * Gives the stack view its toolbar state, which is the "more" menu and the metadata, rules, sort
 * and filter panels, and passes toolbar and header actions on to the controller. Each action reads
 * m_controller once into a local. It does nothing when that is null and keeps the view reachable
 * until the call returns. ToolbarSearchSource carries one search source's id, title and on/off
 * state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace Lorrovan.View
{
	public partial class MainStackView
	{
		IEnumerable<MenuElement> m_ToolbarMoreMenu = null;

		// The metadata panel the toolbar shows (a MetadataView), null when it is closed.
		public MetadataView MetadataEditor { get; set; }

		// The rules, sort and filters editors the toolbar shows, null when closed.
		public RulesEditorView RulesEditor { get; set; }
		public SortEditorView SortEditor { get; set; }
		public FiltersEditorView FiltersEditor { get; set; }

		public IEnumerable<MenuElement> ToolbarMoreMenu
		{
			get
			{
				return m_ToolbarMoreMenu;
			}
			set
			{
				m_ToolbarMoreMenu = value;
			}
		}

		public bool isSettings()
		{
			// Only the view at index 0 decides. A null or empty stack means the view is not
			// settings.
			return m_StackViews != null && m_StackViews.Count > 0 && m_StackViews[0].ItemViewType == "GeneralSettingsView";
		}

		public unsafe void seeAllClicked(MainStackItemView view)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				// The controller gets the clicked view's index in the stack, not the view object.
				ctrl->seeAllClicked(view.ViewIndex);
				GC.KeepAlive(this);
			}
		}

		public unsafe void toolbarMoreMenuAction(object menuElement)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				ctrl->toolbarMoreMenuAction(menuElement);
				GC.KeepAlive(this);
			}
		}

		public unsafe void changeHeaderImage(BitmapImage image)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				ctrl->changeHeaderImage(image);
				GC.KeepAlive(this);
			}
		}

		public unsafe void deleteHeaderImage()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				ctrl->deleteHeaderImage();
				GC.KeepAlive(this);
			}
		}

		public unsafe void playFromStreaming()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				ctrl->playFromStreaming();
				GC.KeepAlive(this);
			}
		}

		public unsafe void revertMetadataChanges()
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				ctrl->revertMetadataChanges();
				GC.KeepAlive(this);
			}
		}
	}

	// A search source the search page's toolbar can switch on or off.
	public class ToolbarSearchSource
	{
		/// <summary>
		/// The id identifies the source to the search code, and the title is the text shown for it.
		/// </summary>
		uint m_SourceId;
		string m_Title;
		bool m_IsActive;

		public uint SourceId
		{
			get
			{
				return m_SourceId;
			}
			set
			{
				m_SourceId = value;
			}
		}
		public string Title
		{
			get
			{
				return m_Title;
			}
			set
			{
				m_Title = value;
			}
		}
		public bool IsActive
		{
			get
			{
				return m_IsActive;
			}
			set
			{
				m_IsActive = value;
			}
		}
	}
}
