/*
 * Int-backed code for a day operation, where begin of day is 0 and end of day is 1.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : DAY_OPERATIONS						  
    //-----------------------------------------------------------------

    #region --ENUM-- (DAY_OPERATIONS)
    public enum DAY_OPERATIONS : int
    {
        /// <summary>
        /// BEGIN_OF_DAY is 0, so a default value reads as begin of day.
        /// </summary>
        BEGIN_OF_DAY = 0,
        END_OF_DAY = 1
    }

    #endregion // --ENUM-- (DAY_OPERATIONS)

}
