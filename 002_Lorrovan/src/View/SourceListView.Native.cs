/*
 * Passes the source list's user actions to the controller pointer: select, expand, unset shortcut,
 * track drops and accessory clicks. Each call is skipped when there is no controller and keeps the
 * view reachable until it returns.
 */
using System;
using Lorrovan.Data;

namespace Lorrovan.View
{
	public partial class SourceListView
	{
		public unsafe void selectItem(object item)
		{
			var ctrl = m_controller;
			// The item arrives as object, so anything that is not a ClrSourceListItem, null
			// included, is ignored.
			if (ctrl != null && item is ClrSourceListItem)
			{
				ctrl->selectItem((ClrSourceListItem)item);
				GC.KeepAlive(this);
			}
		}

		public unsafe void toggleExpand(ClrSourceListItem item)
		{
			var ctrl = m_controller;
			if (ctrl != null && item != null)
			{
				ctrl->toggleExpand(item);
				GC.KeepAlive(this);
			}
		}

		public unsafe void unsetShortcut(ClrSourceListItem item)
		{
			var ctrl = m_controller;
			if (ctrl != null && item != null)
			{
				ctrl->unsetShortcut(item);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool canDropTracksOnItem(ClrSourceListItem item, string tracksData)
		{
			var ctrl = m_controller;
			// Without a controller no drop is accepted.
			bool result = ctrl != null && ctrl->canDropTracksOnItem(item, tracksData);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe void dropTracksOnItem(ClrSourceListItem item, string tracksData)
		{
			var ctrl = m_controller;
			if (ctrl != null)
			{
				ctrl->dropTracksOnItem(item, tracksData);
				GC.KeepAlive(this);
			}
		}

		public unsafe void accessoryAction(object item)
		{
			var ctrl = m_controller;
			if (ctrl != null && item is ClrSourceListItem)
			{
				ctrl->accessoryAction((ClrSourceListItem)item);
				GC.KeepAlive(this);
			}
		}
	}
}
