/*
 * Ends each non-empty column value with a line break, after first normalising amount columns the
 * same way ColumnToContentAmountTag does.
 */
namespace Navigator.Common
{
    using ljd9ccZiPPtE95WMvZ;
    using System;
    using System.Runtime.CompilerServices;

    public class ColumnToContentNewLineTag : ColumnToContentTag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnToContentNewLineTag(Tag tag) : base(tag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetTagValue(string csvString)
        {
            string str = csvString;
            // An empty value returns at once, so empty columns add no blank line.
            if (string.Empty == str)
            {
                return str;
            }
            // m_ActiveColumn is only set while Getvalue runs, so this override relies on being
            // called from there.
            if (base.m_ActiveColumn.IsAmount && string.Empty != str)
            {
                str = str.Replace('.', ',');
                if (!str.Contains(iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(0x99c4)))
                {
                    str = str + iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(0x99ca);
                }
            }
            // The line break is added after the amount handling, so the suffix check never sees
            // it.
            str = str + Environment.NewLine;
            str = base.GetTagValue(str);
            return str;
        }
    }
}
