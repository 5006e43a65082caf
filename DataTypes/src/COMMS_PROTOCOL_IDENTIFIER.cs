namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : COMMS_PROTOCOL_IDENTIFIER						  
    // Description	 :To indicate type of communication protocol used
    //-----------------------------------------------------------------

    #region --ENUM-- (COMMS_PROTOCOL_IDENTIFIER)
    public enum COMMS_PROTOCOL_IDENTIFIER : short
    {
        /// <summary>
        /// messages over IOCP communication protocol contains
        /// no boundary identification information
        /// </summary>
        NO_BOUNDARY_IDENTIFICATION = 0,
        /// <summary>
        /// messages over IOCP communication protocol contains
        /// 5 byte ASCII type header containing message boundary
        /// information and messages are packed and compressed
        /// </summary>
        FIVE_BYTE_ASCIIHEADER_PACKED_AND_COMPRESSED = 1,
        /// <summary>
        /// messages over IOCP communication protocol contains
        /// 5 byte ASCII type header containing message boundary
        /// information and messages are not packed and compressed
        /// </summary>
        FIVE_BYTE_ASCIIHEADER_NOPACKED_AND_COMPRESSED = 2
    }
    #endregion // --ENUM-- (COMMS_PROTOCOL_IDENTIFIER)
}
