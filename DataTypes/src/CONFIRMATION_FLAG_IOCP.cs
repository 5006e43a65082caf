namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : CONFIRMATION_FLAG_IOCP						  
    // Description	 : to indicate whether consolidated confirmation or 
    //				   trade confirmation messages are to be generated
    //-----------------------------------------------------------------

    #region --ENUM-- (CONFIRMATION_FLAG_IOCP)
    public enum CONFIRMATION_FLAG_IOCP : short
    {
        /// <summary>
        /// Same values as CONFIRMATION_FLAG, but stored as a short.
        /// </summary>
        YES = 1,
        NO = 0
    }
    #endregion // --ENUM-- (CONFIRMATION_FLAG_IOCP)

}
