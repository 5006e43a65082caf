namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : CONTRACTSTATUS						  
    // Description	 : To indicate the active status of the contract.
    //-----------------------------------------------------------------

    #region --ENUM-- (CONTRACTSTATUS)
    public enum CONTRACTSTATUS : byte
    {
        /// <summary>
        /// The default value, 0, is ACTIVE. The values fit in a byte.
        /// </summary>
        ACTIVE = 0,
        INACTIVE = 1,
        SUSPENDED = 2,
        DELETED = 3
    }
    #endregion // --ENUM-- (CONTRACTSTATUS)
}
