/*
 * Byte-backed codes 0 to 3 for asset time table events, with NOT_APPLICABLE as 0 and the default.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : ASSET_TIME_TABLE_EVENT_INDICATOR						  
    //-----------------------------------------------------------------

    #region --ENUM-- (ASSET_TIME_TABLE_EVENT_INDICATOR)
    public enum ASSET_TIME_TABLE_EVENT_INDICATOR : byte
    {
        NOT_APPLICABLE = 0,
        GENERATE_BHAVCOPY = 1,
        CANCEL_ORDER = 2,
        /// <summary>
        /// BOTH is 3, the bitwise OR of GENERATE_BHAVCOPY (1) and CANCEL_ORDER (2), but the enum is
        /// not marked Flags.
        /// </summary>
        BOTH = 3
    }
    #endregion // --ENUM-- (ASSET_TIME_TABLE_EVENT_INDICATOR)

}
