namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : CONNECTIONTYPE						  
    // Description	 : To indicate the method of connecting
    //				   with TWS.
    //-----------------------------------------------------------------

    #region --ENUM-- (CONNECTIONTYPE)

    public enum CONNECTIONTYPE : short
    {
        /// <summary>
        /// The default value, 0, is VSAT.
        /// </summary>
        VSAT = 0,
        INTERNET = 1,
        LEASED_LINE = 2,
        ISDN = 3,
        PSTN = 4,
        OTHERS = 5
    }
    #endregion // --ENUM-- (CONNECTIONTYPE)
}
