/*
 * Reads a rejection code file from the application's startup folder and returns, for each line,
 * the trimmed text before its first hyphen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Navigator.Common
{
    public partial class Convertor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetAllRejectionCodes()
        {
            try
            {
                string content = File.ReadAllText(Application.StartupPath + "/Rejections_Codes.txt");
                List<string> rejCodes = new List<string>();
                // Lines are split on carriage return only, so in CRLF text each following line
                // starts with a line feed, which Trim removes.
                char[] lineBreak = { Convert.ToChar(13) };
                char[] seperator = { '-' };
                foreach (string line in content.Split(lineBreak))
                {
                    string[] newSeperator = line.Split(seperator);
                    // For example, "A1 - Late" yields "A1", and a blank line yields an empty
                    // entry.
                    if (newSeperator.Length > 0)
                        rejCodes.Add(newSeperator[0].ToString().Trim().Replace("\n", ""));
                }
                return rejCodes;
            }
            catch (Exception x)
            {
                throw x;
            }
        }
    }
}
