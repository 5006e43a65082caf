namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : CHANGEOPERATION						  
    // Description	 : to indicate the operation performed
    //-----------------------------------------------------------------

    #region --ENUM-- (CHANGEOPERATION)
    public enum CHANGEOPERATION : byte
    {
        /// <summary>
        /// Values are stored as a byte. Keep the codes fixed.
        /// </summary>
        ADD = 0,
        UPDATE = 1,
        REMOVE = 2
    }
    #endregion // --ENUM-- (CHANGEOPERATION)
}
