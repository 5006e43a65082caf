/*
 * Int-backed codes 0 to 6 for the data type of a configuration parameter value: short, int32,
 * int64, float, double, boolean or string.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : CONFIGURATION_PARAMETER_DATATYPE						  
    //-----------------------------------------------------------------

    #region --ENUM-- (CONFIGURATION_PARAMETER_DATATYPE)
    public enum CONFIGURATION_PARAMETER_DATATYPE : int
    {
        /// <summary>
        /// SHORT is 0, so an unset field of this type reads as SHORT.
        /// </summary>
        SHORT = 0,
        INT32 = 1,
        INT64 = 2,
        FLOAT = 3,
        DOUBLE = 4,
        BOOLEAN = 5,
        STRING = 6
    }
    #endregion // --ENUM-- (CONFIGURATION_PARAMETER_DATATYPE)
}
