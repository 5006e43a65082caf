/*
 * Pages a bindable list for a grid. It wraps an IBindingListView and shows only the rows of the
 * current page through its IList members, while sorting, filtering, searching and indexing pass to
 * the whole wrapped view. Changes on the wrapped view move to the UI thread once a handle exists
 * and pull the current page back into range. They are then raised again as ListChanged for the
 * grid, with its redraw held off, and as ListChangedActual with the view's own arguments. Page
 * numbers start at 1, and Start maps page rows to view rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ControlLibrary
{
    /// <summary>
    /// A paged view over a list: the grid bound to it sees one page of the underlying view's rows
    /// at a time, while filtering and sorting act on the underlying view (DataView). It is a
    /// Control so that changes made on another thread reach the grid on the UI thread.
    /// </summary>
    public class CustomDataView : Control, IBindingListView, ITypedList
    {
        private IBindingListView m_View;
        private int m_RecordsPerPage;
        private int m_CurrentPage = 1;
        private RENBEMEX.Controls.FlexGrid m_Grid;

        /// <summary>Raised to the bound grid when the page's rows change.</summary>
        public event ListChangedEventHandler ListChanged;

        /// <summary>Raised (on the UI thread) when the underlying view changes.</summary>
        public event ListChangedEventHandler ListChangedActual;

        public CustomDataView(System.Data.DataView dataView, int recordsPerPage)
            : this((IBindingListView)dataView, recordsPerPage)
        {
        }

        public CustomDataView(DataTable dataTable, int recordsPerPage)
            : this((IBindingListView)dataTable.DefaultView, recordsPerPage)
        {
        }

        public CustomDataView(IBindingListView list, int recordsPerPage)
        {
            m_View = list;
            // A count of zero or less turns paging off: with int.MaxValue every row falls on page
            // 1, so 250 rows give TotalPages 1.
            m_RecordsPerPage = recordsPerPage > 0 ? recordsPerPage : int.MaxValue;
            m_View.ListChanged += new ListChangedEventHandler(View_ListChanged);
        }

        /// <summary>The whole underlying view (all pages).</summary>
        public IBindingListView DataView
        {
            get { return m_View; }
        }

        public RENBEMEX.Controls.FlexGrid Grid
        {
            set { m_Grid = value; }
        }

        public int CurrentPage
        {
            get { return m_CurrentPage; }
        }

        public int TotalPages
        {
            // Ceiling division: 250 rows at 100 a page give 249 / 100 + 1 = 3 pages, and an empty
            // view gives 0 pages.
            get { return ActualCount == 0 ? 0 : (ActualCount - 1) / m_RecordsPerPage + 1; }
        }

        /// <summary>Rows of the underlying view (after its filter).</summary>
        public int ActualCount
        {
            get { return m_View.Count; }
        }

        /// <summary>Rows on the current page.</summary>
        public int Count
        {
            // The last page may be short. With 250 rows at 100 a page, page 3 has Start 200 and
            // Count min(100, 50) = 50. Math.Max gives 0 for a page past the end.
            get { return (int)Math.Max(0, Math.Min(m_RecordsPerPage, ActualCount - Start)); }
        }

        private long Start
        {
            // Computed as a long so that a page number times int.MaxValue rows per page cannot
            // overflow.
            get { return (long)(m_CurrentPage - 1) * m_RecordsPerPage; }
        }

        public void FirstPage() { GoToPage(1); }
        public void PreviousPage() { GoToPage(m_CurrentPage - 1); }
        public void NextPage() { GoToPage(m_CurrentPage + 1); }
        public void LastPage() { GoToPage(TotalPages); }

        public void GoToPage(int pageNumber)
        {
            // Clamps to 1..TotalPages. On an empty view TotalPages is 0, so Min gives 0 and Max
            // lifts it to 1. A Reset is raised even when the page does not change.
            m_CurrentPage = Math.Max(1, Math.Min(pageNumber, TotalPages));
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>Adds a clause (which carries its own joining word) to the view's filter.</summary>
        public void AppendRowFilter(string filter)
        {
            // The clause is added after a single space, with no joining word of its own, so it
            // must begin with one, as in "AND [Col] = 'x'". An empty filter takes the clause as it
            // is.
            m_View.Filter = string.IsNullOrEmpty(m_View.Filter) ? filter : m_View.Filter + " " + filter;
        }

        /// <summary>Replaces the view's filter.</summary>
        public void RowFilter(string filter)
        {
            m_View.Filter = filter;
        }

        private void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Before the handle exists, the event is handled on the calling thread. After that, a
            // call from another thread runs this method again on the UI thread and waits for it.
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new ListChangedEventHandler(View_ListChanged), sender, e);
                return;
            }
            // A filter or a deletion can shrink the view below the current page, so the page is
            // moved back to the last one, or to 1 when the view is empty, before indices are
            // mapped.
            if (m_CurrentPage > Math.Max(1, TotalPages))
                m_CurrentPage = Math.Max(1, TotalPages);
            // Maps a view index to the page: with Start 200, view row 230 is page row 30. Only an
            // ItemChanged inside the page keeps its index. Adds, deletes, moves and changes on
            // other pages reset the grid, since they can shift the page's rows.
            long index = e.NewIndex - Start;
            if (e.ListChangedType == ListChangedType.ItemChanged && index >= 0 && index < Count)
                OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, (int)index));
            else
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            // Listeners get the wrapped view's arguments, with indices over the whole view, after
            // the grid has been told.
            if (ListChangedActual != null)
                ListChangedActual(this, e);
        }

        private void OnListChanged(ListChangedEventArgs e)
        {
            // Redraw is turned off only if it was on, and is turned back on after the handlers
            // run, so the grid paints once per change. A grid that was already frozen stays
            // frozen.
            bool redraw = m_Grid != null && m_Grid.Grid.Redraw;
            if (redraw)
                m_Grid.Grid.Redraw = false;
            if (ListChanged != null)
                ListChanged(this, e);
            if (redraw)
                m_Grid.Grid.Redraw = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooks from the view so that later changes no longer reach this control.
            if (disposing && m_View != null)
                m_View.ListChanged -= new ListChangedEventHandler(View_ListChanged);
            base.Dispose(disposing);
        }

        #region IList (the current page, read only)

        public object this[int index]
        {
            get
            {
                // Indices are page-relative: index 0 on page 3 of 100-row pages is view row 200.
                if (index < 0 || index >= Count)
                    throw new ArgumentOutOfRangeException("index");
                return m_View[(int)(Start + index)];
            }
            set { throw new NotSupportedException(); }
        }

        public int IndexOf(object value)
        {
            // Items on other pages give -1, just as items not in the view do.
            int viewIndex = m_View.IndexOf(value);
            long index = viewIndex - Start;
            return viewIndex >= 0 && index >= 0 && index < Count ? (int)index : -1;
        }

        bool IList.Contains(object value) { return IndexOf(value) >= 0; }
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
        public void CopyTo(Array array, int index)
        {
            for (int i = 0; i < Count; i++)
                array.SetValue(this[i], index + i);
        }
        public bool IsReadOnly { get { return true; } }
        public bool IsFixedSize { get { return true; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
        int IList.Add(object value) { throw new NotSupportedException(); }
        void IList.Clear() { throw new NotSupportedException(); }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { throw new NotSupportedException(); }
        void IList.RemoveAt(int index) { throw new NotSupportedException(); }

        #endregion

        #region IBindingList / IBindingListView (sorting, searching and filtering act on the whole view)

        /// <summary>
        /// The page is read only. Nothing can be added, edited or removed through it, and the IList
        /// changers throw NotSupportedException.
        /// </summary>
        public bool AllowNew { get { return false; } }
        public bool AllowEdit { get { return false; } }
        public bool AllowRemove { get { return false; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return m_View.SupportsSearching; } }
        public bool SupportsSorting { get { return m_View.SupportsSorting; } }
        public bool IsSorted { get { return m_View.IsSorted; } }
        public PropertyDescriptor SortProperty { get { return m_View.SortProperty; } }
        public ListSortDirection SortDirection { get { return m_View.SortDirection; } }
        public object AddNew() { throw new NotSupportedException(); }
        public void AddIndex(PropertyDescriptor property) { m_View.AddIndex(property); }
        public void RemoveIndex(PropertyDescriptor property) { m_View.RemoveIndex(property); }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { m_View.ApplySort(property, direction); }
        public void ApplySort(ListSortDescriptionCollection sorts) { m_View.ApplySort(sorts); }
        public void RemoveSort() { m_View.RemoveSort(); }
        public int Find(PropertyDescriptor property, object key)
        {
            // The view searches every page. A hit on another page gives -1, and so does a miss,
            // since -1 minus Start is negative.
            long index = m_View.Find(property, key) - Start;
            return index >= 0 && index < Count ? (int)index : -1;
        }
        public string Filter
        {
            get { return m_View.Filter; }
            // On a DataView, a new filter raises ListChanged, which brings the current page back
            // into range through View_ListChanged.
            set { m_View.Filter = value; }
        }
        public void RemoveFilter() { m_View.RemoveFilter(); }
        public ListSortDescriptionCollection SortDescriptions { get { return m_View.SortDescriptions; } }
        public bool SupportsAdvancedSorting { get { return m_View.SupportsAdvancedSorting; } }
        public bool SupportsFiltering { get { return m_View.SupportsFiltering; } }

        #endregion

        #region ITypedList

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            // Columns come from the wrapped view, so the grid's columns follow the whole view
            // rather than the rows on the page.
            return ListBindingHelper.GetListItemProperties(m_View, listAccessors);
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return string.Empty;
        }

        #endregion
    }
}
