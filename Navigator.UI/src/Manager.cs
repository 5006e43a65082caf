using System;
using System.IO;
using System.Threading;
using Common;
using Interfaces;
using Navigator.Common;

namespace Navigator
{
    /// <summary>
    /// The program's business hub. It writes the activity log (the .enc files View Logs reads back)
    /// and tells the log subscribers; it runs the ticker, upload and download requests of the
    /// Navigator window on worker threads and answers each through the sender's HandleCallBack, on
    /// the thread the request came from. The instance Program creates is the one GetInstance returns.
    /// </summary>
    public class Manager : IDisposable
    {
        private static Manager m_Instance;
        private static readonly object m_LogLock = new object();

        private UsableEventHandler m_LogsAdded;
        private UsableEventHandler m_ProcessExited;
        private Handler m_UploadHandler;
        private Handler m_DownloadHandler;

        public Manager()
        {
            m_Instance = this;
        }

        public static Manager GetInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new Manager();
            }
            return m_Instance;
        }

        public void RegisterForLogEvent(UsableEventHandler handler)
        {
            m_LogsAdded += handler;
        }

        public void DeRegisterForLogEvent(UsableEventHandler handler)
        {
            m_LogsAdded -= handler;
        }

        public void RegisterForProcessExitEvent(UsableEventHandler handler)
        {
            m_ProcessExited += handler;
        }

        public void DeRegisterForProcessExitEvent(UsableEventHandler handler)
        {
            m_ProcessExited -= handler;
        }

        /// <summary>
        /// Appends the LogsMessage in e.Args to today's log file of the logged code,
        /// "&lt;ErrorLogFolder&gt;\&lt;CODE&gt;\&lt;CODE&gt;_&lt;yyyyMMdd&gt;.enc", one encrypted line
        /// each. The lines of the upload and download processes (the sender is their Handler) go
        /// to the log subscribers instead, when there are any: the activity log shows each and hands
        /// it back here to be written. The forms' own lines are already on screen.
        /// </summary>
        public void LogsAddedMethod(object sender, UsableEventArgs e)
        {
            LogsMessage message = e.Args as LogsMessage;
            if (message == null)
            {
                return;
            }

            UsableEventHandler logsAdded = m_LogsAdded;
            if (logsAdded != null && sender is Handler)
            {
                logsAdded(sender, e);
            }
            else
            {
                WriteLog(message);
            }
        }

        private static void WriteLog(LogsMessage message)
        {
            try
            {
                string code = (Configuration.Instance.LogSTPGateCode ?? string.Empty).ToUpper().Trim();
                string folder = Configuration.Instance.ErrorLogFolder;
                if (string.IsNullOrEmpty(folder))
                {
                    return;
                }
                if (code.Length > 0)
                {
                    folder = folder + "\\" + code;
                }
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                string line = DateTime.Now.ToString("dd/MMM/yyyy hh:mm:ss tt") + " - " + message.LogMessageType + " - " + message.DisplayMessage;
                if (!string.IsNullOrEmpty(message.Exception))
                {
                    line += " [" + message.ModuleName + " " + message.ClassName + " " + message.MethodName + " " + message.ExceptionTime + "] " + message.Exception;
                }

                string path = folder + "\\" + (code.Length > 0 ? code : "Navigator") + "_" + DateTime.Now.ToString("yyyyMMdd") + ".enc";
                lock (m_LogLock)
                {
                    GenericFunctions.WriteFileAppend(path, line + "\r\n", true);
                }
            }
            catch
            {
                // A log line that cannot be written must not stop the job that logs it.
            }
        }

        /// <summary>Nothing is running until the Navigator window asks for it.</summary>
        public void Initialize()
        {
        }

        /// <summary>Stops the upload and download processes, if any runs.</summary>
        public void Stop()
        {
            if (m_UploadHandler != null)
            {
                m_UploadHandler.Stop();
            }
            if (m_DownloadHandler != null)
            {
                m_DownloadHandler.Stop();
            }
        }

        public void Dispose()
        {
            Stop();
            m_LogsAdded = null;
            m_ProcessExited = null;
        }

        /// <summary>
        /// Runs a TickerManager or UploadDownloadMessage request. The answer comes back through
        /// caller.HandleCallBack on the calling thread (the UI thread), with Configuration's
        /// UploadStatus, DownloadStatus and AutoMode already set.
        /// </summary>
        public void ProcessRequest(Message request, ICallBackHandler caller, string stpGateCode)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();

            if (request is TickerManager)
            {
                ThreadPool.QueueUserWorkItem(delegate
                {
                    IOperationResult result = Transfers.GetTicker();
                    context.Post(delegate { caller.HandleCallBack(result, request, null); }, null);
                });
                return;
            }

            UploadDownloadMessage message = request as UploadDownloadMessage;
            if (message == null)
            {
                return;
            }

            // The auto button of an IsTORRELIACust licence sends DOWNLOAD, having set AutoMode first.
            bool auto = message.UploadDownloadFunctions == UploadDownloadFunctions.BOTH || Configuration.Instance.AutoMode;
            bool upload = message.UploadDownloadFunctions != UploadDownloadFunctions.DOWNLOAD;
            bool download = message.UploadDownloadFunctions != UploadDownloadFunctions.UPLOAD;
            bool start = message.OPERATIONS == Operations.GET;

            // In auto mode a process runs again after its timer instead of ending after one pass.
            if (upload)
            {
                m_UploadHandler = StartOrStop(m_UploadHandler, Handler.STR_UPLOAD, start, auto, stpGateCode, context);
                Configuration.Instance.ChangeProcessMode(Buttons.Upload, start ? Status.Started : Status.Stopped);
            }
            if (download)
            {
                m_DownloadHandler = StartOrStop(m_DownloadHandler, Handler.STR_DOWNLOAD, start, auto, stpGateCode, context);
                Configuration.Instance.ChangeProcessMode(Buttons.Download, start ? Status.Started : Status.Stopped);
            }
            if (auto)
            {
                Configuration.Instance.ChangeProcessMode(Buttons.AutoMode, start ? Status.Started : Status.Stopped);
            }

            IOperationResult answer = new OperationResult(true);
            context.Post(delegate { caller.HandleCallBack(answer, request, null); }, null);
        }

        private Handler StartOrStop(Handler handler, string processName, bool start, bool auto, string stpGateCode, SynchronizationContext context)
        {
            if (handler != null)
            {
                handler.Stop();
            }
            if (!start)
            {
                return null;
            }

            handler = new Handler(processName, auto, stpGateCode);
            handler.Exited += delegate(object sender, EventArgs e)
            {
                context.Post(delegate
                {
                    UsableEventHandler processExited = m_ProcessExited;
                    if (processExited != null)
                    {
                        processExited(sender, new UsableEventArgs(processName));
                    }
                }, null);
            };
            handler.Start();
            return handler;
        }
    }
}
