/*
 * Short-backed exchange operation codes 0 to 3, running from trading through trade approve/reject.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : EXCHANGE_OPERATION						  
    //-----------------------------------------------------------------

    #region --ENUM-- (EXCHANGE_OPERATION)
    public enum EXCHANGE_OPERATION : short
    {
        /// <summary>
        /// TRADING is 0, so a default value reads as TRADING.
        /// </summary>
        TRADING = 0,
        TRADE_MODIFICATION = 1,
        EX_DEX_DI = 2,
        TRADE_APPROVE_REJECT = 3
    }
    #endregion // --ENUM-- (EXCHANGE_OPERATION)
}
