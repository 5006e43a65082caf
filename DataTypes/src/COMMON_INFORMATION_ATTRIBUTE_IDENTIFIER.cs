/*
 * Short-backed codes 0 to 3 for the scope a common information attribute applies at, from
 * categorywise default through exclusive.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : COMMON_INFORMATION_ATTRIBUTE_IDENTIFIER						  
    //-----------------------------------------------------------------

    #region --ENUM-- (COMMON_INFORMATION_ATTRIBUTE_IDENTIFIER)
    public enum COMMON_INFORMATION_ATTRIBUTE_IDENTIFIER : short
    {
        /// <summary>
        /// CATEGORYWISE_DEFAULT is 0, so a default-initialized field of this type holds it.
        /// </summary>
        CATEGORYWISE_DEFAULT = 0,
        EXCHANGE_DEFAULT = 1,
        EXCHANGE_SPECIFIC = 2,
        EXCLUSIVE = 3
    }
    #endregion // --ENUM-- (COMMON_INFORMATION_ATTRIBUTE_IDENTIFIER)
}
