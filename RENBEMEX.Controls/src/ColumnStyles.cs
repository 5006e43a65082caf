/*
 * Restores column order, width and visibility on a FlexGrid's inner C1FlexGrid from a saved column
 * list, and records each column's resulting state in the grid's profile through
 * _comProfile.UpdateColumnInfo. When there is no saved list, it falls back to the ColumnCollection
 * overload, which zeroes the width of every named column and records it as not visible. InitStyles
 * instead gives named columns the default width, or zero where IsHiddenColumn says so. The class
 * keeps only the FlexGrid passed to its constructor and works through that grid's _flex,
 * _comProfile and IsHiddenColumn members.
 */
using System;
using System.Windows.Forms;

namespace RENBEMEX.Controls 
{
    public class ColumnStyles
    {
        private FlexGrid _flexGrid = null;
        
        public ColumnStyles(FlexGrid _grid)
        {
            _flexGrid = _grid;
        }

        /// <summary>
        /// Works in two passes: the first moves and sizes each saved column that still exists and
        /// records it as visible, and the second zeroes and records as not visible every grid
        /// column that no saved entry names.
        /// </summary>
        public void GenerateStyles(FlexGridColumn[] savedColumns)
        {
            if (savedColumns == null || savedColumns.Length == 0)
            {
                // A null or empty saved list means nothing can be restored, so every named column
                // is reset through the collection overload instead.
                GenerateStyles(_flexGrid._flex.Cols);
            }
            else
            {
                // Clearing first means the profile afterwards holds only the entries recorded by
                // the two passes below.
                _flexGrid._comProfile.ClearColumns();
                int skipped = 0;
                for (int i = 0; i < savedColumns.Length; i++)
                {
                    string colName = savedColumns[i].Name;
                    if (!_flexGrid._flex.Cols.Contains(colName))
                    {
                        // Skips any saved name the grid no longer has; later saved columns are
                        // still restored, each one place further up.
                        skipped++;
                        continue;
                    }

                    if (_flexGrid._flex.Cols[colName].Index >= 0 || i >= _flexGrid._flex.Cols.Count)
                    {
                        // Targets the saved position less the missing names before it: for saved
                        // [A, X, B] with X absent, A moves to 0 and B to 2 - 1 = 1.
                        _flexGrid._flex.Cols.Move(_flexGrid._flex.Cols[colName].Index, i - skipped);
                        C1.Win.C1FlexGrid.Column col = _flexGrid._flex.Cols[colName];
                        // A column currently at zero width gets the default width rather than its
                        // saved width; only a column already showing takes the saved width.
                        if (col.Width <= 0)
                        {
                            col.Width = GridConstants.COLUMN_DEFAULT_WIDTH;
                        }
                        else
                        {
                            col.Width = savedColumns[i].Width;
                        }
                        _flexGrid._comProfile.UpdateColumnInfo(new FlexGridColumn(col.Caption, col.Name, col.Width, col.Index, true));
                    }
                }
                for (int i = 0; i < _flexGrid._flex.Cols.Count; i++)
                {
                    bool isHiddenColumn = true;
                    // isHiddenColumn starts true and turns false only on a name match, which ends
                    // the loop, so the IsHiddenColumn branch never changes the outcome: a column
                    // is hidden exactly when no saved name equals its name.
                    for (int j = 0; j < savedColumns.Length; j++)
                    {
                        if (_flexGrid._flex.Cols[i].Name == savedColumns[j].Name)
                        {
                            isHiddenColumn = false; 
                            break;
                        }
                        else if (_flexGrid.IsHiddenColumn(_flexGrid._flex.Cols[i].Name))
                        {
                            isHiddenColumn = true;
                            continue;
                        }
                    }

                    if (isHiddenColumn)
                    {
                        _flexGrid._flex.Cols[i].Width = 0;
                        C1.Win.C1FlexGrid.Column col = _flexGrid._flex.Cols[i];
                        _flexGrid._comProfile.UpdateColumnInfo(new FlexGridColumn(col.Caption, col.Name, col.Width, col.Index, false));
                    }
                }
            }
        }
        //This method generates the default style for each column in the grid 
        public void GenerateStyles (C1.Win.C1FlexGrid.ColumnCollection collection)
        {
            bool isVisible = false;
            // Unnamed columns are skipped entirely and get no profile entry.
            for (int colNum = 0; colNum < collection.Count; colNum++)
            {
                C1.Win.C1FlexGrid.Column col = collection[colNum];
                if (col.Name == string.Empty)
                {
                    continue;
                }
                col.Width = 0;

                _flexGrid._comProfile.UpdateColumnInfo(new FlexGridColumn(col.Caption, col.Name, col.Width, col.Index, isVisible));
            }
        }
        /// <summary>
        /// Method to Set Initial Grid Column Width
        /// This Function should be called only if there is no profile with Column
        /// info exists
        /// </summary>
        public void InitStyles(C1.Win.C1FlexGrid.ColumnCollection collection)
        {
            bool isVisible = false;
            for (int colNum = 0; colNum < collection.Count; colNum++)
            {
                C1.Win.C1FlexGrid.Column col = collection[colNum];
                if (col.Name == string.Empty)
                {
                    continue;
                }
                col.Width = GridConstants.COLUMN_DEFAULT_WIDTH;
                // isVisible stays false here, so every entry is recorded as not visible, even
                // those left at the default width.
                if (_flexGrid.IsHiddenColumn(col.Name))
                {
                    col.Width = 0;
                }
                _flexGrid._comProfile.UpdateColumnInfo(new FlexGridColumn(col.Caption, col.Name, col.Width, col.Index, isVisible));
            }
        }
    }
}
