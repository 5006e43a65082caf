/*
 * Flags enum of account types with one bit each, so one indicator can hold several types at once,
 * and a value of 0 names no type.
 */
using System;

namespace DataTypes
{

    //---------------------------------------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		: ACCOUNT_TYPE_COC_INDICATOR
    //---------------------------------------------------------------------------------------------
    #region --ENUM-- (ACCOUNT_TYPE_COC_INDICATOR)
    [Flags]
    public enum ACCOUNT_TYPE_COC_INDICATOR : short
    {
        /// <summary>
        /// Bits combine by OR: PRO | CLIENT is 3, and PRO | CLIENT | PARTICIPANT is 7.
        /// </summary>
        PRO = 1,
        CLIENT = 2,
        PARTICIPANT = 4,
    }
    #endregion  // --ENUM-- (ACCOUNT_TYPE_COC_INDICATOR)
}
