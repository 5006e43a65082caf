/*
 * Turns a column value into an amount: dots become commas, and a fixed suffix is added when a
 * fixed text is missing. The result then goes through the new-line step, which adds a line break.
 */
namespace Navigator.Common
{
    using ljd9ccZiPPtE95WMvZ;
    using System;
    using System.Runtime.CompilerServices;

    public class ColumnToContentAmountTag : ColumnToContentNewLineTag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColumnToContentAmountTag(Tag tag) : base(tag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetTagValue(string csvString)
        {
            if (string.Empty != csvString)
            {
                // Decimal dots become commas. For example, "12.5" becomes "12,5".
                csvString = csvString.Replace('.', ',');
                if (!csvString.Contains(iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(0x99d0)))
                {
                    csvString = csvString + iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(0x99d6);
                }
            }
            // The new-line step may run the same comma handling again when the active column is an
            // amount, and it returns an empty input unchanged.
            csvString = base.GetTagValue(csvString);
            return csvString;
        }
    }
}
