namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : CONFIGURATION_PARAMETER_RELAY_TYPE						  
    // Description	 : To indicate the method in which the parameter 
    //				   will be given to the component for project in
    //				   which the parameters are changed.
    //-----------------------------------------------------------------

    #region --ENUM-- (CONFIGURATION_PARAMETER_RELAY_TYPE)
    public enum CONFIGURATION_PARAMETER_RELAY_TYPE : int
    {
        /// <summary>
        /// The default value, 0, is REALTIME.
        /// </summary>
        REALTIME = 0,
        /// <summary>
        /// STATIC values are given to the component by a different method from REALTIME values, as
        /// the header describes.
        /// </summary>
        STATIC = 1
    }
    #endregion // --ENUM-- (CONFIGURATION_PARAMETER_RELAY_TYPE)

}
