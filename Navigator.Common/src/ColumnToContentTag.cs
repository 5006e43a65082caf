/*
 * Base for content tags. Values pass through unchanged, but before formatting, two fixed
 * substrings are removed from the raw CSV text.
 */
namespace Navigator.Common
{
    using ljd9ccZiPPtE95WMvZ;
    using System;
    using System.Runtime.CompilerServices;

    public class ColumnToContentTag : ColumnToTag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnToContentTag(Tag tag) : base(tag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetTagValue(string csvString)
        {
            csvString = base.GetTagValue(csvString);
            return csvString;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string PreFormatCSV(string csvString)
        {
            csvString = base.PreFormatCSV(csvString);
            // The base pre-format runs first, then every occurrence of each fixed text is deleted.
            return csvString.Replace(iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(0x99b8), string.Empty).Replace(iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(0x99be), string.Empty);
        }
    }
}
