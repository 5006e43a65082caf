/*
 * Checks whether CSV text has the expected header for a message type, and whether every data row
 * has as many comma-separated fields as that header. Bookings headers are matched name by name
 * against a fixed column list. Booking-response headers are compared with one constant string. Any
 * other type is checked only by its column count.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using DataTypes;
namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Expected Bookings header names, in order: seven named fields, then Column08 to Column35,
        /// 35 entries in all.
        /// </summary>
        private static readonly string[] BookingColumns = new string[]
        {
            BOOKINSCOLUMNS.InputFlag,
            BOOKINSCOLUMNS.InboundTime,
            BOOKINSCOLUMNS.ArrivalDateAtGreenwich,
            BOOKINSCOLUMNS.ArrivalDateAtTerminal,
            BOOKINSCOLUMNS.ConsigneeName,
            BOOKINSCOLUMNS.ConsignorName,
            BOOKINSCOLUMNS.CarrierScac,
            "Column08", "Column09", "Column10", "Column11", "Column12", "Column13", "Column14",
            "Column15", "Column16", "Column17", "Column18", "Column19", "Column20", "Column21",
            "Column22", "Column23", "Column24", "Column25", "Column26", "Column27", "Column28",
            "Column29", "Column30", "Column31", "Column32", "Column33", "Column34", "Column35"
        };

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsValidCSVHeader(string csvFile, string strMessageType)
        {
            // Only CRLF splits rows, and blank lines are dropped, so empty text yields zero lines
            // and a false result.
            string[] linesInCSV = csvFile.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string incomingHeader = string.Empty;
            int iNumOfCols = -1;
            bool isValid = false;

            if (linesInCSV.Length > 0)
            {
                incomingHeader = linesInCSV[0]; //Received Header from CSV File
                // This is a plain comma split, so a quoted value containing a comma counts as
                // extra columns; every data row must later match this count.
                iNumOfCols = incomingHeader.Split(new String[] { "," }, StringSplitOptions.None).Length;

                if (strMessageType == MessageType.Bookings.ToString())
                {
                    switch (iNumOfCols)
                    {
                        case 34:
                        case 35:

                            string[] columnNames = incomingHeader.Split(',');
                            isValid = true;
                            // The first 34 trimmed names must match exactly, so a 34-column header
                            // ending in Column34 passes.
                            for (int i = 0; i < 34; i++)
                            {
                                if (columnNames[i].Trim() != BookingColumns[i])
                                {
                                    isValid = false;
                                    break;
                                }
                            }
                            // A 35th column is optional, but when present it must be named
                            // Column35.
                            if (isValid && columnNames.Length == 35)
                            {
                                isValid = columnNames[34].Trim() == BookingColumns[34];
                            }
                            break;
                        default:
                            isValid = false;
                            break;

                    }
                }
                else if (strMessageType == MessageType.BookingResponses.ToString())
                {
                    // Only the header text is compared here; the row check still uses the header's
                    // column count from above.
                    isValid = incomingHeader.Replace(Environment.NewLine, string.Empty) == STPConstants.str598CSV;
                }
                else
                {
                    iNumOfCols = incomingHeader.Split(new String[] { "," }, StringSplitOptions.None).Length;

                    switch (iNumOfCols)
                    {
                        // Other message types accept 29, 30 or 33 columns, and their names are not
                        // checked.
                        case 29:
                        case 30:
                        case 33:
                            isValid = true;
                            break;
                        default:
                            isValid = false;
                            break;

                    }
                }

                if (isValid)
                {
                    for (int row = 1; row < linesInCSV.Length; row++)
                    {
                        // A row with a different field count makes the result false, and later
                        // rows cannot make it true again.
                        if (linesInCSV[row].Split(new String[] { "," }, StringSplitOptions.None).Length != iNumOfCols)
                        {
                            isValid = false;
                        }
                    }
                }
            }
            else
            {
                isValid = false;

            }

            return isValid;

        }
    }
}
