/*
 * Short-backed delivery type codes, with NONE as 0 and the default.
 */
namespace DataTypes
{
    public enum DeliveryType:short
    {
        NONE			=	 0,
        FREE            =    1,
        APMT            =    2
    }
}
