/*
 * Byte-backed RMS status of an entity (active, view only or square off), numbered 0 to 2.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : ENTITYRMSSTATUS						  
    // Description	 : rms status
    //-----------------------------------------------------------------

    #region --ENUM-- (ENTITYRMSSTATUS)
    public enum ENTITYRMSSTATUS : byte
    {
        /// <summary>
        /// ACTIVE is 0, so a default value reads as active.
        /// </summary>
        ACTIVE		= 0,
        VIEWONLY    = 1,
        SQUAREOFF   = 2
    }
    #endregion  // --ENUM-- (ENTITYRMSSTATUS)
}
