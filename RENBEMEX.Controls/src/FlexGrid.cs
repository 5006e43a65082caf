/*
 * Hosts a C1FlexGrid-based GridBox docked at the bottom of a PictureBox and paints a group area
 * above it where column headers can be dropped to group rows into an outline tree. A left press on
 * a header goes through _flex_BeforeMouseDown to the nested FieldDragger, whose mouse moves call
 * UpdateInsertLocation and whose release calls FinishDragging. FinishDragging edits _groups, sets
 * _dirty and calls UpdateLayout, which sizes the grid under the group boxes and lets UpdateGroups
 * move, sort and subtotal the grouped columns. OnPaint draws the group boxes and
 * _flex_OwnerDrawCell draws the group rows. The DataSource setter, CSV export, clipboard copy on
 * an STA thread, printing and the column profile work on the same grid instance.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.Text;
using C1.Win.C1FlexGrid;

namespace RENBEMEX.Controls
{
    /// <summary>
    /// C1 flexgrid control for user interface
    /// </summary>
    public class FlexGrid : PictureBox, ISupportInitialize
    {
        #region Private data members...
        /// <summary>
        /// Gap in pixels around and between the group boxes; also the width of the insert marker
        /// drawn over the group area.
        /// </summary>
        private const int MARGIN = 8;
        /// <summary>
        /// Pixels added to or taken from the grid's horizontal scroll position on each mouse move
        /// while a dragged header is held against the left or right edge of its clip rectangle.
        /// </summary>
        private const int SCROLLSTEP = 15;
        /// <summary>
        /// The mouse must move this many screen pixels on the X or Y axis from the press point
        /// before a header press becomes a drag; a release below this distance is handled as a
        /// click that toggles the sort.
        /// </summary>
        private const int DRAGTHRESHOLD = 8;
        /// <summary>
        /// c1 flex grid object
        /// </summary>
        public GridBox _flex;
        /// <summary>
        /// Grouped columns in group order; entry i is drawn as the i-th box by GetGroupRectangle
        /// and becomes subtotal level i in UpdateGroups.
        /// </summary>
        private ArrayList _groups;//column header box
        /// <summary>
        /// Floating label that follows the mouse while a header or group box is dragged; it also
        /// paints the group boxes through PaintControl.
        /// </summary>
        private FieldDragger _dragger;//header dragdrop obj for grouping
        /// <summary>
        /// Style named "Group", used for group rows and group boxes; EndInit fetches it again by
        /// name.
        /// </summary>
        private CellStyle _styleGroup;
        /// <summary>
        /// Style named "Empty", used for the group area background and hint text.
        /// </summary>
        private CellStyle _styleEmpty;
        private bool _showGroups;
        private bool _insGroup;
        /// <summary>
        /// Makes UpdateGroups rebuild even when UpdateGroupNeeded finds the column layout
        /// consistent; set by FinishDragging and HideGroupColumn, cleared after a rebuild.
        /// </summary>
        private bool _dirty;
        public bool _flagFilter;
        private bool _hiddenColumn;
        /// <summary>
        /// Target of the current drag, set by UpdateInsertLocation: a position in _groups when
        /// _insGroup is true, otherwise a grid column index; -1 when there is no target.
        /// </summary>
        private int _insIndex;
        /// <summary>
        /// Insert marker in control coordinates, drawn by OnPaint while the dragger is visible.
        /// </summary>
        private Rectangle _insRect;
        /// <summary>
        /// Marker rectangle from the last invalidate, so UpdateInsertLocation repaints only when
        /// the marker moves.
        /// </summary>
        private Rectangle _insRectLast;
        /// <summary>
        /// Static bitmaps shared by every instance, loaded once by the first constructor.
        /// </summary>
        private static Bitmap _bmpInsert;
        private static Bitmap _bmpSortUp;
        private static Bitmap _bmpSortDn;
        private SolidBrush _brBack;
        private SolidBrush _brFore;
        private SolidBrush _brGrp;
        private SolidBrush _brBdr;
        /// <summary>
        /// Centered string format used to draw the hint text in an empty group area.
        /// </summary>
        private static StringFormat _sf;
        private Graphics m_Graphics;
        /// <summary>
        /// Text built by CopyContentsToClipBoard and read by CopySTA on the clipboard thread, so it
        /// must be filled before SetThread starts that thread.
        /// </summary>
        private StringBuilder strBuilder;
        /// <summary>
        /// Background STA thread that places strBuilder on the clipboard; aborted on disposal or
        /// when a new copy starts.
        /// </summary>
        private Thread th;
        /// <summary>
        /// Column names left out of CSV export and clipboard copy and reported by
        /// IsInHiddenColumns.
        /// </summary>
        private ArrayList m_HiddenColumns;
        /// <summary>
        /// Columns never offered in the column profile; its setter also replaces m_HiddenColumns.
        /// </summary>
        private ArrayList m_AllTimeHiddenColumns;
        private bool m_ValidateEdit = true;
        private ExpressionManager expressionManager = null;
        private bool m_SelectOnEnter = false;
        private bool _autoSort = false;
        private bool m_HideGroupColumn = false;
        private bool _AllowSearch = true;
        private string m_InitialFileName = string.Empty;
        public CurrentCellClass CurrentCell = null;
        private DataRow m_CurrentRow = null;
        private bool m_allowDragDrop = true;
        private DataTable _dataTable = new DataTable();
        private ArrayList _groupsArray = new ArrayList();
        /// <summary>
        /// Row numbers collected by IgnoreRow until IgnoreRowClear.
        /// </summary>
        private ArrayList IgnoreRowsArrayList = new ArrayList();
        public Hashtable htExpressions = new Hashtable(10);
        /// <summary>
        /// Name prefix IsHiddenColumn uses to treat a column as hidden; an empty prefix turns the
        /// prefix test off.
        /// </summary>
        private string _hiddenColumnPrefix = "H_";
        public bool MandatoryColumnsFeatureOn = true;
        private FlexGridColumn[] flexColumns = null;
        public ColumnProfile _comProfile = null;
        private ColumnStyles _columnStyles = null;
        #endregion

        #region EventHandler
        /// <summary>
        /// event handlers for grid 
        /// </summary>
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event EventHandler OnDoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseClickHeaderEvent;
        public event EventHandler DataSourceChanged;


        /// <summary>
        /// Last mouse-down position in grid coordinates, saved by _flex_MouseDown because the
        /// DoubleClick event carries no coordinates for the hit test.
        /// </summary>
        private int mouseX;
        private int mouseY;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the grid, the group area and the header dragger.
        /// </summary>
        public FlexGrid()
        {
            // The static resources are shared, so the null check on _sf makes only the first
            // FlexGrid load the format and bitmaps.
            if (_sf == null)
            {
                _sf = new StringFormat(StringFormat.GenericDefault);
                _sf.Alignment = _sf.LineAlignment = StringAlignment.Center;
                _bmpInsert = LoadBitmap("InsertPoint", Color.White);
                _bmpSortUp = LoadBitmap("SortUp", Color.Red);
                _bmpSortDn = LoadBitmap("SortDn", Color.Red);
            }

            // Enter and Tab do not move the cursor, sorting stays off until _AllowAutoSort is set,
            // node rows merge so group captions can span columns, and owner draw routes every cell
            // through _flex_OwnerDrawCell.
            _flex = new GridBox();
            _flex.KeyActionEnter = KeyActionEnum.None;
            _flex.KeyActionTab = KeyActionEnum.None;
            _flex.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            // Docked to the bottom; UpdateLayout later sets its height, and the strip left above
            // it is the group area this control paints.
            _flex.Dock = DockStyle.Bottom;
            _flex.Size = new Size(10, 10);
            _flex.AllowSorting = AllowSortingEnum.None;
            _flex.AllowMerging = AllowMergingEnum.Nodes;
            // The fixed first column is made as wide as a default row is high.
            _flex.Cols[0].Width = _flex.Rows.DefaultSize;
            _flex.ShowCursor = true;
            _flex.Tree.Style = TreeStyleFlags.Symbols;
            _flex.DrawMode = DrawModeEnum.OwnerDraw;
            _flex.BeforeMouseDown += new BeforeMouseDownEventHandler(_flex_BeforeMouseDown);
            _flex.KeyPress += new KeyPressEventHandler(_flex_KeyPress);
            _flex.KeyDown += new KeyEventHandler(_flex_KeyDown);
            _flex.KeyUp += new KeyEventHandler(_flex_KeyUp);
            _flex.MouseUp += new MouseEventHandler(_flex_MouseUp);
            _flex.MouseDown += new MouseEventHandler(_flex_MouseDown);
            _flex.DoubleClick += new EventHandler(_flex_OnDoubleClick);
            _flex.AfterResizeColumn += new RowColEventHandler(_flex_AfterResizeColumn);
            _flex.OwnerDrawCell += new OwnerDrawCellEventHandler(_flex_OwnerDrawCell);
            _flex.GridChanged += new GridChangedEventHandler(_flex_GridChanged);
            _flex.Styles.Normal.Border.Direction = BorderDirEnum.Horizontal;

            // styles for group rows and the group area
            _styleGroup = _flex.Styles.Add("Group", _flex.Styles.Fixed);
            // The group area style is based on the grid's EmptyArea style and then recolored with
            // dark background and light text.
            _styleEmpty = _flex.Styles.Add("Empty", _flex.Styles.EmptyArea);
            _styleEmpty.BackColor = SystemColors.ControlDarkDark;
            _styleEmpty.ForeColor = SystemColors.ControlLightLight;

            _groups = new ArrayList();
            _showGroups = true;
            // -1 means no insert target until a drag computes one.
            _insIndex = -1;
            _dragger = new FieldDragger(this);

            SuspendLayout();
            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            BackColor = SystemColors.ControlDark;
            ForeColor = SystemColors.ControlLightLight;
            // Controls added earlier sit higher in the z-order, so the dragger floats above the
            // grid while it moves.
            Controls.AddRange(new Control[] { _dragger, _flex });
            ResumeLayout(false);

            _flagFilter = false;
            _hiddenColumn = false;
            _comProfile = new ColumnProfile(this);
            expressionManager = new ExpressionManager(this);
            // The grid asks the expression manager for actions through this delegate.
            _flex.SetActionsDelegate(new delegateGetActions(expressionManager.GenerateActions));
            _columnStyles = new ColumnStyles(this);
            CurrentCell = new CurrentCellClass(_flex);
            // The setter acts only on true, so this assignment leaves the width of column 0 as set
            // above.
            RowHeadersVisible = false;
            DefaultTableStyle = new MyDefaultTableStyle(this);
            // The single-entry TableStyles array holds the same default style object.
            TableStyles[0] = DefaultTableStyle;
            _flex.AutoSearch = AutoSearchEnum.None;
            // After each sort OnSortColEventHandler rewrites the order the grid reports.
            _flex.AfterSort += new SortColEventHandler(OnSortColEventHandler);
            _flex.ValidateEdit += new ValidateEditEventHandler(OnGridValidateEdit);
            _flex.Enter += new EventHandler(_flex_Enter);
            _flex.LostFocus += new EventHandler(_flex_LostFocus);
        }

        /// <summary>
        /// Pairs BeginInit and EndInit, which forward to the grid and refetch the named styles.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Public Methods...

        /// <summary>
        /// Gets or sets the group object of the C1flexgrid record.
        /// </summary>
		public ArrayList Groups
		{
			get
			{
				return _groups;
			}

			set
			{
				_groups = value;
			}
		}

        /// <summary>
        /// Gets the field dragger.
        /// </summary>
        public FieldDragger Dragger
        {
            get { return _dragger; }
        }
        #endregion

        #region unused
        /// <summary>
        /// Determines whether double clicks on the grid raise the OnDoubleClick event.
        /// </summary>
        public bool HookUpWithDoubleClick
        {
            get
            {
                return m_HookUpWithDoubleClick;
            }
            set
            {
                m_HookUpWithDoubleClick = value;
            }
        }
        #endregion 

        #region unused
        /// <summary>
        /// Provide no of table styles, DefaultTableStyle and TableStyles for compiling all projects 
        /// Multiple TableStyles are not available for FlexGrid
        /// </summary>
        public MyDefaultTableStyle[] TableStyles = new MyDefaultTableStyle[1];

        /// <summary>
        /// Single TableStyle for all columns
        /// Multiple TableStyles are not available for FlexGrid
        /// </summary>
        public MyDefaultTableStyle DefaultTableStyle = null;
        private bool m_HookUpWithDoubleClick = true;
        #endregion

        /// <summary>
        /// Allow or Deny changes to databound table
        /// </summary>
       
		
		#region Expressions

		public bool ValidateEdit
		{
			get
			{
				return m_ValidateEdit;
			}
			set
			{
				m_ValidateEdit = value;
			}
		}
        /// <summary>
        /// To clear_all existing expressinos
        /// </summary>
		public void ClearExpressions()
		{
			expressionManager.htExpressions.Clear();
		}

        /// <summary>
        /// Method to add a new expression to the expression list.
        /// </summary>
        /// <param name="expression">Expression object</param>
		public void AddExpression(Expression expression)
		{
			expressionManager.AddExpression(expression);
		}

        /// <summary>
        /// To update an existing expression
        /// </summary>
		public void UpdateExpression(string ExpressionName, Expression expression)
		{
			expressionManager.htExpressions[ExpressionName] = expression;
		}
        #endregion

        #region DISPOSE Methods

        /// <summary>
        /// Unload the grid. This method is called in the dispose() method of the user control.
        /// </summary>
        public void UnloadGrid()
        {
            // Clears and drops the group list, drops the grid reference and disposes the column
            // profile; after this any member that touches _flex or _groups throws
            // NullReferenceException, so call it only when tearing the control down.
            if (this != null)
            {
                if (_groups != null)
                {
                    _groups.Clear();
                    _groups = null;
                }

                this._flex = null;
                if (this._comProfile != null)
                {
                    this._comProfile.Dispose();
                }
                this._comProfile = null;
            }
        }

        /// <summary>
        /// Disposes the base control on the UI thread.
        /// </summary>
        private void DisposeBase(object sender, EventArgs e)
        {
            // When called from a worker thread the call is marshalled to the UI thread with
            // Invoke; base.Dispose then runs there, and any exception it throws is swallowed.
            if (this.InvokeRequired)
            {
                EventHandler ee = new EventHandler(DisposeBase);
                Object[] obj = { sender, e };
                this.Invoke(ee, obj);
            }
            else
            {
                try
                {
                    base.Dispose();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
		~FlexGrid()
		{
			// Drops event subscribers and the grid, unloads the groups and profile, disposes the
			// base control and aborts the clipboard thread, in that order.
			KeyDown = null;
			KeyUp = null;
			_flex = null;
			MouseDown = null;
			MouseUp = null;
			MouseClickHeaderEvent = null;
			UnloadGrid();
			DisposeBase(null, null);
			if ( th != null )
			{
				th.Abort();
				th = null;
			}
		}
        

        /// <summary>
        /// Dispose the Data in the particular user control
        /// </summary>
		public void DisposeData()
		{
			// Same teardown sequence as the finalizer, available for explicit calls.
			KeyDown = null;
			KeyUp = null;
			if( this != null )
				 _flex = null;
			MouseDown = null;
			MouseUp = null;
			MouseClickHeaderEvent = null;
			UnloadGrid();
			DisposeBase(null, null);
			if ( th != null )
			{
				th.Abort();
				th = null;
			}
		}

        protected override void Dispose(bool disposing)
        {
            // Managed teardown runs only when disposing is true; base.Dispose runs in both cases.
            if (disposing)
            {
                KeyDown = null;
                KeyUp = null;
                _flex = null;
                MouseDown = null;
                MouseUp = null;
                MouseClickHeaderEvent = null;
                UnloadGrid();
                if (th != null)
                {
                    th.Abort();
                    th = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Unused Members
        /// <summary>
        /// To determine whether the Cell has to be selected or not when you press Enter in a Blank Area of the grid.
        /// </summary>
        public bool SelectOnEnter
        {
            set
            {
                m_SelectOnEnter = value;
            }
            get
            {
                return m_SelectOnEnter;
            }
        }
		#endregion

        /// <summary>
        /// To determine whether the Column got to be SortEnabled or not.
        /// </summary>
        public bool _AllowAutoSort
        {
            set
            {
                // Also decides whether OnSortColEventHandler reports UseColSort or None after a
                // sort.
                _autoSort = value;
                if (value)
                    _flex.AllowSorting = AllowSortingEnum.Free;
                else
                    _flex.AllowSorting = AllowSortingEnum.None;
            }
            get
            {
                return _autoSort;
            }
        }



        /// <summary>
        /// To determine whether the GroupBy Column got to be hidden or not.
        /// </summary>
        public bool HideGroupColumn
        {
            set
            {
                // Acts only on a real change; _dirty forces UpdateGroups to rebuild, since in that
                // method true keeps grouped columns visible and false hides them.
                if (m_HideGroupColumn != value)
                {
                    m_HideGroupColumn = value;
                    _dirty = true;//Recalculate grouping
                    UpdateLayout();
                }
            }
            get
            {
                return m_HideGroupColumn;
            }
        }
        /// <summary>
        /// To set grandtotalcolumn
        /// </summary>
        public void SetGrandTotal(int ColumnIndex, string Caption)
        {
            // Level 0 with group column -1 gives one summed total row over all rows for the given
            // column, labelled with Caption.
            _flex.Subtotal(AggregateEnum.Sum, 0, -1,
                ColumnIndex, Caption);
        }
        /// <summary>
        /// To set subtotal 
        /// </summary>
        public void SetSubTotal(int GroupIndex, int ColumnIndex, string Caption)
        {
            // Adds a summed subtotal at outline level 1 for each change of value in column
            // GroupIndex, totalling column ColumnIndex.
            _flex.Subtotal(AggregateEnum.Sum, 1, GroupIndex,
                ColumnIndex, Caption);
        }
        /// <summary>
        /// To set subtotal
        /// </summary>
        public void SetSubTotal(int GroupIndexFrom, int GroupIndexTo, int ColumnIndex, string Caption)
        {
            // Same as the overload above, but groups on the range of columns from GroupIndexFrom
            // to GroupIndexTo.
            _flex.Subtotal(AggregateEnum.Sum, 1, GroupIndexFrom, GroupIndexTo,
                ColumnIndex, Caption);
        }
        /// <summary>
        /// To set subtotal position
        /// </summary>
        public void SetSubTotalPosition(int SubTotalPos)
        {
            // Only 1 puts subtotals above the data; any other value puts them below.
            if (SubTotalPos == 1)
                _flex.SubtotalPosition = SubtotalPositionEnum.AboveData;
            else
                _flex.SubtotalPosition = SubtotalPositionEnum.BelowData;
        }
        /// <summary>
        /// To set search name to serach the corresponding column.
        /// </summary>
        public string ColSearchName
        {
            get
            {
                return _flex._ColumnSearch;
            }
            set
            {
                _flex._ColumnSearch = value;
            }
        }
        /// <summary>
        /// To determine whether the column should be searched or not.
        /// </summary>
        public bool AllowSearch
        {
            set
            {
                // ColSearchName is read here, so set it before AllowSearch. False turns the grid's
                // search off, true with no column name uses the grid's own search from the top
                // row, and true with a column name turns the grid's search off and sets
                // _SearchOnKey instead.
                _flex._SearchOnKey = false;
                if (!value)
                {
                    _flex.AutoSearch = AutoSearchEnum.None;
                }
                else
                {
                    if (_flex._ColumnSearch == string.Empty)
                    {
                        _flex.AutoSearch = AutoSearchEnum.FromTop;
                    }
                    else
                    {
                        _flex._SearchOnKey = true;
                        _flex.AutoSearch = AutoSearchEnum.None;
                    }
                }
            }
            get
            {
                // Reading this property also clears _SearchOnKey.
                _flex._SearchOnKey = false;
                return _AllowSearch;
            }
        }
        /// <summary>
        /// TO get the width 
        /// </summary>
        private int TextWidth(String m_Text, Font m_Font)
        {
            // Creates a Graphics object on first use and keeps it. The width is the measured text
            // width plus the font's point size, rounded, plus 10; for example 80.4 measured with
            // an 8.25 pt font gives 88.65, rounded to 89, plus 10 is 99.
            if (m_Graphics == null)
                m_Graphics = CreateGraphics();
            return Convert.ToInt32(m_Graphics.MeasureString(m_Text, m_Font, 5000, m_StringFormat).Width + m_Font.SizeInPoints) + 10;
        }

        private StringFormat m_StringFormat = new StringFormat(StringFormat.GenericTypographic);
        private int m_HeadingsPresent = 1;
        /// <summary>
        /// To Set HeadingPresent or not.
        /// </summary>
        public bool HeadingsPresent
        {
            set
            {
                if (value)
                {
                    // Fit2Size starts its row scan at this value, so 1 skips the heading row and 0
                    // measures it too.
                    m_HeadingsPresent = 1;
                }
                else
                {
                    m_HeadingsPresent = 0;
                }
            }
        }
        /// <summary>
        /// To fit the size of the grid according to the page.
        /// </summary>
        public void Fit2Size()
        {
            // Redraw stays off during the scan; Fit at the end switches it back on.
            _flex.Redraw = false;
            for (int i = 0; i < _flex.Cols.Count; i++)
            {
                if ((_flex.Cols[i].Visible) && (_flex.Cols[i].Width != 0))
                {
                    // The starting width is the larger of six pixels per caption character and the
                    // current width, so widths only grow; a six-letter caption in a 60-pixel
                    // column starts at 60.
                    int m_CurrentWidth = Math.Max(_flex.Cols[i].Caption.Length * 6, _flex.Cols[i].Width);
                    for (int j = m_HeadingsPresent; j <= _flex.Rows.Count - 1; j++)
                    {
                        if (_flex.Rows[j].Visible)
                        {
                            string m_Data = _flex.GetDataDisplay(j, i).Trim();
                            int TextLength = m_Data.Trim().Length;
                            // An empty cell counts as the current width and never widens the
                            // column.
                            if (TextLength == 0)
                                TextLength = m_CurrentWidth;
                            else
                                TextLength = TextWidth(m_Data + " ", _flex.Font);
                            // A wider cell sets the width to its measurement plus 50, so a
                            // 99-pixel text in a 60-pixel column gives 149, and a later 120-pixel
                            // text leaves it at 149.
                            if (TextLength > m_CurrentWidth)
                            {
                                TextLength += 50;
                                m_CurrentWidth = TextLength;
                            }
                        }
                    }
                    _flex.Cols[i].Width = m_CurrentWidth;
                }
            }
            Fit(null, null);
        }
        /// <summary>
        /// To get the width of the grid.
        /// </summary>
        /// <returns>width</returns>
        public int GridWidth()
        {
            // Adds the widths of all visible columns, fixed ones included.
            int grid_width = 0;
            for (int i = 0; i < _flex.Cols.Count; i++)
            {
                if (_flex.Cols[i].Visible)
                    grid_width = grid_width + _flex.Cols[i].Width;
            }
            return grid_width;
        }
        /// <summary>
        /// To get the column's name index
        /// </summary>
        /// <param name="m_ColName">column name.</param>
        /// <returns>index</returns>
        public int _ColNameIndex(string m_ColName)
        {
            // -1 when no column has that name.
            if (_flex.Cols.Contains(m_ColName))
                return _flex.Cols[m_ColName].Index;
            else
                return -1;
        }
        /// <summary>
        /// To set the Caption in the selected column.
        /// </summary>
        /// <param name="m_ColName">Column header name.</param>
        /// <param name="m_ColCaption">Column header caption.</param>
        public void ColumnCaption(string m_ColName, string m_ColCaption)
        {
            if (_flex == null) return;
            if (_flex.Cols == null) return;
            if (_flex.Cols.Contains(m_ColName))
                _flex.Cols[m_ColName].Caption = m_ColCaption;
        }
        /// <summary>
        /// To sort the column .
        /// </summary>
        /// <param name="SortIndex">0 none, 1 ascending, 2 descending, 3 column sort</param>
        /// <param name="m_ColName">Column name.</param>
        public void _GridSortOn(int SortIndex, string m_ColName, bool DoSort)
        {
            //You can't do a ordered column after an unordered column
            if (!DoSort)
            {
                // When DoSort is false the existing sort is first cleared through column 0; an
                // unknown column name then returns with only that clear done.
                _flex.Sort(SortFlags.None, 0);//clear Sort
            }
            int index;
            index = _ColNameIndex(m_ColName);
            if (index == -1) return;
            // 0 clears, 1 ascending, 2 descending, 3 uses each column's own Sort setting; any
            // other value sorts nothing.
            if (SortIndex == 0)
                _flex.Sort(SortFlags.None, index);
            else if (SortIndex == 1)
                _flex.Sort(SortFlags.Ascending, index);
            else if (SortIndex == 2)
                _flex.Sort(SortFlags.Descending, index);
            else if (SortIndex == 3)
                _flex.Sort(SortFlags.UseColSort, index);
        }
        /// <summary>
        /// To save the grid as a tab delimited (XLS) or comma delimited (CSV) file.
        /// </summary>
        /// <param name="m_Filepath">Path.</param>
        /// <param name="m_Extension">Extension as .xls or .csv </param>
        public bool SendTo(string m_Filepath, string m_Extension)
        {
            bool retVal = true;
            // The extension is trimmed and uppercased and must be exactly XLS (tab-separated text)
            // or CSV (comma-separated text); any other value writes no file and returns false.
            if (m_Extension.ToUpper().Trim() == "XLS")
                _flex.SaveGrid(m_Filepath, FileFormatEnum.TextTab, true);
            else if (m_Extension.ToUpper().Trim() == "CSV")
                _flex.SaveGrid(m_Filepath, FileFormatEnum.TextComma, true);
            else
                retVal = false;
            return retVal;
        }

        public string InitialFileName
        {
            set
            {
                m_InitialFileName = value;
            }
        }
        
        /// <summary>
        /// To open the save dialog
        /// </summary>
        public void SaveContentsAs()
        {
            try
            {
                SaveFileDialog savefiledialog = new SaveFileDialog();
                savefiledialog.Filter = "Text file (*.txt)|*.txt|CSV File (*.csv)|*.csv";
                // FilterIndex is 1-based, so 2 preselects the CSV filter; Save writes
                // comma-separated text whichever filter is chosen.
                savefiledialog.FilterIndex = 2;
                savefiledialog.RestoreDirectory = true;
                savefiledialog.InitialDirectory = Application.ExecutablePath;
                // Starts from the name set through InitialFileName.
                savefiledialog.FileName = m_InitialFileName;
                if (savefiledialog.ShowDialog() == DialogResult.OK)
                {
                    // Create a file for writing.
                    Save(savefiledialog.FileName, this);
                }
                savefiledialog = null;
            }
            catch (Exception ex)
            {
                // Any failure while choosing or writing the file is shown in a message box, not
                // thrown.
                MessageBox.Show(ex.Message);
            }
        }

        [STAThread]
        private void SaveContentsSTA()
        {
            SaveFileDialog savefiledialog = new SaveFileDialog();
            savefiledialog.Filter = "Text file (*.txt)|*.txt|CSV File (*.csv)|*.csv";
            savefiledialog.FilterIndex = 2;
            savefiledialog.RestoreDirectory = true;
            savefiledialog.InitialDirectory = Application.ExecutablePath;
            if (savefiledialog.ShowDialog() == DialogResult.OK)
            {
                // Create a file for writing.
                Save(savefiledialog.FileName, this);
            }
            savefiledialog = null;
            Thread.CurrentThread.Join();
        }

        public void Save(string fileName, FlexGrid flexgrid)
        {
            // The file is created and truncated before any row is read; the whole content is built
            // as one string and written at the end.
            TextWriter tw = new StreamWriter(fileName);
            String str = string.Empty;
            String colSeperator = ",";
            int rows;
            int colms;
            for (rows = 0; rows <= flexgrid.Grid.Rows.Count - 1; rows++)
            {
                for (colms = 0; colms <= flexgrid.Grid.Cols.Count - 1; colms++)
                {
                    // With a HiddenColumns list its names are skipped; without one, columns whose
                    // names start with the literal "H_" are skipped, whatever hiddenColumnPrefix
                    // holds.
                    if (flexgrid.HiddenColumns != null)
                    {
                        if (flexgrid.HiddenColumns.Contains(flexgrid.Grid.Cols[colms].Name))
                            continue;
                    }
                    else
                    {
                        if (flexgrid.Grid.Cols[colms].Name.StartsWith("H_")) continue;
                    }
                    // Row 0 holds the headers and is written as text; in data rows an enum column
                    // is written as the enum name for the cell value converted to Int16.
                    if (rows != 0)//other values
                    {
                        if (flexgrid.Grid.Cols[colms].DataType != null)
                            if (flexgrid.Grid.Cols[colms].DataType.BaseType == typeof(System.Enum))
                            {
                                str += Enum.GetName(flexgrid.Grid.Cols[colms].DataType, Convert.ToInt16(flexgrid.Grid[rows, colms]))
                                       + colSeperator;
                                continue;
                            }
                    }
                    String _temp = string.Empty;
                    if (flexgrid.Grid[rows, colms] != null)
                    {
                        object _obj = flexgrid.Grid[rows, colms];
                        _temp = _obj.ToString();
                        // A value containing a comma or quote is quoted with inner quotes doubled,
                        // so 5" pipe, x becomes "5"" pipe, x".
                        if (_temp.IndexOf(',') >= 0 || _temp.IndexOf('"') >= 0)
                            _temp = "\"" + _temp.Replace("\"", "\"\"") + "\"";
                    }
                    // Null cells become empty fields; every field, the last one included, is
                    // followed by a comma.
                    str += _temp + colSeperator;
                }
                str += Environment.NewLine;
            }
            try
            {
                tw.Write(str);
                tw.Flush();
            }
            catch
            {
                throw;
            }
            finally
            {
                // The writer is closed whether or not the write succeeds; write errors are
                // rethrown to the caller.
                tw.Close();
            }
        }

        /// <summary>
        /// To print the grid.
        /// </summary>
        public void DoPrint(bool flagHorzLines, bool flagVertLines, string m_Title, string m_Heading, string m_FontAction)
        {
            // Builds a C1printing object over the grid with the line, title, heading and font
            // options and prints it.
            C1printing cp = new C1printing(Grid, flagHorzLines, flagVertLines, m_Title, m_Heading, m_FontAction);
            cp.Print();
            cp = null;
        }

        /// <summary>
        /// To preview the grid.
        /// </summary>
        public void DoPreview(bool flagHorzLines, bool flagVertLines, string m_Title, string m_Heading, string m_FontAction)
        {
            // Same setup as DoPrint, but shows a preview.
            C1printing cp = new C1printing(Grid, flagHorzLines, flagVertLines, m_Title, m_Heading, m_FontAction);
            cp.Preview();
            cp = null;
        }
        /// <summary>
        /// To Set ReDraw or not.
        /// </summary>
        public bool _Redraw
        {
            set
            {
                _flex.Redraw = value;
            }
            get
            {
                return _flex.Redraw;
            }
        }

        private void OnSortColEventHandler(object o, SortColEventArgs e)
        {
            // Rewrites the order reported after a sort: the columns' own Sort settings when auto
            // sort is on, none otherwise.
            if (_autoSort)
            {
                e.Order = SortFlags.UseColSort;
            }
            else
            {
                e.Order = SortFlags.None;
            }
        }

        /// <summary>
        /// sets to start intiliazing C1
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            this._flex.BeginInit();
        }

        /// <summary>
        /// sets to end intiliazing C1
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            _flex.EndInit();
            // Fetched again by name so the fields refer to the style objects the grid holds once
            // initialisation ends.
            _styleGroup = _flex.Styles["Group"];
            _styleEmpty = _flex.Styles["Empty"];
        }

        #region Properties...
        /// <summary>
        /// Designer serialization writes the inner grid's own properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public C1FlexGrid Grid
        {
            get
            {
                return _flex;
            }
        }
        
        /// <summary>
        /// Sets or Gets whether groups exist or not.
        /// </summary>
		public bool ShowGroups
		{
			get
			{
				return _showGroups;
			}

			set
			{
				// UpdateLayout gives the grid the whole client height when this is false.
				_showGroups = value;
				UpdateLayout();
			}
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CellStyle StyleGroupRows
        {
            get { return _styleGroup; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CellStyle StyleGroupArea
        {
            get { return _styleEmpty; }
        }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }

        public int VisibleRowCount
        {
            get
            {
                return _flex.Rows.Count;
            }
        }

        public int VisibleColumnCount
        {
            get
            {
                return _flex.Cols.Count;
            }
        }

        public bool RowHeadersVisible
        {
            set
            {
                // Only true acts, hiding the fixed first column by giving it zero width.
                if (value)
                    _flex.Cols[0].Width = 0;
            }
        }

        public bool AllowColumnResizing
        {
            set
            {
            }
        }

        public bool AllowDragDrop
        {
            get
            {
                return m_allowDragDrop;
            }
            set
            {
                m_allowDragDrop = value;
            }
        }

        public bool AutoSizeAsPerHeaderText
        {
            set
            {
            }
        }

        public bool CaptionVisible
        {
            set
            {
            }
        }

        public bool EnableSingleRowSelection
        {
            set
            {
            }
        }

        public bool ReadOnly
        {
            set
            {
            }
        }

        public bool RowSelect
        {
            set
            {
            }
        }

        public Color BackgroundColor
        {
            set
            {
                // Changes the inner grid's colors, not the group area's.
                _flex.BackColor = value;
            }
        }

        public Color ForegroundColor
        {
            set
            {
                _flex.ForeColor = value;
            }
        }

        public Color HeaderForeColor
        {
            set
            {
            }
        }

        public string DataMember
        {
            set
            {
            }
        }

        public string DateFormat
        {
            set
            {
            }
        }

        /// <summary>
        /// Determines whether hidden columns are copied to the clipboard as well.
        /// </summary>
        public bool CopyHiddenColumn
        {
            set
            {
                // True lets the clipboard copy include the columns named in HiddenColumns.
                _hiddenColumn = value;
            }
        }
        #endregion

        #region Methods...

        protected override void OnSizeChanged(EventArgs e)
        {
            // The layout is updated before the base handler so the grid height follows the new
            // client height.
            UpdateLayout();
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Method to create groups for fields.
        /// </summary>
        /// <param name="fields">Fields to display as groups in the GroupByControl.</param>
		public void ShowGrouping(params string[] fields)
		{
            // Names become column indexes; AddToGroup puts them at the front of _groups in the
            // given order.
            ArrayList x = new ArrayList();
            foreach (string i in fields)
            {
                int colInd = GetColumnIndex(i);
                x.Add(colInd);
            }
            AddToGroup(x);
            UpdateLayout();
            // After the layout update, hides as many leading grid columns, by position, as there
            // are groups.
            for (int i = 0; i <= _groups.Count - 1; i++)
            {
                _flex.Cols[i].Visible = false;
            }
		}

        /// <summary>
        /// Method to get the column index of objects in the grid.
        /// </summary>
        /// <returns>Column Index.</returns>
        public int GetColumnIndex(string m_string)
        {
            // Returns -1 when no column has that name.
            if (_flex.Cols.Contains(m_string))
            {
                return _flex.Cols[m_string].Index;
            }
            return -1; //not found
        }

        public HitTestInfo HitTest(int x, int y)
        {
            return HitTest(new Point(x, y));
        }

        public HitTestInfo HitTest(Point point)
        {
            C1.Win.C1FlexGrid.HitTestInfo info = _flex.HitTest(point.X, point.Y);
            // Copies the grid's hit test into this class's HitTestInfo, storing the type as an
            // int.
            return new HitTestInfo(info.Column, info.Row, info.Type, info.X, info.Y);
        }

        public void Print()
        {
        }

        public void PrinterSettings()
        {
        }

        public void Preview(string text)
        {
        }

        public void AutoSize()
        {
            Fit2Size();
        }

        /// <summary>
        /// Copies the grid contents, separated by '|', to the clipboard.
        /// </summary>
        public void CopyContentsToClipBoard()
        {
            DataTable dataTable;
            // A DataView is copied with ToTable, so the clipboard gets only the view's rows in the
            // view's order; a DataTable is read directly.
            if (_flex.DataSource is DataView)
            {
                dataTable = ((DataView)_flex.DataSource).ToTable();
            }
            else if (_flex.DataSource is DataTable)
            {
                dataTable = (DataTable)_flex.DataSource;
            }
            else
            {
                // Any other source copies each grid row's display text, header row included,
                // skipping HiddenColumns unless CopyHiddenColumn is set; SetThread runs in finally
                // even if building fails.
                try
                {
                    strBuilder = new StringBuilder();
                    foreach (Row gridRow in Grid.Rows)
                    {
                        foreach (Column gridCol in Grid.Cols)
                        {
                            if (!_hiddenColumn && m_HiddenColumns != null && m_HiddenColumns.Contains(gridCol.Name))
                                continue;
                            strBuilder.Append(Grid.GetDataDisplay(gridRow.SafeIndex, gridCol.SafeIndex) + "|");
                        }
                        strBuilder.Append(Environment.NewLine);
                    }
                }
                finally
                {
                    SetThread();
                }
                return;
            }

            strBuilder = new StringBuilder();
            // With a hidden list and CopyHiddenColumn off, the first line holds the visible column
            // names and the data rows leave the hidden columns out. Every value, the last
            // included, is followed by '|'.
            if (!_hiddenColumn && m_HiddenColumns != null)
            {
                foreach (DataColumn column in dataTable.Columns)
                {
                    if (!m_HiddenColumns.Contains(column.ColumnName))
                        strBuilder.Append(column.ColumnName + "|");
                }
                strBuilder.Append(Environment.NewLine);
                foreach (DataRow row in dataTable.Rows)
                {
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        if (m_HiddenColumns.Contains(column.ColumnName))
                            continue;
                        // Enum values are written by name from the value converted to Int16.
                        if (column.DataType.BaseType == typeof(Enum))
                        {
                            string name = Enum.GetName(column.DataType, Convert.ToInt16(row[column]));
                            strBuilder.Append(name + "|");
                        }
                        else if (column.DataType == typeof(DateTime) && row[column] != DBNull.Value)
                        {
                            // A DateTime column whose "Format" property is "TIME" gives only the
                            // time of day, for example 14:05:00; any other Format gives the short
                            // date, and no Format gives day/month/year with 24-hour time. DBNull
                            // dates go to the final branch and come out empty.
                            if (column.ExtendedProperties.ContainsKey("Format"))
                            {
                                if ((string)column.ExtendedProperties["Format"] == "TIME")
                                    strBuilder.Append(((DateTime)row[column]).TimeOfDay.ToString() + "|");
                                else
                                    strBuilder.Append(((DateTime)row[column]).ToShortDateString() + "|");
                            }
                            else
                            {
                                strBuilder.Append(((DateTime)row[column]).ToString("dd/MM/yyyy HH:mm:ss") + "|");
                            }
                        }
                        else
                        {
                            strBuilder.Append(row[column].ToString() + "|");
                        }
                    }
                    strBuilder.Append(Environment.NewLine);
                }
            }
            else
            {
                // This path writes every column; a DateTime that is not marked TIME comes out as a
                // long date with no time part.
                foreach (DataColumn column in dataTable.Columns)
                {
                    strBuilder.Append(column.ColumnName + "|");
                }
                strBuilder.Append(Environment.NewLine);
                foreach (DataRow row in dataTable.Rows)
                {
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        if (column.DataType.BaseType == typeof(Enum))
                        {
                            string name = Enum.GetName(column.DataType, Convert.ToInt16(row[column]));
                            strBuilder.Append(name + "|");
                        }
                        else if (column.DataType == typeof(DateTime) && row[column] != DBNull.Value)
                        {
                            if (column.ExtendedProperties.ContainsKey("Format")
                                && (string)column.ExtendedProperties["Format"] == "TIME")
                                strBuilder.Append(((DateTime)row[column]).TimeOfDay.ToString() + "|");
                            else
                                strBuilder.Append(((DateTime)row[column]).ToLongDateString() + "|");
                        }
                        else
                        {
                            strBuilder.Append(row[column].ToString() + "|");
                        }
                    }
                    strBuilder.Append(Environment.NewLine);
                }
            }
            // The text is built on the calling thread and handed to the clipboard thread here.
            SetThread();
        }

        /// <summary>
        /// Starts the STA thread that puts the copied text on the clipboard.
        /// </summary>
        public void SetThread()
        {
            try
            {
                // A previous clipboard thread that is still running is aborted before the new one
                // starts.
                if (th != null)
                {
                    if (th.IsAlive)
                        th.Abort();
                    th = null;
                }
                // The clipboard requires a single-threaded apartment, so the copy runs on its own
                // STA thread; it is a background thread so it does not keep the process alive.
                th = new Thread(new ThreadStart(CopySTA));
                th.Name = "STA ClipBoardThread";
                th.IsBackground = true;
                th.SetApartmentState(ApartmentState.STA);
                th.Start();
            }
            catch (Exception e)
            {
                // Failures to start the thread are only written to the console.
                Console.Write(e.ToString());
            }
        }

        [STAThread]
        private void CopySTA()
        {
            // Reads strBuilder when the thread runs, so the builder must not be replaced in
            // between.
            Clipboard.SetDataObject(strBuilder.ToString());
            Thread.CurrentThread.Join();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// responds to th event when mouse is down clicked
        /// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
        {
            // Any click on the group area first hides a dragger left visible.
            if (_dragger.Visible) 
            {
                _dragger.Visible = false;
            }
            if ((e.Button & MouseButtons.Left) != 0) 
			{
				// A left press inside group box i sorts ascending by that column and starts
				// dragging from the box when drag and drop is allowed; the base handler is skipped
				// in both cases.
				for (int i = 0; i < _groups.Count; i++) 
				{
					Rectangle rc = GetGroupRectangle(i);
					if (rc.Contains(e.X, e.Y)) 
					{
						if (m_allowDragDrop)
						{
							_flex.Sort(SortFlags.Ascending, ((Column) _groups[i]).Index);
							_dragger.StartDragging((Column) _groups[i], rc);
						}
						return;
					}
				}
			}
			base.OnMouseDown (e);
		}
        #endregion

        #region events...

        /// <summary>
        /// Switches redrawing of the grid back on.
        /// </summary>
        public void Fit(object sender, EventArgs e)
        {
            // From a worker thread the call is marshalled with Invoke; switching Redraw on ends
            // the batch Fit2Size starts.
            if (this.InvokeRequired)
            {
                EventHandler ee = new EventHandler(Fit);
                Object[] obj = { sender, e };
                this.Invoke(ee, obj);
            }
            _flex.Redraw = true;
        }
        #endregion

        #region Unhook Events
        public void _flex_OnDoubleClick(object sender, System.EventArgs e)
        {

            // The hit test uses the position saved on mouse down; OnDoubleClick is raised only
            // when that point is neither a column header nor outside any grid element.
            if (!m_HookUpWithDoubleClick)
                return;
            C1.Win.C1FlexGrid.HitTestInfo ht;
            ht = _flex.HitTest(mouseX, mouseY);
            if (!(ht.Type != HitTestTypeEnum.ColumnHeader && ht.Type != HitTestTypeEnum.None))
                return;
            if (OnDoubleClick != null)
                OnDoubleClick(sender, e);
        }
        #endregion

        #region Painting ...
        /// <summary>
        /// Handles the paint event occured for the grid control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Brushes are refreshed from the styles, then the strip above the grid, whose height
            // is _flex.Top, is filled with the group area color.
            UpdateObjects();
            Graphics g = e.Graphics;
            Rectangle rc = ClientRectangle;

            rc.Height = _flex.Top;
            g.FillRectangle(_brBack, rc);

            // With no groups, the hint appears only while ShowGroups is true; otherwise an empty
            // string is drawn.
            if (_groups.Count == 0)
            {
                string hint = string.Empty;
                if (_showGroups)
                    hint = "Drag column headers here to create groups";
                g.DrawString(hint, _styleEmpty.Font, _brFore, rc, _sf);
            }
            else
            {
                for (int i = 0; i < _groups.Count; i++)
                {
                    rc = GetGroupRectangle(i);
                    PaintGroup(g, rc, (Column)_groups[i]);
                }
                
            }
            // While a header is being dragged the insert marker is drawn centered on _insRect.
            if (_dragger.Visible)
                DrawImageCentered(g, _bmpInsert, _insRect);
        }
        /// <summary>
        /// Method to refresh the group displayed when there is change
        /// in group.
        /// </summary>
        internal void UpdateObjects()
        {
            // Each brush is rebuilt only when its style color differs from the brush color, so
            // style changes show on the next paint without making new brushes every time.
            Color c = _styleEmpty.BackColor;
            if (_brBack == null || _brBack.Color != c)
                _brBack = new SolidBrush(c);

            c = _styleEmpty.ForeColor;
            if (_brFore == null || _brFore.Color != c)
                _brFore = new SolidBrush(c);

            c = _styleGroup.BackColor;
            if (_brGrp == null || _brGrp.Color != c)
                _brGrp = new SolidBrush(c);

            c = _styleGroup.Border.Color;
            if (_brBdr == null || _brBdr.Color != c)
                _brBdr = new SolidBrush(c);
        }

        /// <summary>
        /// Paints a group box in the group area, with its sort indicator.
        /// </summary>
        internal void PaintGroup(Graphics g, Rectangle rc, Column col)
        {
            // The box is painted with the dragger's painter in its non-dragging style.
            _dragger.PaintControl(g, rc, col.Caption, false);
            if (_flex.ShowSort)
            {
                // Ascending shows the up image and descending the down image; an unsorted column
                // shows none.
                Image img = ((col.Sort & SortFlags.Ascending) != 0) ? _bmpSortUp
                    : ((col.Sort & SortFlags.Descending) != 0) ? _bmpSortDn : null;
                if (img != null)
                {
                    // The arrow occupies a square at the right end of the box, as wide as the box
                    // is tall.
                    rc.X = rc.Right - rc.Height;
                    rc.Width = rc.Height;
                    DrawImageCentered(g, img, rc);
                }
            }
        }


        #endregion

        #region C1 Events to Orginal Events..

        /// <summary>
        /// Responds for the keydown event.
        /// </summary>
        private void _flex_KeyDown(object sender, KeyEventArgs e)
        {
            // True only when the key data is exactly the Control key on its own; any other key
            // down, Ctrl combinations included, resets it. _flex_OwnerDrawCell reads it.
            if (e.KeyData == System.Windows.Forms.Keys.Control) m_ControlPressed = true; else m_ControlPressed = false;

            if (KeyDown != null)
                KeyDown(sender, e);
        }
        /// <summary>
        /// Responds for the key up event.
        /// </summary>
        private void _flex_KeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null)
                KeyUp(sender, e);
        }
        /// <summary>
        /// Responds for the mouseUp event.
        /// </summary>
        private void _flex_MouseUp(object sender, MouseEventArgs e)
        {

            if (MouseUp != null)
                MouseUp(sender, e);
        }
        /// <summary>
        /// Responds for the mousedown event.
        /// </summary>
        private void _flex_MouseDown(object sender, MouseEventArgs e)
        {

            mouseX = e.X; //For Searching cell due to Double Click
            mouseY = e.Y;
            if (MouseDown != null)
                MouseDown(sender, e);
        }
        /// <summary>
        /// Responds for the Keypress event.
        /// </summary>
        private void _flex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing cancels a header drag that is in progress.
            if (_dragger.Visible)
            {
                _dragger.Visible = false;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Hides the dragger on a right click.
        /// </summary>
        private void BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            // A right click hides the dragger, so its later mouse up does nothing.
            if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
            {
                if (_dragger.Visible)
                    _dragger.Visible = false;
            }
        }

        /// <summary>
        /// BeforeMouseDown event for _flex control.
        /// </summary>
        /// <param name="sender">event raiser</param>
        /// <param name="e">event arguments</param>
		private void _flex_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
		{
			BeforeMouseDown(sender, e);
			
			// Only left presses matter, and a press while MouseRow is 1 is ignored.
			if ((e.Button & MouseButtons.Left) == 0) 
				return;
			if (_flex.MouseRow == 1)
				return;
			C1.Win.C1FlexGrid.HitTestInfo ht = _flex.HitTest(e.X, e.Y);
			if (ht.Type != HitTestTypeEnum.ColumnHeader) 
				return;

			// Fixed columns cannot be dragged.
			ColumnCollection cols = _flex.Cols;
			// can't drag fixed columns
			if (ht.Column < cols.Fixed) 
				return;
			
			// cancel the default grid dragging
			e.Cancel = true;

			// check whether is is allowed to group by this column
			if (_groups.Count >= cols.Count - cols.Fixed - 1)
				return;
			if (m_allowDragDrop)
				_dragger.StartDragging(cols[ht.Column]);
			
		}

        /// <summary>
        /// AfterResizeColumn event for _flex control.
        /// </summary>
        /// <param name="sender">event raiser</param>
        /// <param name="e">event arguments</param>
        private void _flex_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            // Group boxes take their widths from the columns, so a resize changes the group area
            // layout.
            UpdateLayout();
        }

        /// <summary>
        /// OwnerDrawCell event for _flex control.
        /// </summary>
        /// <param name="sender">event raiser</param>
        /// <param name="e">event arguments</param>
		private void _flex_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			//using control column to select multiple rows
			if (m_ControlPressed)
			{
				// While Control alone is held, every cell gets a line along its top and bottom
				// edges.
				Pen pen1=new Pen(Color.Black);
				e.Graphics.DrawLine(pen1,e.Bounds.Left,e.Bounds.Top,e.Bounds.Right,e.Bounds.Top);
				e.Graphics.DrawLine(pen1,e.Bounds.Left,e.Bounds.Bottom-1,e.Bounds.Right,e.Bounds.Bottom-1);
			}

			// The tree drawing below applies only to non-fixed rows in the tree column while
			// groups exist; other cells keep default drawing.
			if (_groups.Count == 0)
				return;

			if (e.Col != _flex.Tree.Column)
				return;
			if (e.Row < _flex.Rows.Fixed)
				return;

			if(_flagFilter)
			{
				_flagFilter = true;
			}
			// get row, indent, paint background
			Row row = _flex.Rows[e.Row];
			int indent = _flex.Tree.Indent;
			Point pt = _flex.ScrollPosition;
			// Lines are shifted by the grid's horizontal scroll position so they stay with the
			// scrolled cells.
			int x = pt.X;  //For Horizontal ScrollBar

			// get row level
			int level = 0;
			// Rows outside any node count as level 0.
			if (row.Node != null)
				level = row.Node.Level;

			// group rows
			if (row.IsNode)
			{
				// paint rows to look like group row
				e.Style = _styleGroup;
				// Node rows get the Group style for background and caption.
				e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Content);

				// draw top line to connect columns
				Rectangle rcLine = e.Bounds;
				// A top line is drawn unless this is a nested node directly under another node
				// row; it starts level times indent to the right, so level 1 with an indent of 16
				// and no scroll starts 16 pixels in.
				if (!(level != 0 && _flex.Rows[e.Row - 1].IsNode))
				{
					rcLine = e.Bounds;
					OffsetLeft(ref rcLine, level * indent+x);
					rcLine.Height = 1;
					e.Graphics.FillRectangle(_brBdr, rcLine);
				}
				// draw bottom line if expanded
				if (row.Node.Expanded)
				{
					rcLine = e.Bounds;
					// An expanded node also gets a bottom line starting one indent further in than
					// the top line.
					OffsetLeft(ref rcLine, (level + 1) * indent + x);
					rcLine.Y = rcLine.Bottom - 1;
					rcLine.Height = 1;
					e.Graphics.FillRectangle(_brBdr, rcLine);
				}

				// draw vertical lines at tree columns
				rcLine = e.Bounds;
				rcLine.X = rcLine.X + x;
				rcLine.Width = 1;
				// Draws level + 1 vertical lines, one indent apart, to join the tree levels.
				for (int i = 0; i <= level; i++)
				{
					e.Graphics.FillRectangle(_brBdr, rcLine);
					rcLine.Offset(indent, 0);
				}
			}
			else
			{
				// draw data rows as usual
				e.DrawCell();

				//using control column to select multiple rows
				if (m_ControlPressed)
				{
					Pen pen1=new Pen(Color.Black);
					e.Graphics.DrawLine(pen1,e.Bounds.Left,e.Bounds.Top,e.Bounds.Right,e.Bounds.Top);
					e.Graphics.DrawLine(pen1,e.Bounds.Left,e.Bounds.Bottom-1,e.Bounds.Right,e.Bounds.Bottom-1);
				}

				// paint background with DataGridView-like indent
				Rectangle rcBmp = e.Bounds;
				// Data rows get the group color over the first (level + 1) indents, 32 pixels at
				// level 1 with an indent of 16, and level + 2 vertical lines.
				rcBmp.Width = (level + 1) * indent;
				e.Graphics.FillRectangle(_brGrp, rcBmp);

				// draw vertical lines at tree columns
				rcBmp = e.Bounds;
				rcBmp.Width = 1;
				for (int i = 0; i <= level + 1; i++)
				{
					e.Graphics.FillRectangle(_brBdr, rcBmp);
					rcBmp.Offset(indent, 0);
				}
			}
		}
        /// <summary>
        /// moves the rectangle to the x,y points.
        /// </summary>
        /// <param name="rc">rectangle.</param>
        /// <param name="x">x position</param>
        internal void OffsetLeft(ref Rectangle rc, int x)
        {
            // Moves the left edge right by x while keeping the right edge, so X 0, width 100 and x
            // 16 give X 16, width 84.
            rc.X = rc.X + x;
            rc.Width = rc.Width - x;
        }

        /// <summary>
        /// GridChanged event for _flex control.
        /// </summary>
        /// <param name="sender">event raiser</param>
        /// <param name="e">event arguments</param>
        private void _flex_GridChanged(object sender, GridChangedEventArgs e)
		{
		}

        /// <summary>
        /// Writes the edited value back to the bound data table.
        /// </summary>
        private void OnGridValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Works only while ValidateEdit is true and the data source is exactly a DataTable; a
            // DataView source is not written back here.
            if (m_ValidateEdit)
            {
                if (DataSource.GetType() == typeof(DataTable))
                {
                    DataTable dataTable = (DataTable)DataSource;
                    // Off the UI thread the handler is also run through Invoke.
                    if (this.InvokeRequired)
                    {
                        ValidateEditEventHandler handler = new ValidateEditEventHandler(OnGridValidateEdit);
                        Object[] obj = { sender, e };
                        this.Invoke(handler, obj);
                    }
                    try
                    {
                        GridBox grid = (GridBox)sender;
                        if (grid.Editor != null)
                        {
                            Column col = grid.Cols[e.Col];
                            // A text editor on a non-DateTime column writes its text; a ComboBox
                            // editor writes its selected item's text. DateTime columns are not
                            // written here.
                            if (grid.Editor.DataBindings.BindableComponent.GetType() != typeof(ComboBox))
                            {
                                if (col.DataType != typeof(DateTime))
                                {
                                    string text = grid.Editor.Text;
                                    // The value is written to the data row bound to grid row r.
                                    DataRow row = ((DataRowView)grid.Rows[e.Row].DataSource).Row;
                                    // The value is built by calling the column type's constructor
                                    // that takes one string; the target is the bound DataRow,
                                    // found by the grid column's name.
                                    row[dataTable.Columns.IndexOf(col.Name)] = Activator.CreateInstance(col.DataType, new object[] { text });
                                }
                            }
                            else
                            {
                                DataRow row = ((DataRowView)grid.Rows[e.Row].DataSource).Row;
                                ComboBox combo = (ComboBox)grid.Editor.DataBindings.BindableComponent;
                                row[dataTable.Columns.IndexOf(col.Name)] = Activator.CreateInstance(col.DataType, new object[] { combo.SelectedItem.ToString() });
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        #endregion

        #region Layout...
        /// <summary>
        /// updates the postion of elements in the grid when moved.
        /// </summary>
        protected void UpdateLayout()
        {
            // size header so _flex can adjust itself below it
            int hdr = 0;
            // With groups, the header height is the last box's bottom plus MARGIN: with a row
            // height of 20 and two groups, the second box's bottom is 38, giving 46. Without
            // groups, two row heights leave room for the hint; with ShowGroups off it is 0.
            if (_showGroups)
            {
                hdr = _groups.Count > 0
                    ? GetGroupRectangle(_groups.Count - 1).Bottom + MARGIN
                    : 2 * _flex.Rows.DefaultSize;
            }

            // The grid keeps the rest of the client height; UpdateGroups then rebuilds if needed.
            _flex.Height = (ClientRectangle.Height - hdr);
            Invalidate();
            UpdateGroups();
        }
        /// <summary>
        /// fetches the group information of the selected field
        /// checks whether update is required or not
        /// </summary>
        /// <returns>true if updation(regrouping) is needed, false otherwise</returns>
        internal bool UpdateGroupNeeded()
        {
            // Expects group i at column position fixed + i and hidden, with every later column
            // visible; any difference returns true. With HideGroupColumn true the grouped columns
            // stay visible, so this returns true on every call, and a column hidden after the
            // group range also returns true.
            if (_flex != null)
            {
                ColumnCollection cols = _flex.Cols;
                int fixedCols = cols.Fixed;

                for (int i = 0; i < _groups.Count; i++)
                {
                    Column c = cols[i + fixedCols];
                    if (c.Visible || !_groups[i].Equals(c))
                        return true;
                }
                for (int i = fixedCols + _groups.Count; i < cols.Count; i++)
                {
                    if (!cols[i].Visible)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Updates the group object of grid.
        /// </summary>
        public void UpdateGroups()
        {
            if (_dirty || UpdateGroupNeeded())//checks whether updation is needed if so update it
            {
                // apply changes
                _flex.Redraw = false;
                // Existing subtotal rows are removed before the columns are moved.
                _flex.Subtotal(AggregateEnum.Clear);
                ColumnCollection cols = _flex.Cols;
                int fixedCols = cols.Fixed;

                // hide current group columns
                bool[] visible = new bool[cols.Count];
                foreach (Column col in _groups)
                {
                    // Visibility is recorded under each column's index before the move, then the
                    // column is hidden and moved to the next position after the fixed columns, so
                    // the groups end up first in group order.
                    visible[col.Index] = col.Visible;
                    col.Visible = false;

                    // and move them to the fixedCols range
                    cols.Move(col.Index, fixedCols++);

                    // show grouped column  if required
                    if (m_HideGroupColumn)
                    {
                        // With HideGroupColumn true a grouped column stays shown and gets an
                        // ascending sort when it has no direction.
                        col.Visible = true;
                        if ((col.Sort & (SortFlags.Ascending | SortFlags.Descending)) == 0)
                        {
                            col.Sort = SortFlags.Ascending;
                        }
                    }
                }

                // restore visibility of remaining columns
                for (; fixedCols < cols.Count; fixedCols++)
                {
                    if (visible[fixedCols])
                        cols[fixedCols].Visible = true;
                }

                // sort grid by grouped columns
				_flex.Sort(SortFlags.UseColSort, cols.Fixed, _groups.Count);

				// and display outlines in tree
				_flex.Tree.Column = cols.Fixed + _groups.Count;

                // and group by them
                for (int i = 0; i < _groups.Count; i++)
                {
                    int colIndex = i + cols.Fixed;
                    string hdr = cols[colIndex].Caption + ": {0}";
                    // One node level per group; the grid fills {0} with the group value, so a
                    // column captioned Country gives rows such as Country: France.
                    _flex.Subtotal(AggregateEnum.None, i, colIndex, 0, hdr);
                }
                _dirty = false;

                _flex.Redraw = true;
            }
        }
        /// <summary>
        /// Updates the insertion point in the grid to drag and drop it.
        /// </summary>
        internal void UpdateInsertLocation()
        {
            // The mouse position is read in this control's client coordinates.
            Point ptMouse = PointToClient(Control.MousePosition);

            // hide insert marker when no insertion is possible (i.e. over fixed cols)
            _insRect = Rectangle.Empty;
            _insIndex = -1;

            // over group area
            if (ptMouse.Y < _flex.Top)
            {
                // find insert index
                int index = _groups.Count;
                Rectangle r;
                // The target is the first box whose horizontal midpoint lies right of the mouse,
                // or the end of the list.
                for (int idx = 0; idx < _groups.Count; idx++)
                {
                    r = GetGroupRectangle(idx);
                    if (r.X + r.Width / 2 > ptMouse.X)
                    {
                        index = idx; break;
                    }
                }

                // cool: insert
                _insGroup = true;
                _insIndex = index;

                // move inside _groups 
                if (index < _groups.Count)
                {
                    // Inside the list the marker sits MARGIN to the left of the target box; after
                    // the last box it sits at that box's right edge.
                    _insRect = GetGroupRectangle(index);
                    _insRect.X -= MARGIN;
                }

                    // move after last
                else
                {
                    // With no groups, GetGroupRectangle(-1) returns a zero-width box at (MARGIN,
                    // MARGIN), so the marker starts at x 8.
                    _insRect = GetGroupRectangle(_groups.Count - 1);
                    _insRect.X = _insRect.Right;
                }

                // stretch up and down except at first and last
                if (index > 0 && index < _groups.Count)
                {
                    // Boxes are staggered downward, so markers between two boxes are stretched
                    // upward by half a box height to span both.
                    _insRect.Y -= _insRect.Height/2;
                    _insRect.Height += _insRect.Height/2;
                }

                // thin indicator
                _insRect.Width = MARGIN;
            }
                // over flexgrid
            else
            {
                // find insert index
                int index = _flex.Cols.Count;
                Rectangle r;
                // Over the grid the target is the first non-fixed column whose header midpoint
                // lies right of the mouse, or the column count.
                for (int col = _flex.Cols.Fixed; col < _flex.Cols.Count; col++)
                {
                    r = _flex.GetCellRect(0, col, false);
                    if (r.X + r.Width / 2 > ptMouse.X)
                    {
                        index = col; break;
                    }
                }

                // no insert (e.g. fixed cols)
                _insGroup = false;
                _insIndex = index;

                // insert inside grid area
                if (index < _flex.Cols.Count)
                {
                    // The marker starts as a zero-width line at the target header's left edge, or
                    // at the last header's right edge.
                    _insRect = _flex.GetCellRect(0, index, false);
                    _insRect.Width = 0;
                }

                    // insert after last
                else
                {
                    _insRect = _flex.GetCellRect(0, index - 1, false);
                    _insRect.X = _insRect.Right;
                    _insRect.Width = 0;
                }

                // stretch
                _insRect.Inflate(4, 5);
                _insRect.Offset(0, _flex.Top);
            }

            // invalidate insert rect if it changed
            if (_insRect != _insRectLast)
            {
                // Repaints only when the marker moved.
                Invalidate();
                _insRectLast = _insRect;
            }
        }

        /// <summary>
        /// delegate to finish dragging on the UI thread
        /// </summary>
        /// <param name="col">Grouped Column</param>
        /// <param name="dragged">shows whether the column was dragged or only clicked</param>
		delegate void DragEventHandler(Column col, bool dragged);

        /// <summary>
        /// Runs each group through FinishDragging's drag path, which reads _insGroup and _insIndex
        /// as the last UpdateInsertLocation left them.
        /// </summary>
        public void SetDragDropColumn()
        {
            if (_groups != null)
            {
                for (int i = 0; i <= _groups.Count - 1; i++)
                {
                    FinishDragging((Column)_groups[i], true);
                }
            }
        }
        /// <summary>
        /// To finish dragnd drop of rows
        /// </summary>
        /// <param name="col">Grouped Column</param>
        /// <param name="dragged">flag to determine whether the control is grouped or not</param>

        internal void FinishDragging(Column col, bool dragged)//handler to dealing with drag and drop of rows
        {
            // From a worker thread the call is marshalled to the UI thread and this invocation
            // returns.
            if (this.InvokeRequired)
            {
                DragEventHandler ee = new DragEventHandler(FinishDragging);
                Object[] obj = { col, dragged };
                this.Invoke(ee, obj);
                return;
            }
            if (!dragged)
            {
                // A click toggles the sort: ascending becomes descending, and any other state
                // becomes ascending.
                col.Sort = ((col.Sort & SortFlags.Ascending) != 0) ? SortFlags.Descending : SortFlags.Ascending;
                if (!_groups.Contains(col))
                {
                    // For an ungrouped column the grid is sorted directly only when there are no
                    // groups or no data source, and the method returns without a relayout; a
                    // grouped column falls through so UpdateGroups re-sorts with the new
                    // direction.
                    if (_groups.Count == 0 || _flex.DataSource == null)
                        _flex.Sort(col.Sort, col.Index);
                    return;
                }
            }
            else
            {
                // group when dragged to group area
                if (_insGroup && _showGroups)
                {
                    // sort before grouping
                    _flex.Sort(SortFlags.Ascending, col.Index);

                    // hide original group column
                    col.Visible = m_HideGroupColumn;

                    // group combines group and data columns
                    _groups.Insert(_insIndex, col);
                    for (int i = 0; i < _groups.Count; i++)
                    {
                        if (i != _insIndex && _groups[i] == col)
                        {
                            _groups.RemoveAt(i);
                            break;
                        }
                    }
                }
                    // move when dragged to grid area
                else
                {
                    // stop grouping first
                    int from = col.Index;
                    // Moving a column from before the target shifts later columns left by one, so
                    // a column at 2 dropped at 5 goes to 4.
                    int to = _insIndex;
                    if (to > from)
                        to--;
                    _flex.Cols.Move(from, to);

                    // show column in new position
                    col.Visible = true;
                    // The move also clears the fixed columns and takes the column out of the
                    // groups.
                    _flex.Cols.Fixed = 0;

                    if (_groups.Contains(col))
                        _groups.Remove(col);
                }
            }

            // update groups
            _dirty = true;
            UpdateLayout();
		}

        #endregion
        #region Implementation (private methods)...
        /// <summary>
        /// adds the group to existing one.
        /// </summary>
        /// <param name="y">arraylist containing the group.</param>
        public void AddToGroup(ArrayList y)
        {
            // Entry i is converted to an int and its column inserted at position i, so the new
            // columns come before the existing groups in the given order.
            int length = y.Count;
            for (int ctr = 0; ctr <= length - 1; ctr++)
            {
                int a = Convert.ToInt32(y[ctr]);
                _groups.Insert(ctr, _flex.Cols[a]);
            }

        }
        /// <summary>
        /// gives the rectangle of the group.
        /// </summary>
        /// <param name="index">index of the selected group.</param>
        internal Rectangle GetGroupRectangle(int index)
        {
            // Boxes start at (MARGIN, MARGIN) with the default row height and their column's
            // width; an index out of range gets width 0.
            Rectangle rc = new Rectangle(MARGIN, MARGIN, 0, _flex.Rows.DefaultSize);
            if (index > -1 && index < _groups.Count)
                rc.Width = ((Column)_groups[index]).Width;
            // Each earlier box moves X right by its width plus MARGIN and Y down half a box
            // height, giving a staircase: widths 100 and 80 at height 20 put box 1 at (116, 18)
            // and box 2 at x 204, y 28.
            for (int i = 0; i < index; i++)
            {
                rc.X += ((Column)_groups[i]).Width + MARGIN;
                rc.Y += rc.Height / 2;
            }
            return rc;
        }
        #endregion



        #region S
        /// <summary>
        /// To create the image in the grid during  drag and drop.
        /// </summary>
        internal void DrawImageCentered(Graphics g, Image img, Rectangle rc)
        {
            // image may be bigger than the rectangle
            Size sz = img.Size;
            // The image is centered by half the size difference and drawn unscaled; an image
            // larger than the rectangle gets a negative offset and extends past it.
            rc.Offset((rc.Width - sz.Width) / 2, (rc.Height - sz.Height) / 2);
            rc.Size = sz;
            g.DrawImageUnscaled(img, rc);
        }

        /// <summary>
        /// To load the image in the grid during  drag and drop.
        /// </summary>
        internal Bitmap LoadBitmap(string name, Color transparent)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            name += ".bmp";
            string resourceName = null;
            // Uses the first manifest resource whose name ends with the given name plus ".bmp".
            foreach (string s in asm.GetManifestResourceNames())
            {
                if (s.EndsWith(name))
                {
                    resourceName = s;
                    break;
                }
            }
            Bitmap bmp = new Bitmap(asm.GetManifestResourceStream(resourceName));
            // Pixels of the given key color become transparent.
            bmp.MakeTransparent(transparent);
            return bmp;
        }
        #endregion

        #region Group Drawing
        /// <summary>
        /// Label that stands in for a column header or group box during a drag. StartDragging sizes
        /// it over its source and captures the mouse, mouse moves move it within a clip rectangle
        /// and update the owner's insert marker, and mouse up tells the owner whether it was a drag
        /// or a click.
        /// </summary>
        public class FieldDragger : Label
        {
            private FlexGrid _owner;
            private C1.Win.C1FlexGrid.Column _column;
            private Point _offset;
            private Point _ptDown;
            private bool _dragging;
            private Rectangle _rcClip;
            private SolidBrush _brBack;
            private SolidBrush _brFore;
            private SolidBrush _brDrag;
            /// <summary>
            /// Static drawing resources shared by every dragger, created by the first one.
            /// </summary>
            private static StringFormat _sf;
            private static Pen _pDark;
            private static Pen _pLite;

            internal FieldDragger(FlexGrid owner)
            {
                if (_sf == null)
                {
                    _pDark = SystemPens.ControlDark;
                    _pLite = SystemPens.ControlLightLight;
                    _sf = new StringFormat(StringFormat.GenericDefault);
                    _sf.Alignment = StringAlignment.Near;
                    _sf.LineAlignment = StringAlignment.Center;
                    _sf.FormatFlags |= StringFormatFlags.NoWrap;
                }

                _owner = owner;

                // Stays hidden until StartDragging shows it.
                Visible = false;
                BackColor = Color.Transparent;
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                Rectangle rc = ClientRectangle;
                // Paints the dragged column's caption in the translucent dragging style; _column
                // is set by StartDragging before the label becomes visible.
                PaintControl(e.Graphics, rc, _column.Caption, true);
            }
            protected override void OnMouseMove(MouseEventArgs e)
            {
                // make sure we're dragging with the left button
                if ((e.Button & MouseButtons.Left) == 0)
                    return;

                // see if we have to start dragging
                if (!_dragging)
                {
                    // Uses screen coordinates: a press at (100, 50) with the mouse at (105, 53) is
                    // still a click, while (109, 50) starts a drag.
                    Point tmp = MousePosition;
                    if (Math.Abs(tmp.X - _ptDown.X) < DRAGTHRESHOLD &&
                        Math.Abs(tmp.Y - _ptDown.Y) < DRAGTHRESHOLD)
                        return;
                    _dragging = true;
                }

                // get mouse position, clipping rectangle
                Point ptMouse = _owner.PointToClient(MousePosition);
                Point ptNew = ptMouse;
                // Subtracting the grab offset keeps the mouse at the same point inside the label
                // as it moves.
                ptNew.Offset(-_offset.X, -_offset.Y);
                Rectangle rcClip = _rcClip;

                // autoscroll the grid if necessary
                C1FlexGrid g = _owner.Grid;
                Point ptScroll = g.ScrollPosition;
                // At the right or left clip edge the label is pinned and the grid scroll position
                // is adjusted by SCROLLSTEP.
                if (ptNew.X + Width > rcClip.Right) // to right
                {
                    ptNew.X = rcClip.Right - Width;
                    ptScroll.X -= SCROLLSTEP;
                }
                if (ptNew.X < 0) // to left
                {
                    ptNew.X = 0;
                    ptScroll.X += SCROLLSTEP;
                }

                // Vertically the label stays between the top of the control and the bottom of the
                // grid's header row.
                if (ptNew.Y + Height > rcClip.Bottom) // down
                    ptNew.Y = rcClip.Bottom - Height;
                if (ptNew.Y < 0) // up
                    ptNew.Y = 0;

                // move to new position
                if (Location != ptNew)
                    Location = ptNew;

                // scroll grid horizontally
                bool scrolled = false;
                // The grid scrolls only while the mouse is at or below its top edge; scrolled is
                // true only if the position really changed, which stops at the scroll limit.
                if (ptMouse.Y >= _owner.Grid.Top && g.ScrollPosition != ptScroll)
                {
                    Point ptCur = g.ScrollPosition;
                    g.ScrollPosition = ptScroll;
                    scrolled = g.ScrollPosition != ptCur;
                }

                // update insert location ASAP (after moving mouse or scrolling)
                _owner.UpdateInsertLocation();

                // update grid while scrolling
                if (scrolled)
                {
                    // After a scroll the owner is repainted and the move handled again, so the
                    // grid keeps scrolling until it reaches its limit.
                    _owner.Update();
                    OnMouseMove(e);
                }
            }
            protected override void OnMouseUp(MouseEventArgs e)
            {
                if ((e.Button & MouseButtons.Left) == 0)
                    return;
                // A dragger already hidden by a key press, right click or focus loss ignores the
                // release.
                if (!Visible)
                    return;
                Visible = false;


                // finish dragging
                _owner.FinishDragging(_column, _dragging);
                if (!_dragging) OnMouseClickHeader(e);
            }
			/// <summary>
			/// To trigger Mouseclick event for clicking the column
			/// </summary>
			private void OnMouseClickHeader(MouseEventArgs e)
			{
				// Raised with a null sender and the label's mouse arguments.
				if (_owner.MouseClickHeaderEvent != null) _owner.MouseClickHeaderEvent(null, e);
			}

            protected override void OnLeave(EventArgs e)
            {
                Visible = false;
            }

			internal void UpdateObjects()
			{
				Color c;
			
				// Colors and font come from the grid's "Group" style; the drag brush is the back
				// color with alpha 100 of 255 and is rebuilt together with the back brush only
				// when that color changes.
				CellStyle _style = _owner.Grid.Styles["Group"];
				c = _style.BackColor;
				if (_brBack == null || _brBack.Color != c)
				{
					_brBack = new SolidBrush(c);
					_brDrag = new SolidBrush(Color.FromArgb(100, c));
				}

				c = _style.ForeColor;
				if (_brFore == null || _brFore.Color != c)
					_brFore = new SolidBrush(c);
				Font = _style.Font;
			}
            internal void StartDragging(Column col)
            {
                C1FlexGrid g = _owner.Grid;
                // The header cell of row 0 is given the column's full width, then converted from
                // grid coordinates through screen coordinates to the owner's client coordinates.
                Rectangle rc = g.GetCellRect(0, col.Index, false);
                rc.Width = col.Width;
                rc = g.RectangleToScreen(rc);
                rc = _owner.RectangleToClient(rc);
                StartDragging(col, rc);
            }

            internal void StartDragging(Column col, Rectangle rc)
            {
                C1FlexGrid g = _owner.Grid;

                _column = col;
                Size = new Size(rc.Width, rc.Height);
                Location = new Point(rc.X, rc.Y);
                Visible = true;

                // limit dragging to grid 
                _rcClip = _owner.ClientRectangle;
                // The clip rectangle is the owner's client area cut off at the bottom of the
                // grid's header row.
                _rcClip.Height = g.Top + g.Rows[0].HeightDisplay;

                // store offset of mouse within rectangle (to preserve it during drag)
                _ptDown = MousePosition;
                _offset = PointToClient(_ptDown);
                _dragging = false;



                // start dragging
                Capture = true;
            }

            internal void PaintControl(Graphics g, Rectangle rc, string text, bool dragging)
            {
                UpdateObjects();
                // Filled with the translucent brush while dragging and the solid brush otherwise;
                // the caption is left aligned without wrapping.
                g.FillRectangle(dragging ? _brDrag : _brBack, rc);

                g.DrawString(text, Font, _brFore, rc, _sf);

                // Shrinking by one keeps the bevel lines inside the box: dark along bottom and
                // right, light along top and left.
                rc.Width -= 1;
                rc.Height -= 1;
                g.DrawLine(_pDark, rc.Left + 1, rc.Bottom, rc.Right, rc.Bottom);
                g.DrawLine(_pDark, rc.Right, rc.Bottom, rc.Right, rc.Top + 1);
                g.DrawLine(_pLite, rc.Left, rc.Bottom - 1, rc.Left, rc.Top);
                g.DrawLine(_pLite, rc.Left, rc.Top, rc.Right - 1, rc.Top);
            }
        }
        #endregion

        #region Nested types
        /// <summary>
        /// Current row and column of the grid.
        /// </summary>
        public class CurrentCellClass
        {
            /// <summary>
            /// Row and column are read from the grid at each call, not stored.
            /// </summary>
            private GridBox _mainGrid = null;

            public CurrentCellClass(GridBox _mainGrid)
            {
                this._mainGrid = _mainGrid;
            }

            public int RowNumber
            {
                get
                {
                    return _mainGrid.Row;
                }
            }

            public int ColumnNumber
            {
                get
                {
                    return _mainGrid.Col;
                }
            }
        }

        /// <summary>
        /// Result of a hit test on the grid.
        /// </summary>
        public class HitTestInfo
        {
            public int Column;
            public int Row;
            public int X;
            public int Y;
            /// <summary>
            /// Holds the grid's HitTestTypeEnum value as an int.
            /// </summary>
            public int Type;

            public HitTestInfo(int Column, int Row, HitTestTypeEnum _type, int X, int Y)
            {
                this.Column = Column;
                this.Row = Row;
                Type = (int)_type;
                this.X = X;
                this.Y = Y;
            }
        }
        #endregion

		#region new members
        public string hiddenColumnPrefix
        {
            get
            {
                return _hiddenColumnPrefix;
            }
            set
            {
                _hiddenColumnPrefix = value;
            }
        }

        /// <summary>
        /// To hold the hidden columns.
        /// </summary>
        public ArrayList HiddenColumns
        {
            get
            {
                return m_HiddenColumns;
            }
            set
            {
                m_HiddenColumns = value;
            }
        }

        /// <summary>
        /// To hold the all times hidden columns.
        /// </summary>
        public ArrayList AllTimeHiddenColumns
        {
            get
            {
                return m_AllTimeHiddenColumns;
            }
            set
            {
                // Setting this also replaces HiddenColumns with the same list, so both properties
                // share one list until HiddenColumns is set again.
                m_HiddenColumns = value;
                m_AllTimeHiddenColumns = value;
            }
        }

        public bool CanListInColumnProfile(string ColName)
        {
            // With no always-hidden list every column may be listed.
            if (m_AllTimeHiddenColumns != null)
            {
                // A column in the always-hidden list is not offered in the profile.
                return !m_AllTimeHiddenColumns.Contains(ColName);
            }
            return true;
        }

		public bool IsHiddenColumn(String ColumnName)
		{
			// A name starting with the prefix counts as hidden, so "H_Id" is hidden under the
			// default "H_"; otherwise the explicit list decides.
			if (_hiddenColumnPrefix.Length > 0) 
			{
				if (ColumnName.Length >= _hiddenColumnPrefix.Length) 
				{
					if (ColumnName.StartsWith (_hiddenColumnPrefix)) 
						return true;
				}
			}

			return IsInHiddenColumns(ColumnName);
		}

		public bool IsInHiddenColumns(String colname)
		{
			// With no list, no column counts as hidden here.
			if (m_HiddenColumns == null) 
			{
				return false;
			}

			return m_HiddenColumns.Contains(colname);
		}

		public static bool GetExpressionResult (bool [] exprResults, Condition [] operators)
		{
			// Combines the condition results through the expression manager's static method.
			return ExpressionManager.GetExpressionResult(exprResults, operators);
		}
		#endregion

		#region column profile related code

        public void PopulateColumnProfile()
        {
            _comProfile.PopulateColumnsArray();
        }

        public void ShowColumnProfile()
        {
            // The current columns are snapshotted and their styles regenerated before the profile
            // lists them and opens as a modal dialog.
            flexColumns = SaveColumnInfo();
            UpdateGridView();
            PopulateColumnProfile();
            _comProfile.ShowDialog();
        }

		[Browsable(false)]
		public FlexGridColumn[] SelectedColumnsInfo
		{
			set
			{
				// Stores the selection as is, and passes the count to the profile only when it is
				// not null.
				flexColumns = value;
				if (value != null) 
				{
					_comProfile.NoOfColumnsSelected = flexColumns.Length;
				}
			}
			get
			{
				// When the profile has columns a fresh snapshot is taken each time; otherwise the
				// first read builds styles from the grid columns and caches a snapshot.
				if (_comProfile.ColumnsCount > 0) 
				{
					return flexColumns = SaveColumnInfo ();
				}

				if (flexColumns == null) 
				{
					_columnStyles.InitStyles (_flex.Cols);
					flexColumns = SaveColumnInfo ();
				}
				return flexColumns;
			}
		}

		public FlexGridColumn[] SaveColumnInfo()
		{
			// Without a data source there is nothing to describe and null is returned.
			if (_flex.DataSource == null)
				return null;

			ArrayList arr = new ArrayList ();

			for (int i = 0; i < _flex.Cols.Count; i++) 
			{
				// Only columns wider than zero that the profile knows are included, with the
				// current width written into each returned column object.
				if (_flex.Cols[i].Width > 0) 
				{
					FlexGridColumn fgc = _comProfile.GetColumn(_flex.Cols[i].Name);
					if (fgc == null) continue;
					fgc.Width = _flex.Cols[i].Width;
					arr.Add (fgc);
				}
			}
			return (FlexGridColumn[])arr.ToArray(typeof(FlexGridColumn));
		}
		#endregion

		#region DataSource

		private void SetDataSouce(object sender, System.EventArgs e)
		{
			// From a worker thread the call is marshalled with Invoke and this invocation returns.
			if (this.InvokeRequired)
			{
				EventHandler ee = new EventHandler(SetDataSouce);
				Object [] obj = { sender, e };
				this.Invoke (ee,obj);
				return;
			}
			
			// Only ObjectEventArgs, as built by the DataSource setter, carries a source.
			if (e is ObjectEventArgs) 
			{
				_flex.Cursor = Cursors.WaitCursor;
				_flex.Redraw = false;
				// Groups are switched off through the field, not the property, so no layout runs
				// during the rebind; the current groups are saved to _groupsArray and cleared, so
				// the new data starts ungrouped.
				bool sg = _showGroups;
				_showGroups = false;

				if(_groups.Count > 0)
				{
					_groupsArray = null;
					_groupsArray = (ArrayList)_groups.Clone();
				}
				_groups.Clear();
				
				_flex.DataSource = ((ObjectEventArgs)e).Args;
				if (_flex.DataSource != null) 
				{
					// A non-null source clears the fixed columns and regenerates column styles; a
					// null source only unbinds the grid.
					_flex.Cols.Fixed = 0;	
					UpdateGridView();
					DefaultTableStyle.Initialize();
				}
				_showGroups = sg;
				_flex.Redraw = true;
				// DataSourceChanged fires for null and non-null sources alike, after redraw is
				// back on.
				if (DataSourceChanged != null) DataSourceChanged(this, new EventArgs());
				_flex.Cursor = Cursors.Default;
			}
		}

		public object DataSource
		{
			set
			{
				// Routes through SetDataSouce so binding happens on the UI thread.
				SetDataSouce(null, new ObjectEventArgs (value));
			}
			get
			{
				return _flex.DataSource;
			}
		}

        public void UpdateGridView()
        {
            // With no stored selection the SelectedColumnsInfo getter builds one first.
            if (flexColumns == null)
            {
                _columnStyles.GenerateStyles(SelectedColumnsInfo);
            }
            else
            {
                _columnStyles.GenerateStyles(flexColumns);
            }
        }

        public PropertyDescriptorCollection GetPropCollection()
        {
            // Reads the item properties of the binding context's manager for the current source.
            return _flex.BindingContext[_flex.DataSource].GetItemProperties();
        }

        public int GetColumnCount()
        {
            // -1 for any source that is neither a DataTable nor a DataView.
            int count = -1;
            if (_flex.DataSource is DataTable)
                count = ((DataTable)_flex.DataSource).Columns.Count;
            else if (_flex.DataSource is DataView)
                count = ((DataView)_flex.DataSource).Table.Columns.Count;
            return count;
        }

        public bool SetLastRow
        {
            set
            {
                // Only true acts, and only when there is a row besides the header; the last row is
                // selected and scrolled into view.
                if (value)
                {
                    if (_flex.Rows.Count > 1)
                    {
                        _flex.Select(_flex.Rows.Count - 1, 0);
                        _flex.ShowCell(_flex.Rows.Count - 1, 0);
                    }
                }
            }
        }

        public bool SetFirstRow
        {
            set
            {
                if (value)
                {
                    // Only true acts; row 1 is the first row below the header.
                    if (_flex.Rows.Count > 1)
                    {
                        _flex.Select(1, 0);
                        _flex.ShowCell(1, 0);
                    }
                }
            }
        }

        public void IgnoreRow(int row)
        {
            IgnoreRowsArrayList.Add(row);
        }

        public void IgnoreRowClear()
        {
            IgnoreRowsArrayList.Clear();
        }

        public void SetCurrentCell(DataGridCell gridCell)
        {
            _flex.Select(gridCell.RowNumber, gridCell.ColumnNumber);
        }

        public void SetCurrCell(int row, int col)
        {
            _flex.Select(row, col);
        }

        public object GetSelectedRowsColumnInfo(string colName)
        {
            // Returns null when no row is selected.
            if (_flex.RowSel < 0)
                return null;
            return _flex.GetData(_flex.RowSel, colName);
        }

        /// <summary>
        /// To get the current row of datasource.
        /// </summary>
        private DataRow GetRow()
        {
            DataRow _dataRow;
            if (_flex.DataSource is DataView)
            {
                // A new detached row from the table's schema is filled from the grid's current
                // row; it is not the bound row and is not added to the table.
                _dataRow = ((DataView)_flex.DataSource).Table.NewRow();
            }
            else
            {
                _dataRow = ((DataTable)_flex.DataSource).NewRow();
            }

            for (int i = 0; i < _flex.Cols.Count; i++)
            {
                try
                {
                    Object rowData = _flex.GetData(_flex.Row, i);
                    // Null grid values become DBNull; columns missing from the table or with a
                    // value of the wrong type are skipped silently.
                    if (rowData == null)
                    {
                        rowData = DBNull.Value;
                    }
                    _dataRow[_flex.Cols[i].Name] = rowData;
                }
                catch
                {
                }
            }
            return _dataRow;
        }

        /// <summary>
        /// To get the current row of datasource.
        /// </summary>
        public DataRow CurrentRow
        {
            get
            {
                // Returns null with no data source; otherwise builds a fresh detached row on every
                // read.
                if (_flex.DataSource == null) return null;
                else return GetRow();
            }
            set
            {
                m_CurrentRow = value;
            }
        }
		#endregion

		#region Search handling

		private void _flex_Enter(object sender, EventArgs e)
		{
		}

		private void _flex_LostFocus(object sender, EventArgs e)
		{
			// Losing focus ends a header drag and refreshes the dragger's brushes from the Group
			// style.
			if (_dragger.Visible) 
			{
				_dragger.Visible = false;
				_dragger.UpdateObjects();
			}
		}

		private string _searchString= string.Empty; 
		/// <summary>
		/// Set by _flex_KeyDown when Control alone is pressed; _flex_OwnerDrawCell draws row lines
		/// while it is true.
		/// </summary>
		private bool m_ControlPressed=false;


		private void SearchOn(string name)
		{
		}

		public string SearchString
		{
			set
			{
				_searchString = value;
			}
		}
		#endregion
    }
}
