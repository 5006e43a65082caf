/*
 * Looks up a code in a delimited master file stored under the application's base directory. Each
 * method reopens and reads the whole file on every call, drops blank lines, and scans the rows in
 * order. It compares the first field (and, for the validity check, the second) to the argument
 * with ordinal, case-sensitive string equality. Column 0 is the key; columns 1, 2 and 3 are
 * returned by the three getters. For example, a row that splits into X, A, B, C makes the getters
 * return A, B or C for "X", and the check returns true for "X" or "A".
 */
using System;
using System.IO;

namespace Navigator.Common
{
    public partial class Convertor
    {
        #region "Exchange comments"

        /// <summary>
        /// Returns column 3 of the first row whose column 0 equals the argument, or an empty string
        /// when no row matches. A null argument never matches, because split fields are never null.
        /// A matching row whose fourth field is empty also yields an empty string, which looks the
        /// same as no match.
        /// </summary>
        protected static String GetExchangeMapinCode(String excahnge)
        {
            FileStream fs = null;
            StreamReader reader = null;
            String lineContent = String.Empty;
            String[] strSplit = null;
            String[] strBreak = null;
            try
            {
                // FileMode.Open makes a missing file throw rather than create it. FileShare.Read
                // lets other readers open the file at the same time.
                fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + GeneralConstants.EXCHANGEMASTER, FileMode.Open, FileAccess.Read, FileShare.Read);
                reader = new StreamReader(fs);
                while (!reader.EndOfStream)
                {
                    // ReadLine strips the line terminator, and the EndOfStream check keeps it from
                    // returning null. Each line gets "\r\n" added back so the next split can
                    // rebuild the rows.
                    lineContent += reader.ReadLine().ToString() + "\r\n";
                }
                // RemoveEmptyEntries drops blank lines, so they are never split into fields. A
                // line holding only spaces is still kept, and it fails the column-0 compare.
                strSplit = lineContent.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (strSplit.Length > 0)
                {
                    for (int intStrIndex = 0; intStrIndex < strSplit.Length; intStrIndex++)
                    {
                        // Empty fields are kept so columns stay in place; a row with fewer than
                        // four fields throws IndexOutOfRangeException.
                        strBreak = strSplit[intStrIndex].ToString().Split(new String[] { GeneralConstants.CSVDELIMETER }, StringSplitOptions.None);
                        // Rows are checked top to bottom, so if keys repeat, the earliest row
                        // wins.
                        if (excahnge == strBreak[0])
                            return strBreak[3];
                    }
                }
            }
            catch (FileNotFoundException iex)
            {
                throw iex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Because this runs in finally, both objects are closed even when the method
                // returns from inside the loop or an exception is thrown.
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            // Only reached when the file holds no row whose column 0 matches.
            return String.Empty;
        }


        /// <summary>
        /// Same scan as the column-3 lookup, but it returns column 1. A matching row with only one
        /// field throws IndexOutOfRangeException.
        /// </summary>
        protected static String GetExchangeSebiNo(String excahnge)
        {
            FileStream fs = null;
            StreamReader reader = null;
            String lineContent = String.Empty;
            String[] strSplit = null;
            String[] strBreak = null;
            try
            {
                fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + GeneralConstants.EXCHANGEMASTER, FileMode.Open, FileAccess.Read, FileShare.Read);
                reader = new StreamReader(fs);
                while (!reader.EndOfStream)
                {
                    lineContent += reader.ReadLine().ToString() + "\r\n";
                }
                strSplit = lineContent.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (strSplit.Length > 0)
                {
                    for (int intStrIndex = 0; intStrIndex < strSplit.Length; intStrIndex++)
                    {
                        strBreak = strSplit[intStrIndex].ToString().Split(new String[] { GeneralConstants.CSVDELIMETER }, StringSplitOptions.None);
                        // Only a matching row has its second field read, so non-matching rows may
                        // be short.
                        if (excahnge == strBreak[0])
                            return strBreak[1];
                    }
                }
            }
            catch (FileNotFoundException iex)
            {
                throw iex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Same scan again, returning column 2 of the first matching row, or an empty string if
        /// none matches. A matching row needs at least three fields.
        /// </summary>
        protected static String GetClearingHouseCode(String exchange)
        {
            FileStream fs = null;
            StreamReader reader = null;
            String lineContent = String.Empty;
            String[] strSplit = null;
            String[] strBreak = null;
            try
            {
                fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + GeneralConstants.EXCHANGEMASTER, FileMode.Open, FileAccess.Read, FileShare.Read);
                reader = new StreamReader(fs);
                while (!reader.EndOfStream)
                {
                    lineContent += reader.ReadLine().ToString() + "\r\n";
                }
                strSplit = lineContent.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (strSplit.Length > 0)
                {
                    for (int intStrIndex = 0; intStrIndex < strSplit.Length; intStrIndex++)
                    {
                        strBreak = strSplit[intStrIndex].ToString().Split(new String[] { GeneralConstants.CSVDELIMETER }, StringSplitOptions.None);
                        // The argument is compared to column 0 only, unlike the validity check,
                        // which also accepts column 1.
                        if (exchange == strBreak[0])
                            return strBreak[2];
                    }
                }
            }
            catch (FileNotFoundException iex)
            {
                throw iex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns true when the argument equals column 0 or column 1 of any row, and false
        /// otherwise. It reads only those two columns and never checks the other fields.
        /// </summary>
        protected static bool IsExchangeCodeVaild(String exchange)
        {
            FileStream fs = null;
            StreamReader reader = null;
            String lineContent = String.Empty;
            String[] strSplit = null;
            String[] strBreak = null;
            try
            {
                fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + GeneralConstants.EXCHANGEMASTER, FileMode.Open, FileAccess.Read, FileShare.Read);
                reader = new StreamReader(fs);
                while (!reader.EndOfStream)
                {
                    lineContent += reader.ReadLine().ToString() + "\r\n";
                }
                strSplit = lineContent.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (strSplit.Length > 0)
                {
                    for (int intStrIndex = 0; intStrIndex < strSplit.Length; intStrIndex++)
                    {
                        strBreak = strSplit[intStrIndex].ToString().Split(new String[] { GeneralConstants.CSVDELIMETER }, StringSplitOptions.None);
                        // Column 1 is read for every row whose column 0 does not match. So in this
                        // method, any single-field row reached before a match throws
                        // IndexOutOfRangeException.
                        if (exchange == strBreak[0])
                            return true;
                        else if (exchange == strBreak[1])
                            return true;
                    }
                }
            }
            catch (FileNotFoundException iex)
            {
                throw iex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            // Also reached when the file is empty or holds only blank lines.
            return false;

        }
        #endregion
    }
}
