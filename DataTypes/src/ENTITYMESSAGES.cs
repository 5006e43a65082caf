/*
 * Short-backed kinds of entity messages (orders, trades, limit updates, alerts and announcements),
 * numbered 0 to 4.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : ENTITYMESSAGES						  
    //-----------------------------------------------------------------

    #region --ENUM-- (ENTITYMESSAGES)
    public enum ENTITYMESSAGES : short
    {
        /// <summary>
        /// ORDERS is 0, so a default ENTITYMESSAGES reads as ORDERS.
        /// </summary>
        ORDERS              =   0,
        TRADES              =   1,
        LIMITUPDATES        =   2,
        ALERTS              =   3,
        ANNOUNCEMENTS       =   4
    }
    #endregion  // --ENUM-- (ENTITYMESSAGES)
}
