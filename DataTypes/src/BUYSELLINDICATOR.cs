namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : BUYSELLINDICATOR						  
    // Description	 : to indicate the buy/sell flag for the order
    //-----------------------------------------------------------------

    #region --ENUM-- (BUYSELLINDICATOR)
    public enum BUYSELLINDICATOR : short
    {
        /// <summary>
        /// NONE is 0, so a default or uninitialised value means no side.
        /// </summary>
        NONE = 0,
        BUYI = 1,
        SELL = 2,
        RECE = 3,
        /// <summary>
        /// The numeric codes 0 to 4 are fixed and must not be renumbered.
        /// </summary>
        DELI = 4
    }
    #endregion // --ENUM-- (BUYSELLINDICATOR)
}
