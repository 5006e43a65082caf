using System;
using System.Collections;
using System.Windows.Forms;

namespace RENBEMEX.Controls
{
    public enum ComparisionType
    {
        AlphaNumeric,
        Numeric,
        DateTime,
        Object,
        // The names the forms use: a cell equal to the value, or starting with it.
        And = Object, Equal = Object, Equals = Object, Like = AlphaNumeric
    }
    
    public enum ActionType
    {
        Row,
        Column,
        Cell,
        Grid,
        // The names the forms use: colour the whole row, or the one cell.
        ColorChange = Row, ForeColor = Row, Color = Row, CELL = Cell
    }
    
    public enum ExpressionType
    {
        EqualTo,
        MoreThan,
        MoreThanAndEqualTo,
        LessThan,
        LessThanAndEqualTo,
        Between,
        Like,
        Having,
        // The names the forms use for an equality test.
        Condition = EqualTo, AND = EqualTo, Equality = EqualTo
    }
    
    /// <summary>
    /// Joins two expressions: And needs both to hold, Or needs either one.
    /// </summary>
    public enum Condition
    {
        And,
        Or
        
    }

    /// <summary>
    /// Called with the cell position and value of the cell. It returns the list of actions that
    /// apply to that cell, which may be empty.
    /// </summary>
    public delegate ArrayList delegateGetActions(int row, int col, object colValue);

}
