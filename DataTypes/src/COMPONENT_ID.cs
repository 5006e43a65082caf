namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : COMPONENT_ID						  
    //-----------------------------------------------------------------

    #region --ENUM-- (COMPONENT_ID)
    public enum COMPONENT_ID : int
    {
        /// <summary>
        /// The numeric IDs identify components. Existing numbers must not be reused.
        /// </summary>
        IOCP_WRAPPER        = 0,   // Receives connection requests from FE and NBBO Mak. Assigns IOCP ports to FE
        PSC_WRAPPER         = 1,   // Receives request/response messages from FE and NBBO Mak
        OMX_WRAPPER         = 2,   // Receives request or notification from another exchange
        RMS_WRAPPER         = 3,   // Interface for third party RMS
        RECOVERY_WRAPPER    = 4,   // Receives recovery request messages and send response
        MESSAGE_ROUTER      = 5,   // Process the network packets and assigns a packet id
        TRANSACTION_PROCESSOR = 6, // Receives the request packet encoded in the message router and
        // to process order placing, order modification, order confirmation 
        // order cancellation trade cancellation and other workflows 
        MISC_PROCESSOR      = 7,   // To process miscellaneous workflows like login, logout and 
        // adding and deleting orders and trade cancellation
        QUERY_PROCESSOR     = 8,   // Provides interface for update retrieval
        AUTHENTICATOR       = 9,    // Authenticate BE users
        /// <summary>
        /// Added after AUTHENTICATOR, with the next free ID.
        /// </summary>
        MIS_WRAPPER = 10
    }

    #endregion // --ENUM-- (COMPONENT_ID)
}
