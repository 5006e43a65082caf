/*
 * Cuts a column value into pieces of at most SplitIntoMultipleLines characters and ends each piece
 * with a line break.
 */
namespace Navigator.Common
{
    using System;
    using System.Runtime.CompilerServices;

    public class ColumnToContentSplitTag : ColumnToTag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnToContentSplitTag(Tag tag) : base(tag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetTagValue(string csvString)
        {
            string str = string.Empty;
            int num;
            // Math.Min keeps the last piece within range. For example, "abcdefg" with a split size
            // of 3 gives "abc", "def" and "g", each on its own line.
            for (int i = 0; i < csvString.Length; i += num)
            {
                num = Math.Min(base.ParentTag.SplitIntoMultipleLines, csvString.Length - i);
                str = str + csvString.Substring(i, num) + Environment.NewLine;
            }
            // An empty value skips the loop and passes on an empty string.
            return base.GetTagValue(str);
        }
    }
}
