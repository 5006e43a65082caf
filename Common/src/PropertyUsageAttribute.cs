using System;

namespace Common
{
    /// <summary>How a property is shown as a grid column: its header, whether it is left out and
    /// its place.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyUsageAttribute : Attribute
    {
        public string DisplayText { get; set; }
        public bool IgnoreStatus { get; set; }
        public int Position { get; set; }
    }
}
