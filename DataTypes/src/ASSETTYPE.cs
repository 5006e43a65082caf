/*
 * Short-backed hierarchy levels, numbered 0 to 3 in the order the members are declared.
 */
namespace DataTypes
{
   //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : ASSETTYPE						  
    // Description	 : level
    //-----------------------------------------------------------------

    #region --ENUM-- (ASSETTYPE)
    
    public enum ASSETTYPE:short
    {
        /// <summary>
        /// ASSETCLASS is 0, so a default ASSETTYPE reads as ASSETCLASS.
        /// </summary>
        ASSETCLASS			=	 0,
        ASSET				=	 1,
	    UNDERLYING			=	 2,
	    CONTRACT			=	 3
    }
    #endregion // --ENUM-- (ASSETTYPE)
}
