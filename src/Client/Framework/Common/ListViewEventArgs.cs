/*
 * Carries a list of list views as event data; the single-item constructor wraps one view in a new
 * one-element list.
 */
using System.Collections.Generic;

namespace PELDEBEX.Client.Framework.Common
{
    public class ListViewEventArgs<TListView> : System.EventArgs
    {
        public ListViewEventArgs(IList<TListView> listViews)
        {
            ListViews = listViews;
        }

        public ListViewEventArgs(TListView listView) : this(new List<TListView> { listView })
        {
        }

        public IList<TListView> ListViews { get; }
    }

    public enum EventArgType
    {
        ListViewGridDataSource,
        ListViewRowData
    }
}
