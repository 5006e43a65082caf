/*
 * Int-backed choice between a single connection (0) and multiple connections (1).
 */
namespace DataTypes
{
    public enum ConcectionMode : int
    {
        SINGLE_CONNECTION = 0,
        MULTI_CONNECTION = 1
    }
}
