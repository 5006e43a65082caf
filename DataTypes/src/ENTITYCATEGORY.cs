/*
 * Short-backed categories of user entities, numbered 0 to 9, with ALL and LICENSED_USER after the
 * specific categories.
 */
namespace DataTypes
{
    //-----------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		 : ENTITYCATEGORY						  
    // Description	 : To indicate the category of the user entities.
    //-----------------------------------------------------------------

    #region --ENUM-- (ENTITYCATEGORY)
    
    public enum ENTITYCATEGORY:short
    {
        EXCHGADMIN			=	0,
	    PARTICIPANT			=	1,
	    ITCM				=	2,
	    PCM					=	3,
	    TCM					=	4,
	    TM					=	5,
	    USER				=	6,
	    CLIENT				=	7,
        /// <summary>
        /// ALL is an ordinary value, 8, and not a combination of the other members, because the
        /// enum is not marked Flags.
        /// </summary>
        ALL                 =   8,
        LICENSED_USER       =   9,
    }
    #endregion  // --ENUM-- (ENTITYCATEGORY)
}
