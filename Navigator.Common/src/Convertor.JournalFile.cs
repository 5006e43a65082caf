/*
 * Appends one journal entry to a text file as a fixed run of lines, each made from text returned
 * by vEYNgLkMPu followed by one of the entry's fields. Which optional lines appear depends on
 * string comparisons of the entry's Format and EntryType against further vEYNgLkMPu texts. Decimal
 * points in the amount strings become commas before they are written. Two static helpers are also
 * here: one reshapes a date string into day, month and year form, and one swaps points for commas
 * in a number string, falling back to Convert.ToString when the input isn't a string.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using System.Globalization;

namespace Navigator.Common
{
    /// <summary>
    /// This is a generic class, which allows consumers to export data in various formats.
    /// Data can be first converted into the Exportable Object (DataType), which will act as
    /// an intermediate layer for all exports. This Exportable Object  allows specific initializion
    /// and display properties for each exportable object (see Section Exportable Data (DataType)).
    /// The object is then passed to this class along with the desired format (see Export Formats Available)
    /// This will return the object as a string, in the desired format.
    /// </summary>
    public partial class Convertor
    {
        /// <summary>
        /// Appends the journal entry to the given file, laid out for the entry's format.
        /// </summary>
        private static void WriteJournalToFile(Convertor.JournalEntry entry, int index, object path, bool isLast, int count)
        {
            string dateLine = string.Empty;

            // FileMode.Append creates the file when it is absent. The stream is closed at once
            // because its FileShare.None would otherwise make the AppendText call below fail on
            // the same path. If path is not a string, the cast throws InvalidCastException before
            // anything is written.
            FileStream stream = new FileStream((string)path, FileMode.Append, FileAccess.Write, FileShare.None);
            stream.Close();

            // AppendText opens the file at its end, so earlier content stays and repeated calls
            // stack entries one after another.
            StreamWriter writer = File.AppendText((string)path);

            // The first line interleaves four vEYNgLkMPu texts with Format, Version and Source;
            // string.Concat treats a null field as empty rather than failing.
            writer.WriteLine(string.Concat(new string[]
            {
                ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61844), entry.Format,
                ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61856), entry.Version,
                ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61864), entry.Source,
                ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61872)
            }));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61880));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61902) + entry.Reference);
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61930));
            // This date comes from the machine's local clock at write time, not from the entry,
            // with the time of day dropped and the layout given by the pattern vEYNgLkMPu
            // supplies.
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61952) + DateTime.Now.Date.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61980)));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62000));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62022));

            // Convert.ToString on a DateTime uses the current culture's general format, so this
            // line's layout varies by machine and normally still shows a midnight time, because
            // only the value's time was cut, not the format.
            dateLine = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62050) + Convert.ToString(entry.TransactionDate.Date);
            writer.WriteLine(dateLine);

            // Balances and quantity go through Convert.ToString, so any numeric value uses the
            // current culture's decimal separator, unlike the amounts below, which are forced to
            // commas.
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62088) + Convert.ToString(entry.OpeningBalance));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62116) + Convert.ToString(entry.ClosingBalance));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62144) + Convert.ToString(entry.Quantity));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62188) + entry.Currency);

            // This extra line is written only when Format equals one of two specific texts; for
            // every other format it is left out, and all following lines move up by one.
            if (entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62212) || entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62222))
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62232));

            writer.WriteLine(string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62266), entry.DebitAccount, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62294), entry.CreditAccount));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62300));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62328));

            // Every '.' becomes ',', so "1250.75" is written as "1250,75"; a null Amount throws
            // NullReferenceException here, after the earlier lines are already in the file.
            string amount = entry.Amount.Replace('.', ',');
            // When the converted amount ends with the vEYNgLkMPu text, it is written after a
            // single prefix; otherwise a different prefix and a trailing text wrap it.
            if (amount.EndsWith(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62350)))
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62356) + amount);
            else
                writer.WriteLine(string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62394), amount, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62432)));

            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62438) + entry.Narration);
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62466));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62488));

            // Exactly one of three layouts follows: two lines for each of two named formats, or
            // one line for any other format, null included.
            if (entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62514))
            {
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62524));
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62560));
            }
            else if (entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62596))
            {
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62606));
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62642));
            }
            else
            {
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62678));
            }

            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62714));

            // The bank-code or account-number line appears only when both EntryType and Format
            // match one of the listed pairs; any other combination writes nothing here, and the
            // next fixed line follows directly.
            if (entry.EntryType == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62742))
            {
                if (entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62754) || entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62764))
                    writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62774) + entry.BankCode);
                else if (entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62802) || entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62812))
                    writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62822) + entry.BankCode);
            }
            else if (entry.EntryType == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62850))
            {
                if (entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62862) || entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62872))
                    writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62882) + entry.AccountNumber);
                else if (entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62910) || entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62920))
                    writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62930) + entry.AccountNumber);
            }

            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62958));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(62986));

            // This account-number line depends on Format alone, so for matching formats
            // AccountNumber can appear twice, once in the EntryType branch above and once here.
            if (entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63014) || entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63024))
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63034) + entry.AccountNumber);
            else if (entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63062) || entry.Format == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63072))
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63082) + entry.AccountNumber);

            // AccountName, the full transaction date and time in current-culture form, and
            // Description are joined with no separator between them.
            writer.WriteLine(string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63110), entry.AccountName, Convert.ToString(entry.TransactionDate), entry.Description));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63138));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63166));

            // NetAmount gets the same comma substitution and the same two-way choice of wrapping
            // as Amount above.
            string netAmount = entry.NetAmount.Replace('.', ',');
            if (netAmount.EndsWith(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63186)))
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63192) + netAmount);
            else
                writer.WriteLine(string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63226), netAmount, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63260)));

            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63266));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63286));
            // Fee, Tax and Total each sit between fixed lines and are formatted by the current
            // culture, without the comma substitution applied to the amounts.
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63306) + Convert.ToString(entry.Fee));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63340));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63360));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63380) + Convert.ToString(entry.Tax));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63414));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63434));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63454) + Convert.ToString(entry.Total));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63488));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63508));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(63534));

            // Closing flushes the buffered lines to the file; until this point nothing written by
            // this call is sure to be stored.
            writer.Close();
            stream = null;
        }

        /// <summary>
        /// Converts a date stored as a string to the **NavigatorDateFormatString** format.
        /// </summary>
        private static string ConvertToNavigatorDateFormat(object value)
        {
            string result = string.Empty;

            try
            {
                // Parsing with en-AU reads dates day first, whatever the machine's culture; a null
                // value gives DateTime.MinValue rather than an exception.
                IFormatProvider provider = new CultureInfo("en-AU");

                DateTime asDate = Convert.ToDateTime(value, provider);

                // The parsed date is turned back into text and reparsed under the current culture,
                // so the result relies on that culture's own format reading back what it wrote.
                string temp = asDate.ToString();
                DateTime localDate = DateTime.Parse(temp);
                // Only the date part is kept; the '/' in the pattern is the current culture's date
                // separator, so the output is day, month and four-digit year joined by that
                // separator.
                result = localDate.Date.ToString("dd/MM/yyyy");
            }
            catch (Exception)
            {
                // Parse failures such as FormatException reach the caller unchanged, with their
                // original stack trace.
                throw;
            }

            return result;
        }

        /// <summary>
        /// All numbers need to be made US nummber complaint
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string ConvertToUsFormat(object value)
        {
            string returnValue = null;

            try
            {
                // Every '.' becomes ',', so "3.14" returns "3,14". A non-string value fails the
                // cast with InvalidCastException, and null fails at Replace with
                // NullReferenceException; both land in the catch below with value unchanged.
                value = ((string)value).Replace('.', ',');

                if (value is string && ((string)value).EndsWith("."))
                    value = (string)value + "0";
                returnValue = (string)value;
            }
            //if the value wasnt castable to a string, just return the current value
            catch (Exception)
            { returnValue = Convert.ToString(value); }

            // On the fallback path the result is Convert.ToString of the original value, which is
            // an empty string for null and the value's current-culture text otherwise.
            return returnValue;
        }
    }
}
