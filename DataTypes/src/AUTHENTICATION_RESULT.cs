/*
 * Short-backed result of an authentication, with one value for success and one for failure.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : AUTHENTICATION_RESULT						  
    //-----------------------------------------------------------------
    #region --ENUM-- (AUTHENTICATION_RESULT)
    public enum AUTHENTICATION_RESULT : short
    {
        SUCCESS = 1,
        /// <summary>
        /// FAILED is 0, so an unset or default AUTHENTICATION_RESULT reads as a failure.
        /// </summary>
        FAILED = 0
    }
    #endregion // --ENUM-- (AUTHENTICATION_RESULT)

}
