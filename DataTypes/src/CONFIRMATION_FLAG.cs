/*
 * Byte-backed yes/no flag in which YES is 1 and NO is 0.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : CONFIRMATION_FLAG						  
    //-----------------------------------------------------------------

    #region --ENUM-- (CONFIRMATION_FLAG)
    public enum CONFIRMATION_FLAG : byte
    {
        YES = 1,
        /// <summary>
        /// NO is 0, so a default CONFIRMATION_FLAG reads as NO.
        /// </summary>
        NO = 0
    }
    #endregion // --ENUM-- (CONFIRMATION_FLAG)
}
