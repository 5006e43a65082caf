/*
 * Short-backed component commands, numbered 1 to 6 from LAUNCH to RESUME.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : COMPONENT_COMMAND						  
    //-----------------------------------------------------------------

    #region --ENUM-- (COMPONENT_COMMAND)
    public enum COMPONENT_COMMAND : short
    {
        /// <summary>
        /// Numbering starts at 1, so 0, the default value of the enum, names no command.
        /// </summary>
        LAUNCH = 1,
        INITIALIZE = 2,
        START = 3,
        STOP = 4,
        PAUSE = 5,
        RESUME = 6
    }
    #endregion // --ENUM-- (COMPONENT_COMMAND)

}
