/*
 * Ignores the CSV data and returns the parent tag's file value instead.
 */
namespace Navigator.Common
{
    using System.Runtime.CompilerServices;

    public class ColumnToStaticTag : ColumnToTag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnToStaticTag(Tag tag) : base(tag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetTagValue(string csvString)
        {
            // Getvalue still calls this once per mapped column, so the same value repeats, joined
            // by the separator.
            return base.ParentTag.GetFileValue();
        }
    }
}
