// Stand-in for the commercial C1.Win.C1FlexGrid grid control, written from its callers:
// rows, columns, their collections, cell ranges, hit-test results and the outline tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Models rows and columns as numbered objects held in list-backed collections. Changes to
    /// visibility, width or default size call back into the grid's layout. Data rows carry their
    /// bound item and find their group by scanning upward for the nearest node row.
    /// </summary>
    public abstract class RowCol
    {
        internal readonly C1FlexGrid _grid;
        internal int _index;
        private bool _visible = true;
        internal RowCol(C1FlexGrid grid) { _grid = grid; }

        public int Index { get { return _index; } }
        public int SafeIndex { get { return _index; } }
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; _grid.LayoutChanged(); }
        }
    }

    public class Column : RowCol
    {
        internal PropertyDescriptor _prop;
        private int _width = -1;
        private CellStyle _style;
        internal Column(C1FlexGrid grid, PropertyDescriptor prop) : base(grid)
        {
            _prop = prop;
            if (prop != null) { Name = prop.Name; Caption = prop.DisplayName; DataType = prop.PropertyType; }
        }

        public string Name { get; internal set; }
        // An unbound column's caption is empty, not null.
        public string Caption { get; set; } = string.Empty;
        public Type DataType { get; internal set; }
        public string Format { get; set; }
        public SortFlags Sort { get; set; }
        /// <summary>Width in pixels; a column never sized has the grid's default width.</summary>
        public int Width
        {
            get { return _width < 0 ? C1FlexGrid.DefaultColWidth : _width; }
            set { _width = value; _grid.LayoutChanged(); }
        }
        internal int WidthDisplay { get { return Visible ? Width : 0; } }
        public CellStyle Style
        {
            get { return _style ?? (_style = new CellStyle(_grid, "", _grid.Styles.Normal)); }
        }
        public TextAlignEnum TextAlign { set { Style.TextAlign = value; } }
    }

    public class Node
    {
        internal Node(int level) { Level = level; }
        public int Level { get; private set; }
        /// <summary>
        /// Always true in this stub; in the library, Expanded is settable and reports whether the
        /// node is collapsed.
        /// </summary>
        public bool Expanded { get { return true; } }
    }

    public class Row : RowCol
    {
        internal object _item;
        internal Node _node;
        internal Dictionary<Column, object> _values;
        internal Row(C1FlexGrid grid, object item) : base(grid) { _item = item; }

        /// <summary>The bound list item behind a data row; null for the header and node rows.</summary>
        public object DataSource { get { return _item; } }
        public bool IsNode { get { return _node != null; } }
        /// <summary>A node row's node; for a data row, the node of the group holding it.</summary>
        public Node Node
        {
            get
            {
                if (_node != null) return _node;
                for (int r = _index - 1; r > 0; r--)
                    if (_grid.Rows[r]._node != null) return _grid.Rows[r]._node;
                return null;
            }
        }
        public int HeightDisplay { get { return Visible ? _grid.Rows.DefaultSize : 0; } }
        public object this[string colName] { get { return _grid.GetData(_index, colName); } }
    }

    public abstract class RowColCollection<T> : IEnumerable where T : RowCol
    {
        internal readonly List<T> _list = new List<T>();
        internal readonly C1FlexGrid _grid;
        internal RowColCollection(C1FlexGrid grid) { _grid = grid; }

        public int Count { get { return _list.Count; } }
        public T this[int index] { get { return _list[index]; } }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
        internal void Renumber() { for (int i = 0; i < _list.Count; i++) _list[i]._index = i; }
    }

    public class RowCollection : RowColCollection<Row>
    {
        private int _defaultSize = 18;
        internal RowCollection(C1FlexGrid grid) : base(grid) { }
        /// <summary>Row 0 holds the column captions; data starts at row 1.</summary>
        public int Fixed { get { return 1; } }
        public int DefaultSize
        {
            get { return _defaultSize; }
            set { _defaultSize = value; _grid.LayoutChanged(); }
        }
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGrid grid) : base(grid) { }
        public int Fixed { get; set; }
        /// <summary>The column with this name, or null.</summary>
        public Column this[string name]
        {
            get { return _list.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
        public bool Contains(string name) { return this[name] != null; }
        public void Move(int from, int to)
        {
            Column c = _list[from];
            _list.RemoveAt(from);
            _list.Insert(to, c);
            Renumber();
            _grid.LayoutChanged();
        }
    }

    public struct CellRange
    {
        internal C1FlexGrid _grid;
        public int r1, c1, r2;
        internal int c2;
        public int TopRow { get { return Math.Min(r1, r2); } }
        /// <summary>The value of the range's first cell.</summary>
        public object Data { get { return _grid == null ? null : _grid.GetData(r1, c1); } }
    }

    public struct HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int col, int x, int y) : this()
        {
            Type = type; Row = row; Column = col; X = x; Y = y;
        }
        public HitTestTypeEnum Type { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
    }

    public class GridTree
    {
        internal GridTree() { Column = -1; }
        /// <summary>The column that shows node captions and the outline indent.</summary>
        public int Column { get; set; }
        /// <summary>
        /// Fixed at 12 pixels here, while the library's tree indent is settable.
        /// </summary>
        public int Indent { get { return 12; } }
        public TreeStyleFlags Style { get; set; }
    }
}
