/*
 * Byte-backed trading status of an entity, numbered 0 to 3, with ACTIVE as 0 and the default.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : ENTITYSTATUS						  
    // Description	 : The trading status of entities. 
    //-----------------------------------------------------------------

    #region --ENUM-- (ENTITYSTATUS)
    public enum ENTITYSTATUS : byte
    {
        ACTIVE              =   0,
        SUSPENDED           =   1,
        DISABLED	        =   2,
        /// <summary>
        /// SUSPENDED_SQUAREOFF is its own value, 3, and not SUSPENDED combined with another member,
        /// because the enum is not marked Flags.
        /// </summary>
        SUSPENDED_SQUAREOFF =   3
    }
    #endregion  // --ENUM-- (ENTITYSTATUS)
}
