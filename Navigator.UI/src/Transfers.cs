using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Common;
using Navigator.Common;

namespace Navigator
{
    /// <summary>
    /// The talking to the server behind the Navigator window: the ticker text, the upload of the
    /// upload folder and the download of the files waiting for this code. The URLs are the ones
    /// the login reply gave (LicenseConstants).
    /// </summary>
    public static class Transfers
    {
        /// <summary>A web client going through the licence's proxy when it has one.</summary>
        public static WebClient CreateClient()
        {
            WebClient client = new WebClient();
            LicenseConstants licence = LicenseConstants.Instance;
            if (licence.IsProxyEnabled && !string.IsNullOrEmpty(licence.ProxyName))
            {
                WebProxy proxy = new WebProxy(licence.ProxyName, licence.Port);
                if (licence.ProxyCredentials)
                {
                    proxy.Credentials = new NetworkCredential(licence.ProxyUserName, licence.ProxyPassword);
                }
                client.Proxy = proxy;
            }
            return client;
        }

        /// <summary>
        /// GETs TickerInfoURL; Obj is the reply, "text,...,speed,colour". A failure gives
        /// Success false, which the ticker shows as "Disconnected".
        /// </summary>
        public static IOperationResult GetTicker()
        {
            OperationResult result = new OperationResult(false);
            try
            {
                using (WebClient client = CreateClient())
                {
                    result.Obj = client.DownloadString(LicenseConstants.Instance.TickerInfoURL);
                }
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// The encrypted PARAM every transfer request carries: the STP-Gate code and the password hash
        /// the login sent, then the request's own values.
        /// </summary>
        private static string Param(string stpGateCode, string more)
        {
            return "?PARAM=" + Uri.EscapeDataString(AESEncryptDecrypt.Cryptic("STPCode=" + stpGateCode.Trim().ToUpper()
                + "&STPPwd=" + LicenseConstants.Instance.STPPassword + more, true));
        }

        private static void Log(Handler sender, string text, STPConstants.LogMessageType type)
        {
            LogsMessage message = new LogsMessage();
            message.DisplayMessage = text;
            message.LogMessageType = type;
            Manager.GetInstance().LogsAddedMethod(sender, new UsableEventArgs(message));
        }

        /// <summary>
        /// Sends each file of Configuration.UploadFolder (zipped to ZipUploadPortalURL when
        /// ZipUpload is set, else as it is to UploadPortalURL), and moves each file the server took
        /// to UploadHistoryFolder. A file the server refuses stays for the next pass.
        /// </summary>
        public static void Upload(Handler sender, string stpGateCode, WaitHandle stop)
        {
            Configuration config = Configuration.Instance;
            try
            {
                foreach (string file in Directory.GetFiles(config.UploadFolder))
                {
                    if (stop.WaitOne(0))
                    {
                        return;
                    }
                    string name = Path.GetFileName(file);
                    string sent = file;
                    string url = LicenseConstants.Instance.UploadPortalURL;
                    if (config.ZipUpload)
                    {
                        sent = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(file) + "_" + Guid.NewGuid().ToString("N") + ".zip");
                        XCeedCompressor zip = new XCeedCompressor();
                        zip.ZipFileName = sent;
                        zip.PreservePath = false;
                        zip.AddFilesToProcess(file);
                        zip.Zip();
                        url = LicenseConstants.Instance.ZipUploadPortalURL;
                        name = Path.GetFileNameWithoutExtension(file) + ".zip";
                    }

                    string reply;
                    using (WebClient client = CreateClient())
                    {
                        reply = Encoding.UTF8.GetString(client.UploadData(url + Param(stpGateCode, "&FN=" + Uri.EscapeDataString(name)), File.ReadAllBytes(sent))).Trim();
                    }
                    if (sent != file)
                    {
                        File.Delete(sent);
                    }

                    if (reply.StartsWith("SUCCESS", StringComparison.OrdinalIgnoreCase))
                    {
                        Directory.CreateDirectory(config.UploadHistoryFolder);
                        string history = Path.Combine(config.UploadHistoryFolder, Path.GetFileName(file));
                        if (File.Exists(history))
                        {
                            File.Delete(history);
                        }
                        File.Move(file, history);
                        Log(sender, "File " + Path.GetFileName(file) + " uploaded.", STPConstants.LogMessageType.Normal);
                    }
                    else
                    {
                        Log(sender, "File " + Path.GetFileName(file) + " not uploaded: " + reply, STPConstants.LogMessageType.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                Log(sender, "Upload failed: " + ex.Message, STPConstants.LogMessageType.Error);
            }
        }

        /// <summary>
        /// Fetches the files the server holds for this code into
        /// &lt;DownloadFolder&gt;\&lt;ddMMyyyy&gt;\ (the message files under IFN&lt;type&gt;\ for each
        /// Download&lt;type&gt; set, then the inbox and CSV files when DownloadInbox and DownloadCSV
        /// ask for them).
        /// </summary>
        public static void Download(Handler sender, string stpGateCode, WaitHandle stop)
        {
            Configuration config = Configuration.Instance;
            LicenseConstants licence = LicenseConstants.Instance;
            string[] names = { "515", "598", "540", "541", "542", "543", "544", "545", "546", "547", "548" };
            bool[] wanted = { config.Download515, config.Download598, config.Download540, config.Download541, config.Download542,
                config.Download543, config.Download544, config.Download545, config.Download546, config.Download547, config.Download548 };
            List<string> folders = new List<string>();
            for (int i = 0; i < names.Length; i++)
            {
                if (wanted[i])
                {
                    folders.Add("IFN" + names[i] + "/");
                }
            }
            string folder = Path.Combine(config.DownloadFolder, DateTime.Now.ToString("ddMMyyyy"));

            try
            {
                Fetch(sender, licence.DownloadPortalURL, stpGateCode, folder, folders, stop);
                if (config.DownloadInbox)
                {
                    Fetch(sender, licence.InboxDownloadPortalURL, stpGateCode, folder, null, stop);
                }
                if (config.DownloadCSV)
                {
                    Fetch(sender, licence.CSVDownloadPortalURL, stpGateCode, folder, null, stop);
                }
            }
            catch (Exception ex)
            {
                Log(sender, "Download failed: " + ex.Message, STPConstants.LogMessageType.Error);
            }
        }

        /// <summary>
        /// Asks the URL for the list of waiting files (one relative path a line), then fetches each
        /// (FN=path) into folder\path; with prefixes, only the paths that start with one of them.
        /// </summary>
        private static void Fetch(Handler sender, string url, string stpGateCode, string folder, List<string> prefixes, WaitHandle stop)
        {
            using (WebClient client = CreateClient())
            {
                string list = client.DownloadString(url + Param(stpGateCode, string.Empty));
                if (list.StartsWith("ERROR"))
                {
                    Log(sender, list, STPConstants.LogMessageType.Error);
                    return;
                }
                foreach (string line in list.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string path = line.Trim();
                    if (stop.WaitOne(0))
                    {
                        return;
                    }
                    if (prefixes != null && !prefixes.Exists(p => path.StartsWith(p, StringComparison.OrdinalIgnoreCase)))
                    {
                        continue;
                    }
                    string relative = path.Replace('/', Path.DirectorySeparatorChar);
                    string target = Path.Combine(folder, relative);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    client.DownloadFile(url + Param(stpGateCode, "&FN=" + Uri.EscapeDataString(path)), target);
                    Log(sender, "File " + relative + " downloaded.", STPConstants.LogMessageType.Normal);
                }
            }
        }
    }
}
