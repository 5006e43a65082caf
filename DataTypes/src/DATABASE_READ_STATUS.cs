/*
 * Int-backed status of a database read: none, success or failure.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : DATABASE_READ_STATUS						  
    //-----------------------------------------------------------------

    #region --ENUM-- (DATABASE_READ_STATUS)

    public enum DATABASE_READ_STATUS : int
    {
        /// <summary>
        /// NONE is 0, so a default value reads as NONE and is distinct from both SUCCESS and
        /// FAILURE.
        /// </summary>
        NONE = 0,
        SUCCESS = 1,
        FAILURE = 2,
    }
    #endregion // --ENUM-- (DATABASE_READ_STATUS)
}
