using System;

namespace Common
{
    /// <summary>A value that can serve as a unique key of a store.</summary>
    public interface IUniqueKey : IComparable
    {
    }
}
