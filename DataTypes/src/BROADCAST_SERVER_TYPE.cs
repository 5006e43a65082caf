namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : BROADCAST_SERVER_TYPE						  
    // Description	 : To indicate the type of broadcast server.
    //-----------------------------------------------------------------

    #region --ENUM-- (BROADCAST_SERVER_TYPE)
    public enum BROADCAST_SERVER_TYPE : int
    {
        /// <summary>
        /// updates are sent using MIS (Multicast Interface Server)
        /// </summary>
        MIS = 0,
        /// <summary>
        /// updates are sent using SBS (Standby Broadcast Server)
        /// </summary>
        SBS = 1,
        /// <summary>
        /// updates are sent using VSAT Broadcast Server over Satellite
        /// </summary>
        VSAT_BS = 2
    }
    #endregion // --ENUM-- (BROADCAST_SERVER_TYPE)

}
