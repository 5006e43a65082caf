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
        Object
    }
    
    public enum ActionType
    {
        Row,
        Column,
        Cell,
        Grid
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
        Having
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
