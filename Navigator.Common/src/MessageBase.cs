using DataTypes;

namespace Navigator.Common
{
    /// <summary>One message of a split ISO file: its type, receiver, scheme, broker and text.</summary>
    public class MessageBase
    {
        public MessageType MessageTypes;
        public OMSSebiRegNo ReceiverInfo;
        public OMSSchemeCode Schemes;
        public OMSSebiRegNo BrokerSebiNo;
        public string FileContent;

        public string FullData
        {
            get { return FileContent; }
        }
    }
}
