namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : COVER_UNCOVER_INDICATOR						  
    // Description	 : to indicate whether the order modification
    //				   or cancellation is a covered or uncovered.
    //-----------------------------------------------------------------

    #region --ENUM-- (COVER_UNCOVER_INDICATOR)
    public enum COVER_UNCOVER_INDICATOR : byte
    {
        /// <summary>
        /// The default value, 0, is COVERED, not NOT_APPLICABLE.
        /// </summary>
        COVERED = 0,
        UNCOVERED = 1,
        NOT_APPLICABLE = 2
    }
    #endregion  // --ENUM-- (COVER_UNCOVER_INDICATOR)

}
