namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : ACCESSTYPE						  
    // Description	 : TO indicate the type/source of user on
    //				   login.
    //-----------------------------------------------------------------

    #region --ENUM-- (ACCESSTYPE)
    public enum ACCESSTYPE : uint
    {
        /// <summary>
        /// The numeric values are fixed, because the underlying uint may be stored or transmitted.
        /// </summary>
        EXCHANGE_FE = 0,
        TPS_CTCL = 1,
        /// <summary>
        /// Marks a source that is neither of the valid ones.
        /// </summary>
        INVALID = 2
    }
    #endregion // --ENUM-- (ACCESSTYPE)
}
