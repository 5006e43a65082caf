/*
 * Helpers for service-side logging, Windows service checks and rewriting two settings in the
 * encrypted configuration file. Log lines go to a per-gate folder under the configured error
 * folder, and logging failures never reach the caller. The service checks query the service
 * control manager by name. The configuration update reads, edits and writes back the same
 * encrypted file, but only when encryption is enabled.
 */
namespace Navigator.Common
{
    using global::Common;
    using System;
    using System.IO;
    using System.ServiceProcess;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    public partial class GenericFunctions
    {
        public static void LogsAddedMethod_Service(string sMessage)
        {
            try
            {
                // The gate code is upper-cased and trimmed, so " ab " gives folder "...\AB" and
                // file "AB_Errors.txt".
                string str = Configuration.Instance.LogSTPGateCode.ToUpper().Trim();
                string path = Configuration.Instance.ErrorLogFolder + @"\" + str;
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                path = path + @"\" + str + "_Errors.txt";
                if (!File.Exists(path))
                {
                    File.Create(path).Close();
                }
                // Each entry is one line shaped as "[yyyy-MM-dd HH:mm:ss MACHINE]message", with
                // the message right after the bracket.
                WriteFileAppend(path, string.Concat(new object[] { "[", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), " ", System.Environment.MachineName, "]", sMessage, "\r\n" }), true);
            }
            catch
            {
            }
        }

        public static bool IsServiceRunning(string sName)
        {
            // Reading Status throws InvalidOperationException when no service of that name exists,
            // so call IsServiceExist first if that can happen.
            if (new ServiceController(sName).Status.Equals(ServiceControllerStatus.Running))
            {
                return true;
            }
            return false;
        }

        public static bool IsServiceExist(string sName)
        {
            bool flag = false;
            ServiceController[] services = ServiceController.GetServices();
            int index = 0;
            while (index < services.Length)
            {
                ServiceController controller = services[index];
                // The match is exact and case-sensitive on the short service name, not the display
                // name, and the loop stops at the first hit.
                if (controller.ServiceName == sName)
                {
                    flag = true;
                    break;
                }
                index++;
            }
            return flag;
        }

        public static void UpdateConsolidationTimeinConfig()
        {
            if (Configuration.Instance.IsEncrptionSupported)
            {
                try
                {
                    XmlDocument xmlDoc = null;
                    EncryptedXMLReader reader = new EncryptedXMLReader(ApplicationPath + @"\Settings\NavigatorConfig.xml");
                    string str = Encoding.ASCII.GetString(reader.Read()[0] as byte[]);
                    // The reader is closed before a writer opens the same path.
                    reader.Close();
                    xmlDoc = new XmlDocument();
                    xmlDoc.InnerXml = str;
                    // SelectSingleNode returns null when a node is absent, which makes this throw;
                    // the catch below passes that exception on.
                    xmlDoc.SelectSingleNode("//Listener/ConsolidationTime").InnerXml = Configuration.Instance.ConsolidationTime;
                    xmlDoc.SelectSingleNode("//InactivePeriodOnWarnings").InnerXml = Configuration.Instance.InactivePeriodOnWarnings;
                    EncryptedXMLWriter writer = new EncryptedXMLWriter(ApplicationPath + @"\Settings\NavigatorConfig.xml");
                    writer.Write(xmlDoc);
                    writer.Close();
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
        }
    }
}
