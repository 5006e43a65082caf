/*
 * Appends one text record for a duplicated event to the log file named by LogFileName, writing one
 * line per field of the event data. Every label and fixed line comes from vEYNgLkMPu for an
 * integer key. The event's Kind and Direction decide which optional lines appear and which label
 * goes with Account or Reference. The method opens a writer, writes the lines in a fixed order and
 * closes the writer.
 */
using System;
using System.Linq;
using System.IO;

namespace Navigator.Common
{
    /// <summary>
    /// Класс, реализующий обработку файла данных
    /// </summary>
    public partial class Convertor
    {
        /// <summary>
        /// Запись данных события в файл журнала
        /// </summary>
        /// <param name="e">источник данных события</param>
        /// <param name="LogFileId">Идентификатор выходного файла</param>
        /// <param name="LogFileName">Имя файла журнала</param>
        /// <param name="PathExist">Флаг существования пути к конечному устройству (при false - путь к устройству не задан)</param>
        /// <param name="State">Состояние</param>
        private static void WriteDuplicated(DuplicatedEventData e, int LogFileId, object LogFileName, bool PathExist, int State)
        {
            string dateLine = string.Empty;
            // Opening with FileMode.Append creates the file if it does not exist. With
            // FileShare.None, this step throws before anything is written if another handle
            // already holds the file. The stream is closed at once so that File.AppendText can
            // open the file again.
            FileStream fileStream = new FileStream((string)LogFileName, FileMode.Append, FileAccess.Write, FileShare.None);
            fileStream.Close();
            // The writer is closed in the finally block, so an exception while writing any line
            // still releases the file.
            StreamWriter writer = File.AppendText((string)LogFileName);
            try
            {

            // The header line puts Kind, Code and Text between the fixed pieces for keys 60192 to
            // 60220, in that order.
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60192) + e.Kind + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60204) + e.Code + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60212) + e.Text + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60220));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60228));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60250) + e.Number);
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60278));
            // DateTime.Now.Date sets the time of day to midnight, so only the date matters to the
            // format string from key 60328.
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60300) + DateTime.Now.Date.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60328)));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60348));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60370));
            dateLine = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60398) + Convert.ToString(Convert.ToDateTime(e.EventTime));
            writer.WriteLine(dateLine);
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60436) + Convert.ToString(e.Duplicated));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60464) + Convert.ToString(e.Confirmed));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60492) + Convert.ToString(e.Count));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60536) + e.Address);

            // This extra line is written only when Kind equals one of the two texts compared here.
            // For any other kind the record has one line fewer.
            if (e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60560) || e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60570))
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60580));

            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60614) + e.SourceName + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60642) + e.DestinationName);
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60648));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60676));

            // Dots become commas, so "12.50" is written as "12,50". Amount must not be null,
            // because Replace is called on it directly.
            string amount = e.Amount.Replace('.', ',');
            // When the converted amount contains the text for key 60698, it follows the prefix for
            // key 60704 alone. Otherwise it goes between the prefix for key 60742 and the suffix
            // for key 60780.
            if (amount.Contains(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60698)))
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60704) + amount);
            else
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60742) + amount + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60780));

            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60786) + e.Currency);
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60814));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60836));

            // Two kinds each get their own pair of lines. Every other kind gets the single line
            // for key 61026.
            if (e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60862))
            {
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60872));
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60908));
            }
            else if (e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60944))
            {
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60954));
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60990));
            }
            else
            {
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61026));
            }

            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61062));

            // Direction picks the field: the first direction writes Account, and the second writes
            // Reference. Within each direction, Kind picks the label. A kind that is not listed,
            // or any other direction, writes neither line.
            if (e.Direction == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61090))
            {
                if (e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61102) || e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61112))
                    writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61122) + e.Account);
                else if (e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61150) || e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61160))
                    writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61170) + e.Account);
            }
            else if (e.Direction == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61198))
            {
                if (e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61210) || e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61220))
                    writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61230) + e.Reference);
                else if (e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61258) || e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61268))
                    writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61278) + e.Reference);
            }

            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61306));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61334));

            // This Reference line depends only on Kind, not on Direction. So a record can hold
            // Reference twice: once here and once from the branch above.
            if (e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61362) || e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61372))
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61382) + e.Reference);
            else if (e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61410) || e.Kind == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61420))
                writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61430) + e.Reference);

            // Prefix and Suffix are joined around EventTime with no separator added.
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61458) + e.Prefix + Convert.ToString(e.EventTime) + e.Suffix);
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61486));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61514));
            // Total, Sent, Received and Errors each get a label line plus fixed lines around them.
            // The order of these lines is fixed regardless of Kind.
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61534) + Convert.ToString(e.Total));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61568));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61588));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61608) + Convert.ToString(e.Sent));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61642));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61662));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61682) + Convert.ToString(e.Received));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61716));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61736));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61756) + Convert.ToString(e.Errors));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61790));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61810));
            writer.WriteLine(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(61836));

            }
            finally
            {
                // Closing the writer flushes the buffered lines to the file. Because it runs in
                // finally, the file is also released when a write throws partway through; the
                // lines already written may then stay in the file.
                writer.Close();
            }
            fileStream = null;
        }
    }
}
