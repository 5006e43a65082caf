namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : BACKOFFICE_UPLOAD_STATUS						  
    // Description	 : To indicate the status of upload of instrument
    //				   records to back office
    //-----------------------------------------------------------------

    #region --ENUM-- (BACKOFFICE_UPLOAD_STATUS)
    public enum BACKOFFICE_UPLOAD_STATUS : int
    {
        /// <summary>
        /// update is in progress
        /// </summary>
        READ = 0,
        /// <summary>
        /// update was successfull
        /// </summary>
        SUCCESS = 1,
        /// <summary>
        /// there was a problem in inserting to the database
        /// </summary>
        FAILURE = 2
    }
    #endregion // --ENUM-- (BACKOFFICE_UPLOAD_STATUS)
}
