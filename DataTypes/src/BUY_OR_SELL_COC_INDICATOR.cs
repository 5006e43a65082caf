/*
 * Flags enum with one bit for buy and one for sell, so both sides can be held in one short.
 */
using System;

namespace DataTypes
{

    //---------------------------------------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		: BUY_OR_SELL_COC_INDICATOR
    //---------------------------------------------------------------------------------------------
    #region --ENUM-- (BUY_OR_SELL_COC_INDICATOR)
    [Flags]
    public enum BUY_OR_SELL_COC_INDICATOR : short
    {
        BUY = 1,
        /// <summary>
        /// BUY | SELL gives 3, and a value of 0 names neither side.
        /// </summary>
        SELL = 2
    }
    #endregion  // --ENUM-- (BUY_OR_SELL_COC_INDICATOR)
}
