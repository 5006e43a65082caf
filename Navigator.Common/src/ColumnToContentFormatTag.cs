/*
 * Formats a non-empty column value through the parent tag's own formatter, using the tag's
 * configured format.
 */
namespace Navigator.Common
{
    using System.Runtime.CompilerServices;

    public class ColumnToContentFormatTag : ColumnToContentTag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnToContentFormatTag(Tag tag) : base(tag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetTagValue(string csvString)
        {
            string str = string.Empty;
            // An empty value skips formatting entirely, so FormatValue is never called with empty
            // input.
            if (csvString != string.Empty)
            {
                str = str + base.ParentTag.FormatValue(csvString, base.ParentTag.Format);
            }
            return base.GetTagValue(str);
        }
    }
}
