namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : ENTITYINFORMATION						  
    // Description	 : Information items which can be broadcast to a user entity.
    //-----------------------------------------------------------------

    #region --ENUM-- (ENTITYINFORMATION)
    public enum ENTITYINFORMATION : short
    {
        /// <summary>
        /// The codes 0 to 6 identify information items, so new items must take new numbers.
        /// </summary>
        LIMITS              =   0,
        PRIVILEGES          =   1,
        PREFERENCES	        =   2,
        ALERTSETTINGS       =   3,
        POSITIONS	        =   4,
        CONTRACTBASKET      =   5,
        MAILINGINFORMATION   =   6
    }
    #endregion  // --ENUM-- (ENTITYINFORMATION)
}
