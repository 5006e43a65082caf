using System;
using System.Threading;
using Navigator.Common;

namespace Navigator
{
    /// <summary>
    /// One upload or download process on its own thread. In manual mode it makes one pass and
    /// ends; in auto mode it makes a pass every UploadTimer/DownloadTimer seconds until stopped.
    /// Exited is raised when it ends by itself, with the handler as sender.
    /// </summary>
    public class Handler
    {
        public const string STR_UPLOAD = "Upload";
        public const string STR_DOWNLOAD = "DownLoad";

        private readonly bool m_Auto;
        private readonly string m_STPGateCode;
        private readonly ManualResetEvent m_StopEvent = new ManualResetEvent(false);
        private Thread m_Thread;

        public event EventHandler Exited;

        public Handler(string processName, bool auto, string stpGateCode)
        {
            ProcessName = processName;
            m_Auto = auto;
            m_STPGateCode = stpGateCode;
        }

        public string ProcessName { get; private set; }

        public void Start()
        {
            m_Thread = new Thread(Run);
            m_Thread.IsBackground = true;
            m_Thread.Name = ProcessName;
            m_Thread.Start();
        }

        public void Stop()
        {
            m_StopEvent.Set();
        }

        private void Run()
        {
            double seconds = ProcessName == STR_UPLOAD ? LicenseConstants.Instance.UploadTimer : LicenseConstants.Instance.DownloadTimer;
            TimeSpan wait = TimeSpan.FromSeconds(Math.Max(seconds, 1));
            do
            {
                if (ProcessName == STR_UPLOAD)
                {
                    Transfers.Upload(this, m_STPGateCode, m_StopEvent);
                }
                else
                {
                    Transfers.Download(this, m_STPGateCode, m_StopEvent);
                }
            }
            while (m_Auto && !m_StopEvent.WaitOne(wait));

            if (!m_StopEvent.WaitOne(0) && Exited != null)
            {
                Exited(this, EventArgs.Empty);
            }
        }
    }
}
