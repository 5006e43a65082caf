namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : CONFIRMATION_INDICATOR						  
    // Description	 : to indicate whether order modification or cancellation
    //				   can be done after trade execution.
    //-----------------------------------------------------------------

    #region --ENUM-- (CONFIRMATION_INDICATOR)
    public enum CONFIRMATION_INDICATOR : byte
    {
        /// <summary>
        /// The polarity is inverted here: YES is 0, which is the default value, and NO is 1.
        /// </summary>
        YES = 0,
        NO = 1,
        CANCEL = 2,
        NOT_APPLICABLE = 3
    }
    #endregion  // --ENUM-- (CONFIRMATION_INDICATOR)

}
