// Stand-in for the commercial C1.Win.C1FlexGrid grid control, written from its callers
// (006 RENBEMEX.Controls, 004 GridControl, 008 forms): only the enums, delegates and event
// arguments they use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>
    /// Declares only the enum members, event delegates and event-argument classes the callers use.
    /// The grid builds the argument objects internally. OwnerDrawCellEventArgs.DrawCell hands
    /// painting back to the grid and marks the cell handled, so the grid skips its own drawing.
    /// </summary>
    public enum BorderStyleEnum { None }
}

namespace C1.Win.C1FlexGrid
{
    public enum AggregateEnum { None, Clear, Sum }
    public enum AllowMergingEnum { None, Nodes }
    public enum AllowSortingEnum { None, Free, SingleColumn, MultiColumn }
    public enum AutoSearchEnum { None, FromTop }
    public enum BorderDirEnum { Both = 0, Horizontal = 1, Vertical = 2 }
    public enum BorderStyleEnum { None, Flat, Inset }
    [Flags] public enum DrawCellFlags { Background = 1, Content = 2 }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum FileFormatEnum { TextTab, TextComma }
    public enum FocusRectEnum { None, Solid, Heavy }
    public enum HighLightEnum { WithFocus }
    public enum HitTestTypeEnum { None, Cell, ColumnHeader, ColumnResize }
    public enum KeyActionEnum { None }
    public enum SelectionModeEnum { Cell, CellRange, Row, ListBox }
    [Flags] public enum SortFlags { None = 0, Ascending = 1, Descending = 2, AsDisplayed = 4, UseColSort = 8 }
    public enum SubtotalPositionEnum { AboveData, BelowData }
    public enum TextAlignEnum { LeftCenter, RightCenter }
    public enum TextEffectEnum { None, Flat }
    [Flags] public enum TreeStyleFlags { Symbols = 1 }

    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);
    public delegate void GridChangedEventHandler(object sender, GridChangedEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void SortColEventHandler(object sender, SortColEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

    public class BeforeMouseDownEventArgs : EventArgs
    {
        internal BeforeMouseDownEventArgs(MouseEventArgs e) { Button = e.Button; X = e.X; Y = e.Y; }
        public MouseButtons Button { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
        public bool Cancel { get; set; }
    }

    public class GridChangedEventArgs : EventArgs { }

    public class RowColEventArgs : EventArgs
    {
        /// <summary>
        /// Row and column are internal fields here, whereas the library's RowColEventArgs exposes
        /// public Row and Col properties.
        /// </summary>
        internal int row, col;
        internal RowColEventArgs(int r, int c) { row = r; col = c; }
    }

    public class SortColEventArgs : EventArgs
    {
        internal SortColEventArgs(SortFlags order) { Order = order; }
        public SortFlags Order { get; set; }
    }

    public class ValidateEditEventArgs : EventArgs
    {
        public int Row { get; internal set; }
        public int Col { get; internal set; }
    }

    /// <summary>One cell about to be painted. A handler may swap Style, or draw the cell itself
    /// with DrawCell, after which the grid does not draw it again.</summary>
    public class OwnerDrawCellEventArgs : EventArgs
    {
        private readonly C1FlexGrid _grid;
        internal bool Handled;
        internal int Indent;
        internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics g, int row, int col, Rectangle bounds, CellStyle style, string text)
        {
            _grid = grid; Graphics = g; Row = row; Col = col; Bounds = bounds; Style = style; Text = text;
        }
        public Graphics Graphics { get; private set; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public Rectangle Bounds { get; private set; }
        public CellStyle Style { get; set; }
        public string Text { get; private set; }
        public void DrawCell() { DrawCell(DrawCellFlags.Background | DrawCellFlags.Content); }
        public void DrawCell(DrawCellFlags flags)
        {
            _grid.DrawCellCore(Graphics, Bounds, Style, Text, flags, Indent);
            Handled = true;
        }
    }
}
