/*
 * Works out, at 50 records per file set, whether the record count needs more file sets than the
 * current one, and splits a text line into comma-separated fields.
 */
using System;
using System.Management;
using System.Security.Principal;
using System.ServiceProcess;
using Microsoft.Win32.SafeHandles;

namespace Navigator.Common
{
    public partial class Convertor
    {
        //method for creating new file set
        public static bool CreateNewFileSet(int RecordCount, int CurrentFileSetNo)
        {
            bool result = false;
            long modVal;
            int val1;
            // Rounds up, so 101 records gives quotient 2 and remainder 1, which makes 3 sets.
            modVal = Math.DivRem(RecordCount, 50, out val1);
            if (val1 > 0)
                modVal++;
            // Returns true only when the sets needed exceed CurrentFileSetNo.
            if (modVal > CurrentFileSetNo)
            {
                result = true;
            }

            return result;
        }

        #region Convert to Text

        private static string[] GetFields(object strLine)
        {
            String[] strFields;
            char[] m_delimiter;

            m_delimiter = new char[1];
            m_delimiter[0] = ',';

            // Non-string input fails the cast.
            strFields = ((String)strLine).Split(m_delimiter);
            return strFields;
        }
        #endregion
    }
}
