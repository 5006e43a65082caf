using BaseForms;
using Common;
using Interfaces;

namespace Navigator.UI
{
    /// <summary>
    /// Base of the forms frmMain opens: it holds the Manager they log and send requests through,
    /// and is the call-back handler the Manager answers a request on.
    /// </summary>
    public class NavigatorBaseForm : BaseFormInteractive, ICallBackHandler
    {
        private Manager m_Manager;

        public NavigatorBaseForm()
            : base()
        {
        }

        public Manager Manager
        {
            get { return m_Manager; }
            set { m_Manager = value; }
        }

        /// <summary>
        /// Called by the Manager, on the thread the request was sent from, once a request is done.
        /// </summary>
        public virtual void HandleCallBack(IOperationResult result, Message requestMessage, Message response)
        {
        }
    }
}
