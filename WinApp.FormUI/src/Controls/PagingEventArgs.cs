/*
 * Carries the page index chosen in a paging action to the event's handlers.
 */
using System;

namespace WinApp.FormUI.Controls
{
    public class PagingEventArgs : EventArgs
    {
        public int PageIndex { get; private set; }
        public PagingEventArgs(int pageindex)
        {
            this.PageIndex = pageindex;
        }
    }
}
