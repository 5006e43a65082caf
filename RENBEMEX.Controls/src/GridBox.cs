/*
 * Provides a read-only, row-selecting C1FlexGrid with two additions: type-ahead search on one
 * named column, and per-cell colouring supplied by the caller. On key-up, letters and digits are
 * appended to a search string and the first matching row in the _ColumnSearch column is selected,
 * while a two-second timer clears the string. During owner drawing, each non-fixed cell asks the
 * delegate given to SetActionsDelegate for a list of Action entries. Matching entries are applied
 * either as an image or through one shared cell style. The delegate is invoked directly, so it
 * must be set before any non-fixed cell is drawn.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

namespace RENBEMEX.Controls
{
    public class GridBox : C1FlexGrid
    {
        public void isVerticalScrollAppeared()
        {
           IEnumerator enumerator=this.Controls.GetEnumerator();
            try
            {
                while(enumerator.MoveNext())
                {
                Control itrControl=(Control)enumerator.Current;
                if (itrControl.GetType() == typeof(ScrollBar))
                { 
                }

                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
        }

        private bool _allowFilter = false;
        
        /// <summary>
        /// Names the column searched by typing; if the grid has no column of that name, key presses
        /// do nothing.
        /// </summary>
        public string _ColumnSearch = string.Empty;

        private string _SearchString = string.Empty;
        public bool _SearchOnKey = false;

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread; here it clears the accumulated
        /// search string.
        /// </summary>
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        private delegateGetActions _getActions = null;

        private CellStyle _actionStyle = null;
        public GridBox()
        {
            OwnerDrawCell += OnOwnerDrawCell;

            // One style, copied from Normal, is created once and reused for every cell that an
            // action restyles.
            _actionStyle = Styles.Add("GridBoxAction", Styles.Normal);
            
            SelectionMode = SelectionModeEnum.Row;
            AllowEditing = false;
            AllowSorting = AllowSortingEnum.None;
            BackColor = Color.White;
            ForeColor = Color.Black;
            KeyActionEnter = KeyActionEnum.None;

            KeyUp += _OnSearchKeyUp;

            _timer.Tick += OnTimerRun;

            _timer.Interval = 2000;

            Styles.Fixed.WordWrap = true;

            Cols.Fixed = 0;
        }

        public bool AllowFilter
        {
            set { _allowFilter = value; }
        }

        private void OnTimerRun(Object sender, System.EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(OnTimerRun), new object[] { sender, e });
                return;
            }
            // Disabling inside the handler makes each enabled period fire only once.
            _timer.Enabled = false;
            _SearchString = string.Empty;
        }
 
        private void _OnSearchKeyUp(object sender, KeyEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new KeyEventHandler(_OnSearchKeyUp), new object[] { sender, e });
                return;
            }
            
            if (_SearchOnKey == false) return;
            
            // A key pressed with exactly one of Control, Shift or Alt is ignored.
            if (e.Modifiers == Keys.Control || e.Modifiers == Keys.Shift || e.Modifiers == Keys.Alt)
            {
                return;
            }

            if (Cols.Contains(_ColumnSearch) == false) return;
            
            // The timer is started only when idle and is not restarted by later keys, so the
            // string clears two seconds after the first key of a burst, not after the last.
            if (_timer.Enabled == false) _timer.Enabled = true;
            
            string _str = string.Empty;

            if (e.KeyValue >= 48 && e.KeyValue <= 57)
            {
                // KeyValue 48 to 57 are the top-row digit keys, whose KeyCode names are "D0" to
                // "D9", so index 1 is the digit: D7 gives "7".
                Char _chr = e.KeyCode.ToString()[1];
                _str = _chr.ToString();
            }

            if (e.KeyValue >= 65 && e.KeyValue <= 90)
            {
                // KeyValue 65 to 90 are A to Z, whose KeyCode name is the single uppercase letter.
                _str = e.KeyCode.ToString();
            }

            if (_str == string.Empty) return;

            _SearchString = _SearchString + _str;

            int colIndex = 0;
            colIndex = Cols[_ColumnSearch].Index;
            // Searches from row 0 in the search column, ignoring case, without requiring a
            // full-cell match, and wrapping around.
            int _r = FindRow(_SearchString, 0, colIndex, false, false, true);
            
            if (_r > -1)
            {
                // Passing ColSel keeps the current column selection while moving to the found row.
                Select(_r, ColSel);
            }
            else
            {
                // After a miss the string is reset, so if "AB" finds nothing, the next key "C"
                // searches for "C" alone.
                _SearchString = string.Empty;
            }
        }

        private void OnOwnerDrawCell(object o, OwnerDrawCellEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OwnerDrawCellEventHandler(OnOwnerDrawCell), new object[] { o, e });
                return;
            }

            // Fixed (header) cells are left to normal drawing and never passed to the delegate.
            if (e.Style.Name == "Fixed")
            {
                return;
            }

            object data = e.Text;
            ArrayList list = _getActions(e.Row, e.Col, e.Text);

            if (list == null || list.Count == 0)
            {
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                Action action = (Action)list[i];

                // An action naming a different column applies only if it is a Row action, and one
                // naming this column applies only as a Column or Cell action, so a Row action
                // naming this very column is skipped here.
                if (action.columnName != Cols[e.Col].Name)
                {
                    if (action.actionType != ActionType.Row) continue;
                }
                else if(!(action.actionType == ActionType.Column || action.actionType == ActionType.Cell))
                {
                    continue;
                }

                Brush backColor = Brushes.Black;
                Brush foreColor = Brushes.White;

                if (action.backColor != Color.Empty) backColor = new SolidBrush(action.backColor);
                if (action.foreColor != Color.Empty) foreColor = new SolidBrush(action.foreColor);

                if (action.image != null)
                {
                    e.Graphics.DrawImage(action.image, e.Bounds);
                }
                else
                {
                    // Colours and font are set on the grid's own action style, so each later
                    // matching action overwrites those settings on that style.
                    CellStyle cs = _actionStyle;
                    cs.BackColor = action.backColor;
                    cs.ForeColor = action.foreColor;

                    if (action.font != null) cs.Font = action.font;
                    else cs.Font = Styles.Normal.Font;

                    // Assigning the style to the event is what makes the grid draw this cell with
                    // the action's colours and font.
                    e.Style = cs;
                }
            }
        }

        /// <summary>
        /// Supplies the callback that OnOwnerDrawCell calls for every non-fixed cell with its row,
        /// column and text.
        /// </summary>
        public void SetActionsDelegate(delegateGetActions _getActions)
        {
            this._getActions = _getActions;
        }
    }    
}
