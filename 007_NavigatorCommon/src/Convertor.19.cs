using System;
using System.IO;
using System.Xml.Serialization;

using Navigator.Common.Interface;
using Navigator.Common.DataType;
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

            // Opening with FileMode.Append creates the file when it does not exist. The stream is
            // closed straight away because FileShare.None would otherwise block the AppendText
            // call below from opening the same file.
            FileStream stream = new FileStream((string)path, FileMode.Append, FileAccess.Write, FileShare.None);
            stream.Close();

            // Writes go to the end of the file, so earlier entries in it are kept and each call
            // adds one more block.
            StreamWriter writer = File.AppendText((string)path);

            writer.WriteLine(string.Concat(new string[]
            {
                StringTable.Get(61844), entry.Format,
                StringTable.Get(61856), entry.Version,
                StringTable.Get(61864), entry.Source,
                StringTable.Get(61872)
            }));
            writer.WriteLine(StringTable.Get(61880));
            writer.WriteLine(StringTable.Get(61902) + entry.Reference);
            writer.WriteLine(StringTable.Get(61930));
            // This is the date the file is written, not the transaction date.
            writer.WriteLine(StringTable.Get(61952) + DateTime.Now.Date.ToString(StringTable.Get(61980)));
            writer.WriteLine(StringTable.Get(62000));
            writer.WriteLine(StringTable.Get(62022));

            // Convert.ToString on a DateTime uses the current culture, so this line's layout
            // follows the machine settings.
            dateLine = StringTable.Get(62050) + Convert.ToString(entry.TransactionDate.Date);
            writer.WriteLine(dateLine);

            writer.WriteLine(StringTable.Get(62088) + Convert.ToString(entry.OpeningBalance));
            writer.WriteLine(StringTable.Get(62116) + Convert.ToString(entry.ClosingBalance));
            writer.WriteLine(StringTable.Get(62144) + Convert.ToString(entry.Quantity));
            writer.WriteLine(StringTable.Get(62188) + entry.Currency);

            if (entry.Format == StringTable.Get(62212) || entry.Format == StringTable.Get(62222))
                writer.WriteLine(StringTable.Get(62232));

            writer.WriteLine(string.Concat(StringTable.Get(62266), entry.DebitAccount, StringTable.Get(62294), entry.CreditAccount));
            writer.WriteLine(StringTable.Get(62300));
            writer.WriteLine(StringTable.Get(62328));

            // The decimal point becomes a comma before the suffix test, so the test sees the
            // rewritten text. For example, "12.50" becomes "12,50".
            string amount = entry.Amount.Replace('.', ',');
            // Which of the two amount lines is written depends only on how the rewritten amount
            // ends.
            if (amount.EndsWith(StringTable.Get(62350)))
                writer.WriteLine(StringTable.Get(62356) + amount);
            else
                writer.WriteLine(string.Concat(StringTable.Get(62394), amount, StringTable.Get(62432)));

            writer.WriteLine(StringTable.Get(62438) + entry.Narration);
            writer.WriteLine(StringTable.Get(62466));
            writer.WriteLine(StringTable.Get(62488));

            // Two formats write their own pair of lines here. Every other format writes the single
            // default line.
            if (entry.Format == StringTable.Get(62514))
            {
                writer.WriteLine(StringTable.Get(62524));
                writer.WriteLine(StringTable.Get(62560));
            }
            else if (entry.Format == StringTable.Get(62596))
            {
                writer.WriteLine(StringTable.Get(62606));
                writer.WriteLine(StringTable.Get(62642));
            }
            else
            {
                writer.WriteLine(StringTable.Get(62678));
            }

            writer.WriteLine(StringTable.Get(62714));

            // The entry type decides whether a bank code or an account number is written. Any
            // other entry type writes neither, and so does a format outside the listed pairs.
            if (entry.EntryType == StringTable.Get(62742))
            {
                if (entry.Format == StringTable.Get(62754) || entry.Format == StringTable.Get(62764))
                    writer.WriteLine(StringTable.Get(62774) + entry.BankCode);
                else if (entry.Format == StringTable.Get(62802) || entry.Format == StringTable.Get(62812))
                    writer.WriteLine(StringTable.Get(62822) + entry.BankCode);
            }
            else if (entry.EntryType == StringTable.Get(62850))
            {
                if (entry.Format == StringTable.Get(62862) || entry.Format == StringTable.Get(62872))
                    writer.WriteLine(StringTable.Get(62882) + entry.AccountNumber);
                else if (entry.Format == StringTable.Get(62910) || entry.Format == StringTable.Get(62920))
                    writer.WriteLine(StringTable.Get(62930) + entry.AccountNumber);
            }

            writer.WriteLine(StringTable.Get(62958));
            writer.WriteLine(StringTable.Get(62986));

            if (entry.Format == StringTable.Get(63014) || entry.Format == StringTable.Get(63024))
                writer.WriteLine(StringTable.Get(63034) + entry.AccountNumber);
            else if (entry.Format == StringTable.Get(63062) || entry.Format == StringTable.Get(63072))
                writer.WriteLine(StringTable.Get(63082) + entry.AccountNumber);

            // These fields are joined with no separator, and the date here keeps its time part,
            // unlike the date line above.
            writer.WriteLine(string.Concat(StringTable.Get(63110), entry.AccountName, Convert.ToString(entry.TransactionDate), entry.Description));
            writer.WriteLine(StringTable.Get(63138));
            writer.WriteLine(StringTable.Get(63166));

            // The net amount goes through the same comma rewrite and suffix test as the amount.
            string netAmount = entry.NetAmount.Replace('.', ',');
            if (netAmount.EndsWith(StringTable.Get(63186)))
                writer.WriteLine(StringTable.Get(63192) + netAmount);
            else
                writer.WriteLine(string.Concat(StringTable.Get(63226), netAmount, StringTable.Get(63260)));

            writer.WriteLine(StringTable.Get(63266));
            writer.WriteLine(StringTable.Get(63286));
            writer.WriteLine(StringTable.Get(63306) + Convert.ToString(entry.Fee));
            writer.WriteLine(StringTable.Get(63340));
            writer.WriteLine(StringTable.Get(63360));
            writer.WriteLine(StringTable.Get(63380) + Convert.ToString(entry.Tax));
            writer.WriteLine(StringTable.Get(63414));
            writer.WriteLine(StringTable.Get(63434));
            writer.WriteLine(StringTable.Get(63454) + Convert.ToString(entry.Total));
            writer.WriteLine(StringTable.Get(63488));
            writer.WriteLine(StringTable.Get(63508));
            writer.WriteLine(StringTable.Get(63534));

            // Closing the writer flushes its buffer. Without this, lines still in the buffer never
            // reach the file and the file stays open.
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
                IFormatProvider provider = new CultureInfo("AU");

                // The provider controls how day and month order is read from the stored text.
                DateTime asDate = Convert.ToDateTime(value, provider);

                string temp = asDate.ToString();
                // The date is turned into current-culture text and parsed back, so the round trip
                // depends on the machine's culture settings.
                DateTime localDate = DateTime.Parse(temp);
                // Only the date part is kept, as day/month/year. For example, 5 March 2024 at
                // 14:30 becomes "05/03/2024".
                result = localDate.Date.ToString("dd/MM/yyyy");
            }
            catch (Exception)
            {
                // Parse failures are passed on to the caller unchanged, so a bad value never
                // yields an empty result.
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
                // A string value has every point turned into a comma. For example, "1.5" becomes
                // "1,5".
                value = ((string)value).Replace('.', ',');

                if (value is string && ((string)value).EndsWith("."))
                    value = (string)value + "0";
                returnValue = (string)value;
            }
            //if the value wasnt castable to a string, just return the current value
            catch (Exception)
            { returnValue = (string)value; }

            return returnValue;
        }
    }
}
