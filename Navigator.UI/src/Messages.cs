using Interfaces;

namespace Navigator
{
    /// <summary>What a request asks of its process: to start (GET) or to stop.</summary>
    public enum Operations
    {
        GET,
        STOP
    }

    /// <summary>Which transfer an UploadDownloadMessage is for; BOTH is the auto mode.</summary>
    public enum UploadDownloadFunctions
    {
        UPLOAD,
        DOWNLOAD,
        BOTH
    }

    /// <summary>Asks the Manager for the ticker text (GET).</summary>
    public class TickerManager : Message
    {
        public Operations OPERATIONS;
    }

    /// <summary>Starts or stops the upload, the download or both (auto mode).</summary>
    public class UploadDownloadMessage : Message
    {
        public Operations OPERATIONS;
        public UploadDownloadFunctions UploadDownloadFunctions;
    }
}
