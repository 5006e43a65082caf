#region USING

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Collections;
using System.Collections.Generic;
 
#endregion

namespace ControlLibrary
{
    public partial class GridControl : UserControlBase
    {

        #region Member Variables

        /// <summary>
        /// The m_ column name for defaultsort
        /// </summary>
        private string m_ColumnNameForDefaultsort = string.Empty;

        /// <summary>
        /// The m_ default sort flag
        /// </summary>
        private SortFlags m_DefaultSortFlag = SortFlags.Descending;

        /// <summary>
        /// The m_ eligible for default sort
        /// </summary>
        private bool m_EligibleForDefaultSort = true;

        /// <summary>
        /// The m_ number of rows per page
        /// </summary>
        private int m_NumberOfRowsPerPage = 50;
     
        /// <summary>
        /// The m_ row filter stack
        /// </summary>
        private Stack<FilterByItem> m_RowFilterStack = new Stack<FilterByItem>();

        /// <summary>
        /// The OM s_ time stamp text align
        /// </summary>
        public TextAlignEnum OMSTimeStampTextAlign = TextAlignEnum.RightCenter;

        /// <summary>
        /// The m_ sort flag
        /// </summary>
        private SortFlags m_SortFlag = SortFlags.Ascending;

        /// <summary>
        /// The m_ initial file name
        /// </summary>
        private string m_InitialFileName = string.Empty;
        #endregion

       
        #region Properties

        /// <summary>
        /// Gets or sets the flex data grid.
        /// </summary>
        /// <value>The flex data grid.</value>
        [Browsable(true)]
        public RENBEMEX.Controls.FlexGrid FlexDataGrid
        {
            get { return flexDataGrid; }
            set { flexDataGrid = value; }
        }

        /// <summary>
        /// Gets or sets the default sort flag.
        /// </summary>
        /// <value>
        /// The default sort flag.
        /// </value>
        public SortFlags DefaultSortFlag
        {
            get { return m_DefaultSortFlag; }
            set { m_DefaultSortFlag = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [eligible for default sort].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [eligible for default sort]; otherwise, <c>false</c>.
        /// </value>
        public bool EligibleForDefaultSort 
        {
            get{return m_EligibleForDefaultSort;}
            set { m_EligibleForDefaultSort = value; }
        }

        /// <summary>
        /// Occurs when [grid changed].
        /// </summary>
        public event EventHandler GridChanged;

        /// <summary>
        /// Gets the column name for defaultsort.
        /// </summary>
        /// <value>The column name for defaultsort.</value>
        public string ColumnNameForDefaultsort
        {
            get { return m_ColumnNameForDefaultsort; }
            set { m_ColumnNameForDefaultsort = value; }
        }

        #endregion

        #region constructor

        ///<summary>
        /// constructor
        ///</summary> 
        public GridControl()
        {
            InitializeComponent();
            ContextMenuStrip = contextMenuStrip1;
            ContextMenuStrip.Opening += new CancelEventHandler(ContextMenuStrip_Opening);
            // These items start hidden. The Opening handler sets only their Enabled state, never
            // Visible, so they stay hidden unless a caller shows them.
            tsmiBySelection.Visible = false;
            tsmiExcludingSelection.Visible = false;
            tsmiSortBySelection.Visible = false;
            tsmiRemove.Visible = false;
        }        


        #endregion

        #region public methods

        /// <summary>
        /// Clears the row stack.
        /// </summary>
        public void ClearRowStack()
        {
            m_RowFilterStack.Clear();
        }

        #endregion

        #region contextmenu manipulations..

        /// <summary>
        /// Determines whether [is valid selection].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is valid selection]; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidSelection()
        {
            // Row 0 is the header, so r1 must be at least 1. Rows without a DataSource, such as
            // group header rows, cannot supply a value to filter or sort by.
            bool Valid = flexDataGrid.Grid.Selection.r1 > 0 && flexDataGrid.Grid.Selection.c1 >= 0 && flexDataGrid.Grid.Rows[flexDataGrid.Grid.Selection.r1].DataSource != null;
            return Valid;
        }
        
   
        /// <summary>
        /// Handles the Opening event of the ContextMenuStrip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The menu is suppressed while a column is being dragged.
            if (flexDataGrid.Dragger.Visible)
            {
                e.Cancel = true;
                return;
            }
            tsmiCopyToClipboard.Enabled = false;

            if ((sender as ContextMenuStrip).SourceControl is GridControl)
            {
                 
                if (flexDataGrid.Grid.Focused)
                {
                    if (flexDataGrid.Grid.Rows.Count > flexDataGrid.Grid.Rows.Fixed)
                    {
                        tsmiToggleGrids.Enabled = true;
                        tsmiCopyToClipboard.Enabled = true;
                    }
                    else
                    {
                        tsmiToggleGrids.Enabled = false;
                        tsmiCopyToClipboard.Enabled = false;
                    }

                    if (ValidSelection())
                    {
                        tsmiBySelection.Enabled = true;
                        tsmiExcludingSelection.Enabled = true;
                        tsmiSortBySelection.Enabled = true;
                    }
                    else
                    {
                        tsmiBySelection.Enabled = false;
                        tsmiExcludingSelection.Enabled = false;
                        tsmiSortBySelection.Enabled = false;
                    }
                }
                else
                {
                    tsmiBySelection.Enabled = false;
                    tsmiExcludingSelection.Enabled = false;
                    tsmiSortBySelection.Enabled = false;
                    tsmiRemove.Enabled = false;

                    tsmiCopyToClipboard.Enabled = false;
                }
            }
            else
            {
                tsmiBySelection.Enabled = false;
                tsmiExcludingSelection.Enabled = false;
                tsmiSortBySelection.Enabled = false;
                tsmiRemove.Enabled = false;
            }
            #region determine default column and default sortflag..
            string m_DefaultColName = m_ColumnNameForDefaultsort;
            // Descending is assumed when the view has no sort property. A view with no sort
            // therefore counts as matching a default of descending.
            SortFlags m_CurrentSortFlag = SortFlags.Descending;

            if (flexDataGrid.Grid.DataSource is CustomDataView)
            {
                if ((flexDataGrid.Grid.DataSource as CustomDataView).DataView != null)
                {
                    if ((flexDataGrid.Grid.DataSource as CustomDataView).DataView.SortProperty != null)
                    {
                        m_DefaultColName = (flexDataGrid.Grid.DataSource as CustomDataView).DataView.SortProperty.DisplayName;
                        if ((flexDataGrid.Grid.DataSource as CustomDataView).DataView.SortDirection == ListSortDirection.Ascending)
                            m_CurrentSortFlag = SortFlags.Ascending;
                    }
                }

            }
            #endregion
            // Remove is offered when at least one filter is stacked, or the current sort differs
            // from the configured default in column or direction. For example, with default "Time"
            // descending and the view sorted by "Time" ascending, Remove stays enabled.
            if ((m_RowFilterStack.Count > 0 || m_DefaultColName != m_ColumnNameForDefaultsort || m_CurrentSortFlag != m_DefaultSortFlag))
                tsmiRemove.Enabled = true;
            else
                tsmiRemove.Enabled = false;
            // Sorting by selection is disabled while grouping is active, since sorting the grid
            // would reorder rows across groups. This check runs last, so it overrides the earlier
            // enablement for that item.
            if (this.FlexDataGrid.Groups != null)
            {
                if (this.FlexDataGrid.Groups.Count > 0)
                    tsmiSortBySelection.Enabled = false;
                else
                    tsmiSortBySelection.Enabled = true;
            }
            else
                tsmiSortBySelection.Enabled = true;

            
        }
        #endregion

        #region properties

        /// <summary>
        /// Gets the row filter stack count.
        /// </summary>
        /// <value>The row filter stack count.</value>
        public int RowFilterStackCount
        {
            get { return m_RowFilterStack.Count; }
        }

        /// <summary>
        /// Gets or sets the value format.
        /// </summary>
        /// <value>The value format.</value>
        [Browsable(true)]
        public ValueFormat ValueFormat
        {
            get { return m_ValueFormat; }
            set
            {
                m_ValueFormat = value;
                // The format string is the profile name followed directly by the format name. The
                // static OMSValue.Format is then taken from GridControlConfiguration, not from
                // this instance.
                SetFormat(typeof(DataTypes.OMSValue), ValueProfile.ToString() + ValueFormat.ToString());
                // OMSValue.Format is static, so setting it affects every grid in the process.
                DataTypes.OMSValue.Format = GridControlConfiguration.ValueProfile.ToString() + GridControlConfiguration.ValueFormat.ToString();

            }
        }

        /// <summary>
        /// Gets or sets the value profile.
        /// </summary>
        /// <value>The value profile.</value>
        [Browsable(true)]
        public ValueProfile ValueProfile
        {
            get { return m_ValueProfile; }
            set 
            {
                m_ValueProfile = value;
                SetFormat(typeof(DataTypes.OMSValue), ValueProfile.ToString() + ValueFormat.ToString());
                DataTypes.OMSValue.Format = GridControlConfiguration.ValueProfile.ToString() + GridControlConfiguration.ValueFormat.ToString();

            }
        }

        /// <summary>
        /// Gets or sets the number of rows per page.
        /// </summary>
        /// <value>The number of rows per page.</value>
        [Browsable(true)]
        public int NumberOfRowsPerPage
        {
            get { return m_NumberOfRowsPerPage; }
            set { m_NumberOfRowsPerPage = value; }
        }

        /// <summary>
        /// Gets or sets the time format.
        /// </summary>
        /// <value>The time format.</value>
        [Browsable(true)]
        public DateFormat TimeFormat
        {
            get { return m_TimeFormat; }
            set
            {
                m_TimeFormat = value;
                // OMSTimeStampWrapper.TimeFormat is static and shared by all grids. It is set
                // before SetFormat, so cells reformatted by that call use the new pattern.
                DataTypes.OMSTimeStampWrapper.TimeFormat = TimeFormat.ToString();
                SetFormat(typeof(DataTypes.OMSTimeStampWrapper), TimeFormat.ToString());

            }
        }

        /// <summary>
        /// Gets or sets the refresh interval.
        /// </summary>
        /// <value>The refresh interval.</value>
        public int RefreshInterval
        {
            get { return m_RefreshInterval; }
            set
            {
                m_RefreshInterval = value;
                SetRefreshInterval();
            }
        }

        /// <summary>
        /// Sets the refresh interval.
        /// </summary>
        public void SetRefreshInterval()
        {
            // Only auto-refreshable views take an interval. For any other source, the value is
            // stored and applied on the next DataSource assignment.
            if (flexDataGrid.DataSource != null && flexDataGrid.DataSource is CustomDataView)
            {
                if (((flexDataGrid.DataSource as CustomDataView).DataView) is Common.IAutoRefreshable)
                {
                    ((flexDataGrid.DataSource as CustomDataView).DataView as Common.IAutoRefreshable).RefreshInterval = m_RefreshInterval;
                }
            }
        }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        public object DataSource
        {
            get { return flexDataGrid.DataSource; }
            set
            {

                // DataView, DataTable and IBindingListView are each wrapped in a CustomDataView
                // paged by GridControlConfiguration.RecordsPerPage, not by NumberOfRowsPerPage.
                if (value is DataView)
                {
                    m_DataView = new CustomDataView((DataView)value, GridControlConfiguration.RecordsPerPage);
                }
                else if (value is DataTable)
                {
                    m_DataView = new CustomDataView((DataTable)value, GridControlConfiguration.RecordsPerPage);
                }
                else if (value is IBindingListView)
                {
                    // Only this branch detaches the old view's handler before replacing it. Every
                    // call to SetDataSource attaches a new one.
                    if (m_DataView != null)
                    m_DataView.ListChangedActual -= new ListChangedEventHandler(m_DataView_ListChanged);
                    m_DataView = new CustomDataView((IBindingListView)value, GridControlConfiguration.RecordsPerPage);
                  
                }
                // A value of any other type leaves m_DataView as it was, and that previous view is
                // bound again. A null value changes nothing.
                if (value != null)
                {
                    SetDataSource(m_DataView, null);

                    // The view raises events through Invoke, so it needs a window handle. The
                    // handle is created before sorting or refreshing can raise ListChanged.
                    if (!m_DataView.IsHandleCreated)
                        m_DataView.CreateControl();
                    // The default sort is applied only when enabled and a column name is
                    // configured. An empty name leaves the data in source order.
                    if (m_EligibleForDefaultSort)
                    {
                        if (m_ColumnNameForDefaultsort != string.Empty)
                            Sort(m_ColumnNameForDefaultsort, m_DefaultSortFlag);
                    }
                    SetRefreshInterval();
                }
            }

        }

        #endregion

        #region DataSource Sets
        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="dataview">The dataview.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SetDataSource(object dataview, EventArgs e)
        {
            // May be called off the UI thread. Invoke re-enters with the same arguments, and the
            // caller blocks until binding finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(SetDataSource), dataview, e);
                return;
            }
            m_DataView.ListChangedActual += new ListChangedEventHandler(m_DataView_ListChanged);

            // Redraw and AutoResize are switched off during binding and the column-alignment pass
            // so that the grid does not repaint or re-measure once per column. AutoResize is
            // restored at the end to the caller's setting.
            flexDataGrid.Grid.Redraw = false;
            bool StoreAutoResize = flexDataGrid.Grid.AutoResize;
            flexDataGrid.Grid.AutoResize = false;
            flexDataGrid.DataSource = m_DataView;
            ColumnCollection cols = flexDataGrid.Grid.Cols;
            for (int i = 0; i < cols.Count; i++)
            {
                Type type = cols[i].DataType;
                // Numeric, time and identifier types share the OMSTimeStampTextAlign setting,
                // right-center by default. All other columns are forced to left-center.
                if (type == typeof(DataTypes.OMSTimeStampWrapper) || type == typeof(DataTypes.OMSTimeStamp) ||
                    type == typeof(DataTypes.OMSPrice) || type == typeof(DataTypes.OMSValue) ||
                    type == typeof(DataTypes.OMSOrderNumber) || type == typeof(DataTypes.OMSTradeNumber) || type == typeof(DataTypes.OMSLogonCount) || type == typeof(DataTypes.OMSQuantity) || type == typeof(DataTypes.OMSPriceValue))
                {
                    // The column's TextAlign and its Style are both set, so data cells and styled
                    // cells align the same way.
                    flexDataGrid.Grid.Cols[i].TextAlign = OMSTimeStampTextAlign;
                    flexDataGrid.Grid.Cols[i].Style.TextAlign = OMSTimeStampTextAlign;
                    continue;
                }
                flexDataGrid.Grid.Cols[i].TextAlign = TextAlignEnum.LeftCenter;
                flexDataGrid.Grid.Cols[i].Style.TextAlign = TextAlignEnum.LeftCenter;
            }

            // The view is given the grid and the navigator before paging. GoToPage(1) then fills
            // the first page through them.
            m_DataView.Grid = flexDataGrid;
            pgNavigator.NavigatorSource = m_DataView;

            pgNavigator.GoToPage(1);
            flexDataGrid.Grid.Redraw = true;
            // More than one row means at least one row besides the header. The first row backed by
            // data is selected so that the menu's selection checks work straight away.
            if (flexDataGrid.Grid.Rows.Count > 1)
            {
                for (int i = 0; i < flexDataGrid.Grid.Rows.Count; i++)
                {
                    if (flexDataGrid.Grid.Rows[i].DataSource != null)
                    {
                        flexDataGrid.Grid.Select(i, 0);
                        break;
                    }
                }
            }
            flexDataGrid.Grid.AutoResize = StoreAutoResize;
           
        }

        #endregion

        #region Data View
        /// <summary>
        /// Handles the ListChanged event of the m_DataView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
        void m_DataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            // ListChangedActual can be raised from a worker thread. The navigator is refreshed on
            // the UI thread so page counts stay current.
            if (this.InvokeRequired)
            {
                this.Invoke(new ListChangedEventHandler(m_DataView_ListChanged), sender, e);
                return;
            }
            pgNavigator.Refresh();
        }

        #endregion

        #region contextmenus events..

        /// <summary>
        /// Gets the type of the selection.
        /// </summary>
        /// <value>The type of the selection.</value>
        public string SelectionTypeString
        {
            // Throws InvalidOperationException when no filter is stacked. Check
            // RowFilterStackCount first.
            get { return m_RowFilterStack.Peek().FilterTypeString; }
        }

        /// <summary>
        /// Handles the Click event of the tsmiBySelection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiBySelection_Click(object sender, EventArgs e)
        {
            m_SelectionString = "Filter By Selection Applied";
            Filter(" = ");
        }
   
        /// <summary>
        /// Handles the Click event of the tsmiCopyToClipboard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiCopyToClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                flexDataGrid.CopyContentsToClipBoard();
            }
            catch { }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Handles the Click event of the tsmiExcludingSelection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiExcludingSelection_Click(object sender, EventArgs e)
        {
            m_SelectionString = "Filter Excluding Selection Applied";
            Filter(" <> ");
        }
        /// <summary>
        /// Removes the filter.
        /// </summary>
        public void RemoveFilter()
        { 
        }
        #endregion
        #region Filter and Sort handling

        /// <summary>
        /// Filters the specified filter type.
        /// </summary>
        /// <param name="filterType">Type of the filter.</param>
        private void Filter(string filterType)
        {
            if (flexDataGrid.Grid.Selection.r1 >= 0)
            {
                int row = flexDataGrid.Grid.Selection.r1;
                int col = flexDataGrid.Grid.Selection.c1;
                string filter = string.Empty;
                // An existing filter needs a joining prefix before the new clause. The prefix is
                // part of the pushed string, so it is removed together with the clause.
                if (m_DataView.DataView.Filter != string.Empty)
                {
                    filter = "AND ";
                }
                Column column = flexDataGrid.Grid.Cols[col];
                object value_ = flexDataGrid.Grid.Selection.Data;
                string valueString = string.Empty;
                if(value_ != null)
                    valueString = value_.ToString();
                // FilterHelper supplies a format string per column type. Placeholder {0} receives
                // the operator (" = " or " <> ") and {1} receives the cell text.
                filter += string.Format(FilterHelper.GetFilterString(column.Name,column.DataType), filterType, valueString);
                m_DataView.AppendRowFilter(filter);
                m_RowFilterStack.Push(new FilterByItem(filter, m_SelectionString));
                // After filtering, the row count can drop below the current page. Going back to
                // the first page keeps the page index valid.
                ResetPage();
                flexDataGrid_Grid_AfterDataRefresh(null, null);
                
                // Selecting row 0 (a fixed row) with column -1 clears the data-cell selection, so
                // the menu's ValidSelection fails until the user picks a new cell.
                flexDataGrid.Grid.Select(0, -1);
            }
        }
        
        private void tsmiSortBySelection_Click(object sender, EventArgs e)
        {
            Sort(flexDataGrid.Grid.Col);
        }
        
        /// <summary>
        /// Handles the Click event of the tsmiRemove control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsmiRemove_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(tsmiRemove_Click), sender, e);
                return;
            }
            if (m_RowFilterStack.Count > 0)
            {
                // Undo is last-in, first-out: only the most recent clause is removed. Removal is
                // plain text replacement, so if the same clause text occurs earlier in the filter,
                // the first occurrence is the one removed.
                m_DataView.RowFilter(m_DataView.DataView.Filter.Replace(m_RowFilterStack.Pop().FilterString, string.Empty));
                flexDataGrid_Grid_AfterDataRefresh(null, null);
            }
            #region determine default column and default sortflag..
            string m_DefaultColName = m_ColumnNameForDefaultsort;
            if (flexDataGrid.Grid.DataSource is CustomDataView)
            {
                if ((flexDataGrid.Grid.DataSource as CustomDataView).DataView != null)
                {
                    if ((flexDataGrid.Grid.DataSource as CustomDataView).DataView.SortProperty!=null)
                    m_DefaultColName =  (flexDataGrid.Grid.DataSource as CustomDataView).DataView.SortProperty.DisplayName;
                }

            }
            #endregion
            // Both branches reapply the default column and direction, so choosing Remove always
            // restores the default sort as well as popping one filter.
            if (m_DefaultColName != m_ColumnNameForDefaultsort)
            {
                Sort(m_ColumnNameForDefaultsort, m_DefaultSortFlag);
            }
                else
                Sort(m_ColumnNameForDefaultsort, m_DefaultSortFlag);
            
            flexDataGrid.SetDragDropColumn();
            flexDataGrid.UpdateGroups();   

        }

        /// <summary>
        /// Handles the Load event of the GridControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void GridControl_Load(object sender, EventArgs e)
        {
            // The paging panel is collapsed at load. Paging still runs through pgNavigator, which
            // stays attached to the view.
            panelBottom.Height = 0;
            panelBottom.Visible = false;
            flexDataGrid.SizeMode = PictureBoxSizeMode.AutoSize;
           flexDataGrid.Grid.FontChanged += new EventHandler(Grid_FontChanged);
            // Every navigator button funnels into one handler, which rebuilds the view for the new
            // page.
            pgNavigator.OnNextClick += new EventHandler(pgNavigator_ButtonClick);
            pgNavigator.OnPreviousClick += new EventHandler(pgNavigator_ButtonClick);
            pgNavigator.OnFirstClick += new EventHandler(pgNavigator_ButtonClick);
            pgNavigator.OnLastClick += new EventHandler(pgNavigator_ButtonClick);
            pgNavigator.OnGotoPage += new EventHandler(pgNavigator_ButtonClick);
            flexDataGrid.Grid.MouseDown += new MouseEventHandler(flexDataGrid_MouseClick);
            // Grid lines are forced on only at run time, so the designer keeps its own setting.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                flexDataGrid.DefaultTableStyle.HideGridLine = false;
            tsmiToggleGrids.ShortcutKeys = Keys.Control | Keys.G;
            m_TickedImage = (Bitmap)Common.ResourceProvider.Instance.IconStore["apply.ico"];
            
        }

        /// <summary>
        /// Handles the FontChanged event of the Grid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void Grid_FontChanged(object sender, EventArgs e)
        {
            // Nothing is done on the UI thread. Off the UI thread, the event is only re-raised
            // there.
            if(this.InvokeRequired)
            {
                this.Invoke(new EventHandler(Grid_FontChanged), sender, e);
            }
        }

        #endregion

        #region navigator events
        /// <summary>
        /// Handles the ButtonClick event of the pgNavigator control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void pgNavigator_ButtonClick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(pgNavigator_ButtonClick), sender, e);
                return;
            }

            UpdateGridView();
        }

        #endregion

        #region DataGrid Manipulations

        /// <summary>
        /// Handles the AfterDataRefresh event of the flexDataGrid_Grid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
        private void flexDataGrid_Grid_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ListChangedEventHandler(flexDataGrid_Grid_AfterDataRefresh), sender, e);
                return;
            }

            // On every data refresh, formats are reapplied from the shared
            // GridControlConfiguration. That overrides any per-instance ValueFormat, ValueProfile
            // or TimeFormat set through the properties.
            SetFormat(typeof(DataTypes.OMSValue), GridControlConfiguration.ValueProfile.ToString() + GridControlConfiguration.ValueFormat.ToString());
            DataTypes.OMSValue.Format = GridControlConfiguration.ValueProfile.ToString() + GridControlConfiguration.ValueFormat.ToString();
            SetFormat(typeof(DataTypes.OMSTimeStamp), GridControlConfiguration.TimeFormat.ToString());
            DataTypes.OMSTimeStampWrapper.TimeFormat = GridControlConfiguration.TimeFormat.ToString();
            SetFormat(typeof(DataTypes.OMSTimeStampWrapper), GridControlConfiguration.TimeFormat.ToString());

            // UpdateGridView also raises GridChanged, so each filter, sort or removal notifies
            // listeners.
            UpdateGridView();
        }


        /// <summary>
        /// Sets the format.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="format">The format.</param>
        private void SetFormat(Type type, string format)
        {
        }
        /// <summary>
        /// Updates the data source.
        /// </summary>
        public void UpdateDataSource()
        {

            // The grid view is refreshed first, then the auto-refresh list is reloaded, then both
            // the grid and the navigator are repainted.
            flexDataGrid.UpdateGridView();
            if (flexDataGrid.Grid.DataSource is CustomDataView)
            {
                if ((flexDataGrid.Grid.DataSource as CustomDataView).DataView != null)
                {
                    if ((flexDataGrid.Grid.DataSource as CustomDataView).DataView is Common.IAutoRefreshable)
                    {
                        ((flexDataGrid.Grid.DataSource as CustomDataView).DataView as Common.IAutoRefreshable).RefreshList();
                    }
                }
            }
            flexDataGrid.Refresh();
            pgNavigator.Refresh();
        }
        /// <summary>
        /// Updates the grid view.
        /// </summary>
        public void UpdateGridView()
        {
            UpdateDataSource();
            // Setting ShowGroups to its current true value is kept as a way to rebuild the group
            // display after the data changes.
            if (this.flexDataGrid.ShowGroups)
                flexDataGrid.ShowGroups = true;
            if (GridChanged != null)
                GridChanged(this, null);

        }



        #endregion

        private void tsmiToggleGrids_Click(object sender, EventArgs e)
        {
            if (tsmiToggleGrids.Image == null)
            {
                tsmiToggleGrids.Image = this.m_TickedImage;
            }
            else
            {
                tsmiToggleGrids.Image = null;
            }
            // XOR toggles only the horizontal border bit and leaves any other direction bits as
            // they are. The tick image mirrors that state, so the two must be switched together.
            flexDataGrid.Grid.Styles.Normal.Border.Direction ^= BorderDirEnum.Horizontal;
            // Restyling borders can drop drag-drop columns, groups and sizing, so those are
            // rebuilt in this order afterwards.
            UpdateGridView();
            flexDataGrid.SetDragDropColumn();
            flexDataGrid.UpdateGroups();
            flexDataGrid.Fit2Size();  
        }

        public int RecordCount
        {
          get{       
            return m_DataView.ActualCount;
        }
          }

        /// <summary>
        /// Count comes from the paged view, while RecordCount reports the view's ActualCount.
        /// </summary>
        public int Count
        {
            get
            {
                return m_DataView.Count;
            }
        }

        public void ResetPage()
        {
            m_DataView.FirstPage();
        }

        /// <summary>
        /// Sets the append row filter.
        /// </summary>
        /// <value>The append row filter.</value>
        public string AppendRowFilter
        {
            // This replaces the whole row filter, not appends to it. It also leaves the filter
            // stack untouched, so Remove will not undo this filter.
            set
            {
                m_DataView.RowFilter(value);
                flexDataGrid_Grid_AfterDataRefresh(null, null);
            }
        }
        private void flexDataGrid_MouseClickHeaderEvent(object sender, System.Windows.Forms.MouseEventArgs e)
        {

          
        }
        /// <summary>
        /// Runs on MouseDown, not only on click. The grid takes focus and selects the hit cell so
        /// that the context menu's focus and selection checks see the right-clicked cell.
        /// </summary>
        private void flexDataGrid_MouseClick(object sender, MouseEventArgs e)
        {
            flexDataGrid.Grid.Focus();
            RENBEMEX.Controls.FlexGrid.HitTestInfo hitInfo = flexDataGrid.HitTest(e.X, e.Y);
            flexDataGrid.Grid.Select(hitInfo.Row, hitInfo.Column);
        }
        /// <summary>
        /// Sorts the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        public void Sort(string columnName)
        {
            if (columnName != string.Empty || columnName != string.Empty)
            {
                // The lookup tries the column key first, then falls back to the caption. If
                // several columns share that caption, the last match wins.
                Column col = flexDataGrid.Grid.Cols[columnName];
                if (col == null)
                {
                    for (int i = 0; i < flexDataGrid.Grid.Cols.Count; i++)
                    {
                        if (flexDataGrid.Grid.Cols[i].Caption == columnName)
                            col = flexDataGrid.Grid.Cols[i];
                    }
                }
                if (col != null)
                    Sort(col.SafeIndex);
            }
        }

        /// <summary>
        /// Sorts the specified column name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="sortFlag">The sort flag.</param>
        public void Sort(string columnName, SortFlags sortFlag)
        {
            if (columnName != string.Empty || columnName != string.Empty)
            {
                Column col = flexDataGrid.Grid.Cols[columnName];
                if (col == null)
                {
                    for (int i = 0; i < flexDataGrid.Grid.Cols.Count; i++)
                    {
                        if (flexDataGrid.Grid.Cols[i].Caption == columnName)
                            col = flexDataGrid.Grid.Cols[i];
                    }
                }
                if (col != null)
                    Sort(col.SafeIndex, sortFlag);
            }
        }

        /// <summary>
        /// Sorts the specified col index.
        /// </summary>
        /// <param name="colIndex">Index of the col.</param>
        /// <param name="sortFlag">The sort flag.</param>
        public void Sort(int colIndex, SortFlags sortFlag)
        {
            if (colIndex > -1)
            {
                flexDataGrid.Grid.Sort(sortFlag, colIndex);
                m_SortFlag = sortFlag;
                // The selection is captured before sorting and restored after, so it keeps the
                // same cell coordinates, not the same record.
                C1.Win.C1FlexGrid.CellRange cellRange = flexDataGrid.Grid.Selection;
                flexDataGrid_Grid_AfterDataRefresh(null, null);
                // This call redraws the sort glyph for the new order.
                flexDataGrid.UpdateGridView();//updates the sort glyph in the grid
                flexDataGrid.Grid.Select(cellRange);
                if (GridChanged != null)
                    GridChanged(this, null);
            }
        }
        /// <summary>
        /// Sorts the specified col.
        /// </summary>
        /// <param name="col">The col.</param>
        public void Sort(int col)
        {
            // Each call flips the direction from the last sort made through any overload. Starting
            // from the initial Ascending, the first call sorts descending.
            if (m_SortFlag == SortFlags.Ascending)
            {
                Sort(col,SortFlags.Descending);
                m_SortFlag = SortFlags.Descending;
            }
            else
            {
                Sort(col, SortFlags.Ascending);
                m_SortFlag = SortFlags.Ascending;
            }
        }

        #region file operations ...

        /// <summary>
        /// Sets the name of the initial file.
        /// </summary>
        /// <value>The name of the initial file.</value>
        public string InitialFileName
        {
            set { m_InitialFileName = value; }
        }

        /// <summary>
        /// Saves the contents as.
        /// </summary>
        public void SaveContentsAs()
        {
            try
            {
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.Filter = "Text file (*.txt)|*.txt|CSV File (*.csv)|*.csv";
                // An index of 2 preselects the CSV filter, because the filter index is 1-based.
                saveFile.FilterIndex = 2;
                saveFile.RestoreDirectory = true;
                saveFile.InitialDirectory = Application.StartupPath;
                saveFile.FileName = m_InitialFileName;
                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    // The save is queued on a thread-pool thread, which hands it back to the UI
                    // thread, since it reads the grid.
                    ThreadPool.UnsafeQueueUserWorkItem(AyncSave, saveFile.FileName);
                }
                saveFile = null;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Sets the cursor.
        /// </summary>
        /// <param name="cur">The cur.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void SetCursor(object cur, EventArgs e)
        {
            // Called from another thread, Invoke re-enters on the UI thread, because control
            // cursors may only be set there.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(SetCursor), cur, e);
                return;
            }
            //obtained value to assign to another thread of apartment
            Cursor SourceCursor = cur as Cursor;
            //This is form in which the gridcontrol is present 
            Form hostingForm = null;
            // The parent control of the gridcontrol
            Control parentControl = flexDataGrid.Grid;
            // Setting the cursor  gridcontrol and all till the form found 
            while (parentControl != null && !(parentControl is Form))
            {
                parentControl.Cursor = SourceCursor;
                parentControl = parentControl.Parent;
            }
            hostingForm = parentControl as Form;
            if (hostingForm != null && hostingForm.MdiParent != null)
                hostingForm.MdiParent.Cursor = SourceCursor;
        }

        /// <summary>
        /// Asynchronies the save.
        /// </summary>
        /// <param name="state">The state.</param>
        private void AyncSave(object state)
        {
            // Save reads the grid's columns and data source, which belong to the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new WaitCallback(AyncSave), state);
                return;
            }
            try
            {
                string filename = state as string;
                SetCursor(Cursors.WaitCursor, null);
                Save(filename);
                SetCursor(Cursors.Default, null);
            }
            catch (Exception ex)
            {
                SetCursor(Cursors.Default, null);
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Saves the specified filename.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        private void Save(string fileName)
        {

            try
            {

                System.IO.TextWriter textWriter = new System.IO.StreamWriter(fileName);
                string data = string.Empty;
                string strDelimiter = ",";
               // The hard cast assumes the grid is bound through a CustomDataView. Any other
               // source throws here, and AyncSave catches it and shows its message.
               IBindingList iBindingList = ((CustomDataView)flexDataGrid.DataSource).DataView;
               // Values are read through property descriptors looked up by column name. Every
               // visible grid column name must therefore match a property of the bound list's
               // items.
               System.ComponentModel.PropertyDescriptorCollection itemsSource =  (iBindingList as ITypedList).GetItemProperties(null);

                #region  Write Column names.
                for (int x = 0; x <= flexDataGrid.Grid.Cols.Count - 1; x++)
                {

                    Column col = flexDataGrid.Grid.Cols[x];
                    // A non-null HiddenColumns list replaces the "H_" prefix rule entirely. When
                    // the list is set, a column named "H_x" is still exported unless the list
                    // names it.
                    if (flexDataGrid.HiddenColumns != null)
                    {
                        if (flexDataGrid.HiddenColumns.Contains(col.Name))
                        {
                            continue;
                        }
                    }
                    else if (col.Name.StartsWith("H_"))
                        continue;
                    data = data + col.Caption + strDelimiter;
                }
                // The header line is built with a delimiter after each caption; the last one is
                // dropped and a newline follows.
                data = data.Remove(data.Length - 1, 1);
                data = data + Environment.NewLine;
                #endregion

                // Export walks every record of the underlying binding list, not just the rows on
                // the visible page. A paged view therefore still saves all records that pass the
                // current filter.
                for (int recordIndex = 0; recordIndex <= iBindingList.Count - 1; recordIndex++)
                {
                  
                    // The header loop and this loop must skip exactly the same columns, or the
                    // values would shift under the wrong captions.
                    for (int columnIndex = 0; columnIndex <= flexDataGrid.Grid.Cols.Count - 1; columnIndex++)
                    {
                        Column col = flexDataGrid.Grid.Cols[columnIndex];
                        if (flexDataGrid.HiddenColumns != null)
                        {
                            if (flexDataGrid.HiddenColumns.Contains(col.Name))
                                continue;
                        }
                        else if (col.Name.StartsWith("H_"))
                            continue;
                        // Enum columns are written by member name, not by number. The stored value
                        // goes through Convert.ToInt16, so this path expects enum values that fit
                        // in a 16-bit signed integer.
                        if (col.DataType != null && col.DataType.BaseType == typeof(Enum))
                        {
                            // Enum.GetName returns null when no member has that value.
                            // Concatenating null gives an empty string, so the cell comes out
                            // blank and the delimiter is still written.
                            data = data + Enum.GetName(col.DataType, Convert.ToInt16(itemsSource[col.Name].GetValue(iBindingList[recordIndex]))) + strDelimiter;
                        }
                        else
                        {
                            object value_ = itemsSource[col.Name].GetValue(iBindingList[recordIndex]);
                            string value = string.Empty;
                            if (value_ != null)
                                value = value_.ToString();
                            data = data + value + strDelimiter;
                        }
                    }
                    data = data + Environment.NewLine;
                }
                // The writer is closed even when writing fails, and the exception passes on to the
                // caller.
                try
                {
                    textWriter.Write(data);
                    textWriter.Flush();
                }
                catch
                {
                    throw;

                }
                finally
                {
                    textWriter.Close();
                }

            }
            catch
            {
                throw;
            }

        }
        /// <summary>
        /// Saves the specified filename.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="cDataView">The c data view.</param>
        private void Save(string fileName, CustomDataView cDataView)
        {
            // The temporary grid is bound to the raw view, but columns are indexed from
            // flexDataGrid. Both grids must therefore have the same column order.
            RENBEMEX.Controls.FlexGrid tempFlexGrid = new RENBEMEX.Controls.FlexGrid();
            tempFlexGrid.DataSource = cDataView.DataView;
            System.IO.TextWriter textWriter = new System.IO.StreamWriter(fileName);
            string data = string.Empty;
            string strDelimiter = ",";

            for (int rowIndex = 0; rowIndex <= tempFlexGrid.Grid.Rows.Count - 1; rowIndex++)
            {
                for (int columnIndex = 0; columnIndex <= flexDataGrid.Grid.Cols.Count - 1; columnIndex++)
                {
                    if (flexDataGrid.HiddenColumns != null)
                    {
                        if (flexDataGrid.HiddenColumns.Contains(flexDataGrid.Grid.Cols[columnIndex].Name) == true)
                            continue;
                    }
                    else if (flexDataGrid.Grid.Cols[columnIndex].Name.StartsWith("H_"))
                        continue;
                    // Row 0 is the caption row, so it is written as text and never converted to an
                    // enum name.
                    if (rowIndex != 0 && (flexDataGrid.Grid.Cols[columnIndex]).DataType != null && (flexDataGrid.Grid.Cols[columnIndex]).DataType.BaseType == typeof(Enum))
                    {
                        data = data + Enum.GetName((flexDataGrid.Grid.Cols[columnIndex]).DataType, Convert.ToInt16(tempFlexGrid.Grid[rowIndex, columnIndex])) + strDelimiter;
                    }
                    else
                        data = data + (tempFlexGrid.Grid[rowIndex, columnIndex] == null ? string.Empty : (tempFlexGrid.Grid[rowIndex, columnIndex]).ToString() + strDelimiter);
                }
                data = data + Environment.NewLine;
            }
            try
            {
                textWriter.Write(data);
                textWriter.Flush();
            }
            catch
            {
                throw;

            }
            finally
            {
                textWriter.Close();
            }


        }
        #endregion file operations...

        #region IRefreshable Members

        /// <summary>
        /// Refreshes the grid.
        /// </summary>
        public void RefreshGrid()
        {
            // Reloads auto-refreshable lists, then rebuilds drag-drop columns before repainting.
            if (flexDataGrid.DataSource != null && flexDataGrid.DataSource is CustomDataView)
            {
                if (((flexDataGrid.DataSource as CustomDataView).DataView) is Common.IAutoRefreshable)
                {
                    ((flexDataGrid.DataSource as CustomDataView).DataView as Common.IAutoRefreshable).RefreshList();
                }
            }
            flexDataGrid.SetDragDropColumn();
            flexDataGrid.Grid.Refresh();
        }

        #endregion

        private void fitToSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.flexDataGrid.Fit2Size();
        }
        #region Private Variables
           
        private Bitmap m_TickedImage;
        private DateFormat m_TimeFormat;
        private ValueProfile m_ValueProfile;
        private ValueFormat m_ValueFormat; 
        private CustomDataView m_DataView;
        private int m_RefreshInterval;
        
        #endregion

        private string m_SelectionString;

        #region Dispose
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu. Disposing it releases the menu with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
 
    }
}
