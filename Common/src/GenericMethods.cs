using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Common
{
    /// <summary>Helpers shared by the forms: the single-instance check, the message box and the
    /// special characters text boxes block.</summary>
    public class GenericMethods
    {
        private static readonly GenericMethods m_Instance = new GenericMethods();

        public static GenericMethods Instance
        {
            get { return m_Instance; }
        }

        /// <summary>Printable characters that are neither letters, digits nor space.</summary>
        public char[] CharArray
        {
            get { return "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~".ToCharArray(); }
        }

        /// <summary>True when another process of this program is already running.</summary>
        public static bool AppPrevInstanceExists()
        {
            Process current = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                if (process.Id != current.Id)
                    return true;
            }
            return false;
        }

        public static DialogResult GetMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
