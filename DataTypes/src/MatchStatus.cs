namespace DataTypes
{
    /// <summary>
    /// Match status held by OMSMatchStatus as a short. No member is named by any caller.
    /// </summary>
    public enum MatchStatus : short
    {
    }
}
