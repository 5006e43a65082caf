/*
 * Short-backed component states (stopped, initialized, started), numbered 0 to 2.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : COMPONENTSTATE						  
    //-----------------------------------------------------------------

    #region --ENUM-- (COMPONENTSTATE)
    public enum COMPONENTSTATE : short
    {
        /// <summary>
        /// STOPPED is 0, so a default COMPONENTSTATE reads as stopped.
        /// </summary>
        STOPPED = 0,
        INITIALIZED = 1,
        STARTED = 2
    }
    #endregion // --ENUM-- (COMPONENTSTATE)
}
