/*
 * Int-backed environment kind (live, test or mock), numbered 0 to 2.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : ENVIRONMENT_TYPE						  
    //-----------------------------------------------------------------

    #region --ENUM-- (ENVIRONMENT_TYPE)
    public enum ENVIRONMENT_TYPE : int
    {
        /// <summary>
        /// LIVE is 0, so a default ENVIRONMENT_TYPE reads as LIVE.
        /// </summary>
        LIVE = 0,
        TEST = 1,
        MOCK = 2
    }
    #endregion // --ENUM-- (ENVIRONMENT_TYPE)
}
