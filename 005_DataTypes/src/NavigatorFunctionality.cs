using System;

namespace DataTypes
{
    /// <summary>Bit flags of the Navigator subscription.</summary>
    [Flags]
    public enum NavigatorFunctionality : short
    {
        None = 0
    }
}
