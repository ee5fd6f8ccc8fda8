/*
 * Holds the item view's "more" menu and passes a chosen entry to the controller's moreMenuAction
 * callback.
 */
using System;
using System.Collections.Generic;

namespace Lorrovan.View
{
    public partial class MainStackItemView
    {
        private IEnumerable<MenuElement> mMoreMenu = null;

        public IEnumerable<MenuElement> MoreMenu
        {
            get { return mMoreMenu; }
            set { mMoreMenu = value; }
        }

        public unsafe void moreMenuAction(object menuElement)
        {
            var ctrl = m_controller;
            // The callback pointer may itself be null, so a controller without one ignores menu
            // choices.
            if (ctrl != null && ctrl->moreMenuAction != null)
            {
                ctrl->moreMenuAction(ctrl, menuElement);
                GC.KeepAlive(this);
            }
        }
    }
}
